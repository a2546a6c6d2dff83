/*
 * Serves a FastReport web report for one clinical history, choosing the .frx layout from the
 * vtipohc query value. PreInit sets the master page and stores ids and the history id. Page_Load
 * checks the session or updates the master, takes the database connection string from session, and
 * maps the type to a file name. WebReport1_StartReport uses the fields set by Page_Load. It loads
 * that file, points its first connection at the session database, passes the history id and
 * prepares the report.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ClassLibraryZALTEMEX;

using FastReport;
using FastReport.Web;
using FastReport.Export.OoXML;
using FastReport.Export.Mail;

namespace SelveTo.Historia.Reporte
{
    public partial class WFReportesFRX : System.Web.UI.Page
    {



        /// <summary>
        /// Filled from the session in Page_Load on every request and used as the report's
        /// connection string.
        /// </summary>
        private string vcadconexion = "";
        private string vIdPaciente;
        private string vcontratoid;
        private string VHistoriaid;
        private string vmaster;
        private string vtipohistoid;
        /// <summary>
        /// The .frx file name chosen in Page_Load. An empty value tells StartReport to load
        /// nothing.
        /// </summary>
        private string vreporte;

        #region Page _preinit
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"].ToString();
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
                if (Request.QueryString["contaid"] != null)
                {
                    vcontratoid = Request.QueryString["contaid"].ToString();
                }
                
                // Both values are read only inside the master check. Without master they stay
                // null, and StartReport then skips the report.
                VHistoriaid = Request.QueryString["histoid"];
                vtipohistoid= Request.QueryString["vtipohc"];
            }

        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
                //verifica que se este termino de usar
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Impresión de Reportes";
            }
            else
            {
                // A null vmaster, from a missing parameter, also takes the MainSalud branch.
                if (vmaster != "1")
                {
                    MainSalud pagina = (MainSalud)this.Master;
                    pagina.IDusuario = vIdPaciente;
                    pagina.Contratoid = null;
                }
                else
                {
                    Editar pagina = (Editar)this.Master;
                    pagina.IDusuario = vIdPaciente;
                    pagina.Contratoid = null;
                }
            }
           // Runs on every request. If the TNSBD_Conexion session key is missing, ToString on null
           // throws NullReferenceException.
           vcadconexion = HttpContext.Current.Session["TNSBD_Conexion"].ToString();

            // A null vtipohc falls to default, because a C# switch on a null string matches no
            // case. "121" maps to RepHC_ConsultaGeneral.frx, "4" to RepHC_FormulaMedica.frx and
            // "120" to RepHC_ServiciosAsistenciales.frx.
            switch (vtipohistoid)
            {
                case "121":
                    vreporte = "RepHC_ConsultaGeneral.frx";
                    break;
                case "4":
                    vreporte = "RepHC_FormulaMedica.frx";
                    break;
                case "120":
                    vreporte = "RepHC_ServiciosAsistenciales.frx";
                    break;
                default:
                    vreporte = "";
                    break;
            }
        }

        protected void WebReport1_StartReport(object sender, EventArgs e)
        {
            // Both a history id and a known layout are required; otherwise the WebReport is left
            // unprepared.
            if (VHistoriaid != null && vreporte!=null && vreporte != "")
            {
                Report report = (sender as WebReport).Report;

                // A bare file name passed to MapPath resolves against this page's folder, so the
                // .frx files must sit beside it.
                report.Load(this.Server.MapPath(vreporte));

                // Only the first connection defined in the .frx file is redirected to the session
                // database.
                report.Dictionary.Connections[0].ConnectionString = vcadconexion;

                // The layout must declare a parameter named vHistoriaid for this value to reach
                // its queries.
                report.SetParameterValue("vHistoriaid", VHistoriaid);
                WebReport1.Prepare();
            }
        }
    }
}
