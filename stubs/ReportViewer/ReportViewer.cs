// Stand-in for Microsoft.Reporting.WinForms (the report viewer is a renderer and is not served):
// only the members the History Extractor calls. RefreshReport reads the embedded RDLC named by
// LocalReport.ReportEmbeddedResource, takes its DataSet name and fields, and shows the rows of
// the data source of that name in a plain grid. Zoom and display mode only hold their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public enum DisplayMode { Normal, PrintLayout }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();
        public IList<ReportDataSource> DataSources { get { return dataSources; } }
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly DataGridView grid = new DataGridView();

        public ReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            Controls.Add(grid);
        }

        public LocalReport LocalReport { get { return localReport; } }
        public bool PromptAreaCollapsed { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public int CurrentPage { get; set; }
        public DisplayMode DisplayMode { get; private set; }

        /// <summary>The table the report shows after RefreshReport.</summary>
        public DataTable ReportTable { get; private set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        /// <summary>
        /// Runs at once on the calling thread and throws when the report is not embedded. The
        /// library's viewer instead processes the report in the background and shows errors in the
        /// control.
        /// </summary>
        public void RefreshReport()
        {
            XNamespace ns;
            XElement report = XElement.Load(OpenReport(), LoadOptions.None);
            ns = report.Name.Namespace;
            XElement dataSet = report.Descendants(ns + "DataSet").First();
            string name = (string)dataSet.Attribute("Name");
            List<string> fields = dataSet.Descendants(ns + "DataField").Select(f => f.Value).ToList();

            DataTable table = new DataTable(name);
            foreach (string field in fields)
            {
                table.Columns.Add(field);
            }
            ReportDataSource source = localReport.DataSources.FirstOrDefault(d => d.Name == name);
            IEnumerable rows = source == null ? null : Rows(source.Value);
            if (rows != null)
            {
                foreach (object item in rows)
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                    table.Rows.Add(fields.Select(f => properties[f] == null ? null : properties[f].GetValue(item)).ToArray());
                }
            }
            ReportTable = table;
            grid.DataSource = table;
        }

        private static IEnumerable Rows(object value)
        {
            if (value is DataTable)
            {
                return ((DataTable)value).DefaultView;
            }
            if (value is IListSource)
            {
                return ((IListSource)value).GetList();
            }
            return value as IEnumerable;
        }

        private Stream OpenReport()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                Stream stream = assembly.GetManifestResourceStream(localReport.ReportEmbeddedResource);
                if (stream != null)
                {
                    return stream;
                }
            }
            throw new FileNotFoundException("Report not embedded", localReport.ReportEmbeddedResource);
        }
    }
}
