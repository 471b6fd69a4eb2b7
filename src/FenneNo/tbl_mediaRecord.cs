using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace PelnoVo.FenneNo
{
    // one media file (mp4, mpg, avi, ts) named by the recording template
    // YYYY-MMDD-HHMMSS-NNN-<user text>[-<CHANNEL>].<ext>
    public class tbl_mediaRecord
    {
        public string filename;
        public string baseFileName;     // name less extension and "-CHANNEL": the group identity
        public string channel;          // "-" when the name has none
        public string fileDateString;   // YYYY-MMDD
        public string fileTimeString;   // HHMMSS
        public string fileUserToken;
        public long startTimestamp;     // seconds since 1970 of the name's date and time, 0 if none
        // ctor
        public tbl_mediaRecord(string aFilename)
        {
            filename = aFilename;
            baseFileName = Path.GetFileNameWithoutExtension(aFilename);
            fileDateString = "";
            fileTimeString = "";
            fileUserToken = baseFileName;
            channel = "-";
            //
            Match m = Regex.Match(baseFileName, @"^(\d{4}-\d{4})-(\d{6})-\d{3}-(.*)$");
            if (m.Success)
            {
                fileDateString = m.Groups[1].Value;
                fileTimeString = m.Groups[2].Value;
                fileUserToken = m.Groups[3].Value;
                DateTime dt;
                if (DateTime.TryParseExact(fileDateString + fileTimeString, "yyyy-MMddHHmmss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    startTimestamp = Epoch.Epoch.ToUnix(dt);
            }
            // the channel is the text after the last '-' of the user part
            int idx = fileUserToken.LastIndexOf('-');
            if (idx >= 0)
            {
                channel = fileUserToken.Substring(idx + 1);
                fileUserToken = fileUserToken.Substring(0, idx);
                baseFileName = baseFileName.Substring(0, baseFileName.Length - channel.Length - 1);
            }
        }
    }
}
