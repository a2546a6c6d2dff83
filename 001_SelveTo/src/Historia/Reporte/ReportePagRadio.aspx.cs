/*
 * Chooses the page frame and the patient context from the address for a report viewer page. In
 * PreInit, "master" equal to "1" selects Edita.Master and any other value selects Main.Master,
 * and getid and contaid are read only when "master" is present. MasterPageFile has to be set in
 * PreInit because ASP.NET rejects changes to it after that stage. On the first load the session is
 * checked and the title is set. On postbacks the patient id and contract id are copied onto the
 * master page.
 */
using System;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using ClassLibraryZALTEMEX;
using DevExpress.XtraReports.Native;

namespace SelveTo.Historia.Reporte
{
    public partial class ReportePagRadio : System.Web.UI.Page
    {
        /// <summary>
        /// Both fields are filled again from the query string on every request, because page fields
        /// are not kept between requests.
        /// </summary>
        string vIdPaciente;
        string vContaid;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // When "master" is absent, the master page declared in the markup stays in use and
            // both fields remain null.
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
                // A missing "master" value is not equal to "1", so it also takes this branch, and
                // the cast only succeeds when the page's master is MainMaster.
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
