namespace Custom_Names_Tool
{
    partial class SelectColumnTitleForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectColumnTitleForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.dgvExampleUpload = new System.Windows.Forms.DataGridView();
            this.updownColumnTitleOffset = new System.Windows.Forms.NumericUpDown();
            this.updownDataOffset = new System.Windows.Forms.NumericUpDown();
            this.lblColumnLineNumber = new System.Windows.Forms.Label();
            this.lblStartOfDataLineNumber = new System.Windows.Forms.Label();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.ptbHourGlass = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPreparingUploadTable = new System.Windows.Forms.Label();
            this.bgwDoGenerateTable = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExampleUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownColumnTitleOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownDataOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbHourGlass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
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
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.ForeColor = System.Drawing.Color.Navy;
            this.OkBtn.Image = global::History_extractor_button.Properties.Resources.next;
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
            // ToolTips
            // 
            this.ToolTips.IsBalloon = true;
            // 
            // dgvExampleUpload
            // 
            this.dgvExampleUpload.AllowUserToAddRows = false;
            this.dgvExampleUpload.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvExampleUpload.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvExampleUpload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExampleUpload.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.dgvExampleUpload, "dgvExampleUpload");
            this.dgvExampleUpload.Name = "dgvExampleUpload";
            this.dgvExampleUpload.ReadOnly = true;
            // 
            // updownColumnTitleOffset
            // 
            this.updownColumnTitleOffset.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.updownColumnTitleOffset, "updownColumnTitleOffset");
            this.updownColumnTitleOffset.Name = "updownColumnTitleOffset";
            this.updownColumnTitleOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updownColumnTitleOffset.ValueChanged += new System.EventHandler(this.updownColumnTitleOffset_ValueChanged);
            // 
            // updownDataOffset
            // 
            this.updownDataOffset.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.updownDataOffset, "updownDataOffset");
            this.updownDataOffset.Name = "updownDataOffset";
            this.updownDataOffset.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updownDataOffset.ValueChanged += new System.EventHandler(this.updownColumnTitleOffset_ValueChanged);
            // 
            // lblColumnLineNumber
            // 
            resources.ApplyResources(this.lblColumnLineNumber, "lblColumnLineNumber");
            this.lblColumnLineNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblColumnLineNumber.Name = "lblColumnLineNumber";
            // 
            // lblStartOfDataLineNumber
            // 
            resources.ApplyResources(this.lblStartOfDataLineNumber, "lblStartOfDataLineNumber");
            this.lblStartOfDataLineNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblStartOfDataLineNumber.Name = "lblStartOfDataLineNumber";
            // 
            // pgbProgress
            // 
            resources.ApplyResources(this.pgbProgress, "pgbProgress");
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Step = 1;
            this.pgbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // ptbHourGlass
            // 
            resources.ApplyResources(this.ptbHourGlass, "ptbHourGlass");
            this.ptbHourGlass.Image = global::History_extractor_button.Properties.Resources.zandloper;
            this.ptbHourGlass.Name = "ptbHourGlass";
            this.ptbHourGlass.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::History_extractor_button.Properties.Resources.LID571_LID575_100x254;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::History_extractor_button.Properties.Resources.LID571_LID575_100x254;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblPreparingUploadTable
            // 
            resources.ApplyResources(this.lblPreparingUploadTable, "lblPreparingUploadTable");
            this.lblPreparingUploadTable.ForeColor = System.Drawing.Color.Navy;
            this.lblPreparingUploadTable.Name = "lblPreparingUploadTable";
            // 
            // bgwDoGenerateTable
            // 
            this.bgwDoGenerateTable.WorkerReportsProgress = true;
            this.bgwDoGenerateTable.WorkerSupportsCancellation = true;
            this.bgwDoGenerateTable.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDoGenerateTable_DoWork);
            this.bgwDoGenerateTable.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDoGenerateTable_RunWorkerCompleted);
            this.bgwDoGenerateTable.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDoGenerateTable_ProgressChanged);
            // 
            // SelectColumnTitleForm
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.lblPreparingUploadTable);
            this.Controls.Add(this.ptbHourGlass);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.lblStartOfDataLineNumber);
            this.Controls.Add(this.lblColumnLineNumber);
            this.Controls.Add(this.updownDataOffset);
            this.Controls.Add(this.updownColumnTitleOffset);
            this.Controls.Add(this.dgvExampleUpload);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectColumnTitleForm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.SelectColumnTitleForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectColumnTitleForm_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExampleUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownColumnTitleOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownDataOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbHourGlass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.DataGridView dgvExampleUpload;
        private System.Windows.Forms.NumericUpDown updownColumnTitleOffset;
        private System.Windows.Forms.NumericUpDown updownDataOffset;
        private System.Windows.Forms.Label lblColumnLineNumber;
        private System.Windows.Forms.Label lblStartOfDataLineNumber;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.PictureBox ptbHourGlass;
        private System.Windows.Forms.Label lblPreparingUploadTable;
        private System.ComponentModel.BackgroundWorker bgwDoGenerateTable;
    }
}
