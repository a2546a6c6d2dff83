/*
 * Runs a clinical-history form for one patient: the histoid query value "N" starts a new record,
 * and any other value loads an existing HISTOCLINICA row with its HCIMPFILTROVENACAVA detail row
 * for viewing and editing. Page_PreInit reads the query string and picks the master page.
 * Page_Load runs on every request and rebuilds the page's fields, points the data sources at
 * connection strings held in session, and picks the SELECT that fills the form; for a new record
 * it also prefills from the patient row and resolves contract, entity and age unit. The save and
 * update handlers check a permission, then reuse one FbCommand inside a Firebird transaction, with
 * CrudCommandMaster and CrudCommandDetalle replacing its parameters before each statement.
 * Printing checks another permission and an optional digital-signature test, marks the record
 * printed and moves to the report page.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Data;
using DevExpress.Web.Internal;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;
using System.Runtime.CompilerServices;
using DevExpress.XtraPrinting.BarCode;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFImplanteFiltroVenaCava : System.Web.UI.Page
    {

        /// <summary>
        /// Patient id taken from the "getid" query value. It goes into SQL text through IdSql and
        /// into the PEUSUAHOSID parameter.
        /// </summary>
        string vIdPaciente;
        string vprofid;
        /// <summary>
        /// Holds "N" while the form is creating a record. BTGuardar_Click replaces it with the id
        /// it reads back after the insert, and that id then goes to the detail row and the redirect
        /// URL.
        /// </summary>
        string VHistoriaid;
        string vtipohistoid;
        /// <summary>
        /// Age-unit code saved as DMA: "1" for "Año" or "Años", "2" for "Meses" and "3" for "Dias".
        /// Page_Load sets it only in new-record mode, and it stays "" when the age-unit label
        /// matches none of these.
        /// </summary>
        string vdma = "";
        /// <summary>
        /// Contract id from the "contaid" query value. In new-record mode Page_Load fills it from
        /// the patient's contracts when the query string leaves it empty, so CrudCommandMaster has
        /// a value to send.
        /// </summary>
        string vContaid;
        string vCitaid, url;
        /// <summary>
        /// Age-unit text. Page_Load overwrites it from the tipoedad label before deriving vdma.
        /// </summary>
        string vtipedad = "Años";
        /// <summary>
        /// Holds "1" to select the Edita master page; any other non-null value selects Main. While
        /// it is null, Page_Load skips all form setup.
        /// </summary>
        string vmaster;
        /// <summary>
        /// Set by CrudCommandMaster to today's date. The insert stores it, and the read-back query
        /// in BTGuardar_Click filters on the same value, so both must come from one call.
        /// </summary>
        DateTime vfecha;
        /// <summary>
        /// Set by CrudCommandMaster to the current time. It is stored as "HH:mm" and matched in
        /// that same form when the new history id is read back.
        /// </summary>
        DateTime vhora;



        /// <summary>
        /// Restores the query-string state on every request, because the page object and its fields
        /// are rebuilt each time. This must happen before Page_Load and the click handlers read
        /// those fields.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            // When "master" is absent, none of the other query values are read, and Page_Load's
            // form setup is skipped because vmaster stays null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // MasterPageFile can be assigned only before the page's controls are built, which
                // is why the choice is made in PreInit and not in Page_Load.
                if (vmaster == "1")
                    MasterPageFile = "~/Edita.Master";
                else
                    MasterPageFile = "~/Main.Master";

                // Values are copied without validation. Ids reach SQL text only after passing
                // through IdSql.
                vtipohistoid = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];
                // An empty "contaid" or "citaid" leaves the field null, which later code treats
                // the same way as an empty string.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    vCitaid = Request.QueryString["citaid"];
                }
            }


        }

        /// <summary>
        /// Checks the session, fills the form's data sources and labels, and on postbacks hands
        /// patient, contract and appointment ids to the master page. The click handlers run after
        /// this method, so they see the fields it resolves, including vContaid and vdma.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check, title and route check run only on the first request; postbacks
            // skip them.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Gammagrafía";
                TNSBD.validaingresoxruta(vIdPaciente, vtipohistoid);
            }
            else
                if (vmaster != "1")
            {
                MainMaster MyMaster = (MainMaster)this.Master;
                MyMaster.IDusuario = vIdPaciente;
                MyMaster.Contratoid = vContaid;
                MyMaster.IDCita = vCitaid;
            }
            else
            {
                Edita MyMaster = (Edita)this.Master;
                MyMaster.IDusuario = vIdPaciente;
                MyMaster.Contratoid = vContaid;
                MyMaster.IDCita = vCitaid;
            }

            // All three data sources share the session's connection string. If the
            // "TNSBD_Conexion" entry is missing, ToString throws NullReferenceException.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
           FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // This connection string is built from the server, database-path and password values
            // kept in session, so it reaches the database named by the configuration rather than
            // the session connection.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";" + "initial catalog=" + Session["ConfigRutaBD"].ToString() + ";" + "user id=" + "SYSDBA" + ";" + "password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // NOMBRE is aliased SEDEATENCION, so the list of sites shows company names under that
            // column.
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            if (vmaster!= null)
            {
                // The form title comes from the description of the history type passed in
                // "vtipohc".
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vtipohistoid, "tipohistoclinica", "tipohistoclinicaid", "descrip");

                // Any value other than "N", including a null histoid, takes the existing-record
                // path; IdSql then turns a null or non-numeric id into NULL, so no row matches.
                if (VHistoriaid != "N")
                {
                    // Edit and print buttons show by default. Further down, BTActualizar is hidden
                    // again when editing is refused.
                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    // Comma joins make HCIMPFILTROVENACAVA and PROFESIONAL required, so a history
                    // without a detail row or a valid professional returns no row; CONTRATO is a
                    // left join and may be null. FECHA is built as dd/mm/yyyy plus the hour, with
                    // a leading zero for one-digit days and months (day 5 gives "05"). DMA '3'
                    // maps to Dias, '2' to Meses and anything else to Años. RESCAIDAJHDOWN values
                    // are banded: null or 0 gives "0 - No Hay Riesgo", 1 gives Bajo, 2 to 4 give
                    // Medio (3 gives "3 - Riesgo Medio") and higher values give Alto.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,C.NUMERO||' '||C.DESCRIP CONTRATO,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFADIC ,H.FECHAPS ,HC.DIAGID,HC.DIAGID1,HC.DIAGID2,HC.DIAGID3,HC.FRECCARDIACA,HC.FRECRESPIRATORIA,HC.TEMPERATURA,HC.PRESDIASTOLE,hc.HORAINICIO,hc.HORAFIN,hc.ANGIOCONTROL2,HC.PRESSISTOLE,HC.TIPOANESTESIA,HC.DIAGPREOPERA,HC.DIAPOSTOPERA,HC.COMPLICACIONES,HC.CLASCIRUGIA,HC.TIPPROCEDMIENTO,HC.PROCREALIZADOS,HC.DESCRIPCION,HC.ANGIOCONTROL,HC.HEPARINA,HC.CIRUJANO,HC.ANESTESIOLOGO,HC.ENFERMERA,HC.CIRCULANTE,HC.RECOMENDACIONES, (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + IdSql(vIdPaciente) + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), HCIMPFILTROVENACAVA HC, PROFESIONAL P where h.historiaid=hc.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID=" + IdSql(VHistoriaid) + "";
                    if (!IsPostBack)
                    {
                        // Binds the form layout once. Postbacks keep the values shown through
                        // control state, so the detail query is not run again.
                        GVGammagrafia.DataBind();
                        String vFecha;
                        // Runs the same SELECT again as a DataTable so blank stored fields can be
                        // filled with current data from the patient.
                        DataTable Dt = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
            // Each returned row writes the same labels, so if several rows come back, the last one
            // decides what is shown.
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                // A blank stored contract falls back first to the patient's current contract
                // description, then to the first contract name, and otherwise to an empty label.
                if (Dt.Rows[i]["CONTRATO"].ToString() == "")
                {
                    String vcontratoid;
                    vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                    if (vcontratoid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vcontratoid);
                    }
                    else//Si no tiene ninguno vigente
                    {
                        String vcontratonom;
                        vcontratonom = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                        if (vcontratonom != "")
                        {
                            lbContrato.Text = vcontratonom;
                        }
                        else
                            lbContrato.Text = "";
                    }

                }
                if (Dt.Rows[i]["CIUDAD"].ToString() == "")
                {
                    // A blank stored city is replaced by the municipality name of the patient
                    // record, looked up through the left join on munid.
                    String vmuni = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid="+IdSql(vIdPaciente));

                    if (vmuni != "")
                    {
                        ciudad.Text = vmuni;
                    }
                    else
                        ciudad.Text = "";
                }
                // A cancellation date shows the "HISTORIA ANULADA" banner with that date; without
                // one the banner stays hidden on the client.
                if (Dt.Rows[i]["FECANULADO"].ToString() == "")
                {
                    anulada.ClientVisible = false;
                }
                else
                {
                    anulada.ClientVisible = true;
                    anulada.Text = "HISTORIA ANULADA: "+Dt.Rows[i]["FECANULADO"].ToString();
                }

            }


            // Unlike the FECHA column above, this date keeps a one-digit day unpadded and pads
            // only the month, and that string is what goes to the edit rule.
            vFecha = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + IdSql(VHistoriaid) + "");
                        // The result of the edit-permission check, which receives the date text
                        // and the IMPRESO value, replaces the unconditional true set above.
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vFecha, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
                    }
                }
                else
                {
                    // New-record mode: only Guardar is shown, because there is no id to update or
                    // print yet.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;
                    vfecha = DateTime.Now;
                    // "F" is the current culture's full date and time pattern, used only for
                    // display; the stored date and time come from CrudCommandMaster.
                    fecatencion.Text = vfecha.ToString("F");
                    
                    // The default professional is read from the variable keyed by "GHPROFDEF" plus
                    // the user id, and its name is shown as the attending professional.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The cached companion list must hold name, phone and relationship at indexes
                    // 0, 1 and 2. A non-empty list with fewer than three items throws
                    // ArgumentOutOfRangeException.
                    ArrayList result = (ArrayList)Cache["Responsable" + vIdPaciente + ""];

                    if (result != null)
                    {
                        if (result.Count > 0)
                        {
                            Lbacompanante.Text = (String)result[0];
                            lbTelacompanante.Text = (String)result[1];
                            lbParentesco.Text = (String)result[2];
                        }
                    }

                    // The contract label uses the contaid from the URL when present, and otherwise
                    // the same fallback chain as in edit mode.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else//Si no llega el contaid Busco el primero vigente ó el primero creado
                    {
                        String vcontratoid;
                        vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vcontratoid != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(vcontratoid);
                        }
                        else//Si no tiene ninguno vigente
                        {
                            String vcontratonom;
                            vcontratonom = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vcontratonom != "")
                            {
                                lbContrato.Text = vcontratonom;
                            }
                            else
                                lbContrato.Text = "";
                        }
                    }

                    String Diagm1,Diagm2;
                    
                    Diagm1 = "";
                    Diagm2 = "";

                    // Takes the newest history of the patient (FIRST 1 with HISTORIAID
                    // descending). Its diagnosis is taken from the first non-null of the
                    // evolution, arteriography, vena-cava filter and pacemaker detail tables, and
                    // otherwise from HISTOCLINICA.DIAGID.
                    Diagm1 = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                              "  FROM HISTOCLINICA H " +
                                              "  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                              "  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                              "  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                              "  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                              "  WHERE H.USUAHOSID="+IdSql(vIdPaciente) + " ORDER BY H.HISTORIAID DESC ");

                    // When a diagnosis is found, its text is appended to the select list as the
                    // DIAGID column; when none is found, the query has no DIAGID column at all.
                    if (Diagm1 != "")
                    {
                        Diagm2 = " , " + Diagm1 + " DIAGID ";
                    }

                // Prefills a new form from USUAHOSP. EDAD and TIPOEDAD work out age from birth
                // date to today. In the same year and month the result is the day difference in
                // Dias. Born month 2 day 25 and now month 3 day 10 of the same year: the day has
                // not come round, and 3-2-1 is 0, so the result is 30-25+10 = 15 Dias. One year
                // apart, born month 5 day 20 and now month 3 day 10: 12-(5-3)-1 = 9 Meses. With
                // two or more years apart the result is in Años, one less if the birthday has not
                // yet come. The detail columns hold 'NO APLICA' placeholders, and CONTRATO and
                // SEDEATENCION are the label texts with quotes doubled, so those labels must be
                // filled before this query is built.
                FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
               " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                  "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  " +
                      "(EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , " +
                      "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
                        "(EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  " +
                        "((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),  " +
                        "(30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                 "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                  "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                    "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
                     "(12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),  " +
                     "(12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " +
                     "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  " +
                          "(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                        "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
                      "(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  " +
                      "(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD,  " +
               "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                 "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias',  " +
                    "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', " +
                   "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                  "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), " +
                    "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), " +
                     "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                          "'Años', " +
                        "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                      "'Años', " +
                      "'Años'))," +
                    "'Años'))" +

               ") TIPOEDAD  " +
               " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +
               " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  " +

               "  " +
               "'NO APLICA' TIPOANESTESIA,'NO APLICA' DIAGPREOPERA,'NO APLICA' DIAPOSTOPERA,'NO APLICA' COMPLICACIONES,'NO APLICA' CLASCIRUGIA,'NO APLICA' TIPPROCEDMIENTO, " +
               "'NO APLICA' PROCREALIZADOS,'NO APLICA' DESCRIPCION,'NO APLICA' ANGIOCONTROL,'NO APLICA' HEPARINA,'NO APLICA' CIRUJANO, " +
               "'NO APLICA' ANESTESIOLOGO,'NO APLICA' ENFERMERA,'NO APLICA' CIRCULANTE,'NO APLICA' RECOMENDACIONES, " +
                "" +
                "iif(u.tipousua=0,'Contributivo', " +
                          "iif(u.tipousua=1,'Subsidiado', " +
                          "iif(u.tipousua=2,'Vinculado', " +
                          "iif(u.tipousua=3,'Particular', " +
                          "iif(u.tipousua=4,'Otros', " +
                          "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.', " +
                          "iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.', " +
                          "iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                "iif(u.tipoafilia='C','Cotizante', " +
                    "iif(u.tipoafilia='B','Beneficiario', " +
                    "iif(u.tipoafilia='A','Adicional', " +
                    "iif(u.tipoafilia='F','Cabeza Familia', " +
                    "iif(u.tipoafilia='O','Otro Miembro','')))))  " +
                "tipoafilia,iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado','')))))   "+
                " estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE," +
                "IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '"+lbContrato.Text.Replace("'", "''")+"' CONTRATO, '"+ sedatencion.Text.Replace("'", "''")+ "' SEDEATENCION "+Diagm2+", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo', " +
                " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo', " +
                " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                " FROM USUAHOSP U "+
                " left join municipio m on(m.munid=u.munid) WHERE U.USUAHOSID=" + IdSql(vIdPaciente);


                // Bound only on the first request, like the edit branch, so values typed by the
                // user survive postbacks.
                if (!IsPostBack)
                {
                    GVGammagrafia.DataBind();
                }

                //si No llega el contrato id, lo busca.
                if (vContaid == null || vContaid == "")
                {
                    // Runs on every request in new-record mode, postbacks included, so
                    // BTGuardar_Click receives a contract id. It takes the current contract and
                    // falls back to the first contract found.
                    String vcontratoid;
                    vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                    if (vcontratoid != "")
                    {
                        vContaid = vcontratoid;
                    }
                    else//Si no tiene ninguno vigente
                    {
                        vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                    }
                }

            String vEntidad;

            // The entity name for the resolved contract is preferred. Failing that, the entity
            // linked to the patient row through ENTID is used.
            vEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);

            if (vEntidad != "")
            {
                entidad.Text = vEntidad;
            }
            else
            {
                entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + IdSql(vIdPaciente));

            }


                    // The tipoedad label holds TIPOEDAD from the prefill query, so its text must
                    // be one of the four units checked below for DMA to be saved.
                    vtipedad = tipoedad.Text.Trim();

                    if (vtipedad == "Años")
                        vdma = "1";

                    if (vtipedad == "Año")
                        vdma = "1";

                    if (vtipedad == "Meses")
                        vdma = "2";

                    if (vtipedad == "Dias")
                        vdma = "3";
                }
            }
        }

        /// <summary>
        /// Inserts the header and detail rows in one transaction, then signs the record, logs the
        /// action and reloads the page in edit mode. Page_Load has already set vContaid and vdma
        /// for this postback.
        /// </summary>
        protected void BTGuardar_Click(object sender, EventArgs e)
        {
            string vSql = "";
            string vdetal = "";
            string vSM = "";


            // A missing session user becomes "", which can pass neither the permission count nor
            // the ADMIN check.
            String vuser = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Permission is granted when the user has at least one deusuarios row with code 'PS2',
            // or when the upper-cased user name is ADMIN.
            bool vPaPermiso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) ? true : (vuser == "ADMIN") ? true : false;
            if (!vPaPermiso)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
                return;
            }
            // A separate connection is opened from the stored connection string, so both inserts
            // and the read-back share its transaction.
            FbConnection fbcn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());

            fbcn.Open();
            FbTransaction vTrs = fbcn.BeginTransaction();
            try
            {
                // Parameter names here must match those added by CrudCommandMaster. RESPONSABLE,
                // TELRESPONSABLE, PARENTESCO, PROFADIC and FECHAPS carry no PE prefix.
                vSql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD," +
                       "ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO," +
                    "PROFADIC,FECHAPS)" +
                    "values(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD," +
                    "@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO," +
                    "@PROFADIC,@FECHAPS)";

                using (FbCommand vCommand = new FbCommand())
                {
                    vCommand.Connection = fbcn;
                    vCommand.Transaction = vTrs;

                    // CrudCommandMaster clears the command's parameters before adding its own, and
                    // it also sets vfecha and vhora, which the read-back query below depends on.
                    CrudCommandMaster(vCommand);
                    vCommand.CommandText = vSql;
                    vCommand.ExecuteNonQuery();

                    // The new id is found again by history type, patient, and the exact date and
                    // "HH:mm" time just stored, taking the largest matching HISTORIAID. Two saves
                    // for the same patient and type in the same minute therefore share one match.
                    vSM = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID " +
                            "and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";

                    vCommand.CommandText = vSM;
                    FbDataReader dr1 = vCommand.ExecuteReader();
                    // If no row matches, VHistoriaid keeps its previous value, and the detail
                    // insert and the redirect use that value.
                    if (dr1.HasRows)
                    {
                        if (dr1.Read())
                        {
                            VHistoriaid = dr1["histoid"].ToString();
                            
                        }
                    }
                    // The reader must be closed before the same command and connection run another
                    // statement.
                    dr1.Close();

                    // The detail row is keyed by @VHISTORIAID, which CrudCommandDetalle fills from
                    // the id just read back, so that call must follow the read-back.
                    vdetal = "INSERT into HCIMPFILTROVENACAVA(HISTORIAID,DIAGID,DIAGID1,"+
                        "DIAGID2,DIAGID3,FRECCARDIACA,FRECRESPIRATORIA,TEMPERATURA,PRESDIASTOLE,PRESSISTOLE,"+
                        "TIPOANESTESIA,DIAGPREOPERA,DIAPOSTOPERA,COMPLICACIONES,CLASCIRUGIA,TIPPROCEDMIENTO"+
                        ",PROCREALIZADOS,DESCRIPCION,ANGIOCONTROL,HEPARINA,CIRUJANO,ANESTESIOLOGO,ENFERMERA"+
                        ",CIRCULANTE,RECOMENDACIONES,HORAINICIO,HORAFIN,ANGIOCONTROL2)"+
                        "VALUES(@VHISTORIAID,@PEDIAGID,@PEDIAGID1,@PEDIAGID2,@PEDIAGID3,@PEFRECCARDIACA,@PEFRECRESPIRATORIA,"+
                        "@PETEMPERATURA,@PEPRESDIASTOLE,@PEPRESSISTOLE,@PETIPOANESTESIA,@PEDIAGPREOPERA,@PEDIAPOSTOPERA,"+
                        "@PECOMPLICACIONES,@PECLASCIRUGIA,@PETIPPROCEDMIENTO,@PEPROCREALIZADOS,@PEDESCRIPCION,"+
                        "@PEANGIOCONTROL,@PEHEPARINA,@PECIRUJANO,@PEANESTESIOLOGO,@PEENFERMERA,@PECIRCULANTE,"+
                        "@PERECOMENDACIONES,@PEHORAINICIO,@PEHORAFIN,@PEANGIOCONTROL2)";

                    // Replaces the header parameters with the detail ones; the header set is not
                    // needed any more.
                    CrudCommandDetalle(vCommand);
                    vCommand.CommandText = vdetal;
                    vCommand.ExecuteNonQuery();
                    vCommand.Dispose();
                }

                // Signing and logging come after commit, so the signature is produced for rows
                // already saved.
                vTrs.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vtipohistoid);
                TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (System.Exception ex)
            {
                // Undoes both inserts together. The full exception text is kept in session under
                // "ErrorTNSBD" and the user sees only a generic alert.
                vTrs.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                // Runs after both the commit path and the early return in the catch, so the
                // transaction and connection are always released.
                vTrs.Dispose();
                fbcn.Close();
                fbcn.Dispose();
            }
            BTActualizar.Visible = true;
            BTGuardar.Visible = false;
            BtnImprimir.Visible =true;
            url = Request.Url.ToString();
            // Every "=N" in the current URL becomes "=" plus the new id, so a URL such as
            // "...histoid=N&..." reloads as "...histoid=57&..." and Page_Load takes the edit path.
            url = url.Replace("=N", "=" + VHistoriaid + "");

            Response.Redirect(url);
        }

        /// <summary>
        /// Updates an existing history inside one transaction. The audit statement runs first, then
        /// PROFADIC and FECHAPS on HISTOCLINICA, then every detail column.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {


            string vuser = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Uses the same PS2 permission rule as insertion: a matching deusuarios row, or the
            // ADMIN user.
            bool vPaPermiso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) ? true : (vuser == "ADMIN") ? true : false;
            if (!vPaPermiso)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
                return;
            }
            // Edit permission is checked again on the server with the stored FECHA and IMPRESO
            // values, so a hidden button is not the only barrier against editing printed
            // histories.
            if (!Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                return;
            }
            string vSql;

            // Rewrites every detail column, including the three that CrudCommandDetalle always
            // binds to empty strings.
            vSql = "UPDATE  HCIMPFILTROVENACAVA SET DIAGID=@PEDIAGID,DIAGID1=@PEDIAGID1,DIAGID2=@PEDIAGID2,DIAGID3=@PEDIAGID3, "+
                "FRECCARDIACA=@PEFRECCARDIACA,FRECRESPIRATORIA=@PEFRECRESPIRATORIA,TEMPERATURA=@PETEMPERATURA,PRESDIASTOLE=@PEPRESDIASTOLE,"+
                "PRESSISTOLE=@PEPRESSISTOLE, "+
                "TIPOANESTESIA=@PETIPOANESTESIA,DIAGPREOPERA=@PEDIAGPREOPERA" +
                ",DIAPOSTOPERA=@PEDIAPOSTOPERA,COMPLICACIONES=@PECOMPLICACIONES,"+
                "CLASCIRUGIA=@PECLASCIRUGIA,TIPPROCEDMIENTO=@PETIPPROCEDMIENTO, PROCREALIZADOS=@PEPROCREALIZADOS,"+
                "DESCRIPCION=@PEDESCRIPCION,ANGIOCONTROL=@PEANGIOCONTROL,HEPARINA=@PEHEPARINA,CIRUJANO=@PECIRUJANO,"+
                "ANESTESIOLOGO=@PEANESTESIOLOGO,ENFERMERA=@PEENFERMERA, CIRCULANTE=@PECIRCULANTE,RECOMENDACIONES=@PERECOMENDACIONES,"+
                "HORAINICIO=@PEHORAINICIO,HORAFIN=@PEHORAFIN,ANGIOCONTROL2=@PEANGIOCONTROL2 WHERE HISTORIAID=@VHISTORIAID";

            FbConnection fbcn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            fbcn.Open();
            FbTransaction vTrs = fbcn.BeginTransaction();
            try
            {
                using (FbCommand vCommand = new FbCommand())
                {
                    vCommand.Connection = fbcn;
                    vCommand.Transaction = vTrs;

                    string vdedicionhc;
                    // The SQL returned by CrearLog runs first and inside the same transaction, so
                    // it is rolled back if a later update fails.
                    vdedicionhc = Global_asax.CrearLog(VHistoriaid);
                    vCommand.CommandText = vdedicionhc;
                    vCommand.ExecuteNonQuery();

                    // CrudCommandMaster clears the parameters and rebuilds the full header set.
                    // Only PROFADIC and FECHAPS are used here, and VHISTORIAID must be added after
                    // that call because the call would otherwise remove it.
                    CrudCommandMaster(vCommand);
                    vCommand.Parameters.Add("VHISTORIAID", VHistoriaid);
                    vCommand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@VHISTORIAID";
                    vCommand.ExecuteNonQuery();

                    // Clears the header parameters and binds the detail ones, including
                    // VHISTORIAID, for the final UPDATE.
                    CrudCommandDetalle(vCommand);
                    vCommand.CommandText = vSql;
                    vCommand.ExecuteNonQuery();
                    vCommand.Dispose();
                }

                vTrs.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vtipohistoid);
                TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
            }
            catch (System.Exception ex)
            {
                vTrs.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
            }
            finally
            {
                // The buttons are set to edit mode in the finally block, so they show that mode
                // even after a failed update.
                vTrs.Dispose();
                fbcn.Close();
                fbcn.Dispose();
                BtnImprimir.Visible = true;
                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
            }
        }

        //  IMPRIMIR **************************************************************
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            // Printing requires the PS4 permission or the ADMIN user, unlike saving and editing,
            // which use PS2.
            String vuser = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool vPaPermiso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS4'")) > 0) ? true : (vuser == "ADMIN") ? true : false;
            if (!vPaPermiso)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
                return;
            }
            // The stored signature value is read first so it can be checked against the record
            // when the check is switched on.
            string ParamoFirma = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
            // When the variable GHCHKFIRMADIGHC is "S", the record is printed only if its
            // signature verifies. With any other value it is marked printed and opened in the
            // report straight away.
            if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
            {
                if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vtipohistoid, ParamoFirma))
                {
                    // The record is marked printed before the redirect. Later edit checks in this
                    // page receive that IMPRESO value.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    // Response.Redirect ends the request here, so nothing after it in this branch
                    // runs.
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                }
            }
            else
            {
                Global_asax.AsignarImpreso(VHistoriaid);
                TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
            }
        }

        /// <summary>
        /// Fills the header parameters from the form labels and page fields. It also sets vfecha,
        /// vhora and vprofid as a side effect, so callers that read those fields must call it
        /// first.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // The date is taken without a time and the time is taken separately, which lets the
            // read-back in BTGuardar_Click match the row on both.
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // Used only when the birth-date label is empty.
            string vFechanaci = "01/01/1950";

            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {

                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read; both callers are inside try blocks, so that rolls the transaction back.
                vFechanaci = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");

                string vFechanacisql;
                vFechanacisql = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                //Mire si la fecha desde muestra la hora la quitamos
                if (vFechanacisql.Length > 10)
                    vFechanacisql = vFechanacisql.Substring(0, 10);
                // When the label has a birth date, the stored value always ends up as the database
                // value cut to its first 10 characters, because any mismatch is replaced by it.
                if (!vFechanaci.Equals(vFechanacisql))
                    vFechanaci = vFechanacisql;
                //Fin
            }



            // Clearing lets one command object run several statements, each with only its own
            // parameter set.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vFechanaci);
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
            // An empty or null vContaid both end up as a null parameter.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Requires the "UserId" session entry; without it ToString throws inside the caller's
            // try block.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vtipohistoid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            // The professional's value comes from the grid lookup's Value, which can be null when
            // nothing is selected.
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty date field sends null instead of an empty string for FECHAPS.
            if (FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
        }

        /// <summary>
        /// Binds the detail parameters shared by the detail INSERT and UPDATE, keyed by the current
        /// VHistoriaid. It must run after VHistoriaid holds the record's id.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("VHISTORIAID", VHistoriaid);
            // The four diagnoses come from the grid lookups' Value, so an empty selection is sent
            // as whatever Value holds.
            Vcomand.Parameters.Add("PEDIAGID",  Diagnostico.Value);
            Vcomand.Parameters.Add("PEDIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("PEDIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("PEDIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PEFRECCARDIACA", Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", Frecrespiratoria.Text);
            Vcomand.Parameters.Add("PETEMPERATURA", Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", Pressistole.Text);
            Vcomand.Parameters.Add("PETIPOANESTESIA", TipoAnestesia.Text);
            Vcomand.Parameters.Add("PEDIAGPREOPERA", Diagpreoperatorio.Text);
            Vcomand.Parameters.Add("PEDIAPOSTOPERA", diagpostoperatorio.Text);
            Vcomand.Parameters.Add("PECOMPLICACIONES", Complicaciones.Text);
            Vcomand.Parameters.Add("PECLASCIRUGIA", Clascirugia.Text);
            Vcomand.Parameters.Add("PETIPPROCEDMIENTO", Tipoprocedimiento.Text);
            Vcomand.Parameters.Add("PEPROCREALIZADOS", Procrealizados.Text);
            Vcomand.Parameters.Add("PEDESCRIPCION", Descripcion.Text);
            Vcomand.Parameters.Add("PEANGIOCONTROL", Angiografiacontrol.Text);
            Vcomand.Parameters.Add("PEHEPARINA", Heparina.Text);
            Vcomand.Parameters.Add("PECIRUJANO", Cirujano.Text);
            Vcomand.Parameters.Add("PEANESTESIOLOGO", Anestesiologo.Text);
            Vcomand.Parameters.Add("PEENFERMERA", Enfermera.Text);
            Vcomand.Parameters.Add("PECIRCULANTE", Circulante.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", Recomendaciones.Text);
            // HORAINICIO, HORAFIN and ANGIOCONTROL2 are always bound to empty strings, so every
            // insert and update writes empty text to these columns.
            Vcomand.Parameters.Add("PEHORAINICIO", "");
            Vcomand.Parameters.Add("PEHORAFIN", "");
            Vcomand.Parameters.Add("PEANGIOCONTROL2", "");
            
        }

        /// <summary>
        /// Makes a value safe to splice into SQL text as an integer. Integer style allows
        /// surrounding spaces and a sign, so " 42" gives "42" and "-5" gives "-5". "12a", null, and
        /// values beyond the range of long such as "99999999999999999999" give the literal NULL,
        /// and a comparison with NULL matches no row.
        /// </summary>
        private static string IdSql(string valor)
        {
            long id;
            return long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
                ? id.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }



    }
}
