/*
 * Validates a table of transponder rows on a background worker and shows the result in a read-only
 * grid. The caller passes settings to the constructor and sets the rows through InDataTable before
 * showing the form. Shown hands that table to bgwDoCheckRows, whose DoWork normalises each
 * transponder type, checks code and custom name lengths, and deletes failing rows while recording
 * why. The completion handler returns the table to the UI thread through SetDataTable, which
 * stores it and calls UpdateDatagrid to report removed lines, copy the table for OutputDataTable
 * and end the dialog with OK. Closing without OK switches the add-in back to the sheet named in
 * the settings and re-enables screen updating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Excel= Microsoft.Office.Interop.Excel;

namespace Custom_Names_Tool
{
    using LID.OfficePlugins.Excel2007;

    /// <summary>
    /// Dialog that runs the row check as soon as it appears. On success DialogResult is OK and
    /// OutputDataTable holds the checked rows; when no valid data remains, the form closes without
    /// OK.
    /// </summary>
    public class CheckRowsForm : Form
    {
        /// <summary>
        /// Constructor of the CheckRowsForm class
        /// </summary>
        public CheckRowsForm(AppSettings oSettings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The settings are read again in CheckRowsForm_FormClosing to find the sheet to return
            // to.
            g_cSettings = oSettings;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckRowsForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.dgvExampleUpload = new System.Windows.Forms.DataGridView();
            this.bgwDoCheckRows = new System.ComponentModel.BackgroundWorker();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.ptbHourGlass = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPreparingUploadTable = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExampleUpload)).BeginInit();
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
            // bgwDoCheckRows
            // 
            this.bgwDoCheckRows.WorkerReportsProgress = true;
            this.bgwDoCheckRows.WorkerSupportsCancellation = true;
            this.bgwDoCheckRows.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDoCheckRows_DoWork);
            this.bgwDoCheckRows.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDoCheckRows_RunWorkerCompleted);
            this.bgwDoCheckRows.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDoCheckRows_ProgressChanged);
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
            // CheckRowsForm
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.lblPreparingUploadTable);
            this.Controls.Add(this.ptbHourGlass);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.dgvExampleUpload);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckRowsForm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.CheckRowsForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckRowsForm_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExampleUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbHourGlass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.DataGridView dgvExampleUpload;
        private System.Windows.Forms.ProgressBar pgbProgress;
        /// <summary>
        /// Runs bgwDoCheckRows_DoWork off the UI thread, while its ProgressChanged and
        /// RunWorkerCompleted handlers update this form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwDoCheckRows;
        private System.Windows.Forms.PictureBox ptbHourGlass;
        private System.Windows.Forms.Label lblPreparingUploadTable;

        #region Property Functions

        public AppSettings Settings
        {
            get { return g_cSettings; }
        }

        /// <summary>
        /// Copy of the checked table, made in UpdateDatagrid; it stays empty if the check was
        /// cancelled or never reached the grid.
        /// </summary>
        public DataTable OutputDataTable
        {
            get { return g_dtVisual; }
        }

        /// <summary>
        /// Must be set before the form is shown, because Shown hands this table to the worker;
        /// without it the worker checks an empty table and the form reports no valid data.
        /// </summary>
        public DataTable InDataTable
        {
            set { g_dt = value; }
        }
        #endregion

        #region Private function

        delegate void SetDataTableInvoke(DataTable dt);
        /// <summary>
        /// Called from RunWorkerCompleted. Off the UI thread it re-invokes itself through
        /// SetDataTableInvoke, and any exception from that call is swallowed, so the grid is then
        /// not updated. On the UI thread it replaces g_dt and refreshes the grid.
        /// </summary>
        private void SetDataTable(DataTable dt)
        {
            if (InvokeRequired)
            {
                try
                {
                    SetDataTableInvoke d = new SetDataTableInvoke(SetDataTable);
                    Invoke(d, new object[] { dt });
                }
                catch { 
                }
            }
            else
            {
                g_dt = dt;
                UpdateDatagrid();
            }
        }
        #endregion

        #region Private delegate
        delegate void EnableOkBtn();
        #endregion

        #region Global variable
        private AppSettings g_cSettings;
        /// <summary>
        /// Messages for rows the worker deleted, one per row, shown together by UpdateDatagrid.
        /// </summary>
        private List<String> g_lszRemovedLines = new List<string>();
        /// <summary>
        /// Input table; the worker edits this same object in place, and SetDataTable stores its
        /// result here.
        /// </summary>
        private DataTable g_dt = new DataTable();
        /// <summary>
        /// Snapshot of g_dt that is bound to the grid and returned by OutputDataTable.
        /// </summary>
        private DataTable g_dtVisual = new DataTable();

        #endregion

        #region Private function
        /// <summary>
        /// Same marshalling pattern as SetDataTable: off the UI thread it re-invokes itself through
        /// EnableOkBtn and ignores failures, and on the UI thread it enables the OK button.
        /// </summary>
        private void EnableOkButton()
        {
            if (OkBtn.InvokeRequired)
            {
                try
                {
                    EnableOkBtn d = new EnableOkBtn(EnableOkButton);
                    Invoke(d);
                }
                catch { }
            }
            else
            {
                OkBtn.Enabled = true;
            }
        }

        /// <summary>
        /// UpdateDatagrid calls this after setting DialogResult, so any code placed here runs after
        /// every successful check.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the worker is still running, so the grid never shows a half-checked
        /// table.
        /// </summary>
        private void UpdateDatagrid()
        {
            if (!bgwDoCheckRows.IsBusy)
            {
                g_dtVisual = g_dt.Copy();
                if (g_lszRemovedLines.Count > 0)
                {
                    // Each removed line ends up on its own line of the message.
                    String error="";
                    foreach (String e in g_lszRemovedLines)
                    { error += e + "\n"; }
                    MessageBox.Show("Error on following lines: \n" + error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // A table with no rows left, or with fewer than three columns, such as the empty
                // table passed on a worker error, closes the form without OK, so FormClosing
                // restores the sheet.
                if (g_dtVisual.Rows.Count < 1 || g_dtVisual.Columns.Count < 3)
                {
                    MessageBox.Show("No valid data found in current sheet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Close();
                    return;
                }

                if (g_dtVisual.Rows.Count > 0)
                {
                    dgvExampleUpload.DataSource = g_dtVisual;
                    ptbHourGlass.Visible = false;
                    lblPreparingUploadTable.Visible = false;
                    dgvExampleUpload.Visible = true;
                    dgvExampleUpload.AutoResizeColumns();

                    // On a form shown with ShowDialog, setting DialogResult closes it; OK also
                    // keeps FormClosing from switching sheets.
                    DialogResult = DialogResult.OK;
                    OkBtn_Click(null, EventArgs.Empty);

                }

            }
        }


        /// <summary>
        /// Recomputes the grid from the current g_dt; like any call to UpdateDatagrid, it can end
        /// or close the dialog.
        /// </summary>
        private void updownColumnTitleOffset_ValueChanged(object sender, EventArgs e)
        {
            UpdateDatagrid();
        }

        /// <summary>
        /// Checks each row of the passed table on the worker thread. It needs columns named
        /// "Transponder code", "Transponder type" and "Custom name"; a missing one throws and
        /// reaches RunWorkerCompleted as an error. Rows are changed in place, and the same table is
        /// returned as the result.
        /// </summary>
        private void bgwDoCheckRows_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dt = (DataTable)e.Argument;
            Boolean Valid = true;
            String Error;
            int Length=0, Correct_length=0, percentage, i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // A dialog closed while checking gets no result.
                if (bgwDoCheckRows.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                Valid = true;
                Error = "";
                dt.Rows[i].BeginEdit();
                /*Get transponder code lenght*/
                String code = dt.Rows[i]["Transponder code"].ToString().TrimEnd(' ');
                // Length ignores spaces at both ends but counts inner spaces and any other
                // whitespace, and is taken before the replacements below. A decimal type stores
                // the same trimmed code, so " 12 34 " gives Length 5 and the stored code "12034".
                Length = code.TrimStart(' ').Length;
                /*Check trasnponder types for correct lenght*/
                switch ((dt.Rows[i]["Transponder type"].ToString()).ToUpper())
                {
                    // A blank type is the only case that deletes the row inside the switch, then
                    // goes on with the next row, skipping the length and name checks.
                    case ""://Delete it
                        Correct_length = 0;
                        dt.Rows[i].Delete();
                        i--;
                        continue;
                    // Types are matched after ToUpper, so any casing in the sheet is accepted, and
                    // each case writes back one fixed spelling. Example: "psk 1" matches here and
                    // is stored as "PSK 1".
                    case "PSK 1":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "PSK 1";
                        break;
                    case "PSK 2":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "PSK 2";
                        break;
                    case "ISO HDX RW INDUSTRIAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW Industrial Hexadecimal";
                        break;
                    case "ISO HDX RW INDUSTRIAL DECIMAL":
                        Correct_length = 16;
                        // Every inner space becomes a zero in the trimmed value whose length was
                        // measured above. The other decimal types follow the same rule.
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW Industrial Decimal";
                        break;
                    case "ISO HDX RW ANIMAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW Animal Hexadecimal";
                        break;
                    case "ISO HDX RW ANIMAL DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW Animal Decimal";
                        break;
                    case "ISO HDX RW ANIMAL COUNTRY":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW Animal Country";
                        break;
                    case "ISO HDX RW BDE HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW BDE Hexadecimal";
                        break;
                    case "ISO HDX RW BDE DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RW BDE Decimal";
                        break;
                    case "TROVAN UNIQUE":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "Trovan Unique";
                        break;
                    case "ISO HDX RO INDUSTRIAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO Industrial Hexadecimal";
                        break;
                    case "ISO HDX RO INDUSTRIAL DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO Industrial Decimal";
                        break;
                    case "ISO HDX RO ANIMAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO Animal Hexadecimal";
                        break;
                    case "ISO HDX RO ANIMAL DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO Animal Decimal";
                        break;
                    case "ISO HDX RO ANIMAL COUNTRY":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO Animal Country";
                        break;
                    case "ISO HDX RO BDE HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO BDE Hexadecimal";
                        break;
                    case "ISO HDX RO BDE DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO HDX RO BDE Decimal";
                        break;
                    case "TROVAN FLEX 3 BLOCKS":
                        Correct_length = 5;
                        dt.Rows[i]["Transponder type"] = "Trovan FLEX 3 blocks";
                        break;
                    case "TROVAN FLEX 5 BLOCKS":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "Trovan FLEX 5 blocks";
                        break;
                    case "TROVAN FLEX 7 BLOCKS":
                        Correct_length = 15;
                        dt.Rows[i]["Transponder type"] = "Trovan FLEX 7 blocks";
                        break;
                    case "ISO FDX-B INDUSTRIAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B Industrial Hexadecimal";
                        break;
                    case "ISO FDX-B INDUSTRIAL DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B Industrial Decimal";
                        break;
                    case "ISO FDX-B ANIMAL HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B Animal Hexadecimal";
                        break;
                    case "ISO FDX-B ANIMAL DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B Animal Decimal";
                        break;
                    case "ISO FDX-B ANIMAL COUNTRY":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B Animal Country";
                        break;
                    case "ISO FDX-B BDE HEXADECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B BDE Hexadecimal";
                        break;
                    case "ISO FDX-B BDE DECIMAL":
                        Correct_length = 16;
                        dt.Rows[i]["Transponder code"] = code.TrimStart(' ').Replace(' ', '0');
                        dt.Rows[i]["Transponder type"] = "ISO FDX-B BDE Decimal";
                        break;
                    case "FECAVA":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "Fecava";
                        break;
                    case "AVID ENCRYPTED":
                        Correct_length = 12;
                        dt.Rows[i]["Transponder type"] = "Avid Encrypted";
                        // The length was measured before this replacement and counts each '*' as a
                        // character; the replacement works on the stored cell text as it is,
                        // untrimmed.
                        dt.Rows[i]["Transponder code"] = dt.Rows[i]["Transponder code"].ToString().Replace('*', '0');
                        break;
                    case "64 BITS ASK":
                        Correct_length = 10;
                        dt.Rows[i]["Transponder type"] = "64 bits ASK";
                        break;
                    default:
                        // Any type not listed, including one with extra spaces at either end or
                        // inside, is invalid here, and the length comparison below is skipped for
                        // it.
                        Error = "Incorrect transponder type indication";
                        Valid = false;
                        break;
                }
                if (Valid)
                {
                    // Example: "ISO FDX-B Animal Decimal" with code "9001 2345678901" has Length
                    // 15 against 16 and fails, while its stored code already reads
                    // "900102345678901".
                    Valid = Length == Correct_length;
                }
                if (!Valid && Error == "")
                {
                    Error = "Incorrect code length: " + Length + ", expected length: " + Correct_length;
                }
                // Applies even to rows already invalid and then replaces their error text, so a
                // row with a bad code and a 31-character name reports only the name. A name of up
                // to 30 characters passes.
                if (dt.Rows[i]["Custom name"].ToString().Length>=31)
                {
                    Valid = false;
                    Error = "Incorrect custom name length: " + dt.Rows[i]["Custom name"].ToString().Length + ", maximum length is 30";
                }
                /*Remove line if invalid*/
                if (!Valid)
                {
                    // The message uses the values after normalisation, so a decimal code already
                    // shows zeros in place of its spaces.
                    g_lszRemovedLines.Add(dt.Rows[i]["Transponder type"] + ", " + dt.Rows[i]["Transponder code"] + ", " + dt.Rows[i]["Custom name"] + ": " + Error + ". Line Removed");
                    dt.Rows[i].Delete();
                    // Stepping i back one place makes the next pass read the same index again.
                    i--;
                }


                // Progress is the current row index as a share of the current row count, which
                // shrinks as rows are deleted. Example: i = 4 of 10 rows gives 40; after deleting
                // row 0, i is -1, the result is not above zero and nothing is reported.
                percentage = (int)((((double)i) / ((double)dt.Rows.Count)) * 100);

                if (percentage > 0)
                {
                    bgwDoCheckRows.ReportProgress(percentage);
                }
            }
            // Commits the edits and deletions together before the table is returned.
            dt.AcceptChanges();
            // The loop never reports 100 itself, so this final call fills the bar.
            bgwDoCheckRows.ReportProgress(100);
            e.Result = dt;
        }

        /// <summary>
        /// Asks the worker to stop; DoWork sees the request between rows and sets Cancel, so
        /// RunWorkerCompleted then leaves the table alone. Any close without OK, including the
        /// Cancel button and the no-data path, switches to the sheet named by CurrentSheetName and
        /// re-enables screen updating.
        /// </summary>
        private void CheckRowsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bgwDoCheckRows.CancelAsync();
            if (DialogResult != DialogResult.OK)
            {
                Globals.ThisAddIn.SwitchToSheet(g_cSettings.CurrentSheetName);
                Globals.ThisAddIn.EnableScreenUpdate();
            }
        }
        
        private void bgwDoCheckRows_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values come from DoWork and lie between 1 and 100.
            pgbProgress.Value = e.ProgressPercentage;
        }

        private void CheckRowsForm_Shown(object sender, EventArgs e)
        {
            // Starts the check only once the form is visible and passes g_dt, so InDataTable has
            // to be set before this.
            bgwDoCheckRows.RunWorkerAsync(g_dt);
        }

        private void bgwDoCheckRows_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves g_dt and the grid untouched.
            if (e.Cancelled) return;
            // A check that failed, such as on a table without the three column names, found no
            // valid data.
            SetDataTable(e.Error != null ? new DataTable() : (DataTable)e.Result);
        }
        #endregion
    }
}
