/*
 * Lets the user pick either a media group or a nav record from scanned folders, and hands the
 * choice back through read-only properties. Choosing a file with an open button records its folder
 * and starts a scan. The scan builds a tbl_mediaFolder or tbl_navFolder and fills list views from
 * it. Selecting a nav file loads its records into lv_navData, and the find-media button then
 * matches each record's timestamp to the media file that started at or before it, storing that
 * file's group in the row's Tag. A double-click on a group row or a nav row sets the selection
 * fields and closes the form, so callers read the properties after the dialog ends.
 */
namespace PelnoVo.FenneNo
{
    using System;

    /// <summary>
    /// The selection properties keep their initial values until a double-click sets them, so a form
    /// closed any other way returns an empty name and a null group.
    /// </summary>
    public class w_mediaAudit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built by lv_groups_DoubleClick from the date, time and template columns, or taken from
        /// the media column by lv_navData_DoubleClick.
        /// </summary>
        public string selectedMediaGroupName    { get { return m_selectedMediaGroupName; } }
        /// <summary>
        /// Null unless a double-clicked row carried a group in its Tag.
        /// </summary>
        public tbl_mediaGroup selectedMediaGroup    { get { return m_selectedMediaGroup; } }
        public string lastMediaFolder       { get { return m_lastMediaFolder; } }
        public string lastMediaFile         { get { return m_lastMediaFile; } }
        /// <summary>
        /// Set whenever a nav file row is selected, not only on a final double-click, so it can
        /// hold a value even when no selection was confirmed.
        /// </summary>
        public tbl_navFile selectedNavFile  { get { return m_selectedNavFile; } }
        public string lastNavFolder         { get { return m_lastNavFolder; } }
        public string lastNavFile           { get { return m_lastNavFile; } }

        private string m_lastMediaFile              = "";
        private string m_lastMediaFolder            = "";
        private string m_selectedMediaGroupName     = "";
        /// <summary>
        /// Result of the last media scan with a non-empty folder; null until then, and
        /// btn_findMedia_Click does nothing while it is null.
        /// </summary>
        private tbl_mediaFolder m_lastMediaFolderData;
        private tbl_mediaGroup m_selectedMediaGroup = null;

        private string m_lastNavFile                = "";
        private string m_lastNavFolder              = "";
        /// <summary>
        /// Filename column of the selected lv_navFiles row, passed to tbl_navFile to load its
        /// records.
        /// </summary>
        private string m_selectedNavFileName        = "";

        private tbl_navFile m_selectedNavFile       = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills in a missing folder from the file path, e.g. an empty folder with media file
        /// "D:\clips\a.mp4" gives m_lastMediaFolder "D:\clips".
        /// </summary>
        public w_mediaAudit(string aLastMediaFolder="" , string aLastMediaFile = "", string aLastNavFile = "")
        {
            InitializeComponent();
            m_lastMediaFile     = aLastMediaFile;
            m_lastMediaFolder   = aLastMediaFolder;
            m_lastNavFile       = aLastNavFile;

            if (aLastMediaFolder=="" && aLastMediaFile != "")
            {
                m_lastMediaFolder = System.IO.Path.GetDirectoryName(aLastMediaFile);
            }
            // m_lastNavFolder is still "" at this point, so the nav folder is taken from the nav
            // file whenever a nav file was given.
            if (m_lastNavFolder == "" && aLastNavFile != "")
            {
                m_lastNavFolder = System.IO.Path.GetDirectoryName(aLastNavFile);
            }

            // The scan handlers prefer the text box contents over the fields, so the boxes are
            // loaded here for the scans run by w_mediaAudit_Load to use these values.
            sle_navFile.Text    = m_lastNavFile;
            sle_mediaFolder.Text= m_lastMediaFolder;

        }

        /// <summary>
        /// Picking any file chooses the folder it lives in; the folder is then scanned for media
        /// groups at once.
        /// </summary>
        private void btn_selectFolder_Click(object sender, EventArgs e)
        {
            // user wishes to select a different media folder to Scan for Media Groups
            // select a .mp4 file in the folder

            System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
            of.FileName         = qsrTools.basename(m_lastMediaFile);
            of.InitialDirectory = qsrTools.dirname(m_lastMediaFile);
            of.ValidateNames    = false;
            of.Title        = "Select A Media File In The Folder you wish to Scan";
            of.DefaultExt   = ".mp4";
            of.Filter       = "All Supported Files|*.mp4;*.mpg;*.nmf;|MP4 Media Group (*.mp4)|*.mp4|MPG Media Group (*.mpg)|*.mpg|PelnoVo Meta File (*.nmf)|*.nmf";

            System.Windows.Forms.DialogResult ok = of.ShowDialog();
            // Cancelling leaves the current folder, file and lists unchanged.
            if (ok != System.Windows.Forms.DialogResult.OK) return;
            string filename = of.FileName;

            if (filename=="")return;
            if (!System.IO.File.Exists(filename))return;
            
            // A name of four characters or fewer leaves no room for a name plus an extension, so
            // the whole name is kept as the file, the folder is cleared and no scan runs.
            if (filename.Length > 4)
            {
                // The last four characters are lowercased, so ".MP4" matches ".mp4"; extensions of
                // any other length never match and take the else branch.
                string extension    = filename.Substring(filename.Length - 4).ToLower();
                
                // A media file is remembered so the next dialog opens on it; any other accepted
                // type keeps only its folder.
                if (extension == ".mp4" || extension == ".avi" || extension == ".mpg")
                {
                    m_lastMediaFolder       = System.IO.Path.GetDirectoryName(filename);
                    m_lastMediaFile         = filename;

                    sle_mediaFolder.Text    = m_lastMediaFolder;

                }
                else
                {
                    // we should scan this media file which should be .nmf
                    m_lastMediaFolder       = System.IO.Path.GetDirectoryName(filename);
                    m_lastMediaFile         = "";
                    sle_mediaFolder.Text    = m_lastMediaFolder;

                }
                // Null sender and args are fine because btn_scan_Click reads neither.
                btn_scan_Click(null, null);
            }
            else
            {
                // shouldnt get this
                m_lastMediaFolder           = "";
                m_lastMediaFile             = filename;
                sle_mediaFolder.Text        = m_lastMediaFolder;
            }
        }

        /// <summary>
        /// Nav counterpart of btn_selectFolder_Click, except that the text box shows the nav file
        /// path rather than the folder.
        /// </summary>
        private void btn_selectNavFile_Click(object sender, EventArgs e)
        {
            // user wishes to select a different nav file / folder to Scan

            System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
            of.FileName = qsrTools.basename(m_lastNavFile);
            of.InitialDirectory = qsrTools.dirname(m_lastNavFile);
            of.ValidateNames = false;
            of.Title        = "Select A Nav File / Folder you wish to Scan";
            of.DefaultExt   = ".csv";
            of.Filter       = "All Supported Files|*.csv;*.txt;*.nmf;|CSV Nav File (*.csv)|*.csv|Text File containing CSV data (*.txt)|*.txt|PelnoVo Meta File (*.nmf)|*.nmf";

            System.Windows.Forms.DialogResult ok = of.ShowDialog();
            if (ok != System.Windows.Forms.DialogResult.OK) return;
            string filename = of.FileName;

            if (filename == "") return;
            if (!System.IO.File.Exists(filename)) return;

            if (filename.Length > 4)
            {
                string extension = filename.Substring(filename.Length - 4).ToLower();

                if (extension == ".csv" || extension == ".txt")
                {
                    m_lastNavFolder     = System.IO.Path.GetDirectoryName(filename);
                    m_lastNavFile       = filename;
                    sle_navFile.Text    = m_lastNavFile;
                }
                else
                {
                    // we should scan this nav file which should be .nmf
                    m_lastNavFolder     = System.IO.Path.GetDirectoryName(filename);
                    // Clearing the file makes btn_scanNav_Click fall back to m_lastNavFolder for
                    // the folder to scan.
                    m_lastNavFile       = "";
                    sle_navFile.Text    = m_lastNavFile;
                }
                // sle_navFile.Text was just set equal to m_lastNavFile, so the scan uses exactly
                // the file or folder chosen above.
                btn_scanNav_Click(null, null);
            }
            else
            {
                // shouldnt get this
                m_lastNavFolder = "";
                m_lastNavFile = filename;
                sle_navFile.Text = m_lastNavFile;
            }

        }

        /// <summary>
        /// Rebuilds both media lists from the folder in sle_mediaFolder. The lists are cleared only
        /// when that folder is non-empty, so an empty folder leaves the previous rows in place.
        /// </summary>
        private void btn_scan_Click(object sender, EventArgs e)
        {
            if (sle_mediaFolder.Text != m_lastMediaFolder)
            {
                // user may have typed something to update this
                m_lastMediaFolder = sle_mediaFolder.Text;
            }

            if (m_lastMediaFolder != "")
            {
                // get this folders details.

                m_lastMediaFolderData = new tbl_mediaFolder(m_lastMediaFolder, true, "");

                lv_groups.Items.Clear();
                lv_mediaList.Items.Clear();

                // With zero groups both lists stay empty, even if the folder holds media files.
                if (m_lastMediaFolderData.nGroups > 0)
                {
                    int i = 0;
                    int ii = 0;

                    foreach (tbl_mediaRecord mf in m_lastMediaFolderData.mediaFiles)
                    {
                        // The first column is the zero-based position in mediaFiles, not a value
                        // read from the file.
                        lv_mediaList.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { i.ToString(), mf.fileDateString, mf.fileTimeString, mf.channel, mf.fileUserToken }));
                        i++;
                    }

                    string strChannels = "";
                    foreach (tbl_mediaGroup mg in m_lastMediaFolderData.mediaGroups)
                    {
                        strChannels = "";
                        foreach (string sz in mg.channelList)
                        {
                            // The separator is added only after the first entry, e.g. channels AUX
                            // and CENTRE give "AUX, CENTRE".
                            strChannels += (strChannels != "" ? ", " : "") + sz;
                        }

                        System.Windows.Forms.ListViewItem lvi = lv_groups.Items.Add(
                            new System.Windows.Forms.ListViewItem(new string[] {
                                ii.ToString(),
                                mg.recordDate,
                                mg.recordTime,
                                mg.recordUserTemplate,
                                strChannels,
                                mg.startTimestamp.ToString()
                            })
                            );
                        // The Tag carries the group object so a double-click can return it without
                        // a second lookup.
                        lvi.Tag = mg;
                        ii++;

                    }
                }
            }
        }

        /// <summary>
        /// Scans the folder of the nav file if one is set, else m_lastNavFolder; e.g.
        /// "D:\nav\run1.csv" scans "D:\nav". Nothing is cleared when neither gives a folder.
        /// </summary>
        private void btn_scanNav_Click(object sender, EventArgs e)
        {
            if (sle_navFile.Text != m_lastNavFile)
            {
                m_lastNavFile = sle_navFile.Text;
            }
            string lnf = m_lastNavFolder;
            if (m_lastNavFile != "")
            {
                lnf = System.IO.Path.GetDirectoryName(m_lastNavFile);
            }

            if (lnf != "")
            {
                tbl_navFolder nfld = new tbl_navFolder(lnf, true, false);

                // clear any selections
                foreach (System.Windows.Forms.ListViewItem lvic in lv_navFiles.SelectedItems)
                {
                    lvic.Selected = false;
                }
                lv_navFiles.Items.Clear();
                lv_navData.Items.Clear();

                if (nfld.nFiles > 0)
                {
                    int i = 0;
                    foreach (tbl_navFile nf in nfld.m_navFiles)
                    {
                        // The second column holds nf.filename, which
                        // lv_navFiles_SelectedIndexChanged later passes to tbl_navFile to load the
                        // records.
                        lv_navFiles.Items.Add(
                            new System.Windows.Forms.ListViewItem(new string[] {i.ToString(), nf.filename })
                            );
                        i++;
                    }
                }
            }
        }

        private void lv_groups_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes subitems 1–3, which must stay in the column order btn_scan_Click uses for
        /// lv_groups. For example, date D, time T and template X give the name "D T-000-X".
        /// </summary>
        private void lv_groups_DoubleClick(object sender, EventArgs e)
        {
            // user has made final selection
            // first validate every thing
            if (lv_groups.SelectedIndices.Count > 0)
            {
                System.Windows.Forms.ListViewItem lvi = lv_groups.SelectedItems[0];
                string date = lvi.SubItems[1].Text; // date
                string time = lvi.SubItems[2].Text; // time
                string template = lvi.SubItems[3].Text; // template

                m_selectedMediaGroupName = date + " " + time + "-000-" + template;
                // The Tag was set in btn_scan_Click. The designer's sample rows have no Tag, but
                // w_mediaAudit_Load clears them before any scan.
                m_selectedMediaGroup = ((tbl_mediaGroup)lvi.Tag);

                Close();
            }
        }

        private void sle_mediaFile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer adds sample rows to every list; they are cleared first so only scan results
        /// appear. Both scans then run with the values passed to the constructor.
        /// </summary>
        private void w_mediaAudit_Load(object sender, EventArgs e)
        {
            // clear the list
            lv_groups.Items.Clear();
            lv_mediaList.Items.Clear();
            lv_navFiles.Items.Clear();
            lv_navData.Items.Clear();
            btn_scan_Click(null, null);
            btn_scanNav_Click(null, null);
        }

        /// <summary>
        /// Reloads the selected nav file from disk on every selection change and rebuilds
        /// lv_navData.
        /// </summary>
        private void lv_navFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_navFiles.SelectedItems.Count > 0)
            {
                m_selectedNavFileName = lv_navFiles.SelectedItems[0].SubItems[1].Text;
                m_selectedNavFile = new tbl_navFile(m_selectedNavFileName, true);
                lv_navData.Items.Clear();
                foreach (tbl_navRecord nr in m_selectedNavFile.navRecords)
                {
                    // The record index is shown one-based. Columns 9–11 start as the placeholders
                    // "0", "00:00" and "", which btn_findMedia_Click overwrites. That method
                    // addresses rows by nr.idx, so it lines up only when each record's idx equals
                    // its position in navRecords.
                    lv_navData.Items.Add(
                        new System.Windows.Forms.ListViewItem(
                            new string[]
                            {
                                (nr.idx+1).ToString(),
                                nr.date,
                                nr.time,
                                nr.KP.ToString(),
                                nr.DCC.ToString(),
                                nr.E.ToString(),
                                nr.N.ToString(),
                                nr.segmentId.ToString(),
                                nr.timestamp.ToString(),
                                "0",
                                "00:00",
                                ""
                            }
                            )
                        );
                }

                st_nav.Text = lv_navData.Items.Count.ToString() + " NAV RECORDS LOADED : " + m_selectedNavFile.noSegments.ToString() + " Linear Segments";
            }
            else
            {
                // Reached whenever the selection becomes empty, including the deselect loop in
                // btn_scanNav_Click.
                st_nav.Text = "NAV FILE RECORDS";
                lv_navData.Items.Clear();
            }
        }

        private void lv_navData_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column 11 and the Tag are filled only by btn_findMedia_Click. Before that, or for a row
        /// it could not match, the name is "" and the group is null.
        /// </summary>
        private void lv_navData_DoubleClick(object sender, EventArgs e)
        {
            // user has made final selection
            // first validate every thing
            if (lv_navData.SelectedIndices.Count > 0)
            {
                System.Windows.Forms.ListViewItem lvi = lv_navData.SelectedItems[0];
                m_selectedMediaGroupName = lvi.SubItems[11].Text; // media file
                m_selectedMediaGroup = ((tbl_mediaGroup)lvi.Tag);

                Close();
            }
        }

        private void rb_showNav_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on every toggle, so each handler acts only
            // for the button that became checked. panel1 sits over the media lists and hides them
            // while shown.
            if (rb_showNav.Checked)
            {
                panel1.Visible = true;
                btn_findMedia.Visible = true;
            }
        }

        private void rb_showMedia_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_showMedia.Checked)
            {
                panel1.Visible = false;
                btn_findMedia.Visible = false;
            }

        }

        private void sle_mediaFolder_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks the nav records in order and keeps pm and nm between iterations, so findMedia can
        /// reuse the previous bracket instead of rescanning. nmedia counts changes of media file
        /// starting at 1, e.g. records falling in files A, A, B, A are numbered 1, 1, 2, 3.
        /// </summary>
        private void btn_findMedia_Click(object sender, EventArgs e)
        {
            // for valid navfile records, we need to find the media that contains the start-time of the nav file
            // we should find the previous / next media file 

            if (m_selectedNavFile == null || m_lastMediaFolderData == null) return;
            tbl_mediaRecord pm = null;
            tbl_mediaRecord nm = null;
            int dt = -1;
            int nmedia = 1;
            string currMedia = "";
            int ix;

            foreach(tbl_navRecord nav in m_selectedNavFile.navRecords)
            {
                ix = nav.idx;
                // pm and nm are passed by ref, so the pair found for one record becomes the
                // starting guess for the next.
                dt = findMedia(nav, ref pm, ref nm);
                // -1 means no media file starts at or before this record; the row keeps its
                // placeholders and its Tag.
                if (dt >= 0)
                {
                    if (currMedia != "")
                    {
                        if (currMedia != pm.baseFileName)
                        {
                            currMedia = pm.baseFileName;
                            nmedia++;
                        }
                    }
                    else
                    {
                        currMedia = pm.baseFileName;
                    }
                    // dt is the record's offset from the start of pm, formatted by
                    // qsrTools.tc2stringShort for the TC-IN column.
                    string sTC = qsrTools.tc2stringShort(dt);
                    lv_navData.Items[ix].SubItems[9].Text = nmedia.ToString();
                    lv_navData.Items[ix].SubItems[10].Text = sTC;
                    lv_navData.Items[ix].SubItems[11].Text = pm.baseFileName;
                    System.Windows.Forms.ListViewItem ss = lv_navData.Items[ix];

                    // Stores the owning group on the row so lv_navData_DoubleClick can return it.
                    tbl_mediaGroup mg = m_lastMediaFolderData.findMediaGroup(pm);
                    ss.Tag = mg;
                }
            }
        }

        /// <summary>
        /// Returns the nav timestamp minus the start of the media file that holds it, or -1 when
        /// none does, and updates the bracket for the next call. When the timestamp lies strictly
        /// after the previous start and before the next one, no scan is needed: starts 1000 and
        /// 1500 with nav 1200 return 200 directly. A timestamp equal to the previous start goes to
        /// the rescan branch; findFirstMedia returns the same file there, giving 0.
        /// </summary>
        private int findMedia(tbl_navRecord aNav, ref tbl_mediaRecord aPreviousMedia, ref tbl_mediaRecord aNextMedia)
        {
            if (aPreviousMedia != null)
            {
                // check if start of nav is between these times

                if (aNav.timestamp > aPreviousMedia.startTimestamp)
                {
                    // With no next file, the previous file is the latest start, so any later
                    // timestamp belongs to it.
                    if (aNextMedia != null)
                    {
                        if (aNav.timestamp < aNextMedia.startTimestamp)
                        {
                            return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                        }
                        else
                        {
                            // nearly all TCs for consecutive files is non-overlapping by 1 frame
                            // so we will just scan the entire list for a home

                            aNextMedia = null;

                            // The bracket no longer fits, so the whole list is searched again. If
                            // that finds nothing, control falls through to the final return of -1.
                            aPreviousMedia = findFirstMedia(aNav);
                            if(aPreviousMedia!=null)
                            {
                                aNextMedia = findNextMedia(aPreviousMedia);
                                return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                            }
                        }
                    }
                    else
                    {
                        // if our nav TC is later then we are LAST!
                        return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                    }
                }
                else
                {
                    // if our nav TC is before the current TC then we need to find the the best SOM
                    aNextMedia = null;

                    aPreviousMedia = findFirstMedia(aNav);
                    if (aPreviousMedia != null)
                    {
                        aNextMedia = findNextMedia(aPreviousMedia);
                        return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                    }
                    return -1;
                }
            }
            else
            {
                // First call, with no bracket yet.
                aNextMedia = null;

                // if we are not yet ready to check then we need to find the best SOM
                aPreviousMedia = findFirstMedia(aNav);
                if (aPreviousMedia != null)
                {
                    aNextMedia = findNextMedia(aPreviousMedia);
                    return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the file with the smallest start strictly later than aCurrent's, or null when
        /// aCurrent starts last. Files sharing aCurrent's start are skipped, and among equal later
        /// starts the first in the list wins.
        /// </summary>
        private tbl_mediaRecord findNextMedia(tbl_mediaRecord aCurrent)
        {
            tbl_mediaRecord nm = null;
            foreach (tbl_mediaRecord mr in m_lastMediaFolderData.mediaFiles)
            {
                if (mr.startTimestamp > aCurrent.startTimestamp)
                {
                    if (nm == null)
                    {
                        nm = mr;
                    }
                    else
                    {
                        if (mr.startTimestamp< nm.startTimestamp)
                        {
                            nm = mr;
                        }
                    }
                }
            }
            return  nm;
        }
        /// <summary>
        /// Returns the file with the latest start at or before the record's timestamp, e.g. starts
        /// 100, 500 and 900 with nav 600 give 500. Returns null when every file starts later; on
        /// equal starts the first in the list wins.
        /// </summary>
        private tbl_mediaRecord findFirstMedia(tbl_navRecord aRec)
        {
            tbl_mediaRecord fm = null;
            foreach (tbl_mediaRecord mr in m_lastMediaFolderData.mediaFiles)
            {
                if (mr.startTimestamp <= aRec.timestamp)
                {
                    if (fm == null)
                    {
                        fm = mr;
                    }
                    else
                    {
                        if (mr.startTimestamp > fm.startTimestamp)
                        {
                            fm = mr;
                        }
                    }
                }
            }
            return fm;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows Form Designer generated 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_mediaAudit));
            this.sle_navFile = new System.Windows.Forms.TextBox();
            this.lv_mediaList = new System.Windows.Forms.ListView();
            this.ch_mf_idx = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_mf_date = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_mf_time = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_mf_channel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_mf_template = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btn_selectFolder = new System.Windows.Forms.Button();
            this.lv_groups = new System.Windows.Forms.ListView();
            this.ch_mg_idx = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_cg_date = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_cg_time = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_cg_template = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_cg_channels = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_cg_timestamp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.st_mediaFiles = new System.Windows.Forms.Label();
            this.st_mediaGroups = new System.Windows.Forms.Label();
            this.btn_scan = new System.Windows.Forms.Button();
            this.sle_mediaFolder = new System.Windows.Forms.TextBox();
            this.rb_showMedia = new System.Windows.Forms.RadioButton();
            this.rb_showNav = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_selectNav = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_findMedia = new System.Windows.Forms.Button();
            this.st_nav = new System.Windows.Forms.Label();
            this.lv_navData = new System.Windows.Forms.ListView();
            this.ch_nf_seqno = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_date = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_time = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_kp = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_dcc = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_e = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_n = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_segid = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_timestamp = new System.Windows.Forms.ColumnHeader();
            this.cf_nf_inPoint = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_mediafile = new System.Windows.Forms.ColumnHeader();
            this.st_navFiles = new System.Windows.Forms.Label();
            this.lv_navFiles = new System.Windows.Forms.ListView();
            this.ch_nf_idx = new System.Windows.Forms.ColumnHeader();
            this.ch_nf_filename = new System.Windows.Forms.ColumnHeader();
            this.btn_scanNav = new System.Windows.Forms.Button();
            this.ch_nf_msegid = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sle_navFile
            // 
            this.sle_navFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sle_navFile.Location = new System.Drawing.Point(88, 40);
            this.sle_navFile.MinimumSize = new System.Drawing.Size(100, 23);
            this.sle_navFile.Name = "sle_navFile";
            this.sle_navFile.Size = new System.Drawing.Size(692, 20);
            this.sle_navFile.TabIndex = 0;
            this.sle_navFile.TextChanged += new System.EventHandler(this.sle_mediaFile_TextChanged);
            // 
            // lv_mediaList
            // 
            this.lv_mediaList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_mediaList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_mf_idx,
            this.ch_mf_date,
            this.ch_mf_time,
            this.ch_mf_channel,
            this.ch_mf_template});
            this.lv_mediaList.FullRowSelect = true;
            this.lv_mediaList.GridLines = true;
            this.lv_mediaList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_mediaList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                    "001",
                    "2024-08-01",
                    "110102",
                    "AUX",
                    "My Favourite Token Name"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                    "002",
                    "2024-0801",
                    "110102",
                    "CENTRE",
                    "My Favourite Token Name"}, -1)});
            this.lv_mediaList.Location = new System.Drawing.Point(12, 96);
            this.lv_mediaList.MultiSelect = false;
            this.lv_mediaList.Name = "lv_mediaList";
            this.lv_mediaList.Size = new System.Drawing.Size(929, 297);
            this.lv_mediaList.TabIndex = 1;
            this.lv_mediaList.UseCompatibleStateImageBehavior = false;
            this.lv_mediaList.View = System.Windows.Forms.View.Details;
            // 
            // ch_mf_idx
            // 
            this.ch_mf_idx.Text = "#";
            this.ch_mf_idx.Width = 46;
            // 
            // ch_mf_date
            // 
            this.ch_mf_date.Text = "DATE";
            this.ch_mf_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_mf_date.Width = 70;
            // 
            // ch_mf_time
            // 
            this.ch_mf_time.Text = "TIME";
            this.ch_mf_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_mf_time.Width = 65;
            // 
            // ch_mf_channel
            // 
            this.ch_mf_channel.Text = "CHANNEL";
            this.ch_mf_channel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_mf_channel.Width = 69;
            // 
            // ch_mf_template
            // 
            this.ch_mf_template.Text = "TEMPLATE";
            this.ch_mf_template.Width = 600;
            // 
            // btn_selectFolder
            // 
            this.btn_selectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_selectFolder.Image = global::PelnoVo.FenneNo.Properties.Resources.open_icon_16x16px;
            this.btn_selectFolder.Location = new System.Drawing.Point(786, 14);
            this.btn_selectFolder.MaximumSize = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.MinimumSize = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.Name = "btn_selectFolder";
            this.btn_selectFolder.Size = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.TabIndex = 2;
            this.btn_selectFolder.UseVisualStyleBackColor = true;
            this.btn_selectFolder.Click += new System.EventHandler(this.btn_selectFolder_Click);
            // 
            // lv_groups
            // 
            this.lv_groups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_groups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_mg_idx,
            this.ch_cg_date,
            this.ch_cg_time,
            this.ch_cg_template,
            this.ch_cg_channels,
            this.ch_cg_timestamp});
            this.lv_groups.FullRowSelect = true;
            this.lv_groups.GridLines = true;
            this.lv_groups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_groups.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                    "001",
                    "2024-0801",
                    "110102",
                    "My Favourite Token Name",
                    "AUX, CENTRE, PORT, STBD"}, -1)});
            this.lv_groups.Location = new System.Drawing.Point(12, 419);
            this.lv_groups.MultiSelect = false;
            this.lv_groups.Name = "lv_groups";
            this.lv_groups.Size = new System.Drawing.Size(929, 265);
            this.lv_groups.TabIndex = 3;
            this.lv_groups.UseCompatibleStateImageBehavior = false;
            this.lv_groups.View = System.Windows.Forms.View.Details;
            this.lv_groups.SelectedIndexChanged += new System.EventHandler(this.lv_groups_SelectedIndexChanged);
            this.lv_groups.DoubleClick += new System.EventHandler(this.lv_groups_DoubleClick);
            // 
            // ch_mg_idx
            // 
            this.ch_mg_idx.Text = "#";
            this.ch_mg_idx.Width = 46;
            // 
            // ch_cg_date
            // 
            this.ch_cg_date.Text = "DATE";
            this.ch_cg_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_cg_date.Width = 70;
            // 
            // ch_cg_time
            // 
            this.ch_cg_time.Text = "TIME";
            this.ch_cg_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ch_cg_template
            // 
            this.ch_cg_template.Text = "TEMPLATE";
            this.ch_cg_template.Width = 450;
            // 
            // ch_cg_channels
            // 
            this.ch_cg_channels.Text = "CHANNELS";
            this.ch_cg_channels.Width = 180;
            // 
            // ch_cg_timestamp
            // 
            this.ch_cg_timestamp.Text = "TS";
            this.ch_cg_timestamp.Width = 120;
            // 
            // st_mediaFiles
            // 
            this.st_mediaFiles.AutoSize = true;
            this.st_mediaFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mediaFiles.Location = new System.Drawing.Point(12, 73);
            this.st_mediaFiles.Name = "st_mediaFiles";
            this.st_mediaFiles.Size = new System.Drawing.Size(122, 20);
            this.st_mediaFiles.TabIndex = 4;
            this.st_mediaFiles.Text = "MEDIA FILES";
            // 
            // st_mediaGroups
            // 
            this.st_mediaGroups.AutoSize = true;
            this.st_mediaGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mediaGroups.Location = new System.Drawing.Point(12, 396);
            this.st_mediaGroups.Name = "st_mediaGroups";
            this.st_mediaGroups.Size = new System.Drawing.Size(147, 20);
            this.st_mediaGroups.TabIndex = 4;
            this.st_mediaGroups.Text = "MEDIA GROUPS";
            // 
            // btn_scan
            // 
            this.btn_scan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_scan.Image = global::PelnoVo.FenneNo.Properties.Resources.buttonEdit;
            this.btn_scan.Location = new System.Drawing.Point(815, 12);
            this.btn_scan.Name = "btn_scan";
            this.btn_scan.Size = new System.Drawing.Size(126, 23);
            this.btn_scan.TabIndex = 5;
            this.btn_scan.Text = "SCAN FOLDER";
            this.btn_scan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_scan.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_scan.UseVisualStyleBackColor = true;
            this.btn_scan.Click += new System.EventHandler(this.btn_scan_Click);
            // 
            // sle_mediaFolder
            // 
            this.sle_mediaFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sle_mediaFolder.BackColor = System.Drawing.SystemColors.Window;
            this.sle_mediaFolder.Location = new System.Drawing.Point(88, 11);
            this.sle_mediaFolder.MinimumSize = new System.Drawing.Size(100, 23);
            this.sle_mediaFolder.Name = "sle_mediaFolder";
            this.sle_mediaFolder.ReadOnly = true;
            this.sle_mediaFolder.Size = new System.Drawing.Size(692, 20);
            this.sle_mediaFolder.TabIndex = 0;
            this.sle_mediaFolder.TextChanged += new System.EventHandler(this.sle_mediaFolder_TextChanged);
            // 
            // rb_showMedia
            // 
            this.rb_showMedia.AutoSize = true;
            this.rb_showMedia.Checked = true;
            this.rb_showMedia.Location = new System.Drawing.Point(12, 12);
            this.rb_showMedia.Name = "rb_showMedia";
            this.rb_showMedia.Size = new System.Drawing.Size(59, 17);
            this.rb_showMedia.TabIndex = 6;
            this.rb_showMedia.TabStop = true;
            this.rb_showMedia.Text = "MEDIA";
            this.rb_showMedia.UseVisualStyleBackColor = true;
            this.rb_showMedia.CheckedChanged += new System.EventHandler(this.rb_showMedia_CheckedChanged);
            // 
            // rb_showNav
            // 
            this.rb_showNav.AutoSize = true;
            this.rb_showNav.Location = new System.Drawing.Point(12, 42);
            this.rb_showNav.Name = "rb_showNav";
            this.rb_showNav.Size = new System.Drawing.Size(47, 17);
            this.rb_showNav.TabIndex = 7;
            this.rb_showNav.Text = "NAV";
            this.rb_showNav.UseVisualStyleBackColor = true;
            this.rb_showNav.CheckedChanged += new System.EventHandler(this.rb_showNav_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(88, 14);
            this.textBox1.MinimumSize = new System.Drawing.Size(100, 23);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(692, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.sle_mediaFile_TextChanged);
            // 
            // btn_selectNav
            // 
            this.btn_selectNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_selectNav.Image = global::PelnoVo.FenneNo.Properties.Resources.open_icon_16x16px;
            this.btn_selectNav.Location = new System.Drawing.Point(786, 40);
            this.btn_selectNav.MaximumSize = new System.Drawing.Size(23, 23);
            this.btn_selectNav.MinimumSize = new System.Drawing.Size(23, 23);
            this.btn_selectNav.Name = "btn_selectNav";
            this.btn_selectNav.Size = new System.Drawing.Size(23, 23);
            this.btn_selectNav.TabIndex = 2;
            this.btn_selectNav.UseVisualStyleBackColor = true;
            this.btn_selectNav.Click += new System.EventHandler(this.btn_selectNavFile_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btn_findMedia);
            this.panel1.Controls.Add(this.st_nav);
            this.panel1.Controls.Add(this.lv_navData);
            this.panel1.Controls.Add(this.st_navFiles);
            this.panel1.Controls.Add(this.lv_navFiles);
            this.panel1.Location = new System.Drawing.Point(12, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(929, 624);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // btn_findMedia
            // 
            this.btn_findMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_findMedia.Image = global::PelnoVo.FenneNo.Properties.Resources.buttonEdit;
            this.btn_findMedia.Location = new System.Drawing.Point(791, 216);
            this.btn_findMedia.Name = "btn_findMedia";
            this.btn_findMedia.Size = new System.Drawing.Size(126, 23);
            this.btn_findMedia.TabIndex = 9;
            this.btn_findMedia.Text = "FIND MEDIA";
            this.btn_findMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_findMedia.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_findMedia.UseVisualStyleBackColor = true;
            this.btn_findMedia.Visible = false;
            this.btn_findMedia.Click += new System.EventHandler(this.btn_findMedia_Click);
            // 
            // st_nav
            // 
            this.st_nav.AutoSize = true;
            this.st_nav.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_nav.Location = new System.Drawing.Point(10, 213);
            this.st_nav.Name = "st_nav";
            this.st_nav.Size = new System.Drawing.Size(182, 20);
            this.st_nav.TabIndex = 7;
            this.st_nav.Text = "NAV FILE RECORDS";
            // 
            // lv_navData
            // 
            this.lv_navData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_navData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_nf_seqno,
            this.ch_nf_date,
            this.ch_nf_time,
            this.ch_nf_kp,
            this.ch_nf_dcc,
            this.ch_nf_e,
            this.ch_nf_n,
            this.ch_nf_segid,
            this.ch_nf_timestamp,
            this.ch_nf_msegid,
            this.cf_nf_inPoint,
            this.ch_nf_mediafile});
            this.lv_navData.FullRowSelect = true;
            this.lv_navData.GridLines = true;
            this.lv_navData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_navData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                    "001",
                    "2024-0801",
                    "110102",
                    "122.150",
                    "-10.152",
                    "282519.961",
                    "6583509.149",
                    "0",
                    "888888888",
                    "0",
                    "01:02",
                    "someMediaFilename that I cant say"}, -1),
            new System.Windows.Forms.ListViewItem("")});
            this.lv_navData.Location = new System.Drawing.Point(14, 245);
            this.lv_navData.MultiSelect = false;
            this.lv_navData.Name = "lv_navData";
            this.lv_navData.Size = new System.Drawing.Size(903, 370);
            this.lv_navData.TabIndex = 6;
            this.lv_navData.UseCompatibleStateImageBehavior = false;
            this.lv_navData.View = System.Windows.Forms.View.Details;
            this.lv_navData.SelectedIndexChanged += new System.EventHandler(this.lv_navData_SelectedIndexChanged);
            this.lv_navData.DoubleClick += new System.EventHandler(this.lv_navData_DoubleClick);
            // 
            // ch_nf_seqno
            // 
            this.ch_nf_seqno.Text = "#";
            this.ch_nf_seqno.Width = 46;
            // 
            // ch_nf_date
            // 
            this.ch_nf_date.Text = "DATE";
            this.ch_nf_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_date.Width = 70;
            // 
            // ch_nf_time
            // 
            this.ch_nf_time.Text = "TIME";
            this.ch_nf_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ch_nf_kp
            // 
            this.ch_nf_kp.Text = "KP";
            this.ch_nf_kp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ch_nf_dcc
            // 
            this.ch_nf_dcc.Text = "DCC";
            this.ch_nf_dcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_dcc.Width = 65;
            // 
            // ch_nf_e
            // 
            this.ch_nf_e.Text = "EASTINGS";
            this.ch_nf_e.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_e.Width = 120;
            // 
            // ch_nf_n
            // 
            this.ch_nf_n.Text = "NORTHINGS";
            this.ch_nf_n.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_n.Width = 120;
            // 
            // ch_nf_segid
            // 
            this.ch_nf_segid.Text = "NSEG";
            this.ch_nf_segid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_segid.Width = 46;
            // 
            // ch_nf_timestamp
            // 
            this.ch_nf_timestamp.Text = "TIMESTAMP";
            this.ch_nf_timestamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_timestamp.Width = 91;
            // 
            // cf_nf_inPoint
            // 
            this.cf_nf_inPoint.Text = "TC-IN";
            this.cf_nf_inPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cf_nf_inPoint.Width = 56;
            // 
            // ch_nf_mediafile
            // 
            this.ch_nf_mediafile.Text = "MEDIA";
            this.ch_nf_mediafile.Width = 239;
            // 
            // st_navFiles
            // 
            this.st_navFiles.AutoSize = true;
            this.st_navFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_navFiles.Location = new System.Drawing.Point(10, 4);
            this.st_navFiles.Name = "st_navFiles";
            this.st_navFiles.Size = new System.Drawing.Size(101, 20);
            this.st_navFiles.TabIndex = 5;
            this.st_navFiles.Text = "NAV FILES";
            // 
            // lv_navFiles
            // 
            this.lv_navFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_navFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_nf_idx,
            this.ch_nf_filename});
            this.lv_navFiles.FullRowSelect = true;
            this.lv_navFiles.GridLines = true;
            this.lv_navFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_navFiles.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                    "001",
                    "My Favourite Token Name"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                    "002",
                    "My Favourite Token Name2"}, -1)});
            this.lv_navFiles.Location = new System.Drawing.Point(14, 27);
            this.lv_navFiles.MultiSelect = false;
            this.lv_navFiles.Name = "lv_navFiles";
            this.lv_navFiles.Size = new System.Drawing.Size(903, 183);
            this.lv_navFiles.TabIndex = 2;
            this.lv_navFiles.UseCompatibleStateImageBehavior = false;
            this.lv_navFiles.View = System.Windows.Forms.View.Details;
            this.lv_navFiles.SelectedIndexChanged += new System.EventHandler(this.lv_navFiles_SelectedIndexChanged);
            // 
            // ch_nf_idx
            // 
            this.ch_nf_idx.Text = "#";
            this.ch_nf_idx.Width = 46;
            // 
            // ch_nf_filename
            // 
            this.ch_nf_filename.Text = "NAV FILE";
            this.ch_nf_filename.Width = 600;
            // 
            // btn_scanNav
            // 
            this.btn_scanNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_scanNav.Image = global::PelnoVo.FenneNo.Properties.Resources.buttonEdit;
            this.btn_scanNav.Location = new System.Drawing.Point(815, 40);
            this.btn_scanNav.Name = "btn_scanNav";
            this.btn_scanNav.Size = new System.Drawing.Size(126, 23);
            this.btn_scanNav.TabIndex = 5;
            this.btn_scanNav.Text = "SCAN FOLDER";
            this.btn_scanNav.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_scanNav.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_scanNav.UseVisualStyleBackColor = true;
            this.btn_scanNav.Click += new System.EventHandler(this.btn_scanNav_Click);
            // 
            // ch_nf_msegid
            // 
            this.ch_nf_msegid.Text = "MSEG";
            this.ch_nf_msegid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_nf_msegid.Width = 46;
            // 
            // w_mediaAudit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 698);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rb_showNav);
            this.Controls.Add(this.rb_showMedia);
            this.Controls.Add(this.btn_scanNav);
            this.Controls.Add(this.btn_scan);
            this.Controls.Add(this.st_mediaGroups);
            this.Controls.Add(this.st_mediaFiles);
            this.Controls.Add(this.lv_groups);
            this.Controls.Add(this.btn_selectNav);
            this.Controls.Add(this.btn_selectFolder);
            this.Controls.Add(this.lv_mediaList);
            this.Controls.Add(this.sle_mediaFolder);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.sle_navFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(935, 605);
            this.Name = "w_mediaAudit";
            this.Text = "PelnoVo Player - Media Audit";
            this.Load += new System.EventHandler(this.w_mediaAudit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox    sle_navFile;
        private System.Windows.Forms.ListView   lv_mediaList;
        private System.Windows.Forms.Button     btn_selectFolder;
        private System.Windows.Forms.ColumnHeader    ch_mf_idx;
        private System.Windows.Forms.ColumnHeader    ch_mf_date;
        private System.Windows.Forms.ColumnHeader    ch_mf_time;
        private System.Windows.Forms.ColumnHeader    ch_mf_channel;
        private System.Windows.Forms.ColumnHeader    ch_mf_template;
        private System.Windows.Forms.ListView   lv_groups;
        private System.Windows.Forms.ColumnHeader    ch_mg_idx;
        private System.Windows.Forms.ColumnHeader    ch_cg_date;
        private System.Windows.Forms.ColumnHeader    ch_cg_time;
        private System.Windows.Forms.ColumnHeader    ch_cg_template;
        private System.Windows.Forms.ColumnHeader    ch_cg_channels;
        private System.Windows.Forms.Label      st_mediaFiles;
        private System.Windows.Forms.Label      st_mediaGroups;
        private System.Windows.Forms.Button     btn_scan;
        private System.Windows.Forms.TextBox    sle_mediaFolder;
        private System.Windows.Forms.ColumnHeader    ch_cg_timestamp;
        private System.Windows.Forms.RadioButton rb_showMedia;
        private System.Windows.Forms.RadioButton rb_showNav;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btn_selectNav;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label st_nav;
        /// <summary>
        /// Columns are added in the order seqno, date, time, KP, DCC, E, N, NSEG, timestamp, MSEG,
        /// TC-IN, MEDIA. This puts MSEG, TC-IN and MEDIA at subitems 9, 10 and 11, the indices
        /// btn_findMedia_Click and lv_navData_DoubleClick use.
        /// </summary>
        private System.Windows.Forms.ListView lv_navData;
        private System.Windows.Forms.ColumnHeader ch_nf_seqno;
        private System.Windows.Forms.ColumnHeader ch_nf_date;
        private System.Windows.Forms.ColumnHeader ch_nf_time;
        private System.Windows.Forms.ColumnHeader ch_nf_kp;
        private System.Windows.Forms.ColumnHeader ch_nf_dcc;
        private System.Windows.Forms.ColumnHeader ch_nf_e;
        private System.Windows.Forms.ColumnHeader ch_nf_n;
        private System.Windows.Forms.Label st_navFiles;
        private System.Windows.Forms.ListView lv_navFiles;
        private System.Windows.Forms.ColumnHeader ch_nf_idx;
        private System.Windows.Forms.ColumnHeader ch_nf_filename;
        private System.Windows.Forms.Button btn_scanNav;
        private System.Windows.Forms.ColumnHeader ch_nf_segid;
        private System.Windows.Forms.Button btn_findMedia;
        private System.Windows.Forms.ColumnHeader ch_nf_timestamp;
        private System.Windows.Forms.ColumnHeader cf_nf_inPoint;
        private System.Windows.Forms.ColumnHeader ch_nf_mediafile;
        private System.Windows.Forms.ColumnHeader ch_nf_msegid;
    }
}
