/*
 * Tests the add-in through the Excel host. xUnit makes a new instance for each test, so each test
 * gets its own workbook built from the Cows and Other CSV files, its own copy of the reader file
 * and a started add-in. HISTORY_READER is process-wide, so the constructor points it at this
 * test's copy before the add-in starts. Tests that open dialogs run inside Ui.Test and pass each
 * dialog to Show or Ui.Run. Their callback sees each form as it opens, Ui.MessageText tells
 * message boxes from the dialog under test, and the asserts compare the returned list with the
 * expected message texts.
 */
extern alias addin;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using addin::Custom_Names_Tool;
using addin::History_tool;
using ExcelHost;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using HistorySettings = addin::AppSettings;
using LidSettings = addin::LID.OfficePlugins.Excel2007.AppSettings;

namespace Tests
{
    /// <summary>The Excel add-in (History_extractor_button) run in the Excel stand-in's host.</summary>
    public class AddInTests
    {
        private readonly string folder = Ui.TempFolder();
        private readonly string reader;
        private readonly Excel.Application excel;
        private readonly ThisAddIn addIn;

        public AddInTests()
        {
            // The tests clear and delete this copy and never the data file, so every test starts
            // from the same three history records.
            reader = Path.Combine(folder, "reader.txt");
            File.Copy(Ui.Data("reader.txt"), reader);
            Environment.SetEnvironmentVariable("HISTORY_READER", reader);
            // Cows is opened first, and the tests expect it to be the active sheet when the add-in
            // starts, with Other there to switch to.
            excel = Host.OpenWorkbook(new[] { Ui.Data("Cows.csv"), Ui.Data("Other.csv") });
            addIn = Host.StartAddIn(excel);
        }

        /// <summary>Shows a dialog: message boxes get the answer given, the dialog itself goes to work.</summary>
        private static List<string> Show(Form dialog, Action<Form> work, DialogResult messageAnswer = DialogResult.OK)
        {
            // A form with message text gets messageAnswer, and any other form goes to work.
            // ShowDialog returns only once work or the dialog itself ends the dialog.
            return Ui.Run(() => dialog.ShowDialog(), f =>
            {
                if (Ui.MessageText(f) != null) Ui.Answer(messageAnswer)(f);
                else work(f);
            });
        }

        private static void Click(Form form, string button) { Ui.Field<Button>(form, button).PerformClick(); }
        private static string[] Names(DataTable table) { return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(); }

        /// <summary>Clicks the title-row and data-row spinners down three times; their values then.</summary>
        private static decimal[] SpinDown(Form form)
        {
            // Makes three down-clicks from whatever the dialog starts with. The tests expect both
            // spinners to stop at 1, because the spinners count rows from 1 while the settings
            // store them from 0.
            return new[] { "updownColumnTitleOffset", "updownDataOffset" }.Select(name =>
            {
                NumericUpDown spinner = Ui.Field<NumericUpDown>(form, name);
                for (int i = 0; i < 3; i++) spinner.DownButton();
                return spinner.Value;
            }).ToArray();
        }

        [Fact]
        public void AddInStartsWithTheWorkbooksApplication()
        {
            Ui.Test(() =>
            {
                // Reads the non-public static field Globals.ThisAddIn of the add-in assembly by
                // reflection, to check that starting the add-in set it to the very instance the
                // host returned.
                object globals = typeof(ThisAddIn).Assembly.GetType("Globals").GetField("ThisAddIn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                Assert.Same(addIn, globals);
                Assert.Same(excel.ActiveWorkbook, addIn.GetActiveWorkBook());
                Assert.Equal("Cows", addIn.GetActiveWorksheet().Name);
            });
        }

        [Fact]
        public void PublicCallsReachTheReaderAndTheSheets()
        {
            Ui.Test(() =>
            {
                string version = "";
                // Success is 1 for both calls. The nine arrays are parallel, with entry i of each
                // forming one record, so the reader copy holds three records, the first two for
                // ID1 (Cow 12).
                Assert.Equal(1, addIn.DllGetVersion(ref version));
                string[] id = null, type = null, code = null, name = null, date = null, time = null, flow = null, result = null, special = null;
                Assert.Equal(1, addIn.DllGetHistory(ref id, ref type, ref code, ref name, ref date, ref time, ref flow, ref result, ref special));
                Assert.Equal(new[] { "ID1", "ID1", "ID2" }, id);
                Assert.Equal(new[] { "Cow 12", "Cow 12", "Cow 13" }, name);
                Assert.Equal("Main>Weight", flow[2]);
                // Clearing returns 1 and must leave no record= line in the reader copy.
                Assert.Equal(1, addIn.dllClearHistory());
                Assert.DoesNotContain("record=", File.ReadAllText(reader));

                Assert.True(addIn.SwitchToSheet("Other"));
                Assert.Equal("Other", addIn.GetActiveWorksheet().Name);
                // A sheet that is not in the workbook gives false and leaves the active sheet as
                // it was.
                Assert.False(addIn.SwitchToSheet("Missing"));
                Assert.Equal("Other", addIn.GetActiveWorksheet().Name);

                // With the reader file gone, the calls report it through their return values
                // instead of throwing: -7 from DllGetHistory and 0 from DllGetReaderVersion.
                File.Delete(reader);
                Assert.Equal(-7, addIn.DllGetHistory(ref id, ref type, ref code, ref name, ref date, ref time, ref flow, ref result, ref special));
                Assert.Equal(0, addIn.DllGetReaderVersion(ref version));
            });
        }

        [Fact]
        public void SettingsDialogChecksItsInputAndStoresTheSettings()
        {
            Ui.Test(() =>
            {
                LidSettings settings = new LidSettings();
                SettingsForm dialog = new SettingsForm { Settings = settings };
                string[] sheets = null;
                bool openAfterErrors = false;
                decimal[] lowest = null;
                // The dialog gets three clicks on OK. The first fails on the empty password alone.
                // The second fails three checks at once, each in its own message box in the order
                // asserted below, and leaves the form open. The third has matching passwords, a
                // sheet and a column, and closes the form with OK.
                List<string> messages = Show(dialog, f =>
                {
                    sheets = Ui.Field<ComboBox>(f, "cmbFixedSheet").Items.Cast<string>().ToArray();
                    lowest = SpinDown(f);
                    Ui.Field<CheckBox>(f, "chkPasswordProtected").Checked = true;
                    Click(f, "OkBtn");
                    Ui.Field<CheckBox>(f, "chkPasswordProtected").Checked = true;
                    Ui.Field<TextBox>(f, "tbPassword").Text = "secret";
                    Ui.Field<TextBox>(f, "tbPassword2").Text = "other";
                    Ui.Field<CheckBox>(f, "chkFixedSheet").Checked = true;
                    Ui.Field<CheckBox>(f, "chkTransponderType").Checked = false;
                    Ui.Field<CheckBox>(f, "chkTransponderCode").Checked = false;
                    Ui.Field<CheckBox>(f, "chkCustomName").Checked = false;
                    Click(f, "OkBtn");
                    // This is read inside work while the dialog is still shown, since a failed OK
                    // must leave the dialog visible with no result.
                    openAfterErrors = f.Visible && f.DialogResult == DialogResult.None;

                    Ui.Field<TextBox>(f, "tbPassword").Text = "secret";
                    Ui.Field<TextBox>(f, "tbPassword2").Text = "secret";
                    Ui.Field<ComboBox>(f, "cmbFixedSheet").Text = "Other";
                    Ui.Field<CheckBox>(f, "chkCustomName").Checked = true;
                    // Spinner values are row numbers from 1, so 2 for the title row and 3 for the
                    // data row are stored as 1 and 2.
                    Ui.Field<NumericUpDown>(f, "updownColumnTitleOffset").Value = 2;
                    Ui.Field<NumericUpDown>(f, "updownDataOffset").Value = 3;
                    Click(f, "OkBtn");
                });
                Assert.Equal(new[] { "Cows", "Other" }, sheets);
                Assert.Equal(new[] { 1m, 1m }, lowest);
                Assert.Equal(new[] { "No password entered!", "Passwords do not match!", "Please select a sheet to upload!", "No colums selected to download from the reader!\rPlease select at least 1 column to proceed" }, messages);
                Assert.True(openAfterErrors);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(settings.UploadAllwaysSameSheet);
                Assert.Equal("Other", settings.SameSheetName);
                Assert.Equal(1, settings.ColumnTitleRowNumber);
                Assert.Equal(2, settings.StartOfDataRowNumber);
                Assert.True(settings.PasswordCheck("secret"));
                // Unchecking the transponder type box turns that import off in the stored
                // settings.
                Assert.False(settings.ImportTransponderType);
            });
        }

        [Fact]
        public void SelectColumnTitleNamesTheColumnsAndStartsAtTheDataRow()
        {
            Ui.Test(() =>
            {
                // Other is made active while the fixed sheet is Cows. CurrentSheetName is expected
                // to hold Other, the sheet that was active before the dialog ran.
                addIn.SwitchToSheet("Other");
                LidSettings settings = new LidSettings { UploadAllwaysSameSheet = true, SameSheetName = "Cows", StartOfDataRowNumber = 2 };
                SelectColumnTitleForm dialog = new SelectColumnTitleForm(settings);
                decimal[] lowest = null;
                Show(dialog, f =>
                {
                    Assert.True(Ui.WaitFor(() => Ui.Field<Button>(f, "OkBtn").Enabled));
                    // Below the first row the grid has no title row to read: the dialog ends.
                    try { lowest = SpinDown(f); } catch (IndexOutOfRangeException) { f.Close(); return; }
                    // A data offset of 3 means StartOfDataRowNumber 2. That gives five rows, the
                    // first of which is psk 1, 0123456789, Rosie.
                    Ui.Field<NumericUpDown>(f, "updownDataOffset").Value = 3;
                    Click(f, "OkBtn");
                });
                Assert.Equal(new[] { 1m, 1m }, lowest);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("Other", settings.CurrentSheetName);
                // After OK, screen updating is expected to stay off. In the missing-sheet test it
                // is expected back on once the dialog is declined.
                Assert.False(excel.ScreenUpdating);
                Assert.Equal(new[] { "Transponder type", "Transponder code", "Custom name" }, Names(dialog.OutputDataTable));
                Assert.Equal(5, dialog.OutputDataTable.Rows.Count);
                Assert.Equal(new object[] { "psk 1", "0123456789", "Rosie" }, dialog.OutputDataTable.Rows[0].ItemArray);

                // A title row past the last row, or a title that another column has, leaves the default name.
                excel.ActiveWorkbook.Add("Twice", new List<string[]> { new[] { "Transponder type", "Name", "Name" }, new[] { "PSK 1", "0123456789", "Rosie" } });
                // The Twice sheet has two rows, and its title row repeats Name. With the title row
                // at 3, the columns keep DataTable's default names Column1 to Column3. With it at
                // 1 they take the titles, but the second Name is already in use, so the third
                // column stays Column3.
                addIn.SwitchToSheet("Twice");
                dialog = new SelectColumnTitleForm(new LidSettings());
                string[] pastLastRow = null;
                Show(dialog, f =>
                {
                    // Closing the form on either failure lets ShowDialog return, so a dialog that
                    // never enables OK, or that throws on the spinner, fails the asserts instead
                    // of blocking the test.
                    if (!Ui.WaitFor(() => Ui.Field<Button>(f, "OkBtn").Enabled)) { f.Close(); return; }
                    try { Ui.Field<NumericUpDown>(f, "updownColumnTitleOffset").Value = 3; } catch (IndexOutOfRangeException) { f.Close(); return; }
                    pastLastRow = Names(dialog.OutputDataTable);
                    Ui.Field<NumericUpDown>(f, "updownColumnTitleOffset").Value = 1;
                    Click(f, "OkBtn");
                });
                Assert.Equal(new[] { "Column1", "Column2", "Column3" }, pastLastRow);
                Assert.Equal(new[] { "Transponder type", "Name", "Column3" }, Names(dialog.OutputDataTable));
            });
        }

        [Fact]
        public void SelectColumnTitleAsksForAMissingSheetAndNeedsTheReader()
        {
            Ui.Test(() =>
            {
                // The fixed sheet is not in the workbook. Answering No to the prompt must end the
                // dialog without OK and with screen updating on again.
                LidSettings settings = new LidSettings { UploadAllwaysSameSheet = true, SameSheetName = "Missing" };
                SelectColumnTitleForm dialog = new SelectColumnTitleForm(settings);
                Assert.Equal("Sheet: Missing is not found.\nDo you like to upload the current sheet?", Assert.Single(Show(dialog, f => { }, DialogResult.No)));
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.True(excel.ScreenUpdating);

                // Without the reader file, the dialog shows exactly one message and then ends
                // without help, because the work action does nothing.
                File.Delete(reader);
                Assert.StartsWith("Serial port does not exist", Assert.Single(Show(new SelectColumnTitleForm(new LidSettings()), f => { })));
            });
        }

        [Fact]
        public void PasswordProtectedSettingsLockTheRows()
        {
            Ui.Test(() =>
            {
                // With protection on, the data-row spinner is disabled and the dialog ends with OK
                // without any input. StartOfDataRowNumber 2 starts at psk 1, the same row that
                // data offset 3 gave in the earlier test.
                LidSettings settings = new LidSettings { PasswordProtected = true, Password = "secret", StartOfDataRowNumber = 2 };
                SelectColumnTitleForm dialog = new SelectColumnTitleForm(settings);
                Show(dialog, f => { });
                Assert.False(Ui.Field<NumericUpDown>(dialog, "updownDataOffset").Enabled);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("psk 1", dialog.OutputDataTable.Rows[0][0]);
            });
        }

        [Fact]
        public void CheckRowsKeepsTheValidRowsAndListsTheRemovedOnes()
        {
            Ui.Test(() =>
            {
                DataTable kept = null;
                // Runs the whole upload. Message boxes are answered OK, the column dialog is
                // confirmed once its OK is enabled, and the row check is left to end by itself.
                List<string> messages = Ui.Run(() => kept = Host.Upload(new LidSettings()), f =>
                {
                    if (Ui.MessageText(f) != null) Ui.Answer(DialogResult.OK)(f);
                    else if (f is SelectColumnTitleForm) { Ui.WaitFor(() => Ui.Field<Button>(f, "OkBtn").Enabled); Click(f, "OkBtn"); }
                });
                // All removed rows come in one message, each with its reason. A PSK 1 code must be
                // 10 long but 123 has 3, an unknown type is rejected, and a custom name may have
                // at most 30 characters but this one has 42.
                string removed = Assert.Single(messages);
                Assert.Contains("PSK 1, 123, Short: Incorrect code length: 3, expected length: 10. Line Removed", removed);
                Assert.Contains("Unknown, 1234567890, Bella: Incorrect transponder type indication. Line Removed", removed);
                Assert.Contains("Trovan Unique, 0123456789, A name that is far too long for the reader: Incorrect custom name length: 42, maximum length is 30. Line Removed", removed);
                Assert.Equal(new[] { "ISO FDX-B Animal Decimal", "PSK 1" }, kept.Rows.Cast<DataRow>().Select(r => r["Transponder type"]));

                // Rows of a blank type go without a word, and the checks go on with the next row.
                DataTable table = new DataTable();
                foreach (string column in new[] { "Transponder type", "Transponder code", "Custom name" }) table.Columns.Add(column);
                table.Rows.Add("", "", "");
                table.Rows.Add("PSK 1", "0123456789", "Rosie");
                table.Rows.Add("", "5555555555", "Nobody");
                table.Rows.Add("PSK 2", "9876543210", "Clara");
                table.Rows.Add("ISO FDX-B Animal Decimal", "0982000123456789 ", "Daisy");
                // Waits for the check dialog to hide, and closes it if it does not, so ShowDialog
                // always returns.
                Action<Form> untilClosed = f => { if (!Ui.WaitFor(() => !f.Visible, 5000)) f.Close(); };
                CheckRowsForm check = new CheckRowsForm(new LidSettings()) { InDataTable = table };
                // No message is shown at all. The two blank-type rows are dropped, and the ISO
                // FDX-B code, 16 digits plus a trailing space, is kept with the space cut, so its
                // length rule differs from the 10 digits checked for PSK codes.
                Assert.Empty(Show(check, untilClosed));
                Assert.Equal(new[] { "Rosie", "Clara", "Daisy" }, check.OutputDataTable.Rows.Cast<DataRow>().Select(r => r["Custom name"]));
                Assert.Equal("0982000123456789", check.OutputDataTable.Rows[2]["Transponder code"]);

                // A table without the three column names holds no valid data.
                table = new DataTable();
                foreach (string column in new[] { "Type", "Code", "Name" }) table.Columns.Add(column);
                table.Rows.Add("PSK 1", "0123456789", "Rosie");
                check = new CheckRowsForm(new LidSettings()) { InDataTable = table };
                // The column names must match the three titles exactly. Type, Code and Name give
                // no valid rows, one message and no OK.
                Assert.Equal("No valid data found in current sheet", Assert.Single(Show(check, untilClosed)));
                Assert.NotEqual(DialogResult.OK, check.DialogResult);
            });
        }

        [Fact]
        public void BothSettingsClassesKeepAPasswordAndCheckIt()
        {
            // No dialog is shown here, so this test runs outside Ui.Test.
            HistorySettings history = new HistorySettings { PasswordProtected = true, Password = "Geheim12" };
            LidSettings lid = new LidSettings { PasswordProtected = true, Password = "Geheim12" };
            Assert.Equal("Geheim12", history.Password);
            Assert.True(history.PasswordCheck("Geheim12"));
            // The check is case-sensitive: Geheim12 passes and geheim12 fails.
            Assert.False(history.PasswordCheck("geheim12"));
            Assert.True(lid.PasswordCheck("Geheim12"));
            Assert.False(lid.PasswordCheck(""));
            lid.PasswordProtected = false;
            // With protection off, the LID settings accept any password, even an empty one.
            Assert.True(lid.PasswordCheck(""));
        }
    }
}
