/*
 * A dialog for editing an AppSettings object that the caller assigns through Settings before
 * showing the form. When the form is shown, it lists the active workbook's worksheets and loads
 * every control from the settings. OK runs the validation checks and writes the controls back into
 * the same object only if all of them pass. The check-state handlers switch the dependent inputs
 * on and off. Row numbers appear one-based on screen and are stored zero-based.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Custom_Names_Tool {
    using LID.OfficePlugins.Excel2007;

    public partial class SettingsForm : Form {
        /// <summary>
        /// Both SettingsForm_Shown and OkBtn_Click read this without a null check, so it must be
        /// set before the form is shown.
        /// </summary>
        private AppSettings g_oSettings;

        public SettingsForm() {
            InitializeComponent();
        }

        public AppSettings Settings {
            get {
                return g_oSettings;
            }
            set {
                g_oSettings = value;
            }
        }

        /// <summary>
        /// This also fires when SettingsForm_Shown loads the saved flag, if that changes the check
        /// state.
        /// </summary>
        private void chkFixedSheet_CheckStateChanged(object sender, EventArgs e) {
            if (chkFixedSheet.Checked) {
                cmbFixedSheet.Enabled = true;
            } else {
                cmbFixedSheet.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking empties both boxes, so a later OK stores an empty Password.
        /// </summary>
        private void chkPasswordProtected_CheckStateChanged(object sender, EventArgs e) {
            if (chkPasswordProtected.Checked) {
                tbPassword.Enabled = true;
                tbPassword2.Enabled = true;
            } else {
                tbPassword.Enabled = false;
                tbPassword2.Enabled = false;
                tbPassword.Text = "";
                tbPassword2.Text = "";
            }
        }

        /// <summary>
        /// Each failed check shows its own message and sets DialogResult to None, which keeps the
        /// dialog open despite OkBtn's OK result. The checks are not exclusive, so one click can
        /// raise several messages.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e) {
            bool bValid = true;

            if (chkPasswordProtected.Checked) {
                // An empty password also unchecks protection, which disables the boxes. The
                // mismatch test below then compares "" with "" and stays silent.
                if (tbPassword.Text == "") {
                    bValid = false;
                    MessageBox.Show("No password entered!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbPassword.Text = "";
                    tbPassword2.Text = "";
                    chkPasswordProtected.Checked = false;
                    DialogResult = DialogResult.None;
                }
                // For example, "abc" against "abd" clears both boxes but leaves protection
                // checked.
                if (tbPassword.Text != tbPassword2.Text) {
                    bValid = false;
                    MessageBox.Show("Passwords do not match!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbPassword.Text = "";
                    tbPassword2.Text = "";
                    DialogResult = DialogResult.None;
                }
            }
            if (chkFixedSheet.Checked && cmbFixedSheet.Text == "") {
                bValid = false;
                MessageBox.Show("Please select a sheet to upload!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
            // At least one of the three columns must be chosen.
            if (!chkTransponderType.Checked && !chkTransponderCode.Checked && !chkCustomName.Checked) {
                bValid = false;
                MessageBox.Show("No colums selected to download from the reader!\rPlease select at least 1 column to proceed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }

            // If any check failed, nothing is written and the settings object keeps its old
            // values.
            if (bValid) {
                g_oSettings.UploadAllwaysSameSheet = chkFixedSheet.Checked;
                g_oSettings.SameSheetName = cmbFixedSheet.Text;
                // The spin boxes are one-based and the stored rows are zero-based, so the default
                // display of 2 is stored as 1.
                g_oSettings.StartOfDataRowNumber = (int)updownDataOffset.Value - 1;
                g_oSettings.ColumnTitleRowNumber = (int)updownColumnTitleOffset.Value - 1;
                g_oSettings.ClearBeforeUpload = chkClearReaderBeforeUpload.Checked;
                g_oSettings.PasswordProtected = chkPasswordProtected.Checked;
                g_oSettings.Password = tbPassword.Text;
                g_oSettings.HideUploadButton = chkHideUploadButton.Checked;
                g_oSettings.ImportTransponderType = chkTransponderType.Checked;
                g_oSettings.ImportTransponderCode = chkTransponderCode.Checked;
                g_oSettings.ImportCustomName = chkCustomName.Checked;
                g_oSettings.InsertOnCursorPosition = chkInsertOnCursorPosition.Checked;
                g_oSettings.InsertColumnHeaders = chkInsertColumnHeader.Checked;
                g_oSettings.ScaleToFit = chkScaleToFit.Checked;
                g_oSettings.PromptOverwriteWarning = chkShowOverwriteWarning.Checked;
                g_oSettings.HideDownloadButton = chkHideDownloadButton.Checked;
            }
        }

        private void SettingsForm_Shown(object sender, EventArgs e) {
            // The sheet list is rebuilt from the active workbook each time the dialog is shown.
            Excel.Workbook oWorkbook = Globals.ThisAddIn.GetActiveWorkBook();

            cmbFixedSheet.Items.Clear();
            foreach (Excel.Worksheet oSheet in oWorkbook.Worksheets) {
                cmbFixedSheet.Items.Add(oSheet.Name);
            }

            chkFixedSheet.Checked = g_oSettings.UploadAllwaysSameSheet;
            // This is set after the list is filled, so a saved name that matches a sheet shows as
            // that entry.
            cmbFixedSheet.Text = g_oSettings.SameSheetName;
            // This is the inverse of OkBtn_Click: a stored 0 appears as 1. A value outside the
            // control's Minimum to Maximum range makes the Value setter throw.
            updownColumnTitleOffset.Value = g_oSettings.ColumnTitleRowNumber + 1;
            updownDataOffset.Value = g_oSettings.StartOfDataRowNumber + 1;
            chkClearReaderBeforeUpload.Checked = g_oSettings.ClearBeforeUpload;
            chkPasswordProtected.Checked = g_oSettings.PasswordProtected;
            // Loading the password into both boxes lets an unedited password pass the match check.
            tbPassword.Text = g_oSettings.Password;
            tbPassword2.Text = g_oSettings.Password;
            chkTransponderType.Checked = g_oSettings.ImportTransponderType;
            chkTransponderCode.Checked = g_oSettings.ImportTransponderCode;
            chkCustomName.Checked = g_oSettings.ImportCustomName;
            chkInsertOnCursorPosition.Checked = g_oSettings.InsertOnCursorPosition;
            chkInsertColumnHeader.Checked = g_oSettings.InsertColumnHeaders;
            chkScaleToFit.Checked = g_oSettings.ScaleToFit;
            chkShowOverwriteWarning.Checked = g_oSettings.PromptOverwriteWarning;
            chkHideUploadButton.Checked = g_oSettings.HideUploadButton;
            chkHideDownloadButton.Checked = g_oSettings.HideDownloadButton;
        }

        private void lblPassword2_Click(object sender, EventArgs e) {
        }
    }
}
