using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace PelnoVo.FenneNo
{
    /// <summary>
    /// Class to contain list of navigation (position) log files
    /// residing in a specific directory
    /// </summary>
    class tbl_navFolder
    {
        /// <summary>
        /// comparer method for 'Sort()' on list of nav files in this folder
        /// we compare the filename only, in an ordinal case-insensitive manner
        /// </summary>
        private class NAVcomparer : System.Collections.Generic.IComparer<tbl_navFile>
        {
            public int Compare(tbl_navFile x, tbl_navFile y)
            {
                // Filenames that differ only in letter case compare as equal, so their order
                // relative to each other after Sort is not defined.
                if(x.filename != y.filename)
                    return(string.Compare(x.filename, y.filename, StringComparison.OrdinalIgnoreCase));
                return(0);
            }
        }
        /// <summary>
        /// list of NAV files in this folder
        /// </summary>
        public List<tbl_navFile> m_navFiles;
        /// <summary>
        /// number of NAV files currently audited/collated
        /// </summary>
        public int nFiles
        {
            get {return(m_navFiles.Count);}
        }
        private string m_navFolder = "";
        /// <summary>
        /// nav folder constructor - specifcy folder
        /// </summary>
        /// <param name="folderName">directory/folder to collate/audit</param>
        /// <param name="bAuditNow">specify true to undertake folder audit at creation time, false otherwise</param>
        /// <param name="bLoadFileDataOnAudit">specify true to load file data when auditing</param>
        public tbl_navFolder(string folderName, bool bAuditNow = true, bool bLoadFileDataOnAudit=false)
        {
            m_navFolder = folderName;
            m_navFiles = new List<tbl_navFile>();
            if (bAuditNow)
                auditNavFiles(bLoadFileDataOnAudit,m_navFolder);
        }
        /// <summary>
        /// Audit a navigation folder and load all (i.e. csv/txt) the list of TSS/position log
        /// data files found in directory/folder specified in 'folderName', 
        /// audits are incremental
        /// in that existing name/file meta information is first discarded
        /// this means that the list of NAV files forming this folder data is at any instance
        /// kept consistent with the folder contents.
        /// The folder name is not cleared 
        /// </summary>
        /// <param name="folderName">Directory/folder to collate/audit</param>
        /// <param name="bLoadFileData">Flag true to load file data, false just collate</param>
        /// <returns>Number of files collated/loaded</returns>
        public int auditNavFiles(bool bLoadFileData = true, string folderName="")
        {
            // The list is emptied first, so each audit rebuilds the list from the folder's current
            // contents rather than adding to it.
            if(m_navFiles.Count > 0)
                m_navFiles.Clear();
            if (folderName != "")
                m_navFolder = folderName;
            // With no folder known, the method returns -1 to tell this apart from a folder that
            // has no matching files (0).
            if (m_navFolder == "")
                return (-1);
            // Only the top folder is listed, not subfolders; a missing folder throws to the
            // caller.
            string[] navFiles = Directory.GetFiles(m_navFolder);
            string ext;
            foreach (string s in navFiles)
            {
                if (s.Length >= 5)
                {
                    // The last three characters are compared without regard to case, so "A.CSV"
                    // and "b.txt" are both accepted. The length test keeps Substring within range
                    // for very short paths.
                    ext = s.Substring(s.Length - 3).ToLower();
                    switch (ext)
                    {
                        case "csv":
                        case "txt":
                            {
                                m_navFiles.Add(new tbl_navFile(s, bLoadFileData));
                                break;
                            }
                    }
                }
            }
            // Files are sorted by name so the list order does not depend on the order the file
            // system returns them.
            m_navFiles.Sort(new NAVcomparer());
            return (nFiles);
        }
    }
}
