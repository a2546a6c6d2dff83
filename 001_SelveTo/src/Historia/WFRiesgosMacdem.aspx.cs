/*
 * Drives a page that records a child's fall-risk assessment, in two modes chosen by the "histoid"
 * query value. Page_PreInit reads the ids from the query string into fields, picks the master page
 * and checks the session. Page_Load then either loads a saved record read-only or prefills a new
 * one from the patient's data. On a postback, Page_Load runs again before the click handler, so
 * the fields it fills (contract, visit id, age unit, professional) are what the handlers save.
 * BtnGuardar_Click and BtnUpdate_Click use CrudCommandMaster and CrudCommandDetalle to fill the
 * SQL parameters and compute the score, and BtnImprimir_Click marks the record printed before
 * opening the report.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
    public partial class WFRiesgosMacdem : System.Web.UI.Page
    {
        //variables de uso local---------
        private string vIdPaciente;
        /// <summary>
        /// Each request builds a new page instance, so none of these fields survive a postback.
        /// Page_PreInit refills them from the query string every time, and Page_Load or the CRUD
        /// helpers fill the rest before a click handler reads them.
        /// </summary>
        private string vprofid;
        /// <summary>
        /// Holds "N" while the record is new. BtnGuardar_Click replaces it with the generated
        /// HISTORIAID once the header insert has run, and the detail row and the redirect URL
        /// depend on that value.
        /// </summary>
        private string VHistoriaid;
        private string vTipohistoId;
        private string vContaid;
        private string vCitaid;
        /// <summary>
        /// Age unit code written to DMA: "1" for "Años", "2" for "Meses", "3" for "Dias". It stays
        /// empty when the age label holds none of these three texts.
        /// </summary>
        private string vdma = "";
        private string vtipedad = "Años";
        private string url;
        private string vmaster;
        /// <summary>
        /// Set to the current moment in creation mode, for display and for the RIPCONSUL date
        /// filter. CrudCommandMaster resets it to today's date, and that value feeds the lookup of
        /// the inserted HISTORIAID.
        /// </summary>
        private DateTime vfecha;
        /// <summary>
        /// Set only in CrudCommandMaster. Its "HH:mm" text is both written to HORA and used to find
        /// the inserted row again, so the two must match to the minute.
        /// </summary>
        private DateTime vhora;
        /// <summary>
        /// Stays null when Page_Load finds no matching RIPCONSUL row, and is then passed to
        /// PERIPCID as null.
        /// </summary>
        private string Vripid;
        /// <summary>
        /// Risk score computed by CrudCommandDetalle and copied onto the patient's RESCAIDAMACDEM
        /// afterwards. It holds 0 until CrudCommandDetalle has run in this request.
        /// </summary>
        private int vresultado;

        // Acepta solo identificadores numericos para armar las consultas.
        private static string SoloNumerico(string valor)
        {
            // Returns the value unchanged when it is null, empty or parses as a long, and "0"
            // otherwise. For example, "123" stays "123", "12a" becomes "0", and "" stays "", so an
            // empty id still reaches the SQL text as empty.
            long numero;
            return valor == null || valor == "" || long.TryParse(valor, out numero) ? valor : "0";
        }

        /// <summary>
        /// Runs before the master page is applied, which is the only point where MasterPageFile may
        /// still be changed.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            // Without a "master" parameter no id is read. Every id field then stays null, and
            // Page_Load skips all of its data loading.
            if (Request.QueryString["master"] != null)
            {
                //Recuperando parametros recibidos desde WFPanelProcesos
                vmaster = Request.QueryString["master"];
                // "1" selects the editing master; any other value selects the main one. Page_Load
                // casts this.Master by the same test, so both places must agree.
                if (vmaster == "1")
                { MasterPageFile = "~/Edita.Master"; } //se toma la edicion de la historia
                else
                { MasterPageFile = "~/Main.Master"; }
                vTipohistoId = SoloNumerico(Request.QueryString["vtipohc"]);
                // "N" is let through before the numeric filter, because SoloNumerico would
                // otherwise turn it into "0" and the page would treat a new record as an existing
                // one.
                VHistoriaid = Request.QueryString["histoid"] == "N" ? "N" : SoloNumerico(Request.QueryString["histoid"]);
                if (Request.QueryString["getid"] != null)
                { vIdPaciente = SoloNumerico(Request.QueryString["getid"]); }
                // These two values are kept only when non-empty, so an empty parameter leaves the
                // field null. They are copied as given, without the numeric filter.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                { vContaid = Request.QueryString["contaid"]; }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                { vCitaid = Request.QueryString["citaid"]; }
            }
            // The session and route checks run only on the first request; postbacks from the
            // buttons skip them.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Riesgos Caídas de Macdem";
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both data sources use the connection string held in the session. ToString throws if
            // the session no longer holds it.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // Unlike the two sources above, this one builds its own connection string from the
            // server, database path and password values kept in the session.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "SELECT CODIGO, NOMBRE SEDEATENCION FROM EMPRESAS";

            // Passes the patient, contract and appointment ids to whichever master page
            // Page_PreInit picked. The cast matches the same "1" test used there.
            if (vmaster != "1")
            {//  si ingresa por el Panel de Procesos NO pasa por aqui
                MainMaster Master1 = (MainMaster)this.Master;
                Master1.IDusuario = vIdPaciente;
                Master1.Contratoid = vContaid;
                Master1.IDCita = vCitaid;
            }
            else
            {
                Edita Master1 = (Edita)this.Master;
                Master1.IDusuario = vIdPaciente;
                Master1.Contratoid = vContaid;
                Master1.IDCita = vCitaid;
            }

            Titulo.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "DESCRIP");

            // All data loading below requires the "master" parameter; without it the page only
            // shows its title.
            if (vmaster != null)
            {
                if (VHistoriaid != "N")
                {      //Consulta en modo lectura
                    // The date is built as "dd/MM/yyyy HH:mm" by zero-padding single-digit days
                    // and months. The subquery labels the patient's stored score: null counts as
                    // 0, 0–1 gives "Bajo Riesgo", 2–3 "Mediano Riesgo", 4–6 "Alto Riesgo", and
                    // anything else an empty string. The inner joins to PROFESIONAL and HCRIESGOS
                    // return no row when either one is missing.
                    FBDataMaster.SelectCommand = @"SELECT H.CONSECUTIVO,H.USUAHOSID , iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFID,H.CONTAID,H.USUARIO,P.NOMBRE PROFESIONAL,S.DESCRIPCION, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, H.PROFADIC, H.FECHAPS, H.DIAGID, H.DIAGID1, H.DIAGID2, H.DIAGID3,  HR.*,  (SELECT IIF(COALESCE(RESCAIDAMACDEM, 0) >= 0 AND COALESCE(RESCAIDAMACDEM, 0) <= 1, COALESCE(RESCAIDAMACDEM, 0) || ' - Bajo Riesgo',    IIF(RESCAIDAMACDEM >= 2 AND RESCAIDAMACDEM <=3, RESCAIDAMACDEM || ' - Mediano Riesgo',     IIF(RESCAIDAMACDEM >= 4 AND RESCAIDAMACDEM <=6, RESCAIDAMACDEM || ' - Alto Riesgo','')  ))    FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAMACDEM  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  FROM HISTOCLINICA H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID)  LEFT JOIN SERVICIO S ON (R.SERVICIOID=S.SERVICIOID)  LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID)  INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  INNER JOIN HCRIESGOS HR ON (H.HISTORIAID=HR.HISTORIAID)  WHERE H.HISTORIAID=" + VHistoriaid;
                    // Binding and the row loop run only on the first request. On postbacks the
                    // controls keep their posted values, while the button visibility set below is
                    // applied on every request.
                    if (!IsPostBack)
                    {
                        try
                        { GVHistoclinica.DataBind(); }
                        catch (Exception ex)
                        {
                            // A bind failure is only stored in the session for later display.
                            // Execution goes on to query the same SQL again below.
                            System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex.ToString());
                        }
                        // Runs the same SELECT again to get the raw columns. Filtering by
                        // HISTORIAID normally yields one row; if there are several, the last row
                        // processed sets each label.
                        DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // This value is overwritten after the loop by the same edit check, so
                            // the later assignment decides what the user finally sees.
                            BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dt.Rows[i]["fecha"]  //Valida x tiempo
                            .ToString(), dt.Rows[i]["IMPRESO"].ToString());  //Valida impresion
                            // Asigna el contrato al que fue relacionado la hc.
                            if (dt.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string vContratoVigente = "";
                                vContratoVigente = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (vContratoVigente != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(vContratoVigente);
                                }
                                else
                                {
                                    string vPrimerContratoVigente = "";
                                    vPrimerContratoVigente = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (vPrimerContratoVigente != "")
                                    { lbContrato.Text = vPrimerContratoVigente; }
                                    else { lbContrato.Text = ""; }
                                }
                            }
                            // Si la Ciudad no vien informada tomarla de la parametrizacion del paciente
                            if (dt.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string vCiudad = "";
                                vCiudad = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor(@"SELECT M.NOMBRE FROM USUAHOSP U LEFT JOIN MUNICIPIO M ON (U.MUNID=M.MUNID) WHERE U.USUAHOSID=" + vIdPaciente);
                                if (vCiudad != "")
                                { ciudad.Text = vCiudad; }
                                else { ciudad.Text = ""; }
                            }
                            //Valida si la historia clinica fue anulada.
                            if (dt.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else { anulada.ClientVisible = true; anulada.Text = "HISTORIA ANULADA: " + dt.Rows[i]["FECANULADO"].ToString(); }

                            // The saved score is labelled here with a two-band rule: 0, 1 or 2
                            // read as low risk and any other text as high risk. For example,
                            // RESULTADO 3 shows "3 - Riesgo Alto".
                            if (dt.Rows[i]["RESULTADO"].ToString() == "0" || dt.Rows[i]["RESULTADO"].ToString() == "1" || dt.Rows[i]["RESULTADO"].ToString() == "2")
                            { Resultados.Text = dt.Rows[i]["RESULTADO"].ToString() + " - Riesgo Bajo"; }
                            else { Resultados.Text = dt.Rows[i]["RESULTADO"].ToString() + " - Riesgo Alto"; }

                            // The barrier notes are stored as HTML and loaded back into the editor
                            // as they are.
                            barrera.Html = dt.Rows[i]["BARRERA"].ToString();

                        }
                    }
                    // Botones
                    BtnGuardar.Visible = false;
                    BtnUpdate.Visible = true;
                    BtnImprimir.Visible = true;
                    // Verifica el tiempo Transcurrido desde la atencion
                    string vfechahc;
                    // Unlike the main query, this date string does not zero-pad the day. The edit
                    // check therefore receives a text such as "d/MM/yyyy HH:mm".
                    vfechahc = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + VHistoriaid);
                    // valida el impreso y la fecha de ATENCION de la HC.
                    BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vfechahc
                        , ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                    // Ends Page_Load in read mode so that none of the creation-mode prefill below
                    // runs.
                    return;
                }
                else
                {  //consulta en modo creacion
                        // Creation mode: the timestamp shown here is for display and for today's
                        // RIPCONSUL filter; the saved FECHA and HORA are taken again in
                        // CrudCommandMaster.
                        vfecha = DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    // oculta el mensaje de historia anulada.
                    anulada.ClientVisible = false;
                    //Datos de la profesional
                    vprofid = (String)ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    //Lee el nombre de la empresa en donde se genera la historia
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                    //Carga el contrato si ya habia sido seleccionado
                    if (vContaid != null && vContaid != "")
                    { lbContrato.Text = Global_asax.DescripContrato(vContaid); }
                    else
                    {
                        // Asigna el ultimo contrato activo a las atenciones de CAPITA.
                        string vContratoVigente = "";
                        vContratoVigente = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vContratoVigente != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(vContratoVigente);
                        }
                        else
                        {
                            string vPrimerContratoVigente = "";
                            vPrimerContratoVigente = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vPrimerContratoVigente != "")
                            {
                                lbContrato.Text = vPrimerContratoVigente;
                            }
                            else { lbContrato.Text = ""; }
                        }
                    }

                    // Trae el diagnostico según el ultimo diagnostico de la consulta, cirugia,impfiltroven o maracapaso
                    string vvalor, vcampo;
                    vvalor = ""; vcampo = "";
                    // Looks at the patient's histories from the highest HISTORIAID down. It takes
                    // the first non-null DIAGID across the evolution, arteriography, filter and
                    // pacemaker tables, then the header itself. Because of the left joins one
                    // history can yield several rows, and FIRST 1 keeps only the top one.
                    vvalor = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor(@"SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID  WHERE H.USUAHOSID=" + vIdPaciente + @" ORDER BY H.HISTORIAID DESC ");

                    // The diagnosis id is added as a literal extra column named DIAGID. When
                    // nothing was found the column is left out entirely.
                    if (vvalor != "")
                    { vcampo = " , " + vvalor + " DIAGID "; }
                    //Trae datos del paciente seleccionado en la pagina PacienteSecretaria
                    FBDataMaster.SelectCommand = @" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' MOTIVOCONSULTA,'NO APLICA' NENFERMEDAD,'NO APLICA' OTROSHISTOCARDIO,'NO APLICA' ANTECEDENTES1,'NO APLICA' NREVISION,'NO APLICA' EXAMENFIS, IIF(U.TIPOUSUA=0,'CONTRIBUTIVO',IIF(U.TIPOUSUA=1,'SUBSIDIADO',IIF(U.TIPOUSUA=2,'VINCULADO',IIF(U.TIPOUSUA=3,'PARTICULAR',IIF(U.TIPOUSUA=4,'OTROS', IIF(U.TIPOUSUA=5,'DESPLAZADO AFIL. REG. CONT.',IIF(U.TIPOUSUA=6,'DESPLAZADO AFIL. REG. SUB.',IIF(U.TIPOUSUA=7,'DESPLAZADO NO ASEGURADO','')))))))) TIPOUSUA, IIF(U.TIPOAFILIA='C','COTIZANTE',IIF(U.TIPOAFILIA='B','BENEFICIARIO',IIF(U.TIPOAFILIA='A','ADICIONAL',IIF(U.TIPOAFILIA='F','CABEZA FAMILIA',IIF(U.TIPOAFILIA='O','OTRO MIEMBRO',''))))) TIPOAFILIA, IIF(U.ESTADOCIVIL=0,'SOLTERO',IIF(U.ESTADOCIVIL=1,'CASADO',IIF(U.ESTADOCIVIL=2,'UNION LIBRE',IIF(U.ESTADOCIVIL=3,'VIUDO',IIF(U.ESTADOCIVIL=4,'SEPARADO',''))))) ESTADOCIVIL ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE IS NULL OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE IS NULL OR U.PADRE='',IIF(U.MADRE IS NULL ,'',U.PARENT2),U.PARENT1) PARENTESCO  , M.NOMBRE CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + vcampo + ", (IIF(COALESCE(U.RESCAIDAMACDEM, 0) >= 0 AND COALESCE(U.RESCAIDAMACDEM, 0) <= 1, COALESCE(U.RESCAIDAMACDEM, 0) || ' - Bajo Riesgo',    IIF(U.RESCAIDAMACDEM >= 2 AND U.RESCAIDAMACDEM <=3, U.RESCAIDAMACDEM || ' - Mediano Riesgo',     IIF(U.RESCAIDAMACDEM >= 4 AND U.RESCAIDAMACDEM <=6, U.RESCAIDAMACDEM || ' - Alto Riesgo','')  )) ) RESCAIDAMACDEM  FROM USUAHOSP U  LEFT JOIN MUNICIPIO M ON(M.MUNID=U.MUNID)  WHERE U.USUAHOSID=" + vIdPaciente;

                    // Binding only on the first request keeps the values posted back, and that is
                    // what CrudCommandMaster later writes.
                    if (!IsPostBack)
                    { GVHistoclinica.DataBind(); }

                    //Recupera el contrato al cual estaba relacionada la atencion.
                    if (vContaid == null || vContaid == "")
                    {
                        string vContratoVigente = "";
                        vContratoVigente = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vContratoVigente != "")
                        { vContaid = vContratoVigente; }
                        else { vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente); }
                    }
                    //Recupera la entidad que va a prestar los servicios.
                    string vEntidad = "";
                    // The entity tied to the patient and contract takes priority. The patient's
                    // own ENTID entity is used only when that lookup returns empty.
                    vEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (vEntidad != "")
                    {
                        entidad.Text = vEntidad;
                    }
                    else { entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor(@"SELECT E.NOMBRE NOMENT FROM USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) WHERE U.USUAHOSID=" + vIdPaciente); }

                    //Ajuste edad para colocar los dias y meses, segun el caso.
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años") { vdma = "1"; }
                    if (vtipedad == "Meses") { vdma = "2"; }
                    if (vtipedad == "Dias") { vdma = "3"; }
                    //Trae el diagnostico del ripconsul
                    Resultados.Text = "0 - Bajo Riesgo";
                    // Finds today's RIPCONSUL visits for this patient and professional with SUCID
                    // '1', ordered by FECHARIP. The loop leaves Vripid set to the RIPCID of the
                    // last row, the latest one. The inner loop over columns assigns the same value
                    // each time, so it does not change the result.
                    DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT R.RIPCID,R.CODIGO CODIGOR, S.DESCRIPCION DESCRIPCION, (SELECT CODIGO FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) CODDIAG,(SELECT DESCRIPCION FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) DIAGNOSTICO FROM RIPCONSUL R, SERVICIO S, USUAHOSP U   WHERE U.USUAHOSID ='" + vIdPaciente + "' AND R.SERVICIOID = S.SERVICIOID AND R.USUAHOSID = U.USUAHOSID  AND R.FECHACON = '" + vfecha.ToString("MM/dd/yyyy") + "' AND R.PROFID=" + vprofid + " AND R.SUCID = '1'  ORDER BY R.FECHARIP");
                    foreach (DataRow r in dt.Rows)
                    {
                        foreach (var item in dt.Columns)
                        {
                            DataColumn c = (DataColumn)item;
                            Vripid = r["ripcid"].ToString();
                        }
                    }

                    // A new record cannot be updated or printed until it has been saved and
                    // reloaded with its id.
                    BtnUpdate.Visible = false;
                    BtnImprimir.Visible = false;
                }
            }
        }
        /// <summary>
        /// Inserts the header and detail rows in one transaction, then stores the score on the
        /// patient, signs the record and reloads the page in read mode. Fields such as vContaid,
        /// Vripid and vdma were already filled by Page_Load in this same postback.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            String sql = "";
            String sql2 = "";
            //  sql pregunta si el usuario tiene derecho a la opcion PS2 = Creadora de historias
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Permission holds when at least one DEUSUARIOS row links the user name to code PS2,
            // or when the upper-cased user is "ADMIN". With no user in the session the name is
            // empty, and the check fails unless such a row exists.
            if ((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + vusuario.Replace("'", "''") + "'AND D.CODIGO='PS2'")) > 0 ? 1 : vusuario == "ADMIN" ? 1 : 0) != 0)
            {
                // The connection and transaction are released in the finally block on both success
                // and failure.
                FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());

                myConnection.Open();
                FbTransaction myTrans = myConnection.BeginTransaction();
                try
                {
                    //-Inserta el encabezado--------------------
                    sql = "INSERT INTO HISTOCLINICA (" +
                   "CONSECUTIVO," +
                   "USUAHOSID," +
                   "FECHA," +
                   "HORA," +
                   "EDAD," +
                   "DMA," +
                   "NOMBRE," +
                   "GENERO," +
                   "FECHANAC," +
                   "TIPOIDENT," +
                   "NUMIDENTIDAD," +
                   "ENTIDAD," +
                   "TIPOAFILIADO," +
                   "TIPOUSUARIO," +
                   "SEDEATENCION," +
                   "DIRECCION," +
                   "CIUDAD," +
                   "TELEFONOS," +
                   "PROFID," +
                   "CONTAID," +
                   "USUARIO," +
                   "TIPOHISTOCLINICAID," +
                   "RIPCID," +
                   "RESPONSABLE," +
                   "TELRESPONSABLE," +
                   "PARENTESCO," +
                   "PROFADIC," +
                   "FECHAPS," +
                   "DIAGID," +
                   "DIAGID1," +
                   "DIAGID2," +
                   "DIAGID3)" +
                   "VALUES(" +
                   "@PECONSECUTIVO," +
                   "@PEUSUAHOSID," +
                   "@PEFECHA," +
                   "@PEHORA," +
                   "@PEEDAD," +
                   "@PEDMA," +
                   "@PENOMBRE," +
                   "@PEGENERO," +
                   "@PEFECHANAC," +
                   "@PETIPOIDENT," +
                   "@PENUMIDENTIDAD," +
                   "@PEENTIDAD," +
                   "@PETIPOAFILIADO," +
                   "@PETIPOUSUARIO," +
                   "@PESEDEATENCION," +
                   "@PEDIRECCION," +
                   "@PECIUDAD," +
                   "@PETELEFONOS," +
                   "@PEPROFID," +
                   "@PECONTAID," +
                   "@PEUSUARIO," +
                   "@PETIPOHISTOCLINICAID," +
                   "@PERIPCID," +
                   "@RESPONSABLE," +
                   "@TELRESPONSABLE," +
                   "@PARENTESCO," +
                   "@PROFADIC," +
                   "@FECHAPS," +
                   "@DIAGID," +
                   "@DIAGID1," +
                   "@DIAGID2," +
                   "@DIAGID3)";


                    // All statements on this command share the transaction, so the detail insert
                    // and the id lookup can see the uncommitted header row.
                    using (FbCommand mycommand = new FbCommand())
                    {
                        mycommand.Connection = myConnection;
                        mycommand.Transaction = myTrans;

                        //Se asigna todos los parametros del pae
                        CrudCommandMaster(mycommand);

                        // CrudCommandMaster must run before this lookup, because it sets vfecha
                        // and vhora, which the SELECT below uses to find the new row.
                        mycommand.CommandText = sql;
                        mycommand.ExecuteNonQuery();

                        //-Recuperando la historia id del registro insertado-----
                        sql2 = "SELECT MAX(HISTORIAID) HISTOID,FECHA,HORA FROM HISTOCLINICA WHERE TIPOHISTOCLINICAID=" + vTipohistoId + " AND USUAHOSID=" + vIdPaciente + " AND FECHA='" + vfecha.ToString("MM/dd/yyyy") + "' AND HORA='" + vhora.ToString("HH:mm") + "'  GROUP BY 2,3";
                        mycommand.CommandText = sql2;
                        FbDataReader vReg1 = mycommand.ExecuteReader();
                        // When no row comes back, VHistoriaid keeps its query-string value and the
                        // detail insert receives that instead of a real id.
                        if (vReg1.HasRows)
                        {
                            if (vReg1.Read())
                            { VHistoriaid = vReg1["HISTOID"].ToString(); }
                        }

                        //Insertar detalle
                        sql2 = "INSERT INTO HCRIESGOS (HISTORIAID,CAIDAPREV,RESULTADO,BARRERA,RECIENNACIDO,LACTAMENOR,LACTAMAYOR,PREESCOLAR,ESCOLAR,HIPERACTIVIDAD,PROBNEURO,SINDROMECONV,DAORGANICO, OTROS,SINANTEC,COMPROMISO )VALUES ( @HISTORIAID,@CAIDAPREV,@RESULTADO,@BARRERA,@RECIENNACIDO,@LACTAMENOR,@LACTAMAYOR,@PREESCOLAR,@ESCOLAR,@HIPERACTIVIDAD,@PROBNEURO,@SINDROMECONV,@DAORGANICO, @OTROS,@SINANTEC,@COMPROMISO )";

                        //Se asigna todos los parametros del pae detalle
                        CrudCommandDetalle(mycommand);

                        mycommand.CommandText = sql2;
                        mycommand.ExecuteNonQuery();
                        mycommand.Dispose();
                    }

                    // actualizar tabla de usuario con el riesgo de caida de macdem.
                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("UPDATE USUAHOSP SET RESCAIDAMACDEM=" + vresultado + " WHERE USUAHOSID=" + vIdPaciente);

                    myTrans.Commit();
                    // The signature is generated only after the commit succeeds, so it covers the
                    // stored record.
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    //Graba la accion en el log
                    ClassLibraryZALTEMEX.TNSBD.AddLog(
                    "INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // On any failure the header and detail inserts are both rolled back. The
                    // method returns early, so the page stays in creation mode without
                    // redirecting.
                    myTrans.Rollback();
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    myTrans.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                BtnUpdate.Visible = true;
                BtnGuardar.Visible = false;
                BtnImprimir.Visible = true;
                // Every "=N" in the URL becomes "=" plus the new id. For example, "histoid=N"
                // turns into "histoid=123", so the redirect reloads the page in read mode. Any
                // other parameter whose value starts with N is changed the same way.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Insertar Historias Clínicas.') </script>", false); }
        }

        /// <summary>
        /// Saves changes to an existing record. The log entry, the header update and the detail
        /// update are written in one transaction, and the patient's score just before its commit.
        /// </summary>
        protected void BtnUpdate_Click(object sender, EventArgs e)
        {
            String sql2 = "";
            //  sql pregunta si el usuario tiene derecho a la opcion PS2 = Creadora de historias
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if ((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + vusuario.Replace("'", "''") + "' AND D.CODIGO='PS2'")) > 0 ? 1 : vusuario == "ADMIN" ? 1 : 0) != 0)
            {
                //-verifica si la historia ya fue impresa para no sobreescribirla
                if (Global_asax.ZALTEMEX_PermiteEditarHC(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA")
                , ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")) == true)
                {

                    {
                        FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());

                        myConnection.Open();
                        FbTransaction myTrans = myConnection.BeginTransaction();
                        sql2 = "UPDATE HCRIESGOS " +
                            "SET CAIDAPREV=@CAIDAPREV, RESULTADO=@RESULTADO,BARRERA=@BARRERA,RECIENNACIDO=@RECIENNACIDO," +
                            "LACTAMENOR=@LACTAMENOR,LACTAMAYOR=@LACTAMAYOR, PREESCOLAR=@PREESCOLAR,ESCOLAR=@ESCOLAR,HIPERACTIVIDAD=@HIPERACTIVIDAD,PROBNEURO=@PROBNEURO, " +
                            "SINDROMECONV=@SINDROMECONV,DAORGANICO=@DAORGANICO,OTROS=@OTROS,SINANTEC=@SINANTEC,COMPROMISO=@COMPROMISO WHERE HISTORIAID=@HISTORIAID";
                        try
                        {
                            using (FbCommand mycommand = new FbCommand())
                            {
                                mycommand.Connection = myConnection;
                                mycommand.Transaction = myTrans;
                                //guarda el log de la actualizacion
                                mycommand.CommandText = Global_asax.CrearLog(VHistoriaid);
                                mycommand.ExecuteNonQuery();
                                CrudCommandMaster(mycommand);
                                mycommand.CommandText = "UPDATE HISTOCLINICA SET SEDEATENCION=@PESEDEATENCION, PROFADIC=@PROFADIC, DIAGID=@DIAGID,DIAGID1=@DIAGID1,DIAGID2=@DIAGID2,DIAGID3=@DIAGID3, FECHAPS=@FECHAPS WHERE HISTORIAID=" + VHistoriaid;
                                mycommand.ExecuteNonQuery();
                                //Se asigna todos los parametros
                                CrudCommandDetalle(mycommand);

                                mycommand.CommandText = sql2;
                                mycommand.ExecuteNonQuery();
                            }
                            // actualizar tabla de usuario con el riesgo de caida de macdem.
                            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("UPDATE USUAHOSP SET RESCAIDAMACDEM=" + vresultado + " WHERE USUAHOSID=" + vIdPaciente);

                            myTrans.Commit();
                            Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                            //Graba la accion en el log
                            ClassLibraryZALTEMEX.TNSBD.AddLog(
                            "INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                        }
                        catch (Exception ex)
                        {
                            myTrans.Rollback();
                            System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                            // The finally block still runs after this return. The redirect below
                            // is reached only on success.
                            return;
                        }
                        finally
                        {
                            myTrans.Dispose();
                            myConnection.Close();
                            myConnection.Dispose();

                            BtnUpdate.Visible = true;
                            BtnGuardar.Visible = false;
                            BtnImprimir.Visible = true;
                        }
                    } Response.Redirect(Request.Url.ToString());
                }
                else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false); }
            }
            else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Editar Historias Clínicas.') </script>", false); }
        }

        /// <summary>
        /// Fills the header parameters from the labels and page fields. As a side effect it stamps
        /// vfecha with today's date and vhora with the current time, and BtnGuardar_Click relies on
        /// both to find the inserted row.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            vprofid = (String)ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            String vfechanac;
            // A fixed birth date is used when the label is empty.
            vfechanac = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // The label date is parsed with the server culture and formatted "dd/MM/yyyy". It
                // is then compared with the first ten characters of the patient's stored FECHANAC,
                // and the stored value wins whenever they differ.
                vfechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                // corrige la fecha de nacimiento
                String vFechaNacUsuaHosp = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (vFechaNacUsuaHosp.Length > 10)
                {
                    vFechaNacUsuaHosp = vFechaNacUsuaHosp.Substring(0, 10);
                }
                if (!vfechanac.Equals(vFechaNacUsuaHosp))
                {
                    //la fecha es diferente a la que esta en BDD, se cambia por la fecha guardada
                    vfechanac = vFechaNacUsuaHosp;
                }
            }


            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // FECHA uses the culture's short date pattern, while HORA keeps only hours and
            // minutes. The lookup after the insert compares against these same two values.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vfechanac);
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
            // An empty contract is passed as null; a null vContaid also ends in a null parameter,
            // through the branch above.
            if (vContaid != "")
            { Vcomand.Parameters.Add("PECONTAID", vContaid); }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("DIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("DIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("DIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty FECHAPS editor is stored as null instead of an empty string.
            if (FechaPS.Text.ToString()!="" )
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());

            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);

            }


        }

        /// <summary>
        /// Binds the detail parameters and computes the score. Any control whose value is null is
        /// stored as "N", and otherwise its trimmed value is stored.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {

            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("RECIENNACIDO", ChkRecienNacido.Value != null ? ChkRecienNacido.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("LACTAMENOR", ChkLactMenor.Value != null ? ChkLactMenor.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("LACTAMAYOR", ChkLactMayor.Value != null ? ChkLactMayor.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("PREESCOLAR", ChkPreescolar.Value != null ? ChkPreescolar.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("ESCOLAR", ChkEscolar.Value != null ? ChkEscolar.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("CAIDAPREV", cmbcaidaprev.Value != null ? cmbcaidaprev.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("HIPERACTIVIDAD", ChkHiperactividad.Value != null ? ChkHiperactividad.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("PROBNEURO", ChkProbNeuro.Value != null ? ChkProbNeuro.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("SINDROMECONV", ChkSindromeConv.Value != null ? ChkSindromeConv.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("DAORGANICO", ChkDaOrganico.Value != null ? ChkDaOrganico.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("OTROS", ChkOtros.Value != null ? ChkOtros.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("SINANTEC", ChkSinAntec.Value != null ? ChkSinAntec.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("COMPROMISO", CmbCompromiso.Value != null ? CmbCompromiso.Value.ToString().Trim() : "N");

           // The same flags are read again into locals only for the scoring below.
           string vrecien=ChkRecienNacido.Value != null ? ChkRecienNacido.Value.ToString().Trim() : "N";
            string vlacmenor= ChkLactMenor.Value != null ? ChkLactMenor.Value.ToString().Trim() : "N";
            string vlacmayor=ChkLactMayor.Value != null ? ChkLactMayor.Value.ToString().Trim() : "N";
            string vpreescolar= ChkPreescolar.Value != null ? ChkPreescolar.Value.ToString().Trim() : "N";
            string vescol= ChkEscolar.Value != null ? ChkEscolar.Value.ToString().Trim() : "N";
            string vhiper=ChkHiperactividad.Value != null ? ChkHiperactividad.Value.ToString().Trim() : "N";
            string vproblema= ChkProbNeuro.Value != null ? ChkProbNeuro.Value.ToString().Trim() : "N";
            string vsindrome = ChkSindromeConv.Value != null ? ChkSindromeConv.Value.ToString().Trim() : "N";
            string vdaorg=ChkDaOrganico.Value != null ? ChkDaOrganico.Value.ToString().Trim() : "N";
            string votros= ChkOtros.Value != null ? ChkOtros.Value.ToString().Trim() : "N";
            string vsinantec= ChkSinAntec.Value != null ? ChkSinAntec.Value.ToString().Trim() : "N";

            // The score counts risk flags whose value is exactly "S". COMPROMISO is stored but not
            // scored. For example, recién nacido and hiperactividad marked "S" with everything
            // else "N" gives 2.
            int vsuma = 0;
            if( (cmbcaidaprev.Value != null ? cmbcaidaprev.Value.ToString().Trim() : "N")=="S")
            { vsuma = vsuma+1; }
            if( vrecien =="S")
            {
                vsuma = vsuma + 1;
            }
            if( vlacmenor=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vlacmayor=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vpreescolar=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vescol=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vhiper=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vproblema=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vsindrome=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vdaorg=="S")
            {
                vsuma = vsuma + 1;
            }
            if( votros=="S")
            {
                vsuma = vsuma + 1;
            }
            if( vsinantec=="S")
            {
                vsuma = vsuma + 1;
            }
            //--- calcular el resultado

            vresultado = vsuma;
            // RESULTADO gets the integer score. BARRERA is added last, carrying the editor's HTML
            // as it stands.
            Vcomand.Parameters.Add("RESULTADO", vsuma);
            Vcomand.Parameters.Add("BARRERA", barrera.Html.ToString());
        }

        /// <summary>
        /// Requires permission code PS4 or the ADMIN user. It marks the record printed and logs the
        /// action before redirecting to the report page, so both happen even if the report later
        /// fails to open.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            //  sql pregunta si el usuario tiene derecho a la opcion PS4 = Usuario reporte
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if ((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + vusuario.Replace("'", "''") + "' AND D.CODIGO='PS4'")) > 0 ? 1 : vusuario == "ADMIN" ? 1 : 0) != 0)
            {
                // The stored signature is read before the configuration check, although only the
                // signature branch uses it.
                string VfirmaActual = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FIRMADIG");
                //si al parametrizacion indica que debe se firmada digitalmente se pregunta
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    // se debe verifica la firma digital
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, VfirmaActual))
                    {
                        /*Gestiona la impresión de la nota
                         * Pasa la impresión como: Impreso, Fecha y Hora
                        */
                        Global_asax.AsignarImpreso(VHistoriaid);
                        //Graba la accion en el log
                        ClassLibraryZALTEMEX.TNSBD.AddLog(
                        "IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // The report receives the history, master mode, patient and contract ids,
                        // with each parameter separated by "&&".
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);}
                }
                else
                {
                    /*Gestiona la impresión de la nota
                     * Pasa la impresión como: Impreso, Fecha y Hora
                    */
                    Global_asax.AsignarImpreso(VHistoriaid);
                    //Graba la accion en el log
                    ClassLibraryZALTEMEX.TNSBD.AddLog(
                    "IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    // Once AsignarImpreso has marked the record, the edit check that reads IMPRESO
                    // decides whether the Actualizar button stays available on later visits.
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }

            }
            else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Imprimir Historias Clínicas.')</script>", false); }
        }
    }
}
