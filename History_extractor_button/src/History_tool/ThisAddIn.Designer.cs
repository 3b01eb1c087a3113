namespace History_tool
{
    /// <summary>
    /// The add-in's generated part: the host creates it with Excel's Application, which runs
    /// InternalStartup and makes it Globals.ThisAddIn; the host then raises Startup.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            this.Application = application;
            Globals.ThisAddIn = this;
            this.InternalStartup();
        }
    }
}

/// <summary>
/// The add-in's globals, reached by the dialogs of every namespace.
/// </summary>
internal sealed partial class Globals
{
    internal static History_tool.ThisAddIn ThisAddIn;
}
