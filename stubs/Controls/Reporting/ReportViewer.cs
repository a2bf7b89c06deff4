// Stand-in for Microsoft.Reporting.WinForms, the report viewer of the validation report window.
// The report renderer is not rebuilt: this viewer shows the report's parameters as lines of text
// and each data source it is handed as a table, one tab per data source.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named parameter of a report and its value.</summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    public class ReportParameterCollection : Collection<ReportParameter>
    {
    }

    /// <summary>A set of rows the report shows: Value is a list, a binding source or a table.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>The report a viewer shows: its data sources and parameters.</summary>
    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>The report's layout resource; this viewer lays every report out the same way.</summary>
        public string ReportEmbeddedResource { get; set; }

        /// <summary>Sets each parameter's value, replacing an earlier value of the same name.</summary>
        public void SetParameters(IEnumerable<ReportParameter> newParameters)
        {
            foreach (ReportParameter parameter in newParameters)
            {
                parameters.RemoveAll(p => p.Name == parameter.Name);
                parameters.Add(parameter);
            }
        }

        internal IList<ReportParameter> Parameters
        {
            get { return parameters; }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox parameterText;
        private readonly TabControl sourceTabs;

        public ReportViewer()
        {
            sourceTabs = new TabControl();
            sourceTabs.Dock = DockStyle.Fill;
            parameterText = new TextBox();
            parameterText.Multiline = true;
            parameterText.ReadOnly = true;
            parameterText.Dock = DockStyle.Top;
            parameterText.Height = 80;
            parameterText.ScrollBars = ScrollBars.Vertical;
            Controls.Add(sourceTabs);
            Controls.Add(parameterText);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Shows the report again from the current parameters and data sources.</summary>
        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder();
            foreach (ReportParameter parameter in localReport.Parameters)
                text.Append(parameter.Name).Append(": ").Append(parameter.Value).Append(Environment.NewLine);
            parameterText.Text = text.ToString();

            sourceTabs.SuspendLayout();
            foreach (TabPage old in sourceTabs.TabPages)
                old.Dispose();
            sourceTabs.TabPages.Clear();
            for (int i = 0; i < localReport.DataSources.Count; i++)
            {
                ReportDataSource source = localReport.DataSources[i];
                TabPage page = new TabPage(string.IsNullOrEmpty(source.Name) ? "Data " + (i + 1) : source.Name);
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AutoGenerateColumns = true;
                grid.BackgroundColor = BackColor;
                grid.DataSource = source.Value;
                page.Controls.Add(grid);
                sourceTabs.TabPages.Add(page);
            }
            sourceTabs.ResumeLayout();
        }
    }
}
