/*
 * Shows the change log of a patient's clinical history for a single date. Every request points the
 * patient lookup's data source at the session's Firebird connection. The search reads the chosen
 * patient and date, joins histoclinica to hcself, and puts the concatenated loghc values into the
 * HTML editor. The print button redirects to a report page and passes the same date and patient.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using DevExpress.Web;
using ClassLibraryZALTEMEX;


namespace SelveTo.Configuracion
{
    public partial class WFLog : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        { TNSBD.ZALTEMEX_FijarTema(); }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal Salud - Log";
            }
            // This runs on postbacks too, so the lookup can query again. It throws when the
            // session holds no connection string.
            DSUsuarios.ConnectionString = Session["TNSBD_Conexion"].ToString();
            DSUsuarios.ProviderName = "FirebirdSql.Data.FirebirdClient";
            DSUsuarios.SelectCommand = " SELECT u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')  nombre, u.tipodoc||' - '||u.cedula cedula FROM usuahosp u inner join entidad e on(u.entid = e.entid)";
        }

        protected void btnBuscar_Click(object sender, EventArgs e)

        {
            string vUsuarioHosp;
            string vFechaIni;
            string vHTmlLog = "";
            DataTable vDatos;

            // Parsing as Int64 and writing the result back in the invariant culture means only a
            // number is placed in the SQL. An empty or non-numeric selection throws
            // FormatException.
            vUsuarioHosp = Convert.ToInt64(GLUsuarios.Value.ToString(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // The date is formatted month first. In a custom format the slash becomes the current
            // culture's date separator.
            vFechaIni = Convert.ToDateTime(DEFecha.Value.ToString()).ToString("MM/dd/yyyy");
            vDatos = TNSBD.ZALTEMEX_QTConsulta("select hcs.loghc  from histoclinica hc inner join hcself hcs on (hcs.historiaid = hc.historiaid) where  hc.usuahosid=" + vUsuarioHosp + " and hc.fecha='" + vFechaIni + "'");
            // Rows are appended in query order with no separator between them. When no rows are
            // returned, the editor is cleared.
            foreach (DataRow Rcpt in vDatos.Rows)
            {
                vHTmlLog += Rcpt["loghc"].ToString();
            }
            HTMLLog.Html = vHTmlLog;
        }

        protected void btnImprimir_Click(object sender, EventArgs e)
        {
            // Reuses the search date and the selected patient so the report matches the log on
            // screen. master=2 and log=1 are fixed flags for the target page.
            Response.Redirect("../Historia/Reporte/ReporteHCFechas.aspx?fechaini=" + Convert.ToDateTime(DEFecha.Value.ToString()).ToString("MM/dd/yyyy") + "&&master=2&&getid=" + GLUsuarios.Value.ToString()+"&&log=1");
        }
    }
}
