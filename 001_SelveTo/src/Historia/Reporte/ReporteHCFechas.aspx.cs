/*
 * Shows a ReporteFechas report in a document viewer, filled by
 * Global_asax.ZALTEMEX_GenerarHCFechas. The filter is a patient id, an optional date range and a
 * type code, all taken from the query string. PreInit chooses the master page and stores the
 * parameters in fields; Page_Load, which runs later, reads them. The report is rebuilt on every
 * request. On postbacks the patient id is also handed to whichever master page was chosen.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SelveTo.Zvalidacion;
using DevExpress.XtraReports.UI;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia.Reporte
{
    public partial class ReporteHCFechas : System.Web.UI.Page
    {
        /// <summary>
        /// A new page instance serves each request, so these fields are refilled from the query
        /// string every time and hold nothing between postbacks.
        /// </summary>
        private string vIdPaciente;
        private string vmaster;
        private string fechaini = "";
        private string fechafin = "";
        private string vcodtipo = "";
        #region Page _preinit
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
            // Without a master parameter nothing is read: vmaster and vIdPaciente stay null and
            // the dates and type stay empty.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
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
                else
                {
                    // A missing getid returns early. The dates and type then keep their empty
                    // initial values, and a null patient id reaches the data generator.
                    return;
                }

                // An absent date becomes an empty string, never null, so the generator always
                // receives a string for both ends of the range.
                if (Request.QueryString["fechaini"] != null)
                {
                    fechaini = Request.QueryString["fechaini"];
                }
                else
                {
                    fechaini = "";
                }

                if (Request.QueryString["fechafin"] != null)
                {
                    fechafin = Request.QueryString["fechafin"];
                }
                else
                {
                    fechafin = "";
                }

                if (Request.QueryString["codtipo"] != null)
                {
                    vcodtipo = Request.QueryString["codtipo"].ToString();
                }

            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on the first load and on every postback, before the IsPostBack check.
            SelveTo.Zvalidacion.ReporteFechas report = new SelveTo.Zvalidacion.ReporteFechas();
            report.DataSource = Global_asax.ZALTEMEX_GenerarHCFechas(vIdPaciente, fechaini, fechafin, vcodtipo);
            ASPxDocumentViewer1.Report = report;
            if (!IsPostBack)
            {
                //verifica que se este termino de usar
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Reporte entre Fechas";
            }
            else
            {
                // Any value other than "1", including a missing parameter (null), takes the
                // MainSalud branch. The cast throws InvalidCastException if the page's actual
                // master is a different class.
                if (vmaster != "1")
                {
                    MainSalud pagina = (MainSalud)Master;
                    pagina.IDusuario = vIdPaciente;
                    // The master gets the patient id with its contract id cleared.
                    pagina.Contratoid = null;
                }
                else
                {
                    Editar pagina = (Editar)Master;
                    pagina.IDusuario = vIdPaciente;
                    pagina.Contratoid = null;
                }
            }
        }
        #region paso datos al reporte

        #endregion
    }
}
