/*
 * Drives a web form that records a vascular duplex study as a clinical history entry for one
 * patient. Page_PreInit reads the master page choice and the patient, history, contract and
 * appointment ids from the query string. Page_Load uses those fields to point the data sources at
 * the session's Firebird connection. It then either reloads a saved history, when histoid is not
 * "N", or prefills a new form from the patient record. Saving inserts a header row into
 * HISTOCLINICA and a detail row into DUPLEXHISTOCLINICA in one transaction, then reloads the page
 * with the new id; updating and printing act on that saved id. CrudCommandMaster and
 * CrudCommandDetalle turn the control values into command parameters for all these writes.
 */
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using DevExpress.Web;
using FirebirdSql;
using DevExpress;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Odbc;
using ClassLibraryZALTEMEX;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;


namespace SelveTo.Historia
{
    /// <summary>
    /// Holds the ids and helper values the handlers share. Page_PreInit fills them from the query
    /// string, Page_Load completes them, and the click handlers read them when they build the SQL
    /// parameters.
    /// </summary>
    public class WFDuplex : System.Web.UI.Page
    {
        /// <summary>
        /// Patient id taken from "getid". It is passed as the USUAHOSID parameter in every query
        /// and write, and it keys the companion cache entry.
        /// </summary>
        public string vIdPaciente = "";
        /// <summary>
        /// History id from "histoid". The value "N" selects the new-record path in Page_Load. After
        /// an insert it is replaced with the id read back from HISTOCLINICA, and that id goes into
        /// the redirect URL.
        /// </summary>
        public string VHistoriaid = "";
        public string vprofid;
        /// <summary>
        /// Contract id from "contaid", kept as "" when that query value is missing or empty. On the
        /// new-record path Page_Load fills it from the patient's current or first valid contract,
        /// and CrudCommandMaster sends "" as a database null.
        /// </summary>
        public string vContaid = "";
        public string vconsulta = "";
        /// <summary>
        /// Code for the age unit that is written to the DMA column: "1" for years, "2" for months,
        /// "3" for days. The saved-record query maps 3 back to 'Dias', 2 to 'Meses' and any other
        /// value to 'Años'.
        /// </summary>
        public string vdma = "";
        public string vtipedad = "Años";
        /// <summary>
        /// Both click handlers declare a local vComando, which hides this field inside those
        /// methods.
        /// </summary>
        public string vComando;
        public string vValues;

        /// <summary>
        /// History type id read from "vtipohc". Page_Load translates it to a type code for the page
        /// title, and it is stored as TIPOHISTOCLINICAID on insert.
        /// </summary>
        public string vTipohistoId;
        public string vCitaid;
        public string vCodTipoHitoclinica;
        public string url;

        /// <summary>
        /// Master selector from "master": "1" picks Edita.Master and any other value picks
        /// Main.Master. When it is null, Page_Load skips the whole form setup.
        /// </summary>
        public string vmaster;

        /// <summary>
        /// CrudCommandMaster sets these to today's date and the current time. The insert handler
        /// then reuses them to find the row it has just written, so they must be set before that
        /// lookup runs.
        /// </summary>
        DateTime vfecha, vhora;

        protected System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected ASPxCallback ASPxCallback1;
        protected ASPxFormLayout GVEDuplex;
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
        protected ASPxMemo Indicacion;
        protected ASPxMemo Descrip;
        protected ASPxLabel ASPxFormLayout3_E1;
        protected ASPxLabel ASPxFormLayout3_E2;
        protected ASPxLabel ASPxFormLayout3_E3;
        protected ASPxLabel ASPxFormLayout3_E4;
        protected ASPxLabel GVEcotransesofagico_E2;
        protected ASPxLabel ASPxFormLayout3_E9;
        protected ASPxLabel GVEcotransesofagico_E3;
        protected ASPxLabel ASPxFormLayout3_E14;
        protected ASPxLabel GVEcotransesofagico_E1;
        /// <summary>
        /// Each spin edit below holds one numeric reading, named by segment plus vps/onda plus
        /// der/izq. CrudCommandDetalle copies each one's Text into the DUPLEXHISTOCLINICA column of
        /// the same name.
        /// </summary>
        protected ASPxSpinEdit Femcomvpsder1;
        protected ASPxSpinEdit Femcomondader1;
        protected ASPxSpinEdit Femcomvpsizq1;
        protected ASPxSpinEdit Femcomondaizq1;
        protected ASPxLabel GVEcotransesofagico_E7;
        protected ASPxSpinEdit Femprovpsder1;
        protected ASPxSpinEdit Femproondader1;
        protected ASPxSpinEdit Femprovpsizq1;
        protected ASPxSpinEdit Femproondaizq1;
        protected ASPxLabel GVEcotransesofagico_E8;
        protected ASPxSpinEdit Femsupvpsder1;
        protected ASPxSpinEdit Femsupondader1;
        protected ASPxSpinEdit Femsupvpsizq1;
        protected ASPxSpinEdit Femsupondaizq1;
        protected ASPxLabel GVEcotransesofagico_E9;
        protected ASPxSpinEdit Popvpsder1;
        protected ASPxSpinEdit Popondader1;
        protected ASPxSpinEdit Popvpsizq1;
        protected ASPxSpinEdit Popondaizq1;
        protected ASPxLabel GVEcotransesofagico_E10;
        protected ASPxSpinEdit Trotivpsder1;
        protected ASPxSpinEdit Trotiondader1;
        protected ASPxSpinEdit Trotivpsizq1;
        protected ASPxSpinEdit Trotiondaizq1;
        protected ASPxLabel GVEcotransesofagico_E27;
        protected ASPxSpinEdit Tibposvpsder1;
        protected ASPxSpinEdit Tibposondader1;
        protected ASPxSpinEdit Tibposvpsizq1;
        protected ASPxSpinEdit Tibposondaizq1;
        protected ASPxLabel GVEcotransesofagico_E28;
        protected ASPxSpinEdit Tibantvpsder1;
        protected ASPxSpinEdit Tibantondader1;
        protected ASPxSpinEdit Tibantvpsizq1;
        protected ASPxSpinEdit Tibantondaizq1;
        protected ASPxLabel GVEcotransesofagico_E37;
        protected ASPxSpinEdit Pervpsder1;
        protected ASPxSpinEdit Perondader1;
        protected ASPxSpinEdit Pervpsizq1;
        protected ASPxSpinEdit Perondaizq1;
        protected ASPxMemo Conclusiones;
        protected ASPxMemo Recomendaciones;
        protected ASPxButton BTGuardar;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary2;
        protected ASPxButton BTActualizar;
        protected ASPxButton BtnImprimir;
        protected ASPxLoadingPanel LoadingPanel;
        /// <summary>
        /// FBDuplex feeds the GVEDuplex form layout, and FBDEmpresas2 lists the care sites.
        /// Page_Load assigns the connection details of all three data sources on every request.
        /// </summary>
        protected System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected System.Web.UI.WebControls.SqlDataSource FBDuplex;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource3;

        #region Metodos
        /// <summary>
        /// Master page and theme must be chosen here, because ASP.NET allows MasterPageFile to be
        /// set only in PreInit. Every id field is read here so Page_Load and the click handlers
        /// find it ready.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            // Without a master query value none of the ids are read, and the fields keep their
            // defaults.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }
                // These two values are read without a null check, so they stay null when the URL
                // lacks them.
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }

                // An empty contaid is ignored, so vContaid keeps "" and later contract lookups are
                // made from the patient id instead.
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
        /// Prepares the form on every request. Because ASP.NET runs Page_Load before click events,
        /// the field values it sets (vContaid, vdma, label texts) are in place when the handlers
        /// read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session check, title and route validation run only on the first request. On
            // postbacks the ids are pushed to the master page instead, using whichever master type
            // PreInit selected.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Duplex";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else if (vmaster != "1")
            {
                var mst = (MainMaster)Master;
                mst.IDusuario = vIdPaciente;
                mst.Contratoid = vContaid;
                mst.IDCita = vCitaid;

            }
            else
            {
                var edp = (Edita)Master;
                edp.IDusuario = vIdPaciente;
                edp.Contratoid = vContaid;
                edp.IDCita = vCitaid;

            }
            // Connection settings are assigned on first load and postback alike, before any
            // binding. These session values must exist, or ToString throws.
            FBDuplex.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDuplex.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // The site list connects through a string built from the session's server, database
            // path and password values, with pooling on.
            FBDEmpresas2.ConnectionString = "data source=" + System.Web.HttpContext.Current.Session["ConfigServidor"].ToString() + ";initial catalog=" + System.Web.HttpContext.Current.Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // Arguments to ZALTEMEX_Lockup read as value, table, key column and returned column.
            // Here the type id becomes its code, and the next lookup turns that code into the
            // description shown as the title.
            vCodTipoHitoclinica = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "CODTIPO");

            if (vmaster != null)
            {
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vCodTipoHitoclinica, "tipohistoclinica", "codtipo", "descrip");

                // Saved-record path: Save is hidden and Print is shown, and the form is reloaded
                // from the stored header and detail rows.
                if (VHistoriaid != "N")
                {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    // Reads the header, profesional and duplex detail joined on the history id.
                    // The contract join is a left join, so a missing contract only leaves CONTRATO
                    // null, but a missing detail or profesional row returns no row at all. Dates
                    // are zero-padded, so day 5 of month 3 renders as '05/03/' plus the year and
                    // time. The fall-risk subquery maps null or 0 to 'No Hay Riesgo', 1 to 'Riesgo
                    // Bajo', 2–4 to 'Riesgo Medio' and higher to 'Riesgo Alto'; a value of 3 gives
                    // '3 - Riesgo Medio'.
                    FBDuplex.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA, H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA, H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO,DH.INDICACION,DH.DESCRIP,DH.FEMCOMVPSDER,DH.FEMPROVPSDER,DH.FEMSUPVPSDER,DH.POPVPSDER,DH.TROTIVPSDER,DH.TIBPOSVPSDER,DH.TIBANTVPSDER,DH.PERVPSDER,DH.FEMCOMONDADER,DH.FEMPROONDADER, DH.FEMSUPONDADER,DH.POPONDADER,DH.TROTIONDADER,DH.TIBPOSONDADER,DH.TIBANTONDADER,DH.PERONDADER,DH.FEMCOMVPSIZQ,DH.FEMPROVPSIZQ,DH.FEMSUPVPSIZQ,DH.POPVPSIZQ,DH.TROTIVPSIZQ,DH.TIBPOSVPSIZQ,DH.TIBANTVPSIZQ, DH.PERVPSIZQ,DH.FEMCOMONDAIZQ,DH.FEMPROONDAIZQ,DH.FEMSUPONDAIZQ,DH.POPONDAIZQ,DH.TROTIONDAIZQ,DH.TIBPOSONDAIZQ,DH.TIBANTONDAIZQ,DH.PERONDAIZQ,DH.CONCLUSIONES,DH.RECOMENDACIONES,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=@USUAHOSID) RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica h  LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) , DUPLEXHISTOCLINICA dh, PROFESIONAL P where h.historiaid=dh.historiaid and  H.PROFID=P.PROFID AND H.HISTORIAID=@HISTORIAID";
                    // Cleared first so the parameter list holds only the two names this command
                    // uses.
                    FBDuplex.SelectParameters.Clear();
                    FBDuplex.SelectParameters.Add("USUAHOSID", vIdPaciente);
                    FBDuplex.SelectParameters.Add("HISTORIAID", VHistoriaid);

                    // Data is bound and the gaps are filled only on the first request. Postbacks
                    // do not reload values from the database here.
                    if (!IsPostBack)
                    {
                        string _fecha;
                        GVEDuplex.DataBind();

                        // The same command is run again directly so the raw values can be checked.
                        // Zero rows leave every fallback below untouched.
                        DataTable _DtVariables = TNSBD.ZALTEMEX_QTConsulta(FBDuplex.SelectCommand, new FbParameter("USUAHOSID", vIdPaciente), new FbParameter("HISTORIAID", VHistoriaid));

                        for (int r = 0; r < _DtVariables.Rows.Count; r++)
                        {
                            // When no contract is stored with the history, the label falls back to
                            // the patient's current contract description. If there is none, it
                            // uses the name of the first valid contract, and otherwise it stays
                            // blank.
                            if (_DtVariables.Rows[r]["CONTRATO"].ToString() == "")
                            {
                                string _vContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (_vContaid != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(_vContaid);
                                }
                                else
                                {
                                    string _vContaid_etiq = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (_vContaid_etiq != "")
                                    {
                                        lbContrato.Text = _vContaid_etiq;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }


                            }

                            // A blank stored city is replaced with the municipality name linked to
                            // the patient record.
                            if (_DtVariables.Rows[r]["CIUDAD"].ToString() == "")
                            {
                                string _vMunicipio = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                                if (_vMunicipio != "")
                                {
                                    ciudad.Text = _vMunicipio;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // The annulment notice is shown on the client only when FECANULADO
                            // holds a formatted date, and its text then carries that date.
                            if (_DtVariables.Rows[r]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + _DtVariables.Rows[r]["FECANULADO"].ToString();
                            }

                        }

                        // Day is not padded here but month is, so day 5 of month 3 at 09:30 gives
                        // '5/03/' plus the year and ' 09:30'. That string and the IMPRESO flag
                        // decide through ZALTEMEX_PermiteEditarHC whether Update is visible.
                        _fecha = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=@HISTORIAID", new FbParameter("HISTORIAID", VHistoriaid));
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(_fecha, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                    }
                }
                else
                {
                    // New-record path: only Save is offered, and the form is filled from the
                    // patient record instead of a stored history.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;

                    // Format "F" shows the full date and time in the current culture.
                    // CrudCommandMaster later overwrites vfecha with today's date when saving.
                    vfecha = DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    // The default professional id is read from a variable whose key is "GHPROFDEF"
                    // plus the session user id.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    ArrayList array;
                    // The cache entry "Responsable" plus the patient id holds the companion name,
                    // phone and relationship at indexes 0, 1 and 2. Once Count is above zero all
                    // three are read, so the entry needs at least three items.
                    array = (ArrayList)Cache["Responsable" + vIdPaciente];
                    if (array != null && array.Count > 0)
                    {
                        Lbacompanante.Text = (string)array[0];
                        lbTelacompanante.Text = (string)array[1];
                        lbParentesco.Text = (string)array[2];
                    }

                    // This label must be set before the new-record select is built, because that
                    // command embeds the label text as its CONTRATO column. Resolution order: the
                    // id from the URL, then the current contract, then the first valid contract's
                    // name.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string _vContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (_vContaid != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(_vContaid);
                        }
                        else
                        {
                            string _vContaid_etiq = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (_vContaid_etiq != "")
                            {
                                lbContrato.Text = _vContaid_etiq;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }

                    string vdiag,vddiag;
                    vdiag = "";
                    vddiag ="";
                    // Takes the patient's most recent history (highest HISTORIAID) and returns the
                    // first non-null DIAGID among the evolution, arteriography, cava filter and
                    // pacemaker tables, falling back to the history's own DIAGID.
                    vdiag = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID  WHERE H.USUAHOSID=@USUAHOSID ORDER BY H.HISTORIAID DESC ", new FbParameter("USUAHOSID", vIdPaciente));
                    // When a diagnosis was found, its value is appended as an extra DIAGID column
                    // expression in the select below; otherwise no column is added.
                    if (vdiag!="")
                    {
                        vddiag = " , " + vdiag + " DIAGID ";
                    }
                    // Builds the patient header with computed age and unit. Memo fields get 'NO
                    // APLICA', and coded types become labels. The responsible person is the
                    // father, or the mother when no father is recorded. Age example: birth month
                    // 8, day 20 of last year, today month 3, day 10 gives year gap 1 and an
                    // earlier month and day, so 12-(8-3)-1 = 6 'Meses'. A birth in the current
                    // month yields day difference in 'Dias'.
                    FBDuplex.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC, U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' INDICACION,'NO APLICA' DESCRIP,'NO APLICA' CONCLUSIONES,'NO APLICA' RECOMENDACIONES, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '" + lbContrato.Text + "' CONTRATO, '" + sedatencion.Text + "' SEDEATENCION " + vddiag + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  FROM USUAHOSP U  left join municipio m on(m.munid=u.munid)  WHERE U.USUAHOSID=@USUAHOSID";
                    FBDuplex.SelectParameters.Clear();
                    FBDuplex.SelectParameters.Add("USUAHOSID", vIdPaciente);

                    // Binding fills the labels, including tipoedad, which is read below to derive
                    // vdma.
                    if (!IsPostBack)
                    {
                        GVEDuplex.DataBind();
                    }

                    // Runs after binding so vContaid carries a contract id for the entity lookup
                    // and for the PECONTAID parameter on save. It tries the current contract
                    // first, then the first valid one.
                    if (vContaid == null || vContaid == "")
                    {
                        string _vContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (_vContaid != "")
                        {
                            vContaid = _vContaid;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }


                    // Entity comes from the patient and contract pair. If that is empty, it falls
                    // back to the entity linked directly on the patient record.
                    string _vEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (_vEntidad != "")
                    {
                        entidad.Text = _vEntidad;
                    }
                    else
                    {
                        entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                    }

                    // Derives vdma from the bound age unit text: 'Años' and 'Año' give "1",
                    // 'Meses' gives "2" and 'Dias' gives "3". Any other text leaves vdma as "".
                    // This runs on postbacks too, so the value is ready when the save handler
                    // reads it.
                    vtipedad = tipoedad.Text.Trim();

                    if (vtipedad == "Años") 
                        vdma = "1"; 


                    if (vtipedad == "Año") vdma = "1";
                    if (vtipedad == "Meses") vdma = "2";
                    if (vtipedad == "Dias") vdma = "3";


                }
            }

        }

        #endregion


        #region Acciones
        /// <summary>
        /// Inserts a new duplex history. The user must be ADMIN or have a deusuarios row with code
        /// 'PS2', matched on the upper-cased user name with single quotes doubled. The header and
        /// detail rows are written in one transaction, and success reloads the page for the new id.
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            string vsql;
            string vComando;

            string consultausu;
            consultausu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + consultausu.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 || consultausu == "ADMIN")
            {
                // The connection is opened and the transaction begun before the try block, so a
                // failure here is not handled by the catch below.
                FbConnection myConnection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection.Open();
                FbTransaction tran = myConnection.BeginTransaction();
                try
                {
                    vsql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";

                    using (FbCommand myCommand = new FbCommand())
                    {
                        myCommand.Connection = myConnection;
                        myCommand.Transaction = tran;
                        // Fills the header parameters and sets vfecha and vhora, which the id
                        // lookup that follows depends on.
                        CrudCommandMaster(myCommand);
                        myCommand.CommandText = vsql;
                        myCommand.ExecuteNonQuery();

                        //obtiene id de insert en tabla padre
                        vComando = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";

                        // Finds the new header by type, patient, date and minute, using parameters
                        // still attached from CrudCommandMaster. It runs in the same transaction,
                        // so it sees the uncommitted insert. A save at 14:07 matches hora '14:07'.
                        // If no row matches, VHistoriaid keeps its previous value.
                        myCommand.CommandText = vComando;
                        FbDataReader Dr_hisid = myCommand.ExecuteReader();

                        if (Dr_hisid.HasRows)
                        {
                            if (Dr_hisid.Read())
                            {
                                VHistoriaid = Dr_hisid["histoid"].ToString();
                            }
                        }

                        vsql = "INSERT into duplexhistoclinica(HISTORIAID,INDICACION,DESCRIP,FEMCOMVPSDER,FEMPROVPSDER,FEMSUPVPSDER,POPVPSDER,TROTIVPSDER,TIBPOSVPSDER,TIBANTVPSDER,PERVPSDER,FEMCOMONDADER,FEMPROONDADER,FEMSUPONDADER,POPONDADER,TROTIONDADER,TIBPOSONDADER,TIBANTONDADER,PERONDADER,FEMCOMVPSIZQ,FEMPROVPSIZQ,FEMSUPVPSIZQ,POPVPSIZQ,TROTIVPSIZQ,TIBPOSVPSIZQ,TIBANTVPSIZQ,PERVPSIZQ,FEMCOMONDAIZQ,FEMPROONDAIZQ,FEMSUPONDAIZQ,POPONDAIZQ,TROTIONDAIZQ,TIBPOSONDAIZQ,TIBANTONDAIZQ,PERONDAIZQ,CONCLUSIONES,RECOMENDACIONES)VALUES(@histoclinicaid,@PEINDICACION,@PEDESCRIP,@PEFEMCOMVPSDER,@PEFEMPROVPSDER,@PEFEMSUPVPSDER,@PEPOPVPSDER,@PETROTIVPSDER,@PETIBPOSVPSDER,@PETIBANTVPSDER,@PEPERVPSDER,@PEFEMCOMONDADER,@PEFEMPROONDADER,@PEFEMSUPONDADER,@PEPOPONDADER,@PETROTIONDADER,@PETIBPOSONDADER,@PETIBANTONDADER,@PEPERONDADER,@PEFEMCOMVPSIZQ,@PEFEMPROVPSIZQ,@PEFEMSUPVPSIZQ,@PEPOPVPSIZQ,@PETROTIVPSIZQ,@PETIBPOSVPSIZQ,@PETIBANTVPSIZQ,@PEPERVPSIZQ,@PEFEMCOMONDAIZQ,@PEFEMPROONDAIZQ,@PEFEMSUPONDAIZQ,@PEPOPONDAIZQ,@PETROTIONDAIZQ,@PETIBPOSONDAIZQ,@PETIBANTONDAIZQ,@PEPERONDAIZQ,@PECONCLUSIONES,@PERECOMENDACIONES)";
                        // Clears the header parameters and binds the detail values, with
                        // histoclinicaid set to the id just read.
                        CrudCommandDetalle(myCommand);
                        myCommand.CommandText = vsql;
                        myCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                    }

                    // Digital signature, log entry and success alert follow only after the commit.
                    tran.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);

                }
                catch (Exception eer)
                {
                    // On any failure both inserts are rolled back and the exception text is kept
                    // in Session["ErrorTNSBD"]. The return skips the redirect, so the user stays
                    // on the unsaved form.
                    tran.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], eer.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    // Runs on success and failure alike, releasing the transaction and the
                    // connection.
                    tran.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }

                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                    url = Request.Url.ToString();
                    // Every "=N" in the URL gets the new id, so histoid=N becomes, for example,
                    // histoid=125. The reloaded page then takes the saved-record path.
                    url = url.Replace("=N", "=" + VHistoriaid);
                    Response.Redirect(url);

            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
            }
        }

        /// <summary>
        /// Updates a saved duplex history under the same 'PS2' or ADMIN rule. Editing must also be
        /// allowed by ZALTEMEX_PermiteEditarHC, which here receives the raw stored FECHA and the
        /// IMPRESO flag.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string consultausu;
            consultausu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + consultausu.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 || consultausu == "ADMIN")
            {
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {
                    string vComando = "";
                    FbConnection myConnection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    myConnection.Open();
                    FbTransaction tran = myConnection.BeginTransaction();

                    // Every detail column of the history's DUPLEXHISTOCLINICA row is rewritten
                    // from the current control values.
                    vComando = "UPDATE duplexhistoclinica SET INDICACION=@PEINDICACION,DESCRIP=@PEDESCRIP,FEMCOMVPSDER=@PEFEMCOMVPSDER,FEMPROVPSDER=@PEFEMPROVPSDER,FEMSUPVPSDER=@PEFEMSUPVPSDER,POPVPSDER=@PEPOPVPSDER,TROTIVPSDER=@PETROTIVPSDER,  TIBPOSVPSDER=@PETIBPOSVPSDER,TIBANTVPSDER=@PETIBANTVPSDER,PERVPSDER=@PEPERVPSDER,FEMCOMONDADER=@PEFEMCOMONDADER,FEMPROONDADER=@PEFEMPROONDADER, FEMSUPONDADER=@PEFEMSUPONDADER,POPONDADER=@PEPOPONDADER,TROTIONDADER=@PETROTIONDADER,TIBPOSONDADER=@PETIBPOSONDADER,TIBANTONDADER=@PETIBANTONDADER,PERONDADER=@PEPERONDADER,FEMCOMVPSIZQ=@PEFEMCOMVPSIZQ, FEMPROVPSIZQ=@PEFEMPROVPSIZQ,FEMSUPVPSIZQ=@PEFEMSUPVPSIZQ,POPVPSIZQ=@PEPOPVPSIZQ,TROTIVPSIZQ=@PETROTIVPSIZQ,TIBPOSVPSIZQ=@PETIBPOSVPSIZQ,TIBANTVPSIZQ=@PETIBANTVPSIZQ, PERVPSIZQ=@PEPERVPSIZQ,FEMCOMONDAIZQ=@PEFEMCOMONDAIZQ,FEMPROONDAIZQ=@PEFEMPROONDAIZQ,FEMSUPONDAIZQ=@PEFEMSUPONDAIZQ,POPONDAIZQ=@PEPOPONDAIZQ,TROTIONDAIZQ=@PETROTIONDAIZQ,TIBPOSONDAIZQ=@PETIBPOSONDAIZQ, TIBANTONDAIZQ=@PETIBANTONDAIZQ,PERONDAIZQ=@PEPERONDAIZQ,CONCLUSIONES=@PECONCLUSIONES,RECOMENDACIONES=@PERECOMENDACIONES WHERE HISTORIAID=@histoclinicaid";
                    try
                    {
                        using (FbCommand myCommand = new FbCommand())
                        {
                            myCommand.Connection = myConnection;
                            myCommand.Transaction = tran;

                            // CrearLog returns SQL text for the history id, which is executed
                            // inside the transaction before either update.
                            myCommand.CommandText = Global_asax.CrearLog(VHistoriaid); 
                            myCommand.ExecuteNonQuery();

                            // All header parameters are rebuilt, but this statement uses only
                            // PROFADIC, FECHAPS and HISTORIAID. The call also resets vfecha, vhora
                            // and vprofid.
                            CrudCommandMaster(myCommand);
                            myCommand.Parameters.Add("HISTORIAID", VHistoriaid);
                            myCommand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@HISTORIAID";
                            myCommand.ExecuteNonQuery();

                            // Clears the header parameters and binds the detail values for the
                            // detail update.
                            CrudCommandDetalle(myCommand);
                            myCommand.CommandText = vComando;
                            myCommand.ExecuteNonQuery();
                            myCommand.Dispose();
                        }

                        tran.Commit();
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception eer)
                    {
                        // Rollback undoes the log statement and both updates together. The error
                        // detail goes to the session and an alert is queued.
                        tran.Rollback();
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], eer.ToString());
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    }
                    finally
                    {
                        tran.Dispose();
                        myConnection.Close();
                        myConnection.Dispose();

                        // Button states are set whether the update succeeded or failed.
                        BTActualizar.Visible = true;
                        BTGuardar.Visible = false;
                        BtnImprimir.Visible = true;
                    }
                }

                else
                {
                    // Reached when ZALTEMEX_PermiteEditarHC refuses the edit for this history's
                    // date and IMPRESO flag.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
            }
        }

        /// <summary>
        /// Clears the command's parameters and adds one per detail column, plus histoclinicaid from
        /// VHistoriaid. Parameters are bound by name, so the order here need not follow the column
        /// list. The insert and the update both use this same set.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("PEINDICACION", Indicacion.Text);
            Vcomand.Parameters.Add("PEDESCRIP", Descrip.Text);
            Vcomand.Parameters.Add("PEFEMCOMVPSDER", Femcomvpsder1.Text);
            Vcomand.Parameters.Add("PEFEMSUPVPSDER", Femsupvpsder1.Text);
            Vcomand.Parameters.Add("PEFEMPROVPSDER", Femprovpsder1.Text);

            Vcomand.Parameters.Add("PEPOPVPSDER", Popvpsder1.Text);
            Vcomand.Parameters.Add("PETROTIVPSDER", Trotivpsder1.Text);
            Vcomand.Parameters.Add("PETIBPOSVPSDER", Tibposvpsder1.Text);
            Vcomand.Parameters.Add("PETIBANTVPSDER", Tibantvpsder1.Text);
            Vcomand.Parameters.Add("PEPERVPSDER", Pervpsder1.Text);

            Vcomand.Parameters.Add("PEFEMCOMONDADER", Femcomondader1.Text);
            Vcomand.Parameters.Add("PEFEMPROONDADER", Femproondader1.Text);
            Vcomand.Parameters.Add("PEFEMSUPONDADER", Femsupondader1.Text);

            Vcomand.Parameters.Add("PEPOPONDADER", Popondader1.Text);
            Vcomand.Parameters.Add("PETROTIONDADER", Trotiondader1.Text);
            Vcomand.Parameters.Add("PETIBPOSONDADER", Tibposondader1.Text);
            Vcomand.Parameters.Add("PETIBANTONDADER", Tibantondader1.Text);
            Vcomand.Parameters.Add("PEPERONDADER", Perondader1.Text);

            Vcomand.Parameters.Add("PEFEMCOMVPSIZQ", Femcomvpsizq1.Text);
            Vcomand.Parameters.Add("PEFEMPROVPSIZQ", Femprovpsizq1.Text);
            Vcomand.Parameters.Add("PEFEMSUPVPSIZQ", Femsupvpsizq1.Text);


            Vcomand.Parameters.Add("PEPOPVPSIZQ", Popvpsizq1.Text);
            Vcomand.Parameters.Add("PETROTIVPSIZQ", Trotivpsizq1.Text);
            Vcomand.Parameters.Add("PETIBPOSVPSIZQ", Tibposvpsizq1.Text);
            Vcomand.Parameters.Add("PETIBANTVPSIZQ", Tibantvpsizq1.Text);
            Vcomand.Parameters.Add("PEPERVPSIZQ", Pervpsizq1.Text);

            Vcomand.Parameters.Add("PEFEMCOMONDAIZQ", Femcomondaizq1.Text);
            Vcomand.Parameters.Add("PEFEMPROONDAIZQ", Femproondaizq1.Text);
            Vcomand.Parameters.Add("PEFEMSUPONDAIZQ", Femsupondaizq1.Text);
            Vcomand.Parameters.Add("PEPOPONDAIZQ", Popondaizq1.Text);
            Vcomand.Parameters.Add("PETROTIONDAIZQ", Trotiondaizq1.Text);
            Vcomand.Parameters.Add("PETIBPOSONDAIZQ", Tibposondaizq1.Text);
            Vcomand.Parameters.Add("PETIBANTONDAIZQ", Tibantondaizq1.Text);
            Vcomand.Parameters.Add("PEPERONDAIZQ", Perondaizq1.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", Recomendaciones.Text);
            Vcomand.Parameters.Add("PECONCLUSIONES", Conclusiones.Text);

        }

        /// <summary>
        /// Clears the command and fills every header parameter from the labels and fields. Call it
        /// before any header statement, and before the insert handler's id lookup, since it sets
        /// vfecha and vhora.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // "01/01/1950" is used only when the birth date label is empty.
            string _fechnaci = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // The label is parsed in the current culture and reformatted as dd/MM/yyyy. It is
                // then compared with the first 10 characters of the patient's stored FECHANAC;
                // when the two differ, the stored text is saved instead.
                _fechnaci = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string dfecha = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (dfecha.Length > 10)
                {
                    dfecha = dfecha.Substring(0, 10);
                }
                if (!_fechnaci.Equals(dfecha))
                {
                    _fechnaci = dfecha;
                }
            }

            Vcomand.Parameters.Clear();

            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date uses the culture's short format and the time keeps only hours and minutes.
            // These are the values the insert handler matches when it looks for the new id.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);

            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", _fechnaci);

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

            // An empty contract id is sent as a database null instead of "".
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }

            // Session UserId must exist here, or ToString throws.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);

            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);

            // An empty FechaPS is saved as null rather than as an empty string.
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
        /// Marks the history as printed and opens its report. The user must be ADMIN or hold code
        /// 'PS4'. When the GHCHKFIRMADIGHC variable is "S", the stored signature must first pass
        /// VerifFirmaDigitalHC; any other value skips that check.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)

        {
            string consultausu;
            consultausu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + consultausu.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 || consultausu == "ADMIN")
            {
                
                string _fecha;
                // Despite its name, _fecha holds the stored firmadig column value, which is passed
                // to the signature check.
                _fecha = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");

                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, _fecha))
                    {
                        // The printed flag is set before the redirect. Later edit checks receive
                        // this IMPRESO value.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // The report page receives the history, master, patient and contract ids,
                        // joined by "&&" separators.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "");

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
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "");
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') </script>", false);
            }
        }


        #endregion
    }
}
