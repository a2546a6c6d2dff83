/*
 * Shows, creates and edits one RADIO223 row with TIPO '2' for a patient, using ASP.NET WebForms
 * with DevExpress controls over a Firebird database. Page_PreInit reads the master choice, history
 * id, patient, contract and appointment from the query string into fields. Page_Load then points
 * every data source at the session connection. It either loads a stored row (numeric histoid) or
 * prepares a new form (histoid "N"), prefilled from the patient record and the patient's latest
 * earlier row. The save and update buttons check a user permission, fill parameters through
 * CrudCommandMaster or CrudCommandDetalle, and write in one transaction; a successful insert
 * reloads the page with the new id. The two grid data sources are keyed by the same history id and
 * stamp a date and time on undated rows whenever they select.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using System.Drawing.Imaging;
using FirebirdSql.Data.FirebirdClient;
using System.Data.OleDb;
namespace SelveTo.Historia
{
    public partial class WFRadio2 : System.Web.UI.Page
    {
        System.Collections.Specialized.OrderedDictionary newValues;
        System.Collections.Specialized.OrderedDictionary newValues2;

        /// <summary>
        /// Page_PreInit fills these fields from the query string on each request, since every
        /// request gets a new page instance; the rest of the class reads them.
        /// </summary>
        private string vIdPaciente;
        private string vTipohistoId = "";
        private string vprofid;
        /// <summary>
        /// VHistoriaid holds "N" for a form not yet saved, a digit-only record id, or null when the
        /// query value was anything else; after a successful insert it takes the new row's id.
        /// </summary>
        string VHistoriaid, vContaid, vCitaid;

        string url;
        string vmaster;
        /// <summary>
        /// vdma is the age-unit code written to the DMA column: "1" years, "2" months, "3" days,
        /// matching the IIF on DMA in the load query; it stays "" when the age-unit label matches
        /// none of them.
        /// </summary>
        string vdma = "";
        string vtipedad = "Años";
        /// <summary>
        /// CrudCommandMaster sets these just before an insert, and the follow-up lookup of the new
        /// row's id filters on them, so they must still hold the values that were written.
        /// </summary>
        DateTime vfecha, vhora;
        /// <summary>
        /// Page_Load resets this flag, GridDiagExamenes_RowInserting sets it, and the next select
        /// of FBDataDiagExamenes in the same request consumes it.
        /// </summary>
        bool vInsertgrid = false;

        /// <summary>
        /// True only for a non-empty string whose characters are all digits: "123" gives true,
        /// "12a" and "" give false; char.IsDigit also accepts other Unicode decimal digits.
        /// </summary>
        private static bool EsNumerico(string valor)
        {
            return !String.IsNullOrEmpty(valor) && valor.All(char.IsDigit);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil; null becomes "".
        /// </summary>
        private static string TextoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// PreInit is the last stage where ASP.NET allows MasterPageFile to be changed, so the
        /// master choice and the query-string fields are read here.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Cambia el tipo de Tema de la interfaz Grafica de la Sesion
            if (Session["IdUsu"] != null)
            {
                // The theme name comes from a per-user variable whose key is "TEMA" followed by
                // the session user id.
                ASPxWebControl.GlobalTheme = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]);
            }

            // The history, patient, contract and appointment fields are read only when "master" is
            // present; without it they stay null and Page_Load skips all data setup.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Edita.Master; any other value, including "2" used by the dose
                // redirect, selects Main.Master.
                if (vmaster == "1")
                    this.MasterPageFile = "~/Edita.Master";
                else
                    this.MasterPageFile = "~/Main.Master";

                
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // "N" is kept as the new-record marker and digit strings are kept as ids; any
                // other value is dropped to null.
                if (VHistoriaid != null && VHistoriaid != "N" && !EsNumerico(VHistoriaid))
                    VHistoriaid = null;
                // A patient id that is not all digits is ignored and vIdPaciente stays null.
                if (Request.QueryString["getid"] != null && EsNumerico(Request.QueryString["getid"]))
                    vIdPaciente = Request.QueryString["getid"];
                // An empty contaid or citaid is treated the same as a missing one and leaves the
                // field null.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                    vCitaid = Request.QueryString["citaid"];
            }
        }
        /// <summary>
        /// Sets up data sources and decides between showing a stored record and preparing a new
        /// one; it runs on every request, so the postback handlers see the fields and labels it
        /// prepares.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Clears the grid-insert flag so it only ever reflects an insert made during this
            // request.
            vInsertgrid = false;
            string sqlA;
            // The session check, title and route validation run only on the first GET, not on
            // postbacks.
            if (!IsPostBack)
            {
                //Verifica si existe la session del usuario en la bd
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                
                Page.Title = "Portal Clinico - Radio 223 1 dosis";
                // Route validation receives the patient id and history type read in Page_PreInit.
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // On postback the patient, contract and appointment ids go to the master page; the
                // cast must match the master file chosen in Page_PreInit for the same "master"
                // value.
                if (vmaster != "1")
                {
                    MainMaster masterPage = (MainMaster)Master;
                    masterPage.IDusuario = vIdPaciente;
                    masterPage.Contratoid = vContaid;
                    masterPage.IDCita = vCitaid;
                }
                else
                {
                    Edita masterPage = (Edita)Master;
                    masterPage.IDusuario = vIdPaciente;
                    masterPage.Contratoid = vContaid;
                    masterPage.IDCita = vCitaid;
                }
            }

            // Everything below needs the query-string state, so it is skipped entirely when no
            // "master" parameter was given.
            if (vmaster != null)
            {
                //Datasources
                FBDataHCExa2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                //Seleccionar Todo
                FBDataHCExa2.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";

                FBDataHCExa.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa.ProviderName = "FirebirdSql.Data.FirebirdClient";
                //Seleccionar Todo
                FBDataHCExa.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";

                FBDataHCDiag.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCDiag.ProviderName = "FirebirdSql.Data.FirebirdClient";
                //Selecionar todo (*):
                FBDataHCDiag.SelectCommand = "SELECT DIAGID DIAGNOSTICOID , CODIGO, DESCRIPCION FROM DIAGNOSTICO";


                // These data sources only receive connection and provider here; FBDataSource1 gets
                // its SelectCommand in one of the two branches below.
                FBDataSource4.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource4.ProviderName = "FirebirdSql.Data.FirebirdClient";

                FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

                FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

                FBDataExamenes.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataExamenes.ProviderName = "FirebirdSql.Data.FirebirdClient";

                FBDataDiagExamenes.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataDiagExamenes.ProviderName = "FirebirdSql.Data.FirebirdClient";

                // FBDEmpresas2 builds its own connection string from the server and database-path
                // session values instead of using TNSBD_Conexion.
                FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
                FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";
                
                // Any value other than "N", including null, is treated as a stored record, so
                // saving is hidden and printing is offered.
                if (VHistoriaid != "N") //EL PACIENTE TIENE LA HC REGISTRADA
                {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;

                    // Loads the stored row joined to its professional. FECHA is rebuilt as
                    // zero-padded day/month/year followed by the hour, so day 5 of month 3 gives
                    // "05/03/" then the year, a space and HORA. DMA is turned back into the
                    // age-unit word.
                    FBDataSource1.SelectCommand = " SELECT H.CONSECUTIVO,H.USUAHOSID,  H.PROCEDIMIENTO, H.ENFERMEDAD_ACT, H.ANTECEDENTES, H.EXAMENFIS, H.PESO, H.TALLA, H.ISC, H.FRECCARDIACA, H.FRECRESP,   H.TEMPERATURA, H.TENDIASTOLICA, H.TENSISTOLICA, H.TACTORAX, H.FECHATACTORAX, H.RESULTADOTACTORAX, H.TACTABDOMEN,   H.FECHATACTABDOMEN, H.RESULTADOTACTABDOMEN, H.GRAMMAOSEA, H.FECHAGRAMMAOSEA, H.RESULTADOGRAMMAOSEA, H.CUADROHEMATICO,  H.DHL, H.PSA, H.TESTORENA, H.FA, H.BUN, H.CREATININA, H.DEPCREATININA, H.ESTADOTRATAMIENTO, H.FECHAPROXDOSIS,  H.DOSIS, H.ESTADOTEXT,  H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA, H.HORA, H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,  H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION, H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,H.PROFID,H.USUARIO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO, H.TIPODOSIS  from radio223 H INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  where H.TIPO='2' AND H.RADIO223ID=" + VHistoriaid;
                    // Binding and filling the editors only on the first GET lets postbacks keep
                    // what the user has typed.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                        // The same query runs again through the helper because the HTML editors
                        // are filled by hand from the row; when no row matches, the loop does
                        // nothing and the editors stay empty.
                        DataTable datos = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                        for (int i = 0; i < datos.Rows.Count; i++)
                        {
                            improcedimiento.Html = datos.Rows[i]["PROCEDIMIENTO"].ToString();
                            enfermedadact.Html = datos.Rows[i]["ENFERMEDAD_ACT"].ToString();
                            antecedentes.Html = datos.Rows[i]["ANTECEDENTES"].ToString();
                            exfisico.Html = datos.Rows[i]["EXAMENFIS"].ToString();
                            estadotext.Html = datos.Rows[i]["ESTADOTEXT"].ToString();
                            // A dose type left in Session by Dosis_SelectedIndexChanged takes
                            // priority over the stored value for this one load.
                            if (Session["vtipodosis"] != null && Session["vtipodosis"].ToString() != "")
                            {
                                tipodosis.Text = Session["vtipodosis"].ToString();
                                
                            }
                            // Clearing it right away makes the session value a one-shot handoff
                            // between the redirect and the next load.
                            Session["vtipodosis"] = "";

                            // When no handed-over dose type exists, the combo shows the dose type
                            // stored on the row.
                            if (tipodosis.Text == "")
                            {
                                tipodosis.Text = datos.Rows[i]["TIPODOSIS"].ToString();
                            }
                            

                            // When the stored row has no city, the patient's municipality name is
                            // looked up and shown instead, or "" when there is none.
                            if (datos.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                sqlA = " select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente;
                                string donde1 = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor(sqlA);
                                if (donde1 != "")
                                {
                                    ciudad.Text = donde1;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // Whether editing is still allowed is decided by the helper from the
                            // row's formatted date-time and its printed flag.
                            BTUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(datos.Rows[i]["FECHA"].ToString(), datos.Rows[i]["IMPRESO"].ToString());
                        }
                    }

                    BTGuardar.Visible = false;
                }
                else
                {

                    // New-record branch: only saving is offered, and the form is prefilled from
                    // the patient record.
                    BTUpdate.Visible = false; ;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;

                    anulada.ClientVisible = false;
                    vfecha = DateTime.Now;
                    // "F" is the full date and long time pattern of the current culture.
                    fecatencion.Text = vfecha.ToString("F");
                    // The professional is read from a per-user variable keyed by "GHPROFDEF" plus
                    // the user id; CrudCommandMaster reads it again at save time.
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // As in the stored-record branch, a dose type handed over through Session is
                    // shown once and then cleared.
                    if (Session["vtipodosis"] != null && Session["vtipodosis"].ToString() != "")
                    {
                        tipodosis.Text = Session["vtipodosis"].ToString();
                        
                    }
                    Session["vtipodosis"] = "";
                    /// Carga la informacion del responsable
                    ArrayList arrayPma = (ArrayList)System.Web.HttpContext.Current.Cache["Responsable" + vIdPaciente];
                    if (arrayPma != null)
                    {
                        int num = arrayPma.Count;

                    }

                    // Contract label fallback: the contract from the query string, else the
                    // patient's current contract, else the name of the patient's first current
                    // contract, else "".
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        String contratoVigproxvencer = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contratoVigproxvencer != "") {
                            lbContrato.Text = Global_asax.DescripContrato(contratoVigproxvencer);
                        } else {
                            String nombrePrimerContVig = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (nombrePrimerContVig != "") {
                                lbContrato.Text = nombrePrimerContVig;
                            } else {
                                lbContrato.Text = "";
                            }
                        }

                    }
                    string fromsql;
                    string fromsql1;
                    string fromsql2;
                    string fromsql3;
                    string wheresql;
                    fromsql = "";
                    fromsql1 = "";
                    fromsql2 = "";
                    fromsql3 = "";
                    //// historia anterior
                    fromsql = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT MAX(RADIO223ID) FROM RADIO223 WHERE TIPO='2' AND USUAHOSID=" + vIdPaciente);
                    
                    // With an earlier row, its columns are appended to the select list and the row
                    // is joined by id. Without one, a single 'NO APLICA' EXAMENFIS column is added
                    // and no join or extra filter is used.
                    if (fromsql != "")
                    {
                        fromsql1 = ", HR.PROCEDIMIENTO, HR.ENFERMEDAD_ACT, HR.ANTECEDENTES, HR.EXAMENFIS, HR.PESO, HR.TALLA, HR.FRECCARDIACA, HR.FRECRESP, HR.TEMPERATURA, HR.TENDIASTOLICA, HR.TENSISTOLICA,HR.TACTORAX, HR.FECHATACTORAX, HR.RESULTADOTACTORAX, HR.TACTABDOMEN, HR.FECHATACTABDOMEN, HR.RESULTADOTACTABDOMEN,HR.GRAMMAOSEA, HR.FECHAGRAMMAOSEA, HR.RESULTADOGRAMMAOSEA, HR.CUADROHEMATICO,HR.DHL, HR.PSA, HR.TESTORENA, HR.FA, HR.BUN, HR.CREATININA, HR.DEPCREATININA, HR.ESTADOTRATAMIENTO, HR.FECHAPROXDOSIS, HR.DOSIS, HR.USUAHOSID, HR.FECHA, HR.HORA, HR.CONSECUTIVO, HR.PROFID, HR.EDAD,HR.DMA, HR.NOMBRE, HR.GENERO, HR.FECHANAC, HR.TIPOIDENT, HR.NUMIDENTIDAD, HR.ENTIDAD, HR.TIPOUSUARIO, HR.SEDEATENCION, HR.DIRECCION, HR.CIUDAD, HR.TELEFONOS, HR.USUARIO, HR.RESPONSABLE, HR.PARENTESCO, HR.IMPRESO, HR.ISC, HR.ESTADOTEXT ";
                        fromsql2 = ", RADIO223 HR ";
                        wheresql = " AND HR.RADIO223ID=" + fromsql;
                    }
                    else
                    {
                        fromsql1 = ", 'NO APLICA ' EXAMENFIS ";
                        fromsql2 = " ";
                        wheresql = " ";
                    }
                    // The query below takes the first patient row and builds display columns: full
                    // name from four nullable parts, zero-padded birth date, coded fields spelled
                    // out, responsible person from father or else mother, fall-risk text, and the
                    // contract and site labels embedded as quoted literals through TextoSql.
                    fromsql3 = "";
                    // EDAD and TIPOEDAD come from nested IIFs. Same year and month gives the day
                    // difference in 'Dias'. Same year otherwise gives months: born in month 1 on
                    // day 20 and viewed in month 3 on day 5 gives 3-1-1 = 1 'Meses'. A one-year
                    // difference gives 1 'Año' once the birthday has passed, otherwise months.
                    // Larger differences give whole years, minus one before the birthday.
                    FBDataSource1.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID" +
                              " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                              " ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                              " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),   " +
                              " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))) , " +
                              " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  " +
                              " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))," +
                              "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1)   ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) " +
                              ") EDAD," +
                              " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), " +
                              " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), " +
                              " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años'))" +
                               ") TIPOEDAD " +
                               " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'|| EXTRACT(YEAR FROM U.FECHANAC) " +
                              "   AS VARCHAR(10)) FECHANAC " +
                              " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  " +
                              "   'NO APLICA' EVOLUCION, " +
                              "   iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                              "   iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                              "   iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
                              ",U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO " +
                                ", m.nombre CIUDAD, '" + TextoSql(lbContrato.Text) + "' CONTRATO, '" + TextoSql(sedatencion.Text) + "' SEDEATENCION" +
                                fromsql3 + "," +
                              "  (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo', "+
                              "    IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo', "+
                              "    IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  "+
                              fromsql1 +
                              " FROM USUAHOSP U " +
                              "  left join municipio m on(m.munid=u.munid) "+ 

                              "  " + fromsql2 + " WHERE U.USUAHOSID='" + vIdPaciente + "'" + wheresql;

                    // Editors are filled only on the first GET, so typed text survives postbacks.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                        // With no earlier record, each of the five HTML editors starts as "NO
                        // APLICA".
                        if (String.IsNullOrEmpty(fromsql))
                        {
                            improcedimiento.Html = "NO APLICA";
                            enfermedadact.Html = "NO APLICA";
                            antecedentes.Html = "NO APLICA";
                            exfisico.Html = "NO APLICA";
                            estadotext.Html = "NO APLICA";

                        }
                        else
                        {
                            // Only the procedure text is copied from the earlier record, read by
                            // its id.
                            improcedimiento.Html = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(fromsql, "RADIO223", "RADIO223ID", "PROCEDIMIENTO");
                        }
                        
                    }

                    // The entity name comes from the contract-aware helper; when that returns "",
                    // the patient's own entity is read through USUAHOSP.
                    String nomEntidadPaciente = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (nomEntidadPaciente != "")
                    {
                        entidad.Text = nomEntidadPaciente;
                    }
                    else
                    {
                        entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                    }

                    // This runs on every request, including the save postback, so vdma is ready
                    // when CrudCommandMaster writes it: a label of "Meses" gives "2", and "Año" or
                    // "Años" gives "1".
                    vtipedad = tipoedad.Text.Trim();

                    if (vtipedad == "Años")
                        vdma = "1";
                    if (vtipedad == "Año")
                        vdma = "1";
                    if (vtipedad == "Meses")
                        vdma = "2";
                    if (vtipedad == "Dias")
                        vdma = "3";
                    // At save time CrudCommandMaster sets vfecha again.
                    vfecha = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Saves a new record. It checks permission, inserts with parameters inside a transaction,
        /// reads back the new id, commits, then adds the signature and log. Finally it reloads the
        /// page with the id in place of "N".
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {


            string s1, s2;
            s1 = ""; s2 = "";
            bool vGuardado = false;
            // verifica el permiso

            string usr = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Allowed when the user has at least one USUARIOS/deusuarios permission row with code
            // 'PS2', or when the upper-cased user is ADMIN: a count of 0 for user "ADMIN" still
            // gives 1, while a count of 0 for anyone else gives 0.
            int existe_permiso = Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + TextoSql(usr) + "' and d.codigo='PS2'")) > 0 ? 1 : usr == "ADMIN" ? 1 : 0;

            if (existe_permiso == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
                return;
            }

            // The insert and the id lookup share this connection and transaction, so the lookup
            // can see the uncommitted row.
            FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            FbTransaction myTrans = myConnection.BeginTransaction();

            try
            {
                // TIPO is fixed to '2' so the new row matches the TIPO='2' filters this page uses
                // when loading and looking up records.
                s1 = @" INSERT INTO radio223 (CONSECUTIVO,PROCEDIMIENTO,ENFERMEDAD_ACT,ANTECEDENTES,EXAMENFIS,PESO,TALLA,ISC,FRECCARDIACA,FRECRESP,TEMPERATURA,TENDIASTOLICA,TENSISTOLICA, " +
                    "CUADROHEMATICO,DHL,PSA,TESTORENA,FA,BUN,CREATININA,DEPCREATININA,ESTADOTRATAMIENTO,FECHAPROXDOSIS,DOSIS,ESTADOTEXT, USUAHOSID,FECHA,HORA,EDAD,PROFID,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOUSUARIO,SEDEATENCION, " +
                    "DIRECCION,CIUDAD,TELEFONOS,USUARIO,TIPO,TIPODOSIS) "+
                    " VALUES (@PECONSECUTIVO,@PROCEDIMIENTO,@ENFERMEDAD_ACT,@ANTECEDENTES,@EXAMENFIS,@PESO,@TALLA,@ISC,@FRECCARDIACA,@FRECRESP,@TEMPERATURA,@TENDIASTOLICA,@TENSISTOLICA, "+
                    "@CUADROHEMATICO,@DHL,@PSA,@TESTORENA,@FA,@BUN,@CREATININA,@DEPCREATININA,@ESTADOTRATAMIENTO,@FECHAPROXDOSIS, @DOSIS, @ESTADOTEXT, @PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEPROFID,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOUSUARIO,@PESEDEATENCION, "+
                    "@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEUSUARIO,'2',@TIPODOSIS)";
                using (FbCommand myCommand = new FbCommand())
                {
                    myCommand.Connection = myConnection;
                    myCommand.Transaction = myTrans;
                    // Fills every parameter and sets vfecha and vhora, which the id lookup below
                    // relies on.
                    CrudCommandMaster(myCommand);
                    myCommand.CommandText = s1;
                    myCommand.ExecuteNonQuery();

                    // Finds the new id as the highest RADIO223ID for this patient with the date
                    // and minute just written, for example hora '14:07'; two inserts for the same
                    // patient in the same minute would return the later one.
                    s2 = "SELECT max(RADIO223ID) histoid,FECHA,HORA " +
                         " from radio223 where usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "' " +
                         " group by 2,3";

                    myCommand.CommandText = s2;
                    using (FbDataReader dr = myCommand.ExecuteReader())


                    if (dr.HasRows == true)
                        if (dr.Read())
                        {

                            // The new id replaces "N" and is used by the signature, the log and
                            // the URL rewrite.
                            VHistoriaid = dr["histoid"].ToString();
                            
                        }
                }
                // vGuardado turns true only after commit, so later failures do not try to roll
                // back a committed transaction.
                myTrans.Commit();
                vGuardado = true;

                // Signature and log run after commit; if they throw, the catch skips rollback and
                // the alert and flow continues to the redirect.
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);


                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception ex)
            {

                // A failure before commit rolls back, stores the full exception text in Session
                // under ErrorTNSBD, alerts the user and returns without redirecting.
                if (!vGuardado)
                    myTrans.Rollback();
                Session.Add("ErrorTNSBD", String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString()));
                if (!vGuardado)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }

            }
            finally
            {
                // Runs on success and failure alike, before the redirect below.
                myTrans.Dispose();
                myConnection.Close();
                myConnection.Dispose();

            }

            BTUpdate.Visible = true;
            BTGuardar.Visible = false;
            BtnImprimir.Visible = true;

            //actualiza la url con la id de la historia clinica
            url = Request.Url.ToString();
            // Every "=N" in the URL becomes "=" plus the new id, so histoid=N turns into
            // histoid=57 for id 57.
            url = url.Replace("=N", "=" + VHistoriaid);
            // Response.Redirect with one argument ends the current response, so the browser
            // reloads the page in stored-record mode.
            Response.Redirect(url);

        }

        /// <summary>
        /// Updates the clinical fields of the stored record after writing a log entry, both in one
        /// transaction, then adds the signature and an audit log.
        /// </summary>
        protected void BTUpdate_Click1(object sender, EventArgs e)
        {
            // verifica el permiso
            string usr = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Same permission rule as saving: a 'PS2' grant or the ADMIN user.
            int existe_permiso = Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + TextoSql(usr) + "' and d.codigo='PS2'")) > 0 ? 1 : usr == "ADMIN" ? 1 : 0;

            if (existe_permiso == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
                return;
            }
           
            string sqlupdate = "";
            bool vGuardado = false;

            FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            FbTransaction myTrans = myConnection.BeginTransaction();
            // Only clinical columns are updated; the patient snapshot columns written at insert
            // stay as they were.
            sqlupdate = "update radio223 set PROCEDIMIENTO=@PROCEDIMIENTO,ENFERMEDAD_ACT=@ENFERMEDAD_ACT,ANTECEDENTES=@ANTECEDENTES, EXAMENFIS=@EXAMENFIS,PESO=@PESO, "+ 
                "TALLA=@TALLA,ISC=@ISC,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,TEMPERATURA=@TEMPERATURA,TENDIASTOLICA=@TENDIASTOLICA,TENSISTOLICA=@TENSISTOLICA,  "+
                "CUADROHEMATICO=@CUADROHEMATICO,  DHL=@DHL,PSA=@PSA,TESTORENA=@TESTORENA,FA=@FA,BUN=@BUN,CREATININA=@CREATININA,DEPCREATININA=@DEPCREATININA,ESTADOTRATAMIENTO=@ESTADOTRATAMIENTO,  "+
                "FECHAPROXDOSIS=@FECHAPROXDOSIS, DOSIS=@DOSIS,ESTADOTEXT=@ESTADOTEXT  where RADIO223ID=@HISTORIAID";
            
            try
            {
                using (FbCommand myCommand = new FbCommand())
                {
                    myCommand.Connection = myConnection;
                    myCommand.Transaction = myTrans;

                    // The SQL returned by CrearLog runs first in the same transaction, so the log
                    // entry and the update commit or roll back together.
                    myCommand.CommandText = Global_asax.CrearLog(VHistoriaid);
                    myCommand.ExecuteNonQuery();
                    // Parameters are added only after the log command has run, so that command
                    // executes with an empty parameter list.
                    CrudCommandDetalle(myCommand);
                    myCommand.CommandText = sqlupdate;
                    myCommand.ExecuteNonQuery();
                }
                myTrans.Commit();
                vGuardado = true;

                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);

            }
            catch (Exception ex)
            {
                // Rollback and the error alert happen only when commit was not reached; the
                // exception text is kept in Session either way.
                if (!vGuardado)
                    myTrans.Rollback();
                Session.Add("ErrorTNSBD", String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString()));
                if (!vGuardado)
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);

            }
            finally
            {
                // Whatever the outcome, the connection is released and the stored-record buttons
                // stay visible.
                myTrans.Dispose();
                myConnection.Close();
                myConnection.Dispose();
                BTUpdate.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;


            }
        }
        /// <summary>
        /// Stamps the current date and time into vfecha and vhora and fills all parameters of the
        /// insert, patient snapshot and clinical fields alike.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;

            // Used when the birth-date label is empty.
            string vfnac = "01/01/1950";

            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {

                // The label is parsed with the current culture and rewritten as dd/MM/yyyy for
                // comparison with the stored value.
                vfnac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string fnaciSitra = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // A stored value longer than ten characters, such as one carrying a time part, is
                // cut to its first ten.
                if (fnaciSitra.Length > 10)
                {
                    fnaciSitra = fnaciSitra.Substring(0, 10);
                }
                // When the two differ, the stored birth date from USUAHOSP wins over the label.
                if (!vfnac.Equals(fnaciSitra))
                {
                    vfnac = fnaciSitra;
                }
            }

            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // Clearing first lets the same command object be reused without duplicate parameter
            // names.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vfnac);
            Vcomand.Parameters.Add("PETIPOIDENT", identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", tipousua.Text);
            Vcomand.Parameters.Add("PESEDEATENCION", sedatencion.Text);
            Vcomand.Parameters.Add("PEDIRECCION", direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", telefono.Text); 
            Vcomand.Parameters.Add("PEPROFID", vprofid);

            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }

            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString()); 
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);

            /////////////////////////parte especifica
            Vcomand.Parameters.Add("PROCEDIMIENTO", improcedimiento.Html.ToString());
            Vcomand.Parameters.Add("ENFERMEDAD_ACT", enfermedadact.Html.ToString());
            Vcomand.Parameters.Add("ANTECEDENTES", antecedentes.Html.ToString());
            Vcomand.Parameters.Add("EXAMENFIS", exfisico.Html.ToString());
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("ISC", indsupcorporal.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("TENDIASTOLICA", presardiastolica.Text);
            Vcomand.Parameters.Add("TENSISTOLICA", presarsistolica.Text);
            Vcomand.Parameters.Add("CUADROHEMATICO", cuadrohematico.Text);
            Vcomand.Parameters.Add("DHL", dhl.Text);
            Vcomand.Parameters.Add("PSA", psa.Text);
            Vcomand.Parameters.Add("TESTORENA", testorena.Text);
            Vcomand.Parameters.Add("FA", fa.Text);
            Vcomand.Parameters.Add("BUN", bun.Text);
            Vcomand.Parameters.Add("CREATININA", creatinina.Text);
            Vcomand.Parameters.Add("DEPCREATININA", depcreatinina.Text);
            Vcomand.Parameters.Add("ESTADOTRATAMIENTO", estadotratamiento.Text);
            // An empty next-dose date is sent as null rather than an empty string.
            if (fechaproxdosis.Text.ToString()!="") { 
                Vcomand.Parameters.Add("FECHAPROXDOSIS", fechaproxdosis.Text.ToString());
            } else {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", null);
            }
            Vcomand.Parameters.Add("DOSIS", dosis.Text);
            Vcomand.Parameters.Add("ESTADOTEXT", estadotext.Html.ToString());
            Vcomand.Parameters.Add("TIPODOSIS", tipodosis.Text);
        }

        /// <summary>
        /// Fills the parameters of the update SQL: the record id as HISTORIAID plus the clinical
        /// fields, read from the same controls as in CrudCommandMaster.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();

            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);//para la tabla RADIO223
            
            Vcomand.Parameters.Add("PROCEDIMIENTO", improcedimiento.Html.ToString());
            Vcomand.Parameters.Add("ENFERMEDAD_ACT", enfermedadact.Html.ToString());
            Vcomand.Parameters.Add("ANTECEDENTES", antecedentes.Html.ToString());
            Vcomand.Parameters.Add("EXAMENFIS", exfisico.Html.ToString());
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("ISC", indsupcorporal.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("TENDIASTOLICA", presardiastolica.Text);
            Vcomand.Parameters.Add("TENSISTOLICA", presarsistolica.Text);
            Vcomand.Parameters.Add("CUADROHEMATICO", cuadrohematico.Text);
            Vcomand.Parameters.Add("DHL", dhl.Text);
            Vcomand.Parameters.Add("PSA", psa.Text);
            Vcomand.Parameters.Add("TESTORENA", testorena.Text);
            Vcomand.Parameters.Add("FA", fa.Text);
            Vcomand.Parameters.Add("BUN", bun.Text);
            Vcomand.Parameters.Add("CREATININA", creatinina.Text);
            Vcomand.Parameters.Add("DEPCREATININA", depcreatinina.Text);
            Vcomand.Parameters.Add("ESTADOTRATAMIENTO", estadotratamiento.Text);
            if (fechaproxdosis.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", fechaproxdosis.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", null);
            }
            Vcomand.Parameters.Add("DOSIS", dosis.Text);
            Vcomand.Parameters.Add("ESTADOTEXT", estadotext.Html.ToString());
            Vcomand.Parameters.Add("TIPODOSIS", tipodosis.Text); 
        }

        /// <summary>
        /// Checks the print permission, logs the print and redirects to the report page for this
        /// record.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            // verifica el permiso

            string usr = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Printing uses permission code 'PS4'; ADMIN is allowed even without a matching row.
            int existe_permiso = Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + TextoSql(usr) + "' and d.codigo='PS4'")) > 0 ? 1 : usr == "ADMIN" ? 1 : 0;

            if (existe_permiso == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') </script>", false);
                return;
            }

           
            // The log entry is written before the redirect ends the request.
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);

            // The report receives the same history, master, patient and contract values this page
            // was opened with.
            Response.Redirect("Reporte/ReportesRadio223.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
        }

        protected void BtnCopiar_Click(object sender, EventArgs e)
        {

        }

        protected void BtnVerGrafico1_Click(object sender, EventArgs e)
        {

        }

        protected void BtnVerGrafico2_Click(object sender, EventArgs e)
        {

        }

        protected void GridDiagExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
        }

        protected void GridDiagExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
            vInsertgrid = true;
        }
        private void PopulateNewValues()
        {
        }
        private void ProcessItem(DevExpress.Web.LayoutItemBase item)
        {
            DevExpress.Web.LayoutItem layoutItem = item as DevExpress.Web.LayoutItem;
            if (layoutItem != null)
            {
                DevExpress.Web.ASPxEditBase editor = layoutItem.GetNestedControl() as DevExpress.Web.ASPxEditBase;
                if (editor != null)
                {
                    newValues[layoutItem.FieldName] = editor.Value;
                }
            }
        }


        /// <summary>
        /// Supplies the history id to the diagnostic-exams grid query; a new, unsaved record binds
        /// null.
        /// </summary>
        protected void FBDataDiagExamenes_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                // Undated rows are stamped before the grid reads them, so they show the time of
                // this load.
                FechaHCDiagExamenes();
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
                // After a grid insert in this request, ActOpinionYplan runs once and the flag is
                // cleared so later selects skip it.
                if (vInsertgrid)
                {
                    ActOpinionYplan();
                    vInsertgrid = false;
                }
            }
        }
        /// <summary>
        /// New grid rows are attached to the current history id.
        /// </summary>
        protected void FBDataDiagExamenes_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }
        /// <summary>
        /// Gives every HCDIAGEXAMENES row of this history whose FECHA and HORA are both null the
        /// current date as MM/dd/yyyy and the current time as HH:mm, for example "14:07".
        /// </summary>
        private void FechaHCDiagExamenes()
        {
            string date = DateTime.Now.ToString("MM/dd/yyyy");
            string hour = DateTime.Now.ToString("HH:mm");
            DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT HCDIAGEXAID from HCDIAGEXAMENES where HISTORIAID=" + VHistoriaid + " and FECHA is null and HORA is null ");
            foreach (DataRow row in dt.Rows)
            {
                // Each row is updated in its own try, so one failing update is ignored and the
                // rest are still stamped.
                try
                {
                    string s1 = row["HCDIAGEXAID"].ToString();
                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("UPDATE HCDIAGEXAMENES SET FECHA='" + date + "',HORA='" + hour + "'  WHERE HCDIAGEXAID=" + s1);
                }
                catch (Exception ex) { }
            }
        }

        //Grilla examenes
        protected void GridExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues2 = e.NewValues;
            PopulateNewValues2();
        }
        protected void GridExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues2 = e.NewValues;
            PopulateNewValues2();
        }
        private void PopulateNewValues2()
        {
        }
        private void ProcessItem2(DevExpress.Web.LayoutItemBase item)
        {
            DevExpress.Web.LayoutItem layoutItem = item as DevExpress.Web.LayoutItem;
            if (layoutItem != null)
            {
                DevExpress.Web.ASPxEditBase editor = layoutItem.GetNestedControl() as DevExpress.Web.ASPxEditBase;
                if (editor != null)
                {
                    newValues2[layoutItem.FieldName] = editor.Value;
                }
            }
        }
        /// <summary>
        /// Same pattern as the diagnostic-exams grid: null for a new record, otherwise stamp
        /// undated rows and then bind the history id.
        /// </summary>
        protected void FBDataExamenes_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                FechaHCExamenes();
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
            }
        }
        /// <summary>
        /// New exam rows are attached to the current history id.
        /// </summary>
        protected void FBDataExamenes_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }
        /// <summary>
        /// Same stamping as FechaHCDiagExamenes, applied to HCEXAMENES rows keyed by HCEXAID.
        /// </summary>
        private void FechaHCExamenes()
        {
            string date = DateTime.Now.ToString("MM/dd/yyyy");
            string hour = DateTime.Now.ToString("HH:mm");
            DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT HCEXAID from HCEXAMENES where HISTORIAID=" + VHistoriaid + " and FECHA is null and HORA is null ");
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    string s1 = row["HCEXAID"].ToString();
                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("UPDATE HCEXAMENES SET FECHA='" + date + "',HORA='" + hour + "'  WHERE HCEXAID=" + s1);
                }
                catch (Exception ex) { }
            }
        }

        private void ActOpinionYplan()
        {
        }

        /// <summary>
        /// Switching dose type moves to that dose's record: an existing one opens in stored-record
        /// mode, otherwise a new form opens.
        /// </summary>
        protected void Dosis_SelectedIndexChanged(object sender, EventArgs e) {
            ASPxComboBox O1 = (ASPxComboBox)sender;
            // Finds the patient's TIPO '2' record for the chosen dose type; "" when there is none.
            string VHID = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT RADIO223ID FROM RADIO223 WHERE TIPODOSIS='" + TextoSql(O1.Text) + "' AND TIPO='2' AND USUAHOSID=" + vIdPaciente);
            if (VHID != "")
            {
                // The chosen dose type is passed through Session so the next load shows it in the
                // combo, then that load clears it.
                Session["vtipodosis"] = O1.Text;
                // The redirect fixes vtipohc to 1 and master to 2, which selects Main.Master, and
                // leaves contract and appointment empty.
                Response.Redirect("~/Historia/WFRadio2.aspx?vtipohc=1&&histoid=" + VHID + "&&master=2&&getid=" + vIdPaciente + "&&contaid=&&citaid=");
                
            }else {
                Session["vtipodosis"] = O1.Text;
                // histoid=N opens a new form for this dose type; the Session value preselects it
                // in the combo.
                Response.Redirect("~/Historia/WFRadio2.aspx?vtipohc=1&&histoid=N&&master=2&&getid=" + vIdPaciente + "&&contaid=&&citaid=");
                
            }
        }
    }
}
