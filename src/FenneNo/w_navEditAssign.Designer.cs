namespace PelnoVo.FenneNo
{
    partial class w_navEditAssign
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "001",
            "2024-08-01",
            "110102",
            "AUX",
            "My Favourite Token Name"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "002",
            "2024-0801",
            "110102",
            "CENTRE",
            "My Favourite Token Name"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "001",
            "2024-0801",
            "110102",
            "My Favourite Token Name",
            "AUX, CENTRE, PORT, STBD"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_navEditAssign));
            this.lv_mediaList = new System.Windows.Forms.ListView();
            this.ch_mf_idx = new System.Windows.Forms.ColumnHeader();
            this.ch_mf_date = new System.Windows.Forms.ColumnHeader();
            this.ch_mf_time = new System.Windows.Forms.ColumnHeader();
            this.ch_mf_channel = new System.Windows.Forms.ColumnHeader();
            this.ch_mf_template = new System.Windows.Forms.ColumnHeader();
            this.btn_selectFolder = new System.Windows.Forms.Button();
            this.lv_groups = new System.Windows.Forms.ListView();
            this.ch_mg_idx = new System.Windows.Forms.ColumnHeader();
            this.ch_cg_date = new System.Windows.Forms.ColumnHeader();
            this.ch_cg_time = new System.Windows.Forms.ColumnHeader();
            this.ch_cg_template = new System.Windows.Forms.ColumnHeader();
            this.ch_cg_channels = new System.Windows.Forms.ColumnHeader();
            this.ch_cg_timestamp = new System.Windows.Forms.ColumnHeader();
            this.st_mediaFiles = new System.Windows.Forms.Label();
            this.st_mediaGroups = new System.Windows.Forms.Label();
            this.btn_scan = new System.Windows.Forms.Button();
            this.sle_mediaFolder = new System.Windows.Forms.TextBox();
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
            this.btn_editNav = new System.Windows.Forms.Button();
            this.btn_saveNav = new System.Windows.Forms.Button();
            this.btn_cancelNav = new System.Windows.Forms.Button();
            this.st_navGroup = new System.Windows.Forms.Label();
            this.stl_mediaGroup = new System.Windows.Forms.Label();
            this.stl_navGroup = new System.Windows.Forms.Label();
            this.st_mediaGroup = new System.Windows.Forms.Label();
            this.st_mediaFile = new System.Windows.Forms.Label();
            this.stl_mediaFile = new System.Windows.Forms.Label();
            this.st_inPoint = new System.Windows.Forms.Label();
            this.stl_inPoint = new System.Windows.Forms.Label();
            this.st_mTimestamp = new System.Windows.Forms.Label();
            this.stl_mTimestamp = new System.Windows.Forms.Label();
            this.btn_useSelectedMedia = new System.Windows.Forms.Button();
            this.gb_nav = new System.Windows.Forms.GroupBox();
            this.st_navMediaTCin = new System.Windows.Forms.Label();
            this.stl_navMediaGroup = new System.Windows.Forms.Label();
            this.stl_navMediaTCin = new System.Windows.Forms.Label();
            this.st_navMediaGroup = new System.Windows.Forms.Label();
            this.btn_cancelMedia = new System.Windows.Forms.Button();
            this.btn_saveMedia = new System.Windows.Forms.Button();
            this.gb_media = new System.Windows.Forms.GroupBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_clearMedia = new System.Windows.Forms.Button();
            this.stl_mediaChannels = new System.Windows.Forms.Label();
            this.st_mediaChannels = new System.Windows.Forms.Label();
            this.btn_findTCIN = new System.Windows.Forms.Button();
            this.st_findTCin = new System.Windows.Forms.Label();
            this.stl_findTCin = new System.Windows.Forms.Label();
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
            this.gb_nav.SuspendLayout();
            this.gb_media.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_mediaList
            // 
            this.lv_mediaList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            listViewItem1,
            listViewItem2});
            this.lv_mediaList.Location = new System.Drawing.Point(12, 350);
            this.lv_mediaList.MultiSelect = false;
            this.lv_mediaList.Name = "lv_mediaList";
            this.lv_mediaList.Size = new System.Drawing.Size(426, 456);
            this.lv_mediaList.TabIndex = 0;
            this.lv_mediaList.TabStop = false;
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
            this.btn_selectFolder.Image = global::PelnoVo.FenneNo.Properties.Resources.open_icon_16x16px;
            this.btn_selectFolder.Location = new System.Drawing.Point(415, 319);
            this.btn_selectFolder.MaximumSize = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.MinimumSize = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.Name = "btn_selectFolder";
            this.btn_selectFolder.Size = new System.Drawing.Size(23, 23);
            this.btn_selectFolder.TabIndex = 0;
            this.btn_selectFolder.TabStop = false;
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
            listViewItem3});
            this.lv_groups.Location = new System.Drawing.Point(444, 350);
            this.lv_groups.MultiSelect = false;
            this.lv_groups.Name = "lv_groups";
            this.lv_groups.Size = new System.Drawing.Size(745, 456);
            this.lv_groups.TabIndex = 1;
            this.lv_groups.UseCompatibleStateImageBehavior = false;
            this.lv_groups.View = System.Windows.Forms.View.Details;
            this.lv_groups.SelectedIndexChanged += new System.EventHandler(this.lv_groups_SelectedIndexChanged);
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
            this.ch_cg_template.Width = 319;
            // 
            // ch_cg_channels
            // 
            this.ch_cg_channels.Text = "CHANNELS";
            this.ch_cg_channels.Width = 172;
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
            this.st_mediaFiles.Location = new System.Drawing.Point(15, 293);
            this.st_mediaFiles.Name = "st_mediaFiles";
            this.st_mediaFiles.Size = new System.Drawing.Size(122, 20);
            this.st_mediaFiles.TabIndex = 4;
            this.st_mediaFiles.Text = "MEDIA FILES";
            // 
            // st_mediaGroups
            // 
            this.st_mediaGroups.AutoSize = true;
            this.st_mediaGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mediaGroups.Location = new System.Drawing.Point(450, 292);
            this.st_mediaGroups.Name = "st_mediaGroups";
            this.st_mediaGroups.Size = new System.Drawing.Size(147, 20);
            this.st_mediaGroups.TabIndex = 4;
            this.st_mediaGroups.Text = "MEDIA GROUPS";
            // 
            // btn_scan
            // 
            this.btn_scan.Image = global::PelnoVo.FenneNo.Properties.Resources.buttonEdit;
            this.btn_scan.Location = new System.Drawing.Point(321, 291);
            this.btn_scan.Name = "btn_scan";
            this.btn_scan.Size = new System.Drawing.Size(115, 24);
            this.btn_scan.TabIndex = 0;
            this.btn_scan.TabStop = false;
            this.btn_scan.Text = "SCAN FOLDER";
            this.btn_scan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_scan.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_scan.UseVisualStyleBackColor = true;
            this.btn_scan.Visible = false;
            this.btn_scan.Click += new System.EventHandler(this.btn_scan_Click);
            // 
            // sle_mediaFolder
            // 
            this.sle_mediaFolder.BackColor = System.Drawing.SystemColors.Window;
            this.sle_mediaFolder.Location = new System.Drawing.Point(12, 321);
            this.sle_mediaFolder.MinimumSize = new System.Drawing.Size(100, 23);
            this.sle_mediaFolder.Name = "sle_mediaFolder";
            this.sle_mediaFolder.ReadOnly = true;
            this.sle_mediaFolder.Size = new System.Drawing.Size(397, 20);
            this.sle_mediaFolder.TabIndex = 0;
            this.sle_mediaFolder.TabStop = false;
            this.sle_mediaFolder.TextChanged += new System.EventHandler(this.sle_mediaFolder_TextChanged);
            // 
            // stl_date
            // 
            this.stl_date.AutoSize = true;
            this.stl_date.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_date.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // btn_editNav
            // 
            this.btn_editNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_editNav.Location = new System.Drawing.Point(494, 45);
            this.btn_editNav.Name = "btn_editNav";
            this.btn_editNav.Size = new System.Drawing.Size(81, 24);
            this.btn_editNav.TabIndex = 0;
            this.btn_editNav.TabStop = false;
            this.btn_editNav.Text = "EDIT";
            this.btn_editNav.UseVisualStyleBackColor = true;
            this.btn_editNav.Click += new System.EventHandler(this.btn_editNav_Click);
            // 
            // btn_saveNav
            // 
            this.btn_saveNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_saveNav.Location = new System.Drawing.Point(494, 75);
            this.btn_saveNav.Name = "btn_saveNav";
            this.btn_saveNav.Size = new System.Drawing.Size(81, 24);
            this.btn_saveNav.TabIndex = 0;
            this.btn_saveNav.TabStop = false;
            this.btn_saveNav.Text = "SAVE";
            this.btn_saveNav.UseVisualStyleBackColor = true;
            this.btn_saveNav.Click += new System.EventHandler(this.btn_saveNav_Click);
            // 
            // btn_cancelNav
            // 
            this.btn_cancelNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancelNav.Location = new System.Drawing.Point(494, 105);
            this.btn_cancelNav.Name = "btn_cancelNav";
            this.btn_cancelNav.Size = new System.Drawing.Size(81, 24);
            this.btn_cancelNav.TabIndex = 0;
            this.btn_cancelNav.TabStop = false;
            this.btn_cancelNav.Text = "CANCEL";
            this.btn_cancelNav.UseVisualStyleBackColor = true;
            this.btn_cancelNav.Click += new System.EventHandler(this.btn_cancelNav_Click);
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
            // stl_mediaGroup
            // 
            this.stl_mediaGroup.AutoSize = true;
            this.stl_mediaGroup.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_mediaGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_mediaGroup.Location = new System.Drawing.Point(6, 21);
            this.stl_mediaGroup.Name = "stl_mediaGroup";
            this.stl_mediaGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_mediaGroup.Size = new System.Drawing.Size(134, 24);
            this.stl_mediaGroup.TabIndex = 88;
            this.stl_mediaGroup.Text = "MEDIA GROUP";
            this.stl_mediaGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_navGroup
            // 
            this.stl_navGroup.AutoSize = true;
            this.stl_navGroup.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_navGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_navGroup.Location = new System.Drawing.Point(36, 211);
            this.stl_navGroup.Name = "stl_navGroup";
            this.stl_navGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_navGroup.Size = new System.Drawing.Size(84, 24);
            this.stl_navGroup.TabIndex = 88;
            this.stl_navGroup.Text = "NAVGRP";
            this.stl_navGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_mediaGroup
            // 
            this.st_mediaGroup.AutoSize = true;
            this.st_mediaGroup.BackColor = System.Drawing.Color.Aquamarine;
            this.st_mediaGroup.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mediaGroup.Location = new System.Drawing.Point(146, 21);
            this.st_mediaGroup.MinimumSize = new System.Drawing.Size(40, 24);
            this.st_mediaGroup.Name = "st_mediaGroup";
            this.st_mediaGroup.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_mediaGroup.Size = new System.Drawing.Size(40, 24);
            this.st_mediaGroup.TabIndex = 89;
            this.st_mediaGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_mediaFile
            // 
            this.st_mediaFile.AutoSize = true;
            this.st_mediaFile.BackColor = System.Drawing.Color.Aquamarine;
            this.st_mediaFile.Font = new System.Drawing.Font("Lucida Console", 10F);
            this.st_mediaFile.Location = new System.Drawing.Point(146, 54);
            this.st_mediaFile.MinimumSize = new System.Drawing.Size(440, 24);
            this.st_mediaFile.Name = "st_mediaFile";
            this.st_mediaFile.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_mediaFile.Size = new System.Drawing.Size(440, 24);
            this.st_mediaFile.TabIndex = 91;
            this.st_mediaFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_mediaFile
            // 
            this.stl_mediaFile.AutoSize = true;
            this.stl_mediaFile.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_mediaFile.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_mediaFile.Location = new System.Drawing.Point(36, 54);
            this.stl_mediaFile.Name = "stl_mediaFile";
            this.stl_mediaFile.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_mediaFile.Size = new System.Drawing.Size(104, 24);
            this.stl_mediaFile.TabIndex = 90;
            this.stl_mediaFile.Text = "BASEFILE";
            this.stl_mediaFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_inPoint
            // 
            this.st_inPoint.AutoSize = true;
            this.st_inPoint.BackColor = System.Drawing.Color.Aquamarine;
            this.st_inPoint.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_inPoint.Location = new System.Drawing.Point(146, 122);
            this.st_inPoint.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_inPoint.Name = "st_inPoint";
            this.st_inPoint.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_inPoint.Size = new System.Drawing.Size(140, 24);
            this.st_inPoint.TabIndex = 93;
            this.st_inPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_inPoint
            // 
            this.stl_inPoint.AutoSize = true;
            this.stl_inPoint.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_inPoint.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_inPoint.Location = new System.Drawing.Point(66, 122);
            this.stl_inPoint.Name = "stl_inPoint";
            this.stl_inPoint.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_inPoint.Size = new System.Drawing.Size(74, 24);
            this.stl_inPoint.TabIndex = 92;
            this.stl_inPoint.Text = "TC-IN";
            this.stl_inPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_mTimestamp
            // 
            this.st_mTimestamp.AutoSize = true;
            this.st_mTimestamp.BackColor = System.Drawing.Color.Aquamarine;
            this.st_mTimestamp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mTimestamp.Location = new System.Drawing.Point(146, 88);
            this.st_mTimestamp.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_mTimestamp.Name = "st_mTimestamp";
            this.st_mTimestamp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_mTimestamp.Size = new System.Drawing.Size(140, 24);
            this.st_mTimestamp.TabIndex = 95;
            this.st_mTimestamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stl_mTimestamp
            // 
            this.stl_mTimestamp.AutoSize = true;
            this.stl_mTimestamp.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_mTimestamp.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_mTimestamp.Location = new System.Drawing.Point(6, 88);
            this.stl_mTimestamp.Name = "stl_mTimestamp";
            this.stl_mTimestamp.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_mTimestamp.Size = new System.Drawing.Size(134, 24);
            this.stl_mTimestamp.TabIndex = 94;
            this.stl_mTimestamp.Text = "M-TIMESTAMP";
            this.stl_mTimestamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_useSelectedMedia
            // 
            this.btn_useSelectedMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_useSelectedMedia.Enabled = false;
            this.btn_useSelectedMedia.Image = global::PelnoVo.FenneNo.Properties.Resources.tick;
            this.btn_useSelectedMedia.Location = new System.Drawing.Point(977, 316);
            this.btn_useSelectedMedia.Name = "btn_useSelectedMedia";
            this.btn_useSelectedMedia.Size = new System.Drawing.Size(212, 26);
            this.btn_useSelectedMedia.TabIndex = 0;
            this.btn_useSelectedMedia.TabStop = false;
            this.btn_useSelectedMedia.Text = "USE SELECTED MEDIA GROUP";
            this.btn_useSelectedMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_useSelectedMedia.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_useSelectedMedia.UseVisualStyleBackColor = true;
            this.btn_useSelectedMedia.Click += new System.EventHandler(this.btn_useSelectedMedia_Click);
            // 
            // gb_nav
            // 
            this.gb_nav.BackColor = System.Drawing.SystemColors.ControlDark;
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
            this.gb_nav.Controls.Add(this.btn_cancelNav);
            this.gb_nav.Controls.Add(this.stl_date);
            this.gb_nav.Controls.Add(this.btn_saveNav);
            this.gb_nav.Controls.Add(this.stl_navGroup);
            this.gb_nav.Controls.Add(this.btn_editNav);
            this.gb_nav.Controls.Add(this.stl_index);
            this.gb_nav.Controls.Add(this.st_time);
            this.gb_nav.Controls.Add(this.stl_time);
            this.gb_nav.Controls.Add(this.st_timestamp);
            this.gb_nav.Controls.Add(this.stl_timestamp);
            this.gb_nav.Controls.Add(this.st_navIndex);
            this.gb_nav.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_nav.Location = new System.Drawing.Point(12, 10);
            this.gb_nav.Name = "gb_nav";
            this.gb_nav.Size = new System.Drawing.Size(581, 271);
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
            // btn_cancelMedia
            // 
            this.btn_cancelMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancelMedia.Enabled = false;
            this.btn_cancelMedia.Location = new System.Drawing.Point(499, 122);
            this.btn_cancelMedia.Name = "btn_cancelMedia";
            this.btn_cancelMedia.Size = new System.Drawing.Size(81, 24);
            this.btn_cancelMedia.TabIndex = 0;
            this.btn_cancelMedia.TabStop = false;
            this.btn_cancelMedia.Text = "RESET";
            this.btn_cancelMedia.UseVisualStyleBackColor = true;
            this.btn_cancelMedia.Click += new System.EventHandler(this.btn_cancelMedia_Click);
            // 
            // btn_saveMedia
            // 
            this.btn_saveMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_saveMedia.Enabled = false;
            this.btn_saveMedia.Location = new System.Drawing.Point(368, 122);
            this.btn_saveMedia.Name = "btn_saveMedia";
            this.btn_saveMedia.Size = new System.Drawing.Size(117, 24);
            this.btn_saveMedia.TabIndex = 0;
            this.btn_saveMedia.TabStop = false;
            this.btn_saveMedia.Text = "SAVE && CLOSE";
            this.btn_saveMedia.UseVisualStyleBackColor = true;
            this.btn_saveMedia.Click += new System.EventHandler(this.btn_saveMedia_Click);
            // 
            // gb_media
            // 
            this.gb_media.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gb_media.Controls.Add(this.btn_close);
            this.gb_media.Controls.Add(this.btn_clearMedia);
            this.gb_media.Controls.Add(this.stl_mediaChannels);
            this.gb_media.Controls.Add(this.st_mediaChannels);
            this.gb_media.Controls.Add(this.btn_saveMedia);
            this.gb_media.Controls.Add(this.btn_cancelMedia);
            this.gb_media.Controls.Add(this.stl_mediaGroup);
            this.gb_media.Controls.Add(this.st_mTimestamp);
            this.gb_media.Controls.Add(this.st_mediaGroup);
            this.gb_media.Controls.Add(this.stl_mTimestamp);
            this.gb_media.Controls.Add(this.stl_mediaFile);
            this.gb_media.Controls.Add(this.st_inPoint);
            this.gb_media.Controls.Add(this.st_mediaFile);
            this.gb_media.Controls.Add(this.stl_inPoint);
            this.gb_media.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_media.Location = new System.Drawing.Point(603, 119);
            this.gb_media.Name = "gb_media";
            this.gb_media.Size = new System.Drawing.Size(594, 162);
            this.gb_media.TabIndex = 0;
            this.gb_media.TabStop = false;
            this.gb_media.Text = "MEDIA GROUP ASSIGNMENT";
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(499, 90);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(81, 24);
            this.btn_close.TabIndex = 99;
            this.btn_close.TabStop = false;
            this.btn_close.Text = "CLOSE";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_clearMedia
            // 
            this.btn_clearMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clearMedia.Enabled = false;
            this.btn_clearMedia.Location = new System.Drawing.Point(368, 90);
            this.btn_clearMedia.Name = "btn_clearMedia";
            this.btn_clearMedia.Size = new System.Drawing.Size(117, 24);
            this.btn_clearMedia.TabIndex = 98;
            this.btn_clearMedia.TabStop = false;
            this.btn_clearMedia.Text = "CLEAR && CLOSE";
            this.btn_clearMedia.UseVisualStyleBackColor = true;
            this.btn_clearMedia.Click += new System.EventHandler(this.btn_clearMedia_Click);
            // 
            // stl_mediaChannels
            // 
            this.stl_mediaChannels.AutoSize = true;
            this.stl_mediaChannels.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_mediaChannels.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_mediaChannels.Location = new System.Drawing.Point(296, 21);
            this.stl_mediaChannels.Name = "stl_mediaChannels";
            this.stl_mediaChannels.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_mediaChannels.Size = new System.Drawing.Size(104, 24);
            this.stl_mediaChannels.TabIndex = 96;
            this.stl_mediaChannels.Text = "CHANNELS";
            this.stl_mediaChannels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // st_mediaChannels
            // 
            this.st_mediaChannels.AutoSize = true;
            this.st_mediaChannels.BackColor = System.Drawing.Color.Aquamarine;
            this.st_mediaChannels.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_mediaChannels.Location = new System.Drawing.Point(406, 21);
            this.st_mediaChannels.MinimumSize = new System.Drawing.Size(180, 24);
            this.st_mediaChannels.Name = "st_mediaChannels";
            this.st_mediaChannels.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_mediaChannels.Size = new System.Drawing.Size(180, 24);
            this.st_mediaChannels.TabIndex = 97;
            this.st_mediaChannels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_findTCIN
            // 
            this.btn_findTCIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_findTCIN.Image = global::PelnoVo.FenneNo.Properties.Resources.searchFind;
            this.btn_findTCIN.Location = new System.Drawing.Point(444, 315);
            this.btn_findTCIN.Name = "btn_findTCIN";
            this.btn_findTCIN.Size = new System.Drawing.Size(301, 26);
            this.btn_findTCIN.TabIndex = 0;
            this.btn_findTCIN.TabStop = false;
            this.btn_findTCIN.Text = "FIND NAV TC-IN IN MEDIA USING MPLAYER";
            this.btn_findTCIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_findTCIN.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_findTCIN.UseVisualStyleBackColor = true;
            this.btn_findTCIN.Visible = false;
            this.btn_findTCIN.Click += new System.EventHandler(this.btn_findTCIN_Click);
            // 
            // st_findTCin
            // 
            this.st_findTCin.AutoSize = true;
            this.st_findTCin.BackColor = System.Drawing.Color.Aquamarine;
            this.st_findTCin.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_findTCin.Location = new System.Drawing.Point(831, 316);
            this.st_findTCin.MinimumSize = new System.Drawing.Size(140, 24);
            this.st_findTCin.Name = "st_findTCin";
            this.st_findTCin.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.st_findTCin.Size = new System.Drawing.Size(140, 24);
            this.st_findTCin.TabIndex = 105;
            this.st_findTCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.st_findTCin.Visible = false;
            // 
            // stl_findTCin
            // 
            this.stl_findTCin.AutoSize = true;
            this.stl_findTCin.BackColor = System.Drawing.Color.LightSalmon;
            this.stl_findTCin.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stl_findTCin.Location = new System.Drawing.Point(751, 316);
            this.stl_findTCin.Name = "stl_findTCin";
            this.stl_findTCin.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.stl_findTCin.Size = new System.Drawing.Size(74, 24);
            this.stl_findTCin.TabIndex = 104;
            this.stl_findTCin.Text = "TC-IN";
            this.stl_findTCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stl_findTCin.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.Controls.Add(this.btn_saveMeta);
            this.groupBox1.Controls.Add(this.btn_cancelMeta);
            this.groupBox1.Controls.Add(this.sle_evType);
            this.groupBox1.Controls.Add(this.sle_evCode);
            this.groupBox1.Controls.Add(this.sle_evComment);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(603, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 103);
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
            this.btn_saveMeta.Enabled = false;
            this.btn_saveMeta.Location = new System.Drawing.Point(368, 73);
            this.btn_saveMeta.Name = "btn_saveMeta";
            this.btn_saveMeta.Size = new System.Drawing.Size(117, 24);
            this.btn_saveMeta.TabIndex = 88;
            this.btn_saveMeta.TabStop = false;
            this.btn_saveMeta.Text = "SAVE && CLOSE";
            this.btn_saveMeta.UseVisualStyleBackColor = true;
            this.btn_saveMeta.Click += new System.EventHandler(this.btn_saveMeta_Click);
            // 
            // btn_cancelMeta
            // 
            this.btn_cancelMeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancelMeta.Enabled = false;
            this.btn_cancelMeta.Location = new System.Drawing.Point(499, 73);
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
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1210, 287);
            this.panel1.TabIndex = 107;
            // 
            // w_navEditAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 818);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.st_findTCin);
            this.Controls.Add(this.stl_findTCin);
            this.Controls.Add(this.btn_findTCIN);
            this.Controls.Add(this.gb_media);
            this.Controls.Add(this.gb_nav);
            this.Controls.Add(this.btn_useSelectedMedia);
            this.Controls.Add(this.btn_scan);
            this.Controls.Add(this.st_mediaGroups);
            this.Controls.Add(this.st_mediaFiles);
            this.Controls.Add(this.lv_groups);
            this.Controls.Add(this.btn_selectFolder);
            this.Controls.Add(this.lv_mediaList);
            this.Controls.Add(this.sle_mediaFolder);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(935, 605);
            this.Name = "w_navEditAssign";
            this.Text = "PelnoVo Player - NAV RECORD ADMIN";
            this.Load += new System.EventHandler(this.w_navEditAssign_Load);
            this.gb_nav.ResumeLayout(false);
            this.gb_nav.PerformLayout();
            this.gb_media.ResumeLayout(false);
            this.gb_media.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListView lv_mediaList;
        private System.Windows.Forms.Button btn_selectFolder;
        private System.Windows.Forms.ColumnHeader ch_mf_idx;
        private System.Windows.Forms.ColumnHeader ch_mf_date;
        private System.Windows.Forms.ColumnHeader ch_mf_time;
        private System.Windows.Forms.ColumnHeader ch_mf_channel;
        private System.Windows.Forms.ColumnHeader ch_mf_template;
        private System.Windows.Forms.ListView lv_groups;
        private System.Windows.Forms.ColumnHeader ch_mg_idx;
        private System.Windows.Forms.ColumnHeader ch_cg_date;
        private System.Windows.Forms.ColumnHeader ch_cg_time;
        private System.Windows.Forms.ColumnHeader ch_cg_template;
        private System.Windows.Forms.ColumnHeader ch_cg_channels;
        private System.Windows.Forms.Label st_mediaFiles;
        private System.Windows.Forms.Label st_mediaGroups;
        private System.Windows.Forms.Button btn_scan;
        private System.Windows.Forms.TextBox sle_mediaFolder;
        private System.Windows.Forms.ColumnHeader ch_cg_timestamp;
        private System.Windows.Forms.Label stl_date;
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
        private System.Windows.Forms.Button btn_editNav;
        private System.Windows.Forms.Button btn_saveNav;
        private System.Windows.Forms.Button btn_cancelNav;
        private System.Windows.Forms.Label st_navGroup;
        private System.Windows.Forms.Label stl_mediaGroup;
        private System.Windows.Forms.Label stl_navGroup;
        private System.Windows.Forms.Label st_mediaGroup;
        private System.Windows.Forms.Label st_mediaFile;
        private System.Windows.Forms.Label stl_mediaFile;
        private System.Windows.Forms.Label st_inPoint;
        private System.Windows.Forms.Label stl_inPoint;
        private System.Windows.Forms.Label st_mTimestamp;
        private System.Windows.Forms.Label stl_mTimestamp;
        private System.Windows.Forms.Button btn_useSelectedMedia;
        private System.Windows.Forms.GroupBox gb_nav;
        private System.Windows.Forms.Button btn_cancelMedia;
        private System.Windows.Forms.Button btn_saveMedia;
        private System.Windows.Forms.GroupBox gb_media;
        private System.Windows.Forms.Button btn_findTCIN;
        private System.Windows.Forms.Label st_findTCin;
        private System.Windows.Forms.Label stl_findTCin;
        private System.Windows.Forms.Label stl_mediaChannels;
        private System.Windows.Forms.Label st_mediaChannels;
        private System.Windows.Forms.Label st_navMediaTCin;
        private System.Windows.Forms.Label stl_navMediaGroup;
        private System.Windows.Forms.Label stl_navMediaTCin;
        private System.Windows.Forms.Label st_navMediaGroup;
        private System.Windows.Forms.Button btn_clearMedia;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox sle_evType;
        private System.Windows.Forms.TextBox sle_evCode;
        private System.Windows.Forms.TextBox sle_evComment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_saveMeta;
        private System.Windows.Forms.Button btn_cancelMeta;
        private System.Windows.Forms.Panel panel1;
    }
}
