using History_extractor_button.Properties;

namespace Custom_Names_Tool {
    partial class SettingsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))  {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()  {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.ptbReaders = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.grpDefaultOptions = new System.Windows.Forms.GroupBox();
            this.chkClearReaderBeforeUpload = new System.Windows.Forms.CheckBox();
            this.lblStartOfDataLineNumber = new System.Windows.Forms.Label();
            this.lblColumnLineNumber = new System.Windows.Forms.Label();
            this.updownDataOffset = new System.Windows.Forms.NumericUpDown();
            this.updownColumnTitleOffset = new System.Windows.Forms.NumericUpDown();
            this.chkFixedSheet = new System.Windows.Forms.CheckBox();
            this.cmbFixedSheet = new System.Windows.Forms.ComboBox();
            this.gprPasswordSettings = new System.Windows.Forms.GroupBox();
            this.chkHideDownloadButton = new System.Windows.Forms.CheckBox();
            this.chkHideUploadButton = new System.Windows.Forms.CheckBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.tbPassword2 = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.chkPasswordProtected = new System.Windows.Forms.CheckBox();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.tblInsertOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chkShowOverwriteWarning = new System.Windows.Forms.CheckBox();
            this.chkInsertOnCursorPosition = new System.Windows.Forms.CheckBox();
            this.chkInsertColumnHeader = new System.Windows.Forms.CheckBox();
            this.chkScaleToFit = new System.Windows.Forms.CheckBox();
            this.tblColumnOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chkTransponderType = new System.Windows.Forms.CheckBox();
            this.chkTransponderCode = new System.Windows.Forms.CheckBox();
            this.chkCustomName = new System.Windows.Forms.CheckBox();
            this.grpColumnSetup = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ptbReaders)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpDefaultOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownDataOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownColumnTitleOffset)).BeginInit();
            this.gprPasswordSettings.SuspendLayout();
            this.tblInsertOptions.SuspendLayout();
            this.tblColumnOptions.SuspendLayout();
            this.grpColumnSetup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptbReaders
            // 
            this.ptbReaders.Image = global::History_extractor_button.Properties.Resources.LID571_LID575_100x254;
            resources.ApplyResources(this.ptbReaders, "ptbReaders");
            this.ptbReaders.Name = "ptbReaders";
            this.ptbReaders.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(220)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.ForeColor = System.Drawing.Color.Navy;
            this.OkBtn.Image = global::History_extractor_button.Properties.Resources.button_ok;
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.ForeColor = System.Drawing.Color.Navy;
            this.CancelBtn.Image = global::History_extractor_button.Properties.Resources.button_cancel;
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // grpDefaultOptions
            // 
            this.grpDefaultOptions.Controls.Add(this.chkClearReaderBeforeUpload);
            this.grpDefaultOptions.Controls.Add(this.lblStartOfDataLineNumber);
            this.grpDefaultOptions.Controls.Add(this.lblColumnLineNumber);
            this.grpDefaultOptions.Controls.Add(this.updownDataOffset);
            this.grpDefaultOptions.Controls.Add(this.updownColumnTitleOffset);
            this.grpDefaultOptions.Controls.Add(this.chkFixedSheet);
            this.grpDefaultOptions.Controls.Add(this.cmbFixedSheet);
            this.grpDefaultOptions.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.grpDefaultOptions, "grpDefaultOptions");
            this.grpDefaultOptions.Name = "grpDefaultOptions";
            this.grpDefaultOptions.TabStop = false;
            // 
            // chkClearReaderBeforeUpload
            // 
            resources.ApplyResources(this.chkClearReaderBeforeUpload, "chkClearReaderBeforeUpload");
            this.chkClearReaderBeforeUpload.Name = "chkClearReaderBeforeUpload";
            this.ToolTips.SetToolTip(this.chkClearReaderBeforeUpload, resources.GetString("chkClearReaderBeforeUpload.ToolTip"));
            this.chkClearReaderBeforeUpload.UseVisualStyleBackColor = true;
            // 
            // lblStartOfDataLineNumber
            // 
            resources.ApplyResources(this.lblStartOfDataLineNumber, "lblStartOfDataLineNumber");
            this.lblStartOfDataLineNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblStartOfDataLineNumber.Name = "lblStartOfDataLineNumber";
            // 
            // lblColumnLineNumber
            // 
            resources.ApplyResources(this.lblColumnLineNumber, "lblColumnLineNumber");
            this.lblColumnLineNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblColumnLineNumber.Name = "lblColumnLineNumber";
            // 
            // updownDataOffset
            // 
            this.updownDataOffset.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.updownDataOffset, "updownDataOffset");
            this.updownDataOffset.Name = "updownDataOffset";
            this.ToolTips.SetToolTip(this.updownDataOffset, resources.GetString("updownDataOffset.ToolTip"));
            this.updownDataOffset.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // updownColumnTitleOffset
            // 
            this.updownColumnTitleOffset.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.updownColumnTitleOffset, "updownColumnTitleOffset");
            this.updownColumnTitleOffset.Name = "updownColumnTitleOffset";
            this.ToolTips.SetToolTip(this.updownColumnTitleOffset, resources.GetString("updownColumnTitleOffset.ToolTip"));
            this.updownColumnTitleOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkFixedSheet
            // 
            resources.ApplyResources(this.chkFixedSheet, "chkFixedSheet");
            this.chkFixedSheet.Name = "chkFixedSheet";
            this.ToolTips.SetToolTip(this.chkFixedSheet, resources.GetString("chkFixedSheet.ToolTip"));
            this.chkFixedSheet.UseVisualStyleBackColor = true;
            this.chkFixedSheet.CheckStateChanged += new System.EventHandler(this.chkFixedSheet_CheckStateChanged);
            // 
            // cmbFixedSheet
            // 
            resources.ApplyResources(this.cmbFixedSheet, "cmbFixedSheet");
            this.cmbFixedSheet.FormattingEnabled = true;
            this.cmbFixedSheet.Name = "cmbFixedSheet";
            this.ToolTips.SetToolTip(this.cmbFixedSheet, resources.GetString("cmbFixedSheet.ToolTip"));
            // 
            // gprPasswordSettings
            // 
            this.gprPasswordSettings.Controls.Add(this.chkHideDownloadButton);
            this.gprPasswordSettings.Controls.Add(this.chkHideUploadButton);
            this.gprPasswordSettings.Controls.Add(this.lblPassword2);
            this.gprPasswordSettings.Controls.Add(this.tbPassword2);
            this.gprPasswordSettings.Controls.Add(this.lblPassword);
            this.gprPasswordSettings.Controls.Add(this.tbPassword);
            this.gprPasswordSettings.Controls.Add(this.chkPasswordProtected);
            this.gprPasswordSettings.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.gprPasswordSettings, "gprPasswordSettings");
            this.gprPasswordSettings.Name = "gprPasswordSettings";
            this.gprPasswordSettings.TabStop = false;
            // 
            // chkHideDownloadButton
            // 
            resources.ApplyResources(this.chkHideDownloadButton, "chkHideDownloadButton");
            this.chkHideDownloadButton.Name = "chkHideDownloadButton";
            this.ToolTips.SetToolTip(this.chkHideDownloadButton, resources.GetString("chkHideDownloadButton.ToolTip"));
            this.chkHideDownloadButton.UseVisualStyleBackColor = true;
            // 
            // chkHideUploadButton
            // 
            resources.ApplyResources(this.chkHideUploadButton, "chkHideUploadButton");
            this.chkHideUploadButton.Name = "chkHideUploadButton";
            this.ToolTips.SetToolTip(this.chkHideUploadButton, resources.GetString("chkHideUploadButton.ToolTip"));
            this.chkHideUploadButton.UseVisualStyleBackColor = true;
            // 
            // lblPassword2
            // 
            resources.ApplyResources(this.lblPassword2, "lblPassword2");
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Click += new System.EventHandler(this.lblPassword2_Click);
            // 
            // tbPassword2
            // 
            resources.ApplyResources(this.tbPassword2, "tbPassword2");
            this.tbPassword2.Name = "tbPassword2";
            this.ToolTips.SetToolTip(this.tbPassword2, resources.GetString("tbPassword2.ToolTip"));
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.ToolTips.SetToolTip(this.tbPassword, resources.GetString("tbPassword.ToolTip"));
            // 
            // chkPasswordProtected
            // 
            resources.ApplyResources(this.chkPasswordProtected, "chkPasswordProtected");
            this.chkPasswordProtected.Name = "chkPasswordProtected";
            this.ToolTips.SetToolTip(this.chkPasswordProtected, resources.GetString("chkPasswordProtected.ToolTip"));
            this.chkPasswordProtected.UseVisualStyleBackColor = true;
            this.chkPasswordProtected.CheckStateChanged += new System.EventHandler(this.chkPasswordProtected_CheckStateChanged);
            // 
            // ToolTips
            // 
            this.ToolTips.IsBalloon = true;
            // 
            // tblInsertOptions
            // 
            this.tblInsertOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.tblInsertOptions, "tblInsertOptions");
            this.tblInsertOptions.Controls.Add(this.chkShowOverwriteWarning, 0, 3);
            this.tblInsertOptions.Controls.Add(this.chkInsertOnCursorPosition, 0, 0);
            this.tblInsertOptions.Controls.Add(this.chkInsertColumnHeader, 0, 1);
            this.tblInsertOptions.Controls.Add(this.chkScaleToFit, 0, 2);
            this.tblInsertOptions.Name = "tblInsertOptions";
            this.ToolTips.SetToolTip(this.tblInsertOptions, resources.GetString("tblInsertOptions.ToolTip"));
            // 
            // chkShowOverwriteWarning
            // 
            resources.ApplyResources(this.chkShowOverwriteWarning, "chkShowOverwriteWarning");
            this.chkShowOverwriteWarning.Name = "chkShowOverwriteWarning";
            this.ToolTips.SetToolTip(this.chkShowOverwriteWarning, resources.GetString("chkShowOverwriteWarning.ToolTip"));
            this.chkShowOverwriteWarning.UseVisualStyleBackColor = true;
            // 
            // chkInsertOnCursorPosition
            // 
            resources.ApplyResources(this.chkInsertOnCursorPosition, "chkInsertOnCursorPosition");
            this.chkInsertOnCursorPosition.Name = "chkInsertOnCursorPosition";
            this.ToolTips.SetToolTip(this.chkInsertOnCursorPosition, resources.GetString("chkInsertOnCursorPosition.ToolTip"));
            this.chkInsertOnCursorPosition.UseVisualStyleBackColor = true;
            // 
            // chkInsertColumnHeader
            // 
            resources.ApplyResources(this.chkInsertColumnHeader, "chkInsertColumnHeader");
            this.chkInsertColumnHeader.Name = "chkInsertColumnHeader";
            this.ToolTips.SetToolTip(this.chkInsertColumnHeader, resources.GetString("chkInsertColumnHeader.ToolTip"));
            this.chkInsertColumnHeader.UseVisualStyleBackColor = true;
            // 
            // chkScaleToFit
            // 
            resources.ApplyResources(this.chkScaleToFit, "chkScaleToFit");
            this.chkScaleToFit.Name = "chkScaleToFit";
            this.ToolTips.SetToolTip(this.chkScaleToFit, resources.GetString("chkScaleToFit.ToolTip"));
            this.chkScaleToFit.UseVisualStyleBackColor = true;
            // 
            // tblColumnOptions
            // 
            this.tblColumnOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.tblColumnOptions, "tblColumnOptions");
            this.tblColumnOptions.Controls.Add(this.chkTransponderType, 0, 0);
            this.tblColumnOptions.Controls.Add(this.chkTransponderCode, 0, 1);
            this.tblColumnOptions.Controls.Add(this.chkCustomName, 0, 2);
            this.tblColumnOptions.Name = "tblColumnOptions";
            this.ToolTips.SetToolTip(this.tblColumnOptions, resources.GetString("tblColumnOptions.ToolTip"));
            // 
            // chkTransponderType
            // 
            resources.ApplyResources(this.chkTransponderType, "chkTransponderType");
            this.chkTransponderType.Name = "chkTransponderType";
            this.chkTransponderType.UseVisualStyleBackColor = true;
            // 
            // chkTransponderCode
            // 
            resources.ApplyResources(this.chkTransponderCode, "chkTransponderCode");
            this.chkTransponderCode.Name = "chkTransponderCode";
            this.chkTransponderCode.UseVisualStyleBackColor = true;
            // 
            // chkCustomName
            // 
            resources.ApplyResources(this.chkCustomName, "chkCustomName");
            this.chkCustomName.Name = "chkCustomName";
            this.chkCustomName.UseVisualStyleBackColor = true;
            // 
            // grpColumnSetup
            // 
            this.grpColumnSetup.Controls.Add(this.tblColumnOptions);
            this.grpColumnSetup.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.grpColumnSetup, "grpColumnSetup");
            this.grpColumnSetup.Name = "grpColumnSetup";
            this.grpColumnSetup.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tblInsertOptions);
            this.groupBox1.Controls.Add(this.grpColumnSetup);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gprPasswordSettings);
            this.Controls.Add(this.grpDefaultOptions);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ptbReaders);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ptbReaders)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpDefaultOptions.ResumeLayout(false);
            this.grpDefaultOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownDataOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownColumnTitleOffset)).EndInit();
            this.gprPasswordSettings.ResumeLayout(false);
            this.gprPasswordSettings.PerformLayout();
            this.tblInsertOptions.ResumeLayout(false);
            this.tblInsertOptions.PerformLayout();
            this.tblColumnOptions.ResumeLayout(false);
            this.tblColumnOptions.PerformLayout();
            this.grpColumnSetup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox ptbReaders;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.GroupBox grpDefaultOptions;
        private System.Windows.Forms.CheckBox chkFixedSheet;
        private System.Windows.Forms.ComboBox cmbFixedSheet;
        private System.Windows.Forms.Label lblStartOfDataLineNumber;
        private System.Windows.Forms.Label lblColumnLineNumber;
        private System.Windows.Forms.NumericUpDown updownDataOffset;
        private System.Windows.Forms.NumericUpDown updownColumnTitleOffset;
        private System.Windows.Forms.GroupBox gprPasswordSettings;
        private System.Windows.Forms.CheckBox chkPasswordProtected;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.TextBox tbPassword2;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.CheckBox chkClearReaderBeforeUpload;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.CheckBox chkHideUploadButton;
        private System.Windows.Forms.TableLayoutPanel tblInsertOptions;
        private System.Windows.Forms.CheckBox chkInsertOnCursorPosition;
        private System.Windows.Forms.CheckBox chkInsertColumnHeader;
        private System.Windows.Forms.GroupBox grpColumnSetup;
        private System.Windows.Forms.TableLayoutPanel tblColumnOptions;
        private System.Windows.Forms.CheckBox chkTransponderType;
        private System.Windows.Forms.CheckBox chkTransponderCode;
        private System.Windows.Forms.CheckBox chkCustomName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkScaleToFit;
        private System.Windows.Forms.CheckBox chkHideDownloadButton;
        private System.Windows.Forms.CheckBox chkShowOverwriteWarning;






    }
}
