using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace PelnoVo.FenneNo
{
    /// <summary>
    /// Native mapping table for log records</summary>
    ///
    /// <remarks>
    /// The file system is assumed to be based upon using
    /// a folder (directory) for each project or DRF test set-id.
    /// 
    /// A new project is associated with a video or log activity
    /// with the requirement that a studio/field survey, driving, 
    /// boating, flying of the project location is/has been undertaken.
    /// 
    /// The first video/log file initiates the creation of the project 
    /// and in the created folder associated meta files are saved.
    /// 
    ///________________________________________________________________________
    ///project
    ///    |
    /// folder
    ///    |
    /// zzz-meta.nmc        
    /// - prj-meta
    /// - prj-log-fmt []    specifies location & mapping of log to meta
    /// - prj-assests 
    ///-----------------------------------------------------------------------
    /// 
    /// The columns (fields) from the CSV file containing the standardized
    /// position log are matched to 'fields' within other defined 'classes' in
    /// the log file.  
    /// 
    /// The contents of the map file are the log classes defined in the source 
    /// log file and the corresponding field index of this log class mapped to
    /// a given CSV column (field) index.
    /// 
    ///________________________________________________________________________
    ///map-file              
    /// - $GPDCC,date,time,lat,lon,alt,speed
    /// - $GPGGA-team-name,client-name,notes
    /// - $camX,date,time,a291,a292,a242,a243,...,a212
    /// - $yyy,date,accumTmp,time,accumP,....
    /// 
    ///
    /// a291                csv             log    class            field
    /// a292                fld1:date       2      $GPDCC,date      1        date is 'date' in '$GPDCC' class
    /// eastings            fld3:eastings   3      $imp,accum       4        
    ///            
    /// - $imp,boot#,na,count,accum,pr,
    ///
    /// class-name,fields
    /// 
    /// csv                 class   field
    /// a291                $GPDCC:1   date
    /// 
    /// class-name,field-?
    /// csv-name,heading,class,field
    /// a291,eastings,$GPDCC,field1,number
    /// 
    ///_________________________________________________
    ///csv-format-header
    /// - date,time,kp,dcc,eastings,northings,evt-code,evt-type,evt-comment
    /// 
    /// ['+', number] to modify accum counter by number
    ///</remarks>
    public class tbl_logMapFile
    {
        /// <summary>
        /// Class to represent a location log class defined in the log file
        /// </summary>
        public class tbl_logClass
        {
            string m_className = "";
            /// <summary>Name of log class</summary>
            public string className
            {
                get {return m_className;}
            }
            long m_classDate;
            /// <summary>Log start time this class 'class-name'</summary>
            public long dateStamp
            {
                get { return m_classDate; }
            }
            /// <summary>
            /// Class to represent a single field in a log file entry e.g.
            /// $GPD_LLA,2016/09/14,13:00:00,51.38.96,0.39.58,79.8,2.584
            /// would consist of class defined "$GPD_LLA" with 7 fields
            /// defined as two strings, two within-range decimals, and
            /// three floats
            /// </summary>
            public class tbl_logClassField
            {
                private bool m_bFieldIsInteger = false;
                private bool m_bFieldIsFloat = false;
                private bool m_bFieldIsBoolean = false;

                private string m_fieldName = "unknown";
                /// <summary>Get/set log file field name</summary>
                public string fieldName
                {
                    get {return m_fieldName;}
                    set {m_fieldName = value;}
                }
                private string m_fieldValue = "";
                /// <summary>Get log file field value</summary>
                public string fieldValue
                {
                    get { return m_fieldValue; }
                }
                /// <summary>Log file field value is an integer</summary>
                public bool isInteger
                { 
                    get { return m_bFieldIsInteger; }
                }
                /// <summary>Log file field value is an float</summary>
                public bool isFloat
                {
                    get { return m_bFieldIsFloat; }
                }
                /// <summary>
                /// Class field constructor from string (aFieldValue)
                /// field value given as string and converted to int or
                /// float where appropriate, other wise retain as string
                /// </summary>
                /// <param name="aFieldValue">String parsed field value</param>
                public tbl_logClassField(string aFieldValue)
                {
                    m_fieldName = "not-set";
                    m_fieldValue = aFieldValue;
                    bool boolFieldValue; 
                    int intFieldvalue;
                    double doubleFieldValue;
                    // The checks run in this order: boolean first, then integer, then floating
                    // point. So "true" counts only as boolean, "12" only as integer, and "1.5" as
                    // float. Parsing uses the current culture, so the decimal separator depends on
                    // the machine.
                    if (bool.TryParse(aFieldValue, out boolFieldValue))
                    {
                        m_bFieldIsBoolean = true;
                        return;
                    }
                    if (int.TryParse(aFieldValue, out intFieldvalue))
                    {
                        m_bFieldIsInteger = true;
                        return;
                    }
                    if (double.TryParse(aFieldValue, out doubleFieldValue))
                    {
                        m_bFieldIsFloat = true;
                    }

                }
            }
            /// <summary>Number of data fields with log file entry</summary>
            public int noFields
            {
                get
                {
                    return m_classFields.Count;
                }
            }
            /// <summary>Number of entries in this log file with the same name</summary> 
            private int m_noLogEntries = 0;
            public int noLogEntries
            {
                get
                {
                    return m_noLogEntries;
                }
                set
                {
                    m_noLogEntries = value;
                }
            }
            /// <summary>fields list</summary>
            private List<tbl_logClassField> m_classFields = new List<tbl_logClassField>();
            public List<tbl_logClassField> classFields
            {
                get
                {
                    return m_classFields;
                }
            }

            public tbl_logClass()
            {

            }
            /// <summary>
            /// Class constructor from a log file entry
            /// nmea-style entry assumed $GPDCC,2016/09/14,13:00:00,51.38.96,0.39.58,79.8,2.584
            /// </summary>
            /// <param name="aLogEntryLine">String parsed field value</param>
            public tbl_logClass(string aLogEntryLine)
            {
                int idStart, idEnd;
                // A line with no comma, or one that starts with a comma, yields a class with an
                // empty name, no fields and a count of 0.
                int idx = aLogEntryLine.IndexOf(',');
                if (idx > 0)
                {
                    m_className = aLogEntryLine.Substring(0, idx);
                    // A class name like "$IMP:20160912" is split into the name "$IMP" and a date
                    // stamp of 20160912; a suffix that does not convert to a long gives a date
                    // stamp of 0.
                    idStart = m_className.IndexOf(':');
                    if (idStart > 0)
                    {
                        string sDate = m_className.Substring(idStart + 1);
                        m_className = m_className.Substring(0, idStart);
                        try
                        {
                            m_classDate = Convert.ToInt64(sDate);
                        }
                        catch { m_classDate = 0; }
                    }
                    else
                        m_classDate = 0;
                    m_noLogEntries = 1;
                    idEnd = aLogEntryLine.IndexOf(',', idx + 1);
                    // Every text between commas becomes a field, empty ones included, so "$A,1,,2"
                    // gives three fields: "1", "" and "2".
                    while (idEnd > 0)
                    {
                        string s = aLogEntryLine.Substring(idx+1, idEnd - (idx+1));
                        m_classFields.Add(new tbl_logClassField(s));
                        idx = idEnd;
                        idEnd = aLogEntryLine.IndexOf(',', idx + 1);
                    }
                    // The text after the last comma is always added, so a trailing comma adds one
                    // empty field.
                    string sLastField = aLogEntryLine.Substring(idx + 1);
                    m_classFields.Add(new tbl_logClassField(sLastField));
                }
            }
        }
        /// <summary>
        /// Class to represent a single mapping between a log file data field 
        /// and the appropriate CSV data format 
        /// </summary>
        public class tbl_csvMapping
        {
            private int m_csvFieldIndex;
            public int csvFieldIndex { get {return m_csvFieldIndex;}}
            private string m_logClass;
            public string logClass { get { return m_logClass; } 
                                     set { m_logClass = value; } 
                                   }
            private int m_logClassFieldIndex;
            public int logClassFieldIndex
            {
                get { return m_logClassFieldIndex; }
                set { m_logClassFieldIndex = value; }
            }
            private string m_fieldCurrentValue ="";
            /// <summary>
            /// default constructor (must have to save/recall mapping from file)
            /// </summary>
            public tbl_csvMapping() { }
            /// <summary>
            /// specified parameter constructor
            /// </summary>
            /// <param name="idx">csv file field index</param>
            /// <param name="aClass">log class name string</param>
            /// <param name="aFieldId">field index within log class</param>
            public tbl_csvMapping(int idx, string aClass, int aFieldId)
            {
                m_csvFieldIndex = idx;
                m_logClass = aClass;
                m_logClassFieldIndex = aFieldId;
            }
            /// <summary> set or modify an existing log file/csv file mapping
            /// </summary> 
            /// <param name="logClass">class containing the field in the log</param>
            /// <param name="logClassIndex">index within class of the data field in the log</param>
            /// <returns>success/failure as bool</returns>
            public bool setMap(string logClass,int logClassIndex)
            {
                 m_logClass = logClass;
                 m_logClassFieldIndex = logClassIndex;

                 return true;
            }
            /// <summary>get/set field value as string</summary>
            public string stringValue
            {
                get { return m_fieldCurrentValue;  }
                set { m_fieldCurrentValue = value; }
            }
            /// <summary>get/set field value as long</summary>
            public long longValue
            {
                get
                {
                    long l = 0;
                    // A value that is empty or not numeric reads as 0 rather than throwing.
                    try { l = Convert.ToInt64(m_fieldCurrentValue); }
                    catch { }
                    return l;
                }
                set { m_fieldCurrentValue = value.ToString(); }
            }
            /// <summary>get/set field value as bool</summary>
            public bool boolValue
            {
                get
                {
                    bool b = false;
                    // Only text that converts to a boolean, such as "True" or "false", reads as
                    // true or false; anything else reads as false.
                    try { b = Convert.ToBoolean(m_fieldCurrentValue); }
                    catch { }
                    return b;
                }
                set { m_fieldCurrentValue = value.ToString(); }
            }
        }
        /// <summary>
        /// These index m_csvFields: date is column 0 and time is column 1.
        /// </summary>
        public const int C_CSV_DATE = 0;
        public const int C_CSV_TIME = 1;

        private string[] m_csvFields = { "DATE [dd/mm/yyyy]",
                                         "TIME [hh:mm:ss]",
                                         "KP [km]",
                                         "DCC [m]",
                                         "EASTINGS [nnnnnn.nnn]",
                                         "NORTHINGS [nnnnnnn.nnn]",
                                         "evtCode",
                                         "evtType",
                                         "evtComment" };
        // list of mapping entries
        private List<tbl_csvMapping> m_csvLogMap = new List<tbl_csvMapping>();
        /// <summary>list of csv/log mappings</summary>
        public List<tbl_csvMapping> csvLogMap
        {
            get {return m_csvLogMap; }
        }
        /// <summary>list of csv field names</summary>
        public string[] csvFieldNames
        {
            get { return m_csvFields; }
        }
        /// <summary>list of log class names/fields</summary>
        private List<tbl_logClass> m_logClasses = new List<tbl_logClass>();
        public List<tbl_logClass> logClasses
        {
            get {return m_logClasses;}
        }
        /// <summary>number of log classes (cf field count)</summary>
        public int noLogClasses
        {
            get {return m_logClasses.Count;}
        }

        private string m_logSourceFilename = "";
        /// <summary>Location log file (raw data source)</summary>
        public string sourceFilename
        {
            get {return m_logSourceFilename;}
        }
        private string m_logMapfilename = "";
        /// <summary>Location log file map (log class and csv mapping)</summary>
        public string metaFilename
        {
            get { return m_logMapfilename;  }
        }
        public tbl_logMapFile(string logSourceFilename, string logMapFilename = "")
        {
            m_logSourceFilename = logSourceFilename;
            // With no map filename given, the map name comes from the source name with its
            // extension swapped for ".ldf", so "run1.log" becomes "run1.ldf" and "run1" becomes
            // "run1.ldf".
            if (logMapFilename == "" && logSourceFilename != "")
            {
                string ss = Path.GetExtension(logSourceFilename);
                if (ss.Length > 0)
                    m_logMapfilename = logSourceFilename.Substring(0,logSourceFilename.Length - ss.Length)+".ldf";
                else
                    m_logMapfilename = logSourceFilename + ".ldf";
            }
            else
            {
                m_logMapfilename = logMapFilename;
            }
            // The map is loaded before the log, and a missing map file only leaves the mapping
            // list empty, because loadMapFromFile catches the error and returns false.
            if (m_logMapfilename != "")
                loadMapFromFile(m_logMapfilename);
            if (m_logSourceFilename != "")
                loadLogFromFile(m_logSourceFilename);
        }
        /// <summary>
        /// load location log and parse log class and fields based upon
        /// an NMEA-style sentence format e.g.
        /// $GPDCC ,2016/09/14   ,13:00:00    , 51 38.968411852045, 0 39.580073557155,  79.8,  2.584
        ///----------------------------------------------------------------------------------------- 
        /// $CAM_YR: s1, s2,...:s19  --YR camera-sensor data
        /// s1:linedefinition
        /// s2:logic-bits
        /// s3:heart-beat
        /// s4:temperature
        /// s5:dosimeter
        /// s6:dosimeter
        /// s7:dosimeter
        /// s8:dosimeter
        /// s9:camera
        /// s10:mode-bits
        /// s11:micro-fault
        /// s12:encoder
        /// s13:accumulator
        /// s14:pressure
        /// s15:pressure absolute
        /// s16:pressure differential
        /// s17:sealnace
        /// s18:pitch
        /// s19:roll
        /// s20:heading
        ///------------------------------------------------------------------------------------------
        /// $IMP_YRA: Accumulator,20160912_163303*40
        ///------------------------------------------------------------------------------------------
        /// </summary>
        /// <param name="filename">Location log filename</param>
        /// <returns>success or failure</returns>
        public bool loadLogFromFile(string filename = "")
        {
            if (filename != "")
                m_logSourceFilename = filename;
            if (m_logSourceFilename == "")
                return false;
            try
            {
                string[] logs = File.ReadAllLines(m_logSourceFilename);
                // A fresh list is built, so loading again replaces the classes from an earlier
                // load rather than adding to them.
                m_logClasses = new List<tbl_logClass>();
                for (int i = 0; i < logs.Length; i++ )
                {
                    // Only lines whose first character is '$' are read as records, so blank lines,
                    // comments and headers are skipped without error.
                    if (logs[i].Length == 0 || logs[i][0] != '$')
                        continue;
                    int idx = logs[i].IndexOf(',');
                    if (idx > 0)
                    {
                        string logClass = logs[i].Substring(0,idx);
                        int idxLogClass = logClass.IndexOf(':');
                        if (idxLogClass > 0)
                        {
                            string s = logClass.Substring(idxLogClass+1);
                            logClass = logClass.Substring(0,idxLogClass);
                            // The suffix is converted here only as a check; the result is thrown
                            // away, and a suffix that does not convert still leaves the class name
                            // stripped.
                            try{ Int64 i64 = Convert.ToInt64(s);}
                            catch { }
                        }
                        // Records are grouped by class name with any ":number" suffix removed, so
                        // "$CAM:1" and "$CAM:2" count as one class and only the first such line
                        // supplies the field list and date stamp.
                        tbl_logClass oldClass = m_logClasses.FirstOrDefault(m => m.className == logClass);
                        if (oldClass == null)
                        {
                            // The first line of each class is reparsed in full by the tbl_logClass
                            // constructor, which sets noLogEntries to 1; later lines of the class
                            // only add to that count.
                            m_logClasses.Add(new tbl_logClass(logs[i]));
                        }
                        else
                           oldClass.noLogEntries++;
                    }
                }
            }
            catch(Exception exc)
            {
                // A read failure is shown to the user and reported as false; any classes collected
                // before the failure stay in the new list.
                MessageBox.Show(exc.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Load log file (csv) map file (ldf) determining from where
        /// we take field data from for the csv file and the mapping data
        /// from the log file mapping
        /// 
        /// # PelnoVo LDF format V1.0
        /// ncsv 7
        /// csv 1 fld1:date
        /// csv 2 fld2:time
        /// csv 3 fld3:kpos
        /// csv 4 fld4:dcc
        /// csv 5 fld5:eastings
        /// csv 6 fld6:northings
        /// csv 7 fld7:evtcode
        /// nmap 10
        /// map 1 $GPDCC 1
        /// ..
        /// </summary>
        /// <param name="filename">Log file map filename</param>
        /// <returns>true if sucessful, false otherwise</returns>
        public bool loadMapFromFile(string filename)
        {
            try
            {
                // The mapping list is cleared before the file is read, so a failed load leaves no
                // mappings at all. Column names read earlier are not reset, though.
                m_csvLogMap.Clear();
                string[] maps = File.ReadAllLines(filename);
                if ( maps.Length == 0 )
                    return(false);
                string ss = "";
                foreach (string s in maps)
                {
                    ss = s;
                    if (ss.StartsWith("#"))
                        continue;
                    // Count lines are skipped. The column array keeps its fixed length and the
                    // mapping list grows one entry per "map" line. These checks must come before
                    // the shorter "csv" and "map" prefixes, since "ncsv" and "nmap" would
                    // otherwise match them.
                    if (ss.StartsWith("ncsv"))       // number of csv fields
                    {
                    }
                    else
                    if (ss.StartsWith("csv"))       // csv field description
                    {
                        int idx = ss.IndexOf(' ');           
                        if (idx > 0 && idx + 1 < ss.Length)
                        {
                            string fileds = ss.Substring(idx + 1);
                            idx = fileds.IndexOf(' ');
                            // This test measures against the whole line, not against the shorter
                            // remaining text. It still keeps idx + 1 within fileds, because the
                            // index was found inside that string.
                            if (idx > 0 && idx + 1 < ss.Length)
                            {
                                string desc = fileds.Substring(idx + 1);
                                fileds = fileds.Substring(0, idx);
                                try
                                {
                                    // Column numbers in the file count from 1, so "csv 3 KP"
                                    // replaces m_csvFields[2]; numbers outside 1 to 9 are ignored.
                                    int fid = Convert.ToInt32(fileds) - 1;
                                    if(fid >= 0 && fid < m_csvFields.Length)
                                        m_csvFields[fid] = desc;
                                }
                                catch { }
                            }

                        }
                    }
                    else
                    if (ss.StartsWith("nmap"))       // number of csv-log maps
                    {
                    }
                    else
                    if(ss.StartsWith("map"))        // csv/log map - one per line
                                                    // map csv-field# log-class csv-field#
                    {
                       int idx = ss.IndexOf(' ');
                       if (idx > 0 && idx + 1 < ss.Length)
                        {
                            string fileds = ss.Substring(idx+1);
                            idx = fileds.IndexOf(' ');
                            if (idx > 0 && idx + 1 < ss.Length)
                            {
                                string cls = fileds.Substring(idx + 1);
                                fileds = fileds.Substring(0, idx);
                                idx = cls.IndexOf(' ');
                                if (idx > 0 && idx + 1 < ss.Length)
                                {
                                    string lfs = cls.Substring(idx + 1);
                                    cls = cls.Substring(0, idx);
                                    try
                                    {
                                        // A "map" line is read as "map <csv column> <log class>
                                        // <field index>", for example "map 1 $GPDCC 1". A line
                                        // with a non-numeric index is dropped without a message.
                                        int cfi = Convert.ToInt32(fileds);
                                        int lfi = Convert.ToInt32(lfs);
                                        m_csvLogMap.Add(new tbl_csvMapping(cfi, cls, lfi));
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }

                    }
                }
                return (true);
            }
            catch
            {
                return (false);
            }
        }
        /// <summary>
        /// save map file
        /// </summary>
        /// <param name="filename">perpetuate a mapping file for a csv-log pair</param>
        /// <returns>success or failure</returns>
        public bool saveMapToFile(string filename)
        {
            StreamWriter sw;
            try
            {
                // If the file cannot be opened, the method returns false before anything is
                // written; any existing file is overwritten.
                sw = new StreamWriter(filename);
            }
            catch
            {
                return (false);
            }
            // What is written here can be read back by loadMapFromFile: column numbers count from
            // 1 and each mapping takes one line. A column name that contains spaces still reads
            // back whole, because the description is taken as the rest of the line.
            sw.WriteLine("# PelnoVo LDF format V1.1");
            sw.WriteLine("ncsv {0}",m_csvFields.Length);
            int fidx = 1;
            foreach (string s in m_csvFields)
            {
                sw.WriteLine("csv {0} {1}", fidx++,s);
            }
            sw.WriteLine("nmap {0}", m_csvLogMap.Count);
            foreach (tbl_csvMapping cm in m_csvLogMap)
            {
                sw.WriteLine("map {0} {1} {2}", cm.csvFieldIndex, cm.logClass,cm.logClassFieldIndex);
            }

            // Write errors after opening are not caught, so they propagate to the caller.
            sw.Close();

            return (true);
        }
        /// <summary>
        /// add new csv/log file field pair mapping
        /// </summary>
        public bool addMap(string csvField, string logClass, int logRecordIndex)
        {
            int idx = Array.IndexOf(m_csvFields, csvField);
            if (idx < 0)
                return false;
            // one mapping a field: an existing mapping of this field is updated
            tbl_csvMapping cm = m_csvLogMap.FirstOrDefault(m => m.csvFieldIndex == idx);
            if (cm == null)
                m_csvLogMap.Add(new tbl_csvMapping(idx, logClass, logRecordIndex));
            else
                cm.setMap(logClass, logRecordIndex);
            return true;
        }
        /// <summary>
        /// remove csv/log file field mapping
        /// </summary>
        public void removeMap(string csvField)
        {
            int idx = Array.IndexOf(m_csvFields, csvField);
            m_csvLogMap.RemoveAll(m => m.csvFieldIndex == idx);
        }
    }
}
