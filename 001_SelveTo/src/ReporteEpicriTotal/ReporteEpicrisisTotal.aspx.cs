/*
 * Shows the total epicrisis report for one patient in a DevExpress document viewer. Page_PreInit
 * reads the query string into fields: it picks the master page and stores the patient id and the
 * optional filters. Page_Load runs later in the page life cycle and builds the report from that
 * patient id. On the first request it checks the session and sets the title. On postbacks it
 * passes the patient id to the chosen master page instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data.Filtering;
using DevExpress.Web;

namespace SelveTo.ReporteEpicriTotal
{
    public partial class ReporteEpicrisisTotal : System.Web.UI.Page
    {
        string vIdPaciente;
        string vmaster;
        private string fechaini = "";
        private string fechafin = "";
        private string vcodtipo = "";

        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();

            // Without a master parameter, the master page stays as declared and vmaster stays
            // null, which later sends postbacks to the MainSalud cast.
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

                // A missing getid returns early, so vIdPaciente stays null and the date and type
                // filters keep their empty defaults.
                if (Request.QueryString["getid"] != null)
                { vIdPaciente = Request.QueryString["getid"]; }
                else { return; }


                if (Request.QueryString["fechaini"] != null)
                { fechaini = Request.QueryString["fechaini"]; }
                else { fechaini = ""; }

                if (Request.QueryString["fechafin"] != null)
                { fechafin = Request.QueryString["fechafin"]; }
                else { fechafin = ""; }

                if (Request.QueryString["codtipo"] != null)
                {
                    vcodtipo = Request.QueryString["codtipo"].ToString();
                }

             }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            var reporte = new Reporte.ReporteEpicrisisTotal();
            // The report is rebuilt and assigned on every request, postback or not, from the data
            // generated for vIdPaciente, which may be null.
            reporte.DataSource = Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotalDet(vIdPaciente);

            DVReporteEpicrisisTotal.Report = reporte;


            if (!IsPostBack)
            {
                //Valida si la sesion esta ocijosa o perdida
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();

                this.Page.Title = "Portal ZALTEMEX - Reporte Epicrisis Total";
            }
            else
            {
                if (vmaster != "1")
                {
                    var senderMaster = (MainSalud)Master;
                    senderMaster.IDusuario = vIdPaciente;
                    senderMaster.Contratoid = null;
                }
                else
                {
                    var senderMaster = (Editar)Master;
                    senderMaster.IDusuario = vIdPaciente;
                    senderMaster.Contratoid = null;
                }
            }
        }
    }
}
