using History_extractor_button;
using Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Custom_Names_Tool
{
    using LID.OfficePlugins.Excel2007;

    /// <summary>
    /// Form to select the column title row and the start of data row
    /// of the sheet that is uploaded.
    /// </summary>
    public partial class SelectColumnTitleForm : Form
    {
        #region Properties
        /// <summary>
        /// Data passed in from main.
        /// </summary>
        public AppSettings Settings
        {
            get { return g_cSettings; }
        }

        /// <summary>
        /// Data that was modified in the form by the user.
        /// </summary>
        public DataTable OutputDataTable
        {
            get { return g_dtVisual; }
        }
        #endregion

        #region Fields
        private DataTable g_dt = new DataTable();
        private DataTable g_dtVisual = new DataTable();
        private AppSettings g_cSettings;
        #endregion

        public SelectColumnTitleForm(AppSettings oSettings)
        {
            g_cSettings = oSettings;
            InitializeComponent();
        }

        #region Events of background tasks On
        delegate void SetDataTableInvoke(DataTable dt);
        /// <summary>
        /// Background task setting datatable (grid content)
        /// updating UI form datagrid 
        /// </summary>
        /// <param name="dt"></param>
        private void SetDataTable(DataTable dt)
        {    
            if (this.InvokeRequired)
            {
                try
                {
                    // If the form handle is already gone, Invoke throws and this update is
                    // dropped.
                    SetDataTableInvoke o = new SetDataTableInvoke(SetDataTable);
                    this.Invoke(o, new object[] { dt });
                }
                catch
                {}
            }
            else
            {
                g_dt = dt;
                UpdateDatagrid();
            }
        }


        delegate void EnableOkBtn();
        private void EnableOkButton()
        {
            if (OkBtn.InvokeRequired)
            {
                try
                {
                    EnableOkBtn o = new EnableOkBtn(EnableOkButton);
                    this.Invoke(o, new object[] { });
                }
                catch
                {}
            }
            else
            {
                OkBtn.Enabled = true;
            }
        }
        #endregion

        #region message handlers (general name and Excel name)
        /// <summary>
        /// Ok button user interface
        /// Stores the current positions of the column title row
        /// and the start of data row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The settings hold 0-based row numbers. The dialog shows them 1-based, which is why
            // the form adds 1 when it loads them.
            g_cSettings.ColumnTitleRowNumber = (int)updownColumnTitleOffset.Value - 1;
            g_cSettings.StartOfDataRowNumber = (int)updownDataOffset.Value - 1;
        }

        /// <summary>
        /// updates the src data grid
        /// </summary>
        private void UpdateDatagrid()
        {
            // While the worker is still filling g_dt, ValueChanged calls are ignored. The grid is
            // built once the worker finishes, through SetDataTable, using whatever values the
            // up-down controls hold by then.
            if (!this.bgwDoGenerateTable.IsBusy)
            {
                // The work is done on a copy, so renaming columns and removing rows never touches
                // g_dt. Each change of an up-down starts again from the full sheet.
                g_dtVisual = g_dt.Copy();
                // A sheet with fewer than three columns is treated the same as an empty sheet.
                if (g_dtVisual.Rows.Count < 1 || g_dtVisual.Columns.Count < 3)
                {
                    // No selection dialog if no columnes and/or no rows.
                    MessageBox.Show("No data found in current sheet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                    return;
                }

                //
                // Update data grid
                int index = 0;
                foreach (DataColumn item in g_dtVisual.Columns)
                {
                    // The up-down value is 1-based and the row index is 0-based, so title row 1
                    // reads Rows[0]. Empty title cells, a title row past the last row and a title
                    // that another column already has keep the default column name.
                    string title = (int)updownColumnTitleOffset.Value <= g_dt.Rows.Count ? g_dt.Rows[(int)updownColumnTitleOffset.Value - 1][index].ToString() : "";
                    if (title != "" && !g_dtVisual.Columns.Contains(title))
                    {
                        item.ColumnName = title;
                    }
                    index++;
                }

                // adjust data offset if there
                if (g_dtVisual.Rows.Count > 0)
                {
                    int start = (int)updownDataOffset.Value-1;
                    // If the value is out of range, no rows are removed and the grid shows every
                    // row.
                    if (start < g_dtVisual.Rows.Count)
                    {
                        // This removes start rows from the top, so the title row goes too when it
                        // lies above the data. For example, data row 3 gives start 2, which
                        // removes Rows[0] and Rows[1].
                        while(start-- > 0)
                            g_dtVisual.Rows.RemoveAt(0);
                    }
                    else
                    {
                        MessageBox.Show("The value given for \"Start of data row numer\" is higher than the count of available rows", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    dgvExampleUpload.DataSource = g_dtVisual;
                    ptbHourGlass.Visible = false;
                    lblPreparingUploadTable.Visible = false;
                    dgvExampleUpload.Visible = true;
                    dgvExampleUpload.AutoResizeColumns();

                    // The row choices are locked in this case. Setting DialogResult closes the
                    // modal form, and the stored positions are saved again as if OK were pressed.
                    if (g_cSettings.PasswordProtected)
                    {
                        this.DialogResult = DialogResult.OK;
                        OkBtn_Click(null, EventArgs.Empty);
                    }
                }
            }
        }

        private void updownColumnTitleOffset_ValueChanged(object sender, EventArgs e)
        {
            UpdateDatagrid();
        }

        private void bgwDoGenerateTable_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dt = new DataTable();

            Worksheet worksheetUpload = Globals.ThisAddIn.GetActiveWorksheet();
            Range range = worksheetUpload.UsedRange;

            // Excel returns a 1-based array, which is why the ranges below start at 1. A
            // single-cell range gives no array, so the cast yields null. GetLength then throws,
            // the empty catch swallows it, and the result is an empty table that leads to "No data
            // found".
            object[,] cellValues = range.Value2 as object[,];

            try
            {
                // use whole sheet
                int nRowCount = cellValues.GetLength(0);
                int nColumns = cellValues.GetLength(1);
                //Create a data table and columns
                //for each row in range copy current row
                //- use LINQ and lambda to get current row from the Excel Range object.
                //- Range is framed as an array of objects in the LINQ query

                foreach (int i in Enumerable.Range(1, nColumns)) dt.Columns.Add();

                foreach (int row in Enumerable.Range(1, nRowCount))
                {
                    // A dialog closed while reading gets no table.
                    if (bgwDoGenerateTable.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    System.Data.DataRow x = dt.Rows.Add(Enumerable.Range(1, nColumns)
                                .Select((int c) => 
                                {
                                    return cellValues[row, c]; 
                                }).ToArray());

                    // For example, row 50 of 200 reports 25.
                    int Progress = (int)((((double)row) / ((double)nRowCount)) * 100.0f);
                    bgwDoGenerateTable.ReportProgress(Progress);
                }

            }
            catch
            {}

            // This brings the bar to 100 even when the loop stopped early.
            bgwDoGenerateTable.ReportProgress(100);

            e.Result = dt;

        }

        private void SelectColumnTitleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Guard for hitting close button or close context menu position
            bgwDoGenerateTable.CancelAsync();

            // cancel welcome back guards
            if (this.DialogResult != DialogResult.OK)
            {
                // This undoes the sheet switch and the disabled screen updating from the Shown
                // handler.
                Globals.ThisAddIn.SwitchToSheet(g_cSettings.CurrentSheetName);
                Globals.ThisAddIn.EnableScreenUpdate();
            }
        }

        private void bgwDoGenerateTable_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgbProgress.Value = e.ProgressPercentage;
        }

        private void SelectColumnTitleForm_Shown(object sender, EventArgs e)
        {
            bool fCancel = false;
            string strVersion = "";
            if (Globals.ThisAddIn.DllGetReaderVersion(ref strVersion) > 0)
            {
                Globals.ThisAddIn.DisableScreenUpdate();
                // The name is saved before any switch, so a close without OK can return to this
                // sheet.
                g_cSettings.CurrentSheetName = Globals.ThisAddIn.GetActiveWorksheet().Name;

                // Always upload to this sheet?
                if (g_cSettings.UploadAllwaysSameSheet)
                {
                    bool fFoundSheet = Globals.ThisAddIn.SwitchToSheet(g_cSettings.SameSheetName);
                    if (!fFoundSheet)
                    {
                        DialogResult dr = MessageBox.Show("Sheet: " + g_cSettings.SameSheetName + " is not found.\nDo you like to upload the current sheet?", "Sheet not found", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No)
                        {
                            fCancel = true;
                        }
                    }
                }

                if (!fCancel)
                {
                    // The worker is started before the up-downs are set, so the ValueChanged calls
                    // those assignments raise fall into the IsBusy guard.
                    bgwDoGenerateTable.RunWorkerAsync();
                    updownColumnTitleOffset.Value = g_cSettings.ColumnTitleRowNumber + 1;
                    updownDataOffset.Value = g_cSettings.StartOfDataRowNumber + 1;
                    if (g_cSettings.PasswordProtected)
                    {
                        updownColumnTitleOffset.Enabled = false;
                        updownDataOffset.Enabled = false;
                    }
                }
                else
                {
                    Close();
                }
            }
            else
            {
                MessageBox.Show(
@"Serial port does not exist

-The device is not connected
-The device driver isn't installed"
, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        private void bgwDoGenerateTable_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;
            SetDataTable((DataTable)e.Result);

            EnableOkButton();
        }
        #endregion
    }
}
