/*
 * These tests cover tbl_logMapFile and the w_logmapper form. A log is split into classes named by
 * their first token, each with fields and entry counts. CSV fields are mapped to log class fields,
 * and the mappings are saved to and loaded from an .ldf file next to the log. The Field and
 * TempDir helpers defined here are also used by the other test classes.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelnoVo.FenneNo;
using Xunit;

namespace PelnoVo.Tests
{
    public class LogMapTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection. GetField returns null for an
        /// unknown name, so a misspelt name throws NullReferenceException instead of returning a
        /// default.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string MakeLog()
        {
            string log = Path.Combine(TempDir(), "run1.log");
            // Holds a comment line, two $GPS entries with a number after the colon, a blank line
            // and one $EVT entry. The expected result is two classes, and the $GPS class takes
            // 20190312 as its date stamp.
            File.WriteAllLines(log, new[] {
                "# survey log",
                "$GPS:20190312,12/03/2019,10:00:00,1.25",
                "$GPS:20190312,12/03/2019,10:00:01,1.26",
                "",
                "$EVT,E01,FJ" });
            return log;
        }

        [Fact]
        public void LogGivesClassesFieldsAndCounts()
        {
            tbl_logMapFile map = new tbl_logMapFile(MakeLog());

            Assert.Equal(2, map.noLogClasses);
            Assert.Equal("$GPS", map.logClasses[0].className);
            Assert.Equal(20190312, map.logClasses[0].dateStamp);
            Assert.Equal(3, map.logClasses[0].noFields);
            Assert.Equal(2, map.logClasses[0].noLogEntries);
            Assert.Equal("$EVT", map.logClasses[1].className);
            Assert.Equal(0, map.logClasses[1].dateStamp);
            Assert.Equal(new[] { "E01", "FJ" }, map.logClasses[1].classFields.Select(f => f.fieldValue));
            Assert.EndsWith("run1.ldf", map.metaFilename);
        }

        [Fact]
        public void AddMapKeepsOneMappingAFieldAndSavesAndLoads()
        {
            string log = MakeLog();
            tbl_logMapFile map = new tbl_logMapFile(log);

            // The second call for "KP [km]" replaces the first instead of adding, and an unknown
            // CSV field name is refused. That leaves two mappings: KP at CSV index 2 mapped to
            // $GPS field 2, and evtCode at index 6.
            Assert.True(map.addMap("KP [km]", "$GPS", 3));
            Assert.True(map.addMap("KP [km]", "$GPS", 2));
            Assert.True(map.addMap("evtCode", "$EVT", 1));
            Assert.False(map.addMap("nonsense", "$GPS", 1));
            Assert.Equal(2, map.csvLogMap.Count);
            Assert.True(map.saveMapToFile(map.metaFilename));

            tbl_logMapFile loaded = new tbl_logMapFile(log);
            tbl_logMapFile.tbl_csvMapping kp = loaded.csvLogMap.Single(m => m.csvFieldIndex == 2);
            Assert.Equal("$GPS", kp.logClass);
            Assert.Equal(2, kp.logClassFieldIndex);
            Assert.Equal(2, loaded.csvLogMap.Count);

            // Removing a name that has no mapping changes nothing. Removing KP leaves only the
            // evtCode mapping at CSV index 6.
            loaded.removeMap("nonsense");
            Assert.Equal(2, loaded.csvLogMap.Count);
            loaded.removeMap("KP [km]");
            Assert.Equal(6, loaded.csvLogMap.Single().csvFieldIndex);
        }

        [Fact]
        public void MissingMapFileLeavesNoMappings()
        {
            tbl_logMapFile map = new tbl_logMapFile(MakeLog(), "/nonexistent/none.ldf");
            Assert.Empty(map.csvLogMap);
        }

        [Fact]
        public void LogMapperMapClearApplyWritesLdf()
        {
            string log = MakeLog();
            w_logmapper form = new w_logmapper(log, new tbl_logMapFile(log));
            form.Show();
            ListView classes = Field<ListView>(form, "lv_logClasses");
            ListView fields = Field<ListView>(form, "lv_logClassFields");
            ListView csv = Field<ListView>(form, "lv_csvFields");
            Assert.Equal(new[] { "$GPS", "$EVT" }, classes.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(9, csv.Items.Count);

            classes.Items[0].Selected = true;
            fields.Items.Cast<ListViewItem>().Single(i => i.Text == "2").Selected = true;
            csv.Items[1].Selected = true;
            Field<Button>(form, "btn_useSelected").PerformClick();
            csv.Items[1].Selected = false;
            csv.Items[3].Selected = true;
            Field<Button>(form, "btn_useSelected").PerformClick();
            // CSV rows 1 and 3 are each mapped to $GPS field 2. Row 3 is still selected when Clear
            // is pressed, and the .ldf is expected to hold just one map, row 1 to $GPS field 2.
            // Apply closes the form with DialogResult.Yes.
            Field<Button>(form, "btn_clearMap").PerformClick();
            Field<Button>(form, "btn_apply").PerformClick();

            Assert.Equal(DialogResult.Yes, form.DialogResult);
            string[] ldf = File.ReadAllLines(Path.ChangeExtension(log, ".ldf"));
            Assert.Contains("nmap 1", ldf);
            Assert.Contains("map 1 $GPS 2", ldf);
        }
    }
}
