/*
 * Shows one navigation record in a Windows Forms dialog and lets the user edit only its event
 * code, event type and event comment. The constructor stores the record, and the Load handler
 * copies its fields into read-only labels and three text boxes. The record is kept in m_navRecord
 * and read or written by every handler. ib_formLoading stops the TextChanged handlers from
 * treating Load's own filling of the boxes as a user edit. After the first real edit, Save & Close
 * and Reset become enabled. Save & Close copies the boxes back into the record, and Reset restores
 * the boxes from it.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Management;

#endregion

namespace PelnoVo.FenneNo
{
    /// <summary>
    /// Holds only two pieces of state: the record reference and the loading flag. Every value label
    /// and text box is filled from the record or typed by the user.
    /// </summary>
    public class w_navEditEvent : Form
    {
        /// <summary>
        /// Read by Load and by both reset handlers. Written only by the two save handlers, and only
        /// in eventCode, eventType and eventComment; the index, position, time and media fields are
        /// display-only here.
        /// </summary>
        private tbl_navRecord m_navRecord;
        /// <summary>
        /// True from construction until the end of the Load handler and never set back to true.
        /// While it is true, the three TextChanged handlers return at once.
        /// </summary>
        private bool ib_formLoading = true;

        /// <summary>
        /// The record is only stored here. Nothing is shown until the Load event, which
        /// InitializeComponent wires up.
        /// </summary>
        public w_navEditEvent (ref tbl_navRecord aNavRecord)
        {
            // Must come first: it creates every control and subscribes the Load, Click and
            // TextChanged handlers that the rest of the class relies on.
            InitializeComponent ();
            //
            m_navRecord = aNavRecord;
        } //w_editNavEvent

        /// <summary>
        /// Runs once before the form is first shown. It fills every value label and text box from
        /// the record and then starts treating text changes as user edits.
        /// </summary>
        private void w_navEditEvent_Load (object sender, EventArgs e)
        {
            // Starting from None means only btn_saveMeta_Click or btn_saveNav_Click can leave the
            // result at OK.
            DialogResult = DialogResult.None;
            //
            st_navIndex.Text = m_navRecord.idx.ToString ();

            st_date.Text = m_navRecord.date;
            st_time.Text = m_navRecord.time;
            st_timestamp.Text = m_navRecord.timestamp.ToString ();

            st_dcc.Text = m_navRecord.DCC.ToString ();
            st_kp.Text = m_navRecord.KP.ToString ();
            st_e.Text = m_navRecord.E.ToString ();
            st_n.Text = m_navRecord.N.ToString ();

            st_navGroup.Text = m_navRecord.segmentId.ToString ();
            //
            st_navMediaGroup.Text = m_navRecord.mediaSegmentId.ToString ();
            // The media in-point is the only field not shown through ToString; its text comes from
            // qsrTools.tc2string.
            st_navMediaTCin.Text = qsrTools.tc2string (m_navRecord.mediaInPoint);

            // Each of these assignments raises TextChanged whenever the record's value differs
            // from the box's empty designer text. The handlers ignore those events because
            // ib_formLoading is still true.
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            // Cleared only after the three boxes are filled. Moving this line above them would
            // enable Save & Close and Reset as soon as the form opens with a non-empty event code,
            // type or comment.
            ib_formLoading = false;
        } //w_editNavEvent_Load

        /// <summary>
        /// Copies the three boxes into the record, writes the record's values back into the boxes
        /// and sets the result to OK. Unlike btn_saveMeta_Click, it neither calls Close nor
        /// disables the Save and Reset buttons. On a form shown with ShowDialog, setting
        /// DialogResult to anything but None hides the form anyway.
        /// </summary>
        private void btn_saveNav_Click (object sender, EventArgs e)
        {
            m_navRecord.eventCode = sle_evCode.Text;
            //
            m_navRecord.eventType = sle_evType.Text;
            m_navRecord.eventComment = sle_evComment.Text;
            //
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            //
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Repeats Load's display of every record field, but without raising ib_formLoading.
        /// </summary>
        private void btn_cancelNav_Click (object sender, EventArgs e)
        {
            st_navIndex.Text = m_navRecord.idx.ToString ();
            //
            st_date.Text = m_navRecord.date;
            st_time.Text = m_navRecord.time;
            //
            st_dcc.Text = m_navRecord.DCC.ToString ();
            st_kp.Text = m_navRecord.KP.ToString ();
            st_e.Text = m_navRecord.E.ToString ();
            st_n.Text = m_navRecord.N.ToString ();
            //
            st_navGroup.Text = m_navRecord.segmentId.ToString ();
            st_timestamp.Text = m_navRecord.timestamp.ToString ();
            //
            st_navMediaGroup.Text = m_navRecord.mediaSegmentId.ToString ();
            st_navMediaTCin.Text = qsrTools.tc2string (m_navRecord.mediaInPoint);
            //
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
        }

        /// <summary>
        /// Leaves any text still in the boxes out of the record. This handler itself does not touch
        /// DialogResult.
        /// </summary>
        private void btn_close_Click (object sender, EventArgs e)
        {
            //NOTE: we don't change anything
            Close ();
        }

        /// <summary>
        /// Handler for the "SAVE &amp;&amp; CLOSE" button. That button is disabled in the designer
        /// and is enabled only by the TextChanged handlers, so it can be clicked only after at
        /// least one edit since load or the last reset.
        /// </summary>
        private void btn_saveMeta_Click (object sender, EventArgs e)
        {
            // TextBox.Text returns an empty string rather than null, so clearing a box stores an
            // empty string in the record.
            m_navRecord.eventCode = sle_evCode.Text;
            //
            m_navRecord.eventType = sle_evType.Text;
            m_navRecord.eventComment = sle_evComment.Text;
            // The result is set before Close, so a caller of ShowDialog reads OK once it returns.
            // Close also shuts the form when it was opened with Show, where setting DialogResult
            // alone does not close it.
            DialogResult = DialogResult.OK;
            Close ();
        }

        /// <summary>
        /// Handler for the "RESET" button. Only the three editable boxes are restored, since the
        /// labels never change after load.
        /// </summary>
        private void btn_cancelMeta_Click (object sender, EventArgs e)
        {
            // Restoring text that differs fires the TextChanged handlers, which re-enable both
            // buttons. The disabling therefore has to come after these three lines, or the buttons
            // would stay enabled.
            sle_evCode.Text = m_navRecord.eventCode;
            sle_evType.Text = m_navRecord.eventType;
            sle_evComment.Text = m_navRecord.eventComment;
            //
            btn_saveMeta.Enabled = false;
            btn_cancelMeta.Enabled = false;
        }

        /// <summary>
        /// Enables Save &amp; Close and Reset on any change after load. It never disables them, so
        /// typing a character and deleting it again leaves both enabled until Reset or a save
        /// closes the form.
        /// </summary>
        private void sle_evCode_TextChanged (object sender, EventArgs e)
        {
            // Skips the programmatic fills done by the Load handler.
            if (ib_formLoading)
                return;
            //
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        } //sle_evCode_TextChanged

        /// <summary>
        /// Same rule as the event code handler, applied to the event type box.
        /// </summary>
        private void sle_evType_TextChanged (object sender, EventArgs e)
        {
            if (ib_formLoading)
                return;
            //
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        }

        /// <summary>
        /// Same rule for the comment box. Any further editable box needs a handler like these wired
        /// in InitializeComponent, or edits to it alone would leave Save &amp; Close disabled.
        /// </summary>
        private void sle_evComment_TextChanged (object sender, EventArgs e)
        {
            if (ib_formLoading)
                return;
            //
            btn_saveMeta.Enabled = true;
            btn_cancelMeta.Enabled = true;
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.Windows.Forms.Label stl_date;
        /// <summary>
        /// Controls named stl_, and label3, label5 and label7, are fixed-text salmon captions.
        /// Controls named st_ are aquamarine value labels filled from the record, and sle_ controls
        /// are the editable text boxes.
        /// </summary>
        private System.Windows.Forms.Label st_date;
        private System.Windows.Forms.Label stl_n;
        private System.Windows.Forms.Label stl_e;
        private System.Windows.Forms.Label stl_dcc;
        private System.Windows.Forms.Label stl_kp;
        private System.Windows.Forms.Label st_e;
        private System.Windows.Forms.Label st_kp;
        private System.Windows.Forms.Label st_n;
        private System.Windows.Forms.Label st_dcc;
        private System.Windows.Forms.Label stl_index;
        private System.Windows.Forms.Label stl_time;
        private System.Windows.Forms.Label st_time;
        private System.Windows.Forms.Label stl_timestamp;
        private System.Windows.Forms.Label st_timestamp;
        private System.Windows.Forms.Label st_navIndex;
        private System.Windows.Forms.Label st_navGroup;
        private System.Windows.Forms.Label stl_navGroup;
        /// <summary>
        /// Contains every caption and value label for the record's fixed fields.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_nav;
        private System.Windows.Forms.Label st_navMediaTCin;
        private System.Windows.Forms.Label stl_navMediaGroup;
        private System.Windows.Forms.Label stl_navMediaTCin;
        private System.Windows.Forms.Label st_navMediaGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The only editable controls. Their TextChanged events drive btn_saveMeta and
        /// btn_cancelMeta.
        /// </summary>
        private System.Windows.Forms.TextBox sle_evType;
        private System.Windows.Forms.TextBox sle_evCode;
        private System.Windows.Forms.TextBox sle_evComment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_saveMeta;
        private System.Windows.Forms.Button btn_cancelMeta;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_close;
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Creates every control, suspends layout on the form and its three containers, sets the
        /// properties, adds the children, wires the events and resumes layout. Label and panel
        /// Locations are relative to the container each one is added to.
        /// </summary>
        private void InitializeComponent ()
        {
            // Used only to load the form icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelnoVo.FenneNo.w_navEditEvent));
            this.stl_date = new System.Windows.Forms.Label();
            this.st_date = new System.Windows.Forms.Label();
            this.stl_n = new System.Windows.Forms.Label();
            this.stl_e = new System.Windows.Forms.Label();
            this.stl_dcc = new System.Windows.Forms.Label();
            this.stl_kp = new System.Windows.Forms.Label();
            this.st_e = new System.Windows.Forms.Label();
            this.st_kp = new System.Windows.Forms.Label();
            this.st_n = new System.Windows.Forms.Label();
            this.st_dcc = new System.Windows.Forms.Label();
            this.stl_index = new System.Windows.Forms.Label();
            this.stl_time = new System.Windows.Forms.Label();
            this.st_time = new System.Windows.Forms.Label();
            this.stl_timestamp = new System.Windows.Forms.Label();
            this.st_timestamp = new System.Windows.Forms.Label();
            this.st_navIndex = new System.Windows.Forms.Label();
            this.st_navGroup = new System.Windows.Forms.Label();
            this.stl_navGroup = new System.Windows.Forms.Label();
            this.gb_nav = new System.Windows.Forms.GroupBox();
            this.st_navMediaTCin = new System.Windows.Forms.Label();
            this.stl_navMediaGroup = new System.Windows.Forms.Label();
            this.stl_navMediaTCin = new System.Windows.Forms.Label();
            this.st_navMediaGroup = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sle_evType = new System.Windows.Forms.TextBox();
            this.sle_evCode = new System.Windows.Forms.TextBox();
            this.sle_evComment = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_saveMeta = new System.Windows.Forms.Button();
            this.btn_cancelMeta = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            // Each SuspendLayout is paired with a ResumeLayout at the end, so the many property
            // changes below do not trigger a layout pass each.
            this.gb_nav.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // stl_date
            // 
            this.stl_date.AutoSize = true;
            this.stl_date.BackColor = System.Drawing.Color.LightSalmon;
            // Every caption and value label uses the same 12-point Lucida Console font and 8/4
            // padding, giving the uniform 24-pixel rows.
            this.stl_date.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The left caption column is right-aligned at x = 120, here 56 + 64 = 120. Each value
            // label starts 6 pixels further on, at x = 126.
            this.stl_date.Location = new System.Drawing.Point(56, 75);
            this.stl_date.Name = "stl_date";
            this.stl_date.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_date.Size = new System.Drawing.Size(64, 24);
            this.stl_date.TabIndex = 78;
            this.stl_date.Text = "DATE";
            this.stl_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_date
            // 
            this.st_date.AutoSize = true;
            this.st_date.BackColor = System.Drawing.Color.Aquamarine;
            this.st_date.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // AutoSize would shrink an empty label to just its padding. MinimumSize keeps each
            // value box 140 pixels wide even before Load fills it.
            this.st_date.Location = new System.Drawing.Point(126, 75);
            this.st_date.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_date.Name = "st_date";
            this.st_date.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_date.Size = new System.Drawing.Size(140, 24);
            this.st_date.TabIndex = 77;
            this.st_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_n
            // 
            this.stl_n.AutoSize = true;
            this.stl_n.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_n.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The right caption column ends at x = 336, here 302 + 34 = 336, and its value labels
            // start 6 pixels later at x = 342.
            this.stl_n.Location = new System.Drawing.Point(302, 143);
            this.stl_n.Name = "stl_n";
            this.stl_n.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_n.Size = new System.Drawing.Size(34, 24);
            this.stl_n.TabIndex = 76;
            this.stl_n.Text = "N";
            this.stl_n.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_e
            // 
            this.stl_e.AutoSize = true;
            this.stl_e.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_e.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The ending position is 86 + 34 = 120, matching the left caption column.
            this.stl_e.Location = new System.Drawing.Point(86, 143);
            this.stl_e.Name = "stl_e";
            this.stl_e.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_e.Size = new System.Drawing.Size(34, 24);
            this.stl_e.TabIndex = 75;
            this.stl_e.Text = "E";
            this.stl_e.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_dcc
            // 
            this.stl_dcc.AutoSize = true;
            this.stl_dcc.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_dcc.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_dcc.Location = new System.Drawing.Point(282, 109);
            this.stl_dcc.Name = "stl_dcc";
            this.stl_dcc.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_dcc.Size = new System.Drawing.Size(54, 24);
            this.stl_dcc.TabIndex = 74;
            this.stl_dcc.Text = "DCC";
            this.stl_dcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_kp
            // 
            this.stl_kp.AutoSize = true;
            this.stl_kp.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_kp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_kp.Location = new System.Drawing.Point(76, 109);
            this.stl_kp.Name = "stl_kp";
            this.stl_kp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_kp.Size = new System.Drawing.Size(44, 24);
            this.stl_kp.TabIndex = 73;
            this.stl_kp.Text = "KP";
            this.stl_kp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_e
            // 
            this.st_e.AutoSize = true;
            this.st_e.BackColor = System.Drawing.Color.Aquamarine;
            this.st_e.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_e.Location = new System.Drawing.Point(126, 143);
            this.st_e.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_e.Name = "st_e";
            this.st_e.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_e.Size = new System.Drawing.Size(140, 24);
            this.st_e.TabIndex = 72;
            // E, N, KP and DCC values are centred, while index, date, time and timestamp values
            // are left-aligned.
            this.st_e.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // st_kp
            // 
            this.st_kp.AutoSize = true;
            this.st_kp.BackColor = System.Drawing.Color.Aquamarine;
            this.st_kp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_kp.Location = new System.Drawing.Point(126, 109);
            this.st_kp.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_kp.Name = "st_kp";
            this.st_kp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_kp.Size = new System.Drawing.Size(140, 24);
            this.st_kp.TabIndex = 69;
            this.st_kp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // st_n
            // 
            this.st_n.AutoSize = true;
            this.st_n.BackColor = System.Drawing.Color.Aquamarine;
            this.st_n.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_n.Location = new System.Drawing.Point(342, 143);
            this.st_n.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_n.Name = "st_n";
            this.st_n.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_n.Size = new System.Drawing.Size(140, 24);
            this.st_n.TabIndex = 71;
            this.st_n.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // st_dcc
            // 
            this.st_dcc.AutoSize = true;
            this.st_dcc.BackColor = System.Drawing.Color.Aquamarine;
            this.st_dcc.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_dcc.Location = new System.Drawing.Point(342, 109);
            this.st_dcc.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_dcc.Name = "st_dcc";
            this.st_dcc.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_dcc.Size = new System.Drawing.Size(140, 24);
            this.st_dcc.TabIndex = 70;
            this.st_dcc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stl_index
            // 
            this.stl_index.AutoSize = true;
            this.stl_index.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_index.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Rows sit at y = 42, 75, 109, 143, 177 and 211, each 24 pixels high, leaving 9 to 10
            // pixels between rows.
            this.stl_index.Location = new System.Drawing.Point(46, 42);
            this.stl_index.Name = "stl_index";
            this.stl_index.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_index.Size = new System.Drawing.Size(74, 24);
            this.stl_index.TabIndex = 79;
            this.stl_index.Text = "INDEX";
            this.stl_index.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_time
            // 
            this.stl_time.AutoSize = true;
            this.stl_time.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_time.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_time.Location = new System.Drawing.Point(272, 75);
            this.stl_time.Name = "stl_time";
            this.stl_time.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_time.Size = new System.Drawing.Size(64, 24);
            this.stl_time.TabIndex = 82;
            this.stl_time.Text = "TIME";
            this.stl_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_time
            // 
            this.st_time.AutoSize = true;
            this.st_time.BackColor = System.Drawing.Color.Aquamarine;
            this.st_time.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_time.Location = new System.Drawing.Point(342, 75);
            this.st_time.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_time.Name = "st_time";
            this.st_time.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_time.Size = new System.Drawing.Size(140, 24);
            this.st_time.TabIndex = 81;
            this.st_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_timestamp
            // 
            this.stl_timestamp.AutoSize = true;
            this.stl_timestamp.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_timestamp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The widest caption starts at x = 6 so that 6 + 114 still ends at 120.
            this.stl_timestamp.Location = new System.Drawing.Point(6, 177);
            this.stl_timestamp.Name = "stl_timestamp";
            this.stl_timestamp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_timestamp.Size = new System.Drawing.Size(114, 24);
            this.stl_timestamp.TabIndex = 84;
            this.stl_timestamp.Text = "TIMESTAMP";
            this.stl_timestamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_timestamp
            // 
            this.st_timestamp.AutoSize = true;
            this.st_timestamp.BackColor = System.Drawing.Color.Aquamarine;
            this.st_timestamp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_timestamp.Location = new System.Drawing.Point(126, 177);
            // Unlike the other value labels of the first five rows, its minimum width is 150
            // instead of 140.
            this.st_timestamp.MinimumSize = new System.Drawing.Size(150, 24);
            this.st_timestamp.Name = "st_timestamp";
            this.st_timestamp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_timestamp.Size = new System.Drawing.Size(150, 24);
            this.st_timestamp.TabIndex = 83;
            this.st_timestamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_navIndex
            // 
            this.st_navIndex.AutoSize = true;
            this.st_navIndex.BackColor = System.Drawing.Color.Aquamarine;
            this.st_navIndex.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_navIndex.Location = new System.Drawing.Point(126, 42);
            this.st_navIndex.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_navIndex.Name = "st_navIndex";
            this.st_navIndex.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_navIndex.Size = new System.Drawing.Size(140, 24);
            this.st_navIndex.TabIndex = 86;
            this.st_navIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_navGroup
            // 
            this.st_navGroup.AutoSize = true;
            this.st_navGroup.BackColor = System.Drawing.Color.Aquamarine;
            this.st_navGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_navGroup.Location = new System.Drawing.Point(126, 211);
            this.st_navGroup.MinimumSize = new System.Drawing.Size(40, 24);
            this.st_navGroup.Name = "st_navGroup";
            this.st_navGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_navGroup.Size = new System.Drawing.Size(40, 24);
            this.st_navGroup.TabIndex = 89;
            this.st_navGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_navGroup
            // 
            this.stl_navGroup.AutoSize = true;
            this.stl_navGroup.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_navGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The bottom row packs six labels with 6-pixel gaps: 36–120, 126–166, 172–276,
            // 282–322, 328–402 and 408–548. This all fits inside the group box's 586-pixel width.
            this.stl_navGroup.Location = new System.Drawing.Point(36, 211);
            this.stl_navGroup.Name = "stl_navGroup";
            this.stl_navGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_navGroup.Size = new System.Drawing.Size(84, 24);
            this.stl_navGroup.TabIndex = 88;
            this.stl_navGroup.Text = "NAVGRP";
            this.stl_navGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_nav
            // 
            this.gb_nav.BackColor = System.Drawing.SystemColors.ControlDark;
            // Adding the labels here makes their Locations relative to the group box, which sits
            // at (12, 10) on the form.
            this.gb_nav.Controls.Add(this.st_navMediaTCin);
            this.gb_nav.Controls.Add(this.stl_navMediaGroup);
            this.gb_nav.Controls.Add(this.stl_navMediaTCin);
            this.gb_nav.Controls.Add(this.st_navMediaGroup);
            this.gb_nav.Controls.Add(this.st_e);
            this.gb_nav.Controls.Add(this.st_dcc);
            this.gb_nav.Controls.Add(this.st_n);
            this.gb_nav.Controls.Add(this.st_kp);
            this.gb_nav.Controls.Add(this.stl_kp);
            this.gb_nav.Controls.Add(this.stl_dcc);
            this.gb_nav.Controls.Add(this.stl_e);
            this.gb_nav.Controls.Add(this.stl_n);
            this.gb_nav.Controls.Add(this.st_date);
            this.gb_nav.Controls.Add(this.st_navGroup);
            this.gb_nav.Controls.Add(this.stl_date);
            this.gb_nav.Controls.Add(this.stl_navGroup);
            this.gb_nav.Controls.Add(this.stl_index);
            this.gb_nav.Controls.Add(this.st_time);
            this.gb_nav.Controls.Add(this.stl_time);
            this.gb_nav.Controls.Add(this.st_timestamp);
            this.gb_nav.Controls.Add(this.stl_timestamp);
            this.gb_nav.Controls.Add(this.st_navIndex);
            // This font applies to the "CORE NAV RECORD" caption. Every child label sets its own
            // font.
            this.gb_nav.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_nav.Location = new System.Drawing.Point(12, 10);
            this.gb_nav.Name = "gb_nav";
            // The bottom row ends at y = 211 + 24 = 235, within the 271-pixel height.
            this.gb_nav.Size = new System.Drawing.Size(586, 271);
            this.gb_nav.TabIndex = 0;
            this.gb_nav.TabStop = false;
            this.gb_nav.Text = "CORE NAV RECORD";
            // 
            // st_navMediaTCin
            // 
            this.st_navMediaTCin.AutoSize = true;
            this.st_navMediaTCin.BackColor = System.Drawing.Color.Aquamarine;
            this.st_navMediaTCin.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_navMediaTCin.Location = new System.Drawing.Point(408, 211);
            this.st_navMediaTCin.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_navMediaTCin.Name = "st_navMediaTCin";
            this.st_navMediaTCin.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_navMediaTCin.Size = new System.Drawing.Size(140, 24);
            this.st_navMediaTCin.TabIndex = 99;
            this.st_navMediaTCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_navMediaGroup
            // 
            this.stl_navMediaGroup.AutoSize = true;
            this.stl_navMediaGroup.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_navMediaGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_navMediaGroup.Location = new System.Drawing.Point(172, 211);
            this.stl_navMediaGroup.Name = "stl_navMediaGroup";
            this.stl_navMediaGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_navMediaGroup.Size = new System.Drawing.Size(104, 24);
            this.stl_navMediaGroup.TabIndex = 98;
            this.stl_navMediaGroup.Text = "MEDIAGRP";
            this.stl_navMediaGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_navMediaTCin
            // 
            this.stl_navMediaTCin.AutoSize = true;
            this.stl_navMediaTCin.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_navMediaTCin.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_navMediaTCin.Location = new System.Drawing.Point(328, 211);
            this.stl_navMediaTCin.Name = "stl_navMediaTCin";
            this.stl_navMediaTCin.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_navMediaTCin.Size = new System.Drawing.Size(74, 24);
            this.stl_navMediaTCin.TabIndex = 98;
            this.stl_navMediaTCin.Text = "TC-IN";
            this.stl_navMediaTCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_navMediaGroup
            // 
            this.st_navMediaGroup.AutoSize = true;
            this.st_navMediaGroup.BackColor = System.Drawing.Color.Aquamarine;
            this.st_navMediaGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_navMediaGroup.Location = new System.Drawing.Point(282, 211);
            this.st_navMediaGroup.MinimumSize = new System.Drawing.Size(40, 24);
            this.st_navMediaGroup.Name = "st_navMediaGroup";
            this.st_navMediaGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_navMediaGroup.Size = new System.Drawing.Size(40, 24);
            this.st_navMediaGroup.TabIndex = 99;
            this.st_navMediaGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.Controls.Add(this.sle_evType);
            this.groupBox1.Controls.Add(this.sle_evCode);
            this.groupBox1.Controls.Add(this.sle_evComment);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            // gb_nav ends at y = 10 + 271 = 281, leaving a 6-pixel gap. panel1 sits at (0, 0), so
            // this position is also its place on the form.
            this.groupBox1.Location = new System.Drawing.Point(12, 287);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 149);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // sle_evType
            // 
            this.sle_evType.BackColor = System.Drawing.Color.Aquamarine;
            this.sle_evType.Location = new System.Drawing.Point(358, 16);
            this.sle_evType.Name = "sle_evType";
            this.sle_evType.Size = new System.Drawing.Size(222, 20);
            this.sle_evType.TabIndex = 87;
            this.sle_evType.TextChanged += new System.EventHandler(this.sle_evType_TextChanged);
            // 
            // sle_evCode
            // 
            this.sle_evCode.BackColor = System.Drawing.Color.Aquamarine;
            this.sle_evCode.Location = new System.Drawing.Point(110, 16);
            this.sle_evCode.Name = "sle_evCode";
            this.sle_evCode.Size = new System.Drawing.Size(140, 20);
            this.sle_evCode.TabIndex = 86;
            this.sle_evCode.TextChanged += new System.EventHandler(this.sle_evCode_TextChanged);
            // 
            // sle_evComment
            // 
            this.sle_evComment.BackColor = System.Drawing.Color.Aquamarine;
            this.sle_evComment.Location = new System.Drawing.Point(138, 45);
            this.sle_evComment.Name = "sle_evComment";
            this.sle_evComment.Size = new System.Drawing.Size(442, 20);
            // Has the lowest TabIndex of the three boxes, so tabbing inside the group goes comment
            // (85), then code (86), then type (87).
            this.sle_evComment.TabIndex = 85;
            this.sle_evComment.TextChanged += new System.EventHandler(this.sle_evComment_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.LightSalmon;
            this.label7.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 43);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.label7.Size = new System.Drawing.Size(124, 24);
            this.label7.TabIndex = 84;
            this.label7.Text = "EV COMMENT";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.LightSalmon;
            this.label5.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(257, 14);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.label5.Size = new System.Drawing.Size(94, 24);
            this.label5.TabIndex = 82;
            this.label5.Text = "EV TYPE";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.LightSalmon;
            this.label3.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.label3.Size = new System.Drawing.Size(94, 24);
            this.label3.TabIndex = 80;
            this.label3.Text = "EV CODE";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_saveMeta
            // 
            this.btn_saveMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Starts disabled; only the TextChanged handlers enable it once ib_formLoading is
            // false. TabStop is false on all three buttons, so Tab never focuses them.
            this.btn_saveMeta.Enabled = false;
            this.btn_saveMeta.Location = new System.Drawing.Point(101, 445);
            this.btn_saveMeta.Name = "btn_saveMeta";
            this.btn_saveMeta.Size = new System.Drawing.Size(117, 24);
            this.btn_saveMeta.TabIndex = 88;
            this.btn_saveMeta.TabStop = false;
            // A single & marks a mnemonic in WinForms text, so the doubled ampersand shows as one
            // literal "&".
            this.btn_saveMeta.Text = "SAVE && CLOSE";
            this.btn_saveMeta.UseVisualStyleBackColor = true;
            this.btn_saveMeta.Click += new System.EventHandler(this.btn_saveMeta_Click);
            // 
            // btn_cancelMeta
            // 
            this.btn_cancelMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Starts disabled for the same reason as Save & Close, and btn_cancelMeta_Click
            // disables it again after restoring.
            this.btn_cancelMeta.Enabled = false;
            this.btn_cancelMeta.Location = new System.Drawing.Point(282, 445);
            this.btn_cancelMeta.Name = "btn_cancelMeta";
            this.btn_cancelMeta.Size = new System.Drawing.Size(81, 24);
            this.btn_cancelMeta.TabIndex = 89;
            this.btn_cancelMeta.TabStop = false;
            this.btn_cancelMeta.Text = "RESET";
            this.btn_cancelMeta.UseVisualStyleBackColor = true;
            this.btn_cancelMeta.Click += new System.EventHandler(this.btn_cancelMeta_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btn_cancelMeta);
            this.panel1.Controls.Add(this.btn_saveMeta);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            // Equal minimum and maximum sizes fix the panel at 610 x 482, so its Right anchor
            // cannot stretch it. The Bottom/Right anchored buttons inside it therefore stay where
            // they are placed.
            this.panel1.MaximumSize = new System.Drawing.Size(610, 482);
            this.panel1.MinimumSize = new System.Drawing.Size(610, 482);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 482);
            this.panel1.TabIndex = 107;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Always enabled, unlike the two meta buttons, because closing needs no prior edit.
            this.btn_close.Location = new System.Drawing.Point(423, 445);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(81, 24);
            this.btn_close.TabIndex = 99;
            this.btn_close.TabStop = false;
            this.btn_close.Text = "CLOSE";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // w_navEditEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The panel covers the entire client area from (0, 0).
            this.ClientSize = new System.Drawing.Size(611, 481);
            // Controls added earlier sit higher in the z-order. gb_nav is added before the
            // full-size panel1, so it is drawn in front of it; reversing these two lines would
            // hide the record labels behind the panel.
            this.Controls.Add(this.gb_nav);
            this.Controls.Add(this.panel1);
            // The form icon is read from the resources under the designer's "$this.Icon" key.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_navEditEvent";
            this.Text = "PelnoVo Player - NAV RECORD EDIT";
            // Subscribing Load here is what makes w_navEditEvent_Load fill the controls when the
            // form is first shown.
            this.Load += new System.EventHandler(this.w_navEditEvent_Load);
            // Each container resumes without an immediate layout pass, followed by an explicit
            // PerformLayout where one is needed.
            this.gb_nav.ResumeLayout(false);
            this.gb_nav.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The container is disposed only for an explicit dispose and only when it exists.
            // base.Dispose then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion
    } //class
} //namespace
