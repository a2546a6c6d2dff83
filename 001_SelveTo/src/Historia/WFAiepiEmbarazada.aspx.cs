/*
 * Serves an AIEPI clinical record form that takes a single diagnosis, either blank for a new
 * record or filled from a stored one. Page_PreInit reads the query string and picks the master
 * page. Page_Load checks the session, feeds the master page and binds either the stored record or
 * the patient's demographics, then takes the service-order number from the cache. AiepiFormulario
 * turns the controls into one Aiepi, which the save handler inserts (optionally updating a service
 * line's RIP) and the update handler writes over VHistoriaid. The print handler marks the record
 * and opens the report.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.Web;
using DevExpress.Web.Office;

namespace SelveTo.Historia
{
    public partial class WFAiepiEmbarazada : System.Web.UI.Page
    {
        #region Variables Globales

        string VHistoriaid;
        string vTipohistoId;
        string vmaster;
        string vNumPS;
        string vIdPaciente = "1";
        DateTime vfecha;
        string vContaid;

        #endregion


        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            // Query values are read only when master is present, and contaid falls back to the
            // text "null".
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                if (vmaster == "1")
                    MasterPageFile = "~/Editar.Master";
                else
                    MasterPageFile = "~/MainSalud.Master";

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                else
                {
                    vContaid = "null";
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check runs on every request, while the route check runs only on the
            // first request.
            TNSBD.ZALTEMEX_VerificarSesion();
            if (!IsPostBack)
            {
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            // Master page properties are set on every request. The cast must match the master file
            // chosen in Page_PreInit.
            if (vmaster != "1")
            {
                MainSalud vmain = (MainSalud)Master;
                vmain.IDusuario = vIdPaciente;
                vmain.Contratoid = vContaid;
            }
            else
            {
                Editar vmain = (Editar)Master;
                vmain.IDusuario = vIdPaciente;
                vmain.Contratoid = vContaid;
            }

            // Convert.ToString returns an empty string when the session entry is missing, so this
            // line does not throw by itself.
            FBDataSourceDiag1.ConnectionString = Convert.ToString(Session["TNSBD_Conexion"]);
            FBDataSourceDiag1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // For a stored record, print is shown and save hidden. Edit is allowed only when
            // ZALTEMEX_PermiteEditarHC approves the values read by ReadAIEPI.
            if (VHistoriaid != "N")
            {
                if (!IsPostBack)
                {
                    BtnImprimirAE.Visible = true;
                    BtnGuardarAE.Visible = false;
                    Aiepi c = new Aiepi();
                    GVHistoclinica.DataSource = c.ReadAIEPI(VHistoriaid);

                    Formato.Html = c.plantilla;
                    BtnActualizarAE.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(c.vfechaaux, c.impreso);

                    GVHistoclinica.DataBind();
                }
            }
            else
            {

                if (!IsPostBack)
                {
                    BtnActualizarAE.Visible = false;
                    BtnImprimirAE.Visible = false;
                    BtnGuardarAE.Visible = true;

                    vfecha = DateTime.Now;

                    // EDAD subtracts one year until the birthday has been reached in the current
                    // year. Example: birth on day 20 of month 3, today day 19 of month 3, year
                    // difference 30, gives 29. This query has no responsible-party or city
                    // columns.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + vIdPaciente.Replace("'", "''") + "'", TNSBD.ZALTEMEX_GetSetConexionString());
                    GVHistoclinica.DataSource = dt;
                    vfecha = DateTime.Today;
                    GVHistoclinica.DataBind();

                }
            }
            // Runs on every request, so the save handler sees vNumPS. Only entry 3 is used here;
            // the responsible labels are not filled from the cache.
            ArrayList arrayList = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
            if (arrayList != null && arrayList.Count > 0)
            {
                vNumPS = (string)arrayList[3];
            }
        }
        // El registro AIEPI con los campos del formulario (un solo diagnostico)
        private Aiepi AiepiFormulario()
        {
            // Save and update both build their record here. DMA is passed empty and the three
            // extra diagnosis slots as the text "NULL", so only Diagnostico reaches the record.
            DateTime Fecha = DateTime.Now;

            string vdiagnostico = "";
            if (Diagnostico.Value == null)
                vdiagnostico = "NULL";
            else
                vdiagnostico = Diagnostico.Value.ToString();

            string vindmascorporal = "";
            if (indmascorporal.Text == "")
                vindmascorporal = "null";
            else
                vindmascorporal = indmascorporal.Text;

            return new Aiepi(histoclinica.Text, vIdPaciente, Fecha, Fecha, edad.Text, "",
            talla.Text, peso.Text, temperatura.Text, frecardiaca.Text, frecrespiratoria.Text,
             Formato.Html, vdiagnostico, "NULL", "NULL", "NULL", vContaid,
              vindmascorporal, vTipohistoId, Motivoconsulta.Text, (responsable.Text),
               (telresponsable.Text), (parentesco.Text), "", pc.Text);
        }
        protected void BtnGuardarAE_Click(object sender, EventArgs e)
        {
            string valor;
            string vStrTemp, vStrTemp2;

            // The insert's message comes from Session["ErrorTNSBD"], and a non-null historiaid
            // marks success.
            Aiepi aiepi = AiepiFormulario();
            aiepi.InsertaAIEPI();
            valor = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            if (aiepi.historiaid != null)
            {
                if ((vNumPS != null) && (vNumPS != "") && (Diagnostico.Value != null))
                {
                    // Service lines are matched on CODCOMP, CODPREFIJO and NUMERO joined with no
                    // separator.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO='" + vNumPS.Replace("'", "''") + "'");
                    // With one line, ActualizarRip receives aiepi.diagid rather than the form
                    // value. With several lines the page redirects to WFRips when PSMOSTRARRIP is
                    // "S", which ends the response. With zero lines the RIP step is skipped.
                    if (dt.Rows.Count == 1)
                    {
                        aiepi.ActualizarRip(aiepi.diagid, "NULL", "NULL", "NULL", dt.Rows[0]["RIP"].ToString(), dt.Rows[0]["SERVICIOID"].ToString(), dt.Rows[0]["FACTSERID"].ToString());
                    }
                    else if (dt.Rows.Count > 1)
                    {
                        if (TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S")
                            Response.Redirect("~/Historia/WFRips.aspx?histoid=" + aiepi.historiaid + "&&master=" + vmaster + "&&ps=" + vNumPS + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&vtipohc=" + vTipohistoId);
                    }
                }
                // The alert and reload use distinct keys so both scripts are emitted. Replacing
                // histoid=N with the new id reopens the page on the stored record.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + valor + ".') </script>", false);
                vStrTemp = Request.Url.ToString();
                vStrTemp2 = vStrTemp.Replace("campo=N", "campo=A");
                vStrTemp = vStrTemp2.Replace("histoid=N", "histoid=" + aiepi.historiaid);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(vStrTemp) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + valor + ".') </script>", false);
            }
        }
        /// <summary>
        /// Updates VHistoriaid from the same form snapshot, with no RIP step and no reload.
        /// </summary>
        protected void BtnActualizarAE_Click(object sender, EventArgs e)
        {
            string valor;

            Aiepi aiepi = AiepiFormulario();
            aiepi.ActualizarAIEPI(VHistoriaid);
            valor = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + valor + ".') </script>", false);
        }
        protected void BtnImprimirAE_Click(object sender, EventArgs e)
        {
            // Marks the record before logging it and redirecting to the AIEPI report with histoid,
            // master and getid.
            Global_asax.AsignarImpreso(VHistoriaid);
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);
            Response.Redirect("Reporte/ReportesHistoriaAIEPI.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }
    }
}
