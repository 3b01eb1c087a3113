/*
 * Adds the main window's options to the partial AppSettings as private fields behind plain
 * properties. The initializers are the values in use when no settings file loads.
 */
using System;

/// <summary>
/// The History Extractor's own settings: language, CSV export and download options.
/// </summary>
public partial class AppSettings
{
    /// <summary>
    /// The main form writes "en" or "nl-NL" here and treats "" like "en".
    /// </summary>
    private String szLanguage = "en";
    /// <summary>
    /// Written between CSV fields, a semicolon by default.
    /// </summary>
    private String szExportSeparator = ";";
    /// <summary>
    /// Written just before each CSV newline. An empty value adds nothing.
    /// </summary>
    private String szExportLineEnd = "";
    private bool fExportQuoted = false;
    private bool fExportMenuResultDecimal = false;
    private bool fExportRowNumbers = false;
    private bool fExportColomnHeader = true;
    /// <summary>
    /// Makes the export merge adjacent rows with equal column 0 into one line.
    /// </summary>
    private bool fMatchItems = false;
    private bool fDownloadCompleteMenuFlow = true;
    /// <summary>
    /// Records whether column 7 was converted to decimal at download, which the export reads to
    /// avoid converting twice.
    /// </summary>
    private bool fDownloadMenuResultDecimal = false;

    public String Language
    {
        get { return szLanguage; }
        set { szLanguage = value; }
    }

    public String ExportSeparator
    {
        get { return szExportSeparator; }
        set { szExportSeparator = value; }
    }

    public String ExportLineEnd
    {
        get { return szExportLineEnd; }
        set { szExportLineEnd = value; }
    }

    public bool ExportQuoted
    {
        get { return fExportQuoted; }
        set { fExportQuoted = value; }
    }

    public bool ExportMenuResultDecimal
    {
        get { return fExportMenuResultDecimal; }
        set { fExportMenuResultDecimal = value; }
    }

    public bool ExportRowNumbers
    {
        get { return fExportRowNumbers; }
        set { fExportRowNumbers = value; }
    }

    public bool ExportColomnHeader
    {
        get { return fExportColomnHeader; }
        set { fExportColomnHeader = value; }
    }

    public bool MatchItems
    {
        get { return fMatchItems; }
        set { fMatchItems = value; }
    }

    public bool DownloadCompleteMenuFlow
    {
        get { return fDownloadCompleteMenuFlow; }
        set { fDownloadCompleteMenuFlow = value; }
    }

    public bool DownloadMenuResultDecimal
    {
        get { return fDownloadMenuResultDecimal; }
        set { fDownloadMenuResultDecimal = value; }
    }
}
