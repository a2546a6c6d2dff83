/*
 * Shows a ReporteEvolucionTotal report filled by Global_asax.ZALTEMEX_GenerarEvol. The filter is
 * patient id, history id, an optional date range and a type code from the query string. PreInit
 * sets the master page and reads the parameters. Page_Load builds the report, attaches it to the
 * viewer, checks the session on first load and passes patient and contract ids to the master on
 * postbacks. The viewer's own Load handler then sets ReportTypeName to the same class name.
 */
using System;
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
    public partial class ReportesEvolucionTotal : System.Web.UI.Page
    {
        private string vIdPaciente;
        private string vcontratoid;
        /// <summary>
        /// Taken from histoid and passed to the generator as the history filter.
        /// </summary>
        private string vHistoid;
        private string vcodtipo = "";
        /// <summary>
        /// Unlike vcodtipo, the dates have no initializer. They are null when no master parameter
        /// arrives, and an empty string when master is present but a date is missing.
        /// </summary>
        private string fechaini;
        private string fechafin;
        #region Page _preinit
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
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
                // Every parameter is read only inside the master check, so a request without
                // master sends nulls for ids and dates to the generator.
                if (Request.QueryString["histoid"] != null)
                {
                    vHistoid = Request.QueryString["histoid"];
                }
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null)
                {
                    vcontratoid = Request.QueryString["contaid"].ToString();
                }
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
            SelveTo.ZValidacion.ReporteEvolucionTotal report = new SelveTo.ZValidacion.ReporteEvolucionTotal();
            // Argument order matters: patient id, history id, start date, end date, type code.
            report.DataSource = Global_asax.ZALTEMEX_GenerarEvol(vIdPaciente, vHistoid, fechaini, fechafin, vcodtipo);
            DocumentViewer1.Report = report;
            // The report is attached above on every request, so the viewer has one on postbacks
            // too.
            if (!IsPostBack)
            {
                //verifica que se este termino de usar
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Reportes Evolución Total";
            }
            else
            {
                // A missing master value is null, which is not "1", so it selects MainSalud.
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
        /// <summary>
        /// This runs after Page_Load, since control Load events follow the page's, and names the
        /// same class that Page_Load already instantiated.
        /// </summary>
        protected void DocumentViewer1_Load(object sender, EventArgs e)
        {
            String vnombreRepor = "";
            vnombreRepor = "SelveTo.ZValidacion.ReporteEvolucionTotal";
            DocumentViewer1.ReportTypeName = vnombreRepor;
        }
        #endregion
    }
}
