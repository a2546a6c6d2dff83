/*
 * Chooses which report class the document viewer creates for a clinical history. The history's
 * type is found through two ZALTEMEX_Lockup calls. Precedence is fixed: the codes FORM_MEDICA and
 * SERVI_SOL give ReporteMedia, then a first-lookup result of "126" gives ReporteCitologia, and
 * only otherwise does the stored setting PSTIPOREPORTE pick a design. PreInit sets the master page
 * and ids; Page_Load checks the session or passes the ids to the master on postbacks.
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
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia.Reporte
{
    public partial class ReportesHistoria : System.Web.UI.Page
    {
        private string vIdPaciente;
        private string vcontratoid;      
        #region Page _preinit
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //valida si se usará el tema
            TNSBD.ZALTEMEX_FijarTema();
            // Ids are read only when master is present; without it the master page stays as the
            // markup declares.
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
                // Null or any non-"1" master value takes the MainSalud cast.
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
            string vTipoReporte = "";
            string vnombreRepor = "SelveTo.ZValidacion.Reporte";
            string sURLTemp = Request.Url.ToString().Replace("Reporte/ReportesHistoria.aspx?histoid=","#");
            int fin = sURLTemp.IndexOf("&");
            int fincod = sURLTemp.IndexOf("#") + 1;
            // The first call is given the histoid parameter with HISTOCLINICA, HISTORIAID and
            // TIPOHISTOCLINICAID. Its result feeds the second call with TIPOHISTOCLINICA,
            // TIPOHISTOCLINICAID and CODTIPO. Despite its name, vhistoid holds the first result,
            // and that result is what the "126" test below compares.
            string vhistoid = TNSBD.ZALTEMEX_Lockup(Request.QueryString["histoid"], "HISTOCLINICA", "HISTORIAID", "TIPOHISTOCLINICAID");
            string vtipohc = TNSBD.ZALTEMEX_Lockup(vhistoid, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "CODTIPO");
            // The code test runs first, so a history coded FORM_MEDICA gets ReporteMedia even when
            // the first lookup also returned "126".
            if (vtipohc == "FORM_MEDICA" || vtipohc == "SERVI_SOL")
            {
                vnombreRepor = "SelveTo.ZValidacion.ReporteMedia";
            }
            else if(vhistoid == "126")
            {
                vnombreRepor = "SelveTo.ZValidacion.ReporteCitologia";
            }
            else
            {

            // The setting is read only for histories not caught by the two tests above.
            vTipoReporte = TNSBD.ZALTEMEX_LeeVar("PSTIPOREPORTE");
            if (vTipoReporte != null)
            {
                
                // "1" maps to Reporte and "2" to "5" to ReporteDiseño1 to ReporteDiseño4. An
                // unlisted or null setting gives ReporteMedia, unlike the download page, whose
                // fallback is ReporteCorreo.
                switch(vTipoReporte) 
                {
                    case "1":
                        vnombreRepor = "SelveTo.ZValidacion.Reporte";
                        break;
                    case "2":
                        vnombreRepor = "SelveTo.ZValidacion.ReporteDiseño1";
                        break;
                    case "3":
                        vnombreRepor = "SelveTo.ZValidacion.ReporteDiseño2";
                        break;
                    case "4":
                        vnombreRepor = "SelveTo.ZValidacion.ReporteDiseño3";
                        break;
                    case "5":
                        vnombreRepor = "SelveTo.ZValidacion.ReporteDiseño4";
                        break;
                    default:
                        vnombreRepor = "SelveTo.ZValidacion.ReporteMedia";
                        break;

                }
            }
            else
            {
                vnombreRepor = "SelveTo.ZValidacion.ReporteMedia";
            }
          
            }
            // Every branch above assigns a name, so one is always set here.
            DocumentViewer1.ReportTypeName = vnombreRepor;
        }

        
        #endregion
    }
}
