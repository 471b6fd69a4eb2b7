using System.Drawing;
using Xunit;

namespace PelnoVo.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void RegistryRoundTrip()
        {
            dvrOptions options = new dvrOptions(-1, "xunit");
            options.alwaysOnTop = true;
            options.allowResize = false;
            options.startX = 12;
            options.lastMediaFile = "/media/run1";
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
        public void ColoursFromNames()
        {
            dvrOptions options = new dvrOptions();
            Assert.Equal(Color.FromArgb(1, 2, 3), options.f_getColour("rgb(1,2,3)", Color.Red));
            Assert.Equal(Color.Aquamarine, options.f_getColour("Aquamarine", Color.Red));
            Assert.Equal(SystemColors.Highlight, options.f_getColour("Highlight", Color.Red));
            Assert.Equal(Color.Red, options.f_getColour("rgb(300,0,0)", Color.Red));
            Assert.Equal(Color.Red, options.f_getColour("nonsense", Color.Red));
        }
    }
}
