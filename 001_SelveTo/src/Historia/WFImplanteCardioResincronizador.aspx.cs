/*
 * Records a cardiac pacemaker or resynchronizer implant in a patient's clinical history, as a new
 * entry or as one already stored. Page_PreInit reads the query string to pick the master page and
 * to identify the patient, history type, history id, contract and appointment. Page_Load then
 * takes one of two paths: it loads a stored history for viewing, printing and possibly updating,
 * or it builds a query that prefills patient data for a new entry. BTGuardar_Click inserts the
 * histoclinica header and the HCIMPLANTEMARCAPASO detail in one transaction, signs the record,
 * then reloads the page with the new id. BTActualizar_Click updates the header and then the
 * detail in one transaction, and BtnImprimir_Click checks the signature and opens the
 * report. CrudCommandMaster and CrudCommandDetalle fill the parameter sets for those statements,
 * using fields that Page_Load must set earlier in the same request.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;


namespace SelveTo.Historia {
    public partial class WFImplanteCardioResincronizador : System.Web.UI.Page {

        /// <summary>
        /// Per-request state. The page object is new on every request, postbacks included, so
        /// Page_PreInit rebuilds these fields from the query string each time, and the click
        /// handlers depend on that.
        /// </summary>
        private string vIdPaciente;
        private string vprofid;
        /// <summary>
        /// Holds "N" for a new history and the numeric HISTORIAID otherwise. BTGuardar_Click
        /// overwrites it with the id of the row it just inserted.
        /// </summary>
        private string VHistoriaid; 
        private string vTipohistoId;
        private string vContaid;
        private string vCitaid;
        private string url;
        private string vmaster;
        /// <summary>
        /// Only CrudCommandMaster sets vfecha and vhora for saving. BTGuardar_Click then finds the
        /// inserted header by these same values, so both steps must run in the same request.
        /// </summary>
        DateTime vfecha;
        DateTime vhora;
        /// <summary>
        /// DMA code derived from the age unit: "1" for Años, "2" for Meses, "3" for Dias. It is
        /// computed only on the new-history path and stays "" otherwise.
        /// </summary>
        string vdma = "";
        string vtipedad = "Años";   //Variable Excepcion  

        /// <summary>
        /// MasterPageFile can only be set during PreInit, which is why the query string is read
        /// here rather than in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e) {
            TNSBD.ZALTEMEX_FijarTema();
            // Every other parameter is read only when "master" is present. Without it all ids stay
            // null, and Page_Load skips the form setup at its vmaster check.
            if (Request.QueryString["master"] != null) {
                vmaster = Request.QueryString["master"].ToString();
                if (vmaster == "1") {
                    MasterPageFile = "~/Edita.Master";
                }else{
                    MasterPageFile = "~/Main.Master";
                }
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null) {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // An empty contaid or citaid counts as absent, so the field stays null rather than
                // becoming "".
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "") {
                    vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "") {
                    vCitaid = Request.QueryString["citaid"];
                }                
            } 
        }

        /// <summary>
        /// The first request checks the session and the route for this patient and history type.
        /// Postbacks instead pass the patient, contract and appointment ids to the master page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Implante Marcapaso";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }else {
                // The cast has to match the master chosen in Page_PreInit: "1" selects Edita, any
                // other value selects MainMaster. A mismatch would throw InvalidCastException.
                if (vmaster != "1") {
                    MainMaster mMain = (MainMaster)Master;
                    mMain.IDusuario = vIdPaciente;
                    mMain.Contratoid = vContaid;
                    mMain.IDCita = vCitaid;
                }
                else {
                    Edita mEdita = (Edita)Master;
                    mEdita.IDusuario = vIdPaciente;
                    mEdita.Contratoid = vContaid;
                    mEdita.IDCita = vCitaid;
                }        
            }
            // Every data source gets its connection on every request, before any binding below. If
            // a session entry is missing, ToString on it throws NullReferenceException.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // FBDEmpresas2 is built from its own server, path and password session entries, not
            // from TNSBD_Conexion. It lists EMPRESAS, returning NOMBRE under the alias
            // SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS"; // se usa para ubicar sedes del sisrtema dependiendo su ubicacion 
            // A null vmaster means the query string had no "master" parameter. In that case no
            // title, buttons or form data are set.
            if (vmaster != null) {
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");
                // "N" selects the new-history branch. Any other value is treated as a stored
                // HISTORIAID and converted with Convert.ToInt64.
                if (VHistoriaid != "N") {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;                  
                    // Reads the stored header, detail and professional, with the contract
                    // left-joined. The other joins are inner, so a history without a detail row
                    // returns nothing. FECHA is built as day/month/year plus HORA, with single
                    // digits padded, so day 5 of month 3 starts "05/03/". DMA '3' reads as Dias,
                    // '2' as Meses and anything else as Años. The fall-risk score from the patient
                    // row maps null or 0 to "0 - No Hay Riesgo", 1 to Bajo, 2–4 to Medio and
                    // higher values to Alto, so 3 gives "3 - Riesgo Medio".
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'"
                    + "|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA," 
                    + "H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,"
                    + "H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,C.NUMERO||' '||C.DESCRIP CONTRATO, H.RESPONSABLE,H.TELRESPONSABLE," 
                    + "H.PARENTESCO,HC.PESO,HC.TALLA,HC.SUPCORPORAL,HC.MASACORPORAL,HC.DIAGID,HC.DIAGID1,HC.DIAGID2,HC.DIAGID3,HC.FRECCARDIACA,HC.FRECRESPIRATORIA,HC.TEMPERATURA," 
                    + "HC.PRESDIASTOLE,HC.PRESSISTOLE,HC.JUSTIFICACION,HC.DESCRIPCION,HC.ONDAMVAURDER,HC.ONDAMVVENDER,HC.UMBRALESTAURDER,HC.UMBRALESTVENDER1,HC.UMBRALESTVENDER2,HC.IMPEDANCIAAURDER,HC.IMPEDANCIAVENDER,"
                    + "HC.REPROGRAMACION,HC.PROFILAXISANTI,HC.COMPLICACIONES,HC.RECOMENDACIONES,IMPALTOVOLTAUR,IMPALTOVOLTVENDER,IMPALTOVOLTVENIZQ,SEDACION,ONDAMVVENIZQ,UMBRALESTVENIZQ1,IMPEDANCIAVENIZQ,H.PROFADIC ,H.FECHAPS , "
                    +"(SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + Convert.ToInt64(vIdPaciente) + ") RESCAIDAJHDOWN "     
                     + " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) "
                     +"||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO "
                    + " from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), HCIMPLANTEMARCAPASO HC, PROFESIONAL P where h.historiaid=hc.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID=" + Convert.ToInt64(VHistoriaid);     
                    // Binding happens only on the first request, so values posted back by the user
                    // are not overwritten by the stored ones.
                    if (!IsPostBack){    
                        FLImplanteMarcapaso.DataBind();
                        // Runs the same SQL again as a DataTable to fill labels whose stored
                        // values are empty. FBData is expected to return a single row.
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
                        for (int A = 0; A < dt.Rows.Count; A++) {
                            // When no contract was stored, the label falls back in order: the
                            // description of the patient's current contract id, then the name of
                            // the first valid contract, then "".
                            if (dt.Rows[A]["CONTRATO"].ToString() == "") {
                                string vvalidacontrato = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (vvalidacontrato != "") {
                                    lbContrato.Text = Global_asax.DescripContrato(vvalidacontrato);
                                }else {
                                    string vcontrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (vcontrato != "") {
                                        lbContrato.Text = vcontrato;
                                    }else {
                                        lbContrato.Text = "";
                                    }
                                }
                            }
                            // When no city was stored, the label takes the name of the municipio
                            // linked to the patient. If there is none it shows "".
                            if (dt.Rows[A]["CIUDAD"].ToString() == "") {
                                string vciudad = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + Convert.ToInt64(vIdPaciente));
                                if (vciudad != "") {
                                    ciudad.Text = vciudad;
                                }else {
                                    ciudad.Text = "";
                                }
                            }
                            // FECANULADO is null for a history that has not been annulled. Null
                            // becomes "" in the DataTable, which hides the banner.
                            if (dt.Rows[A]["FECANULADO"].ToString() == "") {
                                anulada.ClientVisible = false;
                            }else {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + dt.Rows[A]["FECANULADO"].ToString();                                
                            }                            
                        }                          
                        // This date pads the month but not the day, so day 5 of month 3 gives
                        // "5/03/". It is passed with the IMPRESO column to the Global_asax edit
                        // check, and the result alone decides whether the update button shows.
                        string vfechah = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + Convert.ToInt64(VHistoriaid) + "");
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vfechah, TNSBD.ZALTEMEX_Lockup(VHistoriaid,"HISTOCLINICA","HISTORIAID","IMPRESO"));
                    }
                }else {                    
                    // A new history can only be saved. Update and print appear after
                    // BTGuardar_Click reloads the page with a real id.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;
                    // The "F" format is the current culture's full date and time pattern. This
                    // value is for display only, because CrudCommandMaster resets vfecha when
                    // saving.
                    vfecha = DateTime.Now; 
                    fecatencion.Text = vfecha.ToString("F");
                    // The default professional is stored in a variable whose key is "GHPROFDEF"
                    // followed by the logged-in UserId.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]); //DEFECTO
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The cache entry is keyed by "Responsable" plus the patient id. It is read as
                    // name, phone and relationship at indexes 0, 1 and 2, so it must hold all
                    // three in that order.
                    ArrayList entidadCache = (ArrayList)Cache["Responsable" + vIdPaciente];
                    if (entidadCache != null && entidadCache.Count > 0) {
                        Lbacompanante.Text = (string)entidadCache[0];
                        lbTelacompanante.Text = (string)entidadCache[1];
                        lbParentesco.Text = (string)entidadCache[2];
                    }                        
                    // A contract from the query string takes priority. Otherwise the label uses
                    // the same fallback chain as the stored-history path.
                    if (vContaid != null && vContaid != "") {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }else {
                        string vvalidacontrato = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vvalidacontrato != "") {
                            lbContrato.Text = Global_asax.DescripContrato(vvalidacontrato);
                        }else {
                            string vcontrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vcontrato != "") {
                                lbContrato.Text = vcontrato;
                            }else {
                                lbContrato.Text = "";
                            }
                        }
                    }
                    // Takes the patient's newest history, the one with the highest HISTORIAID. Its
                    // DIAGID is the first non-null value from the evolution, arteriography, vena
                    // cava filter and pacemaker detail tables, falling back to the header's own
                    // DIAGID.
                    string A = "";
                    string B = "";
                    A = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID "
                            + " FROM HISTOCLINICA H "                            
                            + " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID "
                            + " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID "
                            + " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID "
                            + " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID "
                            + " WHERE H.USUAHOSID=" + Convert.ToInt64(vIdPaciente) + " ORDER BY H.HISTORIAID DESC ");
                    // The diagnosis is spliced into the select list as written, as a constant
                    // column named DIAGID, so the bound form preselects it. When A is empty the
                    // query has no DIAGID column at all.
                    if (A != "") {
                        B = " , " + A + " DIAGID ";
                    }              
                    
                    // Builds the prefill row from USUAHOSP. Contract and site are embedded as
                    // quoted literals with single quotes doubled, which is why lbContrato and
                    // sedatencion must be set above first. Age is computed with nested IIFs. Same
                    // year and same month gives days; born in month 1 on day 15 and measured in
                    // month 3 on day 10 gives (3-1)-1 = 1 Meses. For a year difference of 1, birth
                    // month 5 day 10 measured in month 3 day 20 gives 12-(5-3) = 10 Meses.
                    // Larger gaps give whole years, minus one before the birthday.
                    FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  "
                        + " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " 
                        + "   (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                        + "   (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, "
                        + "   ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), "
                        + "   (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "
                        + "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                        + "         IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), "
                        + "         IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                        + "             (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), "
                        + "             (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), "
                        + "             IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                        + "                 IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), "
                        + "                     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
                        + "                     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                        + "                         (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
                        + "                         (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) "
                        + "     ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) "
                        + "     ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', "
                        + "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), "
                        + "     IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                        + "     IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), "
                        + "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                        + "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', "
                        + "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) "
                        + "     ) TIPOEDAD "
                        + " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) "
                        + "||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) "
                        + "FECHANAC "
                        + " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, "
                        + "  'NO APLICA' JUSTIFICACION,'NO APLICA' DESCRIPCION,'NO APLICA' REPROGRAMACION,'NO APLICA' SEDACION,'NO APLICA' PROFILAXISANTI, "
                        + "              'NO APLICA' COMPLICACIONES,'NO APLICA' RECOMENDACIONES, "                        
                        + " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, "
                        + " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia,  "
                        + " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " 
                        + " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE," 
                        + "  IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO "
                        + "  , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + B + ", "
                        + " (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  "
                        + "  IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  "
                        + "  IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN "
                        + " FROM USUAHOSP U "
                        + " left join municipio m on(m.munid=u.munid) "
                        + " WHERE U.USUAHOSID='" + Convert.ToInt64(vIdPaciente) + "'";

                    // Binding only on the first request keeps the user's entries across postbacks,
                    // as in the stored-history branch.
                    if (!IsPostBack){    
                        FLImplanteMarcapaso.DataBind();
                    }
                    // Runs on every request in this branch, postbacks included, so vContaid is
                    // resolved before BTGuardar_Click binds it. It uses the current contract id,
                    // else the first valid contract id.
                    if (vContaid == null || vContaid == "") {
                        string vvalidacontrato = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vvalidacontrato != "") {
                            vContaid = vvalidacontrato;
                        } else {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }
                    // The entity comes from the resolved contract. If that gives "", it falls back
                    // to the ENTIDAD linked directly to the patient.
                    string ventidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (ventidad != "") {
                        entidad.Text = ventidad;
                    }else {
                        entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + Convert.ToInt64(vIdPaciente));
                    }
                    // Reads the unit shown by the bound tipoedad label and converts it to the DMA
                    // code that CrudCommandMaster saves. The same mapping is read back by the
                    // stored-history query, where '3' shows as Dias and '2' as Meses.
                    vtipedad = tipoedad.Text.Trim(); //Excepcion (CONVERSION DE UNIDAD EDAD (DIAS, MESES & AÑOS) A FORMATO dma,(1,2,3)) 
                    if (vtipedad == "Años") { vdma = "1"; }
                    if (vtipedad == "Año") { vdma = "1"; }
                    if (vtipedad == "Meses") { vdma = "2"; }
                    if (vtipedad == "Dias") { vdma = "3"; }
                }
            } 
        }
        /// <summary>
        /// Saving is allowed only for ADMIN or for a user whose name, uppercased, has a deusuarios
        /// row with codigo 'PS2'. A missing UserId becomes "" and fails the check.
        /// </summary>
        protected void BTGuardar_Click(object sender, EventArgs e) {
            string InstMaster = "";
            string InstDetalle = "";
            string Vforsave = "";
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 || vusuario == "ADMIN") {
                // One connection and one transaction cover the header insert, the id lookup and
                // the detail insert, so they commit or roll back together.
                FbConnection XConex = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                XConex.Open();
                FbTransaction XTran = XConex.BeginTransaction();                
                try {
                    InstMaster = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,"
                        + "TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)"
                        + "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,"
                        + "@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,"
                        + "@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                    using (FbCommand XComm = new FbCommand()) {
                        XComm.Connection = XConex;
                        XComm.Transaction = XTran;
                        // Besides binding the parameters, this sets vfecha and vhora, which the
                        // lookup below filters on. It must therefore run before Vforsave is built.
                        CrudCommandMaster(XComm);                       
                        XComm.CommandText = InstMaster;
                        XComm.ExecuteNonQuery();

                        // Finds the new header by history type, patient, date and HH:mm time,
                        // taking max(historiaid) if several match. It runs inside the same
                        // transaction, so the uncommitted insert is visible to it.
                        Vforsave = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@BUSTIPOHISTO and usuahosid=@BUSUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        XComm.Parameters.Add("BUSTIPOHISTO", vTipohistoId);
                        XComm.Parameters.Add("BUSUSUAHOSID", vIdPaciente);
                        XComm.CommandText = Vforsave;
                        FbDataReader vreadP = XComm.ExecuteReader();
                        // When no row is read, VHistoriaid keeps the value it had from the query
                        // string.
                        if (vreadP.HasRows && vreadP.Read()) {
                            VHistoriaid = vreadP["histoid"].ToString();
                        }
                        vreadP.Close();

                        InstDetalle = "INSERT into HCIMPLANTEMARCAPASO(HISTORIAID,PESO,TALLA,SUPCORPORAL,MASACORPORAL,DIAGID,DIAGID1,DIAGID2,DIAGID3,FRECCARDIACA,FRECRESPIRATORIA,"
                        + " TEMPERATURA,PRESDIASTOLE,PRESSISTOLE,JUSTIFICACION,DESCRIPCION,ONDAMVAURDER,ONDAMVVENDER,UMBRALESTAURDER,UMBRALESTVENDER1,"
                        + " UMBRALESTVENDER2,IMPEDANCIAAURDER,IMPEDANCIAVENDER,REPROGRAMACION,PROFILAXISANTI,COMPLICACIONES,RECOMENDACIONES,IMPALTOVOLTAUR,"
                        + " IMPALTOVOLTVENDER,IMPALTOVOLTVENIZQ,SEDACION,ONDAMVVENIZQ,UMBRALESTVENIZQ1,IMPEDANCIAVENIZQ)"
                        + " VALUES(@histoclinicaid,@PEPESO,@PETALLA,@PESUPCORPORAL,@PEMASACORPORAL,@PEDIAGID,@PEDIAGID1,@PEDIAGID2,@PEDIAGID3,"
                        + " @PEFRECCARDIACA,@PEFRECRESPIRATORIA,@PETEMPERATURA,@PEPRESDIASTOLE,@PEPRESSISTOLE,@PEJUSTIFICACION,@PEDESCRIPCION,"
                        + " @PEONDAMVAURDER,@PEONDAMVVENDER,@PEUMBRALESTAURDER,@PEUMBRALESTVENDER1,@PEUMBRALESTVENDER2,@PEIMPEDANCIAAURDER,@PEIMPEDANCIAVENDER,"
                        + " @PEREPROGRAMACION,@PEPROFILAXISANTI,@PECOMPLICACIONES,@PERECOMENDACIONES,@PIMPALTOVOLTAUR,@PIMPALTOVOLTVENDER,@PIMPALTOVOLTVENIZQ,@PSEDACION,"
                        + " @PONDAMVVENIZQ,@PUMBRALESTVENIZQ,@PIMPEDANCIAVENIZQ)";
                        // CrudCommandDetalle clears the parameters and binds VHistoriaid as
                        // histoclinicaid. That is why the lookup above must finish first.
                        CrudCommandDetalle(XComm);                        
                        XComm.CommandText = InstDetalle;
                        XComm.ExecuteNonQuery();  
                        XComm.Dispose();
                    }
                    // The digital signature and the log entry are made only after commit, using
                    // the new VHistoriaid.
                    XTran.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId); //FIRMA DIGITAL HISTORIAS                                        
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }catch (Exception E) {
                    // On any failure the transaction is rolled back, the full exception text goes
                    // to Session["ErrorTNSBD"], and the return skips the redirect.
                    XTran.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], E.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }finally {
                    XTran.Dispose();
                    XConex.Close();
                    XConex.Dispose();
                }
                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
                // Replaces every "=N" in the URL with "=" plus the new id, so "histoid=N" becomes,
                // for example, "histoid=123". The page then reloads on the stored-history path.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }else {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);                   
            }                
        }
        /// <summary>
        /// Uses the same 'PS2' or ADMIN rule as saving. Editing is then also gated by the
        /// Global_asax check on the stored FECHA and IMPRESO values.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e) {
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 || vusuario == "ADMIN") {
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"))) {
                        string Instructor = "";
                        FbConnection XConex = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                        XConex.Open();
                        FbTransaction XTran = XConex.BeginTransaction();    
                        Instructor = "UPDATE HCIMPLANTEMARCAPASO SET PESO=@PEPESO,TALLA=@PETALLA,SUPCORPORAL=@PESUPCORPORAL,MASACORPORAL=@PEMASACORPORAL,DIAGID=@PEDIAGID,DIAGID1=@PEDIAGID1,DIAGID2=@PEDIAGID2,DIAGID3=@PEDIAGID3,FRECCARDIACA=@PEFRECCARDIACA,"
                        +" FRECRESPIRATORIA=@PEFRECRESPIRATORIA,TEMPERATURA=@PETEMPERATURA,PRESDIASTOLE=@PEPRESDIASTOLE,PRESSISTOLE=@PEPRESSISTOLE,JUSTIFICACION=@PEJUSTIFICACION,DESCRIPCION=@PEDESCRIPCION,ONDAMVAURDER=@PEONDAMVAURDER,"
                        +" ONDAMVVENDER=@PEONDAMVVENDER,UMBRALESTAURDER=@PEUMBRALESTAURDER,UMBRALESTVENDER1=@PEUMBRALESTVENDER1,UMBRALESTVENDER2=@PEUMBRALESTVENDER2,IMPEDANCIAAURDER=@PEIMPEDANCIAAURDER,"
                        +" IMPEDANCIAVENDER=@PEIMPEDANCIAVENDER,REPROGRAMACION=@PEREPROGRAMACION,PROFILAXISANTI=@PEPROFILAXISANTI,COMPLICACIONES=@PECOMPLICACIONES,RECOMENDACIONES=@PERECOMENDACIONES,"
                        +" IMPALTOVOLTAUR=@PIMPALTOVOLTAUR,IMPALTOVOLTVENDER=@PIMPALTOVOLTVENDER,IMPALTOVOLTVENIZQ=@PIMPALTOVOLTVENIZQ,SEDACION=@PSEDACION,ONDAMVVENIZQ=@PONDAMVVENIZQ,"
                        +" UMBRALESTVENIZQ1=@PUMBRALESTVENIZQ,IMPEDANCIAVENIZQ=@PIMPEDANCIAVENIZQ"
                        + " WHERE HISTORIAID=@histoclinicaid";
                        try{                        
                            using (FbCommand XComm = new FbCommand()) {
                                XComm.Connection = XConex;
                                XComm.Transaction = XTran;
                                // The SQL text returned by CrearLog for this history runs first,
                                // inside the same transaction as the detail update, so both commit
                                // or roll back together.
                                XComm.CommandText = Global_asax.CrearLog(VHistoriaid);
                                XComm.ExecuteNonQuery();
                                CrudCommandMaster(XComm);
                                XComm.Parameters.Add("ACTHISTORIAID", VHistoriaid);
                                XComm.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@ACTHISTORIAID";
                                XComm.ExecuteNonQuery();
                                // Must come after the log statement, because CrudCommandDetalle
                                // clears any parameters already on the command.
                                CrudCommandDetalle(XComm);                              
                                XComm.CommandText = Instructor;
                                XComm.ExecuteNonQuery();
                                XComm.Dispose();
                            }
                            XTran.Commit();
                            Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId); //FIRMA DIGITAL HISTORIAS                            
                            TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                        }catch (Exception E) {
                            XTran.Rollback();
                            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], E.ToString());
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                            return;
                        }finally {
                            XTran.Dispose();
                            XConex.Close();
                            XConex.Dispose();
                            BTActualizar.Visible = true;
                            BTGuardar.Visible = false;
                            BtnImprimir.Visible = true;
                        }
                }else {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }
            }else {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
            }
        } 
       
        /// <summary>
        /// Binds the parameter names shared by the detail INSERT in BTGuardar_Click and the UPDATE
        /// in BTActualizar_Click. It clears the collection first and reads VHistoriaid, so callers
        /// must set the history id before calling it.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand) {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);            
            Vcomand.Parameters.Add("PEPESO", Peso.Text);
            Vcomand.Parameters.Add("PETALLA", Talla.Text);
            Vcomand.Parameters.Add("PESUPCORPORAL", Sup_corporal.Text);
            Vcomand.Parameters.Add("PEMASACORPORAL", Masa_corporal.Text);
            Vcomand.Parameters.Add("PEDIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("PEDIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("PEDIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("PEDIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PEFRECCARDIACA", Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", Frecrespiratoria.Text);
            Vcomand.Parameters.Add("PETEMPERATURA", Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", Pressistole.Text);
            Vcomand.Parameters.Add("PEJUSTIFICACION", Justificacion.Text);
            Vcomand.Parameters.Add("PEDESCRIPCION", Descripcion.Text);
            Vcomand.Parameters.Add("PEONDAMVAURDER", ONDAMVAUR.Text);
            Vcomand.Parameters.Add("PEONDAMVVENDER", ONDAMVVEN.Text);
            Vcomand.Parameters.Add("PEUMBRALESTAURDER", UMBRALESTAUR.Text);
            Vcomand.Parameters.Add("PEUMBRALESTVENDER1", UMBRALESTVENDER1.Text);
            // No control feeds this column. It is always bound to an empty string, on insert and
            // on update.
            Vcomand.Parameters.Add("PEUMBRALESTVENDER2", "");
            Vcomand.Parameters.Add("PEIMPEDANCIAAURDER", IMPEDANCIAAUR.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAVENDER", IMPEDANCIAVEN.Text);
            Vcomand.Parameters.Add("PEREPROGRAMACION", REPROGRAMACION.Text);
            Vcomand.Parameters.Add("PEPROFILAXISANTI", PROFILAXIS.Text);
            Vcomand.Parameters.Add("PECOMPLICACIONES", COMPLICACIONES.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", Recomendaciones.Text);
            Vcomand.Parameters.Add("PIMPALTOVOLTAUR", altovolauricula.Text);
            Vcomand.Parameters.Add("PIMPALTOVOLTVENDER", altovolvender.Text);
            Vcomand.Parameters.Add("PIMPALTOVOLTVENIZQ", altovolvenizq.Text);
            Vcomand.Parameters.Add("PSEDACION", Sedacion.Text);
            Vcomand.Parameters.Add("PONDAMVVENIZQ", ondavenizq.Text);
            Vcomand.Parameters.Add("PUMBRALESTVENIZQ", UMBRALESTVENIZQ1.Text);
            Vcomand.Parameters.Add("PIMPEDANCIAVENIZQ", IMPEDANCIAVENIZQ.Text);            
        }
        /// <summary>
        /// Binds the header parameters and sets vfecha to today, vhora to now and vprofid to the
        /// user's default professional as side effects. Callers that add their own parameters must
        /// add them after calling it.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand) {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);          
            // "01/01/1950" is used only when the birth-date label is empty. Otherwise the label is
            // parsed with Convert.ToDateTime in the current culture, which throws FormatException
            // on text it cannot read.
            string fechanaci = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals("")) {
                fechanaci = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                // The stored USUAHOSP FECHANAC is cut to its first 10 characters. Whenever it
                // differs from the formatted label value, the stored value wins.
                string fechaUsuario = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (fechaUsuario.Length > 10) {
                    fechaUsuario = fechaUsuario.Substring(0, 10);
                }
                if (!fechanaci.Equals(fechaUsuario)) {
                    fechanaci = fechaUsuario;
                }
            }          
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The "d" format is the current culture's short date pattern, and the time keeps only
            // hours and minutes. BTGuardar_Click's lookup depends on that minute precision.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));         
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fechanaci);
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
            // A null vContaid also takes this first branch. Either way, a null or empty contract
            // is bound as null.
            if (vContaid != "") {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }else {
                Vcomand.Parameters.Add("PECONTAID", null);
            }            
            // UserId must be in the session here, otherwise ToString throws
            // NullReferenceException.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty FechaPS is bound as null instead of "".
            if (FechaPS.Text.ToString() != "") {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            } else {
                Vcomand.Parameters.Add("FECHAPS", null);
            }            
        }
        
        /// <summary>
        /// Printing requires ADMIN or a deusuarios row with codigo 'PS4'. When the GHCHKFIRMADIGHC
        /// variable is "S", the stored firmadig must pass VerifFirmaDigitalHC first; any other
        /// value skips that check.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e) {
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 || vusuario == "ADMIN") {
                string Vfirmadig = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S") {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid,vTipohistoId, Vfirmadig)) {
                        // AsignarImpreso runs before the redirect. The IMPRESO column is what
                        // Page_Load and BTActualizar_Click pass to the edit check.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // The report page receives the history id, master choice, patient and
                        // contract through the query string.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid="+ VHistoriaid +"&&master="+vmaster+"&&getid="+vIdPaciente+ "&&contaid=" + vContaid);
                    }else {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }else {
                    // With signature checking off, the record is marked, logged and opened the
                    // same way as the verified path.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
            }else {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }           
        }
    }
}
