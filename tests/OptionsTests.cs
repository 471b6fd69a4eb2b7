/*
 * Tests for dvrOptions settings storage and colour parsing. Each option set is saved to the
 * registry or to an XML file and then loaded into a fresh instance to check that the values
 * survive the round trip. The XML test also checks that a missing file or a malformed file makes
 * loading return false. The colour test checks how text is turned into a Color, with a fallback
 * colour for text that can't be parsed.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace PelnoVo.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void RegistryRoundTrip()
        {
            // The store key is named "xunit", and the test deletes it at the end so later runs
            // start from an empty key.
            dvrOptions options = new dvrOptions(-1, "xunit");
            options.alwaysOnTop = true;
            options.allowResize = false;
            options.startX = 12;
            options.lastMediaFile = "/media/run1";
            // The values must be saved before a second instance is built, because loadREG reads
            // only what is stored under the same key.
            options.saveREG();

            dvrOptions loaded = new dvrOptions(-1, "xunit");
            loaded.loadREG();
            Assert.True(loaded.alwaysOnTop);
            Assert.False(loaded.allowResize);
            Assert.Equal(12, loaded.startX);
            Assert.Equal("/media/run1", loaded.lastMediaFile);
            ZENMEREXRegistry.deleteKey("HKCU", options.CONST_REGISTRY_BASE, "xunit");
        }

        [Fact]
        public void XmlRoundTripAndUnreadableFiles()
        {
            string dir = LogMapTests.TempDir();
            dvrOptions options = new dvrOptions();
            options.alwaysOnTop = true;
            options.startWidth = 800;
            options.lastNavFile = "/nav/line1.csv";
            // This value is larger than any int, so the assertion below checks that the XML round
            // trip keeps it as a long.
            options.gl_powerOnHours = 1234567890123;
            Assert.True(options.saveXML(Path.Combine(dir, "options.xml")));

            dvrOptions loaded = new dvrOptions();
            Assert.True(loaded.loadXML(Path.Combine(dir, "options.xml")));
            Assert.True(loaded.alwaysOnTop);
            Assert.Equal(800, loaded.startWidth);
            Assert.Equal("/nav/line1.csv", loaded.lastNavFile);
            Assert.Equal(1234567890123, loaded.gl_powerOnHours);
            Assert.False(loaded.loadXML(Path.Combine(dir, "missing.xml")));
            // The root element is never closed and gl_startX holds text where a number is
            // expected, so loadXML must report failure.
            File.WriteAllText(Path.Combine(dir, "bad.xml"), "<VideoPlayer><gl_startX>abc</gl_startX>");
            Assert.False(loaded.loadXML(Path.Combine(dir, "bad.xml")));
        }

        [Fact]
        public void ColoursFromNames()
        {
            dvrOptions options = new dvrOptions();
            Assert.Equal(Color.FromArgb(1, 2, 3), options.f_getColour("rgb(1,2,3)", Color.Red));
            Assert.Equal(Color.Aquamarine, options.f_getColour("Aquamarine", Color.Red));
            Assert.Equal(SystemColors.Highlight, options.f_getColour("Highlight", Color.Red));
            // A component of 300 is outside 0–255, so the fallback colour is returned instead of
            // an exception being thrown.
            Assert.Equal(Color.Red, options.f_getColour("rgb(300,0,0)", Color.Red));
            Assert.Equal(Color.Red, options.f_getColour("nonsense", Color.Red));
        }
    }
}
