/*
 * Serializable holder for the add-in's row positions, upload sheet choice, import and insert
 * flags, button visibility and optional password, each a private field behind a plain property. As
 * in the global AppSettings, setting PasswordProtected to false empties the password. Password
 * stores each character rotated and XORed with 0x44 or 0x22, and its getter applies the reverse
 * steps. PasswordCheck compares its input with the getter's result.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;

namespace LID.OfficePlugins.Excel2007
{
	/*
	 * CLASS NAME:		AppSettings
	 * DESCRIPTION:	Holds all settings to be used on document level
	 *				*/
	[Serializable]
	public class AppSettings
	{
		// document options
		private int g_nColumnTitleRowNumber = 0;
		/// <summary>
		/// The defaults put titles on row 0 and data from row 1. The setters accept any int.
		/// </summary>
		private int g_nStartOfDataRowNumber = 1;
		private bool g_fClearBeforeUpload = true;
		private bool g_fUploadAllwaysSameSheet = false;
		/// <summary>
		/// Both sheet names default to empty strings rather than null.
		/// </summary>
		private string g_szSameSheetName = "";
		private string g_szCurrentSheetName = "";

		// other options
		private bool g_fPasswordProtected = false;
		private string g_szPassword = "";
		private bool g_fImportTransponderType = true;
		private bool g_fImportTransponderCode = true;
		private bool g_fImportCustomName = true;
		private bool g_fInsertOnCursorPosition = false;
		private bool g_fInsertColumnHeaders = true;
		private bool g_fScaleToFit = true;
		private bool g_fPromptOverwriteWarning = true;
		private bool g_fHideDownloadButton = false;
		private bool g_fHideUploadButton = false;

		public int ColumnTitleRowNumber
		{ get { return g_nColumnTitleRowNumber; }
			set { g_nColumnTitleRowNumber = value; }
		}
		public int StartOfDataRowNumber
		{
			get { return g_nStartOfDataRowNumber; }
			set { g_nStartOfDataRowNumber = value; }
		}
		public bool ClearBeforeUpload
		{
			get { return g_fClearBeforeUpload; }
			set { g_fClearBeforeUpload = value; }
		}
		public bool UploadAllwaysSameSheet
		{
			get { return g_fUploadAllwaysSameSheet; }
			set { g_fUploadAllwaysSameSheet = value; }
		}
		public string SameSheetName
		{
			get { return g_szSameSheetName; }
			set { g_szSameSheetName = value; }
		}
		public string CurrentSheetName
		{
			get { return g_szCurrentSheetName; }
			set { g_szCurrentSheetName = value; }
		}

		public bool PasswordProtected
		{
			get { return g_fPasswordProtected; }
			set
			{
				g_fPasswordProtected = value;
				if (value == false)
					g_szPassword = "";
			}
		}
		public string Password
		{
			get
			{
				string szPassword = "";

				foreach (char c in g_szPassword)
				{
					// The char widens to int, so (c ^ 0x44) << 1 moves bit 7 up to bit 8, >> 7
					// brings that same bit down to bit 0, and & 0xFF drops bit 8. Together these
					// rotate the byte left by one.
					if (c != 0)
						if (c > 64)
							szPassword += (char)((((c ^ 0x44) << 1) | ((c ^ 0x44) >> 7)) & 0xFF);
						else
							szPassword += (char)((((c ^ 0x22) << 1) | ((c ^ 0x22) >> 7)) & 0xFF);
				}
				return szPassword;
			}

			set
			{
				string szPassword = "";

				foreach (char c in value)
				{
					// Example: 'a' (97) rotates right to 176, and 176 ^ 0x44 = 244 > 64, so 244 is
					// stored. The getter XORs 244 with 0x44 back to 176 and rotates it left to 97.
					if (c != 0)
						if (((((c >> 1) | (c << 7)) & 0xFF) ^ 0x44) > 64)
							szPassword += (char)((((c >> 1) | (c << 7)) & 0xFF) ^ 0x44);
						else
							szPassword += (char)((((c >> 1) | (c << 7)) & 0xFF) ^ 0x22);
				}
				// NUL characters are dropped, so they never appear in the stored form.
				g_szPassword = szPassword;
			}
		}

		public bool PasswordCheck(string szInput)
		{
			// Exact ordinal match against the getter, so an empty stored password matches only
			// empty input.
			bool fPasswordOK = false;

			if (szInput == this.Password)
				fPasswordOK = true;
			else
				fPasswordOK = false;

			return fPasswordOK;
		}

		public bool ImportTransponderType
		{ get { return g_fImportTransponderType; }
			set { g_fImportTransponderType = value; }
		}
		public bool ImportTransponderCode
		{
			get { return g_fImportTransponderCode; }
			set { g_fImportTransponderCode = value; }
		}
		public bool ImportCustomName
		{
			get { return g_fImportCustomName; }
			set { g_fImportCustomName = value; }
		}
		public bool InsertOnCursorPosition
		{
			get { return g_fInsertOnCursorPosition; }
			set { g_fInsertOnCursorPosition = value; }
		}
		public bool InsertColumnHeaders
		{
			get { return g_fInsertColumnHeaders; }
			set { g_fInsertColumnHeaders = value; }
		}
		public bool ScaleToFit
		{
			get { return g_fScaleToFit; }
			set { g_fScaleToFit = value; }
		}
		public bool PromptOverwriteWarning
		{
			get { return g_fPromptOverwriteWarning; }
			set { g_fPromptOverwriteWarning = value; }
		}
		public bool HideDownloadButton
		{
			get { return g_fHideDownloadButton; }
			set { g_fHideDownloadButton = value; }
		}
		public bool HideUploadButton
		{
			get { return g_fHideUploadButton; }
			set { g_fHideUploadButton = value; }
		}

	}	// CLASS: AppSettings



}	// NAMESPACE: LID.OfficePlugins.Excel2007
