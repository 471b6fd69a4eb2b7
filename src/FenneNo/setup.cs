/*
 * Settings dialog that shows two options, always-on-top and allow-resize, lets the user edit them,
 * and writes them back into the options object passed to its constructor. cf_reset copies option
 * values into the checkboxes. The CheckedChanged handlers set ib_dirty once loading is over.
 * cf_apply copies the checkboxes back and calls saveREG. The Close button and the FormClosing
 * event both ask about unapplied changes, and each path clears ib_dirty before closing so the
 * question is asked only once.
 */
using System;
using System.Windows.Forms;
using PelnoVo;

namespace PelnoVo.FenneNo
{
    public class setup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Form       m_parentForm;
        private PelnoVoLicenseInfo                m_licenseInfo;
        private string                          is_encoderIdent = "";
        private bool                            ib_firstLoad = true;
        /// <summary>
        /// Starts true so that CheckedChanged events raised by InitializeComponent and by the first
        /// cf_reset do not mark the form dirty; setup_Load clears it.
        /// </summary>
        private bool                            ib_formLoading = true;
        /// <summary>
        /// True when a checkbox changed since the last reset or apply; it decides whether the
        /// unsaved-changes prompts appear.
        /// </summary>
        private bool                            ib_dirty;
        private dvrOptions                      ix_options;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button cb_apply;
        private System.Windows.Forms.Button cb_reset;
        private System.Windows.Forms.Button cb_close;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbx_alwaysOnTop;
        private System.Windows.Forms.CheckBox cbx_allowResize;
        private System.Windows.Forms.Button cb_licensing;

        /// <summary>
        /// Stores the caller's options and license objects; a later apply writes into ix_options.
        /// </summary>
        public setup(ref dvrOptions a_options, ref PelnoVoLicenseInfo a_licenseInfo, Form aParent)
        {
            ix_options = a_options;
            m_parentForm = aParent;
            m_licenseInfo = a_licenseInfo;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cb_close.Focus();
        }

        private void setup_Load(object sender, System.EventArgs e)
        {
            PelnoVoLicense license = new PelnoVoLicense();

            // Fills the checkboxes while ib_formLoading is still true, so the form opens with no
            // pending edits.
            cf_reset();

            ib_formLoading = false;
            ib_firstLoad   = false;
        }

        /// <summary>
        /// Runs for every close, including the title-bar button; Yes applies, No discards, and
        /// Cancel keeps the form open by setting e.Cancel.
        /// </summary>
        private void setup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            cb_close.Focus();

            if (ib_dirty)
            {
                DialogResult myResult = MessageBox.Show("You have made changes which have not yet been applied\n\nDo you want to SaveChanges(Yes) QuitWithoutSaving(No) or Cancel", "UNSAVED CHANGES", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                switch (myResult)
                {
                    case DialogResult.Yes:
                        cf_apply();
                        break;

                    case DialogResult.No:
                        ib_dirty = false;
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the checkbox states into the options and persists them only when something
        /// changed, and clears ib_dirty so FormClosing does not prompt again. It returns true on
        /// every path, so the Apply button always closes the form.
        /// </summary>
        private bool cf_apply()
        {
            bool doClose = true;

            if (ib_dirty)
            {
                ix_options.alwaysOnTop = cbx_alwaysOnTop.Checked;
                ix_options.allowResize = cbx_allowResize.Checked;
                ix_options.saveREG();
                ib_dirty = false;
                return doClose;                
            }

            return doClose;
        }

        /// <summary>
        /// Discards edits by reloading both checkboxes from ix_options, and always returns true.
        /// </summary>
        private bool cf_reset()
        {
            PelnoVoLicense license = new PelnoVoLicense();

            cbx_alwaysOnTop.Checked = ix_options.gb_alwaysOnTop;

            if (ix_options.allowResize)
            {
                cbx_allowResize.Checked = true;
            }
            else
            {
                cbx_allowResize.Checked = false;
            }

            // Must stay after the assignments above: once loading is over they raise
            // CheckedChanged, which sets ib_dirty, and this line clears it again.
            ib_dirty = false;

            return true;
        }

        private void cb_apply_Click(object sender, System.EventArgs e)
        {
            if (cf_apply())
            {
                Close();
            }
        }

        private void cb_reset_Click(object sender, System.EventArgs e)
        {
            cf_reset();
        }

        /// <summary>
        /// Prompts only when edits are pending. Yes applies and then closes. No clears ib_dirty
        /// first so that FormClosing does not ask a second time. Cancel leaves the form open.
        /// </summary>
        private void cb_close_Click(object sender, System.EventArgs e)
        {
            cb_close.Focus();

            if (ib_dirty)
            {
                DialogResult myResult = MessageBox.Show("You have made changes which have not yet been applied\n\nDo you want to SaveChanges(Yes) QuitWithoutSaving(No) or Cancel", "UNSAVED CHANGES", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                switch (myResult)
                {
                    case DialogResult.Yes:
                        cf_apply();
                        Close();
                        break;

                    case DialogResult.No:
                        ib_dirty = false;
                        Close();
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Shows a read-only summary of the license fields passed in at construction.
        /// </summary>
        private void cb_licensing_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show((m_licenseInfo.productIsLicensed ? "LICENSED" : "NOT LICENSED")
                + "\n\nUnit serial: " + m_licenseInfo.unitSerial
                + "\nUSB serial: " + m_licenseInfo.USBserialNumber
                + "\nLicence file: " + m_licenseInfo.licenseFile, "LICENSING");
        }

        /// <summary>
        /// Changes made while the form is still loading are programmatic and do not count as edits.
        /// </summary>
        private void cbx_alwaysOnTop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!ib_formLoading)
            {
                ib_dirty = true;
            }
        }

        /// <summary>
        /// Follows the same rule as the always-on-top checkbox.
        /// </summary>
        private void cbx_allowResize_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!ib_formLoading)
            {
                ib_dirty = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(setup));
            this.cb_apply = new System.Windows.Forms.Button();
            this.cb_reset = new System.Windows.Forms.Button();
            this.cb_close = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbx_allowResize = new System.Windows.Forms.CheckBox();
            this.cbx_alwaysOnTop = new System.Windows.Forms.CheckBox();
            this.cb_licensing = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_apply
            // 
            this.cb_apply.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cb_apply.Location = new System.Drawing.Point(178, 299);
            this.cb_apply.Name = "cb_apply";
            this.cb_apply.Size = new System.Drawing.Size(75, 23);
            this.cb_apply.TabIndex = 50;
            this.cb_apply.Text = "APPLY";
            this.cb_apply.UseVisualStyleBackColor = false;
            this.cb_apply.Click += new System.EventHandler(this.cb_apply_Click);
            // 
            // cb_reset
            // 
            this.cb_reset.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cb_reset.Location = new System.Drawing.Point(336, 299);
            this.cb_reset.Name = "cb_reset";
            this.cb_reset.Size = new System.Drawing.Size(75, 23);
            this.cb_reset.TabIndex = 60;
            this.cb_reset.Text = "RESET";
            this.cb_reset.UseVisualStyleBackColor = false;
            this.cb_reset.Click += new System.EventHandler(this.cb_reset_Click);
            // 
            // cb_close
            // 
            this.cb_close.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cb_close.Location = new System.Drawing.Point(489, 299);
            this.cb_close.Name = "cb_close";
            this.cb_close.Size = new System.Drawing.Size(75, 23);
            this.cb_close.TabIndex = 55;
            this.cb_close.Text = "CLOSE";
            this.cb_close.UseVisualStyleBackColor = false;
            this.cb_close.Click += new System.EventHandler(this.cb_close_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbx_allowResize);
            this.groupBox3.Controls.Add(this.cbx_alwaysOnTop);
            this.groupBox3.Controls.Add(this.cb_licensing);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(419, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 170);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "OPTIONS";
            // 
            // cbx_allowResize
            // 
            this.cbx_allowResize.AutoSize = true;
            this.cbx_allowResize.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbx_allowResize.ForeColor = System.Drawing.Color.Black;
            this.cbx_allowResize.Location = new System.Drawing.Point(11, 49);
            this.cbx_allowResize.MinimumSize = new System.Drawing.Size(220, 17);
            this.cbx_allowResize.Name = "cbx_allowResize";
            this.cbx_allowResize.Size = new System.Drawing.Size(220, 17);
            this.cbx_allowResize.TabIndex = 1;
            this.cbx_allowResize.Text = "ALLOW RESIZE";
            this.cbx_allowResize.UseVisualStyleBackColor = true;
            this.cbx_allowResize.CheckedChanged += new System.EventHandler(this.cbx_allowResize_CheckedChanged);
            // 
            // cbx_alwaysOnTop
            // 
            this.cbx_alwaysOnTop.AutoSize = true;
            this.cbx_alwaysOnTop.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbx_alwaysOnTop.Checked = true;
            this.cbx_alwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_alwaysOnTop.ForeColor = System.Drawing.Color.Black;
            this.cbx_alwaysOnTop.Location = new System.Drawing.Point(11, 25);
            this.cbx_alwaysOnTop.MinimumSize = new System.Drawing.Size(220, 17);
            this.cbx_alwaysOnTop.Name = "cbx_alwaysOnTop";
            this.cbx_alwaysOnTop.Size = new System.Drawing.Size(220, 17);
            this.cbx_alwaysOnTop.TabIndex = 0;
            this.cbx_alwaysOnTop.Text = "ALWAYS ON TOP";
            this.cbx_alwaysOnTop.UseVisualStyleBackColor = true;
            this.cbx_alwaysOnTop.CheckedChanged += new System.EventHandler(this.cbx_alwaysOnTop_CheckedChanged);
            // 
            // cb_licensing
            // 
            this.cb_licensing.ForeColor = System.Drawing.Color.Black;
            this.cb_licensing.Location = new System.Drawing.Point(80, 121);
            this.cb_licensing.Name = "cb_licensing";
            this.cb_licensing.Size = new System.Drawing.Size(86, 23);
            this.cb_licensing.TabIndex = 3;
            this.cb_licensing.Text = "LICENSING";
            this.cb_licensing.UseVisualStyleBackColor = true;
            this.cb_licensing.Click += new System.EventHandler(this.cb_licensing_Click);
            // 
            // setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(705, 439);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cb_close);
            this.Controls.Add(this.cb_reset);
            this.Controls.Add(this.cb_apply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "setup";
            this.Text = "PelnoVo Marine VideoPlayer : Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.setup_FormClosing);
            this.Load += new System.EventHandler(this.setup_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
