/*
 * Picks an XtraReport class for the request, renders it to PDF in memory and sends it to the
 * browser as a download named Reporte.pdf. Page_Load cuts the codtipo value out of the URL text.
 * PROT_TRATA_QUIMIO selects ReporteTratQuimio; any other value lets the stored setting
 * PSTIPOREPORTE choose a design variant. ExportReport writes all the output and ends the response,
 * so no page markup follows the file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SelveTo.ZValidacion;
using DevExpress.XtraReports.UI;
using System.IO;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia.Reporte
{
    public partial class WFReporteCorreo : System.Web.UI.Page
    {
        #region Page _preinit
        /// <summary>
        /// PreInit is the last stage where ASP.NET lets a page change its theme, so the theme call
        /// has to run here and not in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // busca el nombre del reporte preconfigurado en TNSPARAMETROS variable PSTIPOREPORTE
            string vTipoReporte = "";
            // Replacing the page path with "#" marks where the code starts. For
            // ".../Historia/Reporte/ReporteCorreo.aspx?codtipo=PROT_TRATA_QUIMIO&x=1" the text
            // becomes ".../Historia/#PROT_TRATA_QUIMIO&x=1", and the part between "#" and "&" is
            // PROT_TRATA_QUIMIO. The match is literal, so it only finds codtipo when it is the
            // first query parameter.
            string sURLTemp = Request.Url.ToString().Replace("Reporte/ReporteCorreo.aspx?codtipo=", "#"); ;
            // With no "&" the value runs to the end of the URL, so a lone codtipo parameter is
            // still read whole.
            int fin = sURLTemp.IndexOf("&") < 0 ? sURLTemp.Length : sURLTemp.IndexOf("&");
            int fincod = sURLTemp.IndexOf("#") + 1;
            string vcodtipo = sURLTemp.Substring(fincod, fin - fincod); 
            if (vcodtipo == "PROT_TRATA_QUIMIO")
            {
                SelveTo.ZValidacion.ReporteTratQuimio report = new SelveTo.ZValidacion.ReporteTratQuimio();
                ExportReport(report);
            }
            else
            {
                // A null result skips the switch and falls back to ReporteCorreo.
                vTipoReporte = TNSBD.ZALTEMEX_LeeVar("PSTIPOREPORTE");
                if (vTipoReporte != null)
                {

                    // "1" and any unlisted value both give ReporteCorreo. "2" to "5" map in order
                    // to ReporteDiseño1 to ReporteDiseño4, so "3" gives ReporteDiseño2.
                    switch (vTipoReporte)
                    {
                        case "1":
                            ReporteCorreo vReporte1 = new ReporteCorreo();
                            ExportReport(vReporte1);
                            break;
                        case "2":
                            SelveTo.ZValidacion.ReporteDiseño1 vReporte2 = new SelveTo.ZValidacion.ReporteDiseño1();
                            ExportReport(vReporte2);
                            break;
                        case "3":
                            SelveTo.ZValidacion.ReporteDiseño2 vReporte3 = new SelveTo.ZValidacion.ReporteDiseño2();
                            ExportReport(vReporte3);
                            break;
                        case "4":
                            SelveTo.ZValidacion.ReporteDiseño3 vReporte4 = new SelveTo.ZValidacion.ReporteDiseño3();
                            ExportReport(vReporte4);
                            break;
                        case "5":
                            SelveTo.ZValidacion.ReporteDiseño4 vReporte5 = new SelveTo.ZValidacion.ReporteDiseño4();
                            ExportReport(vReporte5);
                            break;
                        default:
                            ReporteCorreo vReporte6 = new ReporteCorreo();
                            ExportReport(vReporte6);
                            break;

                    }
                }
                else
                {
                    ReporteCorreo vReporte6 = new ReporteCorreo();
                    ExportReport(vReporte6);
                }
            }
        }
        #region paso datos al reporte
        /// <summary>
        /// The whole PDF goes into a MemoryStream first, so its length is known before the headers
        /// are set. Response.Clear drops anything already buffered, so page output does not mix
        /// into the file. Response.End stops the page, so nothing is appended after the bytes.
        /// </summary>
        public void ExportReport(XtraReport report)
        {
            MemoryStream theReport = new MemoryStream();
            Response.Clear();
            report.ExportToPdf(theReport);

            Response.ContentType = "application/pdf";
            Response.AddHeader("Accept-Header", theReport.Length.ToString());
            // "Attachment" makes the browser offer a download instead of showing the PDF inline.
            Response.AddHeader("Content-Disposition", "Attachment; filename=Reporte.pdf");
            Response.AddHeader("Content-Length", theReport.Length.ToString());
            Response.BinaryWrite(theReport.ToArray());
            Response.End();
        }
        #endregion
    }
}
