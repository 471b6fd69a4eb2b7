/*
 * Holds the records that play together under one base name, keeping one record per channel when
 * they arrive through add. The name, user token, date, time and start time come from the first
 * record, set either in the record constructor or in add when the group was built empty from a
 * name. Channels can be read as the list, an array copy, their names or a comma-joined string, and
 * looked up by name or position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
//

namespace PelnoVo.FenneNo
{
    // similar mp4s are same group and play together
    public class tbl_mediaGroup
    {
        public string baseName;//the per DVR ssnNo.
        //
        public string recordDate;
        public string recordTime;
        public string recordUserTemplate;
        //
        public long startTimestamp;
        /// <summary>
        /// Set only by the record constructor, to the first record's start; add never changes it.
        /// </summary>
        public long endTimestamp;

        //
        private List<tbl_mediaRecord> mediaChannels;
        //
        //
        public int noChannels { get { return mediaChannels.Count; } }

        /// <summary>
        /// Returns the list itself, so changes made through it bypass add's one-record-per-channel
        /// rule.
        /// </summary>
        public List<tbl_mediaRecord> channels{ get { return mediaChannels; } }

        public string[] channelList
        {
            get
            {
                return this.mediaChannels.Select(x => x.channel).ToArray();
            }
        }

        public string channelListAsString
        {
            get
            {
                string[] ss = this.mediaChannels.Select(x => x.channel).ToArray();
                // Channel names in list order joined by commas, e.g. "PORT,STBD"; an empty group
                // gives an empty string.
                return String.Join(",", ss);
            }//getter
        }

        /// <summary>
        /// A new array on each call, so callers can loop over it while the group changes.
        /// </summary>
        public tbl_mediaRecord[] allChannels { get { return mediaChannels.ToArray(); } }

        // ctor
        public tbl_mediaGroup(string aMediaGroupBaseName)
        {
            baseName = aMediaGroupBaseName;
            //
            recordDate = "";
            recordTime = "";
            //
            recordUserTemplate = "";
            //
            mediaChannels = new List<tbl_mediaRecord>();
        }//end of standard ctor            
        // build by first media item
        public tbl_mediaGroup( tbl_mediaRecord aRecord)
        {
            this.mediaChannels = new List<tbl_mediaRecord>();
            this.mediaChannels.Add(aRecord);
            //
            this.baseName = aRecord.baseFileName;
            this.recordUserTemplate = aRecord.fileUserToken;

            this.recordDate = aRecord.fileDateString;
            this.recordTime = aRecord.fileTimeString;
            this.startTimestamp = aRecord.startTimestamp;
            this.endTimestamp = aRecord.startTimestamp;
        }
        //
        //
        public bool add(tbl_mediaRecord aRecord)
        {
            // Channels match by exact, case-sensitive name. A repeated channel replaces the old
            // record, which moves it to the end of the list and leaves the header fields as they
            // were. Both paths return true.
            tbl_mediaRecord rc = mediaChannels.FirstOrDefault(rec => rec.channel == aRecord.channel);
            //
            if (rc == null)
            {
                // Only a group made by the name constructor can be empty here. Its header then
                // comes from this first record, while endTimestamp stays 0.
                if (mediaChannels.Count == 0)
                {
                    baseName = aRecord.baseFileName;
                    recordUserTemplate = aRecord.fileUserToken;
                    recordDate = aRecord.fileDateString;
                    recordTime = aRecord.fileTimeString;
                    startTimestamp = aRecord.startTimestamp;
                }
                this.mediaChannels.Add(aRecord);
                return true;
            }//not found

            mediaChannels.Remove(rc);
            mediaChannels.Add(aRecord);
            return true;
        }//end of
        //
        //
        //
        public tbl_mediaRecord getChannel(string aChannel)
        {
            tbl_mediaRecord rc = mediaChannels.FirstOrDefault(rec => rec.channel == aChannel);
            //
            return rc;
        }
        //
        public tbl_mediaRecord getChannel(int aChannel)
        {
            // Out-of-range positions, negatives included, give null instead of throwing.
            if (aChannel >= 0 && aChannel < mediaChannels.Count)
                return mediaChannels[aChannel];
            //
            return null;
        }

        //
        private class MEDIAcomparer : IComparer<tbl_mediaRecord>
        {            
            //
            public int Compare(tbl_mediaRecord x, tbl_mediaRecord y)
            {
                    return String.Compare(x.channel, y.channel, StringComparison.OrdinalIgnoreCase);
            }// end of compare
        }//end of comparer
    }
    //
}//end of namespace
