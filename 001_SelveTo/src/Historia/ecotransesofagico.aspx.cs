/*
 * Drives one web form that creates, edits and prints an echocardiogram history record, split
 * between a master row in HISTOCLINICA and a detail row in HCECOCARDIOGRAMA. Page_PreInit copies
 * the query string into fields and picks the master page. Page_Load turns the numeric type id into
 * a type code that chooses which form groups and title are shown, then binds the form layout
 * either to the stored record or to a new-record row built from the patient's data. The save,
 * update and print handlers check a per-user permission code first; save and update run their
 * statements in one Firebird transaction on a single FbCommand. CrudCommandMaster and
 * CrudCommandDetalle each clear that command's parameters before refilling them, so each must be
 * called right before the statement it feeds.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FirebirdSql.Data.FirebirdClient;

using System.Web.Services;
using System.Data;
using System.CodeDom.Compiler;
using DevExpress.Web;


namespace SelveTo.Historia
{
    /// <summary>
    /// Every request builds a fresh instance, so the fields below start at their defaults and are
    /// set again in Page_PreInit and Page_Load before any click handler reads them.
    /// </summary>
    public class WFEcoTransesofagico : System.Web.UI.Page
    {
        /// <summary>
        /// VHistoriaid holds "N" for a new record; after a successful insert it is overwritten with
        /// the id read back from the database, and that id is then used to build the redirect URL.
        /// </summary>
        string vIdPaciente, vprofid,VHistoriaid;
        /// <summary>
        /// vNumTipohistoId is the numeric type id from the query string and is written to
        /// TIPOHISTOCLINICAID; vTipohistoId is the CODTIPO code looked up from it and is what the
        /// switch and the detail parameters compare against.
        /// </summary>
        string vTipohistoId, vNumTipohistoId, vContaid, vCitaid;
        /// <summary>
        /// vmaster is "1" for the Edita master page and any other value for Main; when it is null,
        /// Page_Load skips all data source setup.
        /// </summary>
        string url, vmaster;
        /// <summary>
        /// Both are set by CrudCommandMaster; the insert handler then reuses them to find the row
        /// it has just written, so they must hold the same values that were bound as PEFECHA and
        /// PEHORA.
        /// </summary>
        DateTime vfecha, vhora;
        /// <summary>
        /// Set only in the new-record branch of Page_Load from the age-unit label; it stays empty
        /// when the label holds none of the four recognised units, and it is written as DMA on
        /// insert.
        /// </summary>
        String vdma = "";
        /// <summary>
        /// The default is replaced by the trimmed age-unit label text before vdma is derived from
        /// it.
        /// </summary>
        String vtipedad = "Años";

        protected HtmlGenericControl DivGeneral;
        protected ASPxCallback ASPxCallback1;
        /// <summary>
        /// Form layout whose items named FL... are shown or hidden per study type in Page_Load;
        /// both SELECT commands bind their columns into it.
        /// </summary>
        protected ASPxFormLayout GVEcotransesofagico;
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
        /// <summary>
        /// Its raw Value goes into PROFADIC on both insert and update, so an empty selection writes
        /// a null.
        /// </summary>
        protected ASPxGridLookup ProfesionalAdic;
        protected ASPxDateEdit FechaPS;
        protected ASPxLabel Lbacompanante;
        protected ASPxLabel lbTelacompanante;
        protected ASPxLabel lbParentesco;
        protected ASPxComboBox cmbequipo;
        /// <summary>
        /// These three memos are read only for ECO_DOPPLER_TRANSTORACICO2 and replace Indicacion,
        /// Tratamiento and Hallazgos in the detail parameters.
        /// </summary>
        protected ASPxMemo IndicacionTranstoracico;
        protected ASPxMemo TratamientoTranstoracico;
        /// <summary>
        /// Combos and checkboxes from here down to Chktrombootrod are saved only for
        /// ECO_DOPPLER_TRANSTORACICO2; for every other type their columns are written as null.
        /// </summary>
        protected ASPxComboBox cmbcalventana;
        protected ASPxComboBox cmbformaytam;
        protected ASPxComboBox cmbcavesferica;
        protected ASPxCheckBox ChkAneurismaApical;
        protected ASPxCheckBox ChkAneurismaPostBasal;
        protected ASPxComboBox cmbespesorparedes;
        protected ASPxComboBox cmbfuncionsistolica;
        protected ASPxComboBox cmbfraccioneyeccion;
        protected ASPxComboBox cmbfunciondiastolica;
        protected ASPxCheckBox ChktromboApical;
        protected ASPxCheckBox Chktrombootro;
        /// <summary>
        /// The controls whose names end in d repeat the preceding set and map one-to-one to the
        /// detail columns whose names end in D.
        /// </summary>
        protected ASPxComboBox cmbformaytamd;
        protected ASPxComboBox cmbcavesfericad;
        protected ASPxCheckBox ChkAneurismaApicald;
        protected ASPxCheckBox ChkAneurismaPostBasald;
        protected ASPxComboBox cmbespesorparedesd;
        protected ASPxComboBox cmbfuncionsistolicad;
        protected ASPxComboBox cmbfraccioneyecciond;
        protected ASPxComboBox cmbfunciondiastolicad;
        protected ASPxCheckBox ChktromboApicald;
        protected ASPxCheckBox Chktrombootrod;
        protected ASPxMemo HallazgosTranstoracico;
        protected ASPxMemo Indicacion;
        protected ASPxMemo Tratamiento;
        protected ASPxLabel ASPxLabel3;
        protected ASPxLabel ASPxLabel4;
        protected ASPxLabel E85;
        protected ASPxLabel E86;
        protected ASPxLabel E87;
        protected ASPxLabel E88;
        protected ASPxLabel GVHistoclinica_E89;
        protected ASPxLabel E90;
        protected ASPxLabel E11;
        /// <summary>
        /// The spin edits in this block are passed to the detail statements as their Text strings,
        /// each under the parameter named after its column.
        /// </summary>
        protected ASPxSpinEdit VenizqDia1;
        protected ASPxLabel E38;
        protected ASPxLabel E52;
        protected ASPxSpinEdit volfindia1;
        protected ASPxLabel E66;
        protected ASPxLabel E12;
        protected ASPxSpinEdit venizqsist1;
        protected ASPxLabel E39;
        protected ASPxLabel E53;
        protected ASPxSpinEdit volfinsist1;
        protected ASPxLabel E67;
        protected ASPxLabel E21R;
        protected ASPxSpinEdit sepinter1;
        protected ASPxLabel E40;
        protected ASPxLabel E54;
        protected ASPxSpinEdit fracceyebin1;
        protected ASPxLabel E68;
        protected ASPxLabel E22;
        protected ASPxSpinEdit paredpost1;
        protected ASPxLabel E41;
        protected ASPxLabel E55;
        protected ASPxSpinEdit auriizq1;
        protected ASPxLabel E69;
        protected ASPxSpinEdit auriizqarea1;
        protected ASPxLabel E81;
        protected ASPxLabel E23;
        protected ASPxSpinEdit fracceyec1;
        protected ASPxLabel E42;
        protected ASPxLabel E56;
        protected ASPxSpinEdit aurider1;
        protected ASPxLabel E70;
        protected ASPxSpinEdit auriderarea1;
        protected ASPxLabel E82;
        protected ASPxLabel E24;
        protected ASPxSpinEdit inventri1;
        protected ASPxLabel E43;
        protected ASPxLabel E57;
        protected ASPxSpinEdit E21;
        protected ASPxLabel E71;
        protected ASPxLabel E58;
        protected ASPxSpinEdit tiemdesonda1;
        protected ASPxLabel E72;
        protected ASPxLabel E26;
        protected ASPxSpinEdit auriizqdop1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxLabel E59;
        protected ASPxSpinEdit relea1;
        protected ASPxLabel GVHistoclinica_E73;
        protected ASPxLabel E27;
        protected ASPxSpinEdit anaortico1;
        protected ASPxLabel E46;
        protected ASPxLabel E60;
        protected ASPxSpinEdit ondarever1;
        protected ASPxLabel E74;
        protected ASPxLabel E28;
        protected ASPxSpinEdit regsinusal1;
        protected ASPxLabel E47;
        protected ASPxLabel E61;
        protected ASPxSpinEdit gradtricusp1;
        protected ASPxLabel E75;
        protected ASPxLabel E34;
        protected ASPxSpinEdit freccardiaca1;
        protected ASPxLabel E48;
        protected ASPxLabel E62;
        protected ASPxSpinEdit ntendiastolica1;
        protected ASPxLabel E32;
        protected ASPxSpinEdit ntensistolica1;
        protected ASPxLabel E76;
        protected ASPxLabel E35;
        protected ASPxSpinEdit isc1;
        protected ASPxLabel E49;
        protected ASPxLabel E63;
        protected ASPxSpinEdit strain1;
        protected ASPxLabel E77;
        protected ASPxLabel E50;
        protected ASPxSpinEdit ea1;
        protected ASPxLabel E64;
        protected ASPxLabel E7;
        protected ASPxSpinEdit aa1;
        protected ASPxLabel ASPxLabel6;
        protected ASPxLabel ASPxLabel5;
        protected ASPxSpinEdit s1;
        protected ASPxLabel E37;
        protected ASPxLabel E65;
        protected ASPxSpinEdit eea1;
        protected ASPxLabel E51;
        protected ASPxMemo descrip;
        protected ASPxMemo Presfuerzo;
        /// <summary>
        /// Opinion1 and Nota1 are saved only for ECO_ESTRES_EJERCICIO; Opinion and Nota are used
        /// for every other type.
        /// </summary>
        protected ASPxMemo Opinion1;
        protected ASPxMemo Nota1;
        protected ASPxLabel ASPxFormLayout3_E1;
        protected ASPxLabel ASPxFormLayout3_E2;
        protected ASPxLabel ASPxFormLayout3_E3;
        protected ASPxLabel ASPxFormLayout3_E4;
        protected ASPxSpinEdit BasalFreccardi1;
        protected ASPxSpinEdit BasalTenarDias1;
        protected ASPxLabel ASPxFormLayout3_E7;
        protected ASPxSpinEdit BasalTenarSis1;
        protected ASPxLabel ASPxFormLayout3_E9;
        protected ASPxSpinEdit DosBajaFreccardi1;
        protected ASPxSpinEdit DosBajaTenarDias1;
        protected ASPxLabel ASPxFormLayout3_E12;
        protected ASPxSpinEdit DosBajaTenarSis1;
        protected ASPxLabel ASPxFormLayout3_E14;
        protected ASPxSpinEdit DosMaxFreccardi1;
        protected ASPxSpinEdit DosMaxTenarDias1;
        protected ASPxLabel ASPxFormLayout3_E17;
        protected ASPxSpinEdit DosMaxTenarSis1;
        protected ASPxLabel label20;
        protected ASPxSpinEdit RecupFreccardi1;
        protected ASPxSpinEdit RecutenarDias1;
        protected ASPxLabel ASPxFormLayout3_E22;
        protected ASPxSpinEdit RecutenarSis1;
        protected ASPxMemo EcoBasal;
        protected ASPxMemo EcoDosisBaja;
        protected ASPxMemo EcoDosisMax;
        protected ASPxMemo EcoRecuper;
        protected ASPxMemo Opinion;
        protected ASPxMemo Observ;
        protected ASPxMemo Hallazgos;
        protected ASPxMemo Nota;
        protected ASPxButton BTGuardar;
        protected ASPxButton BTActualizar;
        protected ASPxButton BtnImprimir;
        protected ASPxLoadingPanel LoadingPanel;
        /// <summary>
        /// FBDEmpresas2 reads the sede list from a database chosen by session settings, while
        /// FBDataSource1 and FBDataSource3 use the session connection string.
        /// </summary>
        protected SqlDataSource FBDEmpresas2;
        protected SqlDataSource FBDataSource1;
        protected SqlDataSource FBDataSource3;

        /// <summary>
        /// The master page can be assigned only before page initialisation, which is why the master
        /// choice and query-string reading happen here and not in Page_Load; if the "master"
        /// parameter is absent, none of these fields are set.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Runs on every request, before the query string is read.
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                // Page_Load later casts Master to MainMaster or to Edita using the same test, so
                // both places must agree on the "1" value.
                if (vmaster == "1") this.MasterPageFile = "~/Edita.Master";
                else this.MasterPageFile = "~/Main.Master";

                // vtipohc may be missing, in which case Page_Load falls back to "1"; histoid "N"
                // marks a new record.
                vNumTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];

                // getid is taken as given, even when empty; contaid and citaid are taken only when
                // non-empty, so otherwise they stay null.
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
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
        /// Builds the form for both modes; it runs on every postback before the button handlers, so
        /// it also leaves the fields and labels those handlers read in place.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // First request only: session check, page title and a check that the patient and type
            // ids are allowed for this route.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Eco";
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vNumTipohistoId);

            }
            else
            {
                // On postbacks the patient, contract and appointment ids are handed to the master
                // page; the cast throws an InvalidCastException if the master chosen in
                // Page_PreInit is not of the type named here.
                if (vmaster != "1")
                {
                    MainMaster BaseMaster = (MainMaster)Master;
                    BaseMaster.IDusuario = vIdPaciente;
                    BaseMaster.Contratoid = vContaid;
                    BaseMaster.IDCita = vCitaid;
                }
                else
                {
                    Edita BaseMaster = (Edita)Master;
                    BaseMaster.IDusuario = vIdPaciente;
                    BaseMaster.Contratoid = vContaid;
                    BaseMaster.IDCita = vCitaid;
                }
            }
            // With no vtipohc, vNumTipohistoId becomes "1" but vTipohistoId stays null, so the
            // switch below takes its default branch and leaves visibility and title as the markup
            // defines them.
            if (vNumTipohistoId != null)
            {
                vTipohistoId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vNumTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "CODTIPO");
            }
            else
            {
                vNumTipohistoId = "1";
            }
            // Hidden for every type and shown again only by the ECO_DOPPLER_TRANSTORACICO2 case.
            GVEcotransesofagico.FindItemOrGroupByName("FLECODOPCOLTRANSTO").Visible = false;
            // These defaults reach the form only through the new-record query, where they are
            // spliced in as the HALLAZGOS and NTRATAMIENTO literals; the TRANSTORACICO2 case
            // replaces them with prefilled text.
            string vNtratamiento = "NO APLICA";
            string vHallazgos = "NO APLICA";
            // Each case sets which FL groups the form shows and sets the title, which is also
            // written into the log messages; for example ECO_ESTRES_DOBUTAMINA shows only
            // FLProtocolo of these four groups, and ECO_ESTRES_EJERCICIO shows FLPresfuerzo and
            // FLDescripcion.
            switch (vTipohistoId)
            {
                case "ECO_TRANSESOFACICO":
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLObservaciones").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = true;
                    Titulo.Text="ECOCARDIOGRAMA TRANSESOFAGICO";
                    break;
                case "ECO_ESTRES_EJERCICIO":
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLObservaciones").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = true;
                    Titulo.Text = "ECOCARDIOGRAMA ESTRES DE EJERCICIO";
                    break;
                case "ECO_ESTRES_DOBUTAMINA":
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLObservaciones").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = false;
                    Titulo.Text = "ECOCARDIOGRAMA ESTRES DOBUTAMINA";
                    break;
                case "ECO_DOPPLER_TRANSESOFAGICO":
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLObservaciones").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = false;
                    Titulo.Text = "ECOCARDIOGRAMA DOPPLER COLOR TRANSESOFAGICO";
                    break;
                case "ECO_DOPPLER_TRANSTORACICO":
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLObservaciones").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = false;
                    Titulo.Text = "ECOCARDIOGRAMA DOPPLER COLOR TRANSTORACICO";
                    break;
                // This type also hides FLOTROS and shows FLECODOPCOLTRANSTO; it does not touch
                // FLObservaciones, which keeps its markup setting.
                case "ECO_DOPPLER_TRANSTORACICO2":
                    GVEcotransesofagico.FindItemOrGroupByName("FLPresfuerzo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLECODOPCOLTRANSTO").Visible = true;
                    GVEcotransesofagico.FindItemOrGroupByName("FLOTROS").Visible = false;
                    vNtratamiento = "Procedimietno realizado con el equipo (*), transductor multifrecuencia con octava armónica. Se practicó un estudio eco cardiográfico bidimensional, Doppler: pulsado, Doppler continuo, Doppler color y Doppler Tisular. Proyecciones para external, apical, subcostal y supraexternal.";
                    vHallazgos = "Observándose los Siguientes hallazgos: ";
                    GVEcotransesofagico.FindItemOrGroupByName("FLProtocolo").Visible = false;
                    GVEcotransesofagico.FindItemOrGroupByName("FLDescripcion").Visible = false;
                    Titulo.Text = "ECOCARDIOGRAMA DOPPLER COLOR TRANSTORACICO 2";
                    break;
                default:
                    break;
            }
            // Data sources are configured only when a master parameter was given, and this happens
            // on postbacks too, because the form layout depends on them.
            if (vmaster != null)
            {
                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

                //Página 1: Datos Generales            
                FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
                // The sede list exposes CODIGO and the company NOMBRE renamed SEDEATENCION.
                FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
                FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";
                string vestado;

                // Any value other than "N", null included, takes the existing-record path: the
                // update and print buttons are shown and the save button is hidden.
                if (VHistoriaid != "N")
                {
                    //Visibilidad de Botones
                    BTGuardar.Visible = false;
                    BTActualizar.Visible = true;
                    BtnImprimir.Visible = true;

                    // Joins the master row to its detail row and to the professional, with a left
                    // join to the contract so a record without one still loads. FECHA is built as
                    // zero-padded day/month/year plus HORA (day 5, month 3 becomes "05/03/" and
                    // the year). DMA is mapped '3' to Dias, '2' to Meses and anything else to
                    // Años. The fall-risk subquery grades the patient's RESCAIDAJHDOWN: null or 0
                    // gives "0 - No Hay Riesgo", 1 gives Bajo, 2 to 4 give Medio (3 becomes "3 -
                    // Riesgo Medio") and higher gives Alto. FECANULADO is null unless the record
                    // was annulled.
                    FBDataSource1.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,HE.INDICACION ,HE.NTRATAMIENTO,HE.VENIZQDIA,HE.VENIZQSIST,HE.SEPTINTER,HE.PAREDPOST,HE.FRACCEYEC,HE.INVENTRI,HE.AURIIZQDOP,HE.ANAORTICO,HE.REGSINUSAL,HE.ISC,HE.EA,HE.NFRECCARDIACA,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID ,HE.VOLFINDIA ,HE.VOLFINSIST,HE.FRACCEYEBIN,HE.AURIIZQ,HE.AURIDER,HE.AA,HE.S,HE.AURIIZQAREA,HE.AURIDERAREA,HE.TIEMDESONDA,HE.RELEA,HE.ONDAREVER,HE.GRADTRICUSP,HE.NTENSISTOLICA,HE.NTENDIASTOLICA,HE.STRAIN,HE.EEA,HE.DESCRIP1 ,HE.BASALFRECCARDI,HE.DOSBAJAFRECCARDI,HE.DOSMAXFRECCARDI,HE.RECUPFRECCARDI,HE.BASALTENARDIAS,HE.DOSBAJATENARDIAS,HE.DOSMAXTENARDIAS,HE.RECUTENARDIAS,HE.BASALTENARSIS,HE.DOSBAJATENARSIS,HE.DOSMAXTENARSIS,HE.RECUTENARSIS,HE.ECOBASAL,HE.ECODOSISBAJA,HE.ECODOSISMAX,HE.ECORECUPER,HE.OBSERV,HE.HALLAZGOS,HE.NOTA,HE.PRUESFUERZO1,HE.OPINION,H.PROFADIC ,H.FECHAPS ,HE.ANEURISMAAPICAL,HE.ANEURISMAINFEPOSTBASAL,HE.CAVESFERICA,HE.CVENTANA,HE.EQUIPO,HE.ESPESORPAREDES,HE.FORMAYTAMANO,HE.FRACCIONEYECCION,HE.FUNCIONDIASTOLICA,HE.FUNCIONSISTOLICA,HE.TROMBOAPICAL,HE.TROMBOOTRO,  HE.FORMAYTAMANOD,HE.CAVESFERICAD,HE.ANEURISMAAPICALD,HE.ANEURISMAINFEPOSTBASALD,HE.ESPESORPAREDESD,HE.FUNCIONSISTOLICAD,HE.FRACCIONEYECCIOND,HE.FUNCIONDIASTOLICAD,HE.TROMBOAPICALD,HE.TROMBOOTROD , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=@USUAHOSID) RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) , HCECOCARDIOGRAMA HE, PROFESIONAL P where H.HISTORIAID=HE.HISTORIAID AND H.PROFID=P.PROFID AND H.HISTORIAID=@HISTORIAID";
                    // Cleared before adding, so the data source holds exactly these two
                    // parameters, matching @USUAHOSID in the subquery and @HISTORIAID in the
                    // filter.
                    FBDataSource1.SelectParameters.Clear();
                    FBDataSource1.SelectParameters.Add("USUAHOSID", vIdPaciente);
                    FBDataSource1.SelectParameters.Add("HISTORIAID", VHistoriaid);

                    // Binding only on the first request keeps posted edits on postbacks; rebinding
                    // would reload the stored values over what the user typed before the update
                    // handler reads it.
                    if (!IsPostBack)
                    {
                        GVEcotransesofagico.DataBind();

                        // The same query is run again into a DataTable so that empty columns can
                        // be filled with fallbacks; if several rows came back, the last row's
                        // values would be left in the labels.
                        DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand, new FbParameter("USUAHOSID", vIdPaciente), new FbParameter("HISTORIAID", VHistoriaid));
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // A stored record without a contract shows the patient's current
                            // contract description, then the name of the first current contract,
                            // and otherwise an empty label.
                            if (dt.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string contrato = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (contrato != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(contrato);
                                }
                                else
                                {
                                    string vnombrecontr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (vnombrecontr != "")
                                    {
                                        lbContrato.Text = vnombrecontr;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }
                            // An empty stored city is replaced by the name of the municipality on
                            // the patient's record, or left blank.
                            if (dt.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string vciudaduser = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                                if (vciudaduser != "")
                                {
                                    ciudad.Text = vciudaduser;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // The annulment banner is shown client-side with the formatted date
                            // only when FECANULADO has a value.
                            if (dt.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + dt.Rows[i]["FECANULADO"].ToString();
                            }
                        }

                        // This formats the date without zero-padding the day, unlike the main
                        // query, and passes it with the IMPRESO flag to the shared edit rule; that
                        // result decides whether the update button appears.
                        vestado = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=@HISTORIAID", new FbParameter("HISTORIAID", VHistoriaid));
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vestado, ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                    }
                }
                else
                {
                    // New-record path: only the save button is shown, and the footer, contract,
                    // diagnosis, entity and age unit are worked out for a row that does not exist
                    // yet.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;

                    //INFORMACION DEL PIE DE PAGINA
                    DateTime dt1 = DateTime.Now;
                    // "F" is the full date and time pattern of the current culture; the label is
                    // for display only, because CrudCommandMaster takes the date and time from the
                    // clock again when saving.
                    fecatencion.Text = dt1.ToString("F");
                    // The default professional is read from a variable whose name is "GHPROFDEF"
                    // followed by the session user id, and its name is looked up in PROFESIONAL.
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                    // The cache entry for this patient, when present and non-empty, is read as
                    // name, phone and relationship at indexes 0, 1 and 2, so a non-empty list
                    // needs at least three items.
                    System.Collections.ArrayList contenido = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
                    if (contenido != null)
                    {
                        if (contenido.Count > 0)
                        {
                            Lbacompanante.Text = (String)contenido[0];
                            lbTelacompanante.Text = (String)contenido[1];
                            lbParentesco.Text = (String)contenido[2];
                        }
                    }
                    // Contract label order: the contaid from the query string, then the patient's
                    // current contract, then the name of the first current contract, and otherwise
                    // empty. The result is also spliced into the query below as its CONTRATO
                    // column.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string contrato = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contrato != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(contrato);
                        }
                        else
                        {
                            string vnombrecontr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vnombrecontr != "")
                            {
                                lbContrato.Text = vnombrecontr;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }
                    string vultimaHC;
                    string vDatosHCMas = "";
                    vultimaHC = "";
                    // Takes the newest history of this patient (FIRST 1 by HISTORIAID descending)
                    // and its DIAGID from the first non-null of four detail tables, then the
                    // master row itself. A value found is added to the select list without quotes,
                    // for example 123 becomes " , 123 DIAGID ".
                    vultimaHC = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID  WHERE H.USUAHOSID=@USUAHOSID ORDER BY H.HISTORIAID DESC ", new FbParameter("USUAHOSID", vIdPaciente));
                    if (vultimaHC != "")
                    {
                        vDatosHCMas = " , " + vultimaHC + " DIAGID ";
                    }
                    // Builds a single new-record row from USUAHOSP. Age: in the birth year it
                    // gives days in the birth month, otherwise months, or 30 minus the birth day
                    // plus today's day when less than a month has passed (born day 20 of one
                    // month, today day 10 of the next gives 20 Dias). One calendar year apart
                    // gives 1 Año or months (born in month 10, today in month 4 past the birth day
                    // gives 12-6=6 Meses). Beyond that it gives years, minus one until the
                    // birthday has passed (40 calendar years before the birthday gives 39 Años).
                    // Text fields default to 'NO APLICA', and the responsible person is PADRE
                    // unless it is empty, then MADRE.
                    FBDataSource1.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' PRUESFUERZO1,'NO APLICA' OPINION,'NO APLICA' NOTA,'NO APLICA' OBSERV,'" + vHallazgos + "' HALLAZGOS,'NO APLICA' DESCRIP1, 'NO APLICA' INDICACION,'" + vNtratamiento + "' NTRATAMIENTO,'NO APLICA' ECOBASAL,'NO APLICA' ECODOSISBAJA,'NO APLICA' ECODOSISMAX,'NO APLICA' ECORECUPER, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '" + lbContrato.Text + "' CONTRATO, '" + sedatencion.Text + "' SEDEATENCION " + vDatosHCMas + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  FROM USUAHOSP U  left join municipio m on(m.munid=u.munid)  WHERE U.USUAHOSID=@USUAHOSID";
                    FBDataSource1.SelectParameters.Clear();
                    FBDataSource1.SelectParameters.Add("USUAHOSID", vIdPaciente);
                    // As in the edit path, binding happens only on the first request so posted
                    // values survive until the save handler reads them.
                    if (!IsPostBack)
                    {
                        GVEcotransesofagico.DataBind();
                    }
                    // vContaid is filled here because the entity lookup below needs it, and
                    // CrudCommandMaster later writes it to CONTAID; it may still end up empty when
                    // the patient has no current contract.
                    if (vContaid == null || vContaid == "")
                    {
                        string contrato = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contrato != "")
                        {
                            vContaid = contrato;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }

                    // The entity comes from the patient and contract first; when that is empty,
                    // the name comes from the ENTIDAD row linked directly to the patient.
                    string ventidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (ventidad != "")
                    {
                        entidad.Text = ventidad;
                    }
                    else
                    {
                        entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                    }

                    
                    // Reverses the DMA mapping of the edit query: "Años" and "Año" give "1",
                    // "Meses" gives "2" and "Dias" gives "3", so 20 Dias is stored with DMA "3".
                    // The label is read after DataBind so it holds the bound TIPOEDAD.
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años")
                    {
                        vdma = "1";
                    }
                    if (vtipedad == "Año")
                    {
                        vdma = "1";
                    }
                    if (vtipedad == "Meses")
                    {
                        vdma = "2";
                    }
                    if (vtipedad == "Dias")
                    {
                        vdma = "3";
                    }
                    
                }
            }
        }

        /// <summary>
        /// Saves a new record: permission check, master insert, read-back of the new id, detail
        /// insert and commit, then signature, log and a redirect into edit mode.
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            //Validación de Accesos
            string va = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Allowed when the upper-cased user name has at least one DEUSUARIOS row with code
            // 'PS2', or when the name is ADMIN; the count comes back as text and is parsed with
            // Convert.ToInt32.
            bool valido = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + va + "' and d.codigo='PS2'")) > 0 ? true : (va == "ADMIN" ? true : false));
            if (!valido)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
                return;
            }

            //Guardar la Historia
            string vConsulta = "", vConsulta2 = "", vConsulta3 = "";
            // One connection and one transaction cover both inserts, so a failure in either rolls
            // both back in the catch block.
            FbConnection vconexion = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            vconexion.Open();
            FbTransaction vtransaccion = vconexion.BeginTransaction();
            vConsulta = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
            try
            {


                using (FbCommand vcomand = new FbCommand())
                {
                    vcomand.Connection = vconexion;
                    vcomand.Transaction = vtransaccion;
                    // Must run before the master insert because it binds every master parameter
                    // and sets vfecha and vhora, which the id lookup below relies on.
                    CrudCommandMaster(vcomand);
                    //Inserción Master
                    vcomand.CommandText = vConsulta;
                    vcomand.ExecuteNonQuery();

                    //Consulta Auxiliar para Recuperar el historiaId
                    vConsulta2 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                    vcomand.CommandText = vConsulta2;
                    FbDataReader vreader = vcomand.ExecuteReader();
                    // When no row matches, VHistoriaid keeps the value it had from the query
                    // string, and the detail insert below uses that value.
                    if (vreader.HasRows)
                    {
                        if (vreader.Read())
                        {
                            VHistoriaid = vreader["histoid"].ToString();
                        }
                    }
                    //Inserción Detalle
                    vConsulta3 = "INSERT INTO HCECOCARDIOGRAMA(HISTORIAID,INDICACION,NTRATAMIENTO,VENIZQDIA,VENIZQSIST,SEPTINTER,PAREDPOST,FRACCEYEC,INVENTRI,AURIIZQDOP,ANAORTICO,REGSINUSAL,ISC,EA,NFRECCARDIACA,VOLFINDIA,VOLFINSIST,FRACCEYEBIN,AURIIZQ,AURIDER,AA,S,AURIIZQAREA,AURIDERAREA,TIEMDESONDA,RELEA,ONDAREVER,GRADTRICUSP,NTENSISTOLICA,NTENDIASTOLICA,STRAIN,EEA,DESCRIP1,PRUESFUERZO1,OPINION,BASALFRECCARDI,DOSBAJAFRECCARDI,DOSMAXFRECCARDI,RECUPFRECCARDI,BASALTENARDIAS,DOSBAJATENARDIAS,DOSMAXTENARDIAS,RECUTENARDIAS,BASALTENARSIS,DOSBAJATENARSIS,DOSMAXTENARSIS,RECUTENARSIS,ECOBASAL,ECODOSISBAJA,ECODOSISMAX,ECORECUPER,OBSERV,HALLAZGOS,NOTA,EQUIPO,CVENTANA,FORMAYTAMANO,CAVESFERICA,ANEURISMAAPICAL,ANEURISMAINFEPOSTBASAL,ESPESORPAREDES,FUNCIONSISTOLICA,FRACCIONEYECCION,FUNCIONDIASTOLICA,TROMBOAPICAL,TROMBOOTRO,FORMAYTAMANOD,CAVESFERICAD,ANEURISMAAPICALD,ANEURISMAINFEPOSTBASALD,ESPESORPAREDESD,FUNCIONSISTOLICAD,FRACCIONEYECCIOND,FUNCIONDIASTOLICAD,TROMBOAPICALD,TROMBOOTROD)VALUES(@histoclinicaid,@PEINDICACION,@PENTRATAMIENTO,@PEVENIZQDIA,@PEVENIZQSIST,@PESEPTINTER,@PEPAREDPOST,@PEFRACCEYEC,@PEINVENTRI,@PEAURIIZQDOP,@PEANAORTICO,@PEREGSINUSAL,@PEISC,@PEEA,@PENFRECCARDIACA,@PEVOLFINDIA,@PEVOLFINSIST,@PEFRACCEYEBIN,@PEAURIIZQ,@PEAURIDER,@PEAA,@PES,@PEAURIIZQAREA,@PEAURIDERAREA,@PETIEMDESONDA,@PERELEA,@PEONDAREVER,@PEGRADTRICUSP,@PENTENSISTOLICA,@PENTENDIASTOLICA,@PESTRAIN,@PEEEA,@PEDESCRIP1,@PEPRUESFUERZO1,@PEOPINION,@PEBASALFRECCARDI,@PEDOSBAJAFRECCARDI,@PEDOSMAXFRECCARDI,@PERECUPFRECCARDI,@PEBASALTENARDIAS,@PEDOSBAJATENARDIAS,@PEDOSMAXTENARDIAS,@PERECUTENARDIAS,@PEBASALTENARSIS,@PEDOSBAJATENARSIS,@PEDOSMAXTENARSIS,@PERECUTENARSIS,@PEECOBASAL,@PEECODOSISBAJA,@PEECODOSISMAX,@PEECORECUPER,@PEOBSERV,@PEHALLAZGOS,@PENOTA,@PEEQUIPO,@PECVENTANA,@PEFORMAYTAMANO,@PECAVESFERICA,@PEANEURISMAAPICAL,@PEANEURISMAINFEPOSTBASAL,@PEESPESORPAREDES,@PEFUNCIONSISTOLICA,@PEFRACCIONEYECCION,@PEFUNCIONDIASTOLICA,@PETROMBOAPICAL,@PETROMBOOTRO,@PEFORMAYTAMANOD,@PECAVESFERICAD,@PEANEURISMAAPICALD,@PEANEURISMAINFEPOSTBASALD,@PEESPESORPAREDESD,@PEFUNCIONSISTOLICAD,@PEFRACCIONEYECCIOND,@PEFUNCIONDIASTOLICAD,@PETROMBOAPICALD,@PETROMBOOTROD)";
                    // Rebinds the command for the detail statement with histoclinicaid set to the
                    // id just read, so it has to follow the read-back.
                    CrudCommandDetalle(vcomand);
                    vcomand.CommandText = vConsulta3;
                    vcomand.ExecuteNonQuery();
                    vcomand.Dispose();
                }
                // The signature and the log run after the commit, outside the transaction; the id
                // passed to the signature is the one read back above.
                vtransaccion.Commit();

                //Generación de Firma Digital
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                //Registra Log    
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception ex)
            {
                // Rolls back both inserts, keeps the full exception text with the connection
                // string in the ErrorTNSBD session key, alerts the user and returns before the
                // redirect.
                vtransaccion.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                // Runs on both success and failure, releasing the transaction and closing the
                // connection before the redirect.
                vtransaccion.Dispose(); vconexion.Close(); vconexion.Dispose();
            }
            BTActualizar.Visible = true; BTGuardar.Visible = false;
            BtnImprimir.Visible = true;
            // Reloads the page in edit mode by replacing every "=N" in the URL with the new id,
            // for example histoid=N becomes histoid=845, so the next request takes the
            // existing-record path.
            url = Request.Url.ToString();
            url = url.Replace("=N", "=" + VHistoriaid);
            Response.Redirect(url);
        }

        /// <summary>
        /// Updates an existing record after the same 'PS2' check: pre-update log, master fields,
        /// then the detail row, all inside one transaction.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            //Validación de Accesos
            string va = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool valido = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + va + "' and d.codigo='PS2'")) > 0 ? true : (va == "ADMIN" ? true : false));
            if (!valido)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
                return;
            }

            //Actualizar Historia
            if (Global_asax.ZALTEMEX_PermiteEditarHC(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
            {
                //Actualizar Detalle del Ecocardiograma
                string vConsulta1 = "";
                FbConnection vconexion = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                vconexion.Open();
                FbTransaction vtransaccion = vconexion.BeginTransaction();
                vConsulta1 = "UPDATE HCECOCARDIOGRAMA SET INDICACION=@PEINDICACION,NTRATAMIENTO=@PENTRATAMIENTO,VENIZQDIA=@PEVENIZQDIA,VENIZQSIST=@PEVENIZQSIST,SEPTINTER=@PESEPTINTER,PAREDPOST=@PEPAREDPOST,FRACCEYEC=@PEFRACCEYEC,INVENTRI=@PEINVENTRI,AURIIZQDOP=@PEAURIIZQDOP,ANAORTICO=@PEANAORTICO,REGSINUSAL=@PEREGSINUSAL,ISC=@PEISC,EA=@PEEA,NFRECCARDIACA=@PENFRECCARDIACA,VOLFINDIA=@PEVOLFINDIA,VOLFINSIST=@PEVOLFINSIST,FRACCEYEBIN=@PEFRACCEYEBIN,AURIIZQ=@PEAURIIZQ,AURIDER=@PEAURIDER,AA=@PEAA,S=@PES,AURIIZQAREA=@PEAURIIZQAREA,AURIDERAREA=@PEAURIDERAREA,TIEMDESONDA=@PETIEMDESONDA,RELEA=@PERELEA,ONDAREVER=@PEONDAREVER,GRADTRICUSP=@PEGRADTRICUSP,NTENSISTOLICA=@PENTENSISTOLICA,NTENDIASTOLICA=@PENTENDIASTOLICA,STRAIN=@PESTRAIN,EEA=@PEEEA,DESCRIP1=@PEDESCRIP1,PRUESFUERZO1=@PEPRUESFUERZO1,OPINION=@PEOPINION,BASALFRECCARDI=@PEBASALFRECCARDI,DOSBAJAFRECCARDI=@PEDOSBAJAFRECCARDI,DOSMAXFRECCARDI=@PEDOSMAXFRECCARDI,RECUPFRECCARDI=@PERECUPFRECCARDI,BASALTENARDIAS=@PEBASALTENARDIAS,DOSBAJATENARDIAS=@PEDOSBAJATENARDIAS,DOSMAXTENARDIAS=@PEDOSMAXTENARDIAS,RECUTENARDIAS=@PERECUTENARDIAS,BASALTENARSIS=@PEBASALTENARSIS,DOSBAJATENARSIS=@PEDOSBAJATENARSIS,DOSMAXTENARSIS=@PEDOSMAXTENARSIS,RECUTENARSIS=@PERECUTENARSIS,ECOBASAL=@PEECOBASAL,ECODOSISBAJA=@PEECODOSISBAJA,ECODOSISMAX=@PEECODOSISMAX,ECORECUPER=@PEECORECUPER,OBSERV=@PEOBSERV,HALLAZGOS=@PEHALLAZGOS,NOTA=@PENOTA,EQUIPO=@PEEQUIPO,CVENTANA=@PECVENTANA,FORMAYTAMANO=@PEFORMAYTAMANO,CAVESFERICA=@PECAVESFERICA,ANEURISMAAPICAL=@PEANEURISMAAPICAL,ANEURISMAINFEPOSTBASAL=@PEANEURISMAINFEPOSTBASAL,ESPESORPAREDES=@PEESPESORPAREDES,FUNCIONSISTOLICA=@PEFUNCIONSISTOLICA,FRACCIONEYECCION=@PEFRACCIONEYECCION,FUNCIONDIASTOLICA=@PEFUNCIONDIASTOLICA,TROMBOAPICAL=@PETROMBOAPICAL,TROMBOOTRO=@PETROMBOOTRO,FORMAYTAMANOD=@PEFORMAYTAMANOD,CAVESFERICAD=@PECAVESFERICAD,ANEURISMAAPICALD=@PEANEURISMAAPICALD,ANEURISMAINFEPOSTBASALD=@PEANEURISMAINFEPOSTBASALD,ESPESORPAREDESD=@PEESPESORPAREDESD,FUNCIONSISTOLICAD=@PEFUNCIONSISTOLICAD,FRACCIONEYECCIOND=@PEFRACCIONEYECCIOND,FUNCIONDIASTOLICAD=@PEFUNCIONDIASTOLICAD,TROMBOAPICALD=@PETROMBOAPICALD,TROMBOOTROD=@PETROMBOOTROD  where (HISTORIAID = @histoclinicaid)";
                try
                {
                    using (FbCommand vcomand = new FbCommand())
                    {
                        vcomand.Connection = vconexion;
                        vcomand.Transaction = vtransaccion;

                        //Logueo de Datos antes del Update
                        vcomand.CommandText = Global_asax.CrearLog(VHistoriaid);
                        vcomand.ExecuteNonQuery();
                        //Actualizar Historia Clínica
                        CrudCommandMaster(vcomand);
                        vcomand.Parameters.Add("PEHISTORIAID", VHistoriaid);
                        vcomand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@PEHISTORIAID";
                        vcomand.ExecuteNonQuery();
                        //Actualizar Datos
                        CrudCommandDetalle(vcomand);
                        vcomand.CommandText = vConsulta1;
                        vcomand.ExecuteNonQuery();
                        vcomand.Dispose();
                    }
                    vtransaccion.Commit();

                    //Generación de Firma Digital
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                    //Registra Log    
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // Rolls back the log insert and both updates, and records the error in the
                    // session in the same form as the insert handler.
                    vtransaccion.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    // Button visibility is set back to edit mode whether the update succeeded or
                    // failed, before the connection is closed.
                    vtransaccion.Dispose();
                    BTActualizar.Visible = true; BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    vconexion.Close(); vconexion.Dispose();
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                return;
            }
        }

        /// <summary>
        /// Printing needs code 'PS4' instead of 'PS2'; ADMIN is again allowed without it.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            //Validación de Accesos
            string va = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool valido = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + va + "' and d.codigo='PS4'")) > 0 ? true : (va == "ADMIN" ? true : false));
            if (!valido)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
                return;
            }

            //Impresión del Reporte y Verificación de Firma Digital
            string vfirmadig = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
            // When the variable GHCHKFIRMADIGHC is "S", the record is marked printed and opened in
            // the report only if the signature verifies; with any other value it is marked and
            // opened without a check. Marking it printed sets the IMPRESO flag that the edit rule
            // reads.
            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
            {
                if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vfirmadig))
                {
                    //Asignar Impresion a la HC
                    Global_asax.AsignarImpreso(VHistoriaid);
                    //Registra Log    
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    // The report page receives the history, master, patient and contract ids;
                    // Response.Redirect ends the request here.
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    return;
                }
            }
            else
            {
                //Asignar Impresion a la HC
                Global_asax.AsignarImpreso(VHistoriaid);
                //Registra Log    
                ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
            }
        }

        /// <summary>
        /// Fills every detail parameter used by both the INSERT and the UPDATE, which share the
        /// same parameter names, so one method serves both; it clears the command first, discarding
        /// any master parameters.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            // For TRANSTORACICO2, combos give their trimmed value or null when nothing is
            // selected, and checkboxes give their ValueChecked text when ticked or "N" when not.
            if (vTipohistoId == "ECO_DOPPLER_TRANSTORACICO2")
            {
                Vcomand.Parameters.Add("PEINDICACION", IndicacionTranstoracico.Text);
                Vcomand.Parameters.Add("PENTRATAMIENTO", TratamientoTranstoracico.Text);
                Vcomand.Parameters.Add("PEHALLAZGOS", HallazgosTranstoracico.Text);
                Vcomand.Parameters.Add("PEEQUIPO", cmbequipo.Value != null ? cmbequipo.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PECVENTANA", cmbcalventana.Value != null ? cmbcalventana.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFORMAYTAMANO", cmbformaytam.Value != null ? cmbformaytam.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PECAVESFERICA", cmbcavesferica.Value != null ? cmbcavesferica.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEANEURISMAAPICAL", ChkAneurismaApical.Checked ? ChkAneurismaApical.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PEANEURISMAINFEPOSTBASAL", ChkAneurismaPostBasal.Checked ? ChkAneurismaPostBasal.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PEESPESORPAREDES", cmbespesorparedes.Value != null ? cmbespesorparedes.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFUNCIONSISTOLICA", cmbfuncionsistolica.Value != null ? cmbfuncionsistolica.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFRACCIONEYECCION", cmbfraccioneyeccion.Value != null ? cmbfraccioneyeccion.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFUNCIONDIASTOLICA", cmbfunciondiastolica.Value != null ? cmbfunciondiastolica.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PETROMBOAPICAL", ChktromboApical.Checked ? ChktromboApical.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PETROMBOOTRO", Chktrombootro.Checked ? Chktrombootro.ValueChecked.ToString().Trim() : "N");

                Vcomand.Parameters.Add("PEFORMAYTAMANOD", cmbformaytamd.Value != null ? cmbformaytamd.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PECAVESFERICAD", cmbcavesfericad.Value != null ? cmbcavesfericad.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEANEURISMAAPICALD", ChkAneurismaApicald.Checked ? ChkAneurismaApicald.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PEANEURISMAINFEPOSTBASALD", ChkAneurismaPostBasald.Checked ? ChkAneurismaPostBasald.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PEESPESORPAREDESD", cmbespesorparedesd.Value != null ? cmbespesorparedesd.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFUNCIONSISTOLICAD", cmbfuncionsistolicad.Value != null ? cmbfuncionsistolicad.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFRACCIONEYECCIOND", cmbfraccioneyecciond.Value != null ? cmbfraccioneyecciond.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PEFUNCIONDIASTOLICAD", cmbfunciondiastolicad.Value != null ? cmbfunciondiastolicad.Value.ToString().Trim() : null);
                Vcomand.Parameters.Add("PETROMBOAPICALD", ChktromboApicald.Checked ? ChktromboApicald.ValueChecked.ToString().Trim() : "N");
                Vcomand.Parameters.Add("PETROMBOOTROD", Chktrombootrod.Checked ? Chktrombootrod.ValueChecked.ToString().Trim() : "N");
            }
            else
            {
                // For every other type the general memos are used, and all structured columns are
                // bound to null, so an update through another type clears them.
                Vcomand.Parameters.Add("PEINDICACION", Indicacion.Text);
                Vcomand.Parameters.Add("PENTRATAMIENTO", Tratamiento.Text);
                Vcomand.Parameters.Add("PEHALLAZGOS", Hallazgos.Text);
                Vcomand.Parameters.Add("PEEQUIPO", null);
                Vcomand.Parameters.Add("PECVENTANA", null);
                Vcomand.Parameters.Add("PEFORMAYTAMANO", null);
                Vcomand.Parameters.Add("PECAVESFERICA", null);
                Vcomand.Parameters.Add("PEANEURISMAAPICAL", null);
                Vcomand.Parameters.Add("PEANEURISMAINFEPOSTBASAL", null);
                Vcomand.Parameters.Add("PEESPESORPAREDES", null);
                Vcomand.Parameters.Add("PEFUNCIONSISTOLICA", null);
                Vcomand.Parameters.Add("PEFRACCIONEYECCION", null);
                Vcomand.Parameters.Add("PEFUNCIONDIASTOLICA", null);
                Vcomand.Parameters.Add("PETROMBOAPICAL", null);
                Vcomand.Parameters.Add("PETROMBOOTRO", null);

                Vcomand.Parameters.Add("PEFORMAYTAMANOD", null);
                Vcomand.Parameters.Add("PECAVESFERICAD", null);
                Vcomand.Parameters.Add("PEANEURISMAAPICALD", null);
                Vcomand.Parameters.Add("PEANEURISMAINFEPOSTBASALD", null);
                Vcomand.Parameters.Add("PEESPESORPAREDESD", null);
                Vcomand.Parameters.Add("PEFUNCIONSISTOLICAD", null);
                Vcomand.Parameters.Add("PEFRACCIONEYECCIOND", null);
                Vcomand.Parameters.Add("PEFUNCIONDIASTOLICAD", null);
                Vcomand.Parameters.Add("PETROMBOAPICALD", null);
                Vcomand.Parameters.Add("PETROMBOOTROD", null);
            }            
            // The measurement fields follow for every type and are bound as the spin edits' text;
            // columns for groups hidden by the type still get whatever those controls hold.
            Vcomand.Parameters.Add("PEVENIZQDIA", VenizqDia1.Text);
            Vcomand.Parameters.Add("PEVENIZQSIST", venizqsist1.Text);
            Vcomand.Parameters.Add("PESEPTINTER", sepinter1.Text);
            Vcomand.Parameters.Add("PEPAREDPOST", paredpost1.Text);
            Vcomand.Parameters.Add("PEFRACCEYEC", fracceyec1.Text);
            Vcomand.Parameters.Add("PEINVENTRI", inventri1.Text);
            Vcomand.Parameters.Add("PEAURIIZQDOP", auriizqdop1.Text);
            Vcomand.Parameters.Add("PEANAORTICO", anaortico1.Text);
            Vcomand.Parameters.Add("PEREGSINUSAL", regsinusal1.Text);
            Vcomand.Parameters.Add("PEISC", isc1.Text);
            Vcomand.Parameters.Add("PEEA", ea1.Text);
            Vcomand.Parameters.Add("PENFRECCARDIACA", freccardiaca1.Text);
            Vcomand.Parameters.Add("PEVOLFINDIA", volfindia1.Text);
            Vcomand.Parameters.Add("PEVOLFINSIST", volfinsist1.Text);
            Vcomand.Parameters.Add("PEFRACCEYEBIN", fracceyebin1.Text);
            Vcomand.Parameters.Add("PEAURIIZQ", auriizq1.Text);
            Vcomand.Parameters.Add("PEAURIDER", aurider1.Text);
            Vcomand.Parameters.Add("PEAA", aa1.Text);
            Vcomand.Parameters.Add("PES", s1.Text);
            Vcomand.Parameters.Add("PEAURIIZQAREA", auriizqarea1.Text);
            Vcomand.Parameters.Add("PEAURIDERAREA", auriderarea1.Text);
            Vcomand.Parameters.Add("PETIEMDESONDA", tiemdesonda1.Text);
            Vcomand.Parameters.Add("PERELEA", relea1.Text);
            Vcomand.Parameters.Add("PEONDAREVER", ondarever1.Text);
            Vcomand.Parameters.Add("PEGRADTRICUSP", gradtricusp1.Text);
            Vcomand.Parameters.Add("PENTENSISTOLICA", ntensistolica1.Text);
            Vcomand.Parameters.Add("PENTENDIASTOLICA", ntendiastolica1.Text);
            Vcomand.Parameters.Add("PESTRAIN", strain1.Text);
            Vcomand.Parameters.Add("PEEEA", eea1.Text);
            Vcomand.Parameters.Add("PEDESCRIP1", descrip.Text);
            Vcomand.Parameters.Add("PEPRUESFUERZO1", Presfuerzo.Text);            
            // The exercise-stress type reads its own opinion and note memos; every other type,
            // null included, reads the general ones.
            if (vTipohistoId == "ECO_ESTRES_EJERCICIO")
            {
                Vcomand.Parameters.Add("PEOPINION", Opinion1.Text);
            }
            else
            {
                Vcomand.Parameters.Add("PEOPINION", Opinion.Text);
            }            
            Vcomand.Parameters.Add("PEBASALFRECCARDI", BasalFreccardi1.Text);
            Vcomand.Parameters.Add("PEDOSBAJAFRECCARDI", DosBajaFreccardi1.Text);
            Vcomand.Parameters.Add("PEDOSMAXFRECCARDI", DosMaxFreccardi1.Text);
            Vcomand.Parameters.Add("PERECUPFRECCARDI", RecupFreccardi1.Text);
            Vcomand.Parameters.Add("PEBASALTENARDIAS", BasalTenarDias1.Text);
            Vcomand.Parameters.Add("PEDOSBAJATENARDIAS", DosBajaTenarDias1.Text);
            Vcomand.Parameters.Add("PEDOSMAXTENARDIAS", DosMaxTenarDias1.Text);
            Vcomand.Parameters.Add("PERECUTENARDIAS", RecutenarDias1.Text);
            Vcomand.Parameters.Add("PEBASALTENARSIS", BasalTenarSis1.Text);
            Vcomand.Parameters.Add("PEDOSBAJATENARSIS", DosBajaTenarSis1.Text);
            Vcomand.Parameters.Add("PEDOSMAXTENARSIS", DosMaxTenarSis1.Text);
            Vcomand.Parameters.Add("PERECUTENARSIS", RecutenarSis1.Text);
            Vcomand.Parameters.Add("PEECOBASAL", EcoBasal.Text);
            Vcomand.Parameters.Add("PEECODOSISBAJA", EcoDosisBaja.Text);
            Vcomand.Parameters.Add("PEECODOSISMAX", EcoDosisMax.Text);
            Vcomand.Parameters.Add("PEECORECUPER", EcoRecuper.Text);
            Vcomand.Parameters.Add("PEOBSERV", Observ.Text);
            if (vTipohistoId == "ECO_ESTRES_EJERCICIO")
            {
                Vcomand.Parameters.Add("PENOTA", Nota1.Text);
            }
            else
            {
                Vcomand.Parameters.Add("PENOTA", Nota.Text);
            }            
        }

        /// <summary>
        /// Binds every master parameter used by the HISTOCLINICA insert and also supplies PROFADIC
        /// and FECHAPS to the update; it clears the command first and takes the record date and
        /// time from the clock at the moment it is called.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // The birth date defaults to 01/01/1950 when the label is empty. Otherwise the label
            // is parsed with the current culture (a parse failure throws into the caller's catch
            // block) and formatted as dd/MM/yyyy. If it differs from the patient's stored
            // FECHANAC, cut to its first 10 characters when longer, the stored value is used.
            string vfechanac = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                vfechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string vFechanacUsuario = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (vFechanacUsuario.Length > 10)
                {
                    vFechanacUsuario = vFechanacUsuario.Substring(0, 10);
                }
                if (!vfechanac.Equals(vFechanacUsuario))
                {
                    vfechanac = vFechanacUsuario;
                }
            }

            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date uses the short date pattern of the current culture and the time is kept to
            // hours and minutes, which the insert handler's read-back query must match.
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
            // A null vContaid also takes this branch, so either way an unset contract is written
            // as null.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // The session user id is read without a null check, so it must be present whenever a
            // record is saved or updated.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vNumTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // FECHAPS is passed as the editor's text, or as null when the editor is empty.
            if (FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
        }
    }
}
