using System;
using System.Windows.Forms;

namespace Bootloader
{
    static class Program
    {
        /// <summary>
        /// The main entry point: runs the bootloader wizard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmAsciiBootloader());
        }
    }
}
