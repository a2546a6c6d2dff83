/*
 * Lets the document viewer create a referral report whose class depends on two inputs. The first
 * is the value right after histoid in the URL: "R" chooses the Referencia family and anything else
 * the Contrareferencia family. The second is the stored setting PSSOLOIMPPLANT, where "S" picks
 * the variant with suffix 1. PreInit sets the master page and ids, and Page_Load checks the
 * session or passes the ids to the master on postbacks.
 */
using System;
using System.Linq;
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
    public partial class ReportesReferencia : System.Web.UI.Page
    {
        /// <summary>
        /// Set in PreInit from getid and passed on to the master page only on postbacks.
        /// </summary>
        private string vIdPaciente;
        private string vcontratoid;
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
                // A null or non-"1" master value selects the MainSalud cast.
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
            string vnombreRepor = "";
            string sURLTemp = Request.Url.ToString();
            // A URL whose query starts with an empty dxrep_fake parameter needs its own literal,
            // or the replacement would find nothing.
            if (sURLTemp.Contains("dxrep_fake"))
            {
                sURLTemp = sURLTemp.Replace("Reporte/ReportesReferencia.aspx?dxrep_fake=&histoid=", "#");
            }
            else
            {
                sURLTemp = sURLTemp.Replace("Reporte/ReportesReferencia.aspx?histoid=", "#");
            }
           
            // For ".../Historia/Reporte/ReportesReferencia.aspx?histoid=R&master=1" the replaced
            // text is ".../Historia/#R&master=1". fincod lands just after "#", fin on "&", and the
            // substring is "R". With no "&", fin is the string length, so the value still runs to
            // the end.
            int fin = sURLTemp.IndexOf("&") < 0 ? sURLTemp.Length : sURLTemp.IndexOf("&");
            int fincod = sURLTemp.IndexOf("#") + 1;
            // If neither literal matched, IndexOf("#") is -1, so fincod is 0 and the substring
            // starts at the beginning of the URL. That never equals "R", so the contrareferencia
            // branch is taken.
            sURLTemp = sURLTemp.Substring(fincod, fin - fincod);

            // Exact, case-sensitive test: only "R" selects a referencia report.
            if (sURLTemp == "R")
            {
                // Only "S" picks the variant with suffix 1; null or any other value gives the base
                // class.
                if (TNSBD.ZALTEMEX_LeeVar("PSSOLOIMPPLANT") == "S")
                {
                    vnombreRepor = "SelveTo.ZValidacion.ReporteReferencia1";
                }
                else
                {
                    vnombreRepor = "SelveTo.ZValidacion.ReporteReferencia";
                }               
            }
            else
            {
                if (TNSBD.ZALTEMEX_LeeVar("PSSOLOIMPPLANT") == "S")
                {
                    vnombreRepor = "SelveTo.ZValidacion.ReporteContrareferencia1";
                }
                else
                {
                    // The class name is spelled with a lowercase c here, and the viewer receives
                    // exactly that string.
                    vnombreRepor = "SelveTo.ZValidacion.Reportecontrareferencia";
                }             
            }
            DocumentViewer1.ReportTypeName = vnombreRepor;
        }
        #endregion
    }
}
