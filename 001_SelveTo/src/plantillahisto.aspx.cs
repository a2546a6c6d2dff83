/*
 * Builds the HTML of one clinical record for the page to render, from the histoclinica row whose
 * HISTORIAID is in Session["Histoclinicaid"], joined to its professional.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class plantillahisto : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every load, postbacks included.
        /// </summary>
        public string vHtmlHist;
        protected void Page_Load(object sender, EventArgs e)
        {


            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Plan de Cuentas";
            }

            // Session["Histoclinicaid"] must be set, or ToString throws. Its value is placed
            // unquoted in the WHERE clause, so it must be numeric for the SQL to be valid.
            string VpHistoria = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID,H.FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,FARMACO,DESCRIP,OPINION,CAMPOS,H.TIPOHISTOCLINICAID from histoclinica H, PROFESIONAL P where H.PROFID=P.PROFID AND H.HISTORIAID=" + HttpContext.Current.Session["Histoclinicaid"].ToString();
            vHtmlHist = SelveTo.Global_asax.ZALTEMEX_GenerarHtmlReporteGamagrafia(VpHistoria, "TITULO", true);
        }
    }
}
