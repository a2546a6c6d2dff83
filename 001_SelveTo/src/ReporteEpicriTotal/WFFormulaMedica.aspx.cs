/*
 * Backs a page that shows a patient's clinical-history header with its medication prescription
 * lines, and lets the user create, update, copy or print that record. Page_PreInit reads the query
 * string into fields (master choice, patient, history, history type, contract, appointment), and
 * every later handler in the request relies on those fields. Page_Load points the data sources at
 * the session connection and builds their SELECT commands, branching on whether the history id is
 * "N" (new record, header read from the patient table) or an existing id (header from
 * HISTOCLINICA, lines from HISTOFORMULA). Insert and copy fill their parameters through
 * CrudCommandMaster and update through CrudCommandMasterUp, then insert and update redirect with
 * the new id in place of "=N".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using ClassLibraryZALTEMEX;
using System.Data;
using DevExpress.Web;

namespace SelveTo.ReporteEpicriTotal
{
    public partial class WFFormulaMedica : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the grid's NewValues dictionary for the row being inserted or updated; set in the
        /// two row handlers just before PopulateNewValues, which writes the edited values into it.
        /// </summary>
        OrderedDictionary newValues;
        /// <summary>
        /// Rebuilt from the query string on every request; VHistoriaid equal to "N" marks a record
        /// not yet saved.
        /// </summary>
        string vIdPaciente, vprofid, VHistoriaid, vTipohistoId, vContaid, vCitaid;
        /// <summary>
        /// Vripid is never assigned, so pripcid is always sent as null; vdma becomes "1", "2" or
        /// "3" from the age-unit label in Page_Load and feeds the pdma parameter.
        /// </summary>
        string url, Vripid = null, vdma = "", vmaster, vtipedad = "Años";
        /// <summary>
        /// Set by CrudCommandMaster just before an insert and reused by the follow-up SELECT that
        /// looks for the row just written.
        /// </summary>
        DateTime vfecha, vhora;

        #region EVENTOS PAGINA
        /// <summary>
        /// The master page can only be chosen in PreInit, so the query string is read here, before
        /// Page_Load and the click handlers that use these fields.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Without a "master" parameter every id field stays null, and Page_Load then skips the
            // whole record section guarded by vmaster != null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects the Edita master and any other value the Main master; Page_Load
                // casts this.Master to the matching type, so the two choices must stay in step.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }
                // histoid is read as given; the literal "N" is what switches Page_Load into
                // new-record mode.
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // An empty contaid or citaid leaves the field null, which the contract fallbacks
                // in Page_Load test for.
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
        /// Configures every data source and builds its SQL on each request, including postbacks,
        /// because the commands are not kept between requests.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session check, title and route validation run on the first request only; postbacks
            // pass the ids to the master page instead.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Title = "Portal ZALTEMEX - Formula Médica";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // A null vmaster also lands here, because null differs from "1", which matches the
                // Main master picked in PreInit.
                if (vmaster != "1")
                {
                    MainMaster master1 = (MainMaster)this.Master;
                    master1.IDusuario = vIdPaciente;
                    master1.Contratoid = vContaid;
                    master1.IDCita = vCitaid;
                }
                else
                {
                    Edita master3 = (Edita)this.Master;
                    master3.IDusuario = vIdPaciente;
                    master3.Contratoid = vContaid;
                    master3.IDCita = vCitaid;
                }
            }

            // All five grid sources share the session connection string; a missing session entry
            // throws on ToString.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataDiagnostico.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDiagnostico.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataDetalle.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDetalle.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMedicamento.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMedicamento.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Builds an OR filter over medication group codes from a comma-separated variable.
            // Example: "01, 02" gives " WHERE ( G.CODIGO like '%01%'  OR  G.CODIGO like '%02%'
            // )", with the last item closing the parenthesis instead of adding OR.
            char delimitador = ',';
            string where = " WHERE (";
            string gruposMedicos = TNSBD.ZALTEMEX_LeeVar("PSGCODGRUPMEDICA");
            // An empty value clears the prefix and the split returns no items, so the medication
            // list is unfiltered.
            if (string.IsNullOrEmpty(gruposMedicos))
            {
                where = "";
            }
            string[] subcadenas = gruposMedicos.Split(new[] { delimitador }, StringSplitOptions.RemoveEmptyEntries);
            var count = subcadenas.Count();
            int totalItem = 1;
            foreach (string subcadena in subcadenas)
            {
                string opera = " OR ";
                // Only the last item gets " )"; every earlier one gets " OR ", which keeps the
                // brackets balanced for any count of one or more.
                if (totalItem.Equals(count))
                {
                    opera = " )";
                }
                where = where + " G.CODIGO like '%" + subcadena.Trim() + "%' " + opera;
                totalItem++;
            }

            FBDataMedicamento.SelectCommand = "SELECT M.MATID, M.CODIGO, M.DESCRIP, M.CONCENTRACION, M.NOMCOMERCIAL, M.PRESENTACION " +
            ", G.CODIGO GRUPO, G.DESCRIP NOMBRE FROM MATERIAL M INNER JOIN GRUPMAT G ON M.GRUPMATID = G.GRUPMATID " + where;

            // Unlike the others, this source's connection string is assembled from separate
            // server, database-path and password session entries; it lists companies as the
            // attention sites.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() +
                ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            if (vmaster != null)
            {
                // Existing record: the header comes from HISTOCLINICA and the medication grid is
                // shown.
                if (VHistoriaid != "N")
                {
                    AgregarM.Visible = false;
                    btCopiar.Visible = true;
                    BtnImprimir.Visible = true;
                    // Formats FECHA and FECANULADO as dd/MM/yyyy by zero-padding day and month,
                    // maps DMA '3' to Dias, '2' to Meses and anything else to Años, and maps the
                    // patient's fall-risk score: null or 0 gives "0 - No Hay Riesgo", 1 Bajo, 2 to
                    // 4 Medio (3 gives "3 - Riesgo Medio"), above 4 Alto.
                    FBDataMaster.SelectCommand = "SELECT H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA" +
                ",IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.EDAD,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,S.DESCRIPCION,H.DIAGID,H.CONTAID," +
                "H.DIAGID1,H.DIAGID2,H.DIAGID3,C.NUMERO||' '||C.DESCRIP CONTRATO,H.PROFADIC," +
                "iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.FECHAPS," +
                "H.IMPRESO , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) " +
                "FROM USUAHOSP WHERE USUAHOSID=" + SqlLiteral(vIdPaciente) + ") RESCAIDAJHDOWN " +
                ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO " +
                ", H.MOTIVO JUICIOPRES, H.SRO VIGENCIAPRES " +                
                " from histoclinica H left join RIPCONSUL R on (H.RIPCID=R.RIPCID) " +
                " left join SERVICIO S on( R.SERVICIOID=S.SERVICIOID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) " +
                ", PROFESIONAL P where H.PROFID=P.PROFID AND H.HISTORIAID=" + SqlLiteral(VHistoriaid);
                    // Binding only on the first request keeps the values a user entered on
                    // postback from being replaced by the database values.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                    }

                    // Runs the same header query again to read values the code needs directly;
                    // with several rows the last one's values win.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Replaces any query-string contract with the record's own, which the
                        // print redirect later passes on.
                        vContaid = dt.Rows[i]["CONTAID"].ToString();
                        // Contract fallback when the record has none: description of the patient's
                        // current contract, else the name of the first contract, else blank.
                        if (dt.Rows[i]["CONTRATO"].ToString() == "")
                        {
                            string iDContratoVigente = Global_asax.getIDContratoVigente(this.vIdPaciente);
                            if (iDContratoVigente != "")
                            {
                                lbContrato.Text = Global_asax.DescripContrato(iDContratoVigente);
                            }
                            else
                            {
                                string primerContratoVigente = Global_asax.getNombrePrimerContratoVigente(this.vIdPaciente);
                                if (primerContratoVigente != "")
                                {
                                    lbContrato.Text = primerContratoVigente;
                                }
                                else
                                {
                                    lbContrato.Text = "";
                                }
                            }
                        }
                        // A blank city on the record is filled from the patient's municipality.
                        if (dt.Rows[i]["CIUDAD"].ToString() == "")
                        {
                            string nombreMunicipio = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + SqlLiteral(this.vIdPaciente));
                            if (nombreMunicipio != "")
                            {
                                ciudad.Text = nombreMunicipio;
                            }
                            else
                            {
                                ciudad.Text = "";
                            }
                        }
                        // A non-empty FECANULADO shows the annulled banner with that date;
                        // otherwise the banner is hidden on the client.
                        if (dt.Rows[i]["FECANULADO"].ToString() == "")
                        {
                            anulada.ClientVisible = false;
                        }
                        else
                        {
                            anulada.ClientVisible = true;
                            anulada.Text = "HISTORIA ANULADA: " + dt.Rows[i]["FECANULADO"].ToString();
                        }
                        // Whether updating is allowed is decided by the helper from the record's
                        // formatted date and printed flag.
                        BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dt.Rows[i]["FECHA"].ToString(), dt.Rows[i]["IMPRESO"].ToString());
                    }

                    // Detail lines for this history joined to the material table; the left join
                    // keeps free-text lines that have no MATID.
                    FBDataDetalle.SelectCommand = "SELECT H.HISTOFORMULAID,H.MEDICAMENTO,H.FORMULACION, H.CANTIDAD, H.APLICACION,M.MATID,M.DESCRIP,H.CANTIDADLETRAS " +
                        ",M.CONCENTRACION,M.NOMCOMERCIAL,H.DURACION,M.PRESENTACION " +
                        "FROM HISTOFORMULA H " +
                        "LEFT JOIN MATERIAL M ON (H.MATID=M.MATID) " +
                        "WHERE  HISTORIAID=" + SqlLiteral(VHistoriaid);
                    // Binding fires FBDataDetalle_Selecting, which also refreshes the
                    // quantity-in-words column through CantLetras.
                    GridMedicamentos.DataBind();
                }
                else
                {
                    // New record: only the insert button is shown, since there is no saved id for
                    // the grid, copy or print to work on.
                    BtnActualizar.Visible = false;
                    GridMedicamentos.Visible = false;
                    AgregarM.Visible = true;
                    btCopiar.Visible = false;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;

                    // Display value only; CrudCommandMaster takes a fresh date and time when the
                    // row is actually inserted.
                    vfecha = System.DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    // The professional is the default stored under a variable keyed by the
                    // logged-in user id; the same lookup is repeated at insert time.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // Same contract fallback as for existing records, but a contract given in the
                    // query string takes priority; the label must be set before the next SELECT,
                    // which embeds its text.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string iDContratoVigente = Global_asax.getIDContratoVigente(this.vIdPaciente);
                        if (iDContratoVigente != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(iDContratoVigente);
                        }
                        else
                        {
                            string primerContratoVigente = Global_asax.getNombrePrimerContratoVigente(this.vIdPaciente);
                            if (primerContratoVigente != "")
                            {
                                lbContrato.Text = primerContratoVigente;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }

                    string querydiagnostico = "";
                    string diagId = "";
                    // Takes the patient's latest history (highest HISTORIAID) and returns the
                    // first non-null diagnosis from the four specialty tables, falling back to the
                    // history's own DIAGID.
                    querydiagnostico = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                        " FROM HISTOCLINICA H " +
                        " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                        " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                        " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                        " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                        " WHERE H.USUAHOSID=" + SqlLiteral(vIdPaciente) + " ORDER BY H.HISTORIAID DESC ");
                    // The found value is placed unquoted into the next SELECT as a constant DIAGID
                    // column; when nothing is found the column is left out.
                    if (querydiagnostico != "")
                    {
                        diagId = " , " + querydiagnostico + " DIAGID ";
                    }

                    // Age and its unit are computed in SQL against today. Same year: same month
                    // gives the day difference in Dias; otherwise the month difference, less one
                    // if the birth day is not reached, falling back to 30 - birth day + today's
                    // day in Dias when that is zero. Example: born 20 March, today 10 May of the
                    // same year gives (5-3)-1 = 1 Meses. Later years subtract one year when the
                    // birthday is still ahead: born 15 Aug 1990, today 10 May 2024 gives 33 Años.
                    // Contract and site label texts are embedded as literals with quotes doubled.
                    FBDataMaster.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                         " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), "+
" (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "+
" (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, "+
" ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), "+
" (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "+
" IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), "+
" IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "+
" (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), "+
" (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "+
" IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), "+
" (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "+
" (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "+
" (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ) "+
" ,(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1)))) EDAD "+
" , IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "+
" IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), "+
" 'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "+
" 'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), "+
" IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD " +
                        " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +
                        ", U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, "+
" iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
                        " , m.nombre CIUDAD, '" + (lbContrato.Text ?? "").Replace("'", "''") + "' CONTRATO, '" + (sedatencion.Text ?? "").Replace("'", "''") + "' SEDEATENCION " + diagId +
                        ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   "+
" IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   "+
" IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                        " FROM USUAHOSP U " +
                        " left join municipio m on(m.munid=u.munid) " +
                        " WHERE U.USUAHOSID=" + SqlLiteral(vIdPaciente);
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                    }
                    // Without a contract id, the current contract is used, else the first one; the
                    // entity lookup below needs an id.
                    if (vContaid == null || vContaid == "")
                    {
                        string iDContratoVigente = Global_asax.getIDContratoVigente(this.vIdPaciente);
                        if (iDContratoVigente != "")
                        {
                            vContaid = iDContratoVigente;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(this.vIdPaciente);
                        }
                    }
                    // The entity linked to that contract wins; otherwise the entity stored on the
                    // patient row is shown.
                    string entid = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (entid != "")
                    {
                        entidad.Text = entid;
                    }
                    else
                    {
                        entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + SqlLiteral(vIdPaciente));
                    }
                    // Turns the age-unit label into the DMA code stored with the history: Años or
                    // Año gives "1", Meses "2", Dias "3", and any other text leaves vdma empty.
                    // Page_Load runs before the click handlers, so the code is ready when the
                    // insert parameters are built.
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
        /// Inserts a new history header from the displayed values, finds its id and reloads the
        /// page on it.
        /// </summary>
        protected void AgregarM_Click(object sender, EventArgs e)
        {
            string query = "";
            string vquery = "";

            #region VERIFICAR ROL USUARIO
            // Allowed when the user has the role detail code 'PS2' or is ADMIN; the user name is
            // upper-cased and has quotes doubled before being placed in the query.
            string userid = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool isPermitido = false;
            isPermitido = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + userid.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true :
                userid == "ADMIN" ? true : false;
            if (!isPermitido)
            {
                // Refused users get a browser alert and nothing is written.
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                    " alert('El usuario logueado no tiene permiso para insertar historias clínicas.')" +
                    "</script>", false);
                return;
            }
            #endregion

            // No explicit transaction here, unlike update and copy, so the insert stands by
            // itself.
            FirebirdSql.Data.FirebirdClient.FbConnection fbEmpresas = new FirebirdSql.Data.FirebirdClient.FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            fbEmpresas.Open();
            try
            {
                query = "INSERT INTO HISTOCLINICA(CONSECUTIVO,USUAHOSID,FECHA,HORA,PROFID,RIPCID,DIAGID,CONTAID,DIAGID1,DIAGID2,DIAGID3,USUARIO,TIPOHISTOCLINICAID,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,"+
"SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,EDAD,DMA,PROFADIC,FECHAPS,SRO,MOTIVO)"+
"VALUES(@phistoclica,@pusuahosid,@pfecha,@phora,@pprofid,@pripcid,@pdiagnostico,@pcontaid,@pdiagnostico1,@pdiagnostico2,@pdiagnostico3,@pusuario,@ptipo,@pnombre,"+
"@pgenero,@pfechanac,@ptipoident,@pnumidentidad,@pentidad,@ptipoafilia,@ptipousua,@psedeatencion,@pdireccion,@pciudad,@ptelefono,@pedad,@pdma,@PROFADIC,@FECHAPS,@SRO,@MOTIVO)";
                using (FirebirdSql.Data.FirebirdClient.FbCommand query1 = new FirebirdSql.Data.FirebirdClient.FbCommand())
                {
                    query1.Connection = fbEmpresas;
                    // Must run before vquery is built: it sets vfecha and vhora, which the lookup
                    // below matches on.
                    CrudCommandMaster(query1);
                    query1.CommandText = query;
                    query1.ExecuteNonQuery();
                    // Finds the new id as the highest HISTORIAID for this type, patient, date and
                    // minute just written; two inserts in the same minute resolve to the later
                    // one.
                    vquery = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + SqlLiteral(vTipohistoId) + " and usuahosid=" + SqlLiteral(vIdPaciente) + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                    query1.CommandText = vquery;
                    FirebirdSql.Data.FirebirdClient.FbDataReader vdr1 = query1.ExecuteReader();
                    // If nothing matches, VHistoriaid stays "N" and the redirect below leaves the
                    // URL unchanged.
                    if (vdr1.HasRows && vdr1.Read())
                    {
                        VHistoriaid = vdr1["histoid"].ToString();
                    }
                }
                
                // The digital signature and the log entry are only produced after the insert and
                // lookup succeed.
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
            }
            catch (Exception ex)
            {
                // The full exception text goes to the session error entry and the user sees a
                // generic alert; the page is not redirected.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                " alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.')" +
                "</script>", false);
                return;
            }

            GridMedicamentos.Visible = true;
            AgregarM.Visible = false;
            btCopiar.Visible = true;
            url = Request.Url.ToString();
            // Replaces every "=N" in the URL with the new id, e.g. "...&histoid=N&master=1"
            // becomes "...&histoid=123&master=1", so the reload opens the saved record.
            url = url.Replace("=N", "=" + VHistoriaid);
            Response.Redirect(url);
        }
        /// <summary>
        /// Updates only the editable header fields of the current history inside a transaction.
        /// </summary>
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            string entro = "N";
            string query = "";

            #region VERIFICAR ROL USUARIO
            string userid = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool isPermitido = false;
            // Uses the same 'PS2' or ADMIN check as insertion.
            isPermitido = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + userid.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true :
                userid == "ADMIN" ? true : false;
            if (!isPermitido)
            {
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                    " alert('El usuario logueado no tiene permiso para insertar historias clínicas.')" +
                    "</script>", false);
                return;
            }
            #endregion

            FirebirdSql.Data.FirebirdClient.FbConnection fbEmpresas2 = new FirebirdSql.Data.FirebirdClient.FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            fbEmpresas2.Open();
            FirebirdSql.Data.FirebirdClient.FbTransaction tbEmpresas = fbEmpresas2.BeginTransaction();
            try
            {
                query = "UPDATE HISTOCLINICA SET diagid=@pdiagnostico,diagid1=@pdiagnostico1,diagid2=@pdiagnostico2,diagid3=@pdiagnostico3,PROFADIC=@PROFADIC,FECHAPS=@FECHAPS,SRO=@SRO,MOTIVO=@MOTIVO " +
                 " where (HISTORIAID = @HISTORIAID) ";
                using (FirebirdSql.Data.FirebirdClient.FbCommand query1 = new FirebirdSql.Data.FirebirdClient.FbCommand())
                {
                    query1.Connection = fbEmpresas2;
                    query1.Transaction = tbEmpresas;
                    // Clears any earlier parameters and binds HISTORIAID along with the editable
                    // values.
                    CrudCommandMasterUp(query1);
                    query1.CommandText = query;
                    query1.ExecuteNonQuery();
                }
                // The signature is regenerated only after the commit, so a failed update leaves
                // the signature step out.
                tbEmpresas.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                entro = "S";
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back; the finally block still disposes the
                // transaction and closes the connection even though the handler returns.
                tbEmpresas.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                 " alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.')" +
                 "</script>", false);
                return;
            }
            finally
            {
                tbEmpresas.Dispose();
                fbEmpresas2.Close();
                fbEmpresas2.Dispose();
            }
            // The success alert is registered only when the try block ran to completion.
            if (entro == "S")
            {
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                    " alert('Registro Actualizado con Exito.') " +
                    "</script>", false);
            }
            BtnActualizar.Visible = true;
            AgregarM.Visible = false;
            btCopiar.Visible = true;
            BtnImprimir.Visible = true;
            url = Request.Url.ToString();
            url = url.Replace("=N", "=" + VHistoriaid);
            Response.Redirect(url);
        }
        /// <summary>
        /// Printing needs role detail code 'PS4' or ADMIN.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            #region VERIFICAR ROL USUARIO
            string userid = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            bool isPermitido = false;
            isPermitido = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + userid.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 ? true :
                userid == "ADMIN" ? true : false;
            if (!isPermitido)
            {
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                    " alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')" +
                    "</script>", false);
                return;
            }
            #endregion

            // The stored signature is read first so it can be checked against the record when
            // verification is enabled.
            string firmaDigital = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
            // Verification runs only when the variable is "S"; any other value prints straight
            // away.
            if(TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
            {
                // A failed check shows an alert and neither marks the record as printed nor opens
                // the report.
                if(Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, firmaDigital))
                {
                    // The record is marked as printed and logged before redirecting to the report
                    // page with the history, master, patient and contract ids.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                 " alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')" +
                 "</script>", false);
                }
            }
            else
            {
                Global_asax.AsignarImpreso(VHistoriaid);
                TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
            }
        }

        #endregion
        #region GRID-MEDICAMENTOS
        /// <summary>
        /// Both grid handlers copy the edit-form editors' values into the grid's NewValues before
        /// the data source writes the row.
        /// </summary>
        protected void GridMedicamentos_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
        }
        protected void GridMedicamentos_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
        }

        /// <summary>
        /// Walks the layout in the edit-form template "FLTemplate" and hands each item to
        /// ProcessItem; newValues must already point at the event's dictionary.
        /// </summary>
        void PopulateNewValues()
        {
            ((ASPxFormLayout)(GridMedicamentos.FindEditFormTemplateControl("FLTemplate")))
                .ForEach(ProcessItem);
        }
        /// <summary>
        /// Rewrites CANTIDADLETRAS for every line of the current history from its integer CANTIDAD,
        /// upper-casing the text returned by IntToText; rows whose quantity does not parse are
        /// skipped by the empty catch.
        /// </summary>
        void CantLetras()
        {
            string sql = "SELECT F.CANTIDAD,F.HISTOFORMULAID from HISTOCLINICA H inner join HISTOFORMULA F on H.HISTORIAID=F.HISTORIAID where H.HISTORIAID=" + SqlLiteral(VHistoriaid);
            foreach (DataRow dr in TNSBD.ZALTEMEX_QTConsulta(sql).Rows)
            {
                try
                {
                    int cantidad = Convert.ToInt32(dr["CANTIDAD"].ToString());
                    string histoformulaid = dr["HISTOFORMULAID"].ToString();
                    string cantidadLeraz = ClassLibraryZALTEMEX.ZALTEMEX_Lib.IntToText(cantidad);
                    TNSBD.ZALTEMEX_QComando("UPDATE HISTOFORMULA SET CANTIDADLETRAS='" + cantidadLeraz.ToUpper() + "' WHERE HISTOFORMULAID=" + histoformulaid);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Wraps a value in single quotes with inner quotes doubled; null becomes an empty literal.
        /// Example: O'Neil gives 'O''Neil'.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Only layout items whose nested control is an editor contribute, keyed by the item's
        /// FieldName; other item kinds are ignored.
        /// </summary>
        void ProcessItem(LayoutItemBase item)
        {
            LayoutItem layoutItem = item as LayoutItem;
            if (layoutItem != null)
            {
                ASPxEditBase editor = layoutItem.GetNestedControl() as ASPxEditBase;
                if (editor != null)
                {
                    newValues[layoutItem.FieldName] = editor.Value;
                }
            }

        }
        #endregion
        #region FBDATADETALLE
        /// <summary>
        /// With no saved history the parameter is null so the grid lists nothing; otherwise
        /// quantities in words are refreshed before the lines are read.
        /// </summary>
        protected void FBDataDetalle_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                CantLetras();
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
            }
        }
        /// <summary>
        /// New grid lines are attached to the current history id.
        /// </summary>
        protected void FBDataDetalle_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }
        #endregion
        #region EVENTOS BOTONES
        /// <summary>
        /// Creates a new history from the values now shown and duplicates the source history's
        /// medication lines into it, all in one transaction.
        /// </summary>
        protected void btCopiar_Click(object sender, EventArgs e)
        {
            string query = "";
            string vquery = "";
            string query2 = "";
            // Keeps the source id, because VHistoriaid is overwritten with the new record's id
            // before the lines are copied.
            string histoid = VHistoriaid;

            FirebirdSql.Data.FirebirdClient.FbConnection fbEmpresas = new FirebirdSql.Data.FirebirdClient.FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            fbEmpresas.Open();
            FirebirdSql.Data.FirebirdClient.FbTransaction tbEmpresas = fbEmpresas.BeginTransaction();
            try
            {
                // This column list does not include SRO or MOTIVO, so the copy does not write
                // those two fields.
                query2 = "INSERT INTO HISTOCLINICA(CONSECUTIVO,USUAHOSID,FECHA,HORA,PROFID,RIPCID,DIAGID,CONTAID,DIAGID1,DIAGID2,DIAGID3,USUARIO,TIPOHISTOCLINICAID,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO," +
                "SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,EDAD,DMA,PROFADIC,FECHAPS)" +
                "VALUES(@phistoclica,@pusuahosid,@pfecha,@phora,@pprofid,@pripcid,@pdiagnostico,@pcontaid,@pdiagnostico1,@pdiagnostico2,@pdiagnostico3,@pusuario,@ptipo,@pnombre," +
                "@pgenero,@pfechanac,@ptipoident,@pnumidentidad,@pentidad,@ptipoafilia,@ptipousua,@psedeatencion,@pdireccion,@pciudad,@ptelefono,@pedad,@pdma,@PROFADIC,@FECHAPS)";
                using (FirebirdSql.Data.FirebirdClient.FbCommand query1 = new FirebirdSql.Data.FirebirdClient.FbCommand())
                {
                    query1.Connection = fbEmpresas;
                    query1.Transaction = tbEmpresas;
                    CrudCommandMaster(query1);
                    query1.CommandText = query2;
                    query1.ExecuteNonQuery();

                    // Same id lookup as insertion, matching on the date and minute just set by
                    // CrudCommandMaster.
                    vquery = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + SqlLiteral(vTipohistoId) + " and usuahosid=" + SqlLiteral(vIdPaciente) + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                    query1.CommandText = vquery;
                    FirebirdSql.Data.FirebirdClient.FbDataReader vdr1 = query1.ExecuteReader();
                    if (vdr1.HasRows && vdr1.Read())
                    {
                        VHistoriaid = vdr1["histoid"].ToString();
                    }

                    // Source lines are read through the helper rather than query1, using the id
                    // saved before it was overwritten.
                    vquery = "SELECT H.HISTOFORMULAID,H.MEDICAMENTO,H.FORMULACION, H.CANTIDAD, H.APLICACION,M.MATID,M.DESCRIP,H.CANTIDADLETRAS " +
                    "FROM HISTOFORMULA H " +
                    "LEFT JOIN MATERIAL M ON( H.MATID=M.MATID) " +
                    "WHERE  HISTORIAID=" + SqlLiteral(histoid);
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(vquery);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        query = "INSERT INTO HISTOFORMULA (HISTORIAID,CANTIDAD,FORMULACION,APLICACION,MEDICAMENTO,MATID,CANTIDADLETRAS)" +
                            "VALUES(@HISTORIAID,@CANTIDAD,@FORMULACION,@APLICACION,@MEDICAMENTO,@MATID,@CANTIDADLETRAS)";
                        // Parameters are cleared for every row, so the header parameters added
                        // earlier don't carry over into the line inserts.
                        query1.Parameters.Clear();
                        query1.Parameters.Add("HISTORIAID", VHistoriaid);
                        query1.Parameters.Add("CANTIDAD", dt.Rows[i]["CANTIDAD"].ToString());
                        query1.Parameters.Add("FORMULACION", dt.Rows[i]["FORMULACION"].ToString());
                        query1.Parameters.Add("APLICACION", dt.Rows[i]["APLICACION"].ToString());
                        query1.Parameters.Add("MEDICAMENTO", dt.Rows[i]["MEDICAMENTO"].ToString());
                        // MATID is passed as the raw field value so a missing material stays
                        // DBNull instead of becoming the empty string ToString would give.
                        query1.Parameters.Add("MATID", dt.Rows[i]["MATID"]);
                        query1.Parameters.Add("CANTIDADLETRAS", dt.Rows[i]["CANTIDADLETRAS"].ToString());
                        query1.CommandText = query;
                        query1.ExecuteNonQuery();
                    }
                }
                // Commit comes first; signature and log follow only when every line copied.
                tbEmpresas.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                TNSBD.AddLog("INS", "SE COPIA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " CON IDENTIFICACION =" + numerodoc.Text);
            }
            catch (Exception ex)
            {
                tbEmpresas.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "", "<script type='text/javascript'>" +
                 " alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.')" +
                 "</script>", false);
                return;
            }
            // No redirect here; for the rest of this request VHistoriaid holds the copy's id.
            GridMedicamentos.Visible = true;
            AgregarM.Visible = false;
        }
        #endregion
        #region PREPARAR COMANDOS
        /// <summary>
        /// Fills every insert parameter from the header labels and lookups and records the
        /// insertion date, time and professional in fields the caller reuses.
        /// </summary>
        protected void CrudCommandMaster(FirebirdSql.Data.FirebirdClient.FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // Used when the birth-date label is empty. When it is not, the stored birth date's
            // first ten characters win if they differ from the label reformatted as dd/MM/yyyy,
            // e.g. a stored "15/08/1990 0:00:00" gives "15/08/1990".
            string FechaNext = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                FechaNext = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string fecNacimMB = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if(fecNacimMB.Length> 10)
                {
                    fecNacimMB = fecNacimMB.Substring(0, 10);
                }
                if (!FechaNext.Equals(fecNacimMB))
                {
                    FechaNext = fecNacimMB;
                }
            }
            // An empty contract id is turned into null, so the branch below always adds the
            // contract parameter with null for a missing contract.
            if (vContaid == "")
            {
                vContaid = null;
            }
            // Parameter names must match the @ names in both INSERT statements that use this
            // method.
            Vcomand.Parameters.Add("phistoclica", histoclica.Text);
            Vcomand.Parameters.Add("pusuahosid", vIdPaciente);
            // The date uses the current culture's short date pattern and the time is cut to hours
            // and minutes, the precision the id lookup depends on.
            Vcomand.Parameters.Add("pfecha", vfecha.ToString("d"));
            Vcomand.Parameters.Add("phora", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("pdiagnostico", Diagnostico.Value);
            Vcomand.Parameters.Add("pdiagnostico1", Diagnostico1.Value);
            Vcomand.Parameters.Add("pripcid", Vripid);
            Vcomand.Parameters.Add("pprofid", vprofid);
            Vcomand.Parameters.Add("pdiagnostico2", Diagnostico2.Value);
            Vcomand.Parameters.Add("pdiagnostico3", Diagnostico3.Value);
            Vcomand.Parameters.Add("pusuario", Session["UserId"].ToString());
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("pcontaid", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("pcontaid", null);
            }
            Vcomand.Parameters.Add("ptipo", vTipohistoId);
            Vcomand.Parameters.Add("pnombre", nombre.Text);
            Vcomand.Parameters.Add("pgenero", sexo.Text);
            Vcomand.Parameters.Add("pfechanac", FechaNext);
            Vcomand.Parameters.Add("ptipoident", identipo.Text);
            Vcomand.Parameters.Add("pnumidentidad", numerodoc.Text);
            Vcomand.Parameters.Add("pentidad", entidad.Text);
            Vcomand.Parameters.Add("ptipoafilia", tipoafilia.Text);
            Vcomand.Parameters.Add("ptipousua", tipousua.Text);
            Vcomand.Parameters.Add("psedeatencion", sedatencion.Text);
            Vcomand.Parameters.Add("pdireccion", direccion.Text);
            Vcomand.Parameters.Add("pciudad", ciudad.Text);
            Vcomand.Parameters.Add("ptelefono", telefono.Text);
            Vcomand.Parameters.Add("pedad", edad.Text);
            Vcomand.Parameters.Add("pdma", vdma);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            Vcomand.Parameters.Add("SRO", vigenciapres.Text);
            Vcomand.Parameters.Add("MOTIVO", juiciopres.Text);
            // An empty FechaPS is sent as null instead of an empty string.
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
        /// Binds only the editable columns plus HISTORIAID for the UPDATE; clearing first means the
        /// command can be reused without duplicate parameter names.
        /// </summary>
        protected void CrudCommandMasterUp(FirebirdSql.Data.FirebirdClient.FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("pdiagnostico", Diagnostico.Value);
            Vcomand.Parameters.Add("pdiagnostico1", Diagnostico1.Value);
            Vcomand.Parameters.Add("pdiagnostico2", Diagnostico2.Value);
            Vcomand.Parameters.Add("pdiagnostico3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            Vcomand.Parameters.Add("SRO", vigenciapres.Text);
            Vcomand.Parameters.Add("MOTIVO", juiciopres.Text);
            if (FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
        }
        #endregion
    }
}
