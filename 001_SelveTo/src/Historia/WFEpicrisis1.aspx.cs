/*
 * Shows a patient's complete epicrisis as HTML in an editor control and offers a printable report.
 * Page_PreInit copies the patient id, start and end dates and type code from the query string into
 * fields on every request, postbacks included, so both Page_Load and Imprimir_Click can use them.
 * On first load the HTML comes from Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotal, and the
 * date-filtered overload is chosen when the dates and type code are non-empty. With no patient,
 * the page shows an alert and hides the editor and print button. Each request also hands the
 * patient id to the MainSalud master page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using FirebirdSql.Data.FirebirdClient;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Hosting;
using System.Security.Cryptography;
using System.Windows.Forms;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFEpicrisis1 : System.Web.UI.Page
    {
        private string vIdPaciente;
        private string vcodtipo;
        private string fechaini;
        private string fechafin;

        public string vHtmlEpicrisisTotal;

        protected void Page_PreInit(Object sender, EventArgs e)
        {
            if (Request.QueryString["fechaini"] != null)
            {
                fechaini = Request.QueryString["fechaini"];
            }
            else
            {
                // An empty string rather than null, so later ToString calls and comparisons
                // against "" need no null check.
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

            if (Request.QueryString["getid"] != null)
            {
                this.vIdPaciente = Request.QueryString["getid"];
            }
        }
        //------------------------------------------------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Historia Cardiología";

                if (this.vIdPaciente != null)
                {
                    // The single & evaluates all three tests. The dated overload runs only when
                    // both dates and the type code differ from ""; otherwise the overload taking
                    // only the patient id runs.
                    if (fechaini.ToString() != "" & fechafin.ToString() != "" & vcodtipo != "")
                    {
                        HtmlEpicrisisTotal.Html = Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotal(this.vIdPaciente, fechaini, fechafin, vcodtipo);
                    }
                    else
                    {
                        HtmlEpicrisisTotal.Html = Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotal(this.vIdPaciente);
                    }
                }
                else //NO HAY PACIENTE
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en Agenda o Pacientes.') </script>", false);

                    Imprimir.Visible = false;
                    HtmlEpicrisisTotal.Visible = false;
                }
            }

            // This sits outside the IsPostBack block, so the master page receives the patient id
            // on every request, postbacks included.
            MainSalud Main = (MainSalud)Master;

            Main.IDusuario = this.vIdPaciente;
            Main.Contratoid = null; //NO NECESITAMS EL CONTRATOID

        }
        //------------------------------------------------------------------------------------------------
        protected void Imprimir_Click(object sender, EventArgs e)
        {
            // Only the two dates decide the target page here; unlike Page_Load, the type code is
            // not checked. Either way, all parameters plus master=2 are passed on.
            if (fechafin.ToString() != "" & fechaini.ToString() != "")
            {
                Response.Redirect("Reporte/ReporteHCFechas.aspx?fechaini=" + fechaini + "&&" + "fechafin=" + fechafin + "&&" + "codtipo=" + vcodtipo + "&&" + "master=2" + "&&" + "getid=" + this.vIdPaciente);
            }            
            else
            {
                Response.Redirect("Reporte/ReporteEpicrisisTotal.aspx?fechaini=" + fechaini + "&&" + "fechafin=" + fechafin + "&&" + "codtipo=" + vcodtipo + "&&" + "master=2" + "&&" + "getid=" + this.vIdPaciente);
            }
        }

        
    }
}
