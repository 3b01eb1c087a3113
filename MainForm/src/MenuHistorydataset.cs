/*
 * Builds the MenuHistory table in code. The constructor creates the table and adds it to Tables,
 * and the MenuHistory property returns that same instance for binding.
 */
using System;
using System.Data;

namespace MainForm
{
    /// <summary>
    /// The downloaded menu history: one table, MenuHistory, whose columns follow the grid's
    /// order (indices 0 to 9).
    /// </summary>
    public class MenuHistorydataset : DataSet
    {
        private MenuHistoryDataTable tableMenuHistory;

        public MenuHistorydataset()
        {
            tableMenuHistory = new MenuHistoryDataTable();
            Tables.Add(tableMenuHistory);
        }

        public MenuHistoryDataTable MenuHistory
        {
            get { return tableMenuHistory; }
        }

        public class MenuHistoryDataTable : DataTable
        {
            public MenuHistoryDataTable() : base("MenuHistory")
            {
                foreach (string szColumn in new string[] { "Identifier", "TransponderType", "TransponderCode", "CustomName", "ReadDate", "ReadTime", "SelectedMenuItem", "EnteredValue", "MenuItemLevel", "SpecialFunction" })
                {
                    // Every column is typed string, so numbers the form assigns are kept as text,
                    // and ReadDate and ReadTime also sort as text.
                    Columns.Add(szColumn, typeof(string));
                }
            }
        }
    }
}
