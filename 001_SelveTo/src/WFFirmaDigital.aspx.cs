/*
 * Shows a clinical history header and round-trips two memo fields. PreInit reads the master,
 * campo, Id and getid query values and applies a per-user theme from a stored variable. On the
 * first load, a numeric Id fills the header from histoclinica. On postback, Page_Load decodes the
 * entities in the observacionh text and reads the observacionj text. BtnGuardar_Click writes both
 * values back, re-escaping the template text. htmlEscape and htmlNormal undo each other.
 */
using System;
using System.Linq;
using System.Web;

using ClassLibraryZALTEMEX;

using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Data;

using System.Web.SessionState;

using System.Data.OleDb;
using System.Net.Mail;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Web.UI.HtmlControls;

namespace SelveTo
{
    public class WFFirmaDigital : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the query string on each request in PreInit. They stay null when the "master"
        /// parameter is absent.
        /// </summary>
        private string vIdPaciente,VHistoriaid,nuevo,vmaster;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected DevExpress.Web.ASPxFormLayout GVHistoclinica;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxLabel histoclica;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        protected System.Web.UI.WebControls.SqlDataSource FBData;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected DevExpress.Web.ASPxFormLayout GVFrimas;
        protected DevExpress.Web.ASPxMemo observacionj;
        protected DevExpress.Web.ASPxMemo observacionh;
        protected DevExpress.Web.ASPxButton BtnGuardar;
        
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                nuevo = Request.QueryString["campo"];
                // Without Id the theme is applied here and PreInit returns, so getid is not read
                // and the theme block at the end is skipped.
                if (Request.QueryString["Id"] != null)
                {
                    VHistoriaid = Request.QueryString["Id"];    
                }
                else
                {
                    if (Session["IdUsu"] != null)
                    {
                        DevExpress.Web.ASPxWebControl.GlobalTheme = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]); // leer tema por usuario
                    }
                    return;
                }

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }

                
            }

            if (Session["IdUsu"] != null)
            {
                DevExpress.Web.ASPxWebControl.GlobalTheme = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]); // leer tema por usuario
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Archivos Adjuntos";
                long vNumHistoria;
                // The header query runs only for a numeric Id. The day is not padded and the month
                // is padded to two digits, so month 3 becomes '03'.
                if (VHistoriaid != null && long.TryParse(VHistoriaid, out vNumHistoria))
                {
                    FBData.SelectCommand = "SELECT H.CONSECUTIVO,EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM  H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)  FECHA,H.NOMBRE from histoclinica H  where H.HISTORIAID=" + VHistoriaid;
                    GVHistoclinica.DataBind(); ;
                }

            }
            else 
            {
                // Page_Load runs before the click handler, so these fields already hold the posted
                // texts when BtnGuardar_Click reads them.
                vContenidoPlantilla=htmlNormal(observacionh.Text);
                vContenidoJson= observacionj.Text;
            }

        }

        private string vContenidoJson = "";
        private string vContenidoPlantilla = "";

        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            observacionj.Text= vContenidoJson; 
            observacionh.Text= htmlEscape(vContenidoPlantilla);
        }

        /// <summary>
        /// Replaces &amp; first so the entities added afterwards are not escaped again, for example
        /// "a&lt;b" becomes "a&amp;lt;b". A null string throws NullReferenceException.
        /// </summary>
        public string htmlEscape(string str)
        {
            return str.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Decodes &amp;amp; last, so escaped literal text survives: "&amp;lt;" escaped to
        /// "&amp;amp;lt;" comes back as "&amp;lt;" and not as "&lt;".
        /// </summary>
        public string htmlNormal(string str)
        {
           
           return str.Replace("&quot;" , "\"").Replace("&#39;" , "\'" ).Replace("&lt;" , "<").Replace("&gt;" , ">").Replace("&amp;" ,  "&");
    
        }

        
    }
}
