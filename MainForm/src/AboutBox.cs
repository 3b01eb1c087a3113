/*
 * A fixed-border dialog, centred on screen and without minimise or maximise, whose version label
 * is filled from the executing assembly in the constructor.
 */
using System;
using System.Windows.Forms;

namespace AboutBox
{
    /// <summary>
    /// About window: the program's name and its assembly version.
    /// </summary>
    public class CysavexID : Form
    {
        public CysavexID()
        {
            InitializeComponent();
            this.VersionLbl.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.ProductLbl = new System.Windows.Forms.Label();
            this.VersionLbl = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProductLbl
            // 
            this.ProductLbl.Location = new System.Drawing.Point(12, 12);
            this.ProductLbl.Size = new System.Drawing.Size(260, 20);
            this.ProductLbl.Name = "ProductLbl";
            this.ProductLbl.Text = "History Extractor";
            // 
            // VersionLbl
            // 
            this.VersionLbl.Location = new System.Drawing.Point(12, 36);
            this.VersionLbl.Size = new System.Drawing.Size(260, 20);
            this.VersionLbl.Name = "VersionLbl";
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(197, 66);
            this.OkBtn.Size = new System.Drawing.Size(75, 26);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Text = "OK";
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CysavexID
            // 
            this.AcceptButton = this.OkBtn;
            this.ClientSize = new System.Drawing.Size(284, 104);
            this.Controls.Add(this.ProductLbl);
            this.Controls.Add(this.VersionLbl);
            this.Controls.Add(this.OkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysavexID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About History Extractor";
            this.ResumeLayout(false);
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Close also ends a modeless Show, which the OK button's DialogResult alone would not.
            Close();
        }

        private System.Windows.Forms.Label ProductLbl;
        private System.Windows.Forms.Label VersionLbl;
        private System.Windows.Forms.Button OkBtn;
    }
}
