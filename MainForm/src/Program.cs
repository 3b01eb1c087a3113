/*
 * Entry point: enables visual styles and GDI text rendering before any window exists, then runs
 * ValbeNexMenuExtractorForm as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace MainForm
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ValbeNexMenuExtractorForm());
        }
    }
}
