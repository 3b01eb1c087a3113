/*
 * Shows the embedded menu history report in a viewer and, on load, switches it to page 1,
 * page-width zoom and print layout before rendering, replacing the designer's full-page zoom.
 */
using System;
using System.Windows.Forms;

namespace MainForm
{
    public partial class PrintpreviewDialog : Form
    {
        public PrintpreviewDialog()
        {
            InitializeComponent();
        }

        private void PrintpreviewDialog_Load(object sender, EventArgs e)
        {
            this.reportViewer1.CurrentPage = 1;

            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            this.reportViewer1.RefreshReport();
        }
    }
}
