// Stand-in for Excel and the VSTO runtime (a host program): only the members of
// Microsoft.Office.Interop.Excel, Microsoft.Office.Tools(.Excel) and Microsoft.Office.Core that the
// add-in calls. A workbook is a list of sheets whose cells hold text; ExcelHost (beside this file)
// fills it from CSV files and does Excel's part for the add-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbook workbook = new Workbook();
        private readonly Window window = new Window();

        public Application()
        {
            ScreenUpdating = true;
        }

        public Workbook ActiveWorkbook { get { return workbook; } }
        public Window ActiveWindow { get { return window; } }
        public bool ScreenUpdating { get; set; }

        public object ActiveSheet
        {
            get { return workbook.ActiveSheet; }
        }

        /// <summary>The sheets of the workbook; an unknown name throws, as in Excel.</summary>
        public Sheets Sheets { get { return workbook.Worksheets; } }
    }

    public class Window
    {
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Sheets Worksheets { get { return sheets; } }
        internal Worksheet ActiveSheet { get; set; }

        /// <summary>Adds a sheet of the given rows of cells; the first sheet is the active one.</summary>
        public Worksheet Add(string name, List<string[]> rows)
        {
            Worksheet sheet = new Worksheet(this, name, rows);
            sheets.Add(sheet);
            if (ActiveSheet == null)
            {
                ActiveSheet = sheet;
            }
            return sheet;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        public object this[object index]
        {
            get
            {
                Worksheet sheet = list.FirstOrDefault(s => s.Name == index.ToString());
                if (sheet == null)
                {
                    throw new ArgumentException("Invalid index.");
                }
                return sheet;
            }
        }

        internal void Add(Worksheet sheet)
        {
            list.Add(sheet);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Workbook workbook;
        private readonly List<string[]> rows;

        internal Worksheet(Workbook workbook, string name, List<string[]> rows)
        {
            this.workbook = workbook;
            this.rows = rows;
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>From A1 to the last row and the widest column.</summary>
        public Range UsedRange
        {
            get { return new Range(rows); }
        }

        public void Select(object Replace)
        {
            workbook.ActiveSheet = this;
        }
    }

    public class Range
    {
        private readonly List<string[]> rows;

        internal Range(List<string[]> rows)
        {
            this.rows = rows;
        }

        /// <summary>
        /// A 1-based object[,] of the cells (null for an empty cell); a range of a single cell
        /// gives that cell's value instead, as Excel does.
        /// </summary>
        public object Value2
        {
            get
            {
                int columns = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                if (rows.Count * columns <= 1)
                {
                    return rows.Count == 1 && columns == 1 && rows[0][0] != "" ? rows[0][0] : null;
                }
                object[,] cells = (object[,])Array.CreateInstance(typeof(object), new[] { rows.Count, columns }, new[] { 1, 1 });
                for (int row = 0; row < rows.Count; row++)
                {
                    for (int column = 0; column < rows[row].Length; column++)
                    {
                        cells[row + 1, column + 1] = rows[row][column] == "" ? null : rows[row][column];
                    }
                }
                return cells;
            }
        }
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>The base of an add-in; the host raises Startup and Shutdown.</summary>
    public class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public void OnStartup()
        {
            if (Startup != null)
            {
                Startup(this, EventArgs.Empty);
            }
        }

        public void OnShutdown()
        {
            if (Shutdown != null)
            {
                Shutdown(this, EventArgs.Empty);
            }
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>Gives the namespace that the add-in's usings name; nothing of it is called.</summary>
    public interface ApplicationFactory
    {
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>Gives the namespace that the add-in's usings name; nothing of it is called.</summary>
    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1
    }
}
