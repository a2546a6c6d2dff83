/*
 * Shows a stored AIEPI clinical record or captures a new one, picking the mode from query-string
 * values. Page_PreInit chooses the master page and copies the record id, patient id, contract id
 * and history type into fields. It runs on every request, so postbacks get the same values again.
 * Page_Load then binds either the saved record or the patient's demographics, and it fills the
 * responsible-person labels from a cache entry. Save and update each build an Aiepi object from
 * the form plus an AiepiRecienNacido object for the pregnancy fields, linked by historiaid, and
 * report back through alert scripts built from a session message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFAiepiReciennacidos : System.Web.UI.Page
    {
        DateTime vfecha;
        private string VHistoriaid;
        /// <summary>
        /// Defaults to "1" when the query string has no getid. It keys the patient query, the cache
        /// lookup and the master page values.
        /// </summary>
        private string vIdPaciente = "1";
        private string vmaster;
        private string vTipohistoId = "";
        private string vprofid = "";
        private string vAtendidopor = "";
        private string vContaid;
        private string vsedatencion = "";
        /// <summary>
        /// Set only from the cached responsible-person entry in Page_Load. When it stays null or
        /// empty, saving skips the service RIP step.
        /// </summary>
        private string vNumPS;
        /// <summary>
        /// Defaults to "1" and is replaced by the DMA column only when the patient query returns
        /// exactly one row. It is then passed to the Aiepi constructor.
        /// </summary>
        private string vDMA = "1";
        private string vTelefonos = "";
        private string vTipoAfiliado = "";
        private string vTipoUsuario= "";

        #region "Carga Datos y Master"
        /// <summary>
        /// The master page can only be assigned this early in the page lifecycle. Every value here
        /// is read only when a master parameter is present; otherwise all fields keep their initial
        /// values and VHistoriaid stays null.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                vTipohistoId = Request.QueryString["vtipohc"];
                // The value "N" means a new record and switches Page_Load into capture mode. Any
                // other value is treated as the id of a saved record.
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // A missing or empty contaid becomes the literal text "null". That text is then
                // handed to the master page, the Aiepi constructor and the RIPS redirect URL.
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
           
                // The first request checks the session and the route for this patient and history
                // type. Postbacks instead push the patient and contract ids into the master page.
                if (!IsPostBack)
                {
                    TNSBD.ZALTEMEX_VerificarSesion();
                    TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
                }
                else
                {
                    if (vmaster != "1")
                    {
                        // The cast has to match the master chosen in Page_PreInit: "1" selects
                        // Editar and any other value selects MainSalud. A mismatch throws
                        // InvalidCastException.
                        MainSalud Ms = (MainSalud)Master;
                        Ms.IDusuario = vIdPaciente;
                        Ms.Contratoid = vContaid;
                    }
                    else
                    {
                        Editar Ed = (Editar)Master;
                        Ed.IDusuario = vIdPaciente;
                        Ed.Contratoid = vContaid;
                    }
                }
                // ToString on the session entry throws NullReferenceException if the connection
                // string is not in the session.
                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
                System.Collections.ArrayList Colec;
                // Any value other than "N" takes the view branch, including null when the page was
                // opened without a master parameter.
                if (VHistoriaid != "N")
                {
                    if (!IsPostBack)
                    {
                        this.BtnImprimir.Visible = true;
                        this.BtnGuardar.Visible = false;
                        Aiepi ConsultaAiepiRecienNacido = new Aiepi();
                        this.GVHistoclinica.DataSource = ConsultaAiepiRecienNacido.ReadAIEPI(VHistoriaid);
                        this.Formato.Html = ConsultaAiepiRecienNacido.plantilla;
                        // The update button is shown only when ZALTEMEX_PermiteEditarHC allows it.
                        // It decides from the record date and printed flag that ReadAIEPI loaded.
                        BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(ConsultaAiepiRecienNacido.vfechaaux, ConsultaAiepiRecienNacido.impreso);
                        this.GVHistoclinica.DataBind();
                    }
                }
                else
                {
                    if (!IsPostBack)
                    {
                        this.BtnActualizar.Visible = false;
                        this.BtnImprimir.Visible = false;
                        this.BtnGuardar.Visible = true;
                        
                        vAtendidopor = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                        vsedatencion = Session["NomPuestoAtencion"].ToString();

                        // Loads the HTML template into the editor. In view mode the editor gets
                        // the stored plantilla instead.
                        Formato.Html = Global_asax.FormatoAiepi("AIEPIEMBARAZADARECIEN");

                        vfecha = System.DateTime.Now;

                        // "F" is the full date and long time pattern of the current culture.
                        this.fecatencion.Text = vfecha.ToString("F");

                        // Age is computed in whole years. For example, with birth month 6, birth
                        // day 15, today in month 6 on day 10, and a year difference of 14, the day
                        // test fails and EDAD is 13. A later birth month also subtracts one. The
                        // birth date is formatted as zero-padded day/month/year. Numeric user and
                        // affiliation codes are mapped to labels, and unknown codes give an empty
                        // string. Quotes in the patient id are doubled.
                        DataTable DTUsuahosp = TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO TELRESPONSABLE,U.DMA,M.NOMBRE CIUDAD, IIF(U.CEDULACOT IS NOT NULL,U.PADRE,'') RESPONSABLE,IIF(U.CEDULACOT IS NOT NULL,IIF((SELECT U1.SEXO FROM USUAHOSP U1 WHERE U1.CEDULA=U.CEDULACOT)='M','PADRE','MADRE'),'') PARENTESCO, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) WHERE U.USUAHOSID='" + vIdPaciente.Replace("'", "''") + "'",TNSBD.ZALTEMEX_GetSetConexionString());
                        
                        this.GVHistoclinica.DataSource = DTUsuahosp;
                        // Zero rows, or more than one, leave vDMA and the other fields at their
                        // defaults.
                        if (DTUsuahosp.Rows.Count == 1)
                        {
                            vDMA = DTUsuahosp.Rows[0]["DMA"].ToString();
                            vTelefonos = DTUsuahosp.Rows[0]["TELRESPONSABLE"].ToString();
                            vTipoAfiliado = DTUsuahosp.Rows[0]["tipoafilia"].ToString();
                            vTipoUsuario = DTUsuahosp.Rows[0]["tipousua"].ToString();
                        }
                        
                        // Runs after the label was filled, so the label keeps the full timestamp.
                        vfecha = System.DateTime.Today;
                        this.GVHistoclinica.DataBind();
                    }
                }
                // The cache entry is expected to be an ArrayList of four strings in this order:
                // responsible person, phone, relationship and the PS number. It is read on every
                // request, including postbacks.
                Colec = (System.Collections.ArrayList)System.Web.HttpContext.Current.Cache["Responsable" + vIdPaciente];
                if (Colec != null && Colec.Count > 0)
                {
                    this.responsable.Text = (string)Colec[0];
                    this.telresponsable.Text = (string)Colec[1];
                    this.parentesco.Text = (string)Colec[2];
                    vNumPS = (string)Colec[3];
                }
        }
        #endregion

        #region "Operaciones Sobre el Formulario"

        /// <summary>
        /// Stores the general record first, then the pregnancy details linked to its new
        /// historiaid. It then either updates the service RIP data, redirects to the RIPS page, or
        /// alerts and reloads the page in view mode.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            DateTime dateValue = System.DateTime.Now;
            DateTime fechaultmenst = System.DateTime.Now;
            DateTime fechaprobaparto = System.DateTime.Now;

            string DiagnosticoId;
            // An empty lookup is passed on as the literal text "NULL" instead of an id. The three
            // secondary diagnoses follow the same rule.
            if (Diagnostico.Value == null)
            {
                DiagnosticoId = "NULL";
            }
            else
            {
                DiagnosticoId = Diagnostico.Value.ToString();
            }


            string DiagnosticoId1;
            if (Diagnostico1.Value == null)
            {
                DiagnosticoId1 = "NULL";
            }
            else
            {
                DiagnosticoId1 = Diagnostico1.Value.ToString();
            }
            string DiagnosticoId2;
            if (Diagnostico2.Value == null)
            {
                DiagnosticoId2 = "NULL";
            }
            else
            {
                DiagnosticoId2 = Diagnostico2.Value.ToString();
            }
            string DiagnosticoId3;
            if (Diagnostico3.Value == null)
            {
                DiagnosticoId3 = "NULL";
            }
            else
            {
                DiagnosticoId3 = Diagnostico3.Value.ToString();
            }
            string indmascorporal;
            // An empty body mass index is sent as the text "null".
            if (this.indmascorporal.Text != "")
            {
                indmascorporal = this.indmascorporal.Text;
            }
           else
            {  indmascorporal = "null";
            }
            string pagHI;
            string strNav;
            // The same timestamp fills both date parameters. The last two arguments are empty
            // strings.
            Aiepi ConsultaAiepiRecienNacido = new Aiepi(this.histoclinica.Text, this.vIdPaciente, dateValue, dateValue, this.edad.Text, vDMA, this.talla.Text, this.peso.Text, this.temperatura.Text, this.frecardiaca.Text, this.frecrespiratoria.Text, this.Formato.Html, DiagnosticoId, DiagnosticoId1, DiagnosticoId2, DiagnosticoId3, vContaid, indmascorporal, vTipohistoId,this.Motivoconsulta.Text,this.responsable.Text,this.telresponsable.Text,this.parentesco.Text,"","");
            // The historiaid read after this call links the second record and decides which
            // message path runs below.
            ConsultaAiepiRecienNacido.InsertaAIEPI();

            AiepiRecienNacido projaieprn = new AiepiRecienNacido();
            
            projaieprn.hemoclasificacion = this.Hemoclasificacion.Text;
            projaieprn.coombs = this.Coombs.Text;
            
            // Blank dates keep the current time set above. Convert.ToDateTime parses with the
            // current culture and throws FormatException on text it cannot read.
            if (this.fecultmestrua.Text != "")
            {
                fechaultmenst = System.Convert.ToDateTime(this.fecultmestrua.Text);
            }
            if (this.FecprobParto.Text != "")
            {
                fechaprobaparto = System.Convert.ToDateTime(this.FecprobParto.Text);
            }
            projaieprn.fecultimamestruacion = fechaultmenst;
            projaieprn.fecprobableparto = fechaprobaparto;
            projaieprn.edadgestacional = EdadGestacional.Text;
            projaieprn.historiaid = ConsultaAiepiRecienNacido.historiaid;
            projaieprn.InsertaAiepiRecienNacido();

            // Whatever message the session holds is shown to the user. It is encoded for a
            // single-quoted JavaScript string, and it must exist or ToString throws.
            pagHI = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            if (ConsultaAiepiRecienNacido.historiaid != null)
            {
                // RIP data is updated only when a PS number came from the cache and a primary
                // diagnosis was chosen.
                if (vNumPS != null && vNumPS != "" && this.Diagnostico.Value != null)
                {
                    DataTable DTsercodi = new DataTable();
                    // Finds the invoice by matching the concatenation of company code, prefix and
                    // number against vNumPS.
                    DTsercodi = TNSBD.ZALTEMEX_QTConsulta("SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO='" + vNumPS.Replace("'", "''") + "'");
                    if (DTsercodi.Rows.Count == 1)
                    {
                        // The count is 1 here, so the loop body runs once and reads row 0.
                        for (int i = 0; i < DTsercodi.Rows.Count; i++)
                        {
                            ConsultaAiepiRecienNacido.ActualizarRip(DiagnosticoId, DiagnosticoId1, DiagnosticoId2, DiagnosticoId3, DTsercodi.Rows[0]["RIP"].ToString(), DTsercodi.Rows[0]["SERVICIOID"].ToString(), DTsercodi.Rows[0]["FACTSERID"].ToString());
                        }
                    }
                    else if (DTsercodi.Rows.Count > 1)
                    {
                        // With several services, the user is sent to the RIPS page only when the
                        // PSMOSTRARRIP setting is "S". Otherwise the code falls through to the
                        // alert and reload.
                        String RipsMuestra = TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP");
                        if (RipsMuestra == "S" && this.Diagnostico.Value != null && vNumPS != "")
                        {
                            // Response.Redirect(string) ends the response, so the alert script
                            // below is never sent on this path.
                            Response.Redirect("~/Historia/WFRips.aspx?histoid=" + ConsultaAiepiRecienNacido.historiaid + "&&master=" + vmaster + "&&ps=" + vNumPS + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&vtipohc=" + vTipohistoId);
                        }


                    }
                }

                strNav = Request.Url.ToString();
                strNav = strNav.Replace("campo=N", "campo=A");
                // Putting the new id in place of histoid=N makes the reloaded page open the saved
                // record in view mode rather than a blank capture form.
                strNav = strNav.Replace("histoid=N", "histoid=" + ConsultaAiepiRecienNacido.historiaid);
                // Shows the message, then navigates to the rewritten URL. The URL is encoded for
                // the JavaScript string.
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + pagHI + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(strNav) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + pagHI + ".') </script>", false);
            }

        }

        /// <summary>
        /// Builds the same objects from the same fields as saving, but updates the general record
        /// by VHistoriaid. The pregnancy details are passed to InsertaAiepiRecienNacido under that
        /// same id.
        /// </summary>
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            DateTime dateValue = System.DateTime.Now;
            DateTime fechaultmenst = System.DateTime.Now;
            DateTime fechaprobaparto = System.DateTime.Now;


            string DiagnosticoId;
            if (Diagnostico.Value == null)
            {
                DiagnosticoId = "NULL";
            }
            else
            {
                DiagnosticoId = Diagnostico.Value.ToString();
            }


            string DiagnosticoId1;
            if (Diagnostico1.Value == null)
            {
                DiagnosticoId1 = "NULL";
            }
            else
            {
                DiagnosticoId1 = Diagnostico1.Value.ToString();
            }
            string DiagnosticoId2;
            if (Diagnostico2.Value == null)
            {
                DiagnosticoId2 = "NULL";
            }
            else
            {
                DiagnosticoId2 = Diagnostico2.Value.ToString();
            }
            string DiagnosticoId3;
            if (Diagnostico3.Value == null)
            {
                DiagnosticoId3 = "NULL";
            }
            else
            {
                DiagnosticoId3 = Diagnostico3.Value.ToString();
            }
            string indmascorporal;
            string pagHI;
            if (this.indmascorporal.Text == "")
            {
                indmascorporal = "null";
            }
            else
            {
                indmascorporal = this.indmascorporal.Text;
            }
            Aiepi ConsultaAiepiRecienNacido = new Aiepi(this.histoclinica.Text, this.vIdPaciente, dateValue, dateValue, this.edad.Text, vDMA, this.talla.Text, this.peso.Text, this.temperatura.Text, this.frecardiaca.Text, this.frecrespiratoria.Text, this.Formato.Html, DiagnosticoId, DiagnosticoId1, DiagnosticoId2, DiagnosticoId3, vContaid, indmascorporal, vTipohistoId, this.Motivoconsulta.Text, this.responsable.Text, this.telresponsable.Text, this.parentesco.Text, "","");
            ConsultaAiepiRecienNacido.ActualizarAIEPI(VHistoriaid);

            AiepiRecienNacido projaieprn = new AiepiRecienNacido();

            projaieprn.hemoclasificacion = this.Hemoclasificacion.Text;
            projaieprn.coombs = this.Coombs.Text;

            if (this.fecultmestrua.Text != "")
            {
                fechaultmenst = System.Convert.ToDateTime(this.fecultmestrua.Text);
            }
            if (this.FecprobParto.Text != "")
            {
                fechaprobaparto = System.Convert.ToDateTime(this.FecprobParto.Text);
            }
            projaieprn.fecultimamestruacion = fechaultmenst;
            projaieprn.fecprobableparto = fechaprobaparto;
            projaieprn.edadgestacional = EdadGestacional.Text;
            projaieprn.historiaid = VHistoriaid;
            projaieprn.InsertaAiepiRecienNacido();

            // Both branches show the session message the same way. A null historiaid changes
            // nothing for the user.
            if (ConsultaAiepiRecienNacido.historiaid != null)
            {
                
                pagHI = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + pagHI + ".') </script>", false);
            }
            else
            {
                pagHI = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + pagHI + ".') </script>", false);
            }
        }

        /// <summary>
        /// Calls AsignarImpreso for the current record and logs the print with the title, patient
        /// name and history number. It then opens the report page.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpreso(VHistoriaid);

            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);
            // The path is relative to the Historia folder. The contract id is not passed to the
            // report page.
            Response.Redirect("Reporte/ReportesHistoriaAIEPI.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }

        #endregion

        

        
    }
}
