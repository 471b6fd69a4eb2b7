// Stand-in player: decoding and showing video is a renderer's work, so the picture area is a
// plain blank panel. The dialog shows the file and lets the user pick an in-point in seconds.
using System;
using System.Windows.Forms;

namespace PelnoVo.FenneNo
{
    public class w_mediaPlayer : Form
    {
        /// <summary>
        /// Holds the value passed to the constructor until OK parses the box, so Cancel, or closing
        /// the window, leaves the caller's in-point unchanged.
        /// </summary>
        private double m_inpoint;
        /// <summary>Chosen position in seconds; set by OK only.</summary>
        public double inpoint
        {
            get { return m_inpoint; }
        }

        public w_mediaPlayer(string aFilename, double aInpoint)
        {
            InitializeComponent();
            m_inpoint = aInpoint;
            st_file.Text = aFilename;
            sle_inpoint.Text = aInpoint.ToString();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Both this parse and the ToString in the constructor use the current culture.
                // Text that does not parse, including an empty box, throws and is caught, so the
                // dialog stays open and m_inpoint keeps its earlier value.
                m_inpoint = Convert.ToDouble(sle_inpoint.Text);
            }
            catch
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private Label st_file;
        private Panel panel1;
        private Label stl_inpoint;
        private TextBox sle_inpoint;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// Setting AcceptButton and CancelButton makes Enter run the OK handler and Esc run the
        /// Cancel handler.
        /// </summary>
        private void InitializeComponent()
        {
            st_file = new Label();
            panel1 = new Panel();
            stl_inpoint = new Label();
            sle_inpoint = new TextBox();
            btn_ok = new Button();
            btn_cancel = new Button();
            SuspendLayout();
            st_file.Location = new System.Drawing.Point(12, 9);
            st_file.Size = new System.Drawing.Size(416, 20);
            panel1.BackColor = System.Drawing.Color.Black;
            panel1.Location = new System.Drawing.Point(12, 32);
            panel1.Size = new System.Drawing.Size(416, 234);
            stl_inpoint.Location = new System.Drawing.Point(12, 278);
            stl_inpoint.Size = new System.Drawing.Size(110, 20);
            stl_inpoint.Text = "TC-IN [s]";
            sle_inpoint.Location = new System.Drawing.Point(128, 275);
            sle_inpoint.Size = new System.Drawing.Size(100, 20);
            btn_ok.Location = new System.Drawing.Point(272, 273);
            btn_ok.Size = new System.Drawing.Size(75, 25);
            btn_ok.Text = "OK";
            btn_ok.Click += new EventHandler(btn_ok_Click);
            btn_cancel.Location = new System.Drawing.Point(353, 273);
            btn_cancel.Size = new System.Drawing.Size(75, 25);
            btn_cancel.Text = "CANCEL";
            btn_cancel.Click += new EventHandler(btn_cancel_Click);
            AcceptButton = btn_ok;
            CancelButton = btn_cancel;
            ClientSize = new System.Drawing.Size(440, 310);
            Controls.AddRange(new Control[] { st_file, panel1, stl_inpoint, sle_inpoint, btn_ok, btn_cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "PelnoVo Player - Media Player";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
