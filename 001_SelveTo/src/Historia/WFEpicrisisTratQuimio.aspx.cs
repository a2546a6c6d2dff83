/*
 * Shows a patient's chemotherapy-treatment epicrisis as HTML, and the print button sends the user
 * to one of two report pages. Page_PreInit copies getid, codtipo, fechaini and fechafin from the
 * query string into fields. It runs on every request, postbacks included, so Imprimir_Click still
 * sees those values. Page_Load builds the HTML only on the first load; when there is no patient it
 * shows an alert and hides the editor and the button. On every load it hands the patient id to the
 * MainSalud master.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;
namespace SelveTo.Historia
{
    public partial class WFEpicrisisTratQuimio : System.Web.UI.Page
    {
        private String vIdPaciente;
        private String vcodtipo;
        public String vHtmlEpicrisisTotal;

        private String fechaini;
        private String fechafin;

        #region "Carga Datos y Master"
        /// <summary>
        /// A missing date becomes an empty string, so the later comparisons and redirect URLs never
        /// see null. codtipo and getid stay null when they are absent.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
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
             if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                }
        protected void Page_Load(object sender, EventArgs e)
        {
     
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Historia Protocolo Tratamiento Quimioterapeutico";

                
                if (vIdPaciente!=null)
                {
                    //obtiene el reporte de epicrisisitratamientoquimioterapiafechas una a una por usuahosp y fecha
                    HtmlEpicrisisTratQuimioTotal.Html = Global_asax.ZALTEMEX_GenerarHtmlReporteTratQuimioFechas(vIdPaciente, fechaini,fechafin);
                   
                   }
                else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en Agenda o Pacientes.') </script>", false);
                        Imprimir.Visible = false;
                        HtmlEpicrisisTratQuimioTotal.Visible = false;
                    }
                
            }


            // The cast throws if the page runs under a master other than MainSalud. IDusuario is
            // set to null when no getid was passed.
            MainSalud Ms = (MainSalud)Master;
            Ms.IDusuario = vIdPaciente;
            Ms.Contratoid = null;
        }
        #endregion

        #region "Operaciones Sobre el Formulario"

        /// <summary>
        /// When both dates are present the button goes to ReporteTQFechas. When either is empty,
        /// for example only fechaini was given, it goes to ReporteEpicrisisTratQuimioTotal, still
        /// passing both dates, codtipo, master=2 and getid.
        /// </summary>
        protected void Imprimir_Click(object sender, EventArgs e)
        {
            if (fechafin.ToString() != "" && fechaini.ToString() != "")
            {
                Response.Redirect("Reporte/ReporteTQFechas.aspx?fechaini=" + fechaini + "&&fechafin=" + fechafin + "&&codtipo=" + vcodtipo + "&&master=2&&getid=" + vIdPaciente);
            }
            else
            {
                Response.Redirect("Reporte/ReporteEpicrisisTratQuimioTotal.aspx?fechaini=" + fechaini + "&&fechafin=" + fechafin + "&&codtipo=" + vcodtipo + "&&master=2&&getid=" + vIdPaciente);
            }
            
        }

     
     


        #endregion


    }
}
