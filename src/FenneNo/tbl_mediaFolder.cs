/*
 * Builds a one-level media library from a folder. auditMediaFiles keeps the video files found
 * there, sorts them by base name, start time and channel, and gathers records that share a base
 * name into tbl_mediaGroup objects. Groups can also be added whole or parsed from a text line, and
 * each path fills both mediaFiles and mediaGroups, which the lookups then search. The time lookups
 * match a navigation timestamp to the latest timed record starting at or before it. findMedia
 * keeps the previous and next records in caller-held references, so repeated calls can often skip
 * the scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
//
using qsrPropertyBag = PelnoVo.zenmerexPropertyBag;

namespace PelnoVo.FenneNo
{
    // make up a media libarary - single level only for now
    //
    public class tbl_mediaFolder
    {
        private string mediaFolder = "";
        /// <summary>
        /// Null unless a non-empty map string reaches the constructor. It is only handed to the
        /// sort comparer, which falls back to case-insensitive channel names when it is null or
        /// empty.
        /// </summary>
        private tbl_mediaChannelMap channelMapper;
        //
        public List<tbl_mediaRecord> mediaFiles;
        /// <summary>
        /// Every grouped record is also in mediaFiles, because auditMediaFiles and both addGroup
        /// overloads fill the two lists together.
        /// </summary>
        public List<tbl_mediaGroup> mediaGroups;
        //
        public int nFiles { get { return mediaFiles.Count; } }
        public int nGroups { get { return mediaGroups.Count; } }
        public string baseFolder { get { return mediaFolder; } }
        // ctor
        public tbl_mediaFolder(string folderName, bool bAuditNow = false, string aChannelMapString = "")
        {
            mediaFolder = folderName;
            //
            mediaGroups = new List<tbl_mediaGroup>();
            // Both lists must exist before the optional audit below, since it clears and fills
            // them.
            mediaFiles = new List<tbl_mediaRecord>();
            //
            if( aChannelMapString != "" )
            {
                channelMapper = new tbl_mediaChannelMap(aChannelMapString);
            }               
            else
            {
                channelMapper = null;
            }
                
            //
            if (bAuditNow)
            {
                // Without an audit here the library stays empty until auditMediaFiles or addGroup
                // is called.
                auditMediaFiles();
            }
        }
        // file library - by Folder
        public int auditMediaFiles(bool bClearBeforeAudit = true, string folderName = "")
        {
            // refresh the library
            if (bClearBeforeAudit)
            {
                // With bClearBeforeAudit false, existing records stay in mediaFiles and pass
                // through the grouping loop again. There a group's add replaces the record for a
                // channel it already holds.
                if (mediaFiles.Count > 0)
                    mediaFiles.Clear();
                if( mediaGroups.Count > 0)
                    mediaGroups.Clear();
            }
            //
            if (folderName != "")
                mediaFolder = folderName;
            // A folderName argument replaces the stored folder for this and later audits. With
            // neither set, the method returns -1 without touching the disk.
            if (mediaFolder == "")
                return -1;// no folder !
            //
            string[] ext = Directory.GetFiles(mediaFolder);
                        
            // Directory.GetFiles lists only files directly inside the folder, so subfolders are
            // not searched, and it throws if the folder does not exist.
            foreach (string s in ext)
            {
                if (s.Length >= 5)
                {
                    // Only the last three characters, lowercased, are matched, which is why the
                    // two-letter extension appears as ".ts". For example "clip-PORT.MP4" gives
                    // "mp4" and is kept, while "clip.mkv" gives "mkv" and is skipped. Paths
                    // shorter than five characters are skipped.
                    string fileExt = s.Substring(s.Length - 3).ToLower();
                    switch (fileExt)
                    {
                        case "mp4":
                        case "mpg":
                        case "avi":
                        case ".ts":
                            mediaFiles.Add(new tbl_mediaRecord(s));
                            break;

                        default:
                            break;
                    }//switch
                }//if
            }//for
            //
            //
            mediaFiles.Sort(new MEDIAcomparer(this.channelMapper));// order by BASE NAME and CHANNEL!
            //
            // now split mediaLib by groups
            //
            foreach (tbl_mediaRecord lx_rec in mediaFiles)
            {
                // mediaFiles is sorted by base name first, so groups are created in that order and
                // each receives its records by start time, then channel. A group's header fields
                // therefore come from its earliest record.
                tbl_mediaGroup m = mediaGroups.FirstOrDefault(group => group.baseName == lx_rec.baseFileName);
                if (m == null)
                    mediaGroups.Add(new tbl_mediaGroup(lx_rec));
                else
                    m.add(lx_rec);
            }
            //
            //
            return this.nGroups;
        }
        //
        public int addGroup(tbl_mediaGroup aGroup)
        {            
            foreach( var r in aGroup.channels)
            {
                mediaFiles.Add(r);
            }
            //
            //
            mediaGroups.Add(aGroup);
            // The group is appended, so its index is the last one. Its records go to the end of
            // mediaFiles without re-sorting.
            return this.nGroups - 1;
        }
        //
        //
        public int addGroup(string aMgrpStringLine)
        {
            //
            int iPos = aMgrpStringLine.IndexOf('"');
            // The line must hold space-separated fields, a space, a quoted base name, a space and
            // a quoted path. For F0 1630450598934 F2 F3 PORT,STBD "clip" "C:\m\clip.mp4", sPart1
            // is the text before that space and sBaseName is clip. mp4 skips the closing quote,
            // space and opening quote and drops the final quote, giving C:\m\clip.mp4. A line
            // without a quote makes this Substring throw.
            string sPart1 = aMgrpStringLine.Substring( 0, iPos - 1);
            string sPart1_1 = aMgrpStringLine.Substring(iPos + 1);
            iPos = sPart1_1.IndexOf('"');
            string sBaseName = sPart1_1.Substring(0, iPos);
            string mp4 = sPart1_1.Substring( iPos + 3, sPart1_1.Length - iPos - 4);


            string[] sp1 = sPart1.Split(' ');
            // Field 1 becomes the start timestamp of every channel and field 4 the comma-separated
            // channel list. Fewer than five fields makes this index throw.
            string[] spx = sp1[4].Split(',');//channels
            //
            tbl_mediaGroup gp = null;
            string dpath = qsrTools.dirname(mp4);
            // The extension of the named file, e.g. ".mp4" or ".ts".
            string fext = Path.GetExtension(mp4);
            // A channel "-" names the base name plus the path's extension, and any other channel
            // adds "-" and its name, e.g. clip-STBD.mp4. Both are joined to the folder that
            // qsrTools.dirname takes from the path. String.Split always returns at least one
            // element, so gp is set before it is added.
            foreach( string ch in spx)
            {
                string x;
                if( ch == "-")
                    x = Path.Combine(dpath, sBaseName) + fext;
                else                
                x = Path.Combine(dpath, sBaseName) + "-" + ch + fext;
                //
                tbl_mediaRecord rx = new tbl_mediaRecord(x);
                // A non-numeric timestamp field makes Convert.ToInt64 throw here.
                rx.startTimestamp = Convert.ToInt64(sp1[1]);
                rx.channel = ch;
                rx.baseFileName = sBaseName;
                //
                if (gp == null)
                    gp = new tbl_mediaGroup(rx);
                else
                    gp.add(rx);
                //
                mediaFiles.Add(rx);
            }//foreach
            //
            //
            mediaGroups.Add(gp);
            //
            return this.nGroups - 1;
        }
        //
        public tbl_mediaGroup findMediaGroup(tbl_mediaRecord aRecord)
        {
            // Returns the first group whose records include aRecord, or null. allChannels builds a
            // fresh array for each group on every call.
            foreach (tbl_mediaGroup item in mediaGroups)
            {
                foreach (tbl_mediaRecord x in item.allChannels)
                {
                    if (x == aRecord) return item;
                }
            }
            //
            return null;
        }
        //
        //
        public int findMediaGroupId(tbl_mediaRecord aRecord)
        {
            int n;
            // Same search as findMediaGroup, but returns the group's position in mediaGroups, or
            // -1.
            for (n = 0; n < nGroups; n++)
            {
                tbl_mediaGroup item = mediaGroups[n];
                foreach (tbl_mediaRecord x in item.allChannels)
                {
                    if (x == aRecord) return n;
                }
            }
            //
            return -1;
        }
        //
        //
        //
        public int findMediaGroupId(tbl_mediaGroup aGroup)
        {
            // Looks for the group object itself and returns its position, or -1 when it is not in
            // the list.
            for (int n = 0; n < nGroups; n++)
            {
                if( aGroup == mediaGroups[n]) return n;                
            }
            //
            return -1;
        }

        // return next media index and time-offset        
        public int findMedia(tbl_navRecord aNav, ref tbl_mediaRecord aPreviousMedia, ref tbl_mediaRecord aNextMedia)
        {
            // aPreviousMedia and aNextMedia are a cache the caller keeps between calls. The result
            // is the nav time minus the start of the record left in aPreviousMedia, or -1 with
            // both references null when no timed record starts at or before the nav time. With
            // cached starts 1000 and 5000, a nav time of 3000 returns 2000 without scanning, while
            // 6000 or 800 triggers a fresh search.
            if (aPreviousMedia != null)
            {
                //test
                if (aNav.timestamp > aPreviousMedia.startTimestamp)
                {
                    // A null aNextMedia means no later timed record exists, so the cached record
                    // covers every later nav time.
                    if (aNextMedia != null)
                    {
                        if (aNav.timestamp < aNextMedia.startTimestamp)
                        {
                            return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                        }
                        else
                        {
                            // move to next
                            aNextMedia = null;
                            // Past the next record's start, the search runs over the whole list
                            // instead of stepping to aNextMedia, so jumps over several records
                            // land correctly.
                            aPreviousMedia = findFirstMedia(aNav);
                            if (aPreviousMedia != null)
                            {
                                aNextMedia = findNextMedia(aPreviousMedia);
                                return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                            }
                            return -1;
                        }// next check
                    }
                    else
                    {
                        return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                    }//2nd check                    
                }
                else
                {
                    //need to move backwards
                    aNextMedia = null;
                    // Also reached when the nav time equals the cached start; the search then
                    // finds a record with that same start.
                    aPreviousMedia = findFirstMedia(aNav);
                    if (aPreviousMedia != null)
                    {
                        aNextMedia = findNextMedia(aPreviousMedia);
                        return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                    }
                    return -1;
                }// next check
            }
            else
            {
                aNextMedia = null;
                aPreviousMedia = findFirstMedia(aNav);
                if (aPreviousMedia != null)
                {
                    aNextMedia = findNextMedia(aPreviousMedia);
                    return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                }
                return -1;
            }//key check            
        }// return media
        //WED 11 Dec, 2019
        // 1630450598934- earlier than 1630450598960 the 2nd record
        public int findClosestMediaBeforeNav(tbl_navRecord aNav, ref tbl_mediaRecord aMediaFound)
        {
            // Picks the same record findFirstMedia would and also stores it in aMediaFound. On an
            // empty library the reference is left unchanged; when nothing qualifies it is set to
            // null.
            if (mediaFiles.Count == 0) return -1;// no media
            //
            tbl_mediaRecord mr = null;
            //
            //
            long dist1, dist2;
            //
            foreach (tbl_mediaRecord m in mediaFiles)
            {
                // A zero start marks a record as untimed and skips it. The else below belongs to
                // the inner if.
                if (m.startTimestamp != 0)// not zero                
                    if (m.startTimestamp > aNav.timestamp)
                    {
                        // Media that starts after the nav time is skipped.
                        continue;
                    }
                    else
                    {
                        if (mr == null)
                        {
                            mr = m;
                        }
                        else
                        {
                            // Both distances are non-negative here, and a later start gives the
                            // smaller one. On equal starts the record earlier in mediaFiles is
                            // kept.
                            dist1 = aNav.timestamp - mr.startTimestamp;
                            dist2 = aNav.timestamp - m.startTimestamp;
                            //
                            if (dist2 < dist1)
                                mr = m;
                        }// 2nd key no
                    }
            }//for each
            //
            aMediaFound = mr;//save cache
            if (aMediaFound == null) return -1;// no timed media
            //
            return (int)(aNav.timestamp - aMediaFound.startTimestamp);
        }// return media        
        //
        public tbl_mediaRecord findNextMedia(tbl_mediaRecord aCurrent)
        {            
            // Returns the timed record with the smallest start strictly after aCurrent's, or null.
            // Records sharing aCurrent's start, such as its other channels, are skipped, so the
            // result is the next distinct start time.
            tbl_mediaRecord ret = null;

            foreach( tbl_mediaRecord item in this.mediaFiles )
            {
                if (item.startTimestamp != 0)// not zero
                    if (item.startTimestamp > aCurrent.startTimestamp)
                    {
                        if (ret == null)
                            ret = item;
                        else if (item.startTimestamp < ret.startTimestamp)
                            ret = item;
                    }// next timez
                //
            }// for

            return ret;
        }
        //
        //11/12/19
        public tbl_mediaRecord findFirstMedia(tbl_navRecord aRec)
        {
          
            tbl_mediaRecord ret = null;

            // Keeps the latest non-zero start that is not after the nav time. For starts 1000,
            // 3000 and 5000 and a nav time of 4000 it returns the 3000 record, and it returns null
            // if every start is later.
            foreach (tbl_mediaRecord item in this.mediaFiles)
            {
                if (item.startTimestamp != 0)// not zero
                    if (item.startTimestamp <= aRec.timestamp)
                    {
                        if (ret == null)
                            ret = item;
                        else if (item.startTimestamp > ret.startTimestamp)
                            ret = item;
                    }// next timez
                //
            }// for

            return ret;
            
        }//end of find FirstMedia        
        //
        private class MEDIAcomparer : IComparer<tbl_mediaRecord>
        {
            private tbl_mediaChannelMap ix_map;
            public MEDIAcomparer(tbl_mediaChannelMap map = null) { ix_map = map;}//ctor
            /// <summary>
            /// Orders by base name, then ascending start, then channel. Names that differ only in
            /// case pass the != test but compare equal under OrdinalIgnoreCase, so they return 0
            /// without checking start or channel.
            /// </summary>
            public int Compare( tbl_mediaRecord x, tbl_mediaRecord y)
            {
                // test for BASE NAME
                if (x.baseFileName != y.baseFileName)
                {
                    return String.Compare(x.baseFileName, y.baseFileName, StringComparison.OrdinalIgnoreCase);
                }
                else
                {// equ base name
                    if (x.startTimestamp != y.startTimestamp)
                    {
                        // Equal starts were handled above, so this yields only -1 or 1.
                        return x.startTimestamp <= y.startTimestamp ? -1 : 1;
                    }
                    else
                    {//equal timestamps
                        // Without a usable map, channels sort case-insensitively, so "CENTER"
                        // precedes "PORT". With a map, the map's order decides.
                        if (ix_map == null || ix_map.noMap)
                            return String.Compare(x.channel, y.channel, StringComparison.OrdinalIgnoreCase);
                        return ix_map.compare(x.channel, y.channel);
                        
                    }
                }
            }// end of compare
        }//end of comparer
        //
        public class tbl_mediaChannelMap
        {
            private List<string> channels = new List<string>();
            //
            public bool noMap { get { return channels.Count == 0; } }
            //
            public tbl_mediaChannelMap(string aChannelMap = "")
            {
                // An empty string leaves the list empty, so noMap is true. Any other string gives
                // at least one entry, because Split never returns an empty array.
                if (aChannelMap != "")
                    setMapFromString(aChannelMap);
            }
            //
            public void setMapFromString( string map)
            {
                this.channels.Clear();//remove any pre-existing members
                //
                string[] chans = map.Split(' ');
                //
                foreach (string s in chans)
                    channels.Add(s);
            }
            //
            public int getChannelIndex( string channel)
            {
                // Returns the position of an exact, case-sensitive match, or 0 when absent, which
                // cannot be told apart from the first channel.
                for (int x = 0; x < this.channels.Count; x++)
                    if (channels[x] == channel)
                        return x;
                //
                return 0;
            }
            //
            // returns lowest order index or 0 if not found
            public int compare( string ch1, string ch2)
            {
                // -1 marks a name not yet found. The else if lets one entry match only ch1, so
                // equal names give 0 unless listed twice. For map "PORT CENTER STBD",
                // compare("STBD","PORT") sets i2 = 0 at PORT and i1 = 2 at STBD and returns 1, so
                // STBD sorts after PORT. An unlisted name on either side returns 0.
                int i1 = -1;
                int i2 = -1;
                //
                for (int x = 0; x < this.channels.Count; x++)
                {
                    if (i1 == -1 && channels[x] == ch1)
                        i1 = x;
                    else if (i2 == -1 && channels[x] == ch2)
                        i2 = x;
                    // test exit condition
                    if (i1 != -1 && i2 != -1) break;
                }
                //
                if (i1 != -1 && i2 != -1)
                    return i1 < i2 ? -1 : 1;
                else
                    return 0;//one not found so equal!
            }
        }// end of class
        //
        //
        public void fileTest()
        {
            // Assembles a file name template from the user pattern and optional index, date and
            // time parts. It expands the template against the property bag with
            // qsrTools.parseTemplateEx, splits off a known extension, then appends the channel
            // suffix and extension to the template.
            int fileno = 0;
            //Attempt apply the filename.
            qsrPropertyBag aMap = new qsrPropertyBag();
            string aFormat = "000";
            string aFileNameDateFormat = "yyyy-MM-dd";
            string aFileNameTimeFormat = "HH-mm-ss";
            //
            aMap.add("numberFormat", aFormat);
            aMap.add("fileDateFormat", aFileNameDateFormat);
            aMap.add("fileTimeFormat", aFileNameTimeFormat);
            //
            aMap.add("ssnno", fileno.ToString(aMap.query("numberFormat", "000")));
            // Both the stored number format and the query fallback are "000", so fileno 0 is
            // stored as "000".
            aMap.add("fileno", fileno.ToString(aMap.query("numberFormat", "000")));
            //
            //
            bool fileIndex = false;
            bool dateStamp = false;
            // With all three flags false only byUser is used. Enabled parts are appended in index,
            // date, time order, with "_" only between parts that are present.
            bool timeStamp = false;            
            //
            string userData = "Some User file reference";
            string byUser = "${year}-${mon:Z2}${day:Z2}-${hr:Z2}${min:Z2}${sec:Z2}-000-" + userData;
            string byIndex = "${fileno:Z3}";
            string byDate = "${date}";
            string byTime = "${time}";
            //
            string trial = byUser;
            //
            if (fileIndex)
            {
                if (byIndex != "")
                    trial += byIndex;
                else
                    trial += "${fileno:Z3}";
                //
                if (dateStamp || timeStamp)
                    trial += "_";
            }//if fileIndex
            //
            if (dateStamp)
            {
                if (byDate != "")
                    trial += byDate;
                else
                    trial += "${date}";
                //                
                if (timeStamp)
                    trial += "_";
            }//if dateStamp
            //
            if (timeStamp)
            {
                if (byTime != "")
                    trial += byTime;
                else
                    trial += "${time}";                
            }//if timeStamp            
            //
            // we need all folders to exist!
            string folder = "";// current folder!
            //
            string fileName = folder + (folder != "" ? "\\" : "") + trial;
            // With folder empty, fileName gets no separator. Any exception from CreateDirectory is
            // swallowed, so a folder that cannot be created goes unreported.
            if (!Directory.Exists(folder))
            {
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch
                { }//try
            }// if folder
            //
            //
            string path = qsrTools.parseTemplateEx(fileName, aMap);
            // check for extension
            string fExt = "";
            //
            if (qsrTools.basename(path) == "")
            {
                // A path with an empty base name gets a noname file in that directory with .mp4.
                // The template keeps the ${fileno:Z3} token while the path uses 000.
                fExt = ".mp4";
                fileName = path + "\\noname-${fileno:Z3}";
                path = path + "\\noname-000";
            }
            else
                if (path.EndsWith(".mpg", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A recognized extension is cut from both path and template by its length,
                    // which assumes the template ends in the same extension. Any other ending is
                    // left in place and .ts is used.
                    fExt = ".mpg";
                    path = path.Substring(0, path.Length - 4);
                    fileName = fileName.Substring(0, fileName.Length - 4);
                }
                else
                    if (path.EndsWith(".mp4", StringComparison.CurrentCultureIgnoreCase))
                    {
                        fExt = ".mp4";
                        path = path.Substring(0, path.Length - 4);
                        fileName = fileName.Substring(0, fileName.Length - 4);
                    }
                    else
                        if (path.EndsWith(".ts", StringComparison.CurrentCultureIgnoreCase))
                        {
                            fExt = ".ts";
                            path = path.Substring(0, path.Length - 3);
                            fileName = fileName.Substring(0, fileName.Length - 3);
                        }
                        else fExt = ".ts";

            //
            //test          
            int ix = 0;
            //Decode Channel             
            fileName = fileName + channelName("-", ix) + fExt;
        }// end of testFile?
        //
        //update for 3 channels
        public string channelName(string sPrefix, int i)
        {
            // grc holds four names and j ends at 4, so indexes 0 to 3 map to PORT, CENTER, STBD
            // and AUX and higher ones use the 1-based number. ("-", 1) gives "-CENTER", ("-", 5)
            // gives "-6" and ("", 4) gives "CH5". A negative index throws
            // IndexOutOfRangeException.
            int j = 0;
            string[] grc = new string[4];
            //
            grc[j++] = "PORT";
            grc[j++] = "CENTER";
            grc[j++] = "STBD";
            grc[j++] = "AUX";
            //
            if (sPrefix != "")
            {
                if (i >= j)
                    return sPrefix + (i+1).ToString();
                else
                {
                    if (grc[i] == "")
                        return "";
                    else
                        return sPrefix + grc[i];
                }
            }
            //
            if (i >= j)
                return "CH" + (i+1).ToString();            
            else
                return grc[i];
        }        
        //
        //
    }//end of mediaFolder
}//end of namespace
