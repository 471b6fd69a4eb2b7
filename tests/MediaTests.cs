/*
 * These tests cover media recordings and navigation data. Recording file names are parsed into
 * date, time, user token and channel. A folder's files are grouped into recordings that share a
 * base name. Nav CSV records are parsed and split into segments, and for each nav record findMedia
 * finds the recording that started before it and the offset into that recording. The audit and
 * edit forms are driven by selecting items and clicking buttons.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelnoVo.FenneNo;
using Xunit;

namespace PelnoVo.Tests
{
    public class MediaTests
    {
        /// <summary>
        /// Both names follow the pattern date-time-counter-token. They are half an hour apart, at
        /// 16:30:45 and 17:00:00 on the same day.
        /// </summary>
        const string rec1 = "2019-1211-163045-000-Survey A";
        const string rec2 = "2019-1211-170000-000-Survey A";

        static string MakeMedia()
        {
            string dir = LogMapTests.TempDir();
            // Four channel files belong to the two recordings, with STBD written first. notes.txt
            // is not counted as media. clip-AUX.avi has no date, so its group's start time is 0.
            foreach (string name in new[] { rec2 + "-STBD.mp4", rec1 + "-STBD.mp4", rec1 + "-PORT.mp4", rec2 + "-PORT.mp4", "notes.txt", "clip-AUX.avi" })
                File.WriteAllText(Path.Combine(dir, name), "x");
            return dir;
        }

        static string MakeNav()
        {
            string nav = Path.Combine(LogMapTests.TempDir(), "line1.csv");
            // Below the header are five data lines. "bad line" has an unreadable time and is
            // dropped. The second line has no event columns. The last line's comment contains a
            // comma and is still kept whole.
            File.WriteAllLines(nav, new[] {
                "DATE,TIME,KP,DCC,EASTINGS,NORTHINGS,evtCode,evtType,evtComment",
                "11/12/2019,16:31:00,1.000,0.5,512345.1,6712345.2,E01,FJ,field joint",
                "11/12/2019,16:40:00,1.100,0.4,512355.1,6712355.2",
                "11/12/2019,bad line,1.2,0.3,1,2",
                "11/12/2019,17:01:00,1.200,0.3,512365.1,6712365.2,,,",
                "11/12/2019,17:05:00,1.150,0.2,512360.1,6712360.2,E02,DEB,debris, near KP 1.15" });
            return nav;
        }

        [Fact]
        public void RecordNameGivesItsParts()
        {
            tbl_mediaRecord r = new tbl_mediaRecord("/media/" + rec1 + "-PORT.mp4");
            Assert.Equal("2019-1211", r.fileDateString);
            Assert.Equal("163045", r.fileTimeString);
            Assert.Equal("Survey A", r.fileUserToken);
            Assert.Equal("PORT", r.channel);
            Assert.Equal(rec1, r.baseFileName);
            // The name's time is read as UTC: 16:30:45 on the date in the name gives 1576081845. A
            // name with no channel suffix gets "-" as its channel.
            Assert.Equal(1576081845, r.startTimestamp);

            tbl_mediaRecord single = new tbl_mediaRecord("/media/" + rec1 + ".mp4");
            Assert.Equal("-", single.channel);
            Assert.Equal(rec1, single.baseFileName);
        }

        [Fact]
        public void FolderAuditGroupsChannelsOfOneRecording()
        {
            tbl_mediaFolder folder = new tbl_mediaFolder(MakeMedia(), true);

            // Six files give five media files. The recordings are expected in the order rec1,
            // rec2, clip, with channels listed PORT then STBD. rec2's 17:00:00 gives 1576083600.
            Assert.Equal(5, folder.nFiles);
            Assert.Equal(new[] { rec1, rec2, "clip" }, folder.mediaGroups.Select(g => g.baseName));
            Assert.Equal(new[] { "PORT", "STBD" }, folder.mediaGroups[0].channelList);
            Assert.Equal("PORT,STBD", folder.mediaGroups[1].channelListAsString);
            Assert.Equal(1576083600, folder.mediaGroups[1].startTimestamp);
            Assert.Equal("AUX", folder.mediaGroups[2].channelListAsString);
            Assert.Equal(0, folder.mediaGroups[2].startTimestamp);
        }

        [Fact]
        public void AddGroupFromMetaLine()
        {
            tbl_mediaFolder folder = new tbl_mediaFolder("");
            // The meta line carries the start time, a channel list, the base name and one
            // channel's path. The STBD path is expected to be built by swapping the channel
            // suffix, and nFiles counts one file per channel. A "-" channel keeps the given path
            // as it is.
            int id = folder.addGroup("mgrp 1576081845 x y PORT,STBD \"" + rec1 + "\" \"/media/" + rec1 + "-PORT.mp4\"");

            tbl_mediaGroup group = folder.mediaGroups[id];
            Assert.Equal(rec1, group.baseName);
            Assert.Equal(new[] { "PORT", "STBD" }, group.channelList);
            Assert.Equal(1576081845, group.startTimestamp);
            Assert.Equal("/media/" + rec1 + "-STBD.mp4", group.getChannel("STBD").filename);
            Assert.Equal(2, folder.nFiles);

            id = folder.addGroup("mgrp 1576083300 x y - \"" + rec2 + "\" \"/media/" + rec2 + ".ts\"");
            Assert.Equal("/media/" + rec2 + ".ts", folder.mediaGroups[id].getChannel("-").filename);
        }

        [Fact]
        public void NavFileParsesRecordsAndSegments()
        {
            tbl_navFile nav = new tbl_navFile(MakeNav(), true);

            // After the header and the bad line are skipped, four records remain, with idx
            // numbered 0 to 3 without gaps. The date 11/12/2019 is read day first, so 16:31:00
            // gives 1576081860.
            Assert.Equal(4, nav.navRecords.Count);
            Assert.Equal(new[] { 0, 1, 2, 3 }, nav.navRecords.Select(r => r.idx));
            Assert.Equal(1576081860, nav.navRecords[0].timestamp);
            Assert.Equal(1.1, nav.navRecords[1].KP);
            Assert.Equal(6712360.2, nav.navRecords[3].N);
            Assert.Equal("debris, near KP 1.15", nav.navRecords[3].eventComment);
            Assert.Equal("", nav.navRecords[1].eventCode);
            // KP rises over the first three records (1.0, 1.1, 1.2) and falls to 1.15 at the
            // fourth. The test expects segment ids 0, 0, 0, 1. Passing false as the second
            // argument loads no records.
            Assert.Equal(new[] { 0, 0, 0, 1 }, nav.navRecords.Select(r => r.segmentId));
            Assert.Equal(2, nav.noSegments);
            Assert.Empty(new tbl_navFile(nav.filename, false).navRecords);
        }

        [Fact]
        public void FindMediaGivesTheMediaStartedBeforeEachRecord()
        {
            tbl_mediaFolder folder = new tbl_mediaFolder(MakeMedia(), true);
            tbl_navFile nav = new tbl_navFile(MakeNav(), true);
            tbl_mediaRecord previous = null, next = null;

            // The offset is counted from the latest recording start at or before the record's
            // time. 16:31:00 is 15 s after rec1's 16:30:45, and 16:40:00 is 555 s after it.
            // 17:01:00 falls after rec2 started at 17:00:00, so its offset is 60.
            Assert.Equal(15, folder.findMedia(nav.navRecords[0], ref previous, ref next));
            Assert.Equal(rec1, previous.baseFileName);
            Assert.Equal(555, folder.findMedia(nav.navRecords[1], ref previous, ref next));
            Assert.Equal(60, folder.findMedia(nav.navRecords[2], ref previous, ref next));
            Assert.Equal(rec2, previous.baseFileName);
            tbl_mediaRecord closest = null;
            Assert.Equal(60, folder.findClosestMediaBeforeNav(nav.navRecords[2], ref closest));
            Assert.Equal(rec2, closest.baseFileName);
            // 16:30:00 comes before every recording start, so both lookups return -1.
            nav.navRecords[0].timestamp = 1576081800;
            Assert.Equal(-1, folder.findMedia(nav.navRecords[0], ref previous, ref next));
            Assert.Equal(-1, folder.findClosestMediaBeforeNav(nav.navRecords[0], ref closest));
        }

        [Fact]
        public void AuditFindMediaFillsNumbersOffsetsAndNames()
        {
            string media = MakeMedia();
            w_mediaAudit form = new w_mediaAudit(media, "", MakeNav());
            form.Show();
            Assert.Equal(3, LogMapTests.Field<ListView>(form, "lv_groups").Items.Count);
            Assert.Equal(5, LogMapTests.Field<ListView>(form, "lv_mediaList").Items.Count);
            LogMapTests.Field<RadioButton>(form, "rb_showNav").Checked = true;
            LogMapTests.Field<ListView>(form, "lv_navFiles").Items[0].Selected = true;
            Assert.Equal("4 NAV RECORDS LOADED : 2 Linear Segments", LogMapTests.Field<Label>(form, "st_nav").Text);

            LogMapTests.Field<Button>(form, "btn_findMedia").PerformClick();

            ListView data = LogMapTests.Field<ListView>(form, "lv_navData");
            // The three cells after the first nine are expected to hold a number for the
            // recording, the offset as minutes:seconds (15 s gives 00:15 and 60 s gives 01:00),
            // and the recording's base name.
            Assert.Equal(new[] { "1", "00:15", rec1 }, data.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(9).Select(s => s.Text));
            Assert.Equal(new[] { "2", "01:00", rec2 }, data.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(9).Select(s => s.Text));

            data.Items[2].Selected = true;
            // The private double-click handler is called through reflection with null sender and
            // arguments. Row 2 is selected, so rec2 becomes the selected media group.
            typeof(w_mediaAudit).GetMethod("lv_navData_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            Assert.Equal(rec2, form.selectedMediaGroupName);
            Assert.Equal(rec2, form.selectedMediaGroup.baseName);

            w_mediaAudit noNav = new w_mediaAudit(media, "", "");
            noNav.Show();
            Assert.Empty(LogMapTests.Field<ListView>(noNav, "lv_navFiles").Items);
            Assert.Empty(LogMapTests.Field<ListView>(noNav, "lv_navData").Items);
        }

        [Fact]
        public void EventEditorWritesEventFields()
        {
            tbl_navRecord record = new tbl_navFile(MakeNav(), true).navRecords[1];
            w_navEditEvent form = new w_navEditEvent(ref record);
            form.Show();
            LogMapTests.Field<TextBox>(form, "sle_evCode").Text = "E07";
            LogMapTests.Field<TextBox>(form, "sle_evType").Text = "ANOM";
            LogMapTests.Field<TextBox>(form, "sle_evComment").Text = "anomaly";
            LogMapTests.Field<Button>(form, "btn_saveMeta").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { "E07", "ANOM", "anomaly" }, new[] { record.eventCode, record.eventType, record.eventComment });
        }

        [Fact]
        public void AssignEditorLinksMediaAndInPoint()
        {
            tbl_navRecord record = new tbl_navFile(MakeNav(), true).navRecords[3];
            tbl_mediaFolder folder = new tbl_mediaFolder(MakeMedia(), true);
            tbl_mediaGroup group = record.mediaSegment;
            w_navEditAssign form = new w_navEditAssign(ref record, ref folder, ref group);
            form.Show();
            LogMapTests.Field<ListView>(form, "lv_groups").Items[1].Selected = true;
            // The in-point is taken from this label's text, so 300 here becomes mediaInPoint 300.
            // Group row 1 is rec2, and the record must then refer to that same group object.
            LogMapTests.Field<Label>(form, "st_findTCin").Text = "300";
            LogMapTests.Field<TextBox>(form, "sle_evCode").Text = "E09";
            LogMapTests.Field<Button>(form, "btn_useSelectedMedia").PerformClick();
            LogMapTests.Field<Button>(form, "btn_saveMedia").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Same(folder.mediaGroups[1], record.mediaSegment);
            Assert.Equal(300, record.mediaInPoint);
            Assert.Equal("E09", record.eventCode);
        }
    }
}
