using System;
using System.IO;
using System.Windows.Forms;
using PelnoVo.FenneNo;
using Xunit;

namespace PelnoVo.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// The checks are expected to reject this key. cf_checkLicenseKey returns 0 for it, and
        /// cf_getLicenseKey falls back to the default value.
        /// </summary>
        const string wrongKey = "AAAAAA-BBBB-CCCC-DDDD-EEEEEE";

        static PelnoVoLicenseInfo MakeInfo()
        {
            PelnoVoLicenseInfo info = new PelnoVoLicenseInfo();
            info.unitSerial = "U1234";
            info.unitModel = "DMRi2";
            info.unitVersion = "2";
            info.unitDateOfManufacture = "2024-01-10";
            info.USBserialNumber = "4C530001234567";
            info.addOption("usb.xml", "BASE", "", "YES");
            info.addOption("usb.xml", "NAV", "BASE", "FEATURE");
            info.addLicense(0, "usb.xml", "BASE", "2024-01-01", "", wrongKey, false);
            // This entry is marked with the key "REMOVED". After saving and reloading, only one
            // licence is expected, so it is not counted.
            info.addLicense(0, "usb.xml", "OLD", "", "", "REMOVED", false);
            return info;
        }

        [Fact]
        public void SerialNumberFromUsbDriveLoadsLicenceFilesButNotLicensed()
        {
            string usb = LogMapTests.TempDir(), tmp = LogMapTests.TempDir();
            PelnoVoLicenseInfo info = MakeInfo();
            PelnoVoLicense license = new PelnoVoLicense();
            Assert.True(license.cf_save(0, Path.Combine(usb, "PelnoVoLIC", "license.xml"), ref info, true));
            string drives = Path.Combine(tmp, "drives.txt");
            File.WriteAllText(drives, tmp + " IDE S-1\n" + usb + " USB USB\\VID_0781&PID_5567\\4C530001234567&0\n");
            Environment.SetEnvironmentVariable("PELNOVO_WMI_DRIVES", drives);

            PelnoVoLicenseInfo loaded = new PelnoVoLicenseInfo();
            string serial = license.getSerialNumber(ref loaded, Path.Combine(tmp, "app", "license.xml"), Path.Combine(tmp, "user.xml"));

            Assert.Equal("4C530001234567", serial);
            Assert.Equal(serial, loaded.USBserialNumber);
            Assert.Equal(usb, loaded.licDrive);
            Assert.Equal("U1234", loaded.unitSerial);
            Assert.Equal("DMRi2", loaded.unitModel);
            // Two options and one licence are expected after loading, although MakeInfo added two
            // licences. The REMOVED one is not counted.
            Assert.Equal(2, loaded.unitNoOptions);
            Assert.Equal(1, loaded.unitNoLicenses);
            Assert.False(loaded.productIsLicensed);
            Assert.True(File.Exists(Path.Combine(tmp, "app", "license.xml")));

            StringWriter dump = new StringWriter();
            TextWriter console = Console.Out;
            // cf_dump writes to Console.Out, so output is sent to a StringWriter and the original
            // writer is restored before the asserts run.
            Console.SetOut(dump);
            license.cf_dump(ref loaded);
            Console.SetOut(console);
            Assert.Contains("OPT NAV requires='BASE' isInstalled=FEATURE", dump.ToString());
            Assert.Contains("LIC BASE Start=2024-01-01 End= Key=" + wrongKey, dump.ToString());
        }

        [Fact]
        public void NoDrivesNoSerial()
        {
            Environment.SetEnvironmentVariable("PELNOVO_WMI_DRIVES", "/nonexistent/drives.txt");
            PelnoVoLicenseInfo info = new PelnoVoLicenseInfo();
            Assert.Equal("", new PelnoVoLicense().getSerialNumber(ref info, "/nonexistent/a.xml", "/nonexistent/u.xml"));
            Assert.False(info.productIsLicensed);
        }

        [Fact]
        public void PastedLicenceReplacesTheFeatureAndSavesByFileType()
        {
            string tmp = LogMapTests.TempDir();
            PelnoVoLicense license = new PelnoVoLicense();
            PelnoVoLicenseInfo pasted = MakeInfo();
            pasted.unitLicenses.Clear();
            pasted.addLicense(2, "new.xml", "BASE", "2025-01-01", "2027-01-01", "NEWKEY-1111-2222-3333-444444", false);
            Assert.True(license.cf_save(2, Path.Combine(tmp, "new.xml"), ref pasted, false));

            PelnoVoLicenseInfo info = MakeInfo();
            // cf_loadLicenseFromFile returns 1 for a file it loaded and -1 for a missing one.
            // Loading a new BASE licence is expected to set the old BASE entry's key to "REMOVED"
            // and append the new one at index 2 with source type 2, leaving the options alone.
            Assert.Equal(1, license.cf_loadLicenseFromFile(Path.Combine(tmp, "new.xml"), ref info, 2, "pasted.xml"));
            Assert.Equal(-1, license.cf_loadLicenseFromFile(Path.Combine(tmp, "missing.xml"), ref info, 2, "x"));
            Assert.Equal("REMOVED", info.unitLicenses[0].featureKey);
            Assert.Equal(2, info.unitLicenses[2].sourceFileType);
            Assert.Equal(2, info.unitNoOptions);

            // Saving with file type 2 is expected to write only the licences that came from type 2
            // files, and no options. So the reload shows a single licence with the new key and
            // zero options.
            Assert.True(license.cf_save(2, Path.Combine(tmp, "user.xml"), ref info, false));
            PelnoVoLicenseInfo reloaded = new PelnoVoLicenseInfo();
            Assert.Equal(1, license.cf_loadLicenseFromFile(Path.Combine(tmp, "user.xml"), ref reloaded, 2, "user.xml"));
            Assert.Equal(1, reloaded.unitNoLicenses);
            Assert.Equal("NEWKEY-1111-2222-3333-444444", reloaded.unitLicenses[0].featureKey);
            Assert.Equal(0, reloaded.unitNoOptions);
        }

        [Fact]
        public void LicenceChecksRefuse()
        {
            PelnoVoLicense license = new PelnoVoLicense();
            PelnoVoLicenseInfo info = MakeInfo();
            Assert.Equal(0, license.cf_checkLicense(ref info, "BASE", false));
            Assert.Equal(-1, license.cf_checkLicense(ref info, "AUDIO", false));
            Assert.Equal(-1, license.cf_checkLicense(ref info, "AUDIO", true));
            Assert.Equal("none", license.cf_getLicenseKey(ref info, "BASE", "none"));

            PelnoVoFeatureLicense lic = info.unitLicenses[0];
            // Each key check is expected to report its own code: 0 for the rejected key, -2 for an
            // unreadable start date, -3 for an end date with month 13, and -1 for a feature with
            // no matching option.
            Assert.Equal(0, license.cf_checkLicenseKey(ref info, ref lic, wrongKey, false));
            lic.featureStart = "not a date";
            Assert.Equal(-2, license.cf_checkLicenseKey(ref info, ref lic, wrongKey, true));
            lic.featureStart = "";
            lic.featureEnd = "2025-13-45";
            Assert.Equal(-3, license.cf_checkLicenseKey(ref info, ref lic, wrongKey, true));
            lic.featureName = "AUDIO";
            Assert.Equal(-1, license.cf_checkLicenseKey(ref info, ref lic, wrongKey, false));
        }

        [Fact]
        public void SetupApplySavesTheTickedBoxes()
        {
            dvrOptions options = new dvrOptions(-1, "xunit-setup");
            options.alwaysOnTop = false;
            options.allowResize = true;
            // Writes known starting values under the xunit-setup registry key so that the form
            // opens with allowResize ticked and alwaysOnTop cleared.
            options.saveREG();
            PelnoVoLicenseInfo info = new PelnoVoLicenseInfo();
            setup form = new setup(ref options, ref info, null);
            form.Show();
            Assert.True(LogMapTests.Field<CheckBox>(form, "cbx_allowResize").Checked);
            LogMapTests.Field<CheckBox>(form, "cbx_alwaysOnTop").Checked = true;
            LogMapTests.Field<CheckBox>(form, "cbx_allowResize").Checked = false;
            LogMapTests.Field<Button>(form, "cb_apply").PerformClick();

            dvrOptions loaded = new dvrOptions(-1, "xunit-setup");
            loaded.loadREG();
            Assert.True(loaded.alwaysOnTop);
            Assert.False(loaded.allowResize);
            // Deletes the test's registry key so that later runs start from saved defaults again.
            ZENMEREXRegistry.deleteKey("HKCU", options.CONST_REGISTRY_BASE, "xunit-setup");
        }
    }
}
