/*
 * Two check boxes over two private flags. The Shown handler copies the flags into the boxes, the
 * OK handler copies them back, and Cancel returns without copying.
 */
using System;
using System.Windows.Forms;

namespace MainForm
{
    /// <summary>
    /// Caller sets the properties, shows the dialog and reads them back afterwards; they change
    /// only when OK is pressed.
    /// </summary>
    public class DownloadSettingsForm : Form
    {
        private bool bCompleteMenuFlow;
        private bool bMenuResultDecimal;

        public DownloadSettingsForm()
        {
            InitializeComponent();
        }

        public bool CompleteMenuFlow
        {
            set { this.bCompleteMenuFlow = value; }
            get { return this.bCompleteMenuFlow; }
        }

        public bool MenuResultDecimal
        {
            set { this.bMenuResultDecimal = value; }
            get { return this.bMenuResultDecimal; }
        }

        /// <summary>
        /// This is done on Shown rather than in the constructor, so values set between construction
        /// and ShowDialog appear in the boxes.
        /// </summary>
        private void DownloadSettingsForm_Shown(object sender, EventArgs e)
        {
            CompleteMenuFlowCheck.Checked = this.bCompleteMenuFlow;
            MenuResultDecimalCheck.Checked = this.bMenuResultDecimal;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // This runs before ShowDialog returns, because OkBtn's DialogResult closes the form
            // only after the click has been handled.
            this.bCompleteMenuFlow = CompleteMenuFlowCheck.Checked;
            this.bMenuResultDecimal = MenuResultDecimalCheck.Checked;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadSettingsForm));
            this.CompleteMenuFlowCheck = new System.Windows.Forms.CheckBox();
            this.MenuResultDecimalCheck = new System.Windows.Forms.CheckBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CompleteMenuFlowCheck
            // 
            this.CompleteMenuFlowCheck.Location = new System.Drawing.Point(12, 12);
            this.CompleteMenuFlowCheck.Size = new System.Drawing.Size(300, 20);
            this.CompleteMenuFlowCheck.Name = "CompleteMenuFlowCheck";
            resources.ApplyResources(this.CompleteMenuFlowCheck, "CompleteMenuFlowCheck");
            // 
            // MenuResultDecimalCheck
            // 
            this.MenuResultDecimalCheck.Location = new System.Drawing.Point(12, 38);
            this.MenuResultDecimalCheck.Size = new System.Drawing.Size(300, 20);
            this.MenuResultDecimalCheck.Name = "MenuResultDecimalCheck";
            resources.ApplyResources(this.MenuResultDecimalCheck, "MenuResultDecimalCheck");
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(156, 70);
            this.OkBtn.Size = new System.Drawing.Size(75, 26);
            this.OkBtn.Name = "OkBtn";
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(237, 70);
            this.CancelBtn.Size = new System.Drawing.Size(75, 26);
            this.CancelBtn.Name = "CancelBtn";
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // DownloadSettingsForm
            // 
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(324, 108);
            this.Controls.Add(this.CompleteMenuFlowCheck);
            this.Controls.Add(this.MenuResultDecimalCheck);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Shown += new System.EventHandler(this.DownloadSettingsForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox CompleteMenuFlowCheck;
        private System.Windows.Forms.CheckBox MenuResultDecimalCheck;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
