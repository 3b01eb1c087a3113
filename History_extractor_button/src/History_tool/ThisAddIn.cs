/*
 * Wraps a native history library for an Excel add-in and gives the add-in's code helpers for the
 * host workbook. Each extern entry point has a managed wrapper that allocates byte buffers, passes
 * length counters by ref, and turns the ASCII the library writes into a string or string arrays.
 * The wrappers return the native status, and they overwrite their ref outputs only when that
 * status means success, so on failure callers keep whatever they passed in. The Excel helpers act
 * on the shared Application object, and DisableScreenUpdate should always be followed by
 * EnableScreenUpdate.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using System.Runtime.InteropServices;

namespace History_tool
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {


        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
           
        }
        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            // Both handlers are empty, so loading and unloading the add-in only wires these two
            // events.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion

        /// <summary>
        /// Its status is passed straight back to callers through dllClearHistory.
        /// </summary>
        [DllImport("HistoryExtractor.dll", EntryPoint = "ClearHistory")]
        public static extern int ClearHistory();

        [DllImport("HistoryExtractor.dll", EntryPoint = "GetHistory")]
        public static extern int GetHistory(byte[] szIdentifier, byte[] szType, byte[] szCode, byte[] szDate, byte[] szTime, byte[] szMenuFlow, byte[] szMenuResult, byte[] szSpecialFunction, byte[] szCustomName, 
            ref int nIdentifierLength, ref int nTypeLength, ref int nCodeLength, ref int nDateLength, ref int nTimeLength, ref int nMenuLength, ref int nResultLength, ref int nSpecialFunctionLength, ref int nCustomNameLength);

        [DllImport("HistoryExtractor.dll", EntryPoint = "GetDllVersion")]
        public static extern int GetDllVersion(byte[] abyVersion,ref int bLength);

        public int DllGetVersion(ref string szVersion)
		{
			int nRet = 0;
			byte[] szDllVersion = new byte[255];
			int nDllVersionLength = 0;

			// The library fills the 255-byte buffer and writes the used count into
			// nDllVersionLength, so if it reports 5, GetString decodes bytes 0 to 4; only a return
			// of exactly 1 counts as success, and any other value leaves szVersion as the caller
			// passed it and returns 0.
			if(GetDllVersion(szDllVersion, ref nDllVersionLength) == 1)
			{	
				szVersion = System.Text.Encoding.ASCII.GetString(szDllVersion, 0, nDllVersionLength);
				nRet = 1;
			}
			return nRet;
		}

        [DllImport("HistoryExtractor.dll", EntryPoint = "GetReaderVersion")]
        public static extern int GetReaderVersion(byte[] abyVersion, ref int bLength);

        public int DllGetReaderVersion(ref string szVersion)
        {
            int nRet = 0;
            byte[] szReaderVersion = new byte[255];
            int nReaderVersionLength = 0;

            // Same contract as DllGetVersion: success only on exactly 1, with the decoded length
            // taken from the counter the library sets.
            if (GetReaderVersion(szReaderVersion, ref nReaderVersionLength) == 1)
            {
                szVersion = System.Text.Encoding.ASCII.GetString(szReaderVersion, 0, nReaderVersionLength);
                nRet = 1;
            }
            return nRet;
        }

        /// <summary>
        /// The native call takes the custom-name buffer last while this method takes aszCustomName
        /// fourth, so outputs are matched to buffers by name, not by position.
        /// </summary>
        public int DllGetHistory(ref String[] aszIdentifier, ref String[] aszType, ref String[] aszCode, ref String[] aszCustomName, ref String[] aszDate, ref String[] aszTime, ref String[] aszMenuFlow, ref String[] aszMenuResult, ref String[] aszSpecialFunction)
		{
			int iRes = 0; //result
			int nIdentifierLength = 0;
			int nTypeLength = 0;
			int nCodeLength = 0;
			int nDateLength = 0;
			int nTimeLength = 0;
			int nMenuLength = 0;
			int nResultLength = 0;
            int nSpecialFunctionLength = 0;
            int nCustomNameLength = 0;
            byte[] szIdentifier = new Byte[52282];
            byte[] szType = new Byte[52282];
            byte[] szCode = new Byte[52282];
            byte[] szCustomName = new Byte[52282];
            byte[] szDate = new Byte[52282];
            byte[] szTime = new Byte[52282];
            byte[] szMenuFlow = new Byte[52282];
            byte[] szMenuResult = new Byte[52282];
            byte[] szSpecialFunction = new Byte[52282];

            try
            {
                // If the call throws, the error is shown in a message box, iRes stays 0, and none
                // of the ref arrays are replaced.
                iRes = GetHistory(szIdentifier, szType, szCode, szDate, szTime, szMenuFlow, szMenuResult, szSpecialFunction, szCustomName,
                    ref nIdentifierLength, ref nTypeLength, ref nCodeLength, ref nDateLength, ref nTimeLength, ref nMenuLength, ref nResultLength, ref nSpecialFunctionLength, ref nCustomNameLength);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Any positive status counts as success. Decoding ignores the length counters: every
            // NUL in the whole buffer is dropped and the rest is split on '\r', so "A\rB" followed
            // by zero bytes gives ["A","B"], a trailing '\r' adds an empty last element, and an
            // empty buffer gives one empty string.
            if (iRes > 0)
			{
				//Split the array by the Carriage return character 
				aszIdentifier = System.Text.Encoding.ASCII.GetString(szIdentifier).Replace("\0", "").Split('\r');
				aszType = System.Text.Encoding.ASCII.GetString(szType).Replace("\0", "").Split('\r');
				aszCode = System.Text.Encoding.ASCII.GetString(szCode).Replace("\0", "").Split('\r');
                aszCustomName = System.Text.Encoding.ASCII.GetString(szCustomName).Replace("\0", "").Split('\r');
				aszDate = System.Text.Encoding.ASCII.GetString(szDate).Replace("\0", "").Split('\r');
				aszTime = System.Text.Encoding.ASCII.GetString(szTime).Replace("\0", "").Split('\r');
				aszMenuFlow = System.Text.Encoding.ASCII.GetString(szMenuFlow).Replace("\0", "").Split('\r');
				aszMenuResult = System.Text.Encoding.ASCII.GetString(szMenuResult).Replace("\0", "").Split('\r');
                aszSpecialFunction = System.Text.Encoding.ASCII.GetString(szSpecialFunction).Replace("\0", "").Split('\r');
            }

            return iRes;
		}

        public int dllClearHistory()
        {
            return ClearHistory();
        }
        //Get the active sheet
        public Excel.Worksheet GetActiveWorksheet()
        {
            // The cast throws when the active sheet is not a Worksheet, for example a chart sheet.
            return (Excel.Worksheet)Application.ActiveSheet;
        }
        //Get the active Window
        public Excel.Window GetActiveWindow()
        {
            return Application.ActiveWindow;
        }
        //Get the active Workbook
        public Excel.Workbook GetActiveWorkBook()
        {
            return Application.ActiveWorkbook;
        }

        //Stop and restart redrawing Excel while the dialogs work on the sheets
        public void DisableScreenUpdate()
        {
            // Until EnableScreenUpdate runs, Excel does not redraw, so each call here needs a
            // matching call to it, even on error paths.
            Application.ScreenUpdating = false;
        }

        public void EnableScreenUpdate()
        {
            Application.ScreenUpdating = true;
        }

        //Switch to sheet with that name, if it exist
        public bool SwitchToSheet(String szSheetName)
        {
            bool bRet = true;
            try			//Exception could accur if sheet name does not exist
            {
                // An unknown name, or a sheet that is not a Worksheet, throws here and turns into
                // false; Select(true) replaces the current sheet selection rather than adding to
                // it.
                Excel.Worksheet sheet = (Excel.Worksheet)Application.Sheets[szSheetName];
                sheet.Select(true);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
    }
}
