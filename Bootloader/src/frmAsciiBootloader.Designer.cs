namespace Bootloader
{
    partial class frmAsciiBootloader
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAsciiBootloader));
            this.wizBootloader = new DevComponents.DotNetBar.Wizard();
            this.wizPagWelcome = new DevComponents.DotNetBar.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wizPagCommunication = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizPagTestCommunication = new DevComponents.DotNetBar.WizardPage();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.pbTestingCommunication = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.wizPagSelecUpgradeFile = new DevComponents.DotNetBar.WizardPage();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.btnSelectFile = new DevComponents.DotNetBar.ButtonX();
            this.wizPagDifferentFirmware = new DevComponents.DotNetBar.WizardPage();
            this.btnPasteUpgradeCode = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyValidationCode = new DevComponents.DotNetBar.ButtonX();
            this.lblValidationCode = new DevComponents.DotNetBar.LabelX();
            this.tbUpgradeCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.wizPagProceedUpdate = new DevComponents.DotNetBar.WizardPage();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.lblFirmwareVersionAfterUpload = new DevComponents.DotNetBar.LabelX();
            this.lblCurrentFirmware = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.wizPagBootload = new DevComponents.DotNetBar.WizardPage();
            this.lblBootloaderTask = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.lblLineNumber = new DevComponents.DotNetBar.LabelX();
            this.lblRemainingTime = new DevComponents.DotNetBar.LabelX();
            this.pbBootloader = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.wizPagBootloadCompleted = new DevComponents.DotNetBar.WizardPage();
            this.lblBootloadFinished = new DevComponents.DotNetBar.LabelX();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.bgwTestCommuncation = new System.ComponentModel.BackgroundWorker();
            this.openBootloaderFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgwBootloader = new System.ComponentModel.BackgroundWorker();
            this.wizBootloader.SuspendLayout();
            this.wizPagWelcome.SuspendLayout();
            this.wizPagCommunication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.wizPagTestCommunication.SuspendLayout();
            this.wizPagSelecUpgradeFile.SuspendLayout();
            this.wizPagDifferentFirmware.SuspendLayout();
            this.wizPagProceedUpdate.SuspendLayout();
            this.wizPagBootload.SuspendLayout();
            this.wizPagBootloadCompleted.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizBootloader
            // 
            this.wizBootloader.BackColor = System.Drawing.SystemColors.Control;
            this.wizBootloader.CancelButtonText = "Cancel";
            this.wizBootloader.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizBootloader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizBootloader.FinishButtonTabIndex = 3;
            // 
            // 
            // 
            this.wizBootloader.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizBootloader.FooterStyle.BackColorGradientAngle = 90;
            this.wizBootloader.FooterStyle.BorderBottomWidth = 1;
            this.wizBootloader.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizBootloader.FooterStyle.BorderLeftWidth = 1;
            this.wizBootloader.FooterStyle.BorderRightWidth = 1;
            this.wizBootloader.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizBootloader.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizBootloader.FooterStyle.BorderTopWidth = 1;
            this.wizBootloader.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizBootloader.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizBootloader.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.wizBootloader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizBootloader.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.wizBootloader.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizBootloader.HeaderDescriptionIndent = 16;
            // 
            // 
            // 
            this.wizBootloader.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizBootloader.HeaderStyle.BackColorGradientAngle = 90;
            this.wizBootloader.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizBootloader.HeaderStyle.BorderBottomWidth = 1;
            this.wizBootloader.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizBootloader.HeaderStyle.BorderLeftWidth = 1;
            this.wizBootloader.HeaderStyle.BorderRightWidth = 1;
            this.wizBootloader.HeaderStyle.BorderTopWidth = 1;
            this.wizBootloader.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizBootloader.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizBootloader.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.wizBootloader.HelpButtonVisible = false;
            this.wizBootloader.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizBootloader.Location = new System.Drawing.Point(0, 0);
            this.wizBootloader.Name = "wizBootloader";
            this.wizBootloader.Size = new System.Drawing.Size(484, 361);
            this.wizBootloader.TabIndex = 0;
            this.wizBootloader.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizPagWelcome,
            this.wizPagCommunication,
            this.wizPagTestCommunication,
            this.wizPagSelecUpgradeFile,
            this.wizPagDifferentFirmware,
            this.wizPagProceedUpdate,
            this.wizPagBootload,
            this.wizPagBootloadCompleted});
            this.wizBootloader.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizBootloader_FinishButtonClick);
            this.wizBootloader.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizBootloader_CancelButtonClick);
            this.wizBootloader.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizBootloader_WizardPageChanging);
            // 
            // wizPagWelcome
            // 
            // 
            // 
            // 
            this.wizPagWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagWelcome.BackColor = System.Drawing.Color.White;
            this.wizPagWelcome.Controls.Add(this.label1);
            this.wizPagWelcome.Controls.Add(this.label2);
            this.wizPagWelcome.Controls.Add(this.label3);
            this.wizPagWelcome.InteriorPage = false;
            this.wizPagWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizPagWelcome.Name = "wizPagWelcome";
            // 
            // 
            // 
            this.wizPagWelcome.Style.BackColor = System.Drawing.Color.White;
            this.wizPagWelcome.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPagWelcome.Style.BackgroundImage")));
            this.wizPagWelcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.wizPagWelcome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagWelcome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagWelcome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagWelcome.TabIndex = 7;
            this.wizPagWelcome.Size = new System.Drawing.Size(484, 315);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new System.Drawing.Point(210, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the ValbeNex bootloader Wizard";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(210, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 183);
            this.label2.TabIndex = 1;
            this.label2.Text = "This wizard will guide you through the ValbeNex firmware bootloader process.\r\n\r\nUsin" +
                "g this wizard you can upgrade and downgrade the firmware of a ValbeNex series RFID" +
                " reader.";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(210, 292);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // wizPagCommunication
            // 
            // 
            // 
            // 
            this.wizPagCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagCommunication.AntiAlias = false;
            this.wizPagCommunication.Controls.Add(this.pictureBox1);
            this.wizPagCommunication.Location = new System.Drawing.Point(7, 72);
            this.wizPagCommunication.Name = "wizPagCommunication";
            this.wizPagCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagCommunication.PageDescription = "Please connect a ValbeNex series reader via USB to this PC";
            this.wizPagCommunication.PageTitle = "Communication";
            // 
            // 
            // 
            this.wizPagCommunication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagCommunication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagCommunication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagCommunication.TabIndex = 8;
            this.wizPagCommunication.Size = new System.Drawing.Size(470, 231);
            this.wizPagCommunication.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagCommunication_AfterPageDisplayed);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ValbeNex_ASCII_Bootloader.Properties.Resources.usb_logo;
            this.pictureBox1.Location = new System.Drawing.Point(172, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 171);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // wizPagTestCommunication
            // 
            // 
            // 
            // 
            this.wizPagTestCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagTestCommunication.AntiAlias = false;
            this.wizPagTestCommunication.Controls.Add(this.labelX3);
            this.wizPagTestCommunication.Controls.Add(this.pbTestingCommunication);
            this.wizPagTestCommunication.Location = new System.Drawing.Point(7, 72);
            this.wizPagTestCommunication.Name = "wizPagTestCommunication";
            this.wizPagTestCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagTestCommunication.PageDescription = "Testing communication with the ValbeNex series RFID reader";
            this.wizPagTestCommunication.PageTitle = "Communication";
            // 
            // 
            // 
            this.wizPagTestCommunication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagTestCommunication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagTestCommunication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagTestCommunication.TabIndex = 9;
            this.wizPagTestCommunication.Size = new System.Drawing.Size(470, 231);
            this.wizPagTestCommunication.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagTestCommunication_AfterPageDisplayed);
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(35, 86);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(396, 23);
            this.labelX3.TabIndex = 1;
            this.labelX3.Text = "Testing communication with the ValbeNex series RFID reader...";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // pbTestingCommunication
            // 
            // 
            // 
            // 
            this.pbTestingCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbTestingCommunication.Location = new System.Drawing.Point(35, 115);
            this.pbTestingCommunication.Name = "pbTestingCommunication";
            this.pbTestingCommunication.Size = new System.Drawing.Size(396, 23);
            this.pbTestingCommunication.TabIndex = 0;
            this.pbTestingCommunication.Text = "progressBarX1";
            // 
            // wizPagSelecUpgradeFile
            // 
            // 
            // 
            // 
            this.wizPagSelecUpgradeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagSelecUpgradeFile.AntiAlias = false;
            this.wizPagSelecUpgradeFile.Controls.Add(this.lblCurrentVersion);
            this.wizPagSelecUpgradeFile.Controls.Add(this.btnSelectFile);
            this.wizPagSelecUpgradeFile.Location = new System.Drawing.Point(7, 72);
            this.wizPagSelecUpgradeFile.Name = "wizPagSelecUpgradeFile";
            this.wizPagSelecUpgradeFile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagSelecUpgradeFile.PageDescription = "Please select the source file to upload to the ValbeNex series RFID reader";
            this.wizPagSelecUpgradeFile.PageTitle = "Select upgrade file";
            // 
            // 
            // 
            this.wizPagSelecUpgradeFile.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagSelecUpgradeFile.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagSelecUpgradeFile.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecUpgradeFile.TabIndex = 10;
            this.wizPagSelecUpgradeFile.Size = new System.Drawing.Size(470, 231);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblCurrentVersion.Location = new System.Drawing.Point(34, 36);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(402, 16);
            this.lblCurrentVersion.TabIndex = 1;
            this.lblCurrentVersion.Text = "Current version";
            this.lblCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFile.Image = ValbeNex_ASCII_Bootloader.Properties.Resources.folder_open;
            this.btnSelectFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSelectFile.Location = new System.Drawing.Point(173, 75);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(120, 112);
            this.btnSelectFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectFile.TabIndex = 0;
            this.btnSelectFile.Text = "Open file...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // wizPagDifferentFirmware
            // 
            // 
            // 
            // 
            this.wizPagDifferentFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagDifferentFirmware.AntiAlias = false;
            this.wizPagDifferentFirmware.Controls.Add(this.btnPasteUpgradeCode);
            this.wizPagDifferentFirmware.Controls.Add(this.btnCopyValidationCode);
            this.wizPagDifferentFirmware.Controls.Add(this.lblValidationCode);
            this.wizPagDifferentFirmware.Controls.Add(this.tbUpgradeCode);
            this.wizPagDifferentFirmware.Controls.Add(this.labelX8);
            this.wizPagDifferentFirmware.Controls.Add(this.labelX7);
            this.wizPagDifferentFirmware.Controls.Add(this.labelX6);
            this.wizPagDifferentFirmware.Controls.Add(this.labelX5);
            this.wizPagDifferentFirmware.Controls.Add(this.labelX4);
            this.wizPagDifferentFirmware.Location = new System.Drawing.Point(7, 72);
            this.wizPagDifferentFirmware.Name = "wizPagDifferentFirmware";
            this.wizPagDifferentFirmware.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagDifferentFirmware.PageDescription = "Validation before reprogramming different firmware";
            this.wizPagDifferentFirmware.PageTitle = "Reprogramming different firmware";
            // 
            // 
            // 
            this.wizPagDifferentFirmware.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagDifferentFirmware.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagDifferentFirmware.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagDifferentFirmware.TabIndex = 12;
            this.wizPagDifferentFirmware.Size = new System.Drawing.Size(470, 231);
            this.wizPagDifferentFirmware.Click += new System.EventHandler(this.wizPagDifferentFirmware_Click);
            // 
            // btnPasteUpgradeCode
            // 
            this.btnPasteUpgradeCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPasteUpgradeCode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPasteUpgradeCode.Location = new System.Drawing.Point(309, 194);
            this.btnPasteUpgradeCode.Name = "btnPasteUpgradeCode";
            this.btnPasteUpgradeCode.Size = new System.Drawing.Size(109, 23);
            this.btnPasteUpgradeCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPasteUpgradeCode.TabIndex = 9;
            this.btnPasteUpgradeCode.Text = "Paste from Clipboard";
            this.btnPasteUpgradeCode.Click += new System.EventHandler(this.btnPasteUpgradeCode_Click);
            // 
            // btnCopyValidationCode
            // 
            this.btnCopyValidationCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyValidationCode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopyValidationCode.Location = new System.Drawing.Point(309, 161);
            this.btnCopyValidationCode.Name = "btnCopyValidationCode";
            this.btnCopyValidationCode.Size = new System.Drawing.Size(109, 23);
            this.btnCopyValidationCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopyValidationCode.TabIndex = 8;
            this.btnCopyValidationCode.Text = "Copy to Clipboard";
            this.btnCopyValidationCode.Click += new System.EventHandler(this.btnCopyValidationCode_Click);
            // 
            // lblValidationCode
            // 
            // 
            // 
            // 
            this.lblValidationCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblValidationCode.Location = new System.Drawing.Point(163, 159);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(140, 23);
            this.lblValidationCode.TabIndex = 7;
            this.lblValidationCode.Text = "00000000";
            this.lblValidationCode.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tbUpgradeCode
            // 
            // 
            // 
            // 
            this.tbUpgradeCode.Border.Class = "TextBoxBorder";
            this.tbUpgradeCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbUpgradeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUpgradeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUpgradeCode.Location = new System.Drawing.Point(163, 192);
            this.tbUpgradeCode.MaxLength = 12;
            this.tbUpgradeCode.Name = "tbUpgradeCode";
            this.tbUpgradeCode.PreventEnterBeep = true;
            this.tbUpgradeCode.Size = new System.Drawing.Size(140, 26);
            this.tbUpgradeCode.TabIndex = 6;
            this.tbUpgradeCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbUpgradeCode.TextChanged += new System.EventHandler(this.tbUpgradeCode_TextChanged);
            this.tbUpgradeCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUpgradeCode_KeyPress);
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX8.Location = new System.Drawing.Point(58, 194);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(99, 23);
            this.labelX8.TabIndex = 4;
            this.labelX8.Text = "Upgrade code:";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.Location = new System.Drawing.Point(58, 161);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(99, 23);
            this.labelX7.TabIndex = 3;
            this.labelX7.Text = "Validation code:";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.Location = new System.Drawing.Point(12, 106);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(448, 47);
            this.labelX6.TabIndex = 2;
            this.labelX6.Text = "Send the validation code to your distributor to obtain the upgrade code.";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX6.Click += new System.EventHandler(this.labelX6_Click);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.Location = new System.Drawing.Point(12, 53);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(448, 47);
            this.labelX5.TabIndex = 1;
            this.labelX5.Text = "To upgrade the reader to the selected firmware you have to enter an\r\nupgrade code" +
                " which allows you to upgrade the reader to the selected version.";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX5.Click += new System.EventHandler(this.labelX5_Click);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(12, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(448, 47);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "The firmware you are trying to upload has different functionallity than\r\nthe curre" +
                "nt firmware in the reader.";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX4.Click += new System.EventHandler(this.labelX4_Click);
            // 
            // wizPagProceedUpdate
            // 
            // 
            // 
            // 
            this.wizPagProceedUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagProceedUpdate.AntiAlias = false;
            this.wizPagProceedUpdate.Controls.Add(this.labelX12);
            this.wizPagProceedUpdate.Controls.Add(this.labelX11);
            this.wizPagProceedUpdate.Controls.Add(this.lblFirmwareVersionAfterUpload);
            this.wizPagProceedUpdate.Controls.Add(this.lblCurrentFirmware);
            this.wizPagProceedUpdate.Controls.Add(this.labelX10);
            this.wizPagProceedUpdate.Controls.Add(this.labelX9);
            this.wizPagProceedUpdate.Location = new System.Drawing.Point(7, 72);
            this.wizPagProceedUpdate.Name = "wizPagProceedUpdate";
            this.wizPagProceedUpdate.PageDescription = "Ready to upgrade the reader, proceed?";
            this.wizPagProceedUpdate.PageTitle = "Confirm upgrade of reader";
            // 
            // 
            // 
            this.wizPagProceedUpdate.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagProceedUpdate.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagProceedUpdate.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagProceedUpdate.TabIndex = 11;
            this.wizPagProceedUpdate.Size = new System.Drawing.Size(470, 231);
            // 
            // labelX12
            // 
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX12.Location = new System.Drawing.Point(63, 3);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(75, 23);
            this.labelX12.TabIndex = 5;
            this.labelX12.Text = "Summary:";
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX11.Location = new System.Drawing.Point(56, 114);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(358, 127);
            this.labelX11.TabIndex = 4;
            this.labelX11.Text = "Are you sure to start the bootload procedure?\r\n\r\n\r\nClick next to proceed\r\n\r\nCanc" +
                "el to quit";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblFirmwareVersionAfterUpload
            // 
            // 
            // 
            // 
            this.lblFirmwareVersionAfterUpload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirmwareVersionAfterUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareVersionAfterUpload.Location = new System.Drawing.Point(254, 85);
            this.lblFirmwareVersionAfterUpload.Name = "lblFirmwareVersionAfterUpload";
            this.lblFirmwareVersionAfterUpload.Size = new System.Drawing.Size(156, 23);
            this.lblFirmwareVersionAfterUpload.TabIndex = 3;
            this.lblFirmwareVersionAfterUpload.Text = "VersionV0001";
            // 
            // lblCurrentFirmware
            // 
            // 
            // 
            // 
            this.lblCurrentFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrentFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFirmware.Location = new System.Drawing.Point(254, 47);
            this.lblCurrentFirmware.Name = "lblCurrentFirmware";
            this.lblCurrentFirmware.Size = new System.Drawing.Size(156, 23);
            this.lblCurrentFirmware.TabIndex = 2;
            this.lblCurrentFirmware.Text = "VersionV0000";
            // 
            // labelX10
            // 
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.Location = new System.Drawing.Point(56, 85);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(192, 23);
            this.labelX10.TabIndex = 1;
            this.labelX10.Text = "Firmware version after upgrade:";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX9.Location = new System.Drawing.Point(56, 47);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(192, 23);
            this.labelX9.TabIndex = 0;
            this.labelX9.Text = "Current firmware version:";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // wizPagBootload
            // 
            // 
            // 
            // 
            this.wizPagBootload.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagBootload.AntiAlias = false;
            this.wizPagBootload.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagBootload.Controls.Add(this.lblBootloaderTask);
            this.wizPagBootload.Controls.Add(this.labelX13);
            this.wizPagBootload.Controls.Add(this.lblLineNumber);
            this.wizPagBootload.Controls.Add(this.lblRemainingTime);
            this.wizPagBootload.Controls.Add(this.pbBootloader);
            this.wizPagBootload.Location = new System.Drawing.Point(7, 72);
            this.wizPagBootload.Name = "wizPagBootload";
            this.wizPagBootload.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagBootload.PageDescription = "Please wait until the bootload procedure is finished";
            this.wizPagBootload.PageTitle = "Bootloading";
            // 
            // 
            // 
            this.wizPagBootload.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagBootload.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagBootload.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagBootload.TabIndex = 13;
            this.wizPagBootload.Size = new System.Drawing.Size(470, 231);
            this.wizPagBootload.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagBootload_AfterPageDisplayed);
            // 
            // lblBootloaderTask
            // 
            // 
            // 
            // 
            this.lblBootloaderTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBootloaderTask.Location = new System.Drawing.Point(110, 73);
            this.lblBootloaderTask.Name = "lblBootloaderTask";
            this.lblBootloaderTask.Size = new System.Drawing.Size(327, 23);
            this.lblBootloaderTask.TabIndex = 4;
            this.lblBootloaderTask.Text = "Initializing...";
            // 
            // labelX13
            // 
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(34, 73);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(70, 23);
            this.labelX13.TabIndex = 3;
            this.labelX13.Text = "Current task:";
            // 
            // lblLineNumber
            // 
            // 
            // 
            // 
            this.lblLineNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineNumber.Location = new System.Drawing.Point(295, 131);
            this.lblLineNumber.Name = "lblLineNumber";
            this.lblLineNumber.Size = new System.Drawing.Size(142, 23);
            this.lblLineNumber.TabIndex = 2;
            this.lblLineNumber.Text = "line number 0 of 999999";
            this.lblLineNumber.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblRemainingTime
            // 
            // 
            // 
            // 
            this.lblRemainingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRemainingTime.Location = new System.Drawing.Point(34, 131);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(176, 23);
            this.lblRemainingTime.TabIndex = 1;
            this.lblRemainingTime.Text = "5 hour remaining";
            // 
            // pbBootloader
            // 
            // 
            // 
            // 
            this.pbBootloader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbBootloader.Location = new System.Drawing.Point(34, 102);
            this.pbBootloader.Name = "pbBootloader";
            this.pbBootloader.Size = new System.Drawing.Size(403, 23);
            this.pbBootloader.TabIndex = 0;
            this.pbBootloader.Text = "progressBarX1";
            // 
            // wizPagBootloadCompleted
            // 
            // 
            // 
            // 
            this.wizPagBootloadCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPagBootloadCompleted.AntiAlias = false;
            this.wizPagBootloadCompleted.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagBootloadCompleted.Controls.Add(this.lblBootloadFinished);
            this.wizPagBootloadCompleted.Location = new System.Drawing.Point(7, 72);
            this.wizPagBootloadCompleted.Name = "wizPagBootloadCompleted";
            this.wizPagBootloadCompleted.PageDescription = "The firmware upgrade of the unit was successful";
            this.wizPagBootloadCompleted.PageTitle = "Bootload procedure finished";
            // 
            // 
            // 
            this.wizPagBootloadCompleted.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagBootloadCompleted.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizPagBootloadCompleted.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagBootloadCompleted.TabIndex = 14;
            this.wizPagBootloadCompleted.Size = new System.Drawing.Size(470, 231);
            this.wizPagBootloadCompleted.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagBootloadCompleted_AfterPageDisplayed);
            // 
            // lblBootloadFinished
            // 
            // 
            // 
            // 
            this.lblBootloadFinished.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBootloadFinished.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBootloadFinished.Location = new System.Drawing.Point(0, 0);
            this.lblBootloadFinished.Name = "lblBootloadFinished";
            this.lblBootloadFinished.Size = new System.Drawing.Size(470, 229);
            this.lblBootloadFinished.TabIndex = 0;
            this.lblBootloadFinished.Text = "The firmware upgrade of the unit was successful. \r\nPlease click finish to exit th" +
                "e bootloader software.";
            this.lblBootloadFinished.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Silver;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // bgwTestCommuncation
            // 
            this.bgwTestCommuncation.WorkerReportsProgress = true;
            this.bgwTestCommuncation.WorkerSupportsCancellation = true;
            this.bgwTestCommuncation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwTestCommuncation_DoWork);
            this.bgwTestCommuncation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwTestCommuncation_ProgressChanged);
            this.bgwTestCommuncation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwTestCommuncation_RunWorkerCompleted);
            // 
            // openBootloaderFileDialog
            // 
            this.openBootloaderFileDialog.FileName = "ValbeNex Firmware file";
            this.openBootloaderFileDialog.Filter = "Encrypted Hex File|*.EHX";
            this.openBootloaderFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openBootloaderFileDialog_FileOk);
            // 
            // bgwBootloader
            // 
            this.bgwBootloader.WorkerReportsProgress = true;
            this.bgwBootloader.WorkerSupportsCancellation = true;
            this.bgwBootloader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBootloader_DoWork);
            this.bgwBootloader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwBootloader_ProgressChanged);
            this.bgwBootloader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBootloader_RunWorkerCompleted);
            // 
            // frmAsciiBootloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.wizBootloader);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 400);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "frmAsciiBootloader";
            this.Text = "Ascii Bootloader ValbeNex V1.0.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAsciiBootloader_FormClosing);
            this.Load += new System.EventHandler(this.frmAsciiBootloader_Load);
            this.wizBootloader.ResumeLayout(false);
            this.wizPagWelcome.ResumeLayout(false);
            this.wizPagCommunication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.wizPagTestCommunication.ResumeLayout(false);
            this.wizPagSelecUpgradeFile.ResumeLayout(false);
            this.wizPagDifferentFirmware.ResumeLayout(false);
            this.wizPagProceedUpdate.ResumeLayout(false);
            this.wizPagBootload.ResumeLayout(false);
            this.wizPagBootloadCompleted.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Wizard wizBootloader;
        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.WizardPage wizPagWelcome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.WizardPage wizPagCommunication;
        private DevComponents.DotNetBar.WizardPage wizPagTestCommunication;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbTestingCommunication;
        private System.ComponentModel.BackgroundWorker bgwTestCommuncation;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.WizardPage wizPagSelecUpgradeFile;
        private DevComponents.DotNetBar.ButtonX btnSelectFile;
        private System.Windows.Forms.OpenFileDialog openBootloaderFileDialog;
        private DevComponents.DotNetBar.WizardPage wizPagProceedUpdate;
        private DevComponents.DotNetBar.WizardPage wizPagDifferentFirmware;
        private DevComponents.DotNetBar.LabelX lblValidationCode;
        private DevComponents.DotNetBar.Controls.TextBoxX tbUpgradeCode;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX btnPasteUpgradeCode;
        private DevComponents.DotNetBar.ButtonX btnCopyValidationCode;
        private DevComponents.DotNetBar.WizardPage wizPagBootload;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX lblFirmwareVersionAfterUpload;
        private DevComponents.DotNetBar.LabelX lblCurrentFirmware;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.ComponentModel.BackgroundWorker bgwBootloader;
        private DevComponents.DotNetBar.LabelX lblLineNumber;
        private DevComponents.DotNetBar.LabelX lblRemainingTime;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbBootloader;
        private DevComponents.DotNetBar.LabelX lblBootloaderTask;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.WizardPage wizPagBootloadCompleted;
        private DevComponents.DotNetBar.LabelX lblBootloadFinished;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblCurrentVersion;
    }
}
