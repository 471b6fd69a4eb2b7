using System.Collections.Generic;

namespace PelnoVo
{
    /// <summary>
    /// Licence state of the unit: the files looked in, the device serials found and the options
    /// and feature licences loaded from them. PelnoVoLicense fills it; setup shows it.
    /// </summary>
    public class PelnoVoLicenseInfo
    {
        public string appLicenseFile = "";
        public string userLicenseFile = "";
        public string licenseFile = "";
        public string USBserialNumber = "";
        public string licDrive = "";
        public bool productIsLicensed = false;

        public string unitSerial = "";
        public string unitModel = "";
        public string unitVersion = "";
        public string unitDateOfManufacture = "";

        public List<PelnoVoOptionInfo> unitOptions = new List<PelnoVoOptionInfo>();
        public int unitNoOptions
        {
            get { return unitOptions.Count; }
        }
        public List<PelnoVoFeatureLicense> unitLicenses = new List<PelnoVoFeatureLicense>();
        public int unitNoLicenses
        {
            get { return unitLicenses.Count; }
        }

        /// <summary>
        /// An option named again (by a later file) takes the later file's values.
        /// </summary>
        public void addOption(string a_sourceFile, string a_name, string a_requires, string a_installed)
        {
            PelnoVoOptionInfo option = new PelnoVoOptionInfo();
            option.sourceLicenseFile = a_sourceFile;
            option.optName = a_name;
            option.optRequires = a_requires;
            option.optInstalled = a_installed;

            int i = unitOptions.FindIndex(o => o.optName == a_name);
            if (i >= 0)
                unitOptions[i] = option;
            else
                unitOptions.Add(option);
        }

        /// <summary>
        /// A licence already held (same feature and key) is not added twice. With a_replace (a
        /// licence file pasted in) the feature's earlier licences are marked "REMOVED", so that
        /// cf_save keeps only the pasted one.
        /// </summary>
        public void addLicense(int a_fileType, string a_sourceFile, string a_name, string a_start, string a_end, string a_key, bool a_replace)
        {
            for (int i = 0; i < unitLicenses.Count; i++)
            {
                PelnoVoFeatureLicense old = unitLicenses[i];
                if (old.featureName != a_name || old.featureKey == "REMOVED")
                    continue;
                if (a_replace)
                {
                    old.featureKey = "REMOVED";
                    unitLicenses[i] = old;
                }
                else if (old.featureKey == a_key)
                    return;
            }

            PelnoVoFeatureLicense license = new PelnoVoFeatureLicense();
            license.sourceFileType = a_fileType;
            license.sourceLicenseFile = a_sourceFile;
            license.featureName = a_name;
            license.featureStart = a_start;
            license.featureEnd = a_end;
            license.featureKey = a_key;
            unitLicenses.Add(license);
        }
    }
}
