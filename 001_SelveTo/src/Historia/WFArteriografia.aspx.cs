/*
 * Renders and saves a procedure-report form for one patient in a clinical history, in either "new"
 * mode or "existing record" mode. Page_PreInit reads and validates the query string into instance
 * fields, and chooses the master page. Page_Load then sets up the data sources, adjusts the form
 * layout by history type, and fills the form from the stored record or from patient data. Because
 * Load runs before click events, the save and update handlers rely on fields it sets, such as
 * vContaid, vdma and vTipohistoId. Saving writes a HISTOCLINICA header and an HCARTERIOGRAFIA
 * detail row, then generates a digital signature; printing checks that signature and marks the
 * record as printed.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FirebirdSql.Data.FirebirdClient;


namespace SelveTo.Historia
{
    public partial class WFArteriografia : System.Web.UI.Page
    {
        /// <summary>
        /// Fields live for one request only, so PreInit rebuilds them from the query string on
        /// every postback. vIdPaciente stays "1" when no valid getid arrives, and VHistoriaid holds
        /// "N" for a record not yet saved. vNumTipohistoId is the numeric history type, while
        /// vTipohistoId is the code that Page_Load looks up from it.
        /// </summary>
        private string vIdPaciente = "1"; String vprofid, VHistoriaid, vTipohistoId, vContaid, vCitaid, vNumTipohistoId;
        /// <summary>
        /// vmaster is the raw "master" query value; it selects the master page and gates the whole
        /// data-loading part of Page_Load when it is null. vdma is the age-unit code written to the
        /// DMA column: "1" years, "2" months, "3" days.
        /// </summary>
        private string url, vmaster; string vdma = "";
        string vtipedad = "Años";
        /// <summary>
        /// CrudCommandMaster fills vfecha and vhora just before the insert, and the save handler
        /// reuses them to find the row it has just inserted.
        /// </summary>
        DateTime vfecha, vhora;

        /// <summary>
        /// Accepts only a non-empty string made entirely of digit characters, so null, "", "12a"
        /// and "-3" all return false.
        /// </summary>
        private static bool EsIdValido(string vValor)
        {
            return !string.IsNullOrEmpty(vValor) && vValor.All(char.IsDigit);
        }

        /// <summary>
        /// Master pages can only be changed in PreInit, which is why the query string is parsed
        /// here rather than in Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            // When "master" is absent, no query parameter is read at all: every field keeps its
            // default and vmaster stays null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // Only the exact value "1" picks Edita.Master, and Page_Load casts Master to
                // Edita in that case; any other value, including "0" or "", gets Main.Master and
                // the MainMaster cast.
                if (vmaster == "1") { this.MasterPageFile = "~/Edita.Master"; }
                else { this.MasterPageFile = "~/Main.Master"; }
                vNumTipohistoId = Request.QueryString["vtipohc"];
                // A non-numeric history type becomes null, and Page_Load then defaults it to "1".
                if (vNumTipohistoId != null && !EsIdValido(vNumTipohistoId)) { vNumTipohistoId = null; }
                VHistoriaid = Request.QueryString["histoid"];
                // "N" is allowed through on purpose as the new-record marker. Any other
                // non-numeric value becomes null.
                if (VHistoriaid != null && VHistoriaid != "N" && !EsIdValido(VHistoriaid)) { VHistoriaid = null; }
                // An invalid or missing getid or contaid leaves the field at its default rather
                // than failing.
                if (Request.QueryString["getid"] != null && EsIdValido(Request.QueryString["getid"]))
                { vIdPaciente = Request.QueryString["getid"]; }
                if (Request.QueryString["contaid"] != null && EsIdValido(Request.QueryString["contaid"]))
                { vContaid = Request.QueryString["contaid"]; }
                // citaid is not checked with EsIdValido; any non-empty value is passed on to the
                // master page as it is.
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                { vCitaid = Request.QueryString["citaid"]; }
            }
        }
        /// <summary>
        /// Builds the page in one of two modes depending on VHistoriaid. "N" prepares a blank
        /// record from patient data. Any other value, including null, loads the stored history. The
        /// early return in the existing-record branch ends the method after the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
           // The session check and route validation run only on the first GET. Postbacks skip them
           // and instead pass the patient, contract and appointment ids to the master page.
           if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Arteriografía";
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vNumTipohistoId);
            }
            else
            {
                // The cast must match the master file picked in PreInit: MainMaster for
                // Main.Master and Edita for Edita.Master, otherwise InvalidCastException is
                // thrown.
                if (vmaster != "1")
                {
                    MainMaster R = (MainMaster)Master;
                    R.IDusuario = this.vIdPaciente;
                    R.Contratoid = this.vContaid;
                    R.IDCita = this.vCitaid;
                }
                else
                {
                    Edita R = (Edita)Master;
                    R.IDusuario = this.vIdPaciente;
                    R.Contratoid = vContaid;
                    R.IDCita = vCitaid;
                }
            }

            //Parámetros de Conexión -------------------------
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            // The connection strings are set again on every request because SqlDataSource settings
            // made in code are not kept across postbacks, and the controls bound to these sources
            // need them during any rebind.
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // The company-list source connects with server, database path and password taken from
            // session values rather than from the shared TNSBD_Conexion string, so those session
            // keys must already be filled in.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            this.FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";
            // Only when a type id arrived is its code looked up. Otherwise vTipohistoId stays
            // null, and the switch below falls to its default layout.
            if (vNumTipohistoId != null)
            { vTipohistoId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vNumTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "CODTIPO"); }
            else { vNumTipohistoId = "1"; }
            // Shows or hides named items of the form layout by history-type code. The names passed
            // to FindItemOrGroupByName must match the layout items in the markup, or the call
            // returns null and setting Visible throws.
            switch (vTipohistoId)
            {
                // Only this type shows the measurements group, and it titles the conclusion item
                // "CONCLUSIONES".
                case "ARTEGRA_CORONARIA":
                    GVArteriografia.FindItemOrGroupByName("medidas").Visible = true;
                    GVArteriografia.FindItemOrGroupByName("conclusion").Caption = "CONCLUSIONES";
                    break;
                case "EXTRAC_CUERPO_EXTRANO":
                    GVArteriografia.FindItemOrGroupByName("hallazgo").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("medidas").Visible = false;
                    break;
                // Both phlebography codes hide the same three items; they are kept as separate
                // cases with identical bodies.
                case "FLEBO_ASC_MIEM_INFER":
                    GVArteriografia.FindItemOrGroupByName("justificacion").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("medidas").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("conclusion").Visible = false;
                    break;
                case "FLEBO_MIEN_SUP":
                    GVArteriografia.FindItemOrGroupByName("justificacion").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("medidas").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("conclusion").Visible = false;
                    break;
                case "ANGIO_ESPINAL":
                    GVArteriografia.FindItemOrGroupByName("hallazgo").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("recomendacion").Visible = false;
                    break;
                // Any unlisted code, or a null code, hides measurements and relabels the
                // conclusion item "OPINIÓN".
                default:
                    GVArteriografia.FindItemOrGroupByName("medidas").Visible = false;
                    GVArteriografia.FindItemOrGroupByName("conclusion").Caption = "OPINIÓN";
                    break;
            }

            // With no "master" parameter, PreInit read nothing, so no data is loaded and the form
            // stays empty.
            if (vmaster != null)
            {
                Titulo.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vNumTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");
                // Existing-record mode: Save is hidden and Print is shown, while the Update
                // button's visibility is decided further down only on the first load.
                if (VHistoriaid != "N")
                {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    // Reads the header, detail, contract and professional for one history; the
                    // inner joins mean a history with no HCARTERIOGRAFIA row returns nothing.
                    // Dates are padded to dd/mm/yyyy, so day 5 and month 3 give "05/03/" followed
                    // by the year and the time. The fall-risk score becomes a label: null or 0
                    // gives "0 - No Hay Riesgo", 1 gives Bajo, 2 to 4 give Medio, and higher gives
                    // Alto.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,C.NUMERO||' '||C.DESCRIP CONTRATO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,HC.PESO,HC.TALLA,HC.SUPCORPORAL,HC.MASACORPORAL,HC.DIAGID,HC.DIAGID1,HC.DIAGID2,HC.DIAGID3,HC.FRECCARDIACA,HC.FRECRESPIRATORIA,HC.TEMPERATURA,HC.PRESDIASTOLE,HC.PRESSISTOLE,HC.JUSTIFICACION,HC.DESCRIPCION,HC.HALLAZGOS,HC.CONCLUSIONES,HC.RECOMENDACIONES,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), HCARTERIOGRAFIA HC, PROFESIONAL P where h.historiaid=hc.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID=" + VHistoriaid;
                    // On postbacks only the SelectCommand is refreshed, so user edits in the bound
                    // controls are not overwritten.
                    if (!IsPostBack)
                    {
                        this.GVArteriografia.DataBind();
                        // The same query runs a second time into a DataTable, only to find empty
                        // contract, city and cancellation values that the bound form cannot fill
                        // in by itself.
                        DataTable ds = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            // An empty contract on the stored history falls back, in order, to the
                            // patient's current contract description, then to the name of the
                            // first current contract, then to an empty label.
                            if (ds.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string vContratoId = Global_asax.getIDContratoVigente(vIdPaciente);

                                if (vContratoId != "")
                                {
                                    this.lbContrato.Text = Global_asax.DescripContrato(vContratoId);
                                }
                                else
                                {
                                    string vContratoIdPrim = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (vContratoIdPrim != "")
                                    {
                                        this.lbContrato.Text = vContratoIdPrim;
                                    }
                                    else
                                    {
                                        this.lbContrato.Text = "";
                                    }
                                }
                            }

                            // An empty stored city is replaced with the name of the patient's
                            // municipality, read from the patient table.
                            if (ds.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string vCiudad = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (vCiudad != "")
                                {
                                    this.ciudad.Text = vCiudad;
                                }
                                else
                                {
                                    this.ciudad.Text = "";
                                }
                            }

                            // FECANULADO is set only for cancelled histories. When it is empty the
                            // banner stays hidden on the client; otherwise it shows the
                            // cancellation date.
                            if (ds.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            { anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + ds.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                        // Builds the history's date and time for the edit-permission check. Here
                        // the day is not zero-padded, although the month is.
                        string vfechabd = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID="+VHistoriaid);
                        // Whether Update is offered depends on the record's date and its IMPRESO
                        // printed flag, which BtnImprimir sets through AsignarImpreso.
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vfechabd, ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")); //Habilitar Botón Actualizar
                        // Leaves Page_Load after the first load of an existing record.
                        return;
                    }

                }
                else // no tengo istoriaid de historia clinica nueva
                {
                    // New-record mode: only Save is shown, since there is no stored id yet to
                    // update or print.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    //Datos traidos del usuario atendio y sedealtencion
                    vfecha = System.DateTime.Now;
                    // The "F" format is the culture's full date and long time pattern. It is
                    // display only; the stored date and time come from CrudCommandMaster at save
                    // time.
                    this.fecatencion.Text = vfecha.ToString("F");
                    anulada.ClientVisible = false;
                    // The attending professional is the default stored per user under the key
                    // "GHPROFDEF" plus the user id. CrudCommandMaster reads the same key again
                    // when saving.
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    this.Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    this.sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // Companion data is shared through the application Cache under "Responsable"
                    // plus the patient id. When present, it is an ArrayList holding name, phone
                    // and relationship at indexes 0, 1 and 2.
                    System.Collections.ArrayList resposible = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
                    if (resposible != null && resposible.Count > 0)
                    {
                        this.Lbacompanante.Text = (string)resposible[0];
                        this.lbTelacompanante.Text = (string)resposible[1];
                        this.lbParentesco.Text = (string)resposible[2];
                    }

                    // The contract label comes from the query contaid if there is one; otherwise
                    // it uses the same fallback chain as the existing-record branch.
                    if (vContaid != null && vContaid != "")
                    {
                        this.lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string vContratoId = Global_asax.getIDContratoVigente(vIdPaciente);

                        if (vContratoId != "")
                        {
                            this.lbContrato.Text = Global_asax.DescripContrato(vContratoId);
                        }
                        else
                        {
                            string vContratoIdPrim = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vContratoIdPrim != "")
                            {
                                this.lbContrato.Text = vContratoIdPrim;
                            }
                            else
                            {
                                this.lbContrato.Text = "";
                            }
                        }
                    }

                    string vQuery = "";
                    string vQuery2 = "";
                    // Finds the diagnosis of the patient's most recent history: FIRST 1 with
                    // HISTORIAID DESC takes the newest. The first non-null DIAGID among the four
                    // procedure tables is used, and the header's own DIAGID is the last fallback.
                    vQuery = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                                              " FROM HISTOCLINICA H " +
                                                              " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                                              " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                                              " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                                              " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                                              " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");


                    // When a previous diagnosis exists, it is added as an extra DIAGID column so
                    // the new form starts with it selected; without it the column is simply left
                    // out.
                    if (vQuery != "")
                    {
                        vQuery2 = " , " + vQuery + " DIAGID ";
                    }

                    // Builds the patient row that fills the blank form. The text sections start as
                    // "NO APLICA". The responsible person is the father when present, otherwise
                    // the mother. Contract and site are copied in as quoted literals with single
                    // quotes doubled, so both labels must be filled in before this string is
                    // built.
                    FBData.SelectCommand = "SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  " +
                        " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "   (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) ,	" +
                        "	IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        "	   (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "	IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0," +
                        "	   ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), " +
                        "       (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                        "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                        "	IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "		IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                        "		IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        "		   (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), " +
                        "		   (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1)))," +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "		IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "		   (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                        "		IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        "		   (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))," +
                        "		    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) " +
                        "		),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1)))" +
                        ") EDAD, " +
                        "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "'Dias', " +
                        "	IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        "	'Meses', " +
                        "	IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0," +
                        "	'Meses','Dias')))," +
                        "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1," +
                        "	IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "	IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), " +
                        "	IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," +
                        "	'Meses','Meses')),IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                        "'Años', " +
                        "			IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) " +
                        ")	TIPOEDAD " +
                        ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'||" +
                        " iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'|| " + 
		                " EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC" +
                        " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' RECOMENDACIONES,'NO APLICA' CONCLUSIONES,'NO APLICA' HALLAZGOS,'NO APLICA' DESCRIPCION,'NO APLICA' JUSTIFICACION," +
                        "  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros',  " +
                        " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua,  " +
                        " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro','')))))  " +
                        " tipoafilia, " +
                        " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil  " +
                        " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE, "+
                        " IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  " +
                        " , m.nombre CIUDAD, '" + (this.lbContrato.Text ?? "").Replace("'", "''") + "' CONTRATO, '" + (this.sedatencion.Text ?? "").Replace("'", "''") + "' SEDEATENCION " + vQuery2 + ", " +
                        "(IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  " +
                        " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  " +
                        " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                        " FROM USUAHOSP U " + 
	                    " left join municipio m on(m.munid=u.munid) " +
                        " WHERE U.USUAHOSID='" + vIdPaciente + "'";

                    // Binding happens only on the first load, so later postbacks keep what the
                    // user typed into the form.
                    if (!IsPostBack)
                    {
                        this.GVArteriografia.DataBind();
                    }
                    //Validar Contrato de la Historia
                    if(vContaid == null || vContaid == "")
                    {
                        // Without a contaid from the query, the record gets the id of the
                        // patient's current contract, or else of the first current contract.
                        // CrudCommandMaster stores this value in CONTAID.
                        string vContratoId = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vContratoId != "")
                        {
                            vContaid = vContratoId;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }
                    // The insurer comes from the patient and contract pair; if that is empty, the
                    // patient's own ENTIDAD name is used.
                    string entidadq = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (entidadq != "")
                    {
                        this.entidad.Text = entidadq;
                    }
                    else
                    {
                        this.entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                    }
                    // The age-unit label is turned into the DMA code used at save time. This runs
                    // on every postback, before click handlers, so vdma is set when
                    // BTGuardar_Click1 runs. The singular "Año" from the one-year case of the age
                    // query is also mapped to years.
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años") { vdma = "1"; }
                    if (vtipedad == "Año") { vdma = "1"; }
                    if (vtipedad == "Meses") { vdma = "2"; }
                    if (vtipedad == "Dias") { vdma = "3"; }

                }
            }        
        }

        /// <summary>
        /// Inserts the header row and the detail row in one transaction. It reads back the new
        /// HISTORIAID in between, then reloads the page in existing-record mode.
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            //validar perfil del usuario
            string b = "";
            string bI = "";
            string vhisto = "";
            // User names are compared in upper case, which is why the literal "ADMIN" below is
            // upper case.
            string vUsuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Saving is allowed when the user has at least one deusuarios row with code 'PS2', or
            // is ADMIN. Single quotes in the name are doubled before the name goes into the query.
            if (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor($"select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='{vUsuario.Replace("'", "''")}' and d.codigo='PS2'")) > 0 || vUsuario == "ADMIN")
            {
                // The connection and transaction are opened outside the try block, so a failure to
                // open them is not caught here.
                FbConnection MyDB = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                MyDB.Open();
                FbTransaction MyTrans = MyDB.BeginTransaction();
                
                try
                {
                    // The @ names in this text must match the parameter names that
                    // CrudCommandMaster adds.
                    b = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)" +
                        "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                    using (FbCommand myCommand = new FbCommand())
                    {
                        myCommand.Connection = MyDB;
                        myCommand.Transaction = MyTrans;
                        // This also sets vfecha and vhora, which the lookup query below uses to
                        // find the new row.
                        CrudCommandMaster(myCommand);
                        myCommand.CommandText = b;
                        myCommand.ExecuteNonQuery();
                        // Finds the new id by type, patient, date and time to the minute. It runs
                        // inside the same transaction, so it can see the row not yet committed.
                        // Two saves for the same patient and type in the same minute both match,
                        // and max() picks the higher id.
                        bI = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + vNumTipohistoId + " and usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        myCommand.CommandText = bI;
                        FbDataReader myDataReader = myCommand.ExecuteReader();
                        if (myDataReader.HasRows)
                        {
                            // If no row comes back, VHistoriaid keeps its previous value and the
                            // detail insert below uses that value as its key.
                            if (myDataReader.Read()) { Session["Histoclinicaid"] = myDataReader["histoid"].ToString(); VHistoriaid = myDataReader["histoid"].ToString(); }
                        }
                        myDataReader.Close();
                        // The detail row shares HISTORIAID with the header, which is what lets the
                        // existing-record query join them.
                        vhisto =    "INSERT into HCARTERIOGRAFIA(" +
                                    "HISTORIAID," +
                                    "PESO," +
                                    "TALLA," +
                                    "SUPCORPORAL," +
                                    "MASACORPORAL," +
                                    "DIAGID," +
                                    "DIAGID1," +
                                    "DIAGID2," +
                                    "DIAGID3," +
                                    "FRECCARDIACA," +
                                    "FRECRESPIRATORIA," +
                                    "TEMPERATURA," +
                                    "PRESDIASTOLE," +
                                    "PRESSISTOLE," +
                                    "JUSTIFICACION," +
                                    "DESCRIPCION," +
                                    "HALLAZGOS," +
                                    "CONCLUSIONES," +
                                    "RECOMENDACIONES)" +
                                    "VALUES(" +
                                    "@histoclinicaid," +
                                    "@PEPESO," +
                                    "@PETALLA," +
                                    "@PESUPCORPORAL," +
                                    "@PEMASACORPORAL," +
                                    "@PEDIAGID," +
                                    "@PEDIAGID1," +
                                    "@PEDIAGID2," +
                                    "@PEDIAGID3," +
                                    "@PEFRECCARDIACA," +
                                    "@PEFRECRESPIRATORIA," +
                                    "@PETEMPERATURA," +
                                    "@PEPRESDIASTOLE," +
                                    "@PEPRESSISTOLE," +
                                    "@PEJUSTIFICACION," +
                                    "@PEDESCRIPCION," +
                                    "@PEHALLAZGOS," +
                                    "@PECONCLUSIONES," +
                                    "@PERECOMENDACIONES)";
                        // CrudCommandDetalle clears the header parameters and binds VHistoriaid,
                        // so it must run after the id lookup above.
                        CrudCommandDetalle(myCommand);
                        myCommand.CommandText = vhisto;
                        myCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                    }
                    MyTrans.Commit();
                    // The signature is created only after commit, outside the transaction.
                    // BtnImprimir later checks it when GHCHKFIRMADIGHC is "S".
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" +numerodoc.Text );
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception Terror)
                {
                    // Rolling back undoes the header insert as well, so a failed detail insert
                    // leaves no orphan header row.
                    MyTrans.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Terror.ToString());
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    // The return skips the redirect below, but the finally block still closes the
                    // connection.
                    return;
                }
                finally
                {
                    MyTrans.Dispose();
                    MyDB.Close();
                    MyDB.Dispose();
                }
                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
                this.url = Request.Url.ToString();
                // Replacing "=N" with "=<id>" in the current URL turns histoid=N into the new id,
                // so the page reloads as an existing record. The same text elsewhere in the URL
                // would also be replaced.
                url = url.Replace("=N", "=" + VHistoriaid);
                this.Response.Redirect(url);
            }
            else { ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false); }
        }

        /// <summary>
        /// Binds all detail parameters from the form controls, clearing any parameters already on
        /// the command. It is shared by the insert and the update, whose SQL uses the same names.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            // The key comes from VHistoriaid, so the caller must have set it: after the id lookup
            // on insert, or from the query string on update.
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("PEPESO", this.Peso.Text);
            Vcomand.Parameters.Add("PETALLA", this.Talla.Text);
            Vcomand.Parameters.Add("PESUPCORPORAL", this.Sup_corporal.Text);
            Vcomand.Parameters.Add("PEMASACORPORAL", this.Masa_corporal.Text);
            // The diagnosis lookups pass Value directly, so an empty selection goes to the
            // database as a null parameter.
            Vcomand.Parameters.Add("PEDIAGID", this.Diagnostico.Value);
            Vcomand.Parameters.Add("PEDIAGID1", this.Diagnostico1.Value);
            Vcomand.Parameters.Add("PEDIAGID2", this.Diagnostico2.Value);
            Vcomand.Parameters.Add("PEDIAGID3", this.Diagnostico3.Value);

            Vcomand.Parameters.Add("PEFRECCARDIACA", this.Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", this.Frecrespiratoria.Text);
            Vcomand.Parameters.Add("PETEMPERATURA", this.Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", this.Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", this.Pressistole.Text);
            Vcomand.Parameters.Add("PEJUSTIFICACION", this.Justificacion.Text);
            Vcomand.Parameters.Add("PEDESCRIPCION", this.Descripcion.Text);
            Vcomand.Parameters.Add("PEHALLAZGOS", this.Hllazgos.Text);
            Vcomand.Parameters.Add("PECONCLUSIONES", this.Conclusiones.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", this.Recomendaciones.Text);
        }

        /// <summary>
        /// Binds all header parameters and, as a side effect, sets vfecha, vhora and vprofid. The
        /// time value is the moment of the call, not the time shown when the form was opened.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            //El conomando es para insertar o actualizar la historia principal------------
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            // The professional is read again from the per-user default, not from the "Atendido
            // por" label.
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", this.histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date is sent as a DateTime value, so FECHA does not depend on the server
            // culture. The later lookup uses MM/dd/yyyy text.
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", this.edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", this.sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", this.fecnaci.Text);
            Vcomand.Parameters.Add("PETIPOIDENT", this.identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", this.numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", this.entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", this.tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", this.tipousua.Text);
            Vcomand.Parameters.Add("PESEDEATENCION", this.sedatencion.Text);
            Vcomand.Parameters.Add("PEDIRECCION", this.direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", this.ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", this.telefono.Text);
            Vcomand.Parameters.Add("PEPROFID", vprofid);
            // An empty contract id is sent as a null parameter. A null vContaid reaches the first
            // branch and is added with a null value as well.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vNumTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", this.Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", this.lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", this.lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", this.ProfesionalAdic.Value);

            // An empty date picker gives a null FECHAPS instead of an empty string.
            if (this.FechaPS.Text.ToString() != "")
            { Vcomand.Parameters.Add("FECHAPS", this.FechaPS.Text.ToString()); }
            else { Vcomand.Parameters.Add("FECHAPS", null); }
        }

        /// <summary>
        /// Updates an existing record in one transaction: a log entry, the header's extra
        /// professional and date, then the detail row.
        /// </summary>
        protected void BTActualizar_Click1(object sender, EventArgs e)
        {//validar perfil del usuario
            string vUsuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor($"select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='{vUsuario.Replace("'", "''")}' and d.codigo='PS2'")) > 0 || vUsuario == "ADMIN")
            {
                // Editing is checked again on the server with the stored date and printed flag,
                // because the button could have been shown before the record was printed.
                string vfechahc = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA");
                string vimp = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO");
                if (Global_asax.ZALTEMEX_PermiteEditarHC(vfechahc, vimp) == true)
                {

                    string b = "";
                    FbConnection MyDB = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                    MyDB.Open();
                    FbTransaction MyTrans = MyDB.BeginTransaction();
                    // Every detail column is overwritten from the form, with WHERE on
                    // @histoclinicaid bound by CrudCommandDetalle.
                    b = "UPDATE  HCARTERIOGRAFIA SET " +
                        "PESO=@PEPESO," +
                        "TALLA=@PETALLA," +
                        "SUPCORPORAL=@PESUPCORPORAL," +
                        "MASACORPORAL=@PEMASACORPORAL," +
                        "DIAGID=@PEDIAGID," +
                        "DIAGID1=@PEDIAGID1," +
                        "DIAGID2=@PEDIAGID2," +
                        "DIAGID3=@PEDIAGID3, " +
                        "FRECCARDIACA=@PEFRECCARDIACA," +
                        "FRECRESPIRATORIA=@PEFRECRESPIRATORIA," +
                        "TEMPERATURA=@PETEMPERATURA," +
                        "PRESDIASTOLE=@PEPRESDIASTOLE," +
                        "PRESSISTOLE=@PEPRESSISTOLE, " +
                        "JUSTIFICACION=@PEJUSTIFICACION," +
                        "DESCRIPCION=@PEDESCRIPCION," +
                        "HALLAZGOS=@PEHALLAZGOS," +
                        "CONCLUSIONES=@PECONCLUSIONES," +
                        "RECOMENDACIONES=@PERECOMENDACIONES " +
                        "WHERE HISTORIAID=@histoclinicaid";

                    try
                    {
                        using (FbCommand myCommand = new FbCommand())
                        {
                            myCommand.Connection = MyDB;
                            myCommand.Transaction = MyTrans;
                            // CrearLog returns SQL text that runs inside the same transaction
                            // before the update, so the log entry and the change commit or roll
                            // back together.
                            myCommand.CommandText = Global_asax.CrearLog(VHistoriaid);
                            myCommand.ExecuteNonQuery();
                            CrudCommandMaster(myCommand);
                            myCommand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=" + VHistoriaid;
                            myCommand.ExecuteNonQuery();
                            // Bound after the log command has run, because CrudCommandDetalle
                            // clears the command's parameters.
                            CrudCommandDetalle(myCommand);
                            myCommand.CommandText = b;
                            myCommand.ExecuteNonQuery();

                            myCommand.Dispose();
                        }
                        MyTrans.Commit();
                        // The signature is generated again after commit so that it covers the
                        // changed content.
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception Terror)
                    {
                        MyTrans.Rollback();
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Terror.ToString());
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    }
                    finally
                    {
                        MyTrans.Dispose();
                        MyDB.Close();
                        MyDB.Dispose();
                        // The buttons are reset in finally, so the page stays in update mode
                        // whether the update succeeds or fails.
                        BTActualizar.Visible = true;
                        BTGuardar.Visible = false;
                        BtnImprimir.Visible = true;
                    }
                }
                else { ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false); };
            }
            else { ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false); }
        }

        /// <summary>
        /// Builds header and detail parameters by mode: "I" adds the header set and "U" adds
        /// VHISTORIAID, followed by the detail set in both modes. Unlike the other builders, it
        /// does not clear existing parameters first.
        /// </summary>
        protected void CrudCommand(FbCommand Vcomand, string vTipo)
        {
            DateTime vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // Used when the birth-date label is empty. When the label is filled, the value stored
            // for the patient always wins over the label.
            string vfechanac = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                vfechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                //coloca la fecha de los datos del paciente si es diferente a la de la admision
                string vfechanacqur = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // A stored value longer than ten characters is cut to its first ten before the
                // comparison.
                if (vfechanacqur.Length > 10) { vfechanacqur = vfechanacqur.Substring(0, 10); }//quitar los segundos que tiene la fecha que trae del firebird
                // After this line, a non-empty label always leads to the stored value, whether or
                // not the two matched.
                if (!vfechanac.Equals(vfechanacqur)) { vfechanac = vfechanacqur; }
            }

            // Modes other than "I" or "U" add only the detail parameters.
            if (vTipo == "I")
            {
                Vcomand.Parameters.Add("PECONSECUTIVO", this.histoclica.Text);
                Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
                Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
                Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
                Vcomand.Parameters.Add("PEEDAD", this.edad.Text);
                Vcomand.Parameters.Add("PEDMA", vdma);
                Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
                Vcomand.Parameters.Add("PEGENERO", this.sexo.Text);
                Vcomand.Parameters.Add("PEFECHANAC", vfechanac);
                Vcomand.Parameters.Add("PETIPOIDENT", this.identipo.Text);
                Vcomand.Parameters.Add("PENUMIDENTIDAD", this.numerodoc.Text);
                Vcomand.Parameters.Add("PEENTIDAD", this.entidad.Text);
                Vcomand.Parameters.Add("PETIPOAFILIADO", this.tipoafilia.Text);
                Vcomand.Parameters.Add("PETIPOUSUARIO", this.tipousua.Text);
                Vcomand.Parameters.Add("PESEDEATENCION", this.sedatencion.Text);
                Vcomand.Parameters.Add("PEDIRECCION", this.direccion.Text);
                Vcomand.Parameters.Add("PECIUDAD", this.ciudad.Text);
                Vcomand.Parameters.Add("PETELEFONOS", this.telefono.Text);
                Vcomand.Parameters.Add("PEPROFID", vprofid);
                Vcomand.Parameters.Add("PECONTAID", this.vContaid);
                Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
                Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vNumTipohistoId);

            }
            if (vTipo == "U")
            {
                Vcomand.Parameters.Add("VHISTORIAID", VHistoriaid);
            }
            // Empty secondary diagnoses are set to "1" on the controls themselves before binding,
            // so that Value.ToString() below has a value. The main diagnosis gets no such default.
            if (Diagnostico1.Value == null) { Diagnostico1.Value = "1"; }
            if (Diagnostico2.Value == null) { Diagnostico2.Value = "1"; }
            if (Diagnostico3.Value == null) { Diagnostico3.Value = "1"; }

            Vcomand.Parameters.Add("PEPESO", this.Peso.Text);
            Vcomand.Parameters.Add("PETALLA", this.Talla.Text);
            Vcomand.Parameters.Add("PESUPCORPORAL", this.Sup_corporal.Text);
            Vcomand.Parameters.Add("PEMASACORPORAL", this.Masa_corporal.Text);
            Vcomand.Parameters.Add("PEDIAGID", this.Diagnostico.Value.ToString());
            Vcomand.Parameters.Add("PEDIAGID1", this.Diagnostico1.Value.ToString());
            Vcomand.Parameters.Add("PEDIAGID2", this.Diagnostico2.Value.ToString());
            Vcomand.Parameters.Add("PEDIAGID3", this.Diagnostico3.Value.ToString());

            Vcomand.Parameters.Add("PEFRECCARDIACA", this.Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", this.Frecrespiratoria.Text);
            Vcomand.Parameters.Add("PETEMPERATURA", this.Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", this.Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", this.Pressistole.Text);
            Vcomand.Parameters.Add("PEJUSTIFICACION", this.Justificacion.Text);
            Vcomand.Parameters.Add("PEDESCRIPCION", this.Descripcion.Text);
            Vcomand.Parameters.Add("PEHALLAZGOS", this.Hllazgos.Text);
            Vcomand.Parameters.Add("PECONCLUSIONES", this.Conclusiones.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", this.Recomendaciones.Text);
        }

        /// <summary>
        /// Printing needs the 'PS4' code or ADMIN. When signature checking is on, the stored
        /// signature must verify first. Marking the record printed comes before the redirect to the
        /// report.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {//validar permiso del usuario
            string vUsuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Same permission query as saving, with a different code.
            if (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor($"select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='{vUsuario.Replace("'", "''")}' and d.codigo='PS4'")) > 0 || vUsuario == "ADMIN")
            {//validar firma digital
                // The signature is read before the setting is checked, even though it is only used
                // when checking is on.
                string vfirmadig = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                // The system variable GHCHKFIRMADIGHC must be exactly "S" to turn verification on;
                // any other value prints without checking.
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vfirmadig))
                    {
                        // Marking the record printed affects later edits, because
                        // ZALTEMEX_PermiteEditarHC receives the IMPRESO flag.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "",
                            "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    // With verification off, the record is marked printed and the report opens
                    // with the same query values as the verified path.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
            }
            else { ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') </script>", false); }
        }
    }
}
