namespace MainForm
{
    partial class CSVSettingsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVSettingsForm));
            this.CSVSettingsExportGroup = new System.Windows.Forms.GroupBox();
            this.MatchItemsCheck = new System.Windows.Forms.CheckBox();
            this.ExportColomnHeaderCheck = new System.Windows.Forms.CheckBox();
            this.ExportRowNoCheck = new System.Windows.Forms.CheckBox();
            this.MenuResultDecimalCheck = new System.Windows.Forms.CheckBox();
            this.EndLineTextBox = new System.Windows.Forms.TextBox();
            this.SeparatorTextBox = new System.Windows.Forms.TextBox();
            this.QuotedCheck = new System.Windows.Forms.CheckBox();
            this.EndOfLineLbl = new System.Windows.Forms.Label();
            this.SeperatorLbl = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.CSVSettingsExportGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CSVSettingsExportGroup
            // 
            this.CSVSettingsExportGroup.Controls.Add(this.MatchItemsCheck);
            this.CSVSettingsExportGroup.Controls.Add(this.ExportColomnHeaderCheck);
            this.CSVSettingsExportGroup.Controls.Add(this.ExportRowNoCheck);
            this.CSVSettingsExportGroup.Controls.Add(this.MenuResultDecimalCheck);
            this.CSVSettingsExportGroup.Controls.Add(this.EndLineTextBox);
            this.CSVSettingsExportGroup.Controls.Add(this.SeparatorTextBox);
            this.CSVSettingsExportGroup.Controls.Add(this.QuotedCheck);
            this.CSVSettingsExportGroup.Controls.Add(this.EndOfLineLbl);
            this.CSVSettingsExportGroup.Controls.Add(this.SeperatorLbl);
            resources.ApplyResources(this.CSVSettingsExportGroup, "CSVSettingsExportGroup");
            this.CSVSettingsExportGroup.Name = "CSVSettingsExportGroup";
            this.CSVSettingsExportGroup.TabStop = false;
            // 
            // MatchItemsCheck
            // 
            resources.ApplyResources(this.MatchItemsCheck, "MatchItemsCheck");
            this.MatchItemsCheck.Name = "MatchItemsCheck";
            this.toolTips.SetToolTip(this.MatchItemsCheck, resources.GetString("MatchItemsCheck.ToolTip"));
            this.MatchItemsCheck.UseVisualStyleBackColor = true;
            // 
            // ExportColomnHeaderCheck
            // 
            resources.ApplyResources(this.ExportColomnHeaderCheck, "ExportColomnHeaderCheck");
            this.ExportColomnHeaderCheck.Name = "ExportColomnHeaderCheck";
            this.toolTips.SetToolTip(this.ExportColomnHeaderCheck, resources.GetString("ExportColomnHeaderCheck.ToolTip"));
            this.ExportColomnHeaderCheck.UseVisualStyleBackColor = true;
            // 
            // ExportRowNoCheck
            // 
            resources.ApplyResources(this.ExportRowNoCheck, "ExportRowNoCheck");
            this.ExportRowNoCheck.Name = "ExportRowNoCheck";
            this.toolTips.SetToolTip(this.ExportRowNoCheck, resources.GetString("ExportRowNoCheck.ToolTip"));
            this.ExportRowNoCheck.UseVisualStyleBackColor = true;
            // 
            // MenuResultDecimalCheck
            // 
            resources.ApplyResources(this.MenuResultDecimalCheck, "MenuResultDecimalCheck");
            this.MenuResultDecimalCheck.Name = "MenuResultDecimalCheck";
            this.toolTips.SetToolTip(this.MenuResultDecimalCheck, resources.GetString("MenuResultDecimalCheck.ToolTip"));
            this.MenuResultDecimalCheck.UseVisualStyleBackColor = true;
            // 
            // EndLineTextBox
            // 
            resources.ApplyResources(this.EndLineTextBox, "EndLineTextBox");
            this.EndLineTextBox.Name = "EndLineTextBox";
            this.toolTips.SetToolTip(this.EndLineTextBox, resources.GetString("EndLineTextBox.ToolTip"));
            // 
            // SeparatorTextBox
            // 
            resources.ApplyResources(this.SeparatorTextBox, "SeparatorTextBox");
            this.SeparatorTextBox.Name = "SeparatorTextBox";
            this.toolTips.SetToolTip(this.SeparatorTextBox, resources.GetString("SeparatorTextBox.ToolTip"));
            // 
            // QuotedCheck
            // 
            resources.ApplyResources(this.QuotedCheck, "QuotedCheck");
            this.QuotedCheck.Name = "QuotedCheck";
            this.toolTips.SetToolTip(this.QuotedCheck, resources.GetString("QuotedCheck.ToolTip"));
            this.QuotedCheck.UseVisualStyleBackColor = true;
            // 
            // EndOfLineLbl
            // 
            resources.ApplyResources(this.EndOfLineLbl, "EndOfLineLbl");
            this.EndOfLineLbl.Name = "EndOfLineLbl";
            // 
            // SeperatorLbl
            // 
            resources.ApplyResources(this.SeperatorLbl, "SeperatorLbl");
            this.SeperatorLbl.Name = "SeperatorLbl";
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // toolTips
            // 
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // CSVSettingsForm
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CSVSettingsExportGroup);
            this.Name = "CSVSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.CSVSettingsForm_Shown);
            this.CSVSettingsExportGroup.ResumeLayout(false);
            this.CSVSettingsExportGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox CSVSettingsExportGroup;
        private System.Windows.Forms.Label EndOfLineLbl;
        private System.Windows.Forms.Label SeperatorLbl;
        private System.Windows.Forms.TextBox EndLineTextBox;
        private System.Windows.Forms.TextBox SeparatorTextBox;
        private System.Windows.Forms.CheckBox QuotedCheck;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.CheckBox MenuResultDecimalCheck;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.CheckBox ExportRowNoCheck;
        private System.Windows.Forms.CheckBox MatchItemsCheck;
        private System.Windows.Forms.CheckBox ExportColomnHeaderCheck;
    }
}
