/*
 * Builds and shows a DevExpress report for one patient from query-string values. Page_PreInit
 * picks the master page from "master" and copies the id, date range, type code and contract id
 * into fields. Page_Load, which runs after it, fills a ReporteFechas report from the log generator
 * when "log" is "1", or from the dated history generator otherwise. It then shows the report in
 * the viewer and passes the id and contract id to the master page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using ClassLibraryZALTEMEX;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.Web;
namespace SelveTo.Zvalidacion
{
    public partial class ReporteHCFechas : System.Web.UI.Page
    {
        private String vIdPaciente;
        private string vmaster;
        private String vContaid;
        /// <summary>
        /// These start as empty strings, so the report generators get "" rather than null when a
        /// date or the type code is absent.
        /// </summary>
        private string fechaini = "";
        private string fechafin = "";
        private string vcodtipo = "";
      

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Without a "master" value nothing below runs, so vIdPaciente and vContaid stay null
            // and no master page is set here.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {

                    this.MasterPageFile = "~/Main.Master";

                }
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                else
                {
                    // Leaving early keeps the dates, type code and contract id at their defaults.
                    return;
                }
                //Poner las fechas para el filtro
                if (Request.QueryString["fechaini"] != null)
                {
                    fechaini = Request.QueryString["fechaini"];
                }
                else { fechaini = ""; }
                if (Request.QueryString["fechafin"] != null)
                {
                    fechafin = Request.QueryString["fechafin"];
                }
                else { fechafin = ""; }
                if (Request.QueryString["codtipo"] != null)
                {
                    vcodtipo = Request.QueryString["codtipo"].ToString();
                }


                if (Request.QueryString["contaid"] != null)
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            ReporteFechas reporte = new ReporteFechas();

            if (Request.QueryString["log"] != null)
            {
                // The log path uses only the id and start date. If "log" is present but not "1",
                // no data source is assigned.
                if (Request.QueryString["log"].ToString() != "" && Request.QueryString["log"].ToString() == "1")
                {                    
                  
                    reporte.DataSource = Global_asax.ZALTEMEX_GenerarLog(vIdPaciente, fechaini);
                   
                }
            }
            else
            {
                reporte.DataSource = Global_asax.ZALTEMEX_GenerarHCFechas(vIdPaciente, fechaini, fechafin, vcodtipo);
            }

            ASPxDocumentViewer1.Report = reporte;

                if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Reportes";
            }


            // A null vmaster also takes this branch, so this cast expects a MainMaster.
            if (vmaster != "1")
            {
                MainMaster mp1 = (MainMaster)this.Master;
                mp1.IDusuario = vIdPaciente;
                mp1.Contratoid = vContaid;
            }
            else
            {
                Edita mp1 = (Edita)this.Master;
                mp1.IDusuario = vIdPaciente;
                mp1.Contratoid = vContaid;
            }

        }
    }
}
