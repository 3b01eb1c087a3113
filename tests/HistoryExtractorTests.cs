/*
 * Runs the History Extractor main window end to end, clicking its private buttons and menu items
 * by reflection and answering the dialogs they open. The reader is a text file copied from the
 * test data into a temporary folder and named in HISTORY_READER. The tests read that file back to
 * see the commands' effects, and delete it to make the reader absent. XDG_CONFIG_HOME points at
 * the same folder, so the settings saved by one form are loaded by the next one and can be found
 * there as settings.xml. Downloads fill the MenuHistory table, which the CSV export, print and
 * clear actions then work on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MainForm;
using Xunit;

namespace Tests
{
    /// <summary>The History Extractor (MainForm) run through its main window.</summary>
    public class HistoryExtractorTests : IDisposable
    {
        private readonly string folder = Ui.TempFolder();
        /// <summary>
        /// Path of this instance's copy of the reader file; tests edit or delete it to change the
        /// reader's state.
        /// </summary>
        private readonly string reader;
        private ValbeNexMenuExtractorForm form;

        public HistoryExtractorTests()
        {
            reader = Path.Combine(folder, "reader.txt");
            // Copying the data file keeps tests that change the reader from touching the shared
            // original.
            File.Copy(Ui.Data("reader.txt"), reader);
            Environment.SetEnvironmentVariable("HISTORY_READER", reader);
            // Keeps saved settings inside the temporary folder, so tests start from default
            // settings and do not affect each other.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }

        public void Dispose()
        {
            Ui.Test(() =>
            {
                // A form closed by the test may already be disposed, so Dispose runs only on a
                // live form.
                if (form != null && !form.IsDisposed) form.Dispose();
            });
        }

        private ValbeNexMenuExtractorForm Start()
        {
            form = new ValbeNexMenuExtractorForm();
            form.Show();
            // Processes the messages queued by Show before the test touches the form.
            Application.DoEvents();
            return form;
        }

        private T Get<T>(string name) { return Ui.Field<T>(form, name); }
        /// <summary>
        /// The table that the download fills and the grid shows.
        /// </summary>
        private DataTable Table { get { return Get<MenuHistorydataset>("menuHistorydataset").MenuHistory; } }
        private System.Collections.Generic.List<string> Click(string name, Action<Form> answer = null)
        {
            // The field is read as object because the name may refer to a button or to a menu
            // item.
            object control = Get<object>(name);
            // Returns the texts of the dialogs shown during the click; answer, when given, handles
            // each dialog that opens.
            return Ui.Run(() => { if (control is Button) ((Button)control).PerformClick(); else ((ToolStripItem)control).PerformClick(); }, answer);
        }

        private string[] SaveCsv()
        {
            string file = Path.Combine(folder, "out.csv");
            SaveFileDialog dialog = Get<SaveFileDialog>("saveCSVFileDialog");
            dialog.FileName = file;
            // Calls the private FileOk handler with a fresh CancelEventArgs instead of showing the
            // save dialog, then returns the written lines.
            form.GetType().GetMethod("saveCSVFileDialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { dialog, new System.ComponentModel.CancelEventArgs() });
            return File.ReadAllLines(file);
        }

        [Fact]
        public void StartsWithVersionAndKeepsSettingsAcrossStarts()
        {
            Ui.Test(() =>
            {
                Start();
                Assert.Matches(@"History Extractor \d+\.\d+\.\d+\.\d+$", form.Text);
                // The grid shows the ten columns of the table.
                Assert.Equal(10, Get<DataGridView>("MenuHistoryDataGrid").Columns.Count);
                // A setting changed in code is saved when the form closes and read back by the
                // next form.
                form.g_cSettings.ExportSeparator = "|";
                form.Close();

                Start();
                Assert.Equal("|", form.g_cSettings.ExportSeparator);
            });
        }

        [Fact]
        public void DownloadFillsTheGridAsTheDownloadSettingsSay()
        {
            Ui.Test(() =>
            {
                Start();
                // A successful download shows no message.
                Assert.Empty(Click("DownloadMenuHistoryBtn"));
                Assert.Equal(3, Table.Rows.Count);
                // With default settings, a row holds the whole menu path and the entered value as
                // downloaded, 1A.
                Assert.Equal(new object[] { "ID1", "HDX", "982000123456789", "Cow 12", "2026-12-01", "10:00:01", "Main>Treatment>Dose", "1A", "3", "None" }, Table.Rows[0].ItemArray);

                form.g_cSettings.DownloadCompleteMenuFlow = false;
                form.g_cSettings.DownloadMenuResultDecimal = true;
                Click("DownloadMenuHistoryBtn");
                Assert.Equal(3, Table.Rows.Count);
                // Without the complete menu flow, only the last path step remains, and its level,
                // 3, goes to MenuItemLevel.
                Assert.Equal("Dose", Table.Rows[0]["SelectedMenuItem"]);
                Assert.Equal("3", Table.Rows[0]["MenuItemLevel"]);
                // With decimal download, 1A becomes 26.
                Assert.Equal("26", Table.Rows[0]["EnteredValue"]);
            });
        }

        [Fact]
        public void DownloadWithoutReaderSaysThePortDoesNotExistAndKeepsTheTable()
        {
            Ui.Test(() =>
            {
                Start();
                // The first download fills the table, so the failed second one can be checked
                // against it.
                Click("DownloadMenuHistoryBtn");
                File.Delete(reader);
                // A missing reader file gives a single serial port message.
                string message = Assert.Single(Click("DownloadMenuHistoryBtn"));
                Assert.StartsWith("Serial port does not exist", message);
                // The failed download leaves the three earlier rows in place.
                Assert.Equal(3, Table.Rows.Count);
            });
        }

        [Fact]
        public void DownloadSettingsAreKeptOnlyOnOk()
        {
            Ui.Test(() =>
            {
                Start();
                // Builds a dialog handler that flips the complete-menu-flow box and then closes
                // the dialog with the named button.
                Action<Form> toggle(string button) => f =>
                {
                    CheckBox flow = Ui.Field<CheckBox>(f, "CompleteMenuFlowCheck");
                    flow.Checked = !flow.Checked;
                    Ui.Field<Button>(f, button).PerformClick();
                };
                Click("downloadSettingsToolStripMenuItem", toggle("CancelBtn"));
                // Cancel leaves the default true value in place.
                Assert.True(form.g_cSettings.DownloadCompleteMenuFlow);
                Click("downloadSettingsToolStripMenuItem", toggle("OkBtn"));
                Assert.False(form.g_cSettings.DownloadCompleteMenuFlow);
            });
        }

        [Fact]
        public void CsvSettingsAreKeptOnlyOnOk()
        {
            Ui.Test(() =>
            {
                Start();
                // Builds a dialog handler that sets the separator and quoting and then closes with
                // the named button.
                Action<Form> edit(string button) => f =>
                {
                    Ui.Field<TextBox>(f, "SeparatorTextBox").Text = ",";
                    Ui.Field<CheckBox>(f, "QuotedCheck").Checked = true;
                    Ui.Field<Button>(f, button).PerformClick();
                };
                Click("settingsToolStripMenuItem", edit("CancelBtn"));
                // After Cancel the default separator, a semicolon, is kept.
                Assert.Equal(";", form.g_cSettings.ExportSeparator);
                Click("settingsToolStripMenuItem", edit("OkBtn"));
                Assert.Equal(",", form.g_cSettings.ExportSeparator);
                Assert.True(form.g_cSettings.ExportQuoted);
            });
        }

        [Fact]
        public void SaveWritesTheCsvAsSet()
        {
            Ui.Test(() =>
            {
                Start();
                // Saving an empty table gives a no-data message instead of a file.
                Assert.Contains("There is no data available", Assert.Single(Click("SaveHistoryBtn")));
                Click("DownloadMenuHistoryBtn");
                form.g_cSettings.ExportQuoted = true;
                form.g_cSettings.ExportRowNumbers = true;
                form.g_cSettings.ExportMenuResultDecimal = true;
                form.g_cSettings.ExportLineEnd = ";";
                string[] lines = SaveCsv();
                // One header line plus one line for each of the three rows.
                Assert.Equal(4, lines.Length);
                // Quoting wraps every field, the row number column comes first, and ExportLineEnd
                // adds a trailing semicolon.
                Assert.Equal("\"Row number\";\"Identifier\";\"Transponder type\";\"Transponder code\";\"Custom name\";\"Read date\";\"Read time\";\"Selected menu item\";\"Entered value\";\"Special function\";", lines[0]);
                // Row 1 of the file holds ID2, not the ID1 row that came first in the table.
                Assert.Equal("\"1\";\"ID2\";\"FDX-B\";\"982000999999999\";\"Cow 13\";\"2026-12-02\";\"11:30:00\";\"Main>Weight\";\"0\";\"Alarm\";", lines[1]);
                // The export's decimal setting turns the entered value 1A into 26.
                Assert.EndsWith("\"Main>Treatment>Dose\";\"26\";\"None\";", lines[2]);

                // Without row numbers, each caption still stands over its own value.
                form.g_cSettings.ExportRowNumbers = false;
                lines = SaveCsv();
                // With row numbers off, the header starts at Identifier.
                Assert.Equal("\"Identifier\";\"Transponder type\"", string.Join(";", lines[0].Split(';').Take(2)));
                // Header and data lines keep the same field count.
                Assert.Equal(lines[0].Split(';').Length, lines[1].Split(';').Length);
            });
        }

        [Fact]
        public void SaveWithMatchItemsMergesRowsOfOneIdentifier()
        {
            Ui.Test(() =>
            {
                Start();
                Click("DownloadMenuHistoryBtn");
                form.g_cSettings.MatchItems = true;
                // Without the header, the two lines are the merged rows of the two identifiers.
                form.g_cSettings.ExportColomnHeader = false;
                string[] lines = SaveCsv();
                Assert.Equal(2, lines.Length);
                // The second row of ID1 is on the same menu level, so its step replaces the first one's.
                Assert.Equal("ID1;HDX;982000123456789;Cow 12;2026-12-01;10:00:01;Main>Treatment>Days;FF", lines[1]);

                // Without the special function, and then without the entered value too, only the step goes.
                DataGridView grid = Get<DataGridView>("MenuHistoryDataGrid");
                // Column 9 is the special function; hiding it leaves this line as it was.
                grid.Columns[9].Visible = false;
                Assert.Equal("ID1;HDX;982000123456789;Cow 12;2026-12-01;10:00:01;Main>Treatment>Days;FF", SaveCsv()[1]);
                // Column 7 is the entered value; hiding it drops only the trailing FF.
                grid.Columns[7].Visible = false;
                Assert.Equal("ID1;HDX;982000123456789;Cow 12;2026-12-01;10:00:01;Main>Treatment>Days", SaveCsv()[1]);
            });
        }

        [Fact]
        public void PrintShowsTheTableThroughTheReport()
        {
            Ui.Test(() =>
            {
                Start();
                Click("DownloadMenuHistoryBtn");
                DataTable printed = null;
                // The report dialog's table is captured before the dialog is closed.
                Click("printToolStripMenuItem", f =>
                {
                    printed = Ui.Field<Microsoft.Reporting.WinForms.ReportViewer>(f, "reportViewer1").ReportTable;
                    f.Close();
                });
                Assert.Equal("MenuHistoryDataTable", printed.TableName);
                Assert.Equal(3, printed.Rows.Count);
                // The report gets all three rows and all ten columns.
                Assert.Equal(10, printed.Columns.Count);
            });
        }

        [Fact]
        public void ClearTableDeleteRowsAndHideColumns()
        {
            Ui.Test(() =>
            {
                Start();
                Click("DownloadMenuHistoryBtn");
                DataGridView grid = Get<DataGridView>("MenuHistoryDataGrid");
                grid.ClearSelection();
                // Only the first row is selected, so the delete removes exactly one row.
                grid.Rows[0].Selected = true;
                Click("DeleteRowMenuItem");
                Assert.Equal(2, grid.Rows.Count);

                // A click in the shown column menu raises its ItemClicked.
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<ContextMenuStrip>("ColumnMenuStrip"), new object[] { new ToolStripItemClickedEventArgs(Get<ToolStripItem>("menuFlowToolStripMenuItem")) });
                // Column 6 is the menu flow column, hidden by that click.
                Assert.False(grid.Columns[6].Visible);

                // Answering No to the clear question keeps both rows.
                Click("ClearTableBtn", Ui.Answer(DialogResult.No));
                Assert.Equal(2, grid.Rows.Count);
                // The menu item clears just like the button does once Yes is given.
                Click("ClearTableMenuItem", Ui.Answer(DialogResult.Yes));
                Assert.Equal(0, Table.Rows.Count);
            });
        }

        [Fact]
        public void ReaderCommandsChangeTheReader()
        {
            Ui.Test(() =>
            {
                Start();
                // The handler confirms the question starting with "This action" and acknowledges
                // every other message; index 1 is the message shown after the confirmation.
                Assert.Equal("Historical data successfully cleared", Click("ClearMenuhistoryBtn", f => f.DialogResult = Ui.MessageText(f).StartsWith("This action") ? DialogResult.Yes : DialogResult.OK)[1]);
                // Clearing removes the record lines from the reader file.
                Assert.DoesNotContain("record=", File.ReadAllText(reader));
                Assert.Equal("Done!", Assert.Single(Click("enableSavemodeToolStripMenuItem")));
                Assert.Contains("savemode=1", File.ReadAllText(reader));
                Click("disableSaveModeToolStripMenuItem");
                Assert.Contains("savemode=0", File.ReadAllText(reader));
                Click("setDatetimeToolStripMenuItem");
                // Setting the date writes today's date into the reader file.
                Assert.Contains("datetime=" + DateTime.Now.ToString("yyyy-MM-dd"), File.ReadAllText(reader));

                // An error line added to the reader file makes later commands fail.
                File.AppendAllText(reader, "error=-14\n");
                // With that error, the command reports a low or missing battery.
                Assert.Equal("Low or no battery", Assert.Single(Click("enableSavemodeToolStripMenuItem")));
                Assert.Equal("Error while clearing historical data", Click("ClearMenuhistoryBtn", f => f.DialogResult = DialogResult.Yes)[1]);
            });
        }

        [Fact]
        public void LanguageSwitchesTextsAndMessages()
        {
            Ui.Test(() =>
            {
                Start();
                // The texts of a settings dialog's title and one of its controls.
                string Dialog(string item, string control)
                {
                    string texts = null;
                    Click(item, f => { texts = f.Text + "|" + Ui.Field<Control>(f, control).Text; f.Close(); });
                    return texts;
                }
                Click("dutchToolStripMenuItem");
                Assert.Equal("Downloaden", Get<Button>("DownloadMenuHistoryBtn").Text);
                // Picking Dutch also stores the culture name in the settings.
                Assert.Equal("nl-NL", form.g_cSettings.Language);
                Assert.Equal("CSV export instellingen|Items tussen aanhalingstekens", Dialog("settingsToolStripMenuItem", "QuotedCheck"));
                Assert.Equal("Download instellingen|Ingegeven waarde in decimale notatie downloaden", Dialog("downloadSettingsToolStripMenuItem", "MenuResultDecimalCheck"));
                File.Delete(reader);
                // Messages shown after the switch also use the new language.
                Assert.StartsWith("De seriële poort bestaat niet", Assert.Single(Click("DownloadMenuHistoryBtn")));
                // Switching back to English restores the form and dialog texts.
                Click("englishToolStripMenuItem");
                Assert.Equal("Download", Get<Button>("DownloadMenuHistoryBtn").Text);
                Assert.Equal("CSV export settings|Items between quotes", Dialog("settingsToolStripMenuItem", "QuotedCheck"));
                Assert.Equal("Download settings|Download the entered value in decimal notation", Dialog("downloadSettingsToolStripMenuItem", "MenuResultDecimalCheck"));
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndExitSavesTheSettings()
        {
            Ui.Test(() =>
            {
                Start();
                Click("aboutToolStripMenuItem");
                // The about box stays open after the click, so it is found among the open forms.
                Form about = Application.OpenForms.OfType<AboutBox.CysavexID>().Single();
                // The assembly version appears in the text of one of the about box's controls.
                Assert.Contains(typeof(ValbeNexMenuExtractorForm).Assembly.GetName().Version.ToString(), string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text)));
                about.Close();

                form.g_cSettings.ExportSeparator = "#";
                Click("exitToolStripMenuItem");
                // Exit writes the settings file somewhere under XDG_CONFIG_HOME, and exactly one
                // such file must exist there.
                Assert.Contains("<ExportSeparator>#</ExportSeparator>", File.ReadAllText(Directory.GetFiles(folder, "settings.xml", SearchOption.AllDirectories).Single()));
            });
        }
    }
}
