/*
 * An ASP.NET Web Forms page for an AIEPI clinical history that covers both creating a new record
 * and viewing an existing one. Page_PreInit reads the query string into fields and picks the
 * master page. Page_Load then either loads a saved history (histoid is anything but "N") or
 * prepares a blank form with patient data queried from the Firebird database. The buttons insert,
 * update or print the record through the Aiepi class. A new page instance serves each request, so
 * a field assigned only inside a !IsPostBack branch is back at its initializer when a button posts
 * back.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace SelveTo.Historia
{
    public partial class WFAiepimenor2meses : System.Web.UI.Page
    {
        /// <summary>
        /// Falls back to "1" when no getid is given. It is used in the patient SQL, the cache key,
        /// the master page properties and every Aiepi call.
        /// </summary>
        string vIdPaciente = "1";
        string vprofid = "";
        string vAtendidopor = "";
        string vsedatencion = "";
        string VHistoriaid;
        string vTipohistoId;
        string vmaster;
        /// <summary>
        /// Replaced by the DMA column only on a first request whose patient query returns exactly
        /// one row. On a postback it is "1" again.
        /// </summary>
        string vDMA = "1";
        string vTelefonos = "";
        string vTipoAfiliado = "";
        string vTipoUsuario = "";
        /// <summary>
        /// Filled from the fourth item of the cached responsible-person list. When it is set,
        /// saving goes on to look up billed services.
        /// </summary>
        string vNumPS;
        DateTime vfecha;
        /// <summary>
        /// Holds the literal text "null" when contaid is missing or empty. That text reaches both
        /// the master page and Aiepi.
        /// </summary>
        string vContaid;
        /// <summary>
        /// The master page can only be assigned during PreInit. When the query string has no
        /// "master" key, none of the fields below are set, and VHistoriaid and vTipohistoId stay
        /// null.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                // "1" selects Editar.Master and any other value selects MainSalud.Master.
                // Page_Load casts Master with the same test, so the two checks must stay in step
                // or the cast throws.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";

                }

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }

                if ((Request.QueryString["contaid"] != null) && (Request.QueryString["contaid"] != ""))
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
            // On the first request only, the session is checked and the patient and history type
            // are validated for this route.
            if (!IsPostBack) //Cuando no es devolución de datos
            {

                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();


                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);

            }
            else
            {
                // On postbacks the patient and contract ids are pushed into whichever master page
                // PreInit chose.
                if (vmaster != "1")
                {
                    MainSalud mainSaludMasterPage = (MainSalud)Master;


                    mainSaludMasterPage.IDusuario = vIdPaciente;
                    mainSaludMasterPage.Contratoid = vContaid;
                }
                else
                {
                    Editar mainSaludMasterPage = (Editar)Master;
                    mainSaludMasterPage.IDusuario = vIdPaciente;
                    mainSaludMasterPage.Contratoid = vContaid;

                }


            }
            // The connection is taken from the session on every request. If
            // Session["TNSBD_Conexion"] is missing, ToString throws.
            FBDataSourceAIEPI.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSourceAIEPI.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Only "N" means a new record. Any other value, including null when PreInit skipped
            // the query string, is treated as an existing history id.
            if (VHistoriaid != "N")
            {
                if (!IsPostBack) //Cuando no es devolución de datos
                {

                    // An existing record can be printed but not saved again. Whether update is
                    // shown depends on the date and printed flag that ReadAIEPI loads into pac, so
                    // ReadAIEPI has to run before this check.
                    BtnImprimirM2.Visible = true;
                    BtnGuardarM2.Visible = false;
                    Aiepi pac = new Aiepi();
                    GVHistoclinicaAIEPI.DataSource = pac.ReadAIEPI(VHistoriaid);
                    Formato.Html = pac.plantilla;
                    BtnActualizarM2.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(pac.vfechaaux, pac.impreso);
                    GVHistoclinicaAIEPI.DataBind();
                }
            }
            else
            {
                if (!IsPostBack) //Cuando no es devolución de datos
                {

                    // A new record shows only the save button until it is stored.
                    BtnActualizarM2.Visible = false;
                    BtnImprimirM2.Visible = false;
                    BtnGuardarM2.Visible = true;
                    vAtendidopor = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    vsedatencion = Session["NomPuestoAtencion"].ToString();
                    Formato.Html = Global_asax.FormatoAiepi("AIEPI0A2MESES");
                    vfecha = System.DateTime.Now;
                    // The "F" pattern writes the full date and time. BtnActualizarM2_Click parses
                    // this text back with Convert.ToDateTime, so the format must round-trip under
                    // the current culture.
                    fecatencion.Text = vfecha.ToString("F");

                    // EDAD is age in whole years. Born 15 Mar 2020 and today 10 Mar 2025: the
                    // months are equal and the day 10 is before 15, so 2025-2020-1 = 4. On 20 Jun
                    // 2025 the month is later, giving 5. Quotes in the id are doubled before it is
                    // placed in the SQL. tipousua codes 0 to 7 become names and any other code
                    // becomes ''.
                    DataTable GVNino = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(@" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO TELRESPONSABLE,U.DMA,M.NOMBRE CIUDAD, IIF(U.CEDULACOT IS NOT NULL,U.PADRE,'') RESPONSABLE,IIF(U.CEDULACOT IS NOT NULL,IIF((SELECT U1.SEXO FROM USUAHOSP U1 WHERE U1.CEDULA=U.CEDULACOT)='M','PADRE','MADRE'),'') PARENTESCO, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) WHERE U.USUAHOSID='" + vIdPaciente.Replace("'", "''") + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                    GVHistoclinicaAIEPI.DataSource = GVNino;

                    // Zero rows or more than one leave the defaults in place.
                    if (GVNino.Rows.Count == 1)
                    {
                        vDMA = GVNino.Rows[0]["DMA"].ToString();
                        vTelefonos = GVNino.Rows[0]["TELRESPONSABLE"].ToString();
                        vTipoAfiliado = GVNino.Rows[0]["tipoafilia"].ToString();
                        vTipoUsuario = GVNino.Rows[0]["tipousua"].ToString();
                    }

                    // This is set after the label was filled, so it changes only the field, now at
                    // today's midnight.
                    vfecha = System.DateTime.Today;

                    GVHistoclinicaAIEPI.DataBind();

                }

            }

            // Runs on every request after any binding, so cached values overwrite the responsible,
            // phone and relationship labels. When the list is non-empty it must hold at least four
            // strings, in the order responsible, phone, relationship, service number.
            ArrayList SessionUsuario = (ArrayList)Cache["Responsable" + vIdPaciente];
            if ((SessionUsuario != null) && (SessionUsuario.Count > 0))
            {


                responsable.Text = ((string)SessionUsuario[0]);
                telresponsable.Text = ((string)SessionUsuario[1]);
                parentesco.Text = ((string)SessionUsuario[2]);
                vNumPS = (string)SessionUsuario[3];


            }

            

        }
        /// <summary>
        /// Saves a new history, may update the billing diagnoses, then reloads the page in
        /// existing-record mode.
        /// </summary>
        protected void BtnGuardarM2_Click(object sender, EventArgs e)
        {
            DateTime vdate = DateTime.Now;
            string vdiagnostico;
            // An empty diagnosis is sent as the text "NULL". An empty body mass index below
            // becomes lowercase "null".
            if (Diagnostico.Value == null)
            {
                vdiagnostico = "NULL";
            }
            else
            {
                vdiagnostico = Diagnostico.Value.ToString();
            }


            string vdiagnostico1;
            if (Diagnostico1.Value == null)
            {
                vdiagnostico1 = "NULL";
            }
            else
            {
                vdiagnostico1 = Diagnostico1.Value.ToString();
            }

            string vdiagnostico2;
            if (Diagnostico2.Value == null)
            {
                vdiagnostico2 = "NULL";
            }
            else
            {
                vdiagnostico2 = Diagnostico2.Value.ToString();
            }

            string vdiagnostico3;
            if (Diagnostico3.Value == null)
            {
                vdiagnostico3 = "NULL";
            }
            else
            {
                vdiagnostico3 = Diagnostico3.Value.ToString();
            }

            string vindmascorporal;
            if (indmascorporal.Text == "")
            {
                vindmascorporal = "null";
            }
            else
            {
                vindmascorporal = indmascorporal.Text;
            }

            // Both date arguments are the click time. The "" + x + "" pattern turns any null
            // control text into an empty string.
            Aiepi PACIENTE = new Aiepi("" + histoclinica.Text + "", "" + vIdPaciente + "", vdate, vdate, "" + edad.Text + "", "" + vDMA + "", "" + talla.Text + "", "" + peso.Text + "", "" + temperatura.Text + "", "" + frecardiaca.Text + "", "" + frecrespiratoria.Text + "", "" + Formato.Html + "", "" + vdiagnostico + "", "" + vdiagnostico1 + "", "" + vdiagnostico2 + "", "" + vdiagnostico3 + "", "" + vContaid + "", "" + vindmascorporal + "", "" + vTipohistoId + "", "" + Motivoconsulta.Text + "", "" + responsable.Text + "", "" + telresponsable.Text + "", "" + parentesco.Text + "","",""+pc.Text+"");
            // Success is judged only by PACIENTE.historiaid being non-null afterwards. The message
            // shown in either case is read from Session["ErrorTNSBD"].
            PACIENTE.InsertaAIEPI();

            string verificar;
            verificar = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());

            if (PACIENTE.historiaid != null)
            {

                // Billing entries are only touched when a service number came from the cache and a
                // main diagnosis was chosen.
                if ((vNumPS != null) && (vNumPS != "") && (Diagnostico.Value != null))
                {

                    //Verificar si proviene de rips
                    DataTable vsericb = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO='" + vNumPS.Replace("'", "''") + "'");


                    // Exactly one billed service is updated directly, and the loop runs once.
                    // Several services send the user to WFRips only when PSMOSTRARRIP is "S". Zero
                    // rows skip this step.
                    if (vsericb.Rows.Count == 1)
                    {
                        for (int i = 0; i < vsericb.Rows.Count; i++)
                        {

                            PACIENTE.ActualizarRip(vdiagnostico, vdiagnostico1, vdiagnostico2, vdiagnostico3, vsericb.Rows[i]["RIP"].ToString(), vsericb.Rows[i]["SERVICIOID"].ToString(), vsericb.Rows[i]["FACTSERID"].ToString());

                        }
                    }
                    else
                    {
                        if ((vsericb.Rows.Count > 1) && (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S") && (Diagnostico.Value != null) && (vNumPS != ""))
                        {
                            // Response.Redirect(string) ends the response, so the alert and reload
                            // below are not sent on this path.
                            Response.Redirect("~/Historia/WFRips.aspx?histoid=" + PACIENTE.historiaid + "&&master=" + vmaster + "&&ps=" + vNumPS + "&&getid=" + vIdPaciente + "&&contaid="+vContaid+"&&vtipohc=" + vTipohistoId);
                        }
                    }


                }

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + verificar + ".') </script>", false);


                // Turns the current URL into the saved record's URL. For example,
                // ...?histoid=N&master=1 becomes ...?histoid=57&master=1, so the reload opens in
                // view mode.
                string vgi = Request.Url.ToString();
                vgi = vgi.Replace("campo=N", "campo=A");
                vgi = vgi.Replace("histoid=N", "histoid=" + PACIENTE.historiaid);
                

                // Uses a different key from the alert so both scripts are registered. The alert
                // runs first, then the browser navigates.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(vgi) + "'; </script>", false);
          
                }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + verificar + ".') </script>", false);


            }




        }


        /// <summary>
        /// Rewrites the existing history named by VHistoriaid with the current form values.
        /// </summary>
        protected void BtnActualizarM2_Click(object sender, EventArgs e)
        {
            DateTime vdate = DateTime.Now;
            string vdiagnostico;
            if (Diagnostico.Value == null)
            {
                vdiagnostico = "NULL";
            }
            else
            {
                vdiagnostico = Diagnostico.Value.ToString();
            }


            string vdiagnostico1;
            if (Diagnostico1.Value == null)
            {
                vdiagnostico1 = "NULL";
            }
            else
            {
                vdiagnostico1 = Diagnostico1.Value.ToString();
            }

            string vdiagnostico2;
            if (Diagnostico2.Value == null)
            {
                vdiagnostico2 = "NULL";
            }
            else
            {
                vdiagnostico2 = Diagnostico2.Value.ToString();
            }

            string vdiagnostico3;
            if (Diagnostico3.Value == null)
            {
                vdiagnostico3 = "NULL";
            }
            else
            {
                vdiagnostico3 = Diagnostico3.Value.ToString();
            }
            string vindmascorporal;
            if (indmascorporal.Text == "")
            {
                vindmascorporal = "null";
            }
            else
            {
                vindmascorporal = indmascorporal.Text;
            }
            // The attention date comes from the label set when the record was created or loaded,
            // not from the click time.
            vdate = Convert.ToDateTime(fecatencion.Text);
            Aiepi PACIENTE = new Aiepi("" + histoclinica.Text + "", "" + vIdPaciente + "", vdate, vdate, "" + edad.Text + "", "" + vDMA + "", "" + talla.Text + "", "" + peso.Text + "", "" + temperatura.Text + "", "" + frecardiaca.Text + "", "" + frecrespiratoria.Text + "", "" + Formato.Html + "", "" + vdiagnostico + "", "" + vdiagnostico1 + "", "" + vdiagnostico2 + "", "" + vdiagnostico3 + "", "" + vContaid + "", "" + vindmascorporal + "", "" + vTipohistoId + "", "" + Motivoconsulta.Text + "", "" + responsable.Text + "", "" + telresponsable.Text + "", "" + parentesco.Text + "", "", "" + pc.Text + "");



            PACIENTE.ActualizarAIEPI(VHistoriaid);


            string verificar;
            verificar = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            // The outcome message is read from Session["ErrorTNSBD"] and shown without checking
            // the result of the update.
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + verificar + ".') </script>", false);

        }

        /// <summary>
        /// The record is marked as printed before the report opens. Per Page_Load, that printed
        /// flag feeds into whether the record can still be edited.
        /// </summary>
        protected void BtnImprimirM2_Click(object sender, EventArgs e)
        {

            Global_asax.AsignarImpreso(VHistoriaid);

            // The log entry records the form title, patient name and the history label.
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);

            Response.Redirect("Reporte/ReportesHistoriaAIEPI.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);

        }
    }
}
