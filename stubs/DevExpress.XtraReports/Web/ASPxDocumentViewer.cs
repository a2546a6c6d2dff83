/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the report
 * viewer of the web pages (DevExpress.XtraReports.Web.ASPxDocumentViewer). Only the members
 * SelveTo's viewer pages use, written from their callers. A plain System.Web control: when it
 * renders, it takes Report, or creates the report whose type ReportTypeName names, runs it and
 * writes the report's HTML inside its div. No toolbar or paging. A page that names its report
 * only on postbacks (as the real viewer fetches its document in a callback) first shows a button
 * that posts the page back, pressed at once by a one-line script.
 */
using System;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web
{
    public class ASPxDocumentViewer : WebControl
    {
        public ASPxDocumentViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// Full name of the XtraReport class to show (e.g. "SelveTo.ZValidacion.Reporte"), looked up
        /// in the web application's assemblies; created with its parameterless constructor.
        /// </summary>
        public string ReportTypeName
        {
            get { return (string)ViewState["ReportTypeName"] ?? ""; }
            set { ViewState["ReportTypeName"] = value; }
        }

        /// <summary>The report to show; when set, ReportTypeName is not used.</summary>
        public XtraReport Report { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            XtraReport report = Report;
            bool created = false;
            if (report == null && ReportTypeName != "")
            {
                report = CreateReport(ReportTypeName);
                created = true;
            }
            if (report == null)
            {
                if (!Page.IsPostBack) RenderLoadButton(writer);
                return;
            }
            try
            {
                HtmlExport.Write(report.CreateDocument(), writer);
            }
            finally
            {
                if (created) report.Dispose();
            }
        }

        private void RenderLoadButton(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_Load");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "Mostrar reporte");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.Write("<script type=\"text/javascript\">document.getElementById('" + ClientID + "_Load').click();</script>");
        }

        private static XtraReport CreateReport(string typeName)
        {
            Type type = FindType(typeName);
            if (type == null)
            {
                throw new InvalidOperationException("The report type '" + typeName + "' was not found.");
            }
            if (!typeof(XtraReport).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("The type '" + typeName + "' is not an XtraReport.");
            }
            return (XtraReport)Activator.CreateInstance(type);
        }

        /// <summary>The type: through the web application's build manager, else any loaded assembly.</summary>
        private static Type FindType(string typeName)
        {
            Type type = null;
            try
            {
                type = BuildManager.GetType(typeName, false, false);
            }
            catch (Exception)
            {
                // Outside a web application the build manager cannot look types up.
            }
            if (type == null) type = Type.GetType(typeName, false);
            if (type == null)
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(typeName, false);
                    if (type != null) break;
                }
            }
            return type;
        }
    }
}
