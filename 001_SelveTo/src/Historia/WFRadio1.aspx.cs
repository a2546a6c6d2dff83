/*
 * Shows and saves one type '1' RADIO223 record for one patient, either starting a new record
 * (histoid "N") or opening an existing one by id. Page_PreInit copies the query string into fields
 * and picks the master page. Page_Load then points every data source at the session's Firebird
 * connection and loads either patient demographics, joined with the patient's latest earlier type
 * '1' record, or the stored record itself. Save, update and print each check a user-permission
 * count first; save inserts in a transaction and redirects to the new id, and update runs a log
 * command and then an UPDATE in one transaction. The exam grids' Selecting events date-stamp
 * undated rows of the current record and bind its id.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Linq.Expressions;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;
using System.Data.SqlClient;
using DevExpress.Data;

namespace SelveTo.Historia
{
    public class WFRadio1 : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the NewValues dictionary of the diagnosis/exam grid's last row insert or update,
        /// so ProcessItem can write editor values into it during the same request.
        /// </summary>
        OrderedDictionary newValues;
        /// <summary>
        /// Same role as newValues, but for the exam grid handled by
        /// GridExamenes_RowUpdating/RowInserting and ProcessItem2.
        /// </summary>
        OrderedDictionary newValues2;
        /// <summary>
        /// Every field below lives for a single request, because ASP.NET builds a new page instance
        /// per request; Page_PreInit refills the query-string fields each time, and Page_Load or
        /// the click handlers fill the rest.
        /// </summary>
        string vIdPaciente;
        string vprofid;
        /// <summary>
        /// Either the literal "N" for a new record or a RADIO223ID; Page_Load, the save redirect
        /// and the grid data-source events all branch on it.
        /// </summary>
        string VHistoriaid;
        string vContaid;
        string vCitaid;
        string url;
        string vmaster;
        /// <summary>
        /// Set together with vhora by CrudCommandMaster and read right after by BTGuardar_Click1 to
        /// find the row it just inserted, so both must come from the same call.
        /// </summary>
        DateTime vfecha;
        DateTime vhora;
        string vtipedad = "Años";
        /// <summary>
        /// Age-unit code written to the DMA column: "1" years, "2" months, "3" days, worked out in
        /// Page_Load from the tipoedad label; stays "" when the label has any other text.
        /// </summary>
        string vdma = "";
        string vTipohistoId = "";
        /// <summary>
        /// Reset to false on every Page_Load and set true only by GridDiagExamenes_RowInserting, so
        /// FBDataDiagExamenes_Selecting can tell whether a diagnosis row was inserted in this
        /// request.
        /// </summary>
        bool vInsertgrid;

        protected System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected DevExpress.Web.ASPxCallback ASPxCallback1;
        protected DevExpress.Web.ASPxFormLayout GVHistoclinica;
        protected DevExpress.Web.ASPxLabel nombre;
        protected DevExpress.Web.ASPxLabel histoclica;
        protected DevExpress.Web.ASPxLabel sexo;
        protected DevExpress.Web.ASPxLabel fecnaci;
        protected DevExpress.Web.ASPxLabel edad;
        protected DevExpress.Web.ASPxLabel tipoedad;
        protected DevExpress.Web.ASPxLabel identipo;
        protected DevExpress.Web.ASPxLabel numerodoc;
        protected DevExpress.Web.ASPxLabel direccion;
        protected DevExpress.Web.ASPxLabel ciudad;
        protected DevExpress.Web.ASPxLabel telefono;
        protected DevExpress.Web.ASPxLabel entidad;
        protected DevExpress.Web.ASPxLabel lbContrato;
        protected DevExpress.Web.ASPxLabel tipoafilia;
        protected DevExpress.Web.ASPxLabel tipousua;
        protected DevExpress.Web.ASPxLabel anulada;
        protected DevExpress.Web.ASPxLabel Titulo;
        protected DevExpress.Web.ASPxLabel fecatencion;
        protected DevExpress.Web.ASPxLabel sedatencion;
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor improcedimiento;
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor enfermedadact;
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor antecedentes;
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor exfisico;
        protected DevExpress.Web.ASPxSpinEdit peso;
        protected DevExpress.Web.ASPxSpinEdit talla;
        protected DevExpress.Web.ASPxTextBox indsupcorporal;
        protected DevExpress.Web.ASPxSpinEdit frecardiaca;
        protected DevExpress.Web.ASPxSpinEdit frecrespiratoria;
        protected DevExpress.Web.ASPxSpinEdit temperatura;
        protected DevExpress.Web.ASPxSpinEdit presardiastolica;
        protected DevExpress.Web.ASPxSpinEdit presarsistolica;
        protected DevExpress.Web.ASPxCheckBox chktactorax;
        protected DevExpress.Web.ASPxDateEdit fechatactorax;
        protected DevExpress.Web.ASPxTextBox resultadotactorax;
        protected DevExpress.Web.ASPxCheckBox chktactabdomen;
        protected DevExpress.Web.ASPxDateEdit fechatactabdomen;
        protected DevExpress.Web.ASPxTextBox resultadotactabdomen;
        protected DevExpress.Web.ASPxCheckBox chkgrammaosea;
        protected DevExpress.Web.ASPxDateEdit fechagrammaosea;
        protected DevExpress.Web.ASPxTextBox resultadogrammaosea;
        protected DevExpress.Web.ASPxTextBox cuadrohematico;
        protected DevExpress.Web.ASPxTextBox dhl;
        protected DevExpress.Web.ASPxTextBox psa;
        protected DevExpress.Web.ASPxTextBox testorena;
        protected DevExpress.Web.ASPxTextBox fa;
        protected DevExpress.Web.ASPxTextBox bun;
        protected DevExpress.Web.ASPxTextBox creatinina;
        protected DevExpress.Web.ASPxTextBox depcreatinina;
        protected DevExpress.Web.ASPxComboBox estadotratamiento;
        protected DevExpress.Web.ASPxDateEdit fechaproxdosis;
        protected DevExpress.Web.ASPxSpinEdit dosis;
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor estadotext;
        protected DevExpress.Web.ASPxButton BTGuardar;
        protected DevExpress.Web.ASPxButton BTUpdate;
        protected DevExpress.Web.ASPxButton BtnImprimir;
        protected System.Web.UI.WebControls.Label lBerror;
        protected DevExpress.Web.ASPxLoadingPanel LoadingPanel;
        protected System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource4;
        protected System.Web.UI.WebControls.SqlDataSource FBDataDiagExamenes;
        protected System.Web.UI.WebControls.SqlDataSource FBDataHCDiag;
        protected System.Web.UI.WebControls.SqlDataSource FBDataHCExa;
        protected System.Web.UI.WebControls.SqlDataSource FBDataExamenes;
        protected System.Web.UI.WebControls.SqlDataSource FBDataHCExa2;

        /// <summary>
        /// Turns a value into a number literal for SQL text. It returns the parsed long as text, or
        /// the word NULL when parsing fails. Examples: "42" gives "42", "-3" gives "-3", " 7 "
        /// gives "7" because the default integer style allows surrounding spaces, and "12a", "" or
        /// null give "NULL". A WHERE clause such as "USUAHOSID=NULL" never evaluates true in SQL,
        /// so a bad id matches no rows and does not break the statement.
        /// </summary>
        private static string ValorNumerico(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "NULL";
        }

        /// <summary>
        /// Runs in PreInit because ASP.NET only lets MasterPageFile be changed at this stage. If
        /// the "master" parameter is missing, none of the id fields are read, and Page_Load then
        /// skips all data setup because vmaster stays null.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (Session["IdUsu"] != null)
            {
                // Applies the DevExpress theme saved as a per-user variable under "TEMA" plus the
                // session user id, so every control on the page renders with that user's theme.
                DevExpress.Web.ASPxWebControl.GlobalTheme = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]);
            }
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects the Edita master and any other value selects Main. Page_Load casts
                // this.Master to the matching type, so the two checks must stay in step.
                if (vmaster == "1")
                {
                    MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    MasterPageFile = "~/Main.Master";
                }

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
               
                if ((Request.QueryString["getid"] != null))
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // An empty contaid or citaid is treated like a missing one, leaving the field
                // null. Page_Load's contract lookup checks for both null and "".
                if ((Request.QueryString["contaid"] != null) && (Request.QueryString["contaid"] != ""))
                {
                    vContaid = Request.QueryString["contaid"];
                }
                if ((Request.QueryString["citaid"] != null) && (Request.QueryString["citaid"] != ""))
                {
                    vCitaid = Request.QueryString["citaid"];
                }
            }
        }
        /// <summary>
        /// Page_Load runs before the button click handlers on a postback. That is why the
        /// new-record branch below runs again on each postback and refills values such as vdma,
        /// sedatencion and the entity, which CrudCommandMaster later reads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            vInsertgrid = false;
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Radio 223 1 dosis";
                // First-request checks only: the session check and the route check for this
                // patient and history type run before anything is bound. Later postbacks instead
                // pass the patient, contract and appointment ids to the master page.
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
               
            }
            else if (vmaster != "1")
            {
                // On postbacks the master page also gets the patient, contract and appointment
                // ids. The cast matches the master chosen in Page_PreInit from vmaster.
                MainMaster masterPageName = (MainMaster)this.Master;
                masterPageName.IDusuario = vIdPaciente;
                masterPageName.Contratoid = vContaid;
                masterPageName.IDCita = vCitaid;
            }
            else
            {
                Edita masterPageName = (Edita)this.Master;
                masterPageName.IDusuario = vIdPaciente;
                masterPageName.Contratoid = vContaid;
                masterPageName.IDCita = vCitaid;
            }
            // All data-source setup depends on vmaster being set, which happens only when the
            // query string had a "master" parameter.
            if (vmaster != null)
            {
                
                
                // Every exam, diagnosis and generic data source is given the same connection
                // string from Session["TNSBD_Conexion"] and the Firebird provider. Only the lookup
                // sources get their SELECT here; FBDataSource1 gets its query further down.
                FBDataHCExa2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataHCExa2.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";
                FBDataHCExa.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataHCExa.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";
                FBDataHCDiag.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCDiag.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataHCDiag.SelectCommand = "SELECT DIAGID DIAGNOSTICOID , CODIGO, DESCRIPCION FROM DIAGNOSTICO";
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
                // The branch-list source is built from session configuration values (server and
                // database path) rather than TNSBD_Conexion, so it can point at a different
                // database than the clinical data.
                FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
                FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

                // "N" means a new record. Save is shown while update, print and the voided label
                // are hidden, and the header shows the current time and the user's point of care.
                if (VHistoriaid == "N")
                {
                    BTUpdate.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;
                    vfecha = System.DateTime.Now;
                    
                    fecatencion.Text = vfecha.ToString("F");
                    // Reads the default professional id, stored as a user variable named
                    // "GHPROFDEF" plus the user id. CrudCommandMaster reads it again before
                    // saving.
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                   
                    ArrayList responsable;
                    responsable = (ArrayList)(Cache["Responsable" + vIdPaciente]);

                    // The contract label is filled from the first source that yields something:
                    // the contaid from the query string, then the id of the patient's current
                    // contract, then the name of the first current contract, and otherwise it is
                    // left empty.
                    if (((vContaid != null) && (vContaid != "")))
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string codcontravigente = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (codcontravigente != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(codcontravigente);
                        }
                        else
                        {
                            string descrcontravigente = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (descrcontravigente != "")
                            {
                                lbContrato.Text = descrcontravigente;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }
                    string vcrearradio1dosis = "";
                    string vcampos="";
                    string vtabla = "";
                    string vcriterio = "";
                    // Finds the newest earlier type '1' record of this patient. An empty result
                    // means there is none, and decides which columns and join get spliced into the
                    // patient query below.
                    vcrearradio1dosis = TNSBD.ZALTEMEX_QValor("SELECT MAX(RADIO223ID) FROM RADIO223 WHERE TIPO='1' AND USUAHOSID=" + ValorNumerico(vIdPaciente));
                    // With an earlier record, vcampos adds its clinical and demographic columns
                    // under alias HR, vtabla adds RADIO223 HR to the FROM list, and vcriterio
                    // limits HR to that one id. The form then opens with the previous record's
                    // values.
                    if ((vcrearradio1dosis != ""))
                    {
                        vcampos = ", HR.PROCEDIMIENTO, HR.ENFERMEDAD_ACT, HR.ANTECEDENTES, HR.EXAMENFIS, HR.PESO, HR.TALLA, HR.FRECCARDIACA, HR.FRECRESP, HR.TEMPERATURA, HR.TENDIASTOLICA, HR.TENSISTOLICA,HR.TACTORAX, HR.FECHATACTORAX, HR.RESULTADOTACTORAX, HR.TACTABDOMEN, HR.FECHATACTABDOMEN, HR.RESULTADOTACTABDOMEN,HR.GRAMMAOSEA, HR.FECHAGRAMMAOSEA, HR.RESULTADOGRAMMAOSEA, HR.CUADROHEMATICO,HR.DHL, HR.PSA, HR.TESTORENA, HR.FA, HR.BUN, HR.CREATININA, HR.DEPCREATININA, HR.ESTADOTRATAMIENTO, HR.FECHAPROXDOSIS, HR.DOSIS, HR.USUAHOSID, HR.FECHA, HR.HORA, HR.CONSECUTIVO, HR.PROFID, HR.EDAD,HR.DMA, HR.NOMBRE, HR.GENERO, HR.FECHANAC, HR.TIPOIDENT, HR.NUMIDENTIDAD, HR.ENTIDAD, HR.TIPOUSUARIO, HR.SEDEATENCION, HR.DIRECCION, HR.CIUDAD, HR.TELEFONOS, HR.USUARIO, HR.RESPONSABLE, HR.PARENTESCO, HR.IMPRESO, HR.ISC, HR.ESTADOTEXT ";
                        vtabla = ", RADIO223 HR ";
                        vcriterio = " AND HR.RADIO223ID=" + vcrearradio1dosis;
                    }
                    else
                    {
                        // Without an earlier record, only a placeholder EXAMENFIS column is added
                        // and no table or criterion, so the query reads USUAHOSP and municipio
                        // alone.
                        vcampos = ", 'NO APLICA ' EXAMENFIS ";
                        vtabla = " ";
                        vcriterio = " ";
                    }

                     string campos="";
                      campos = "";
                     
                    string consultar;
                    // The contract and branch labels are embedded as quoted string literals with
                    // single quotes doubled, so they must be filled before this line. The nested
                    // IIFs work out EDAD and TIPOEDAD from FECHANAC against today's date. In the
                    // same calendar year and month the result is a day count ('Dias'). In the same
                    // year with a later month, born day 10 of month 2 and checked on day 20 of
                    // month 5 gives 3 'Meses'. From two calendar years apart, the result is whole
                    // years ('Años'), minus one when the birthday is still ahead.
                    consultar = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'|| EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' EVOLUCION,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + campos + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " + vcampos + " FROM USUAHOSP U  left join municipio m on(m.munid=u.munid) "
                            + vtabla 
                            + " WHERE U.USUAHOSID=" + ValorNumerico(vIdPaciente) + vcriterio;
                    // FBDataSource1 feeds the GVHistoclinica form layout. Setting its query on
                    // every request keeps postbacks bound to the same query.
                    FBDataSource1.SelectCommand = consultar;

                    // Binding and editor filling happen only on the first request, so values typed
                    // by the user are not overwritten on postback.
                    if (!IsPostBack)
                    {
                        this.GVHistoclinica.DataBind();
                        // With no earlier record, the five rich-text editors start as "NO APLICA".
                        // Otherwise only the procedure editor is loaded, with a single-column
                        // lookup from the earlier record.
                        if (String.IsNullOrEmpty(vcrearradio1dosis))
                        {
                            improcedimiento.Html = "NO APLICA";
                            enfermedadact.Html = "NO APLICA";
                            antecedentes.Html = "NO APLICA";
                            exfisico.Html = "NO APLICA";
                            estadotext.Html = "NO APLICA";
                        }
                        else
                        {
                            improcedimiento.Html = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vcrearradio1dosis, "RADIO223", "RADIO223ID", "PROCEDIMIENTO");
                        }                        
                    }

                    // The entity comes from the shared helper for this patient and contract. If
                    // that returns "", the entity linked directly to the patient in USUAHOSP is
                    // used.
                    string vrentfinal = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (vrentfinal != "")
                    {
                        entidad.Text = vrentfinal;
                    }
                    else
                    {
                        entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + ValorNumerico(vIdPaciente));
                    }                                        

                    // Maps the bound age unit to the DMA code. "Años" and "Año" both give "1",
                    // because the age query returns the singular form at exactly one year. The
                    // existing-record query maps '3' and '2' back and treats everything else as
                    // years.
                    vtipedad = tipoedad.Text.Trim();
                    if ((vtipedad == "Años"))
                    { vdma = "1"; }
                    if ((vtipedad == "Año"))
                    { vdma = "1"; }
                    if ((vtipedad == "Meses"))
                    { vdma = "2"; }
                    if ((vtipedad == "Dias"))
                    { vdma = "3"; }

                    // Only today's date, with no time. CrudCommandMaster later replaces this with
                    // the real save time.
                    vfecha = System.DateTime.Today;
                }
                else
                {
                    // Existing record: loads it by RADIO223ID, limited to TIPO '1' and joined to
                    // PROFESIONAL. FECHA comes back as day/month/year plus the HORA text, and that
                    // string is what the edit-permission check below receives.
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    FBDataSource1.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID,  H.PROCEDIMIENTO, H.ENFERMEDAD_ACT, H.ANTECEDENTES, H.EXAMENFIS, H.PESO, H.TALLA, H.ISC, H.FRECCARDIACA, H.FRECRESP,   H.TEMPERATURA, H.TENDIASTOLICA, H.TENSISTOLICA, H.TACTORAX, H.FECHATACTORAX, H.RESULTADOTACTORAX, H.TACTABDOMEN,   H.FECHATACTABDOMEN, H.RESULTADOTACTABDOMEN, H.GRAMMAOSEA, H.FECHAGRAMMAOSEA, H.RESULTADOGRAMMAOSEA, H.CUADROHEMATICO,  H.DHL, H.PSA, H.TESTORENA, H.FA, H.BUN, H.CREATININA, H.DEPCREATININA, H.ESTADOTRATAMIENTO, H.FECHAPROXDOSIS,  H.DOSIS, H.ESTADOTEXT,  H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA, H.HORA, H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,  H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION, H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,H.PROFID,H.USUARIO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO  from radio223 H INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  where H.TIPO='1' AND H.RADIO223ID=" + ValorNumerico(VHistoriaid);
                    if (!IsPostBack)
                    {
                        this.GVHistoclinica.DataBind();
                        // The same SELECT is run a second time into a DataTable, because the HTML
                        // editors are filled directly from its columns rather than through data
                        // binding.
                        DataTable ldr2 = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                        // The loop expects at most one row. With zero rows the editors stay
                        // untouched and BTUpdate keeps whatever visibility it had.
                        for (int i = 0; i < ldr2.Rows.Count; i++)
                        {
                            improcedimiento.Html = ldr2.Rows[i]["PROCEDIMIENTO"].ToString();
                            enfermedadact.Html = ldr2.Rows[i]["ENFERMEDAD_ACT"].ToString();
                            antecedentes.Html = ldr2.Rows[i]["ANTECEDENTES"].ToString();
                            exfisico.Html = ldr2.Rows[i]["EXAMENFIS"].ToString();
                            estadotext.Html = ldr2.Rows[i]["ESTADOTEXT"].ToString();
                            // If the stored record has no city, the patient's current municipality
                            // name is shown instead. An empty lookup result clears the label.
                            if (ldr2.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                String vreciudad = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + ValorNumerico(vIdPaciente));
                                if (vreciudad != "")
                                {
                                    ciudad.Text = vreciudad;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // The update button appears only when the shared rule accepts the
                            // record's formatted date/time and its IMPRESO flag. Otherwise the
                            // record can only be viewed and printed.
                            if (Global_asax.ZALTEMEX_PermiteEditarHC(ldr2.Rows[i]["FECHA"].ToString(), ldr2.Rows[i]["IMPRESO"].ToString()))
                            {
                                BTUpdate.Visible = true;
                            }
                            else
                            {
                                BTUpdate.Visible = false;
                            }
                        }
                    }
                    BTGuardar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Saves a new record. It checks permission, inserts within a transaction, reads back the
        /// new id, creates the digital signature, logs, and then redirects to the same URL with the
        /// new id in place of "N".
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            string sSQL = "";
            string sSQL2 = "";
            String nomusuario = "";

            if (Session["UserId"] != null)
            {
                // The user name is upper-cased to match the stored USUARIOS.NOMBRE and the "ADMIN"
                // comparison. A missing session user becomes "", which matches no user row.
                nomusuario = Session["UserId"].ToString().ToUpper();
            }
            else
            {
                nomusuario = "";
            }

            // Counts the permission rows with code 'PS2' for this user name. Update uses the same
            // code, and print uses 'PS4'.
            string vValidaPermiso = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + nomusuario.Replace("'", "''") + "' and d.codigo='PS2'");

            // Permission is granted when the count is above zero, or when the user name is exactly
            // ADMIN even with no permission rows.
            bool permiso = (Convert.ToInt32(vValidaPermiso) > 0) ? true :
                           nomusuario == "ADMIN" ? true : false;
            if (permiso)
            {                
                // The connection comes from the shared connection-string helper, not from
                // Session["TNSBD_Conexion"]. Both the insert and the id read-back run in this one
                // transaction.
                FbConnection myConnection34 = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection34.Open();
                FbTransaction FBInsert34 = myConnection34.BeginTransaction();

                try
                {
                    // TIPO and TIPODOSIS are written as the literal '1'. Every @name in the VALUES
                    // list must have a matching parameter added by CrudCommandMaster.
                    sSQL = " INSERT INTO radio223 (CONSECUTIVO,PROCEDIMIENTO,ENFERMEDAD_ACT,ANTECEDENTES,EXAMENFIS,PESO,TALLA,ISC,FRECCARDIACA,FRECRESP,TEMPERATURA,TENDIASTOLICA,TENSISTOLICA,  TACTORAX,FECHATACTORAX,RESULTADOTACTORAX,TACTABDOMEN,FECHATACTABDOMEN,RESULTADOTACTABDOMEN,GRAMMAOSEA,FECHAGRAMMAOSEA,RESULTADOGRAMMAOSEA,CUADROHEMATICO,  DHL,PSA,TESTORENA,FA,BUN,CREATININA,DEPCREATININA,ESTADOTRATAMIENTO,FECHAPROXDOSIS,DOSIS,ESTADOTEXT,  USUAHOSID,FECHA,HORA,EDAD,PROFID,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,USUARIO,TIPO,TIPODOSIS)  VALUES  (@PECONSECUTIVO,@PROCEDIMIENTO,@ENFERMEDAD_ACT,@ANTECEDENTES,@EXAMENFIS,@PESO,@TALLA,@ISC,@FRECCARDIACA,@FRECRESP,@TEMPERATURA,@TENDIASTOLICA,@TENSISTOLICA, @TACTORAX,@FECHATACTORAX,@RESULTADOTACTORAX,@TACTABDOMEN,@FECHATACTABDOMEN,@RESULTADOTACTABDOMEN,@GRAMMAOSEA,@FECHAGRAMMAOSEA,@RESULTADOGRAMMAOSEA,@CUADROHEMATICO,  @DHL,@PSA,@TESTORENA,@FA,@BUN,@CREATININA,@DEPCREATININA,@ESTADOTRATAMIENTO,@FECHAPROXDOSIS,@DOSIS,@ESTADOTEXT,  @PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEPROFID,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOUSUARIO,@PESEDEATENCION, @PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEUSUARIO,'1','1')";
                    using (FbCommand myFbCommand34 = new FbCommand())
                    {
                        myFbCommand34.Connection = myConnection34;
                        myFbCommand34.Transaction = FBInsert34;
                        // Must run before sSQL2 is built, because it sets vfecha and vhora, which
                        // the read-back query matches on. It also supplies the @PEUSUAHOSID that
                        // sSQL2 reuses on this same command.
                        CrudCommandMaster(myFbCommand34);                       
                        myFbCommand34.CommandText = sSQL;                        
                        myFbCommand34.ExecuteNonQuery();                        
                        // Finds the id just inserted: the highest RADIO223ID for this patient at
                        // exactly the saved date and HH:mm time, grouped by FECHA and HORA.
                        // Because it runs inside the open transaction, it sees the uncommitted
                        // row.
                        sSQL2 = "SELECT max(RADIO223ID) histoid,FECHA,HORA  from radio223 where usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        myFbCommand34.CommandText = sSQL2;
                        // If no row comes back, VHistoriaid stays "N", and the signature and
                        // redirect below then use "N".
                        FbDataReader fdr2 = myFbCommand34.ExecuteReader();
                        if (fdr2.HasRows)
                        {
                            if (fdr2.Read())
                            {
                                VHistoriaid = fdr2["histoid"].ToString();
                            }
                        }
                    }
                    //Aqui el Commit
                    FBInsert34.Commit();
                    // The digital signature is generated only after the commit, for the record id
                    // read back above and the history type from the query string.
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);                    

                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION" + ":" + this.numerodoc.Text.ToString());                    
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('Registro Guardado con Exito.') " + "</script>", false);

                }
                catch (Exception e2)
                {
                    // Any failure in the insert or read-back undoes the whole transaction. The
                    // full exception text is kept in Session["ErrorTNSBD"] together with the
                    // connection value, and the user only sees a generic alert.
                    FBInsert34.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], e2.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') " + "</script>", false);                    
                    // Returning skips the button changes and the redirect, so the page stays on
                    // the new-record form with the user's input.
                    return;
                }
                finally
                {
                    FBInsert34.Dispose();
                    myConnection34.Close();
                    myConnection34.Dispose();                   
                }

                // Runs only after a successful commit. The redirect below reloads the page through
                // Page_Load's existing-record branch.
                BTUpdate.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
                url = Request.Url.ToString();
                // String.Replace changes every "=N" in the URL. The redirect therefore relies on
                // histoid=N being the only query value that starts with N. For example,
                // "histoid=N&master=1" becomes "histoid=57&master=1" when the new id is 57.
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('El usuario logueado no tiene permiso para insertar historias clínicas.') " + "</script>", false);
            }
        }
        /// <summary>
        /// Updates the open record. It checks the same 'PS2' permission as save, then runs the log
        /// command from the shared CrearLog helper and the UPDATE in one transaction.
        /// </summary>
        protected void BTUpdate_Click1(object sender, EventArgs e)
        {
            string nomusuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            string vValidaPermiso = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + nomusuario.Replace("'", "''") + "' and d.codigo='PS2'");
            bool permiso = (Convert.ToInt32(vValidaPermiso) > 0) ? true : nomusuario == "ADMIN" ? true : false;

            if (permiso)
            {
                string sSQL = "";
                // Uses the shared connection-string helper, like save. If this throws, the method
                // exits before the try, so no rollback or button reset happens.
                FbConnection myConnection3 = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection3.Open();
                FbTransaction FBUpdate3 = myConnection3.BeginTransaction();
                // Only the clinical columns are updated. Demographics, date, time and professional
                // keep the values written at insert. Every @name here must be supplied by
                // CrudCommandDetalle.
                sSQL = "update radio223 set PROCEDIMIENTO=@PROCEDIMIENTO,ENFERMEDAD_ACT=@ENFERMEDAD_ACT,ANTECEDENTES=@ANTECEDENTES,EXAMENFIS=@EXAMENFIS,PESO=@PESO, TALLA=@TALLA,ISC=@ISC,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,TEMPERATURA=@TEMPERATURA,TENDIASTOLICA=@TENDIASTOLICA,TENSISTOLICA=@TENSISTOLICA,  TACTORAX=@TACTORAX,FECHATACTORAX=@FECHATACTORAX,RESULTADOTACTORAX=@RESULTADOTACTORAX,TACTABDOMEN=@TACTABDOMEN,FECHATACTABDOMEN=@FECHATACTABDOMEN,RESULTADOTACTABDOMEN=@RESULTADOTACTABDOMEN, GRAMMAOSEA=@GRAMMAOSEA,FECHAGRAMMAOSEA=@FECHAGRAMMAOSEA,RESULTADOGRAMMAOSEA=@RESULTADOGRAMMAOSEA,CUADROHEMATICO=@CUADROHEMATICO,  DHL=@DHL,PSA=@PSA,TESTORENA=@TESTORENA,FA=@FA,BUN=@BUN,CREATININA=@CREATININA,DEPCREATININA=@DEPCREATININA,ESTADOTRATAMIENTO=@ESTADOTRATAMIENTO,FECHAPROXDOSIS=@FECHAPROXDOSIS, DOSIS=@DOSIS,ESTADOTEXT=@ESTADOTEXT  where RADIO223ID=@HISTORIAID";
                try
                {
                    using (FbCommand myFbCommand12 = new FbCommand())
                    {
                        myFbCommand12.Connection = myConnection3;
                        myFbCommand12.Transaction = FBUpdate3;
                        // The log statement runs first, while the command still has no parameters,
                        // so it must not need any. It is in the same transaction, so a failed
                        // UPDATE also rolls the log entry back.
                        myFbCommand12.CommandText = Global_asax.CrearLog(VHistoriaid);
                        myFbCommand12.ExecuteNonQuery();                       
                        // Parameters.Clear inside CrudCommandDetalle must come after the log
                        // statement has run and before the UPDATE text is set.
                        CrudCommandDetalle(myFbCommand12);
                        myFbCommand12.CommandText = sSQL;
                        myFbCommand12.ExecuteNonQuery();
                        myFbCommand12.Dispose();
                    }
                    // After the commit, the signature is regenerated and the change is logged as
                    // type "INS" with the "SE MODIFICA" text.
                    FBUpdate3.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);                   
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('Registro Actualizado con Exito.') " + "</script>", false);
                }
                catch (Exception e2)
                {
                    // On failure both the log statement and the update are rolled back. The error
                    // details go to Session["ErrorTNSBD"] and the user gets a generic alert.
                    FBUpdate3.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], e2.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') " + "</script>", false);
                }
                finally
                {
                    // The buttons are reset whether the update succeeded or failed, so the page
                    // always stays in edit mode afterwards.
                    FBUpdate3.Dispose();
                    myConnection3.Close();
                    myConnection3.Dispose();                    
                    BTUpdate.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('El usuario logueado no tiene permiso para editar historias clínicas.') " + "</script>", false);
            }
        }

        /// <summary>
        /// Fills every parameter the INSERT uses, reading from the form controls and page fields.
        /// It also sets vfecha and vhora, which the caller depends on, so it must run before the
        /// read-back query is built.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // FECHA gets today's date, and HORA gets the current time formatted as HH:mm below.
            // Seconds are dropped, which is why the read-back query matches on HH:mm.
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            // Default birth date sent when the birth-date label is empty.
            String vrefechanac = "01/01/1950";

            // When the label has text, it must parse as a date in the server culture. The value
            // finally sent is always the first 10 characters of the patient's stored FECHANAC,
            // because a mismatch with the reformatted label is replaced by the stored value.
            if ((fecnaci.Text != null) && (!fecnaci.Text.Equals("")))
            {
                vrefechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string feBD = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // Cuts the stored value to 10 characters, dropping any time part, so it can be
                // compared with the dd/MM/yyyy text.
                if (feBD.Length > 10) {
                    feBD = feBD.Substring(0, 10);
                }
                if (!vrefechanac.Equals(feBD)) {
                    vrefechanac = feBD;
                }
            }

            // The professional id is read again from the user variable rather than reusing the one
            // read in Page_Load, so the saved PROFID follows the current setting.
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // Clearing first lets the same command object be reused without duplicate parameter
            // names.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vrefechanac); 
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
            // A null vContaid is also not equal to "", so it goes to this branch and passes null
            // as well.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Reads the session user id directly, so saving needs a session user.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());                       
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);

            // Rich-text fields are saved as the editors' HTML markup. Numeric and vital-sign
            // fields are saved as the controls' text, as the provider receives it.
            Vcomand.Parameters.Add("PROCEDIMIENTO", this.improcedimiento.Html.ToString());
            Vcomand.Parameters.Add("ENFERMEDAD_ACT", this.enfermedadact.Html.ToString());
            Vcomand.Parameters.Add("ANTECEDENTES", this.antecedentes.Html.ToString());
            Vcomand.Parameters.Add("EXAMENFIS", this.exfisico.Html.ToString());
            Vcomand.Parameters.Add("PESO", this.peso.Text);
            Vcomand.Parameters.Add("TALLA", this.talla.Text);            
            Vcomand.Parameters.Add("ISC", this.indsupcorporal.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", this.frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", this.frecrespiratoria.Text);
            Vcomand.Parameters.Add("TEMPERATURA", this.temperatura.Text);
            Vcomand.Parameters.Add("TENDIASTOLICA", this.presardiastolica.Text);
            Vcomand.Parameters.Add("TENSISTOLICA", this.presarsistolica.Text);
            // Each checkbox whose value is null is stored as "N". Otherwise its value is stored as
            // trimmed text. The same rule is used in CrudCommandDetalle.
            if (this.chktactabdomen.Value != null)
            {
                Vcomand.Parameters.Add("TACTABDOMEN", this.chktactabdomen.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("TACTABDOMEN", "N");
            }
            // An empty date text is sent as a null parameter rather than an empty string, so the
            // date column gets no value. This applies to the other exam dates and the next-dose
            // date too.
            if (this.fechatactabdomen.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHATACTABDOMEN", this.fechatactabdomen.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHATACTABDOMEN", null);
            }
            Vcomand.Parameters.Add("RESULTADOTACTABDOMEN", this.resultadotactabdomen.Text);
            if (this.chktactorax.Value != null)
            {
                Vcomand.Parameters.Add("TACTORAX", this.chktactorax.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("TACTORAX", "N");
            }
            if (this.fechatactorax.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHATACTORAX", this.fechatactorax.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHATACTORAX", null);
            }
            Vcomand.Parameters.Add("RESULTADOTACTORAX", this.resultadotactorax.Text);
            if (this.chkgrammaosea.Value != null)
            {
                Vcomand.Parameters.Add("GRAMMAOSEA", this.chkgrammaosea.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("GRAMMAOSEA", "N");
            }
            if (this.fechagrammaosea.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAGRAMMAOSEA", this.fechagrammaosea.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAGRAMMAOSEA", null);
            }
            Vcomand.Parameters.Add("RESULTADOGRAMMAOSEA", this.resultadogrammaosea.Text);
            Vcomand.Parameters.Add("CUADROHEMATICO", this.cuadrohematico.Text);
            Vcomand.Parameters.Add("DHL", this.dhl.Text);
            Vcomand.Parameters.Add("PSA", this.psa.Text);
            Vcomand.Parameters.Add("TESTORENA", this.testorena.Text);
            Vcomand.Parameters.Add("FA", this.fa.Text);
            Vcomand.Parameters.Add("BUN", this.bun.Text);
            Vcomand.Parameters.Add("CREATININA", this.creatinina.Text);
            Vcomand.Parameters.Add("DEPCREATININA", this.depcreatinina.Text);
            // The treatment state is stored as the combo box's displayed text.
            Vcomand.Parameters.Add("ESTADOTRATAMIENTO", this.estadotratamiento.Text);
            if (this.fechaproxdosis.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", this.fechaproxdosis.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", null);
            }
            Vcomand.Parameters.Add("DOSIS", this.dosis.Text);
            Vcomand.Parameters.Add("ESTADOTEXT", this.estadotext.Html.ToString());                 
        }
        /// <summary>
        /// Fills the parameters of the UPDATE in BTUpdate_Click1. The clinical fields use the same
        /// rules as CrudCommandMaster, and HISTORIAID selects the row. It sets no date or time
        /// fields.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            // VHistoriaid here is the id from the query string, because an update is only
            // reachable after the page was opened or redirected with a real id.
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("PROCEDIMIENTO", this.improcedimiento.Html.ToString());
            Vcomand.Parameters.Add("ENFERMEDAD_ACT", this.enfermedadact.Html.ToString());
            Vcomand.Parameters.Add("ANTECEDENTES", this.antecedentes.Html.ToString());
            Vcomand.Parameters.Add("EXAMENFIS", this.exfisico.Html.ToString());
            Vcomand.Parameters.Add("PESO", this.peso.Text);
            Vcomand.Parameters.Add("TALLA", this.talla.Text);
            Vcomand.Parameters.Add("ISC", this.indsupcorporal.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", this.frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", this.frecrespiratoria.Text);
            Vcomand.Parameters.Add("TEMPERATURA", this.temperatura.Text);
            Vcomand.Parameters.Add("TENDIASTOLICA", this.presardiastolica.Text);
            Vcomand.Parameters.Add("TENSISTOLICA", this.presarsistolica.Text);
            if (this.chktactabdomen.Value != null)
            {
                Vcomand.Parameters.Add("TACTABDOMEN", this.chktactabdomen.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("TACTABDOMEN", "N");
            }
            if (this.fechatactabdomen.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHATACTABDOMEN", this.fechatactabdomen.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHATACTABDOMEN", null);
            }
            Vcomand.Parameters.Add("RESULTADOTACTABDOMEN", this.resultadotactabdomen.Text);
            if (this.chktactorax.Value != null)
            {
                Vcomand.Parameters.Add("TACTORAX", this.chktactorax.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("TACTORAX", "N");
            }
            if (this.fechatactorax.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHATACTORAX", this.fechatactorax.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHATACTORAX", null);
            }
            Vcomand.Parameters.Add("RESULTADOTACTORAX", this.resultadotactorax.Text);
            if (this.chkgrammaosea.Value != null)
            {
                Vcomand.Parameters.Add("GRAMMAOSEA", this.chkgrammaosea.Value.ToString().Trim());
            }
            else
            {
                Vcomand.Parameters.Add("GRAMMAOSEA", "N");
            }
            if (this.fechagrammaosea.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAGRAMMAOSEA", this.fechagrammaosea.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAGRAMMAOSEA", null);
            }
            Vcomand.Parameters.Add("RESULTADOGRAMMAOSEA", this.resultadogrammaosea.Text);
            Vcomand.Parameters.Add("CUADROHEMATICO", this.cuadrohematico.Text);
            Vcomand.Parameters.Add("DHL", this.dhl.Text);
            Vcomand.Parameters.Add("PSA", this.psa.Text);
            Vcomand.Parameters.Add("TESTORENA", this.testorena.Text);
            Vcomand.Parameters.Add("FA", this.fa.Text);
            Vcomand.Parameters.Add("BUN", this.bun.Text);
            Vcomand.Parameters.Add("CREATININA", this.creatinina.Text);
            Vcomand.Parameters.Add("DEPCREATININA", this.depcreatinina.Text);
            Vcomand.Parameters.Add("ESTADOTRATAMIENTO", this.estadotratamiento.Text);
            if (this.fechaproxdosis.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", this.fechaproxdosis.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPROXDOSIS", null);
            }
            Vcomand.Parameters.Add("DOSIS", this.dosis.Text);          
            Vcomand.Parameters.Add("ESTADOTEXT", this.estadotext.Html.ToString());
        }

        /// <summary>
        /// Checks the 'PS4' permission (or ADMIN), writes an "IMP" log entry, and sends the user to
        /// the report page with the record, master, patient and contract ids.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string nomusuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            string vValidaPermiso = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + nomusuario.Replace("'", "''") + "' and d.codigo='PS4'");
            bool permiso = (Convert.ToInt32(vValidaPermiso) > 0) ? true : nomusuario == "ADMIN" ? true : false;

            if (permiso)
            {
                ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text.ToString());
                // Response.Redirect ends this request, so nothing after it in the permitted branch
                // runs.
                Response.Redirect("Reporte/ReportesRadio223.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> " + "alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') " + "</script>", false);
            }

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
        /// <summary>
        /// Keeps the grid's new-values dictionary in newValues so ProcessItem can fill it with
        /// editor values during this row update.
        /// </summary>
        protected void GridDiagExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();            
        }

        /// <summary>
        /// Besides capturing the values, this marks that a diagnosis row was inserted, so the next
        /// FBDataDiagExamenes_Selecting in this request calls ActOpinionYplan once.
        /// </summary>
        protected void GridDiagExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
            vInsertgrid = true;
        }

        void PopulateNewValues()
        {
        }

        /// <summary>
        /// Copies a single form-layout editor value into newValues under the item's FieldName.
        /// Items that are not LayoutItem, or that hold no ASPxEditBase editor, are ignored.
        /// newValues must already be set by a grid event.
        /// </summary>
        void ProcessItem(DevExpress.Web.LayoutItemBase item)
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
        /// For a new record ("N") the grid is queried with a null record id and nothing is
        /// date-stamped. Otherwise undated rows get a date first, then the query is bound to this
        /// record id.
        /// </summary>
        protected void FBDataDiagExamenes_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
                return;
            }
            // Runs before binding, so rows added without a date show up already stamped in this
            // select.
            FechaHCDiagExamenes();
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;

            // The flag is cleared after use, so a second select in the same request does not
            // repeat ActOpinionYplan.
            if (vInsertgrid)
            {
                ActOpinionYplan();
                vInsertgrid = false;
            }
        }

        protected void FBDataDiagExamenes_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Stamps each HCDIAGEXAMENES row of the current record that has neither FECHA nor HORA
        /// with the current date (MM/dd/yyyy) and time (HH:mm). A non-numeric VHistoriaid turns
        /// into NULL and matches no rows.
        /// </summary>
        private void FechaHCDiagExamenes()
        {
            // Date and time are taken once, so every row stamped in this call gets the same
            // values.
            String f = DateTime.Now.ToString("MM/dd/yyyy");
            String h = DateTime.Now.ToString("HH:mm");

            DataTable ldr = TNSBD.ZALTEMEX_QTConsulta("SELECT HCDIAGEXAID from HCDIAGEXAMENES where HISTORIAID=" + ValorNumerico(VHistoriaid) + " and FECHA is null and HORA is null ");
            foreach (DataRow dk in ldr.Rows)
            {
                // Each row is updated on its own and any exception is swallowed, so one failed
                // update does not stop the rest of the loop.
                try
                {
                    String vhcdiagexaid = dk["HCDIAGEXAID"].ToString();

                    TNSBD.ZALTEMEX_QComando("UPDATE HCDIAGEXAMENES SET FECHA='" + f + "',HORA='" + h + "'  WHERE HCDIAGEXAID=" + vhcdiagexaid);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Keeps the exam grid's new-values dictionary in newValues2 for ProcessItem2 during a row
        /// update.
        /// </summary>
        protected void GridExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues2 = e.NewValues;
            PopulateNewValues2();
        }

        /// <summary>
        /// Same capture as RowUpdating, for inserted exam rows; unlike the diagnosis grid, no flag
        /// is set.
        /// </summary>
        protected void GridExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues2 = e.NewValues;
            PopulateNewValues2();
        }

        void PopulateNewValues2()
        {
        }

        /// <summary>
        /// Same as ProcessItem, but writes into newValues2, which must already be set by an
        /// exam-grid event.
        /// </summary>
        void ProcessItem2(DevExpress.Web.LayoutItemBase item)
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
        /// Mirrors FBDataDiagExamenes_Selecting for the exam grid: a null id for a new record,
        /// otherwise undated HCEXAMENES rows are stamped and the current id is bound.
        /// </summary>
        protected void FBDataExamenes_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
                return;
            }
            FechaHCExamenes();
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        protected void FBDataExamenes_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Same date-stamping as FechaHCDiagExamenes, applied to HCEXAMENES rows of the current
        /// record that have no FECHA and no HORA.
        /// </summary>
        private void FechaHCExamenes()
        {
            String f = DateTime.Now.ToString("MM/dd/yyyy");
            String h = DateTime.Now.ToString("HH:mm");

            // ValorNumerico keeps a non-numeric id from breaking the query; it then matches
            // nothing and no row is updated.
            DataTable ldr = TNSBD.ZALTEMEX_QTConsulta("SELECT HCEXAID from HCEXAMENES where HISTORIAID=" + ValorNumerico(VHistoriaid) + " and FECHA is null and HORA is null ");
            foreach (DataRow dk in ldr.Rows)
            {
                try
                {
                    String vhcdiagexaid = dk["HCEXAID"].ToString();

                    TNSBD.ZALTEMEX_QComando("UPDATE HCEXAMENES SET FECHA='" + f + "',HORA='" + h + "'  WHERE HCEXAID=" + vhcdiagexaid);
                }
                catch (Exception)
                {
                }
            }
        }

        private void ActOpinionYplan()
        {
        }
    }
}
