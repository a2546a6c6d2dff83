/*
 * Stand-in for the report and web viewer of FastReport .NET (FastReport.Report,
 * FastReport.Web.WebReport), a commercial report engine that no registry serves. Only
 * Historia/Reporte/WFReportesFRX and WFReportesHC use them; their .frx report designs are not in the
 * code and nothing links the two pages. The stand-in keeps what a page gives the report (its design
 * file and the design's data connections, the connection strings, the parameters) and renders no
 * report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using FastReport.Data;

namespace FastReport
{
    public class Report
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public ReportDictionary Dictionary { get; } = new ReportDictionary();

        /// <summary>Reads a .frx design: one data connection per connection element it declares.</summary>
        public void Load(string fileName)
        {
            XDocument design = XDocument.Load(fileName);
            Dictionary.Connections.Clear();
            foreach (XElement connection in design.Descendants().Where(e => e.Name.LocalName.EndsWith("Connection")))
                Dictionary.Connections.Add(new DataConnectionBase { ConnectionString = (string)connection.Attribute("ConnectionString") });
        }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }
    }

    public class ReportDictionary
    {
        public List<DataConnectionBase> Connections { get; } = new List<DataConnectionBase>();
    }
}

namespace FastReport.Data
{
    public class DataConnectionBase
    {
        public string ConnectionString { get; set; }
    }
}

namespace FastReport.Web
{
    /// <summary>The viewer: raises StartReport before it renders, as the report starts.</summary>
    public class WebReport : WebControl
    {
        public Report Report { get; } = new Report();

        public event EventHandler StartReport;

        public void Prepare()
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            StartReport?.Invoke(this, EventArgs.Empty);
        }
    }
}
