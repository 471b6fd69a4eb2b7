/*
 * Shows one nav record, lets the user choose a media group from a scanned folder and an optional
 * in-point, and lets them edit the record's event code, type and comment. The constructor stores
 * the record, folder and current group. Load fills the labels and calls loadFolder to fill the two
 * list views. Selecting a group row enables the use button and the TC-in finder. The use button
 * copies the group into the pending media labels and enables save, and save writes group, in-point
 * and event fields into m_navRecord and closes with OK. ib_formLoading stops the event text boxes'
 * TextChanged handlers from enabling the meta buttons while Load fills them.
 */
using System;
using System.Windows.Forms;
using System.IO;   //  for  Path

namespace PelnoVo.FenneNo
{
    public partial class w_navEditAssign : Form
    {
        /// <summary>
        /// The record being edited: Load and the cancel handlers read it into the labels, and the
        /// save and clear handlers write the media assignment and event fields into it.
        /// </summary>
        tbl_navRecord m_navRecord;
        /// <summary>
        /// Group assigned when the dialog opened, or null; btn_cancelMedia uses it to restore the
        /// pending media labels.
        /// </summary>
        tbl_mediaGroup m_mediaGroup;
        /// <summary>
        /// Folder given by the caller; findMediaGroupId lookups always go through it, even after a
        /// rescan.
        /// </summary>
        tbl_mediaFolder m_mediaFolder;

        /// <summary>
        /// Folder whose contents fill the list views, set by loadFolder; row indexes in lv_groups
        /// equal indexes into its mediaGroups, which the use and find handlers rely on.
        /// </summary>
        tbl_mediaFolder m_lastMediaFolderData;

        /// <summary>
        /// Set only by btn_useSelectedMedia and cleared by btn_clearMedia; btn_saveMedia only
        /// becomes enabled after the use button has set it.
        /// </summary>
        tbl_mediaGroup m_selectedMediaGroup;
        public tbl_mediaGroup selectedMediaGroup
        {
            get { return m_selectedMediaGroup; }
        }
        string m_selectedMediaGroupName = "";
        public string selectedMediaGroupName
        {
            get { return m_selectedMediaGroupName; }
        }

        /// <summary>
        /// True until the end of Load, so filling the event text boxes from the record does not
        /// enable the meta save and reset buttons.
        /// </summary>
        bool ib_formLoading = true;
        /// <summary>
        /// The parameters are passed by ref, but only their current values are copied into the
        /// fields; InitializeComponent runs first so the controls exist when Load fills them.
        /// </summary>
        public w_navEditAssign(ref tbl_navRecord aNavRecord, ref tbl_mediaFolder aMediaFolder, ref tbl_mediaGroup aMediaGroup)
        {
            InitializeComponent();
            m_navRecord = aNavRecord;
            m_mediaGroup = aMediaGroup;
            m_mediaFolder = aMediaFolder;
        }

        private void w_navEditAssign_Load(object sender, EventArgs e)
        {
            // Closing by the close button or the title bar reports None; only the save and clear
            // handlers set OK.
            this.DialogResult = DialogResult.None;

            // Removes the designer's sample rows before the real folder data are loaded.
            lv_groups.Items.Clear();
            lv_mediaList.Items.Clear();
            lv_groups.Focus();

            st_navIndex.Text = m_navRecord.idx.ToString();
            st_date.Text = m_navRecord.date;
            st_time.Text = m_navRecord.time;
            st_timestamp.Text = m_navRecord.timestamp.ToString();

            st_dcc.Text = m_navRecord.DCC.ToString();
            st_kp.Text = m_navRecord.KP.ToString();
            st_e.Text = m_navRecord.E.ToString();
            st_n.Text = m_navRecord.N.ToString();

            st_navGroup.Text = m_navRecord.segmentId.ToString();
            st_navMediaGroup.Text = m_navRecord.mediaSegmentId.ToString();
            // The nav panel shows the in-point through tc2string, while st_inPoint below shows the
            // raw number from ToString.
            st_navMediaTCin.Text = qsrTools.tc2string(m_navRecord.mediaInPoint);

            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;

            int i;

            // Three cases: a group is assigned and its id in the folder equals the record's
            // mediaSegmentId; a group is assigned but the ids differ; or no group is assigned.
            if (m_mediaGroup != null)
            {
                btn_clearMedia.Enabled = true;
                if (m_navRecord.mediaSegmentId == m_mediaFolder.findMediaGroupId(m_mediaGroup))
                {
                    i = m_mediaFolder.findMediaGroupId(m_mediaGroup);
                    // The folder path comes from the first channel's filename, so the group needs
                    // at least one channel here.
                    sle_mediaFolder.Text = Path.GetDirectoryName(this.m_mediaGroup.allChannels[0].filename);
                    loadFolder(this.m_mediaFolder);
                    st_mediaGroup.Text = i.ToString();
                    st_mediaChannels.Text = this.m_mediaGroup.channelListAsString;
                    st_mediaFile.Text = m_mediaGroup.baseName;
                    st_mTimestamp.Text = this.m_mediaGroup.startTimestamp.ToString();
                    st_inPoint.Text = m_navRecord.mediaInPoint.ToString();
                    // Seeding st_findTCin means a later use of this row keeps the stored in-point
                    // unless a new one is found.
                    st_findTCin.Text = st_inPoint.Text;

                    // The matching row is selected only if loadFolder produced that many rows;
                    // selecting it fires lv_groups_SelectedIndexChanged, which shows the finder
                    // with the in-point set just above.
                    if (this.lv_groups.Items.Count > i)
                        this.lv_groups.Items[i].Selected = true;
                }
                else
                {
                    // When the ids differ, the group is shown under its current id in the folder
                    // and the stored in-point is not shown.
                    int j = m_mediaFolder.findMediaGroupId(this.m_mediaGroup); /* first lets see if it has changed */

                    sle_mediaFolder.Text = Path.GetDirectoryName(this.m_mediaGroup.allChannels[0].filename);
                    loadFolder(this.m_mediaFolder);

                    st_mediaGroup.Text = j.ToString();
                    st_mediaChannels.Text = this.m_mediaGroup.channelListAsString;
                    st_mediaFile.Text = m_mediaGroup.baseName;
                    st_mTimestamp.Text = m_mediaGroup.startTimestamp.ToString();
                    st_inPoint.Text = "";
                }
            }
            else
            {
                // Without a group, the lists come from the folder's baseFolder, or stay empty when
                // there is no folder.
                if (m_mediaFolder != null)
                {
                    sle_mediaFolder.Text = m_mediaFolder.baseFolder;
                    loadFolder(this.m_mediaFolder);
                }
                else sle_mediaFolder.Text = "";
                st_mediaGroup.Text = "";
                st_mediaChannels.Text = "";
                st_mediaFile.Text = "";
                st_mTimestamp.Text = "";
                st_inPoint.Text = "";
                st_findTCin.Text = st_inPoint.Text;
            }
            this.lv_groups.Focus();
            // From here on, edits to the event text boxes enable the meta save and reset buttons.
            ib_formLoading = false;
        }

        private void btn_selectFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "";

            openFileDialog.InitialDirectory = sle_mediaFolder.Text;
            openFileDialog.ValidateNames = false;
            openFileDialog.Title = "Select A Media File In The Folder you wish to Scan";
            openFileDialog.DefaultExt = ".mp4";
            openFileDialog.Filter = "All Supported Files|*.mp4;*.mpg;*.nmf;|MP4 Media Group (*.mp4)|*.mp4|MPG Media Group (*.mpg)|*.mpg|PelnoVo Meta File (*.nmf)|*.nmf";

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            string l_baseFolder = openFileDialog.FileName;
            // The user picks a file, but only its directory is kept.
            if (l_baseFolder == "" || !File.Exists(l_baseFolder)) return;

            // A path of four characters or fewer clears the folder text instead; both extension
            // branches set the same directory, so any existing file leads to a rescan.
            if (l_baseFolder.Length > 4)
            {
                string extension = l_baseFolder.Substring(l_baseFolder.Length - 4).ToLower();

                if (extension == ".mp4" || extension == ".avi" || extension == ".mpg")
                {
                    sle_mediaFolder.Text = Path.GetDirectoryName(l_baseFolder);
                }
                else
                {
                    sle_mediaFolder.Text = Path.GetDirectoryName(l_baseFolder);
                }
                // Called directly with null arguments; btn_scan_Click does not read them.
                btn_scan_Click(null, null);
            }
            else sle_mediaFolder.Text = "";
        }

        /// <summary>
        /// Replaces both lists with the folder's files and groups and numbers each row from 0; for
        /// example, three groups give rows 0, 1 and 2, matching their positions in mediaGroups.
        /// </summary>
        void loadFolder(tbl_mediaFolder aFolder)
        {
            // Stored before the empty check, so an empty folder still becomes the one the other
            // handlers read.
            m_lastMediaFolderData = aFolder;

            lv_groups.Items.Clear();
            lv_mediaList.Items.Clear();

            //  if theres no data available, return
            if (m_lastMediaFolderData.nGroups <= 0) return;

            int idx = 0;
            int gdx = 0;
            foreach (tbl_mediaRecord l_record in m_lastMediaFolderData.mediaFiles)
            {
                // The five cells follow the designer's columns #, DATE, TIME, CHANNEL and
                // TEMPLATE.
                lv_mediaList.Items.Add(new ListViewItem(new string[]
                    {idx.ToString(),
                     l_record.fileDateString,
                     l_record.fileTimeString,
                     l_record.channel,
                     l_record.fileUserToken}));
                idx++;
            }

            string channels;
            foreach (tbl_mediaGroup l_group in m_lastMediaFolderData.mediaGroups)
            {
                channels = "";
                foreach (string l_channel in l_group.channelList)
                {
                    // The separator is added only once channels holds text, so AUX then CENTRE
                    // give "AUX, CENTRE".
                    channels = channels + (channels != "" ? ", " : "") + l_channel;
                }

                ListViewItem item = lv_groups.Items.Add(new ListViewItem(new string[]{
                gdx.ToString(), l_group.recordDate, l_group.recordTime, l_group.recordUserTemplate, channels, l_group.startTimestamp.ToString()}));
                // The group object is kept on the row, although the use and find handlers look
                // groups up by row index.
                item.Tag = l_group;
                gdx++;
            }
        }

        private void btn_scan_Click(object sender, EventArgs e)
        {
            if (sle_mediaFolder.Text != "")
            {
                // Builds a new folder object from the text box path and shows it; m_mediaFolder is
                // left as it was.
                loadFolder(new tbl_mediaFolder(sle_mediaFolder.Text, true, ""));
            }
        }

        private void lv_groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; the finder controls show only
            // while a row is selected, and deselecting clears any found in-point.
            if (lv_groups.SelectedItems.Count > 0)
            {
                btn_useSelectedMedia.Enabled = true;
                btn_findTCIN.Visible = true;
                stl_findTCin.Visible = true;
                st_findTCin.Visible = true;
            }
            else
            {
                btn_useSelectedMedia.Enabled = false;
                btn_findTCIN.Visible = false;
                stl_findTCin.Visible = false;
                st_findTCin.Visible = false;
                st_findTCin.Text = "";
            }
        }

        private void sle_mediaFolder_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns how far the nav timestamp lies past the start of the media file that holds it
        /// and updates the ref pair. For example, with previous start 1000, next start 1600 and nav
        /// 1250, it returns 250 without searching. Outside that bracket it searches again with
        /// findFirstMedia, and it returns -1 when no file starts at or before the nav time. The
        /// cast to int drops any fraction.
        /// </summary>
        private int findMedia(tbl_navRecord aNav, ref tbl_mediaRecord aPreviousMedia, ref tbl_mediaRecord aNextMedia)
        {

            if (aPreviousMedia != null)
            {
                // A nav time equal to the previous start fails this strict test and goes to the
                // search, which finds the same file and returns 0.
                if (aNav.timestamp > aPreviousMedia.startTimestamp)
                {
                    if (aNextMedia != null)
                    {
                        // A nav time equal to the next start goes to the search, which then picks
                        // that next file with offset 0.
                        if (aNav.timestamp < aNextMedia.startTimestamp)
                        {
                            return (int)(aNav.timestamp - aPreviousMedia.startTimestamp); //  easy, this is a simple case since all we need to change is the dsip offset ... done
                        }
                        else //  we went past the end
                        {
                            aNextMedia = null;
                            aPreviousMedia = findFirstMedia(aNav);
                            if (aPreviousMedia != null)
                            {
                                aNextMedia = findNextMedia(aPreviousMedia);
                                return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
                            }
                            else return (-1);
                        }
                    }
                    else return (int)(aNav.timestamp - aPreviousMedia.startTimestamp);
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
                    else return (-1);
                }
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
                else return (-1);
            }
        }

        /// <summary>
        /// Linear scan for the smallest start strictly after aCurrent's start; null when there is
        /// none, and for equal starts the earlier one in list order is kept.
        /// </summary>
        tbl_mediaRecord findNextMedia(tbl_mediaRecord aCurrent)
        {
            tbl_mediaRecord l_rec = null;
            foreach (tbl_mediaRecord l_record in m_lastMediaFolderData.mediaFiles)
            {

                if (l_record.startTimestamp > aCurrent.startTimestamp)
                {
                    if (l_rec == null) l_rec = l_record;
                    else if (l_record.startTimestamp < l_rec.startTimestamp) l_rec = l_record;
                }
            }
            return (l_rec);
        }

        /// <summary>
        /// Picks the latest start at or before the nav time; with starts 900, 1000 and 1600 and nav
        /// time 1250 it returns the file starting at 1000.
        /// </summary>
        tbl_mediaRecord findFirstMedia(tbl_navRecord aRec)
        {
            tbl_mediaRecord l_rec = null;
            foreach (tbl_mediaRecord l_record in m_lastMediaFolderData.mediaFiles)
            {

                if (l_record.startTimestamp <= aRec.timestamp)
                {
                    if (l_rec == null) l_rec = l_record;
                    else if (l_record.startTimestamp > l_rec.startTimestamp) l_rec = l_record;
                }
            }
            return (l_rec);
        }

        private void btn_useSelectedMedia_Click(object sender, EventArgs e)
        {
            if (lv_groups.SelectedItems.Count > 0)
            {
                // With no in-point the user is asked; OK goes on with an empty st_inPoint, which
                // btn_saveMedia turns into 0.
                if (st_findTCin.Text == "")
                {
                    DialogResult l_answer = MessageBox.Show(
                        "You have not selected an IN-POINT for this media"
                        + "\n\nPress CANCEL to go back and select one."
                        + "\n\nPress OK to use the media start as IN-POINT"
                        , "SELECT MEDIA IN-POINT"
                        , MessageBoxButtons.OKCancel
                        , MessageBoxIcon.Question
                        , MessageBoxDefaultButton.Button1);

                    if (l_answer == DialogResult.Cancel) return;
                }
                else
                {
                    try
                    {
                        double inpoint = Convert.ToDouble(st_findTCin.Text);
                    }
                    catch
                    {

                    }
                }
                // The row index is used directly as an index into the last loaded folder's
                // mediaGroups.
                int idx = lv_groups.SelectedItems[0].Index;
                m_selectedMediaGroup = m_lastMediaFolderData.mediaGroups[idx];
                st_mediaGroup.Text = idx.ToString();
                st_mediaFile.Text = m_selectedMediaGroup.baseName;
                st_mediaChannels.Text = m_selectedMediaGroup.channelListAsString;
                st_mTimestamp.Text = m_selectedMediaGroup.startTimestamp.ToString();
                // The found in-point becomes pending before st_findTCin is cleared at the end.
                st_inPoint.Text = st_findTCin.Text;
                btn_useSelectedMedia.Enabled = false;
                btn_findTCIN.Visible = false;
                stl_findTCin.Visible = false;
                st_findTCin.Visible = false;

                // Only this path enables saving or resetting the media choice.
                btn_saveMedia.Enabled = true;
                btn_cancelMedia.Enabled = true;
                st_findTCin.Text = "";
            }
        }

        private void btn_findTCIN_Click(object sender, EventArgs e)
        {
            if (lv_groups.SelectedItems.Count > 0)
            {
                int idx = lv_groups.SelectedItems[0].Index;
                double tcin = 0;
                // The player starts at the pending in-point; empty or unparsable text leaves it at
                // 0.
                if (st_inPoint.Text != "")
                {
                    try
                    {
                        tcin = Convert.ToDouble(st_inPoint.Text);
                    }
                    catch
                    {

                    }
                }
                // The player opens the selected group's first channel file.
                string filename = m_lastMediaFolderData.mediaGroups[idx].allChannels[0].filename;

                w_mediaPlayer form = new w_mediaPlayer(filename, tcin);
                // Only an OK result replaces the finder value; the form is disposed after inpoint
                // has been read.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    st_findTCin.Text = form.inpoint.ToString();
                }
                form.Dispose();
            }
        }

        private void btn_saveMedia_Click(object sender, EventArgs e)
        {
            double l_inpoint = 0;
            // A blank or non-numeric in-point, parsed with the current culture, becomes 0, which
            // is the media start offered by the prompt.
            try
            {
                l_inpoint = Convert.ToDouble(st_inPoint.Text);
            }
            catch
            {
                l_inpoint = 0;
            }
            m_navRecord.mediaSegment = m_selectedMediaGroup;
            m_navRecord.mediaInPoint = l_inpoint;
            // The event fields are written here as well, so one save commits both the media choice
            // and the text box edits.
            m_navRecord.eventCode = sle_evCode.Text;
            m_navRecord.eventType = sle_evType.Text;
            m_navRecord.eventComment = sle_evComment.Text;
            this.DialogResult = DialogResult.OK;
            btn_cancelMedia.Enabled = false;
            this.Close();
        }

        private void btn_clearMedia_Click(object sender, EventArgs e)
        {
            // Removes the assignment with a 0 in-point; the button is enabled only in Load when a
            // group was assigned, and event edits are not written here.
            m_selectedMediaGroup = null;
            m_navRecord.mediaSegment = m_selectedMediaGroup;
            m_navRecord.mediaInPoint = 0;

            this.DialogResult = DialogResult.OK;
            btn_cancelMedia.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// Writes the event fields but keeps the dialog open.
        /// </summary>
        private void btn_saveNav_Click(object sender, EventArgs e)
        {
            m_navRecord.eventCode = sle_evCode.Text;
            m_navRecord.eventType = sle_evType.Text;
            m_navRecord.eventComment = sle_evComment.Text;
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            // Returns the three nav buttons to the state before btn_editNav_Click.
            btn_editNav.Enabled = true;
            btn_saveNav.Enabled = false;
            btn_cancelNav.Enabled = false;
        }

        private void btn_cancelNav_Click(object sender, EventArgs e)
        {
            // Rereads every nav label and event box from the record, so display changes are
            // dropped.
            st_navIndex.Text = m_navRecord.idx.ToString();
            st_date.Text = m_navRecord.date;
            st_time.Text = m_navRecord.time;

            st_dcc.Text = m_navRecord.DCC.ToString();
            st_kp.Text = m_navRecord.KP.ToString();
            st_e.Text = m_navRecord.E.ToString();
            st_n.Text = m_navRecord.N.ToString();

            st_navGroup.Text = m_navRecord.segmentId.ToString();
            st_timestamp.Text = m_navRecord.timestamp.ToString();

            st_navMediaGroup.Text = m_navRecord.mediaSegmentId.ToString();
            st_navMediaTCin.Text = qsrTools.tc2string(m_navRecord.mediaInPoint);

            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            btn_editNav.Enabled = true;
            btn_saveNav.Enabled = false;
            btn_cancelNav.Enabled = false;
        }

        private void btn_cancelMedia_Click(object sender, EventArgs e)
        {
            // Restores the labels to the group from the opening, with a blank in-point in both
            // cases; m_selectedMediaGroup keeps the last choice.
            if (m_mediaGroup != null)
            {
                int i = m_mediaFolder.findMediaGroupId(m_mediaGroup);
                st_mediaGroup.Text = i.ToString();
                st_mediaChannels.Text = this.m_mediaGroup.channelListAsString;
                st_mediaFile.Text = m_mediaGroup.baseName;
                st_mTimestamp.Text = this.m_mediaGroup.startTimestamp.ToString();
                st_inPoint.Text = "";
            }
            else
            {
                st_mediaGroup.Text = "";
                st_mediaChannels.Text = "";
                st_mediaFile.Text = "";
                st_mTimestamp.Text = "";
                st_inPoint.Text = "";
            }
            btn_saveMedia.Enabled = false;
            btn_cancelMedia.Enabled = false;
        }

        private void btn_editNav_Click(object sender, EventArgs e)
        {
            // Only toggles the nav buttons; no field becomes editable here.
            btn_editNav.Enabled = false;
            btn_saveNav.Enabled = true;
            btn_cancelNav.Enabled = true;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so it stays None from Load.
            this.Close();
        }

        private void btn_saveMeta_Click(object sender, EventArgs e)
        {
            // Commits only the event fields and leaves the media assignment as it is.
            m_navRecord.eventCode = sle_evCode.Text;
            m_navRecord.eventType = sle_evType.Text;
            m_navRecord.eventComment = sle_evComment.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancelMeta_Click(object sender, EventArgs e)
        {
            // Resetting the text can fire the TextChanged handlers and enable both buttons again,
            // so the disables must come after these lines.
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            btn_saveMeta.Enabled = false;
            btn_cancelMeta.Enabled = false;
        }

        private void sle_evCode_TextChanged(object sender, EventArgs e)
        {
            // Any edit after Load enables the meta save and reset buttons; the other two event
            // boxes do the same.
            if (ib_formLoading) return;
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        }

        private void sle_evType_TextChanged(object sender, EventArgs e)
        {
            if (ib_formLoading) return;
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        }

        private void sle_evComment_TextChanged(object sender, EventArgs e)
        {
            if (ib_formLoading) return;
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        }



    }
}
