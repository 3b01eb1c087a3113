// Stand-in for Excel running the add-in (part of stubs/Excel): opens CSV files as the sheets of
// one workbook (each sheet named after its file, each cell its CSV text), creates the add-in with
// the workbook's Application, raises Startup, then does what Excel's ribbon would: opens the
// add-in's dialogs and calls its public calls, printing what comes back.
//
//   ExcelHost <file.csv>... [settings] [upload] [version] [history] [clear] [switch=<sheet>]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Custom_Names_Tool;
using History_tool;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    using LID.OfficePlugins.Excel2007;

    public static class Host
    {
        public static Excel.Application OpenWorkbook(IEnumerable<string> csvFiles)
        {
            Excel.Application application = new Excel.Application();
            foreach (string file in csvFiles)
            {
                // Each CSV becomes a sheet of the one active workbook, and every cell keeps its
                // text as read. Excel instead opens each CSV as a workbook of its own and turns
                // numbers such as 0123456789 into values without the leading zero.
                application.ActiveWorkbook.Add(Path.GetFileNameWithoutExtension(file), File.ReadAllLines(file).Select(ParseCsvLine).ToList());
            }
            return application;
        }

        /// <summary>Creates the add-in as Excel loads it, and raises its Startup.</summary>
        public static ThisAddIn StartAddIn(Excel.Application application)
        {
            ThisAddIn addIn = new ThisAddIn(application);
            addIn.OnStartup();
            return addIn;
        }

        /// <summary>The upload: column titles chosen, then the rows checked; null when cancelled.</summary>
        public static DataTable Upload(AppSettings settings)
        {
            using (SelectColumnTitleForm select = new SelectColumnTitleForm(settings))
            {
                if (select.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                using (CheckRowsForm check = new CheckRowsForm(settings))
                {
                    check.InDataTable = select.OutputDataTable;
                    return check.ShowDialog() == DialogResult.OK ? check.OutputDataTable : null;
                }
            }
        }

        /// <summary>
        /// Parses one line at a time, so a quoted cell that holds a line break is split across two
        /// rows, unlike Excel, which keeps it as one cell.
        /// </summary>
        private static string[] ParseCsvLine(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                {
                    cell.Append(c);
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString());
            return cells.ToArray();
        }

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Excel.Application excel = OpenWorkbook(args.Where(a => a.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)));
            ThisAddIn addIn = StartAddIn(excel);
            AppSettings settings = new AppSettings();
            Console.WriteLine("add-in started; active sheet: " + addIn.GetActiveWorksheet().Name);
            foreach (string command in args.Where(a => !a.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)))
            {
                string text = "";
                string[] a1 = null, a2 = null, a3 = null, a4 = null, a5 = null, a6 = null, a7 = null, a8 = null, a9 = null;
                switch (command.Split('=')[0])
                {
                    case "settings":
                        using (SettingsForm form = new SettingsForm { Settings = settings })
                        {
                            Console.WriteLine("settings: " + form.ShowDialog() + ", fixed sheet " + (settings.UploadAllwaysSameSheet ? settings.SameSheetName : "none") + ", title row " + (settings.ColumnTitleRowNumber + 1) + ", data row " + (settings.StartOfDataRowNumber + 1));
                        }
                        break;
                    case "upload":
                        DataTable rows = Upload(settings);
                        Console.WriteLine(rows == null ? "upload: cancelled" : "upload: " + rows.Rows.Count + " rows");
                        if (rows != null)
                        {
                            Console.WriteLine(string.Join(",", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                            foreach (DataRow row in rows.Rows) Console.WriteLine(string.Join(",", row.ItemArray));
                        }
                        break;
                    case "version":
                        Console.WriteLine("dll version: " + addIn.DllGetVersion(ref text) + " " + text);
                        text = "";
                        Console.WriteLine("reader version: " + addIn.DllGetReaderVersion(ref text) + " " + text);
                        break;
                    case "history":
                        int result = addIn.DllGetHistory(ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7, ref a8, ref a9);
                        Console.WriteLine("history: " + result);
                        for (int i = 0; result > 0 && i < a1.Length; i++)
                        {
                            Console.WriteLine(string.Join(",", new[] { a1, a2, a3, a4, a5, a6, a7, a8, a9 }.Select(c => i < c.Length ? c[i] : "")));
                        }
                        break;
                    case "clear":
                        Console.WriteLine("clear history: " + addIn.dllClearHistory());
                        break;
                    case "switch":
                        Console.WriteLine("switch: " + addIn.SwitchToSheet(command.Substring(7)) + ", active sheet: " + addIn.GetActiveWorksheet().Name);
                        break;
                    default:
                        Console.WriteLine("unknown command: " + command);
                        break;
                }
            }
            addIn.OnShutdown();
            return 0;
        }
    }
}
