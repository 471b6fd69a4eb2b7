/*
 * Static helpers with no shared fields. They cover lenient number parsing, ${name} template
 * expansion from a property bag, swapping a local path prefix for a remote one and back, and
 * converting seconds to and from timecode strings at 25 frames per second. They also provide
 * FILETIME date strings, basename and dirname helpers, two hand-written tokenizers for
 * space-separated and attribute=value text, and a recursive directory copy. parseTemplateEx feeds
 * parseTemplate, which calls getVarSubArg at each '$', and the f_getarg1 and DirectoryCopy
 * overloads each forward to one worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using qsrPropertyBag = PelnoVo.zenmerexPropertyBag;


namespace PelnoVo
{
    class qsrTools
    {
        /// <summary>
        /// Returns defaultValue when Convert.ToInt32 throws, for example on "abc", "1.5" or a
        /// number outside int range. A null string gives 0 rather than the default, because Convert
        /// treats null as zero.
        /// </summary>
        public static int safeStringToInt(string src, int defaultValue)
        {
            int myVal = 0;

            try
            {
                myVal = Convert.ToInt32(src);
            }
            catch (Exception)
            {
                myVal = defaultValue;
            }

            return myVal;
        }

        /// <summary>
        /// Works the same way for doubles, parsed with the current culture, so "1.5" can fall back
        /// to defaultValue where the decimal separator is a comma.
        /// </summary>
        public static double safeStringToDouble(string src, double defaultValue)
        {
            double myVal = 0;

            try
            {
                myVal = Convert.ToDouble(src);
            }
            catch (Exception)
            {
                myVal = defaultValue;
            }

            return myVal;
        }

        /// <summary>
        /// Expects a_target to begin at a '$'. When the next character is '{' and a '}' follows,
        /// a_variable gets the text between the braces and the index of '}' is returned, so
        /// "${cam}.avi" gives "cam" and 5. Otherwise a_variable is set to "" and 0 is returned.
        /// </summary>
        private static int getVarSubArg(string a_target, ref string a_variable)
        {
            int length = 0;

            if (a_target.Length < 2 || a_target[1] != '{')
            {
                a_variable = "";
                return 0;
            }

            length = a_target.IndexOf('}');

            if (length == -1)
            {
                a_variable = "";
                return 0;
            }

            // "${}" yields an empty name with a nonzero length, which parseTemplate treats as a
            // reference that outputs nothing.
            a_variable = a_target.Substring(2, length - 2);

            return length;
        }

        /// <summary>
        /// Adds the current local date and time parts to the caller's bag before expanding, so
        /// templates can use ${year}, ${mon}, ${date} and the rest, and the bag keeps these entries
        /// afterwards. Only mon is zero-padded, so at 9:05 hr is "9" and min is "5".
        /// </summary>
        public static string parseTemplateEx(string a_template, qsrPropertyBag a_bag)
        {
            DateTime dt = DateTime.Now;
            a_bag.add("yday", dt.DayOfYear.ToString());
            a_bag.add("day", dt.Day.ToString());
            a_bag.add("wday", dt.DayOfWeek.ToString());
            a_bag.add("mon", dt.Month.ToString().PadLeft(2, '0'));
            a_bag.add("year", dt.Year.ToString());
            a_bag.add("hr", dt.Hour.ToString());
            a_bag.add("min", dt.Minute.ToString());
            a_bag.add("sec", dt.Second.ToString());
            // The format strings are read from the same bag, so a caller can set fileDateFormat or
            // fileTimeFormat beforehand to change how ${date} and ${time} look.
            a_bag.add("date", dt.ToString(a_bag.query("fileDateFormat", "dd-MM-yyyy")));
            a_bag.add("time", dt.ToString(a_bag.query("fileTimeFormat", "HH-mm-ss")));

            return parseTemplate(a_template, a_bag);
        }

        /// <summary>
        /// Copies a_template character by character and replaces each ${name} with
        /// a_bag.query(name, ""); with n set to "3", "cam${n}.avi" becomes "cam3.avi". A '$' that
        /// does not open a complete ${...} is copied literally, "${}" is dropped, and backslashes
        /// pass through unchanged.
        /// </summary>
        public static string parseTemplate(string a_template, qsrPropertyBag a_bag)
        {
            string tempString;
            string target;
            string outstr = "";
            string variable = "";
            int length;
            int i;
            int offset;
            bool doAction = false;
            bool doOutput = true;

            outstr = "";
            target = a_template;
            length = target.Length;
            tempString = "";

            for (i = 0; i < length; i++)
            {
                tempString = target[i].ToString();
                switch (target[i])
                {
                    case '$':
                        if (doAction)
                        {
                            doAction = false;
                            doOutput = true;
                        }
                        else
                        {
                            doOutput = false;

                            // The substring starts at this '$', so the offset returned is relative
                            // to i.
                            offset = getVarSubArg(target.Substring(i, length - i), ref variable);

                            if (offset == 0)
                            {
                                doOutput = true;
                            }
                            else if (variable == "")
                            {
                                tempString = "";
                            }
                            else
                            {
                                tempString = a_bag.query(variable, "");
                                doOutput = true;
                            }

                            // Moves i onto the closing '}', and the loop's i++ then steps past it,
                            // so the reference text itself is never copied.
                            i += offset;
                        }
                        break;

                    case '\\':
                        doAction = false;
                        doOutput = true;
                        break;

                    default:
                        if (doAction)
                            tempString = "\\" + target[i];
                        doAction = false;
                        doOutput = true;
                        break;
                }

                // doOutput is false only for an empty "${}" reference.
                if (doOutput)
                    outstr += tempString;
            }

            return outstr;
        }

        /// <summary>
        /// If filename starts with localBasePath (an exact, case-sensitive match) and is longer
        /// than it, that prefix is replaced by remoteBasePath; otherwise filename is returned
        /// unchanged. With local C:\rec and remote D:\rec, C:\rec\a.avi becomes D:\rec\a.avi. An
        /// empty remoteBasePath turns the mapping off.
        /// </summary>
        public static string local2remoteFileName(string localBasePath, string remoteBasePath, string filename)
        {
            string localFileName;
            int length;

            length = localBasePath.Length;
            // The length test comes first so that Substring cannot run past the end of a shorter
            // filename.
            if ((filename.Length > length) && (remoteBasePath != "") && (filename.Substring(0, length) == localBasePath))
            {
                localFileName = filename.Substring(length);
                return (remoteBasePath + localFileName);
            }

            return filename;
        }

        /// <summary>
        /// Does the reverse: a filename beginning with remoteBasePath has that prefix replaced by
        /// localBasePath, under the same length and non-empty rules.
        /// </summary>
        public static string remote2localFileName(string localBasePath, string remoteBasePath, string filename)
        {
            string remoteFileName;
            int length;

            length = remoteBasePath.Length;
            if ((filename.Length > length) && (remoteBasePath != "") && (filename.Substring(0, length) == remoteBasePath))
            {
                remoteFileName = filename.Substring(length);
                return (localBasePath + remoteFileName);
            }

            return filename;
        }

        /// <summary>
        /// Appends the names, not full paths, of files in a_path that match a wildcard filter such
        /// as *.avi, keeping any items already in the list. a_list must be a ListBox or the cast
        /// throws. Returns false and adds nothing when the directory does not exist.
        /// </summary>
        public static bool LoadListFromDirectory(string a_path, string a_filter, object a_list)
        {
            DirectoryInfo myDir = new DirectoryInfo(a_path);
            ListBox myList = (ListBox)a_list;

            if (!myDir.Exists)
                return false;

            FileInfo[] files = myDir.GetFiles(a_filter);
            foreach (FileInfo file in files)
            {
                myList.Items.Add(file.Name);
            }

            return true;
        }

        /// <summary>
        /// Formats seconds as hh:mm:ss:ff at 25 frames per second and truncates the frame count.
        /// For 3725.5 that is 1 hour, 2 minutes, 5 seconds and 0.5 × 25 = 12.5 frames cut to 12,
        /// giving "01:02:05:12".
        /// </summary>
        public static string tc2string(double tc)
        {
            int hr;
            int min;
            int idx;
            int frame;

            hr = (int)(tc / 3600);
            tc -= (hr * 3600);
            min = (int)(tc / 60);
            tc -= (min * 60);
            idx = (int)tc;
            frame = (int)((tc - idx) * 25);

            string strTmecode = (hr.ToString("00") + ":" + min.ToString("00") + ":" + idx.ToString("00") + ":" + frame.ToString("00"));

            return strTmecode;
        }

        /// <summary>
        /// Formats whole seconds as mm:ss with no hour field, so minutes can exceed 59; 3725 gives
        /// "62:05".
        /// </summary>
        public static string tc2stringShort(int aTc)
        {
            int idx = aTc;
            int min;
            string strTmecode;

            min  = idx/60;
            idx -= (min*60);
            strTmecode = (min.ToString("00") + ":" + idx.ToString("00"));

            return strTmecode;
        }

        public static string tc2stringShort(double aTc)
        {
            return tc2stringShort((int)aTc);
        }

        /// <summary>
        /// Strict inverse of tc2string. It needs at least four colon-separated fields, ignores any
        /// extra ones and returns 0 when there are fewer. A non-numeric field makes Convert.ToInt32
        /// throw, and nothing here catches it. "01:02:05:12" gives 3600 + 120 + 5 + 12/25 =
        /// 3725.48.
        /// </summary>
        public static double string2tc(string stc)
        {
            string[] parts;
            int hr;
            int min;
            int idx;
            int frame;
            double tc = 0;

            parts = stc.Split(':');

            if (parts.Length < 4)
            {
                return 0;
            }

            hr = Convert.ToInt32(parts[0]);
            tc += (hr * 3600);

            min = Convert.ToInt32(parts[1]);
            tc += (min * 60);

            idx = Convert.ToInt32(parts[2]);
            tc += idx;

            frame = Convert.ToInt32(parts[3]);
            tc += (frame / 25.0);

            return tc;
        }

        /// <summary>
        /// Lenient parse that picks a layout from the number of colon-separated fields, and returns
        /// 0 for more than four. A parse failure is swallowed and leaves tc with whatever was added
        /// before the failing field, so "2:xx" returns 120. A null stc throws at Split.
        /// </summary>
        public static double tryString2tc(string stc)
        {
            string[]    parts;
            int         hr;
            int         min;
            int         idx;
            int         frame;
            double      tc = 0;

            parts = stc.Split(':');

            switch (parts.Length)
            {
                case 1:                                             // seconds
                    try
                    {
                        tc = Convert.ToDouble(stc);
                        // A bare number is accepted only from 0 to 10800 seconds, three hours;
                        // anything else becomes 0.
                        if (tc < 0 || tc > (3600 * 3))
                        {
                            tc = 0;
                        }
                    }
                    catch { }
                    break;

                case 2:                                             // mm:ss
                    try
                    {
                        min = Convert.ToInt32(parts[0]);
                        tc += (min * 60);

                        // In the two- and three-field forms the seconds may carry a fraction, so
                        // "1:30.5" gives 60 + 30.5 = 90.5 and "1:30" gives 90.
                        if (parts[1].Contains("."))
                        {
                            tc += Convert.ToDouble(parts[1]);
                        }
                        else
                        {
                            tc += Convert.ToInt32(parts[1]);
                        }
                    }
                    catch { }
                    break;

                case 3:                                             // hh:mm:ss
                    try
                    {
                        hr = Convert.ToInt32(parts[0]);
                        tc += (hr * 3600);

                        min = Convert.ToInt32(parts[1]);
                        tc += (min * 60);

                        if (parts[2].Contains("."))
                        {
                            tc += Convert.ToDouble(parts[2]);
                        }
                        else
                        {
                            tc += Convert.ToInt32(parts[2]);
                        }
                    }
                    catch { }
                    break;

                case 4:                                             // hh:mm:ss:ff
                    try
                    {
                        hr = Convert.ToInt32(parts[0]);
                        tc += (hr * 3600);

                        min = Convert.ToInt32(parts[1]);
                        tc += (min * 60);

                        idx = Convert.ToInt32(parts[2]);
                        tc += idx;

                        frame = Convert.ToInt32(parts[3]);
                        // In the four-field form the last field counts whole frames at 25 per
                        // second, as in string2tc.
                        tc += (frame / 25.0);
                    }
                    catch { }
                    break;

                default:                                             // Welp...crap
                    return 0;
            }

            return tc;
        }

        /// <summary>
        /// Parses mm:ss or a bare whole number of seconds. Only the first two fields are used, so
        /// "1:02:03" gives 62, and any parse failure returns 0.
        /// </summary>
        public static double stringShort2tc(string stc)
        {
            string[] parts;
            int idx;

            parts = stc.Split(':');
            if (parts.Length < 2)
            {
                try
                {
                    idx = Convert.ToInt32(stc);
                    return idx;
                }
                catch { }
            }
            else
            {
                try
                {
                    idx  = (Convert.ToInt32(parts[0]) * 60);
                    idx += Convert.ToInt32(parts[1]);

                    return idx;
                }
                catch { }
            }

            return 0;
        }

        /// <summary>
        /// aDateTime is a Windows FILETIME count, and FromFileTime converts it to local time. The
        /// '/' in the pattern is the culture's date separator, not always a literal slash.
        /// </summary>
        public static string date2str(long aDateTime)
        {
            return DateTime.FromFileTime(aDateTime).ToString("dd/MM/yyyy HH:mm:ss.fff");
        }

        /// <summary>
        /// Parses with the current culture and throws on text it cannot read. ToFileTime treats the
        /// result, whose kind is unspecified, as local time. Text from date2str is read back as
        /// intended only where the culture's day-month order matches dd/MM.
        /// </summary>
        public static long str2date(string aDateAsString)
        {
            return DateTime.Parse(aDateAsString).ToFileTime();
        }

        /// <summary>
        /// Returns the text after the last separator, using whichever of '\' or '/' appears later,
        /// so C:\rec/cam\a.avi gives a.avi. A path with no separator is returned whole, a trailing
        /// separator gives "", and null or empty gives "".
        /// </summary>
        public static string basename(String pathname)
        {
            int idx;

            // Is it null or empty
            if (pathname == null)
            {
                return "";
            }

            if (pathname == "")                 // If input empty..output empty
            {
                return "";
            }

            // Try to find the enf of the dir path
            idx = pathname.LastIndexOf('\\');   // Windoze...
            if (idx == -1)
            {
                idx = pathname.LastIndexOf('/');
            }
            else if (pathname.LastIndexOf('/') > idx)
            {
                idx = pathname.LastIndexOf('/');
            }

            if (idx == -1)
            {
                return pathname;
            }

            return pathname.Substring(idx + 1);
        }

        /// <summary>
        /// Works like basename but keeps the last directory as well, so C:\rec\cam1\a.avi gives
        /// cam1\a.avi. That directory is kept only when another separator comes before it, so
        /// cam1\a.avi returns just a.avi.
        /// </summary>
        public static string basenameWithLastPath(String pathname)
        {
            int  idx;
            int  earlierIdx;
            string lastPath;
            string returnString;

            // Is it null or empty
            if (pathname == null)
            {
                return "";
            }

            if (pathname == "")                 // If input empty..output empty
            {
                return "";
            }

            // Try to find the end of the dir path
            idx = pathname.LastIndexOf('\\');   // Windoze...
            if (idx == -1)
            {
                idx = pathname.LastIndexOf('/');
            }
            else if (pathname.LastIndexOf('/') > idx)
            {
                idx = pathname.LastIndexOf('/');
            }

            if (idx == -1)
            {
                return pathname;
            }

            returnString = pathname.Substring(idx + 1);
            // lastPath stops one character short of the separator (C:\rec\cam in the example
            // above), which still includes the earlier separator, and the result is cut from
            // pathname. Math.Max keeps the length non-negative when the separator is the first
            // character.
            lastPath     = pathname.Substring(0, Math.Max(idx - 1, 0));
            earlierIdx   = lastPath.LastIndexOf('\\');
            
            if (earlierIdx == -1)
            {
                earlierIdx = lastPath.LastIndexOf('/');
            }
            else if (lastPath.LastIndexOf('/') > earlierIdx)
            {
                earlierIdx = lastPath.LastIndexOf('/');
            }

            if (earlierIdx == -1)
            {
                return (returnString);
            }

            return pathname.Substring(earlierIdx + 1);
        }

        /// <summary>
        /// Empty input gives ""; otherwise Path.GetDirectoryName decides, and it returns null for
        /// null input or for a root such as C:\.
        /// </summary>
        public static string dirname(String pathname)
        {
            if (pathname == "")             // If input empty..output empty
            {
                return "";
            }

            return Path.GetDirectoryName(pathname);
        }

        /* this function *destructively* seaches the next argument in STRING.
        * src is updated and the first argument is returned.
        */

        public static string f_getarg1(ref string a_src, bool preserveOriginal)
        {

            // Splits off the first space-delimited word and returns it, and the text after that
            // space becomes the new a_src unless preserveOriginal is true. "abc def" returns abc
            // and leaves def, while a single word is returned whole and a_src becomes "". Only the
            // one space after the word is removed, so further spaces stay at the front of the
            // remainder.
            int idx_blank, idx_endstr, idx_quote2;
            int idx_start = 0, strlen;
            string ret_str;
            string src = a_src;
            char qt_char = '\"';


            strlen = src.Length;

            if (strlen == 0)                /* If input empty, return empty string */
            {
                return "";
            }

            idx_blank = src.IndexOf(' ');


            idx_endstr = idx_blank;


            // Single quotes are considered only when the string contains no double quote at all.
            idx_quote2 = src.IndexOf(qt_char);
            if (idx_quote2 == -1)
            {
                qt_char = '\'';
                idx_quote2 = src.IndexOf(qt_char);
            }


            // Quote handling applies only when a quote comes before the first space.
            if ((idx_blank > idx_quote2) && (idx_quote2 != -1))
            {
                /* this arg is quoted      */

                if (idx_quote2 != 0)
                {
                    // A quote inside a word extends that word to the first space after the closing
                    // quote, keeping the quotes, so x="a b" c returns x="a b" and leaves c. If
                    // there is no closing quote, the whole string is returned.
                    int idx_quote3 = src.IndexOf(qt_char, idx_quote2 + 1);      /* search next quote */
                    if (idx_quote3 == -1)
                    {
                        idx_blank = -1;
                    }
                    else if (idx_quote3 > idx_blank)
                    {
                        idx_blank = src.IndexOf(' ',idx_quote3);

                        if (idx_blank != -1)
                        {
                            idx_endstr = idx_blank;
                        }
                        else
                        {
                            idx_endstr = strlen;
                        }
                    }
                }
                else
                {
                    // With the quote first, the result is the text between the quotes: for "a b" c
                    // it is a b, and the remainder keeps the space after the closing quote. If the
                    // quote is never closed, idx_blank becomes -1 and the whole string is
                    // returned.
                    idx_start = 1;
                    idx_blank = src.IndexOf(qt_char, 1);
                    idx_endstr = idx_blank - 1;
                }

            }

            if (idx_blank >= 0)
            {
                ret_str = src.Substring(idx_start, idx_endstr); 

                src = src.Substring(idx_blank+1, strlen - (idx_blank+1));
                if (preserveOriginal == false)
                {
                    a_src = src;
                }

                return (ret_str);    /* return extracted word */
            }
            else
            {
                ret_str = src;
                src = "";
                if (preserveOriginal == false)
                {
                    a_src = src;
                }

                return (ret_str);    /* return extracted word */

            }
        }

        /// <summary>
        /// Peeks at the first word without changing the caller's string.
        /// </summary>
        public static string f_getarg1(string src)
        {
            return (f_getarg1(ref src, true));
        }

        /// <summary>
        /// Consumes the first word and leaves the rest in src.
        /// </summary>
        public static string f_getarg1(ref string src)
        {
            return (f_getarg1(ref src, false));
        }

        // this function extracts a word,number, or quoted string,(delimited by " ", ",", or "\t")
        // from the supplied string. 
        // returns the item, and the remainder of the string ("" if none)(as return value) as
        // well as the attribute and value (as address passed pointers).
        // Note that when a quote is preceded by = ,the quoted string is returned as a value,
        // otherwise, skips the first token.
        public static string f_pop_atrval(string line_buffer, ref string attribute, ref string value)
        {
            // The line is read as attribute=value only when '=' is present and comes before the
            // first space or tab; otherwise attribute becomes "" and value gets a single token.
            // Positions below are 1-based with 0 meaning not found, which is why each IndexOf adds
            // 1 and the Substring calls subtract it again.
            string ret_str;
            int eqpos = 0;
            int idx_blank = 0;
            int idx_tab = 0;
            int idx_eq = 0;
            int q_idx = 0;
            int s_idx = 0;

            /* Process line,  This will cause missing information and 
            * data entry incorrectly will cause errors , but 
            * this algorithm allows the nicest looking scripts 
            * to be used.
            */

            idx_blank = line_buffer.IndexOf(' ') + 1 ; // no test for <0 needed as result initialized to 0
            idx_tab = line_buffer.IndexOf('\t') + 1;
            idx_eq = line_buffer.IndexOf('=') + 1;
            q_idx = line_buffer.IndexOf('"') + 1;
            s_idx = line_buffer.IndexOf('\'') + 1;

            if ((idx_tab < idx_blank)
                && (idx_tab > 0))
            {
                idx_blank = idx_tab;
            }

            // In w=10 h=20 the '=' (2) comes before the space (5), so this branch runs. In a b=c
            // the space (2) comes first, so a is popped as a plain value and b=c is returned.
            if ((((idx_blank > idx_eq) && (idx_blank > 0))
                && (idx_eq > 0))
                || ((idx_blank == 0) && (idx_eq > 0)))
            {
                attribute = line_buffer.Substring(0, idx_eq - 1);
                value = line_buffer.Substring(idx_eq + 1 - 1, line_buffer.Length - idx_eq);
                // A quoted value ends at the first matching quote after the opening one, with no
                // backslash escapes here, so name="a b" rest sets value to a b and returns rest.
                // With no closing quote, value keeps everything after the opening quote and "" is
                // returned.
                if ((value.Length > 0) && ((value.Substring(0, 1) == "\"")	||	(value.Substring(0, 1) == "'")))
                {
                    if(value.Substring(0, 1) == "'")
                    {
                        value = value.Substring(1, value.Length - 1);
                        idx_blank = value.IndexOf("'") + 1;
                    }
                    else
                    {
                        value = value.Substring(1, value.Length - 1);
                        idx_blank = value.IndexOf("\"") + 1;
                    }
                    if (idx_blank == 0)
                    {
                        ret_str = "";
                    }
                    else
                    {
                        ret_str = value.Substring(idx_blank + 1 - 1, value.Length - idx_blank);

                        // An empty quoted value such as x="" puts the closing quote at position 1,
                        // which gives an empty value.
                        if (idx_blank == 1)
                        {
                            value = "";
                        }
                        else
                        {
                            value = value.Substring(0, idx_blank - 1);
                        }

                        if (ret_str != "")
                        {
                            while ((ret_str.Substring(0, 1) == " ") || ((ret_str.Substring(0, 1)) == "\t"))
                            {
                                /* strip out leading crap */
                                if (ret_str.Length > 1)
                                {
                                    ret_str = ret_str.Substring(1, ret_str.Length - 1);
                                }
                                else
                                {
                                    ret_str = "";
                                    break;
                                }
                            }
                        }
                    }

                    return ret_str;
                }
                else
                {
                    /* value isn't quoted */
                    idx_blank = value.IndexOf(" ") + 1;
                    idx_tab = value.IndexOf("\t") + 1;
                    if ((idx_tab < idx_blank)
                        && (idx_tab > 0))
                    {
                        idx_blank = idx_tab;
                    }

                    // An unquoted value ends at the first space or tab, so w=10 h=20 sets value to
                    // 10 and returns h=20, while w=10 alone returns "".
                    if (idx_blank == 0)
                    {
                        ret_str = "";
                    }
                    else
                    {
                        ret_str = value.Substring(idx_blank + 1 - 1, value.Length - idx_blank);
                        value = value.Substring(0, idx_blank - 1);
                        while ((ret_str.Length > 0) && ((ret_str.Substring(0, 1) == " ") || ((ret_str.Substring(0, 1)) == "\t")))
                        {
                            /* strip out leading crap */
                            if (ret_str.Length > 1)
                            {
                                ret_str = ret_str.Substring(1, ret_str.Length - 1);
                            }
                            else
                            {
                                ret_str = "";
                                break;
                            }
                        }

                    }
                    return ret_str;
                }
            }
            else
            {
                attribute = "";
                // With no attribute, a line whose first character is a quote gives the quoted text
                // as value; quotes anywhere else are treated as part of a plain token.
                if ((q_idx == 1) || (s_idx == 1))
                {
                    if(q_idx == 1)
                    {
                        eqpos = line_buffer.IndexOf('\"',q_idx  )+ 1;
                        // A closing quote with a backslash just before it is skipped and the
                        // search goes on, so escaped quotes stay in value along with their
                        // backslashes. "a b" c gives value a b and returns c.
                        while (eqpos != 0)
                        {
                            if (line_buffer.Substring(eqpos - 2, 1) != "\\")
                            {
                                break;
                            }
                            else
                            {
                                eqpos = line_buffer.IndexOf('\"', eqpos) + 1;
                            }
                        }

                        // With no closing quote, value is everything after the opening quote and
                        // nothing is left to return.
                        if (eqpos == 0)
                        {
                            value = line_buffer.Substring(1);
                            ret_str = "";
                        }
                        else
                        {
                            value = line_buffer.Substring(1, eqpos - 2);
                            ret_str = line_buffer.Substring(eqpos + 1 - 1, line_buffer.Length - eqpos);
                            if (ret_str.Length > 0)
                            {
                                while ((ret_str.Substring(0, 1) == " ")
                                    || ((ret_str.Substring(0, 1)) == "\t"))
                                {
                                    /* strip out leading crap */
                                    if (ret_str.Length > 1)
                                    {
                                        ret_str = ret_str.Substring(1, ret_str.Length - 1);
                                    }
                                    else
                                    {
                                        ret_str = "";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        eqpos = line_buffer.IndexOf('\'',s_idx) + 1;
                        while (eqpos != 0)
                        {
                            if (line_buffer.Substring(eqpos - 2, 1) != "\\")
                            {
                                break;
                            }
                            else
                            {
                                eqpos = line_buffer.IndexOf('\'',eqpos) + 1;
                            }
                        }

                        if (eqpos == 0)
                        {
                            value = line_buffer.Substring(1);
                            ret_str = "";
                        }
                        else
                        {
                            value = line_buffer.Substring(1, eqpos - 2);
                            ret_str = line_buffer.Substring(eqpos + 1 - 1, line_buffer.Length - eqpos);
                            if (ret_str.Length > 0)
                            {
                                while ((ret_str.Substring(0, 1) == " ")
                                    || ((ret_str.Substring(0, 1)) == "\t"))
                                {
                                    /* strip out leading crap */
                                    if (ret_str.Length > 1)
                                    {
                                        ret_str = ret_str.Substring(1, ret_str.Length - 1);
                                    }
                                    else
                                    {
                                        ret_str = "";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For an unquoted token, value is the text up to the first space or tab and
                    // the rest, minus leading blanks, is returned. A line with neither gives the
                    // whole line as value and "".
                    if (idx_blank > 0)
                    {
                        value = line_buffer.Substring(0, idx_blank - 1);
                        ret_str = line_buffer.Substring(idx_blank + 1 - 1, line_buffer.Length - idx_blank);
                        if (ret_str.Length > 0)
                        {
                            while ((ret_str.Substring(0, 1) == " ")
                                || ((ret_str.Substring(0, 1)) == "\t"))
                            {
                                /* strip out leading crap */
                                if (ret_str.Length > 1)
                                {
                                    ret_str = ret_str.Substring(1, ret_str.Length - 1);
                                }
                                else
                                {
                                    ret_str = "";
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        value = line_buffer;
                        ret_str = "";
                    }
                }

                return ret_str;
            }
        }

        /// <summary>
        /// Copies without overwriting files that already exist in the destination.
        /// </summary>
        public static bool DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            return qsrTools.DirectoryCopyEx(sourceDirName, destDirName, copySubDirs, false);
        }

        /// <summary>
        /// Copies the files of sourceDirName into destDirName, creating it if needed, and with
        /// copySubDirs recurses into each subdirectory. It returns false only when the top-level
        /// source is missing. Failed file copies are skipped silently, including files that already
        /// exist when overWriteExisting is false, and the results of the recursive calls are
        /// ignored.
        /// </summary>
        public static bool DirectoryCopyEx(string sourceDirName, string destDirName, bool copySubDirs, bool overWriteExisting)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                return false;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                // dirs was listed before this point, so a destination created directly inside the
                // source is not in dirs and is not copied into itself.
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            string tempPath;

            foreach (FileInfo file in files)
            {
                tempPath = System.IO.Path.Combine(destDirName, file.Name);

                try
                {
                    file.CopyTo(tempPath, overWriteExisting);
                }
                catch(Exception)
                {
                    // eat exception, no client notification.
                }
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                string temp;
                foreach (DirectoryInfo subdir in dirs)
                {
                    temp = System.IO.Path.Combine(destDirName, subdir.Name);
                    // Each subdirectory maps to a folder of the same name under the destination,
                    // and the same flags are passed down.
                    qsrTools.DirectoryCopyEx(subdir.FullName, temp, copySubDirs, overWriteExisting);
                }
            }

            return true;
        }
    }
}
