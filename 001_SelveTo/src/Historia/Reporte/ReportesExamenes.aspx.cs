/*
 * Lets the document viewer create an exam report named by the "type" query value, but only on
 * postbacks. PreInit picks the master page and stores the patient and contract ids. Page_Load
 * checks the session on first load and passes the ids to the master on postbacks.
 * DocumentViewer1_Load maps type codes to report classes: "1" ReporteVacunacion, "2"
 * ReportePatologia, "3" to "8" ReporteEcografia, "9" ReporteCitologia, "10" ReporteColposcopia.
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
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using DevExpress.Data;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia.Reporte
{
    public partial class ReportesExamenes : System.Web.UI.Page
    {      
        /// <summary>
        /// Read from getid in PreInit and handed to the master page only on postbacks.
        /// </summary>
        private string vIdPaciente;
        private string vcontratoid;

        #region Page _preinit
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
            // Without a master parameter, neither id is read and both stay null.
            if (Request.QueryString["master"] != null)
            {
                if (Request.QueryString["master"].ToString() == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null)
                {
                    vcontratoid = Request.QueryString["contaid"].ToString();
                }
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //verifica que se este termino de usar
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Reportes";
            }
            else
            {
                // Raw query comparison: null or any value other than "1" casts the master to
                // MainSalud.
                if (Request.QueryString["master"] != "1")
                {
                    MainSalud pagina = (MainSalud)this.Master;
                    pagina.IDusuario = vIdPaciente;
                    pagina.Contratoid = vcontratoid;
                }
                else
                {
                    Editar pagina = (Editar)this.Master;
                    pagina.IDusuario = vIdPaciente;
                    pagina.Contratoid = vcontratoid;
                }
            }
        }
        #region paso datos al reporte
        protected void DocumentViewer1_Load(object sender, EventArgs e)
        {
            String vnombreRepor = "";
            // The type name is set only on postbacks. On the first request this handler leaves the
            // viewer's ReportTypeName as it is.
            if (IsPostBack)
            {
                string vTipoReporte = "";
                string sURLTemp = Request.Url.ToString();
                // Covers a URL whose query starts with an empty dxrep_fake parameter ahead of
                // type, so the literal replacement still matches.
                if (sURLTemp.Contains("dxrep_fake"))
                {
                    sURLTemp = sURLTemp.Replace("Reporte/ReportesExamenes.aspx?dxrep_fake=&type=", "#");
                }
                else
                {
                    sURLTemp = sURLTemp.Replace("Reporte/ReportesExamenes.aspx?type=", "#");
                }
                int fin = sURLTemp.IndexOf("&");
                int fincod = sURLTemp.IndexOf("#") + 1;
                // The type is taken from the parsed query string, so its position among the
                // parameters does not affect the choice.
                vTipoReporte = Request.QueryString["type"];
                if (vTipoReporte != null)
                {

                    // The comparison is exact string matching. For example, type=7 falls through
                    // the case labels "3" to "8" and gives ReporteEcografia, while "07" or "11"
                    // match nothing.
                    switch (vTipoReporte)
                    {
                        case "1":
                            vnombreRepor = "SelveTo.ZValidacion.ReporteVacunacion";
                            break;
                        case "2":
                            vnombreRepor = "SelveTo.ZValidacion.ReportePatologia";
                            break;
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                            vnombreRepor = "SelveTo.ZValidacion.ReporteEcografia";
                            break;
                        case "9":
                            vnombreRepor = "SelveTo.ZValidacion.ReporteCitologia";
                            break;
                        case "10":
                            vnombreRepor = "SelveTo.ZValidacion.ReporteColposcopia";
                            break;
                    }
                }
                // For a missing or unlisted type, vnombreRepor keeps the value it was given at the
                // top of the method.
                DocumentViewer1.ReportTypeName = vnombreRepor;
            }
        }
        #endregion
    }
}
