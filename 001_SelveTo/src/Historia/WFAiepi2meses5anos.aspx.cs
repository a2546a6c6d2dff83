/*
 * Serves an AIEPI clinical record form built on the template keyed AIEPI2A5ANOS, either blank for
 * a new record or filled from a stored one. Page_PreInit reads the query string into the fields
 * and picks the master page. Page_Load then binds either the stored record (histoid other than
 * "N") or the patient's demographics plus the template, and finally copies responsible-party data
 * from the cache. Each button rebuilds an Aiepi from the form controls: Guardar inserts it and may
 * link the diagnoses to a service order's RIP, Actualizar updates the stored record, and Imprimir
 * marks it and opens the report. A new page instance serves every postback, so the fields are
 * refilled on every request.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using DevExpress.Web.Office;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraReports.Configuration;

namespace SelveTo.Historia
{
    public partial class WFAiepi2meses5anos : System.Web.UI.Page
    {
        #region Variables Globales

        /// <summary>
        /// Record id taken from the histoid query value. The text "N" selects new-record mode; any
        /// other value is passed to ReadAIEPI and ActualizarAIEPI.
        /// </summary>
        string VHistoriaid;
        string vTipohistoId;
        string vmaster;
        string vNumPS;
        /// <summary>
        /// Patient id, which is "1" unless a getid query value is present. It keys the demographics
        /// query, the responsible-party cache entry and the master page's IDusuario.
        /// </summary>
        string vIdPaciente = "1";
        string vprofid = "";
        string vAtendidopor = "";
        string vsedatencion = "";
        /// <summary>
        /// Holds "1" on postbacks. Page_Load only overwrites it from the DMA column on the first
        /// request, and instance fields are not kept between requests, so the save handler passes
        /// this initializer.
        /// </summary>
        string vDMA = "1";
        string vTelefonos = "";
        string vTipoAfiliado = "";
        string vTipoUsuario = "";
        DateTime vfecha;
        /// <summary>
        /// Contract id from the query string, or the text "null" (not a null reference) when it is
        /// absent or empty. It is passed to the master page and into each Aiepi.
        /// </summary>
        string vContaid;

        #endregion

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            // The values below are read only when a master parameter is present. Without it the
            // fields keep their initializers, and a null VHistoriaid takes the existing-record
            // branch in Page_Load.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                // MasterPageFile can only be set in PreInit. The file chosen here decides which
                // type the casts in Page_Load must match.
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
            // The session and route checks run only on the first request. The master page
            // properties are assigned only on postbacks, in the two branches below.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else if (vmaster != "1")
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

            // Session["TNSBD_Conexion"] must be present, because calling ToString on a missing
            // entry throws. The data source receives it on every request.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            if (VHistoriaid != "N")
            {
                if (!IsPostBack)
                {
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;
                    // The edit button is shown only when ZALTEMEX_PermiteEditarHC approves the
                    // values the Aiepi exposes after ReadAIEPI. For stored records the print
                    // button replaces the save button.
                    Aiepi c = new Aiepi();
                    GVHistoclinica.DataSource = c.ReadAIEPI(VHistoriaid);

                    Formato.Html = c.plantilla;
                    BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(c.vfechaaux, c.impreso);
                
                    GVHistoclinica.DataBind();
                }
            }
            else
            {

                if (!IsPostBack)
                {
                    BtnActualizar.Visible = false;
                    BtnImprimir.Visible = false;
                    BtnGuardar.Visible = true;
                    vAtendidopor   = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    vsedatencion = Session["NomPuestoAtencion"].ToString();

                    // A new record starts from the HTML template stored under the key
                    // AIEPI2A5ANOS.
                    Formato.Html = Global_asax.FormatoAiepi("AIEPI2A5ANOS");

                    vfecha = DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");

                    // EDAD is whole years: the year difference, less one unless the current month
                    // is past the birth month, or is the same month with the day reached. Example:
                    // birth on day 15 of month 8, today day 10 of month 8, year difference 4,
                    // gives 3; on day 15 it gives 4. The IIF chains turn the tipousua, tipoafilia
                    // and estadocivil codes into labels, with '' for any code not listed.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO TELRESPONSABLE,U.DMA,M.NOMBRE CIUDAD, IIF(U.CEDULACOT IS NOT NULL,U.PADRE,'') RESPONSABLE,IIF(U.CEDULACOT IS NOT NULL,IIF((SELECT U1.SEXO FROM USUAHOSP U1 WHERE U1.CEDULA=U.CEDULACOT)='M','PADRE','MADRE'),'') PARENTESCO, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) WHERE U.USUAHOSID='" + vIdPaciente.Replace("'", "''") + "'", TNSBD.ZALTEMEX_GetSetConexionString());
                    GVHistoclinica.DataSource = dt;
                    // FIRST 1 caps the result at one row. With no matching patient, the DMA, phone
                    // and affiliation fields keep their initializers.
                    if (dt.Rows.Count == 1)
                    {
                        vDMA = dt.Rows[0]["DMA"].ToString();
                        vTelefonos = dt.Rows[0]["TELRESPONSABLE"].ToString();
                        vTipoAfiliado = dt.Rows[0]["tipoafilia"].ToString();
                        vTipoUsuario = dt.Rows[0]["tipousua"].ToString();
                    }
                    vfecha = DateTime.Today;
                    GVHistoclinica.DataBind();

                }
            }
            // Runs on every request, postbacks included, so vNumPS is already set when a button
            // handler runs after Page_Load. Entries 0 to 3 are read as responsible name, phone,
            // relationship and service-order number, and they override any label value bound
            // above.
            ArrayList arrayList = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
            if (arrayList != null && arrayList.Count > 0)
            {
                responsable.Text = (string)arrayList[0];
                telresponsable.Text = (string)arrayList[1];
                parentesco.Text = (string)arrayList[2];
                vNumPS = (string)arrayList[3];
            }
        }

        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            DateTime Fecha = DateTime.Now;
            string valor;
            string vStrTemp, vStrTemp2;

            string vdiagnostico = "";
            // A missing diagnosis becomes the text "NULL" and an empty body-mass index becomes the
            // text "null", so the Aiepi constructor receives only strings.
            if (Diagnostico.Value == null)
                vdiagnostico = "NULL";
            else
                vdiagnostico = Diagnostico.Value.ToString();

            string vdiagnostico1 = "";
            if (Diagnostico1.Value == null)
                vdiagnostico1 = "NULL";
            else
                vdiagnostico1 = Diagnostico1.Value.ToString();

            string vdiagnostico2 = "";
            if (Diagnostico2.Value == null)
                vdiagnostico2 = "NULL";
            else
                vdiagnostico2 = Diagnostico2.Value.ToString();

            string vdiagnostico3 = "";
            if (Diagnostico3.Value == null)
                vdiagnostico3 = "NULL";
            else
                vdiagnostico3 = Diagnostico3.Value.ToString();

            string vindmascorporal = "";
            if (indmascorporal.Text == "")
                vindmascorporal = "null";
            else
                vindmascorporal = indmascorporal.Text;


            Aiepi aiepi = new Aiepi(histoclinica.Text, vIdPaciente, Fecha, Fecha, edad.Text, vDMA,
            talla.Text, peso.Text, temperatura.Text, frecardiaca.Text, frecrespiratoria.Text,
             Formato.Html, vdiagnostico, vdiagnostico1, vdiagnostico2, vdiagnostico3, vContaid,
              vindmascorporal, vTipohistoId, Motivoconsulta.Text, (responsable.Text),
               (telresponsable.Text), (parentesco.Text), "", pc.Text);
            aiepi.InsertaAIEPI();
            // The outcome message is read from Session["ErrorTNSBD"] after the call and encoded,
            // so quotes in it cannot break the alert script.
            valor = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            // A non-null historiaid takes the success path. Otherwise only the message is shown
            // and the page stays in new-record mode.
            if (aiepi.historiaid != null)
            {
                // Diagnoses are linked to a service order only when the cache supplied its number
                // and a main diagnosis was chosen.
                if ((vNumPS != null) && (vNumPS != "") && (Diagnostico.Value != null))
                {
                    // The order is matched on CODCOMP, CODPREFIJO and NUMERO joined with no
                    // separator, so vNumPS must hold the three parts joined the same way. Each
                    // returned row is one service line.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO='"+vNumPS.Replace("'", "''")+"'");
                    // One line gets its RIP updated here. Several lines go to WFRips when
                    // PSMOSTRARRIP is "S". Zero lines, or several lines with that variable off,
                    // skip the RIP step.
                    if (dt.Rows.Count == 1)
                    {
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            aiepi.ActualizarRip(vdiagnostico, vdiagnostico1, vdiagnostico2, vdiagnostico3, dt.Rows[r]["RIP"].ToString(), dt.Rows[r]["SERVICIOID"].ToString(), dt.Rows[r]["FACTSERID"].ToString());
                        }
                    }
                    else if (dt.Rows.Count > 1)
                    {
                        if ((TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S") && (Diagnostico.Value != null) && (vNumPS!=""))
                            Response.Redirect("~/Historia/WFRips.aspx?histoid="+aiepi.historiaid+"&&master="+vmaster+"&&ps="+vNumPS+"&&getid="+vIdPaciente+"&&contaid="+vContaid+"&&vtipohc="+vTipohistoId);
                    }
                }
                // The alert and the reload use different keys because scripts registered with the
                // same type and key are emitted only once. The alert is registered first.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + valor + ".') </script>", false);
                vStrTemp = Request.Url.ToString();
                // The reload URL switches the page into stored mode. With histoid=N and an
                // inserted id of 57 the query becomes histoid=57, and campo=N becomes campo=A.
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
        /// Rebuilds the record from the form exactly as the save handler does, then updates the
        /// stored id. It neither touches RIP data nor reloads the page.
        /// </summary>
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            DateTime Fecha = DateTime.Now;
            string valor;

            string vdiagnostico = "";
            if (Diagnostico.Value == null)
                vdiagnostico = "NULL";
            else
                vdiagnostico = Diagnostico.Value.ToString();

            string vdiagnostico1 = "";
            if (Diagnostico1.Value == null)
                vdiagnostico1 = "NULL";
            else
                vdiagnostico1 = Diagnostico1.Value.ToString();

            string vdiagnostico2 = "";
            if (Diagnostico2.Value == null)
                vdiagnostico2 = "NULL";
            else
                vdiagnostico2 = Diagnostico2.Value.ToString();

            string vdiagnostico3 = "";
            if (Diagnostico3.Value == null)
                vdiagnostico3 = "NULL";
            else
                vdiagnostico3 = Diagnostico3.Value.ToString();

            string vindmascorporal = "";
            if (indmascorporal.Text == "")
                vindmascorporal = "null";
            else
                vindmascorporal = indmascorporal.Text;

            Aiepi aiepi = new Aiepi(histoclinica.Text, vIdPaciente, Fecha, Fecha, edad.Text, vDMA,
            talla.Text, peso.Text, temperatura.Text, frecardiaca.Text, frecrespiratoria.Text,
             Formato.Html, vdiagnostico, vdiagnostico1, vdiagnostico2, vdiagnostico3, vContaid, 
             vindmascorporal, vTipohistoId, Motivoconsulta.Text, (responsable.Text),
               (telresponsable.Text), (parentesco.Text), "", pc.Text);
            aiepi.ActualizarAIEPI(VHistoriaid);
            valor = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + valor + ".') </script>", false);
        }

        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            // AsignarImpreso runs before the log entry and the redirect. The report page receives
            // only histoid, master and getid.
            Global_asax.AsignarImpreso(VHistoriaid);
            TNSBD.AddLog("IMP", "IMPRESION DE "+Titulo.Text.ToUpper()+" DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);
            Response.Redirect("Reporte/ReportesHistoriaAIEPI.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }

    }
}
