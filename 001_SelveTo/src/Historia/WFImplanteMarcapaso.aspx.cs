/*
 * Runs the pacemaker implant record page. The query-string ids are read before the master page is
 * picked. Page_Load then fills the form either from a saved record or from the patient's current
 * demographics, and three buttons insert, update or print it. The instance fields are rebuilt on
 * every request from the query string, session and cache, so values are not carried from one
 * request to the next. Saving writes a histoclinica header row and an HCIMPLANTEMARCAPASO detail
 * row in one transaction, using parameters bound from the controls by CrudCommandMaster and
 * CrudCommandDetalle. Each button first checks a permission code on the logged-in user.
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
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
    /// <summary>
    /// The page object is created anew for each request, so every private field below starts from
    /// its initializer and is set again by Page_PreInit, Page_Load or a click handler in that
    /// request.
    /// </summary>
    public class WFImplanteMarcapaso : System.Web.UI.Page
    {
        /// <summary>
        /// Age-unit code written to the DMA column. Page_Load sets it from the displayed unit: "1"
        /// for Años, "2" for Meses, "3" for Dias. Any other text leaves it empty.
        /// </summary>
        private string vdma = "";
        /// <summary>
        /// Holds the trimmed text of the tipoedad label while Page_Load maps it to vdma.
        /// </summary>
        private string vtipedad = "Años";

        /// <summary>
        /// Ids taken from the query string. VHistoriaid is either digits or the literal "N", which
        /// marks a record not yet saved. After an insert it is replaced with the id read back from
        /// the database.
        /// </summary>
        private string vIdPaciente;
        private string vprofid;
        private string VHistoriaid;
        private string vTipohistoId;
        private string vContaid;
        private string vCitaid;
        private string url;
        private string vmaster;
        /// <summary>
        /// Set by CrudCommandMaster when the header parameters are bound. BTGuardar_Click reuses
        /// them to find the row it just inserted. In the new-record branch, vfecha also feeds the
        /// displayed attention date.
        /// </summary>
        private DateTime vfecha;
        private DateTime vhora;

        /// <summary>
        /// Controls declared for the markup. The form layout binds its items to FBData's
        /// SelectCommand, and the click handlers read the edited values straight from these fields.
        /// </summary>
        protected HtmlGenericControl DivGeneral;
        protected ASPxCallback ASPxCallback1;
        protected ASPxFormLayout FLImplanteMarcapaso;
        protected ASPxLabel nombre;
        protected ASPxLabel histoclica;
        protected ASPxLabel sexo;
        protected ASPxLabel fecnaci;
        protected ASPxLabel edad;
        protected ASPxLabel tipoedad;
        protected ASPxLabel identipo;
        protected ASPxLabel numerodoc;
        protected ASPxLabel direccion;
        protected ASPxLabel ciudad;
        protected ASPxLabel telefono;
        protected ASPxLabel entidad;
        protected ASPxLabel lbContrato;
        protected ASPxLabel tipoafilia;
        protected ASPxLabel tipousua;
        protected ASPxLabel rescaidajh;
        protected ASPxLabel anulada;
        protected ASPxLabel Titulo;
        protected ASPxLabel fecatencion;
        protected ASPxLabel sedatencion;
        protected ASPxLabel Atendidopor;
        protected ASPxGridLookup ProfesionalAdic;
        protected ASPxDateEdit FechaPS;
        protected ASPxLabel Lbacompanante;
        protected ASPxLabel lbTelacompanante;
        protected ASPxLabel lbParentesco;
        protected ASPxSpinEdit Peso;
        protected ASPxSpinEdit Talla;
        protected ASPxSpinEdit Sup_corporal;
        protected ASPxSpinEdit Masa_corporal;
        protected ASPxSpinEdit Freccardiaca;
        protected ASPxSpinEdit Frecrespiratoria;
        protected ASPxSpinEdit Temperatura;
        protected ASPxLabel GVArteriografia_E3;
        protected ASPxSpinEdit Presdiastole;
        protected ASPxSpinEdit Pressistole;
        protected ASPxMemo Justificacion;
        protected ASPxMemo Descripcion;
        protected ASPxLabel VVIR;
        protected ASPxLabel AURICULA;
        protected ASPxLabel VENTRICULO;
        protected ASPxLabel Ondamv;
        protected ASPxSpinEdit ONDAMVAUR;
        protected ASPxSpinEdit ONDAMVVEN;
        protected ASPxLabel UmbralEstimulacion;
        protected ASPxSpinEdit UMBRALESTAUR;
        protected ASPxSpinEdit UMBRALESTVENDER1;
        protected ASPxLabel ASPxLabel1;
        protected ASPxSpinEdit UMBRALESTVENDER2;
        protected ASPxLabel Impedanciaohm;
        protected ASPxSpinEdit IMPEDANCIAAUR;
        protected ASPxSpinEdit IMPEDANCIAVEN;
        protected ASPxMemo REPROGRAMACION;
        protected ASPxMemo PROFILAXIS;
        protected ASPxMemo COMPLICACIONES;
        protected ASPxMemo Recomendaciones;
        protected ASPxButton BTGuardar;
        protected ASPxButton BTActualizar;
        protected ASPxButton BtnImprimir;
        protected SqlDataSource FBDEmpresas2;
        protected SqlDataSource FBData;
        protected SqlDataSource FBDataSource3;
        protected ASPxLoadingPanel LoadingPanel;

        /// <summary>
        /// Returns the input unchanged when it is null or made only of digits, and returns ""
        /// otherwise. "4521" passes through, while "45a1" becomes "". An empty string also passes
        /// through as "", because All is true over no characters.
        /// </summary>
        private static string SoloNumeros(string valor)
        {
            return (valor == null || valor.All(char.IsDigit)) ? valor : "";
        }

        /// <summary>
        /// Runs before the master page is fixed, which is the last point where MasterPageFile can
        /// be set. It also captures the ids that Page_Load and the handlers rely on.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Everything below depends on the master value being present. Without it every id
            // stays null, and Page_Load skips all form filling because vmaster is null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects the editing master. Any other value, including an empty one, selects
                // the main master. Page_Load later casts this.Master to the matching type, so the
                // two choices must stay in step.
                if (vmaster == "1")
                {
                    MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    MasterPageFile = "~/Main.Master";
                }


                // The history type and patient id are cut to digits or "" because they are
                // concatenated into SQL text later. The histoid value is kept verbatim only when
                // it is exactly "N".
                vTipohistoId = SoloNumeros(Request.QueryString["vtipohc"]);
                VHistoriaid = Request.QueryString["histoid"];
                if (VHistoriaid != "N")
                {
                    VHistoriaid = SoloNumeros(VHistoriaid);
                }

                if (Request.QueryString["getid"] != null)
                {
                    this.vIdPaciente = SoloNumeros(Request.QueryString["getid"]);

                }
                // The contract and appointment ids are stored as given and only when non-empty. An
                // absent or empty value leaves the field null, which later code treats the same as
                // "".
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    this.vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    this.vCitaid = Request.QueryString["citaid"];
                }
            }

        }



        /// <summary>
        /// On the first request this checks the session, sets the title and validates the route. On
        /// postbacks it hands the ids to the master page instead. After that, both paths set the
        /// data sources and fill the form for either a saved record or a new one.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session and route checks run only on the first request. Postbacks skip them.
            if (IsPostBack == false)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Implante Marcapaso";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // The cast type must match the master chosen in Page_PreInit: Main.Master when
                // master is not "1", Edita.Master when it is.
                if (vmaster != "1")
                {
                    MainMaster p = ((MainMaster)this.Master);
                    p.IDusuario = vIdPaciente;
                    p.Contratoid = vContaid;
                    p.IDCita = vCitaid;
                }
                else
                {
                    Edita q = ((Edita)this.Master);
                    q.IDusuario = vIdPaciente;
                    q.Contratoid = vContaid;
                    q.IDCita = vCitaid;
                }
            }


            // Connection strings are read from session on every request, postbacks included. The
            // data sources hold no connection until this point, so a missing session key throws
            // here.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // This data source points at the database named by the ConfigServidor and ConfigRutaBD
            // session values, not at the clinical database used by FBData. It lists the sites as
            // CODIGO with NOMBRE aliased to SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // vmaster is null only when the query string lacked master. In that case the page
            // renders with none of its fields filled.
            if (vmaster != null)
            {
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");

                // A numeric histoid means an existing record is shown. Save is hidden and printing
                // is offered; whether Update shows is decided further down.
                if (VHistoriaid != "N")
                {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    // Dates are assembled as dd/mm/yyyy by padding one-digit days and months with
                    // '0', so day 7 of month 3 prints as 07/03. The fall-risk score becomes a text
                    // band: null or 0 gives "0 - No Hay Riesgo", 1 is low, 2 to 4 is medium (3
                    // gives "3 - Riesgo Medio") and 5 or more is high. The inner join to
                    // HCIMPLANTEMARCAPASO means a header without a detail row returns nothing.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, " +
                        "iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| " +
                        "iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA," +
                        "H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT," +
                        "H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO," +
                        "HC.PESO,HC.TALLA,HC.SUPCORPORAL,HC.MASACORPORAL,HC.DIAGID,HC.DIAGID1,HC.DIAGID2,HC.DIAGID3,HC.FRECCARDIACA,HC.FRECRESPIRATORIA,HC.TEMPERATURA,HC.PRESDIASTOLE,HC.PRESSISTOLE,HC.JUSTIFICACION,"+
                        "HC.DESCRIPCION,HC.ONDAMVAURDER,HC.ONDAMVVENDER,HC.UMBRALESTAURDER,HC.UMBRALESTVENDER1,HC.UMBRALESTVENDER2,HC.IMPEDANCIAAURDER,HC.IMPEDANCIAVENDER,HC.REPROGRAMACION,HC.PROFILAXISANTI,HC.COMPLICACIONES,HC.RECOMENDACIONES," +
                        "H.PROFADIC ,H.FECHAPS , " +
                        " (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN " +
                        " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO " +
                        " from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) , HCIMPLANTEMARCAPASO HC, PROFESIONAL P " +
                        "where h.historiaid=hc.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID=" + VHistoriaid;

                    // The command is rebuilt on every request, but binding happens only on the
                    // first one. A postback therefore keeps what the user typed instead of
                    // reloading the stored row over it.
                    if (IsPostBack == false)
                    {
                        FLImplanteMarcapaso.DataBind();

                        // The same SQL runs again as a DataTable so blank columns can be patched
                        // on labels the bind already filled.
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);

                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            // When the stored record has no contract, the label falls back in
                            // order: the description of the patient's current contract, then the
                            // name of the first current contract, then an empty string.
                            if (dt.Rows[j]["CONTRATO"].ToString() == "")
                            {
                                String id_contr = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (id_contr != "")
                                {
                                    this.lbContrato.Text = Global_asax.DescripContrato(id_contr);
                                }
                                else
                                {
                                    String contr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (contr != "")
                                    {
                                        this.lbContrato.Text = contr;
                                    }
                                    else
                                    {
                                        this.lbContrato.Text = "";
                                    }

                                }
                            }
                            // An empty stored city is filled from the patient's municipality as it
                            // stands now, or left as "" when the patient has none.
                            if (dt.Rows[j]["CIUDAD"].ToString() == "")
                            {
                                String ciud = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (ciud != "")
                                {
                                    this.ciudad.Text = ciud;
                                }
                                else
                                {
                                    this.ciudad.Text = "";
                                }
                            }

                            // The annulment banner shows only when FECANULADO is set, and then
                            // carries its dd/mm/yyyy text.
                            if (dt.Rows[j]["FECANULADO"].ToString() == "")
                            {
                                this.anulada.ClientVisible = false;
                            }
                            else
                            {
                                this.anulada.ClientVisible = true;
                                this.anulada.Text = "HISTORIA ANULADA: " + dt.Rows[j]["FECANULADO"].ToString();
                            }
                        }

                        // This builds a separate date string for the edit check. Here the day is
                        // not padded, so day 7 of month 3 yields "7/03/" followed by the year and
                        // the stored hour. It is handed to ZALTEMEX_PermiteEditarHC as is.
                        string getFecha = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| " +
                        "iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA " +
                        " from histoclinica H where H.HISTORIAID=" + VHistoriaid);

                        // Update is offered only when ZALTEMEX_PermiteEditarHC accepts the record date
                        // together with the IMPRESO value read from HISTOCLINICA.
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(getFecha, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                    }
                }
                else
                {
                    // No record exists yet, so only Save is offered, and the annulment banner is
                    // hidden.
                    this.BTActualizar.Visible = false;
                    this.BTGuardar.Visible = true;
                    this.BtnImprimir.Visible = false;
                    this.anulada.ClientVisible = false;

                    // The displayed attention time uses the full date-time pattern "F" of the
                    // current culture. The stored date and hour are taken again in
                    // CrudCommandMaster when the record is saved.
                    vfecha = System.DateTime.Now;
                    this.fecatencion.Text = vfecha.ToString("F");

                    // The professional is the value stored under "GHPROFDEF" plus the user id.
                    // CrudCommandMaster reads the same key again and writes it to PROFID.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    this.Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    this.sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The cache entry keyed by "Responsable" plus the patient id is read by
                    // position: 0 is the name, 1 the phone and 2 the relationship. Any non-empty
                    // list is assumed to hold all three.
                    ArrayList arrayListResponsable = (ArrayList)Cache["Responsable" + vIdPaciente];
                    if (arrayListResponsable != null && arrayListResponsable.Count > 0)
                    {
                        this.Lbacompanante.Text = (String)((ArrayList)arrayListResponsable)[0];
                        this.lbTelacompanante.Text = (String)((ArrayList)arrayListResponsable)[1];
                        this.lbParentesco.Text = (string)((ArrayList)arrayListResponsable)[2];
                    }

                    // The same contract fallback used for saved records, except that a contract id
                    // passed in the query string wins first.
                    if (vContaid != null && vContaid != "")
                    {
                        this.lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        String id_contr = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (id_contr != "")
                        {
                            this.lbContrato.Text = Global_asax.DescripContrato(id_contr);
                        }
                        else
                        {
                            String contr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (contr != "")
                            {
                                this.lbContrato.Text = contr;
                            }
                            else
                            {
                                this.lbContrato.Text = "";
                            }
                        }
                    }

                    String diag_pre = "";
                    String diag_adc = "";
                    // Picks the newest history of this patient (highest HISTORIAID) and takes the
                    // first non-null DIAGID found in the evolution, arteriography, vena cava
                    // filter and pacemaker detail tables, then in the header. The result is ""
                    // when the patient has no history.
                    diag_pre = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                        " FROM HISTOCLINICA H " +
                        " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                        " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                        " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                        " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                        " WHERE H.USUAHOSID=" + vIdPaciente +
                        " ORDER BY H.HISTORIAID DESC ");
                    // A found diagnosis is spliced in as an extra literal column named DIAGID.
                    // With no diagnosis the column is left out of the select entirely.
                    if (diag_pre != "")
                    {
                        diag_adc = " , " + diag_pre + " DIAGID ";
                    }
                    // Age is computed in SQL from the birth date. Within the same calendar year it
                    // counts days or months. With a year difference of 1 it counts months, or 1
                    // 'Año' once the birthday has passed. Otherwise it counts whole years. For
                    // example, birth years 40 apart with the birth month later than the current
                    // month give 39 'Años'. Coded columns become text: tipousua 0 to 7, tipoafilia
                    // C/B/A/F/O and estadocivil 0 to 4. The responsible person is the father when
                    // set, else the mother. The contract and site labels are embedded as literals
                    // with quotes doubled, so O'Neil becomes 'O''Neil'.
                    FBData.SelectCommand = " " +
                        " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                        " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        " (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                        " ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), " +
                        " (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                        " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), " +
                        " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                        " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                        " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD," +
                        " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', " +
                        " IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), " +
                        " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                        " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', " +
                        " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) " +
                        " ) TIPOEDAD " +
                        ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +
                        ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                        " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
                        " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                        " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia," +
                        " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
                        ",U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO "+
                        "," +
                        " m.nombre CIUDAD" +
                        ", '" + (this.lbContrato.Text ?? "").Replace("'", "''") + "' CONTRATO" +
                        ", '" + (this.sedatencion.Text ?? "").Replace("'", "''") + "' SEDEATENCION " + diag_adc + "" +
                        ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  " +
                        " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  " +
                        " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                        " FROM USUAHOSP U " +
                        " left join municipio m on(m.munid=u.munid) " +
                        " WHERE U.USUAHOSID='" + vIdPaciente + "'";

                    // Binding happens only on the first request, as in the saved-record branch, so
                    // postbacks keep the user's edits.
                    if (IsPostBack == false)
                    {
                        this.FLImplanteMarcapaso.DataBind();
                    }

                    // From here vContaid always holds a contract id when one can be found: the
                    // current contract first, then the first current one. CrudCommandMaster writes
                    // it to CONTAID, and the print redirect passes it on.
                    if (vContaid == null || vContaid == "")
                    {
                        String id_contr = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (id_contr != "")
                        {
                            vContaid = id_contr;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }

                    // The insurer name comes from getEntidad for the patient and contract. If that
                    // is empty, it falls back to the entity linked directly to the patient row.
                    String getEnt = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (getEnt != "")
                    {
                        this.entidad.Text = getEnt;
                    }
                    else
                    {
                        this.entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                    }

                    // Runs after the bind above, so on the first request tipoedad holds the
                    // TIPOEDAD just selected. On a postback it holds the label's retained text.
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años")
                    {
                        vdma = "1";
                    };
                    if (vtipedad == "Año")
                    {
                        vdma = "1";
                    };
                    if (vtipedad == "Meses")
                    {
                        vdma = "2";
                    };
                    if (vtipedad == "Dias")
                    {
                        vdma = "3";
                    };

                }

            }



        }



        /// <summary>
        /// Inserts the header and the detail in one transaction, then generates the signature,
        /// writes the audit log and reloads the page with the new id in place of "N". Users without
        /// the PS2 code, other than ADMIN, get an alert and nothing is written.
        /// </summary>
        protected void BTGuardar_Click(object sender, EventArgs e)
        {
            String IQuery = "";
            String IPacientes = "";
            String Pacientesid = "";
            string vuser = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            // The user name is upper-cased before the checks, so "admin" also matches ADMIN.
            // Apostrophes are doubled so the name stays a valid SQL literal. Any count above zero
            // of PS2 rows for that name grants the action.
            int FirmaPorPS2 = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? 1 : ((vuser == "ADMIN") ? 1 : 0);
            if (FirmaPorPS2 == 1)
            {
                // One connection and one transaction cover both inserts, so a failure in either
                // leaves neither row behind.
                FbConnection cn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                cn.Open();
                FbTransaction trans = cn.BeginTransaction();
                bool committed = false;

                try
                {
                    // The header row takes the patient data shown on the page, the current date
                    // and hour, the professional, the contract and the history type.
                    IQuery = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)" +
                        "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";

                    using (FbCommand com = new FbCommand())
                    {
                        com.Connection = cn;
                        com.Transaction = trans;

                        // This call must come before the lookup below, because it is what sets
                        // vfecha and vhora to the date and the HH:mm hour used in the insert.
                        this.CrudCommandMaster(com);

                        com.CommandText = IQuery;
                        com.ExecuteNonQuery();

                        //get ID//

                        Pacientesid = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + vTipohistoId + " and usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        com.CommandText = Pacientesid;
                        FbDataReader DRCodPaciente = com.ExecuteReader();
                        // If no row matches, VHistoriaid keeps the value it had before, "N" on a
                        // new record, and the detail insert binds that.
                        if (DRCodPaciente.HasRows && DRCodPaciente.Read())
                        {
                            VHistoriaid = DRCodPaciente["histoid"].ToString();
                        }
                        DRCodPaciente.Close();

                        // Detail columns with no control on this page are still listed, so
                        // CrudCommandDetalle must bind every parameter named here.
                        IPacientes =
                            "INSERT into HCIMPLANTEMARCAPASO(HISTORIAID,PESO,TALLA,SUPCORPORAL,MASACORPORAL,DIAGID,DIAGID1,DIAGID2,DIAGID3,FRECCARDIACA,FRECRESPIRATORIA, " +
                            "TEMPERATURA,PRESDIASTOLE,PRESSISTOLE,JUSTIFICACION,DESCRIPCION,ONDAMVAURDER,ONDAMVVENDER,UMBRALESTAURDER,UMBRALESTVENDER1, " +
                            "UMBRALESTVENDER2,IMPEDANCIAAURDER,IMPEDANCIAVENDER,REPROGRAMACION,PROFILAXISANTI,COMPLICACIONES,RECOMENDACIONES,IMPALTOVOLTAUR, " +
                            "IMPALTOVOLTVENDER,IMPALTOVOLTVENIZQ,SEDACION,ONDAMVVENIZQ,UMBRALESTVENIZQ1,IMPEDANCIAVENIZQ)" +
                            " VALUES(@histoclinicaid,@PEPESO,@PETALLA,@PESUPCORPORAL,@PEMASACORPORAL,@PEDIAGID,@PEDIAGID1,@PEDIAGID2,@PEDIAGID3, " +
                            " @PEFRECCARDIACA,@PEFRECRESPIRATORIA,@PETEMPERATURA,@PEPRESDIASTOLE,@PEPRESSISTOLE,@PEJUSTIFICACION,@PEDESCRIPCION, " +
                            " @PEONDAMVAURDER,@PEONDAMVVENDER,@PEUMBRALESTAURDER,@PEUMBRALESTVENDER1,@PEUMBRALESTVENDER2,@PEIMPEDANCIAAURDER,@PEIMPEDANCIAVENDER, " +
                            " @PEREPROGRAMACION,@PEPROFILAXISANTI,@PECOMPLICACIONES,@PERECOMENDACIONES,@PIMPALTOVOLTAUR,@PIMPALTOVOLTVENDER,@PIMPALTOVOLTVENIZQ,@PSEDACION, " +
                            " @PONDAMVVENIZQ,@PUMBRALESTVENIZQ,@PIMPEDANCIAVENIZQ)";

                        // Clears the header parameters and binds the detail ones. It must run
                        // after VHistoriaid is read above, because its first parameter is that id.
                        this.CrudCommandDetalle(com);

                        com.CommandText = IPacientes;
                        com.ExecuteNonQuery();
                    }

                    // The signature is generated only after the commit, so it is computed over
                    // rows that are already stored. A failure inside it propagates out of the try
                    // after the commit and is not rolled back.
                    trans.Commit();
                    committed = true;

                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                    TNSBD.AddLog("INS", "SE INSERTA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>"), false);

                }
                catch (Exception ex)
                {
                    // The full exception and the connection string of the session are kept in
                    // session under ErrorTNSBD, and the user only sees a generic alert.
                    if (!committed)
                    {
                        trans.Rollback();
                    }
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>"), false);
                    return;

                }
                finally
                {
                    trans.Dispose();
                    cn.Close();
                    cn.Dispose();
                }

                // Only reached after a successful commit, because the catch returns.
                this.BTActualizar.Visible = true;
                this.BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
                url = Request.Url.ToString();
                // Swaps the "N" placeholder for the new id, so "histoid=N&master=1" becomes
                // "histoid=123&master=1", and the reloaded page opens the saved record.
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>"), false);
            }
        }

        /// <summary>
        /// Updates an existing record. It first checks the PS2 permission and the edit rule, then
        /// writes the change log, the header fields and the detail update in one transaction. It
        /// re-signs and logs after the commit.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string vuser = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            // The same PS2-or-ADMIN rule used by the save handler.
            int FirmaPorPS2 = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? 1 : ((vuser == "ADMIN") ? 1 : 0);
            if (FirmaPorPS2 == 1)
            {
                // Re-checked at click time with the stored FECHA and IMPRESO values, so a record
                // marked printed after the page loaded is refused here even though the button is
                // showing.
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))/*Valida si el Estado de la Historia esta en Impreso*/
                {
                    String Iquery = "";
                    FbConnection cn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    cn.Open();
                    FbTransaction trans = cn.BeginTransaction();

                    Iquery = "UPDATE HCIMPLANTEMARCAPASO SET PESO=@PEPESO,TALLA=@PETALLA,SUPCORPORAL=@PESUPCORPORAL,MASACORPORAL=@PEMASACORPORAL,DIAGID=@PEDIAGID,DIAGID1=@PEDIAGID1,DIAGID2=@PEDIAGID2," +
                    "DIAGID3=@PEDIAGID3,FRECCARDIACA=@PEFRECCARDIACA,FRECRESPIRATORIA=@PEFRECRESPIRATORIA,TEMPERATURA=@PETEMPERATURA,PRESDIASTOLE=@PEPRESDIASTOLE,PRESSISTOLE=@PEPRESSISTOLE,JUSTIFICACION=@PEJUSTIFICACION,DESCRIPCION=@PEDESCRIPCION,ONDAMVAURDER=@PEONDAMVAURDER," +
                    "ONDAMVVENDER=@PEONDAMVVENDER,UMBRALESTAURDER=@PEUMBRALESTAURDER,UMBRALESTVENDER1=@PEUMBRALESTVENDER1,UMBRALESTVENDER2=@PEUMBRALESTVENDER2,IMPEDANCIAAURDER=@PEIMPEDANCIAAURDER,IMPEDANCIAVENDER=@PEIMPEDANCIAVENDER,REPROGRAMACION=@PEREPROGRAMACION," +
                    "PROFILAXISANTI=@PEPROFILAXISANTI,COMPLICACIONES=@PECOMPLICACIONES,RECOMENDACIONES=@PERECOMENDACIONES,IMPALTOVOLTAUR=@PIMPALTOVOLTAUR,IMPALTOVOLTVENDER=@PIMPALTOVOLTVENDER,IMPALTOVOLTVENIZQ=@PIMPALTOVOLTVENIZQ,SEDACION=@PSEDACION," +
                    "ONDAMVVENIZQ=@PONDAMVVENIZQ,UMBRALESTVENIZQ1=@PUMBRALESTVENIZQ,IMPEDANCIAVENIZQ=@PIMPEDANCIAVENIZQ WHERE HISTORIAID=@histoclinicaid";

                    try
                    {
                        using (FbCommand com = new FbCommand())
                        {
                            com.Connection = cn;
                            com.Transaction = trans;

                            // The statement from CrearLog runs first inside the transaction, so
                            // the log entry and the detail update commit or roll back together.
                            String vlogs = Global_asax.CrearLog(VHistoriaid);
                            com.CommandText = vlogs;
                            com.ExecuteNonQuery();

                            this.CrudCommandMaster(com);
                            com.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=" + VHistoriaid;
                            com.ExecuteNonQuery();

                            // Binds every detail parameter from the controls. Diagnoses and the
                            // columns without controls are bound as null and "", so the UPDATE
                            // overwrites them too.
                            this.CrudCommandDetalle(com);

                            com.CommandText = Iquery;
                            com.ExecuteNonQuery();
                        }

                        trans.Commit();

                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                        TNSBD.AddLog("INS", "SE MODIFICA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>"), false);
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>"), false);
                        return;

                    }
                    finally
                    {
                        trans.Dispose();
                        cn.Close();
                        cn.Dispose();

                        // Runs on both success and failure, because finally executes even after
                        // the catch returns, so the page keeps offering Update and Print.
                        this.BTActualizar.Visible = true;
                        this.BTGuardar.Visible = false;
                        BtnImprimir.Visible = true;
                    }
                   
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>"), false);
                    return;
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>"), false);
            }
        }

        /// <summary>
        /// Binds the detail parameters by name onto the shared command. The insert and the update
        /// statements both use these same names, so a new column needs its parameter added here and
        /// in both statements.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            // The command already carries the header parameters from CrudCommandMaster, so they
            // are cleared before the detail set is added.
            Vcomand.Parameters.Clear(); //Limpia los parámetros de la conexión
            // Binds the current VHistoriaid. On insert, that is the id just read back inside the
            // transaction.
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("PEPESO", Peso.Text);
            Vcomand.Parameters.Add("PETALLA", Talla.Text);
            Vcomand.Parameters.Add("PESUPCORPORAL", Sup_corporal.Text);
            Vcomand.Parameters.Add("PEMASACORPORAL", Masa_corporal.Text);
            // Diagnoses are always bound as null. Neither the insert nor the update takes them
            // from the form.
            Vcomand.Parameters.Add("PEDIAGID", null);
            Vcomand.Parameters.Add("PEDIAGID1", null);
            Vcomand.Parameters.Add("PEDIAGID2", null);
            Vcomand.Parameters.Add("PEDIAGID3", null);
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
            Vcomand.Parameters.Add("PEUMBRALESTVENDER2", UMBRALESTVENDER2.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAAURDER", IMPEDANCIAAUR.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAVENDER", IMPEDANCIAVEN.Text);
            Vcomand.Parameters.Add("PEREPROGRAMACION", REPROGRAMACION.Text);
            Vcomand.Parameters.Add("PEPROFILAXISANTI", PROFILAXIS.Text);
            Vcomand.Parameters.Add("PECOMPLICACIONES", COMPLICACIONES.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", Recomendaciones.Text);
            // These columns have no control on this page, so they are always written as empty
            // strings.
            Vcomand.Parameters.Add("PIMPALTOVOLTAUR", "");
            Vcomand.Parameters.Add("PIMPALTOVOLTVENDER", "");
            Vcomand.Parameters.Add("PIMPALTOVOLTVENIZQ", "");
            Vcomand.Parameters.Add("PSEDACION", "");
            Vcomand.Parameters.Add("PONDAMVVENIZQ", "");
            Vcomand.Parameters.Add("PUMBRALESTVENIZQ", "");
            Vcomand.Parameters.Add("PIMPEDANCIAVENIZQ", "");
        }

        /// <summary>
        /// Binds the header parameters from the page labels and sets the timestamp fields. On every
        /// call vfecha becomes today, vhora becomes now, and the professional is read again from
        /// GHPROFDEF plus the user id.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // vhora keeps the full time, but it is written and searched only as HH:mm, so two
            // saves for the same patient and type in the same minute share the same date and hour
            // values.
            vfecha = System.DateTime.Today;
            vhora = DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);


            // Used when the birth-date label is empty.
            String getFecNac = "01/01/1950";
            if (!(fecnaci.Text == null || fecnaci.Text.Equals("")))
            {
                getFecNac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");

                String getFecNacPac = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // The stored birth date is cut to its first 10 characters, so "05/03/1960 0:00:00"
                // becomes "05/03/1960" before the comparison.
                if (getFecNacPac.Length > 10)
                {
                    getFecNacPac = getFecNacPac.Substring(0, 10);
                }
                // When the label's date, reformatted as dd/MM/yyyy, differs from the stored value,
                // the stored value is used. When they are equal, nothing changes.
                if (!getFecNac.Equals(getFecNacPac))
                {
                    getFecNac = getFecNacPac;
                }


            }



            Vcomand.Parameters.Clear(); //Limpia los parámetros de la conexión
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", this.vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", getFecNac);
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

            // A null vContaid also takes this branch, because null differs from "", and binds
            // null. Only an empty string reaches the explicit null.
            if (this.vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }



            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", this.vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            // The lookup's Value is bound as is, so an empty selection writes whatever Value holds
            // then.
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);

            // An empty date editor writes null instead of an empty string.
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
        /// Opens the printable report after the PS4 permission check. When the GHCHKFIRMADIGHC
        /// setting is "S", the stored signature must also verify. Before redirecting, the record is
        /// marked printed and an audit entry is written.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string vuser = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            // The same rule as the PS2 checks, but with code PS4: a PS4 row or the name ADMIN
            // grants printing.
            int FirmaPorPS4 = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vuser.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 ? 1 : ((vuser == "ADMIN") ? 1 : 0);
            if (FirmaPorPS4 == 1)
            {
                // The signature reference stored in the firmadig column of the header. It is
                // passed to the verification.
                String idCert = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                String getFirmaDigital = TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC");

                // Only the exact value "S" turns on verification. Any other value prints without
                // checking.
                if (getFirmaDigital == "S")
                {
                    // A failed verification shows an alert and leaves the record unmarked, with no
                    // log entry.
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, idCert))
                    {
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "",("<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>"), false);
                        return;
                    }
                }
                else
                {
                    // Marks the record printed before redirecting. The edit rule later reads this
                    // IMPRESO state when deciding whether Update is allowed.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", ("<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>"), false);
            }
        }





    }
}
