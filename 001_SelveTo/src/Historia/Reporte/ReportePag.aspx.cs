/*
 * Works the same way as the other report page, for a different report viewer. PreInit picks
 * Edita.Master when "master" is "1" and Main.Master for any other value, and reads getid and
 * contaid only when "master" exists. The first load checks the session and sets the title. Each
 * postback then copies the captured patient and contract ids onto whichever master class matches.
 */
using System;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using ClassLibraryZALTEMEX;
using DevExpress.XtraReports.Native;

namespace SelveTo.Historia.Reporte
{
    public partial class ReportePag : System.Web.UI.Page
    {
        /// <summary>
        /// Set during PreInit on each request. They stay null when their query values or "master"
        /// are missing.
        /// </summary>
        string vIdPaciente;
        string vContaid;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                if (Request.QueryString["master"].ToString() == "1")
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
                if (Request.QueryString["contaid"] != null)
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal Salud - Reportes";
            }
            else
            {
                // The cast has to match the master file chosen in PreInit, otherwise it throws
                // InvalidCastException.
                if (Request.QueryString["master"] != "1")
                {
                    MainMaster mpMaster = (MainMaster)this.Master;
                    mpMaster.IDusuario = vIdPaciente;
                    mpMaster.Contratoid = vContaid;
                }
                else
                {
                    Edita mpMaster = (Edita)this.Master;
                    mpMaster.IDusuario = vIdPaciente;
                    mpMaster.Contratoid = vContaid;
                }
            }
        }
    }
}
