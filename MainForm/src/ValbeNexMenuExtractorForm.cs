/*
 * Load reads the XML settings file into g_cSettings and applies the UI culture, and from then on
 * every handler reads that one object. The download button has the native GetHistory fill nine
 * byte buffers and rebuilds menuHistorydataset.MenuHistory from them, which MenuHistoryDataGrid
 * shows through menuHistoryBindingSource. The CSV export re-sorts that binding source and walks
 * the grid's visible cells in column order. With MatchItems, it joins runs of adjacent rows with
 * equal column 0 into one line. The other native calls return status codes that CheckDLLError
 * reports, and FormClosing serializes g_cSettings back to the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace MainForm
{
    
    /// <summary>
    /// Main window. It downloads reader history through HistoryExtractor.dll into
    /// menuHistorydataset.MenuHistory, shows it in MenuHistoryDataGrid, and exports, prints or
    /// clears it.
    /// </summary>
    public class ValbeNexMenuExtractorForm : Form
    {
        /// <summary>
        /// Set by read_data in the Load handler. Every handler that reads Language or the export
        /// options relies on it being set by then.
        /// </summary>
        public AppSettings g_cSettings;
          
        /// <summary>
        /// Running line number for the CSV export, reset at the start of each export.
        /// </summary>
        private int g_nRowNumber;
        //function call from dll
        [System.Runtime.InteropServices.DllImport("HistoryExtractor.dll", EntryPoint = "GetHistory")]
        public static extern int GetHistory( byte[] szIdentifier,
            byte[] szType,
            byte[] szCode,
            byte[] szDate,
            byte[] szTime,
            byte[] szMenuFlow,
            byte[] szMenuResult,
            byte[] szSpecialFunction,
            byte[] szCustomName,
            ref Int32 nIdentifierLength,
            ref Int32 nTypeLength,
            ref Int32 nCodeLength,
            ref Int32 nDateLength,
            ref Int32 nTimeLength,
            ref Int32 nMenuLength,
            ref Int32 nResultLength,
            ref Int32 nSpecialFunctionLength,
            ref Int32 nCustomNameLength);

        /// <summary>
        /// Like GetHistory, these return 1 on success and a negative code on failure, which
        /// CheckDLLError turns into a message.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("HistoryExtractor.dll", EntryPoint = "ClearHistory")]
        public static extern int ClearHistory();

        [System.Runtime.InteropServices.DllImport("HistoryExtractor.dll", EntryPoint = "EnableSaveMode")]
        public static extern int EnableSaveMode();
        [System.Runtime.InteropServices.DllImport("HistoryExtractor.dll", EntryPoint = "DisableSaveMode")]
        public static extern int DisableSaveMode();
        /// <summary>
        /// Takes no arguments, so no value from this program goes into the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("HistoryExtractor.dll", EntryPoint = "SetDateTime")]
        public static extern int SetDateTime();

        /// <summary>
        /// Shared by Save_data and read_data, so the XML element names are the public property
        /// names of AppSettings. A renamed property reads back as its default on the next load,
        /// because the old element no longer matches.
        /// </summary>
        XmlSerializer ser = new XmlSerializer(typeof(AppSettings));   
     

        /// <summary>
        /// The settings file lives under the user's roaming application data folder.
        /// </summary>
        string g_szPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cysavex ID\\History Extractor\\";
        /// <summary>
        /// Appended to g_szPath, which already ends in a backslash.
        /// </summary>
        string g_szFilename = "settings.xml";

        /// <summary>
        /// Only builds the controls. Settings and culture are applied in the Load handler, so the
        /// designer texts first appear in the thread's starting culture.
        /// </summary>
        public ValbeNexMenuExtractorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only for 1. Codes -1 to -16 show a message in Dutch when Language is
        /// "nl-NL" and in English otherwise. Any other value, 0 included, returns false silently.
        /// </summary>
        private bool CheckDLLError(int nReturn)
        {
            bool retval = false;

            // Every case has a Dutch and an English message chosen by the same Language test. A
            // new code needs both, with captions paired as Fout and Error, or Communicatie fout
            // and Communication error.
            switch (nReturn)
            {
                case 1:
                    retval = true;
                    break;
                // Codes -1 to -11 come with serial-link messages, while -12 to -16 report the
                // reader's own state, such as its version, battery or button.
                case -1:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("De seriële poort kon niet geöpend worden\n\nWordt er al met de lezer gecommuniceerd?", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -1  die seriële poort kon niet geopend worden
                    }
                    else
                    {
                        MessageBox.Show("Can't open serial port\n\nAre you already communicating to this device?", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -1  die seriële poort kon niet geopend worden
                    }
                    break;
                case -2:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Fout tijdens het schrijven naar de seriële poort", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -2 fout tijdens het schrijven
                    }
                    else
                    {
                        MessageBox.Show("Error while writing to serial port", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -2 fout tijdens het schrijven
                    }
                    break;
                case -3:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Niet alle gegevens succesvol verzonden", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -3 niet alle gegevens verzonden
                    }
                    else
                    {
                        MessageBox.Show("Not all bytes written successful", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -3 niet alle gegevens verzonden
                    }
                    break;

                case -4:
                    if (g_cSettings.Language == "nl-NL")
                    {

                        MessageBox.Show("Niet alle gegevens succesvol ontvangen", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -4 niet alle gegevens ontvangen
                    }
                    else
                    {

                        MessageBox.Show("Not all bytes received successful", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -4 niet alle gegevens ontvangen
                    }
                    break;
                case -5:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Fout tijdens het uitlezen van de seriële poort", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -5 fout tijdens het lezen
                    }
                    else
                    {
                        MessageBox.Show("Error while reading serial port", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -5 fout tijdens het lezen
                    }
                    break;
                case -6:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Geen gegevens ontvangen\n\nProbeer het opnieuw", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -6 geen gegevens ontvangen
                    }
                    else
                    {
                        MessageBox.Show("No date received\n\nPlease try again", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  // Result = -6 geen gegevens ontvangen
                    }
                    break;
                case -7:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("De seriële poort bestaat niet\n\n-De lezer is mogelijk niet aangesloten\n-De driver is mogelijk niet geïnstalleerd", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Serial port does not exist\n\n-The device is not connected\n-The device driver isn't installed", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // Codes -8 and -12 to -16 use the plain Error caption. The other codes use
                // Communication error.
                case -8:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Fout tijdens het openen van de serieele poort", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Error while opening port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case -9:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Fout tijdens het uitlezen van de seriële poort status", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    else
                    {
                        MessageBox.Show("Error while getting serial port state", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    break;
                case -10:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Fout tijdens het instellen van de seriële poort status", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    else
                    {
                        MessageBox.Show("Error while setting serial port state", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    break;
                case -11:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Error tijdens het instellen van de timeout tijd op de seriële poort", "Communicatie fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    else
                    {
                        MessageBox.Show("Error while setting serial port time-outs", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    break;
                case -12:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Lezer versie is onjuist", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    else
                    {
                        MessageBox.Show("Incorrect RFID reader version", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    break;
                case -13:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Onjuiste parameter", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    else
                    {
                        MessageBox.Show("Wrong parameter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    break;
                case -14:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Geen of een lege batterij", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    else
                    {
                        MessageBox.Show("Low or no battery", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    }
                    break;
                case -15:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("De knop is ingedrukt", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    else
                    {
                        MessageBox.Show("The button is pressed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    break;
                case -16:
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Al bezig met het verwerken van een trigger", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger already in progress", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                default:
                    break;
            }
            return retval;
        }


        /// <summary>
        /// Wired to DownloadMenuHistoryBtn. The byte arrays are blittable, so the marshaller pins
        /// them for the call and whatever the native code writes lands directly in them. The call
        /// blocks the UI thread until it returns. The contents are decoded as ASCII, so any byte
        /// above 127 turns into '?'.
        /// </summary>
        private void GetMenuHistorySingleString_Click( object sender, EventArgs e )
        {
            // Caller-owned buffers that the DLL fills with ASCII text. They start zeroed, so
            // unused tail bytes stay NUL.
            byte[] szIdentifier = new byte[ 52282 ];
            byte[] szType = new byte[52282]; 
            byte[] szCode = new byte[52282];
            byte[] szDate = new byte[52282];
            byte[] szTime = new byte[52282];
            byte[] szMenuFlow = new byte[52282];
            byte[] szMenuResult = new byte[52282];
            byte[] szSpecialFunction = new byte[52282];
            byte[] szCustomName = new byte[52282];

            // Passed by ref so the native side can write each buffer's length back.
            int nIdentifierLength = 0;
            int nTypeLength = 0;
            int nCodeLength = 0;
            int nDateLength = 0;
            int nTimeLength = 0;
            int nMenuLength = 0;
            int nResultLength = 0;
            int nSpecialFunctionLength = 0;
            int nCustomNameLength = 0;

            int nResult = 0;

            try
            { 
                // If the call throws, nResult stays 0. CheckDLLError(0) then returns false without
                // a message and the table is left as it was.
                nResult = GetHistory( szIdentifier, szType, szCode, szDate, szTime, szMenuFlow, szMenuResult, szSpecialFunction, szCustomName, ref nIdentifierLength, ref nTypeLength, ref nCodeLength, ref nDateLength, ref nTimeLength, ref nMenuLength, ref nResultLength, ref nSpecialFunctionLength, ref nCustomNameLength );
            }
            catch ( Exception ex )
            {

                // Shows the whole exception text, including the load failure raised when the DLL
                // cannot be found. Only the caption follows Language.
                if (g_cSettings.Language == "nl-NL")
                {
                    MessageBox.Show(ex.ToString(), "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Failure codes get their message inside CheckDLLError, so this handler only deals
            // with success.
            if ( CheckDLLError(nResult) )
            {
                // The old table is cleared only after the reader returned success.
                menuHistorydataset.MenuHistory.Clear();
                DataRow newrow;

                int i = 0;
                // Each buffer holds '\r'-separated fields, and row i takes part i of every buffer.
                // Column 0 gets szIdentifier, 1 szType, 2 szCode, 4 szDate, 5 szTime, 3
                // szCustomName, 6 and 8 szMenuFlow, 7 szMenuResult, 9 szSpecialFunction.
                string[] table_identifier = System.Text.Encoding.ASCII.GetString( szIdentifier ).Split( '\r' );
                string[] table_type = System.Text.Encoding.ASCII.GetString( szType ).Split( '\r' );
                string[] table_code = System.Text.Encoding.ASCII.GetString( szCode ).Split( '\r' );
                string[] table_date = System.Text.Encoding.ASCII.GetString( szDate ).Split( '\r' );
                string[] table_time = System.Text.Encoding.ASCII.GetString( szTime ).Split( '\r' );
                string[] table_flow = System.Text.Encoding.ASCII.GetString( szMenuFlow ).Split( '\r' );
                string[] table_result = System.Text.Encoding.ASCII.GetString( szMenuResult ).Split( '\r' );
                string[] table_Function = System.Text.Encoding.ASCII.GetString(szSpecialFunction).Split('\r');
                string[] table_customName = System.Text.Encoding.ASCII.GetString(szCustomName).Split('\r');

                try
                {
                    // The row count comes from the szType parts. A buffer with fewer parts throws
                    // on the index, and that field's catch fills a default instead.
                    for ( ; i < table_type.Length; i++ )
                    {
                        // Example: szType holding "T1\rT2" followed by NULs splits into two parts,
                        // giving two rows. If szDate held only one part, row 2's date lookup
                        // throws and its column 4 gets "". A '\r' just before the padding adds a
                        // final row whose text fields are all empty. Extra parts in any buffer
                        // other than szType are ignored.
                        newrow = menuHistorydataset.MenuHistory.NewRow();
                        try
                        {
                            // The buffers start zeroed, so the last part carries the unused NUL
                            // padding. Removing "\0" strips it.
                            newrow[ 0 ] = table_identifier[ i ].Replace( "\0", "" );
                        }
                        catch 
                        {
                            // Column 0 falls back to the number 0, which the string column keeps
                            // as "0". The other text columns fall back to "".
                            newrow[ 0 ] = 0;
                        }
                        try
                        {
                            // Column 1 reads the same part list that sets the row count, so this
                            // lookup stays within range.
                            newrow[ 1 ] = table_type[ i ].Replace( "\0", "" );
                        }
                        catch 
                        {
                            newrow[ 1 ] = "";
                        }
                        try
                        {
                            newrow[ 2 ] = table_code[ i ].Replace( "\0", "" );
                        }
                        catch 
                        {
                            newrow[ 2 ] = "";
                        }
                        try
                        {
                            // Column 3 takes szCustomName, the ninth buffer passed to GetHistory.
                            // The table's column order, not the argument order, fixes each index.
                            newrow[3] = table_customName[i].Replace("\0", "");
                        }
                        catch 
                        {
                            newrow[3] = "";
                        }
                        try
                        {
                            newrow[4] = table_date[i].Replace("\0", "");
                        }
                        catch 
                        {
                            newrow[4] = "";
                        }
                        try
                        {
                            newrow[5] = table_time[i].Replace("\0", "");
                        }
                        catch 
                        {
                            newrow[5] = "";
                        }
                        string temp;
                        // When this is on, column 6 keeps the whole '>'-separated path with NULs
                        // removed.
                        if (g_cSettings.DownloadCompleteMenuFlow)
                        {
                            try
                            {
                                newrow[6] = table_flow[i].Replace("\0", "");
                            }
                            catch
                            {
                                // An unreadable flow part leaves column 6 empty, and the level
                                // step below then stores 0.
                                newrow[6] = "";
                            }
                            try
                            {
                                // The level is the number of '>'-separated steps. For example
                                // "A>B>C" gives 3 and an empty flow gives 1.
                                newrow[8] = table_flow[i].Replace("\0", "").Split('>').Length;
                            }
                            catch
                            {
                                newrow[8] = 0;
                            }
                        }
                        else
                        {
                            string[] temparr;
                            try
                            {
                                // A missing flow part leaves temp empty. Split then yields one
                                // empty step, so column 6 becomes "".
                                temp = table_flow[i].Replace("\0", "");
                            }
                            catch
                            {
                                temp = "";
                            }
                            temparr = temp.Split('>');

                            // Only the last step is kept, so "A>B>C" shows as "C". The level in
                            // column 8 is still taken from the full flow.
                            foreach(string tempitem in temparr)
                            {
                                newrow[6] = tempitem;
                            }

                            try
                            {
                                newrow[8] = table_flow[i].Replace("\0", "").Split('>').Length;
                            }
                            catch
                            {
                                newrow[8] = "";
                            }
                        }
                        


 
                        // Column 7 receives the converted number when this is on and the reader's
                        // raw text when it is off. The export later needs to know which of the two
                        // it holds.
                        if (g_cSettings.DownloadMenuResultDecimal)
                        {
                            try
                            {
                                // The result arrives as hex text, for example "FF" becomes 255. A
                                // field that does not parse as hex leaves the cell empty.
                                int nTemp = System.Convert.ToInt32(table_result[i].Replace("\0", ""), 16);
                                // The int lands in a string column, so the cell holds its decimal
                                // text, for example "255".
                                newrow[7] =  nTemp;
                            }
                            catch
                            {
                                newrow[7] = "";
                            }
                            
                        }
                        else
                        {
                            try
                            {
                                // Kept as the reader's text with NULs removed, so the export can
                                // still convert it from hex when ExportMenuResultDecimal is on.
                                newrow[7] = table_result[i].Replace("\0", "");
                            }
                            catch
                            {
                                newrow[7] = "";
                            }
                            
                        }
                        try
                        {
                            newrow[9] = table_Function[i].Replace("\0", "");
                        }
                        catch
                        {
                            newrow[9] = "";
                        }
                        
                        // Each row joins the table as soon as its ten cells are set, and the bound
                        // grid picks it up through the binding source.
                        menuHistorydataset.MenuHistory.Rows.Add(newrow);
 
                    }
                }
                catch ( Exception a )
                {
                    MessageBox.Show( a.ToString(), "error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }

                // This only repaints. The new rows already reached the grid through the binding.
                MenuHistoryDataGrid.Refresh();
         
             }
        }

  
        /// <summary>
        /// Application.Exit still raises FormClosing, so settings are saved on this path too.
        /// </summary>
        private void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Shown modeless, so the main window stays usable and every click opens another about
            // window.
            AboutBox.CysavexID dorsetidAboutBox = new AboutBox.CysavexID();
            dorsetidAboutBox.Show();
        }


        /// <summary>
        /// Hooked to both Resize and ResizeEnd. The grid keeps fixed margins, for example a form of
        /// 800 by 600 gives a grid of 768 by 465.
        /// </summary>
        private void ValbeNexMenuExtractorForm_ResizeEnd( object sender, EventArgs e )
        {
            try
            {
                Size newsize = new Size();

                // Form.ActiveForm is null while another application has focus. The exception is
                // then swallowed and the grid keeps its size until the next resize.
                newsize.Height = Form.ActiveForm.Size.Height - 135;
                newsize.Width = Form.ActiveForm.Size.Width - 32;
                MenuHistoryDataGrid.Size = newsize;
            }
            catch { }
        }

        /// <summary>
        /// Two rows match when the text of column 0 is equal.
        /// </summary>
        private bool NextMatched(DataGridViewRow dr1, DataGridViewRow dr2)
        {
            bool result;
            // DBNull values print as empty text, so two rows with empty identifiers count as
            // matching.
            if (dr1.Cells[0].Value.ToString() == dr2.Cells[0].Value.ToString())
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private void SaveHistoryBtn_Click(object sender, EventArgs e)
        {
            // Also reached from saveAsToolStripMenuItem. RowCount counts the rows in the grid's
            // current view, so an empty table shows the message instead of the dialog.
            if (MenuHistoryDataGrid.RowCount > 0)
            {
                // The file itself is written in the FileOk handler, so the dialog result is not
                // needed here.
                saveCSVFileDialog.ShowDialog();
            }
            else
            {
                if (g_cSettings.Language == "nl-NL")
                {
                    MessageBox.Show("Er zijn geen gegevens beschikbaar.\nDownload eerst gegevens van de lezer!", "Geen gegevens beschikbaar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("There is no data available.\nPlease download data from reader first!", "No data available", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Adds surrounding double quotes only when ExportQuoted is set. The item text itself is
        /// passed through as is.
        /// </summary>
        private string CheckQuoted(string szItem)
        {
            string szResult = "";

            // Example: with ExportQuoted on, 12 becomes "12" including the quotes. With it off, 12
            // is returned unchanged.
            if (g_cSettings.ExportQuoted)
            {
                szResult += "\"";
            }

            szResult += szItem;

            if (g_cSettings.ExportQuoted)
            {
                szResult += "\"";
            }

            return szResult;
        }


        /// <summary>
        /// Writes one CSV line and then empties lszItems, so callers reuse the same list. lszItems
        /// must hold at least one item because the last item is read by index Count - 1.
        /// </summary>
        private void writeLine2CSV(StreamWriter sw, List<string> lszItems, Boolean FirstLine)
        {
            // Data lines get the running row number first when ExportRowNumbers is set. The header
            // line already carries its own "Row number" caption.
            if (!FirstLine)
            {
                // The counter moves only on data lines, so the first data line is 1 whether or not
                // a header was written.
                if (g_cSettings.ExportRowNumbers)
                {
                    sw.Write(CheckQuoted(g_nRowNumber.ToString()));
                    sw.Write(g_cSettings.ExportSeparator);
                    g_nRowNumber++;
                }
            }
            // Items 0 to Count - 2 are each followed by the separator, and the last item is not.
            for (int i = 0; i < lszItems.Count-1; i++)
            {
                sw.Write(CheckQuoted(lszItems[i]));
                sw.Write(g_cSettings.ExportSeparator);
            }
            sw.Write(CheckQuoted(lszItems[lszItems.Count-1]));
            // WriteLine puts the configured ExportLineEnd text before the newline. For example,
            // with separator ";", quoting and row numbers, items a and b give "1";"a";"b" followed
            // by ExportLineEnd.
            sw.WriteLine(g_cSettings.ExportLineEnd);
            lszItems.Clear();
        }

        private void saveCSVFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Row numbers restart at 1 for every export.
            g_nRowNumber = 1;
            if (MenuHistoryDataGrid.RowCount > 0)
            {
                StreamWriter sw = null;
                try
                {
                    
                    // false replaces any existing file, after the dialog's own overwrite prompt.
                    // Text is written as UTF-8 without a byte order mark, the StreamWriter
                    // default.
                    sw = new StreamWriter( saveCSVFileDialog.FileName, false );                                    
                    List<string> szItems = new List<string>();
                    // Levels from column 8 of the rows joined into the current line so far, in
                    // order. The merge branch searches it for a repeated level and uses its length
                    // to work out how many trailing items a later row replaces.
                    List<int> originalMenuLevel = new List<int>();

                    // Starts false, so the first row always opens a new line.
                    Boolean matchedLastItem = false;
                    DataGridViewRow nextRow;

                    // The export walks rows in the grid's displayed order after this sort, newest
                    // date first and within a date newest time first. Matching only compares
                    // neighbouring rows, so only adjacent rows with equal column 0 merge. The new
                    // order also stays on screen.
                    menuHistoryBindingSource.Sort = MenuHistoryDataGrid.Columns[4].DataPropertyName + " DESC, " + MenuHistoryDataGrid.Columns[5].DataPropertyName + " DESC";
                    
                    // The header uses the same column visibility as the data lines, so hiding a
                    // column removes both its caption and its values.
                    if ( g_cSettings.ExportColomnHeader )
                    {
                        // The row-number caption comes first, matching the number writeLine2CSV
                        // puts first on every data line.
                        if (g_cSettings.ExportRowNumbers)
                        {
                            if (g_cSettings.Language == "nl-NL")
                            {
                                szItems.Add("Rij nummer");
                            }
                            else
                            {
                                szItems.Add("Row number");
                            }
                        }
                        // Header captions follow the grid's column order and include only visible
                        // columns, less column 8, whose value the data lines never write.
                        foreach (DataGridViewColumn c in MenuHistoryDataGrid.Columns)
                        {
                            if  (c.Visible && c.Index != 8) { szItems.Add(c.HeaderText);}
                        }
                        
                        writeLine2CSV(sw, szItems, true);

                        
                    }
                    // Rows arrive in the binding source's new sort order, and r.Index follows that
                    // order, which the look-ahead at Index + 1 depends on.
                    foreach( DataGridViewRow r in MenuHistoryDataGrid.Rows )
                    {
                        // matchedLastItem means the previous row had the same column 0 value as
                        // this row. This row then continues the same CSV line instead of starting
                        // one.
                        if (!matchedLastItem)
                        {
                            // A new line starts here, so the level list from the previous run is
                            // reset.
                            originalMenuLevel.Clear();
                            // Without MatchItems, matchedLastItem never becomes true, so every row
                            // is written as its own line.
                            if (g_cSettings.MatchItems)
                            {

                                try
                                {
                                    // Rows[Index + 1] throws on the last row. The catch turns that
                                    // into null, so matchedLastItem keeps its value.
                                    nextRow = MenuHistoryDataGrid.Rows[r.Index + 1];
                                }
                                catch { nextRow = null; }
                                // This branch runs only when matchedLastItem was false, so on the
                                // last row it stays false and the row is written at once.
                                if (nextRow != null)
                                {
                                    matchedLastItem = NextMatched(r, nextRow);
                                }


                            }

                            // Cells come in column index order with hidden ones skipped, so each
                            // field lines up with its caption.
                            foreach (DataGridViewCell c in r.Cells)
                            {
                                if (c.Visible)
                                {
                                    // Column 7 may need a hex-to-decimal conversion at export
                                    // time, so it is handled apart from the other text columns.
                                    if (c.OwningColumn.Index == 7)
                                    {
                                        if (g_cSettings.ExportMenuResultDecimal)
                                        {
                                            // The export assumes column 7 was filled under the
                                            // current DownloadMenuResultDecimal value. Hex text is
                                            // converted here, for example "1A" becomes 26. Text
                                            // that does not parse as hex throws and ends the
                                            // export through the catch below.
                                            if (!g_cSettings.DownloadMenuResultDecimal)
                                            {
                                                int temp = System.Convert.ToInt32(System.Convert.ToString(r.Cells[c.OwningColumn.Index].Value), 16);
                                                szItems.Add(temp.ToString());
                                            }
                                            else
                                            {
                                                // The cell already holds decimal text from the
                                                // download, so it is copied as is.
                                                szItems.Add(r.Cells[c.OwningColumn.Index].Value.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // With ExportMenuResultDecimal off, column 7 is
                                            // written as stored, in hex or decimal depending on
                                            // the download setting.
                                            szItems.Add(r.Cells[c.OwningColumn.Index].Value.ToString());
                                        }
                                    }
                                    else if (c.OwningColumn.Index == 8)
                                    {
                                        // Column 8 is never written as text. When visible, its
                                        // value seeds originalMenuLevel for merging the following
                                        // rows.
                                        originalMenuLevel.Add(System.Convert.ToInt32(r.Cells[c.OwningColumn.Index].Value));
                                    }
                                    else
                                    {
                                        // All other visible columns, column 9 included, are
                                        // written as their text, and DBNull becomes empty.
                                        szItems.Add(c.Value.ToString());
                                    }
                                }

                            }
                            // If the next row matches, the line is held back. Its items stay in
                            // szItems for the merge branch below.
                            if (!matchedLastItem)
                            {
                                writeLine2CSV(sw, szItems, false);
                            }
                        }
                        else
                        {
                            // Example with every column visible and rows R1, R2, R3 sharing column
                            // 0 at levels 1, 2, 2. R1 writes nothing yet and leaves 9 items
                            // (columns 0 to 7 without 8, plus 9) with levels [1]. R2 finds no
                            // level 2 and appends its columns 6 and 7, giving 11 items and levels
                            // [1, 2]. R3 finds level 2 at position 1 and cuts items 9 and 10. Its
                            // levels become [1, 2] again and it appends its own two items, so the
                            // line ends with R1's fields followed by R3's columns 6 and 7.
                            int ignoreThisIndex = 0;
                            int mergePoint = 0;
                            Boolean newStep = false;
                            
                            try
                            {
                                nextRow = MenuHistoryDataGrid.Rows[r.Index + 1];
                            }
                            catch { nextRow = null; }
                            if (nextRow != null)
                            {
                                // The look-ahead is repeated for each joined row, so a run of
                                // three or more equal rows keeps merging.
                                matchedLastItem = NextMatched(r, nextRow);
                            }
                            else
                            {
                                // The last grid row always closes the run and gets written.
                                matchedLastItem = false;
                            }

                            // ignoreThisIndex counts positions in originalMenuLevel during the
                            // search. When no level equals this row's, mergePoint stays 0 and
                            // newStep stays false.
                            ignoreThisIndex = 0;
                            // Find the first earlier entry whose level equals this row's level.
                            // newStep stops later matches from moving mergePoint, so the merge
                            // point is the earliest repeat of that level.
                            foreach (int i in originalMenuLevel)
                            {
                                // Count - 1, Count - 2, Count - 3 and Count - 4 are columns 9, 8, 7
                                // and 6 only while the grid has exactly 10 columns. Adding a column
                                // after SpecialFunction shifts all four.
                                if ((Convert.ToInt32(r.Cells[r.Cells.Count - 2].Value) == i)  && newStep == false)
                                {
                                    mergePoint = ignoreThisIndex;
                                    newStep = true;
                                }
                                ignoreThisIndex++;
                            }
                            // Without a repeated level nothing is cut, and this row's items extend
                            // the line. With one, the items added for that level and every later
                            // one are cut first. For example, a path through levels 1, 2, 3
                            // followed by a row at level 2 keeps level 1's items and replaces
                            // those of levels 2 and 3 with this row's.
                            if (newStep)
                            {
                                // The first row's column 9 item follows its level's items, so it
                                // goes with that level when the first row's level (column 8
                                // visible) is the merge point.
                                int special = (mergePoint == 0 && r.Cells[r.Cells.Count - 2].Visible && r.Cells[r.Cells.Count - 1].Visible) ? 1 : 0;
                                if ((r.Cells[r.Cells.Count - 4].Visible) && (r.Cells[r.Cells.Count - 3].Visible))
                                {
                                    // Both column 6 and column 7 are visible, so each merged level
                                    // added two items. From CurrentMenuPoint to the end is dropped.
                                    // Example: 11 items, 3 levels, mergePoint 1 gives
                                    // CurrentMenuPoint 7 and addIndex 4, so RemoveRange(7, 4)
                                    // keeps items 0 to 6.
                                    int CurrentMenuPoint = szItems.Count - 2 * (originalMenuLevel.Count - mergePoint) - special;
                                    int addIndex = szItems.Count - CurrentMenuPoint;
                                    szItems.RemoveRange(CurrentMenuPoint, addIndex);
                                }
                                else if ((r.Cells[r.Cells.Count - 4].Visible) || ((r.Cells[r.Cells.Count - 3].Visible)))
                                {
                                    // Only one of columns 6 and 7 is visible, so one item is
                                    // dropped per level. Example: 9 items, 3 levels, mergePoint 1
                                    // gives CurrentMenuPoint 7 and addIndex 2, so RemoveRange(7,
                                    // 2) keeps items 0 to 6.
                                    int CurrentMenuPoint = szItems.Count - (originalMenuLevel.Count - mergePoint) - special;
                                    int addIndex = szItems.Count - CurrentMenuPoint;
                                    szItems.RemoveRange(CurrentMenuPoint, addIndex);
                                }

                                // Levels from the merge point on are discarded, so the next line
                                // appends this row's level as the new tail.
                                originalMenuLevel.RemoveRange(mergePoint, originalMenuLevel.Count - mergePoint);
                            }
                            // Recorded after the cut, so the next row compares against the path
                            // that ends at this row.
                            originalMenuLevel.Add(System.Convert.ToInt32(r.Cells[r.Cells.Count - 2].Value));

                            // Only columns 6 and 7 of a joined row are written. Its columns 0 to 5
                            // and 9 come from the first row of the run, which are already in
                            // szItems.
                            if (r.Cells[r.Cells.Count - 4].Visible)
                            {
                                // Column 6 holds the whole path or only its last step, depending
                                // on DownloadCompleteMenuFlow at download time.
                                szItems.Add(r.Cells[r.Cells.Count - 4].Value.ToString());
                            }
                            if (r.Cells[r.Cells.Count - 3].Visible)
                            {
                                // Same decimal handling as column 7 of the first row.
                                if (g_cSettings.ExportMenuResultDecimal)
                                {
                                    if (!g_cSettings.DownloadMenuResultDecimal)
                                    {
                                        int temp = System.Convert.ToInt32(System.Convert.ToString(r.Cells[r.Cells.Count - 3].Value), 16);
                                        szItems.Add(temp.ToString());
                                    }
                                    else
                                    {
                                        szItems.Add(r.Cells[r.Cells.Count - 3].Value.ToString());
                                    }

                                }
                                else
                                {
                                    szItems.Add(r.Cells[r.Cells.Count - 3].Value.ToString());
                                }
                            }
                            // A merged run is written once, when its last row is reached.
                            // writeLine2CSV then clears szItems for the next line.
                            if (!matchedLastItem)
                            {
                                writeLine2CSV(sw, szItems, false);
                            }
                        }

                    }
                    // Closing flushes the buffered lines to the file.
                    sw.Close();
                }
                catch (Exception ex)
                {
                    // An export that failed halfway still releases the file.
                    if (sw != null) sw.Close();
                    // The partly written file stays on disk, and the message shows the full
                    // exception text.
                    MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only export options are copied back. DownloadMenuResultDecimal and Language are inputs
        /// to the dialog only.
        /// </summary>
        private void settingsToolStripMenuItem_Click( object sender, EventArgs e )
        {
            CSVSettingsForm SettingsDialog = new CSVSettingsForm();
            // Every export option is copied into the dialog before it is shown, so it opens with
            // the current values.
            SettingsDialog.MenuSeparator = g_cSettings.ExportSeparator;
            SettingsDialog.EndLineIndicator = g_cSettings.ExportLineEnd;
            SettingsDialog.Quoted = g_cSettings.ExportQuoted;
            SettingsDialog.MenuResultDecimal = g_cSettings.ExportMenuResultDecimal;
            SettingsDialog.DownloadMenuResultDecimal = g_cSettings.DownloadMenuResultDecimal;
            SettingsDialog.ExportRowNumbers = g_cSettings.ExportRowNumbers;
            SettingsDialog.Language = g_cSettings.Language;
            SettingsDialog.ExportColomnHeader = g_cSettings.ExportColomnHeader;
            SettingsDialog.MatchItems = g_cSettings.MatchItems;
            // Cancel leaves every setting as it was.
            if ( SettingsDialog.ShowDialog() == DialogResult.OK )
            {
                g_cSettings.ExportSeparator = SettingsDialog.MenuSeparator;
                g_cSettings.ExportLineEnd = SettingsDialog.EndLineIndicator;
                g_cSettings.ExportQuoted = SettingsDialog.Quoted;
                g_cSettings.ExportMenuResultDecimal = SettingsDialog.MenuResultDecimal;
                g_cSettings.ExportRowNumbers = SettingsDialog.ExportRowNumbers;
                g_cSettings.ExportColomnHeader = SettingsDialog.ExportColomnHeader;                
                g_cSettings.MatchItems = SettingsDialog.MatchItems;


            }
        }

        private void ValbeNexMenuExtractorForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            Save_data();
        }

        private void CysavexIDLogo_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start("http://www.cysavex.example");
        }

        /// <summary>
        /// Clears only the local table. The reader's stored history is untouched.
        /// </summary>
        private void ClearTableBtn_Click(object sender, EventArgs e)
        {
          
            // Shared with ClearTableMenuItem in the grid's context menu, so both ask the same
            // question.
            DialogResult result;
            if (g_cSettings.Language == "nl-NL")
            {
                result = MessageBox.Show("Hierdoor worden alle gegevens in de tabel gewist.\n      Weet u zeker dat u door wilt gaan?", "Waarschuwing", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
            {
                result = MessageBox.Show("This action deletes all table entries.\n       Are you sure to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            if (result == DialogResult.Yes)
            {
                menuHistorydataset.MenuHistory.Clear();
            }
        }

        private void ClearMenuhistoryBtn_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the reader unless the user answers Yes.
            DialogResult result;
            if (g_cSettings.Language == "nl-NL")
            {
                result = MessageBox.Show("Hierdoor wordt de geschiedenis van de aangesloten lezer gewist.\n                Weet u zeker dat u door wilt gaan?", "Waarschuwing", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
            {
                result = MessageBox.Show("This action clears the history of the connected reader.\n                     Are you sure to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            if (result == DialogResult.Yes)
            {
                try
                {
                    // Only 1 counts as success, and every other code gets one generic message. Any
                    // exception from the call is reported with the message below.
                    if (ClearHistory() != 1)
                    {
                        if (g_cSettings.Language == "nl-NL")
                        {
                            MessageBox.Show("Fout tijdens het wissen van de geschiedenis", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Error while clearing historical data", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (g_cSettings.Language == "nl-NL")
                        {
                            MessageBox.Show("Geschiedenis succesvol gewist", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Information);  // Result =  1 port open and reader response processed successfully 
                        }
                        else
                        {
                            MessageBox.Show("Historical data successfully cleared", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  // Result =  1 port open and reader response processed successfully 
                        }
                    }
                }
                catch
                {
                    if (g_cSettings.Language == "nl-NL")
                    {
                        MessageBox.Show("Dll bestand niet gevonden", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Dll file not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// These options take effect on the next download. Rows already in the table keep the form
        /// they were loaded in.
        /// </summary>
        private void downloadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DownloadSettingsForm downloadSettings = new DownloadSettingsForm();
            downloadSettings.CompleteMenuFlow = g_cSettings.DownloadCompleteMenuFlow;
            downloadSettings.MenuResultDecimal = g_cSettings.DownloadMenuResultDecimal;
            // Only OK copies the dialog's flags into g_cSettings.
            if (downloadSettings.ShowDialog() == DialogResult.OK)
            {
                g_cSettings.DownloadCompleteMenuFlow = downloadSettings.CompleteMenuFlow;
                g_cSettings.DownloadMenuResultDecimal = downloadSettings.MenuResultDecimal;
             
            }
        }

        private void optionsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        private void MenuHistoryDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Left clicks fall through to the grid's own header sorting, which the export
                // later overrides with its date and time sort.
                ColumnMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The check marks are synced only when the grid has rows.
        /// </summary>
        private void ColumnMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (MenuHistoryDataGrid.RowCount > 0)
            {
                try
                {


                    // Menu items map to columns by index, so these lines depend on the designer's
                    // column order.
                    identifierToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[0].Visible;
                    transponderTypeToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[1].Visible;
                    transponderCodeToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[2].Visible;
                    customNameToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[3].Visible;
                    readDateToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[4].Visible;
                    readTimeToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[5].Visible;
                    menuFlowToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[6].Visible;
                    menuResultToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[7].Visible;
                    specialFunctionToolStripMenuItem.Checked = MenuHistoryDataGrid.Columns[9].Visible;
  
                }
                catch { }
            }
        }

        /// <summary>
        /// Tag holds the column index as text. No menu item carries tag 8, so column 8 cannot be
        /// toggled from this menu.
        /// </summary>
        private void ColumnMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
  
            try
            {
                // The Tag text is parsed to a column index and that column's visibility is
                // inverted. A failed parse or a bad index is swallowed by the catch.
                MenuHistoryDataGrid.Columns[Convert.ToInt16(e.ClickedItem.Tag)].Visible = !MenuHistoryDataGrid.Columns[Convert.ToInt16(e.ClickedItem.Tag)].Visible;
            }
            catch { }
        }

        /// <summary>
        /// The menu text switches between singular and plural by the number of selected rows.
        /// </summary>
        private void MenuHistoryDataGrid_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if ( MenuHistoryDataGrid.SelectedRows.Count <= 1 )
                {
                    if (g_cSettings.Language == "nl-NL")
                    {
                        DeleteRowMenuItem.Text = "Verwijder rij";
                    }
                    else
                    {
                        DeleteRowMenuItem.Text = "Delete row";
                    }
                }
                else
                {
                    if (g_cSettings.Language == "nl-NL")
                    {
                        DeleteRowMenuItem.Text = "Verwijder rijen";
                    }
                    else
                    {
                        DeleteRowMenuItem.Text = "Delete rows";
                    }
                }
                // Shown at the mouse position, whichever row header was clicked.
                RowMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The grid is bound, so removing a row removes it from menuHistorydataset.MenuHistory as
        /// well.
        /// </summary>
        private void DeleteRowMenuItem_Click(object sender, EventArgs e)
        {
            foreach(DataGridViewRow r in MenuHistoryDataGrid.SelectedRows)
            {
                MenuHistoryDataGrid.Rows.Remove(r);

            }
        }

        private void MenuHistoryDataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click anywhere on the grid offers clearing the table through
                // ClearTableMenuItem.
                DataGridViewMenuStrip.Show(Control.MousePosition);

            }
        }



        private void ValbeNexMenuExtractorForm_Load(object sender, EventArgs e)
        {
            // Must run before the culture setup and before any handler that reads g_cSettings.
            read_data();

            // An empty string or "en" selects the invariant culture, which is why English has no
            // satellite resources of its own.
            if ( (g_cSettings.Language == "") || (g_cSettings.Language == "en"))
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");
            }
            else
            {
                // A Language value that is not a known culture name throws here, inside Load.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( g_cSettings.Language );
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(g_cSettings.Language);
            }
       

            // Runs after the cultures are set, so its resource lookups use the chosen language.
            updateFormLanguage();
            System.Reflection.Assembly oAsm = System.Reflection.Assembly.GetExecutingAssembly();
            String[] szName;
            String szVersion;

            // The assembly name has the form "Name, Version=..., Culture=..., PublicKeyToken=...".
            // The text after '=' in the second field is the version shown in the title.
            szVersion = oAsm.GetName().ToString();
            szName = szVersion.Split(',');
            if (szName.Length > 0)
            {
                 
                szName[1] = szName[1].Split('=')[1];

                // The version is appended to the title text each time Load runs.
                this.Text += ' ' + szName[1];
            }

        }

        private void engelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same invariant-culture setup that Load applies for "en".
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");
            updateFormLanguage();
            // Language is saved only when the form closes. CheckDLLError and the other message
            // boxes switch language at once because they read this field.
            g_cSettings.Language = "en";
        }

        private void nederlandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The name "nl-NL" must match the tests in CheckDLLError, the message boxes and
            // languageToolStripMenuItem_DropDownOpening.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nl-NL");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
            updateFormLanguage();
            g_cSettings.Language = "nl-NL";
        }

        /// <summary>
        /// Retranslates controls by looking up "&lt;field name&gt;.Text" and ".ToolTip" in the
        /// form's resources under the current UI culture. Renaming a field breaks its lookup. Types
        /// are compared exactly, so fields of derived types, like those of other types, are left
        /// as they are.
        /// </summary>
        private void updateFormLanguage()
        {
            // Reads the same resources the designer uses, falling back to the neutral resources
            // when the current culture has none.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ValbeNexMenuExtractorForm));
            // Designer controls live in fields, so reflecting over public and private instance
            // fields reaches every one of them.
            foreach (System.Reflection.FieldInfo fieldInfo in this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Fields typed DataGridViewTextBoxColumn match none of these branches, so column
                // headers keep the culture in force when InitializeComponent ran. The CSV header,
                // built from HeaderText, uses those captions too.
                if (typeof(MenuItem) == fieldInfo.FieldType)
                {
                    // Each branch sets only the properties named in its resource keys. Every other
                    // property keeps its designer value.
                    MenuItem content = (MenuItem)fieldInfo.GetValue(this);
                    content.Text = resources.GetString(fieldInfo.Name + ".Text");
                }
                else if (typeof(Button) == fieldInfo.FieldType)
                {
                    Button content = (Button)fieldInfo.GetValue(this);
                    content.Text = resources.GetString(fieldInfo.Name + ".Text");
                    // Buttons get both Text and ToolTip reloaded, matching the keys
                    // InitializeComponent applied to them.
                    toolTips.SetToolTip(content, resources.GetString(fieldInfo.Name + ".ToolTip"));
                }
                else if (typeof(ToolStripMenuItem) == fieldInfo.FieldType)
                {
                    ToolStripMenuItem content = (ToolStripMenuItem)fieldInfo.GetValue(this);
                    content.Text = resources.GetString(fieldInfo.Name + ".Text");
                }
                else if (typeof(MenuStrip) == fieldInfo.FieldType)
                {
                    MenuStrip content = (MenuStrip)fieldInfo.GetValue(this);
                    content.Text = resources.GetString(fieldInfo.Name + ".Text");
                    toolTips.SetToolTip(content, resources.GetString(fieldInfo.Name + ".ToolTip"));
                }
                else if (typeof(SaveFileDialog) == fieldInfo.FieldType)
                {
                    SaveFileDialog content = (SaveFileDialog)fieldInfo.GetValue(this);
                    // Filter holds the file-type text and pattern list shown in the save dialog.
                    content.Filter = resources.GetString(fieldInfo.Name + ".Filter");
                }
                else if (typeof( PictureBox ) == fieldInfo.FieldType)
                {                  
                    PictureBox content = (PictureBox)fieldInfo.GetValue(this);
                    toolTips.SetToolTip(content, resources.GetString(fieldInfo.Name + ".ToolTip"));
                }
            }
        }

        /// <summary>
        /// The check marks follow the thread's UI culture, not g_cSettings.Language.
        /// </summary>
        private void languageToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "nl-NL":
                    dutchToolStripMenuItem.Checked = true;
                    englishToolStripMenuItem.Checked = false;
                    break;
                default:
                    dutchToolStripMenuItem.Checked = false;
                    englishToolStripMenuItem.Checked = true;
                    break;
            }

        }


        /// <summary>
        /// Called on closing. Errors are ignored so that closing always proceeds. The folder is
        /// created first because the writer cannot create it.
        /// </summary>
        public void Save_data()
        {
            try
            { 
                Directory.CreateDirectory (g_szPath);
                // Encoding.UTF8 makes the writer emit a byte order mark at the start of the file.
                XmlTextWriter writer = new XmlTextWriter(g_szPath+g_szFilename, System.Text.Encoding.UTF8);
             
                // Indented output puts each setting on its own line.
                writer.Formatting = System.Xml.Formatting.Indented;

                // Write the XML declaration.
                writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'"); 

                writer.LookupPrefix("urn:samples");
              
                // Covers every public read/write property of AppSettings, across all its partial
                // parts.
                ser.Serialize(writer, g_cSettings);
                // Close flushes the XML and releases the file.
                writer.Close();
            }
            catch { }
        }

        /// <summary>
        /// Settings are reset to defaults first, so a missing or unreadable file leaves the
        /// defaults in place. Setting XmlResolver to null keeps the reader from resolving external
        /// resources.
        /// </summary>
        public void read_data()
        {
            //reset alle g_cSettings naar lege waarde
            g_cSettings = new AppSettings();
            FileStream fs = null;
 
            try
            {
                fs = new FileStream(g_szPath + g_szFilename, FileMode.Open);
                XmlTextReader reader = new XmlTextReader(fs);
                reader.XmlResolver = null;
               
                // Properties missing from the file keep the values the parameterless constructor
                // gave them, and unknown elements are skipped.
                g_cSettings = (AppSettings)ser.Deserialize(reader);
                // Closing the reader also closes fs.
                reader.Close();
            }
            catch
            {
                // A file that does not read as settings is released, so saving can replace it.
                if (fs != null) fs.Close();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintpreviewDialog printpDialog = new PrintpreviewDialog();
            // ReportDataSource pairs a data set name with the data the local report reads.
            Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource();

            // The name must match the dataset name in the report used by PrintpreviewDialog, or
            // ReportViewer finds no data. Binding the binding source prints the rows currently in
            // the table.
            rds.Name = "MenuHistoryDataTable";
            rds.Value = menuHistoryBindingSource;
            // Clearing first leaves this source as the report's only one.
            printpDialog.reportViewer1.LocalReport.DataSources.Clear();
            printpDialog.reportViewer1.LocalReport.DataSources.Add(rds);
            // Modal, so the table cannot change while the preview is open.
            printpDialog.ShowDialog();

        }

        private void setDatetimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only return code 1 reports Done. Other codes get their message from CheckDLLError.
            if (CheckDLLError(SetDateTime()))
            {
                MessageBox.Show("Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  // Result =  1 port open and reader response processed successfully         
            }
        }

        private void enableSavemodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckDLLError(EnableSaveMode()))
            {
                MessageBox.Show("Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  // Result =  1 port open and reader response processed successfully         
            }
        }

        private void disableSaveModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckDLLError(DisableSaveMode()))
            {
                MessageBox.Show("Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  // Result =  1 port open and reader response processed successfully         
            }
        }

        /// <summary>
        /// Holds the tooltip, the context menus and the binding source created with this.components
        /// in InitializeComponent, so disposing the form disposes them too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose, and components covers the parts that
            // are not controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added to MenuHistoryDataGrid here fixes indices 0 to 9, which the
        /// download, export and column menu use by number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValbeNexMenuExtractorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DownloadMenuHistoryBtn = new System.Windows.Forms.Button();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSavemodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveHistoryBtn = new System.Windows.Forms.Button();
            this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ClearMenuhistoryBtn = new System.Windows.Forms.Button();
            this.CysavexIDLogo = new System.Windows.Forms.PictureBox();
            this.ClearTableBtn = new System.Windows.Forms.Button();
            this.ColumnMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.identifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transponderTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transponderCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specialFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.RowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGridViewMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ClearTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHistoryDataGrid = new System.Windows.Forms.DataGridView();
            this.Identifier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transponderTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transponderCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedMenuItemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enteredValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuItemLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpecialFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuHistorydataset = new MenuHistorydataset();
            this.setDatetimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableSaveModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CysavexIDLogo)).BeginInit();
            this.ColumnMenuStrip.SuspendLayout();
            this.RowMenuStrip.SuspendLayout();
            this.DataGridViewMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MenuHistoryDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHistorydataset)).BeginInit();
            this.SuspendLayout();
            // 
            // DownloadMenuHistoryBtn
            // 
            this.DownloadMenuHistoryBtn.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.DownloadMenuHistoryBtn, "DownloadMenuHistoryBtn");
            this.DownloadMenuHistoryBtn.Name = "DownloadMenuHistoryBtn";
            this.toolTips.SetToolTip(this.DownloadMenuHistoryBtn, resources.GetString("DownloadMenuHistoryBtn.ToolTip"));
            this.DownloadMenuHistoryBtn.UseVisualStyleBackColor = true;
            this.DownloadMenuHistoryBtn.Click += new System.EventHandler(this.GetMenuHistorySingleString_Click);
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.BackColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            resources.ApplyResources(this.MenuStrip1, "MenuStrip1");
            this.MenuStrip1.Name = "MenuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveHistoryBtn_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadSettingsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.readerSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.optionsToolStripMenuItem_DropDownOpening);
            // 
            // downloadSettingsToolStripMenuItem
            // 
            this.downloadSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.downloadSettingsToolStripMenuItem, "downloadSettingsToolStripMenuItem");
            this.downloadSettingsToolStripMenuItem.Name = "downloadSettingsToolStripMenuItem";
            this.downloadSettingsToolStripMenuItem.Click += new System.EventHandler(this.downloadSettingsToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.dutchToolStripMenuItem});
            this.languageToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownOpening += new System.EventHandler(this.languageToolStripMenuItem_DropDownOpening);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.engelsToolStripMenuItem_Click);
            // 
            // dutchToolStripMenuItem
            // 
            this.dutchToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.dutchToolStripMenuItem.Name = "dutchToolStripMenuItem";
            resources.ApplyResources(this.dutchToolStripMenuItem, "dutchToolStripMenuItem");
            this.dutchToolStripMenuItem.Click += new System.EventHandler(this.nederlandsToolStripMenuItem_Click);
            // 
            // readerSettingsToolStripMenuItem
            // 
            this.readerSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableSavemodeToolStripMenuItem,
            this.disableSaveModeToolStripMenuItem,
            this.setDatetimeToolStripMenuItem});
            this.readerSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.readerSettingsToolStripMenuItem.Name = "readerSettingsToolStripMenuItem";
            resources.ApplyResources(this.readerSettingsToolStripMenuItem, "readerSettingsToolStripMenuItem");
            // 
            // enableSavemodeToolStripMenuItem
            // 
            this.enableSavemodeToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.enableSavemodeToolStripMenuItem.Name = "enableSavemodeToolStripMenuItem";
            resources.ApplyResources(this.enableSavemodeToolStripMenuItem, "enableSavemodeToolStripMenuItem");
            this.enableSavemodeToolStripMenuItem.Click += new System.EventHandler(this.enableSavemodeToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // SaveHistoryBtn
            // 
            this.SaveHistoryBtn.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.SaveHistoryBtn, "SaveHistoryBtn");
            this.SaveHistoryBtn.Name = "SaveHistoryBtn";
            this.toolTips.SetToolTip(this.SaveHistoryBtn, resources.GetString("SaveHistoryBtn.ToolTip"));
            this.SaveHistoryBtn.UseVisualStyleBackColor = true;
            this.SaveHistoryBtn.Click += new System.EventHandler(this.SaveHistoryBtn_Click);
            // 
            // saveCSVFileDialog
            // 
            resources.ApplyResources(this.saveCSVFileDialog, "saveCSVFileDialog");
            this.saveCSVFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveCSVFileDialog_FileOk);
            // 
            // ClearMenuhistoryBtn
            // 
            this.ClearMenuhistoryBtn.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.ClearMenuhistoryBtn, "ClearMenuhistoryBtn");
            this.ClearMenuhistoryBtn.Name = "ClearMenuhistoryBtn";
            this.toolTips.SetToolTip(this.ClearMenuhistoryBtn, resources.GetString("ClearMenuhistoryBtn.ToolTip"));
            this.ClearMenuhistoryBtn.UseVisualStyleBackColor = true;
            this.ClearMenuhistoryBtn.Click += new System.EventHandler(this.ClearMenuhistoryBtn_Click);
            // 
            // CysavexIDLogo
            // 
            resources.ApplyResources(this.CysavexIDLogo, "CysavexIDLogo");
            this.CysavexIDLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CysavexIDLogo.Name = "CysavexIDLogo";
            this.CysavexIDLogo.TabStop = false;
            this.toolTips.SetToolTip(this.CysavexIDLogo, resources.GetString("CysavexIDLogo.ToolTip"));
            this.CysavexIDLogo.Click += new System.EventHandler(this.CysavexIDLogo_Click);
            // 
            // ClearTableBtn
            // 
            this.ClearTableBtn.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.ClearTableBtn, "ClearTableBtn");
            this.ClearTableBtn.Name = "ClearTableBtn";
            this.toolTips.SetToolTip(this.ClearTableBtn, resources.GetString("ClearTableBtn.ToolTip"));
            this.ClearTableBtn.UseVisualStyleBackColor = true;
            this.ClearTableBtn.Click += new System.EventHandler(this.ClearTableBtn_Click);
            // 
            // ColumnMenuStrip
            // 
            this.ColumnMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.identifierToolStripMenuItem,
            this.transponderTypeToolStripMenuItem,
            this.transponderCodeToolStripMenuItem,
            this.customNameToolStripMenuItem,
            this.readDateToolStripMenuItem,
            this.readTimeToolStripMenuItem,
            this.menuFlowToolStripMenuItem,
            this.menuResultToolStripMenuItem,
            this.specialFunctionToolStripMenuItem});
            this.ColumnMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.ColumnMenuStrip.Name = "ColumnMenuStrip";
            resources.ApplyResources(this.ColumnMenuStrip, "ColumnMenuStrip");
            this.ColumnMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ColumnMenuStrip_Opening);
            this.ColumnMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ColumnMenuStrip_ItemClicked);
            // 
            // identifierToolStripMenuItem
            // 
            this.identifierToolStripMenuItem.Name = "identifierToolStripMenuItem";
            resources.ApplyResources(this.identifierToolStripMenuItem, "identifierToolStripMenuItem");
            this.identifierToolStripMenuItem.Tag = "0";
            // 
            // transponderTypeToolStripMenuItem
            // 
            this.transponderTypeToolStripMenuItem.Name = "transponderTypeToolStripMenuItem";
            resources.ApplyResources(this.transponderTypeToolStripMenuItem, "transponderTypeToolStripMenuItem");
            this.transponderTypeToolStripMenuItem.Tag = "1";
            // 
            // transponderCodeToolStripMenuItem
            // 
            this.transponderCodeToolStripMenuItem.Name = "transponderCodeToolStripMenuItem";
            resources.ApplyResources(this.transponderCodeToolStripMenuItem, "transponderCodeToolStripMenuItem");
            this.transponderCodeToolStripMenuItem.Tag = "2";
            // 
            // customNameToolStripMenuItem
            // 
            this.customNameToolStripMenuItem.Name = "customNameToolStripMenuItem";
            resources.ApplyResources(this.customNameToolStripMenuItem, "customNameToolStripMenuItem");
            this.customNameToolStripMenuItem.Tag = "3";
            // 
            // readDateToolStripMenuItem
            // 
            this.readDateToolStripMenuItem.Name = "readDateToolStripMenuItem";
            resources.ApplyResources(this.readDateToolStripMenuItem, "readDateToolStripMenuItem");
            this.readDateToolStripMenuItem.Tag = "4";
            // 
            // readTimeToolStripMenuItem
            // 
            this.readTimeToolStripMenuItem.Name = "readTimeToolStripMenuItem";
            resources.ApplyResources(this.readTimeToolStripMenuItem, "readTimeToolStripMenuItem");
            this.readTimeToolStripMenuItem.Tag = "5";
            // 
            // menuFlowToolStripMenuItem
            // 
            this.menuFlowToolStripMenuItem.Name = "menuFlowToolStripMenuItem";
            resources.ApplyResources(this.menuFlowToolStripMenuItem, "menuFlowToolStripMenuItem");
            this.menuFlowToolStripMenuItem.Tag = "6";
            // 
            // menuResultToolStripMenuItem
            // 
            this.menuResultToolStripMenuItem.Name = "menuResultToolStripMenuItem";
            resources.ApplyResources(this.menuResultToolStripMenuItem, "menuResultToolStripMenuItem");
            this.menuResultToolStripMenuItem.Tag = "7";
            // 
            // specialFunctionToolStripMenuItem
            // 
            this.specialFunctionToolStripMenuItem.Name = "specialFunctionToolStripMenuItem";
            resources.ApplyResources(this.specialFunctionToolStripMenuItem, "specialFunctionToolStripMenuItem");
            this.specialFunctionToolStripMenuItem.Tag = "9";
            // 
            // toolTips
            // 
            this.toolTips.AutomaticDelay = 1000;
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // RowMenuStrip
            // 
            this.RowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteRowMenuItem});
            this.RowMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.RowMenuStrip.Name = "ColumnMenuStrip";
            resources.ApplyResources(this.RowMenuStrip, "RowMenuStrip");
            // 
            // DeleteRowMenuItem
            // 
            this.DeleteRowMenuItem.Name = "DeleteRowMenuItem";
            resources.ApplyResources(this.DeleteRowMenuItem, "DeleteRowMenuItem");
            this.DeleteRowMenuItem.Click += new System.EventHandler(this.DeleteRowMenuItem_Click);
            // 
            // DataGridViewMenuStrip
            // 
            this.DataGridViewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearTableMenuItem});
            this.DataGridViewMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.DataGridViewMenuStrip.Name = "ColumnMenuStrip";
            resources.ApplyResources(this.DataGridViewMenuStrip, "DataGridViewMenuStrip");
            // 
            // ClearTableMenuItem
            // 
            this.ClearTableMenuItem.Name = "ClearTableMenuItem";
            resources.ApplyResources(this.ClearTableMenuItem, "ClearTableMenuItem");
            this.ClearTableMenuItem.Click += new System.EventHandler(this.ClearTableBtn_Click);
            // 
            // MenuHistoryDataGrid
            // 
            this.MenuHistoryDataGrid.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(220, 250, 250);
            this.MenuHistoryDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MenuHistoryDataGrid.AutoGenerateColumns = false;
            this.MenuHistoryDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.MenuHistoryDataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.MenuHistoryDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MenuHistoryDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Identifier,
            this.transponderTypeDataGridViewTextBoxColumn,
            this.transponderCodeDataGridViewTextBoxColumn,
            this.CustomName,
            this.readDateDataGridViewTextBoxColumn,
            this.readTimeDataGridViewTextBoxColumn,
            this.selectedMenuItemDataGridViewTextBoxColumn,
            this.enteredValueDataGridViewTextBoxColumn,
            this.MenuItemLevel,
            this.SpecialFunction});
            this.MenuHistoryDataGrid.DataSource = this.menuHistoryBindingSource;
            resources.ApplyResources(this.MenuHistoryDataGrid, "MenuHistoryDataGrid");
            this.MenuHistoryDataGrid.Name = "MenuHistoryDataGrid";
            this.MenuHistoryDataGrid.ReadOnly = true;
            this.MenuHistoryDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MenuHistoryDataGrid_ColumnHeaderMouseClick);
            this.MenuHistoryDataGrid.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MenuHistoryDataGrid_RowHeaderMouseClick);
            this.MenuHistoryDataGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuHistoryDataGrid_MouseClick);
            // 
            // Identifier
            // 
            this.Identifier.DataPropertyName = "Identifier";
            resources.ApplyResources(this.Identifier, "Identifier");
            this.Identifier.Name = "Identifier";
            this.Identifier.ReadOnly = true;
            // 
            // transponderTypeDataGridViewTextBoxColumn
            // 
            this.transponderTypeDataGridViewTextBoxColumn.DataPropertyName = "TransponderType";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.transponderTypeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.transponderTypeDataGridViewTextBoxColumn, "transponderTypeDataGridViewTextBoxColumn");
            this.transponderTypeDataGridViewTextBoxColumn.Name = "transponderTypeDataGridViewTextBoxColumn";
            this.transponderTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // transponderCodeDataGridViewTextBoxColumn
            // 
            this.transponderCodeDataGridViewTextBoxColumn.DataPropertyName = "TransponderCode";
            resources.ApplyResources(this.transponderCodeDataGridViewTextBoxColumn, "transponderCodeDataGridViewTextBoxColumn");
            this.transponderCodeDataGridViewTextBoxColumn.Name = "transponderCodeDataGridViewTextBoxColumn";
            this.transponderCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CustomName
            // 
            this.CustomName.DataPropertyName = "CustomName";
            resources.ApplyResources(this.CustomName, "CustomName");
            this.CustomName.Name = "CustomName";
            this.CustomName.ReadOnly = true;
            // 
            // readDateDataGridViewTextBoxColumn
            // 
            this.readDateDataGridViewTextBoxColumn.DataPropertyName = "ReadDate";
            resources.ApplyResources(this.readDateDataGridViewTextBoxColumn, "readDateDataGridViewTextBoxColumn");
            this.readDateDataGridViewTextBoxColumn.Name = "readDateDataGridViewTextBoxColumn";
            this.readDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // readTimeDataGridViewTextBoxColumn
            // 
            this.readTimeDataGridViewTextBoxColumn.DataPropertyName = "ReadTime";
            resources.ApplyResources(this.readTimeDataGridViewTextBoxColumn, "readTimeDataGridViewTextBoxColumn");
            this.readTimeDataGridViewTextBoxColumn.Name = "readTimeDataGridViewTextBoxColumn";
            this.readTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // selectedMenuItemDataGridViewTextBoxColumn
            // 
            this.selectedMenuItemDataGridViewTextBoxColumn.DataPropertyName = "SelectedMenuItem";
            resources.ApplyResources(this.selectedMenuItemDataGridViewTextBoxColumn, "selectedMenuItemDataGridViewTextBoxColumn");
            this.selectedMenuItemDataGridViewTextBoxColumn.Name = "selectedMenuItemDataGridViewTextBoxColumn";
            this.selectedMenuItemDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // enteredValueDataGridViewTextBoxColumn
            // 
            this.enteredValueDataGridViewTextBoxColumn.DataPropertyName = "EnteredValue";
            resources.ApplyResources(this.enteredValueDataGridViewTextBoxColumn, "enteredValueDataGridViewTextBoxColumn");
            this.enteredValueDataGridViewTextBoxColumn.Name = "enteredValueDataGridViewTextBoxColumn";
            this.enteredValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MenuItemLevel
            // 
            this.MenuItemLevel.DataPropertyName = "MenuItemLevel";
            resources.ApplyResources(this.MenuItemLevel, "MenuItemLevel");
            this.MenuItemLevel.Name = "MenuItemLevel";
            this.MenuItemLevel.ReadOnly = true;
            // 
            // SpecialFunction
            // 
            this.SpecialFunction.DataPropertyName = "SpecialFunction";
            resources.ApplyResources(this.SpecialFunction, "SpecialFunction");
            this.SpecialFunction.Name = "SpecialFunction";
            this.SpecialFunction.ReadOnly = true;
            // 
            // menuHistoryBindingSource
            // 
            this.menuHistoryBindingSource.DataMember = "MenuHistory";
            this.menuHistoryBindingSource.DataSource = this.menuHistorydataset;
            // 
            // menuHistorydataset
            // 
            this.menuHistorydataset.DataSetName = "MenuHistorydataset";
            this.menuHistorydataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // setDatetimeToolStripMenuItem
            // 
            this.setDatetimeToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.setDatetimeToolStripMenuItem.Name = "setDatetimeToolStripMenuItem";
            resources.ApplyResources(this.setDatetimeToolStripMenuItem, "setDatetimeToolStripMenuItem");
            this.setDatetimeToolStripMenuItem.Click += new System.EventHandler(this.setDatetimeToolStripMenuItem_Click);
            // 
            // disableSaveModeToolStripMenuItem
            // 
            this.disableSaveModeToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.disableSaveModeToolStripMenuItem.Name = "disableSaveModeToolStripMenuItem";
            resources.ApplyResources(this.disableSaveModeToolStripMenuItem, "disableSaveModeToolStripMenuItem");
            this.disableSaveModeToolStripMenuItem.Click += new System.EventHandler(this.disableSaveModeToolStripMenuItem_Click);
            // 
            // ValbeNexMenuExtractorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.Controls.Add(this.ClearTableBtn);
            this.Controls.Add(this.CysavexIDLogo);
            this.Controls.Add(this.ClearMenuhistoryBtn);
            this.Controls.Add(this.SaveHistoryBtn);
            this.Controls.Add(this.MenuHistoryDataGrid);
            this.Controls.Add(this.DownloadMenuHistoryBtn);
            this.Controls.Add(this.MenuStrip1);
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "ValbeNexMenuExtractorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValbeNexMenuExtractorForm_FormClosing);
            this.Load += new System.EventHandler(this.ValbeNexMenuExtractorForm_Load);
            this.ResizeEnd += new System.EventHandler(this.ValbeNexMenuExtractorForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.ValbeNexMenuExtractorForm_ResizeEnd);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CysavexIDLogo)).EndInit();
            this.ColumnMenuStrip.ResumeLayout(false);
            this.RowMenuStrip.ResumeLayout(false);
            this.DataGridViewMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MenuHistoryDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHistorydataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs GetMenuHistorySingleString_Click.
        /// </summary>
        private System.Windows.Forms.Button DownloadMenuHistoryBtn;
        /// <summary>
        /// The only MenuStrip field, so updateFormLanguage reloads its Text and tooltip.
        /// </summary>
        private System.Windows.Forms.MenuStrip MenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        /// <summary>
        /// Shares SaveHistoryBtn_Click with SaveHistoryBtn.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        /// <summary>
        /// Runs exitToolStripMenuItem_Click, which quits through Application.Exit.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        /// <summary>
        /// Opens the CSV export settings dialog.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.Button SaveHistoryBtn;
        /// <summary>
        /// The export runs in its FileOk handler, and updateFormLanguage reloads its Filter.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveCSVFileDialog;
        /// <summary>
        /// Clears the history stored on the reader after confirmation.
        /// </summary>
        private System.Windows.Forms.Button ClearMenuhistoryBtn;
        /// <summary>
        /// Clicking it opens the web address, and updateFormLanguage reloads its tooltip.
        /// </summary>
        private System.Windows.Forms.PictureBox CysavexIDLogo;
        /// <summary>
        /// Clears only the local table and shares its handler with ClearTableMenuItem.
        /// </summary>
        private System.Windows.Forms.Button ClearTableBtn;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadSettingsToolStripMenuItem;
        /// <summary>
        /// Opened from a right-click on a column header. Its items carry column indices as Tag
        /// text, 0 to 7 and 9.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ColumnMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem transponderTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transponderCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFlowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuResultToolStripMenuItem;
        /// <summary>
        /// Balloon tooltips with a 1000 ms automatic delay. updateFormLanguage resets those of the
        /// buttons, the menu strip and the logo.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTips;
        /// <summary>
        /// Opened from a right-click on a row header. Its only item deletes the selected rows.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip RowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteRowMenuItem;
        /// <summary>
        /// Opened from a right-click anywhere on the grid. Its only item clears the table.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip DataGridViewMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearTableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        /// <summary>
        /// The English and Dutch items run engelsToolStripMenuItem_Click and
        /// nederlandsToolStripMenuItem_Click, and their check marks are set when the language menu
        /// opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dutchToolStripMenuItem;
        /// <summary>
        /// Opens the print preview with the binding source as report data.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        /// <summary>
        /// Source of menuHistoryBindingSource through DataMember MenuHistory, which feeds
        /// MenuHistoryDataGrid, so clearing the table empties the grid.
        /// </summary>
        private MenuHistorydataset menuHistorydataset;
        /// <summary>
        /// ReadOnly and without a new-row line, so rows come only from a download and leave only by
        /// deletion or clearing.
        /// </summary>
        private System.Windows.Forms.DataGridView MenuHistoryDataGrid;
        /// <summary>
        /// Its Sort, once set by the export, stays in effect for the display and for printing.
        /// </summary>
        private System.Windows.Forms.BindingSource menuHistoryBindingSource;
        private System.Windows.Forms.ToolStripMenuItem identifierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specialFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customNameToolStripMenuItem;
        /// <summary>
        /// Grid columns 0 to 9 are declared in the order the designer adds them, each bound by
        /// DataPropertyName to the table column of the same name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Identifier;
        private System.Windows.Forms.DataGridViewTextBoxColumn transponderTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn transponderCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomName;
        private System.Windows.Forms.DataGridViewTextBoxColumn readDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn readTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectedMenuItemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn enteredValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuItemLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpecialFunction;
        /// <summary>
        /// Holds the save-mode and date-time commands, each a native call reported through
        /// CheckDLLError.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem readerSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableSavemodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableSaveModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDatetimeToolStripMenuItem;
    }
}
