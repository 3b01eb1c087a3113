/*
 * Serializable holder in the partial AppSettings, with one private field for each import, insert,
 * display, filter and sheet option and a plain property over each. Only two properties carry
 * logic. Turning PasswordProtected off empties the stored password. Password keeps its value in
 * g_szPassword only in a per-character transformed form: the setter produces that form and the
 * getter applies the reverse steps. PasswordCheck tests its input against what the getter returns.
 */
using System;

[Serializable()]
public partial class AppSettings
{
    private bool fImportIdenfifier = true;
    private bool fImportTransponderType = true;
    private bool fImportTransponderCode = true;
    private bool fImportCustomName = true;
    private bool fImportDate = true;
    private bool fImportTime = true;
    private bool fImportMenuFlow = true;
    private bool fImportMenuResult = true;
    private bool fImportSpecialFunction = true;
    private bool fInsertOnCursorPosition = false;
    private bool fInsertColumnHeaders = true;
    private bool fScaleToFit = true;
    private bool fPromptOverwriteWarning = true;
    //Session settings
    private bool fFilterStartOfMenu = false;
    private bool fFilterMenuTimeOut = false;
    private bool fInsertOnlyLastItem = false;

    /// <summary>
    /// Holds the transformed form. Apart from the Password setter, only PasswordProtected writes
    /// it, and only to empty it.
    /// </summary>
    private bool g_fPasswordProtected = false;
    private string g_szPassword = "";
    private bool g_fHideClearHistoryButton = false;

    private bool fDownloadToSameSheet = false;
    /// <summary>
    /// With no initializer this stays null until set, unlike the other string fields.
    /// </summary>
    private String szSameSheetName;

    public bool ImportIdentifier
    {
        get { return fImportIdenfifier; }
        set { fImportIdenfifier = value; }
    }

    public bool ImportTransponderType
    {
        get { return fImportTransponderType; }
        set { fImportTransponderType = value; }
    }

    public bool ImportTransponderCode
    {
        get { return fImportTransponderCode; }
        set { fImportTransponderCode = value; }
    }

    public bool ImportCustomName
    {
        get { return fImportCustomName; }
        set { fImportCustomName = value; }
    }

    public bool ImportDate
    {
        get { return fImportDate; }
        set { fImportDate = value; }
    }

    public bool ImportTime
    {
        get { return fImportTime; }
        set { fImportTime = value; }
    }

    public bool ImportMenuFlow
    {
        get { return fImportMenuFlow; }
        set { fImportMenuFlow = value; }
    }

    public bool ImportMenuResult
    {
        get { return fImportMenuResult; }
        set { fImportMenuResult = value; }
    }
    public bool ImportSpecialFunction
    {
        get { return fImportSpecialFunction; }
        set { fImportSpecialFunction = value; }
    }

    public bool InsertOnCursorPosition
    {
        get { return fInsertOnCursorPosition; }
        set { fInsertOnCursorPosition = value; }
    }

    public bool InsertColumnHeaders
    {
        get { return fInsertColumnHeaders; }
        set { fInsertColumnHeaders = value; }
    }
    public bool ScaleToFit
    {
        get { return fScaleToFit; }
        set { fScaleToFit = value; }
    }
    public bool PromptOverwriteWarning
    {
        get { return fPromptOverwriteWarning; }
        set { fPromptOverwriteWarning = value; }
    }

    public bool FilterStartOfMenu
    {
        get { return fFilterStartOfMenu; }
        set { fFilterStartOfMenu = value; }
    }

    public bool FilterMenuTimeOut
    {
        get { return fFilterMenuTimeOut; }
        set { fFilterMenuTimeOut = value; }
    }

    public bool InsertOnlyLastItem
    {
        get { return fInsertOnlyLastItem; }
        set { fInsertOnlyLastItem = value; }
    }

    public bool PasswordProtected
    {
        get { return g_fPasswordProtected; }
        // Turning protection on leaves the password untouched, so Password has to be set
        // separately.
        set { g_fPasswordProtected = value; if (value == false) { g_szPassword = ""; } }
    }

    public bool HideClearHistoryButton
    {
        get { return g_fHideClearHistoryButton; }
        set { g_fHideClearHistoryButton = value; }
    }

    public bool DownloadToSameSheet
    {
        get { return fDownloadToSameSheet; }
        set { fDownloadToSameSheet = value; }
    }

    public String SameSheetName
    {
        get { return szSameSheetName; }
        set { szSameSheetName = value; }
    }

    public String Password 
    {
        get 
        {
            String szOut = "";
            // For each non-NUL stored character: XOR with 68 when it is above 64, else with 34,
            // then rotate the low 8 bits left by one and keep only those 8 bits.
            foreach (char c in g_szPassword)
            {
                unchecked
                {
                    if (c != '\0')
                    {
                        if (c > 64)
                        {
                            szOut += (char)(((ushort)((c ^ ('D'))<<1) | ((ushort)((c ^ 68)>>7))) & 0xFF);
                        }
                        else
                        {
                            szOut += (char)(((ushort)((c ^ ('"'))<<1) | ((ushort)((c ^ 34)>>7))) & 0xFF);
                        }
                    }
                }
            }
            return szOut;
        }
        set 
        {
            // Rotates the low 8 bits of each non-NUL character right by one, then XORs with 68 if
            // that gives more than 64, else with 34. Example: 'A' (65) rotates to 160, and 160 ^
            // 68 = 228 > 64, so 228 is stored. Reading back, 228 > 64, so 228 ^ 68 = 160, which
            // rotates left to 65.
            String szOut = "";
            foreach (char c in value)
            {
                unchecked
                {
                    if (c != '\0') // don't encrypt null characters
                    {
                        if ((ushort)(((ushort)(c >> 1) | (ushort)(c << 7))&0xFF ^ 68) > 64)
                        {
                                szOut += (char)(((ushort)(c >> 1) | (ushort)(c << 7))&0xFF^ 68);
                        }
                        else
                        {
                            szOut += (char)(((ushort)(c >> 1) | (ushort)(c << 7))&0xFF ^ (34));
                        }
                    }
                }
            }
            // Replaces the whole stored value. Only the low byte of each input character takes
            // part in the result.
            g_szPassword = szOut;
        }
    }

    //Checks password
    public bool PasswordCheck(String szInput)
    {
        bool bRet = false;
        // Ordinal, case-sensitive comparison. With no password stored the getter returns "", so
        // only an empty input passes and null never does.
        if (szInput == Password)
        {
            bRet = true;
        }
        else
        {
            bRet = false;
        }

        return bRet;
    }

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor. The field initializers supply the
    /// defaults.
    /// </summary>
    public AppSettings()
    { 
    
    }
}
