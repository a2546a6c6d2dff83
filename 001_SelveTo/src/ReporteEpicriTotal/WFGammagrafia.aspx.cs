/*
 * Runs the web form for a gammagraphy clinical-history record on Firebird. Page_PreInit copies
 * query-string values into fields and picks the master page. Page_Load then fills the form either
 * from a saved history (histoid other than "N") or from the patient's own record for a new one.
 * BTGuardar_Click1 inserts a header row in histoclinica and a detail row in HCGAMAGRAFIA in one
 * transaction, then reloads the page with the new id; BTActualizar_Click1 updates both tables.
 * BtnImprimir_Click marks the record printed and redirects to the report page. The parameter
 * builders clear the shared command's list, so each must run right before its statement.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ClassLibraryZALTEMEX;

namespace SelveTo.ReporteEpicriTotal
{
    public partial class WFGammagrafia : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request state: a new page instance is built for each request, so these fields start
        /// empty on every postback and are refilled by PreInit and Load before a click handler
        /// runs. vdma holds "1", "2" or "3" for the age unit and is set only in the new-record
        /// branch of Page_Load.
        /// </summary>
        string vIdPaciente; string vprofid; string VHistoriaid; string vTipohistoId; string vdma = ""; string vContaid; string vCitaid; string url; string vmaster; string vtipedad = "Años";
        /// <summary>
        /// vfecha is set to the current moment for display in the new-record branch.
        /// CrudCommandMaster later resets it to today's date and vhora to the current time, and the
        /// insert's follow-up select matches on both.
        /// </summary>
        DateTime vfecha; DateTime vhora;
        /// <summary>
        /// PreInit is the stage where ASP.NET still lets a page change its theme and master page,
        /// so both are set here before any control is built.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Called first, so its theme choice is in place before the master page is chosen
            // below.
            TNSBD.ZALTEMEX_FijarTema();
            //----------------- Determinar MAsterPage
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Edita.Master and any other value selects Main.Master. Without a
                // master parameter, neither a master nor any id is read here, so vmaster stays
                // null and Page_Load skips all form filling.
                if (vmaster == "1") // Version de Edición
                    MasterPageFile = "~/Edita.Master";
                else
                    MasterPageFile = "~/Main.Master";

                // histoid is "N" for a new record; any other value is used as the HISTORIAID of a
                // saved history.
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];
                // An empty contaid or citaid leaves the field null, so later code tests for both
                // null and "".
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                    vCitaid = Request.QueryString["citaid"];
            }//------------------/Determinar MAsterPage
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first GET the session and route are checked. On postbacks the ids are handed
            // to the master page instead.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Gammagrafía";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // A null vmaster also takes this branch, so the cast to MainMaster must match the
                // master picked in PreInit for any value other than "1".
                if (vmaster != "1")
                {
                    MainMaster main = (MainMaster)this.Master;
                    main.IDusuario = vIdPaciente;
                    main.Contratoid = vContaid;
                    main.IDCita = vCitaid;
                }
                else
                {
                    // Matches the Edita.Master chosen when master is "1".
                    Edita Main1 = (Edita)this.Master; // Version de Edición
                    Main1.IDusuario = vIdPaciente;
                    Main1.Contratoid = vContaid;
                    Main1.IDCita = vCitaid;
                }
            }


            // These data sources are configured on every request, before any DataBind below. A
            // missing TNSBD_Conexion session entry throws at this point.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // This connection string is assembled from separate session entries for server,
            // database path and password. It lists EMPRESAS codes with the name aliased as
            // SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString()
                + ";initial catalog=" + Session["ConfigRutaBD"].ToString()
                + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // When vmaster is null, nothing below runs and the form stays empty.
            if (vmaster != null)
            {
                // Fills the title from the description column of tipohistoclinica for the
                // requested history type.
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");

                // "N" means a new record; any other value is read as an existing history.
                if (VHistoriaid != "N")
                {
                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;

                    // Pads day and month to two digits, e.g. 5 March 2021 at 09:30 gives
                    // "05/03/2021 09:30". DMA '3' maps to Dias, '2' to Meses and anything else to
                    // Años. The fall-risk score maps 0 or null to "0 - No Hay Riesgo", 1 to Bajo,
                    // 2 through 4 to Medio and higher to Alto; for example, 3 gives "3 - Riesgo
                    // Medio". HCGAMAGRAFIA and PROFESIONAL are inner-joined, so a history without
                    // a detail row returns nothing. The contract uses a left join and may be null.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,HG.FARMACO,HG.DESCRIP,HG.OPINION,HG.CAMPOS,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + SqlTexto(vIdPaciente) + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), HCGAMAGRAFIA HG, PROFESIONAL P where H.HISTORIAID=HG.HISTORIAID AND H.PROFID=P.PROFID AND H.HISTORIAID=" + SqlTexto(VHistoriaid);
                    if (!IsPostBack)
                    {
                        // Binds only on first load; postbacks keep the grid's own state.
                        GVGammagrafia.DataBind();
                        // Runs the same select again to fill labels the grid does not cover, once
                        // for each row returned.
                        DataTable VD = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
                        for (int i = 0; i < VD.Rows.Count; i++)
                        {
                            // When the history has no contract, the contract label falls back
                            // first to the patient's current contract, then to the name of the
                            // first valid contract, and otherwise is left blank.
                            if (VD.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (vcontratoid != "")
                                { lbContrato.Text = Global_asax.DescripContrato(vcontratoid); }
                                else
                                {
                                    string vcontratodefecto = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (vcontratodefecto != "")
                                        lbContrato.Text = vcontratodefecto;
                                    else
                                        lbContrato.Text = "";
                                }
                            }

                            // When the history has no city, the label takes the patient's
                            // municipality name instead.
                            if (VD.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                String municipioU = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + SqlTexto(vIdPaciente) + "");
                                if (municipioU != "")
                                    ciudad.Text = municipioU;
                                else
                                    ciudad.Text = "";
                            }

                            // An empty FECANULADO hides the annulment banner; otherwise the banner
                            // shows the annulment date.
                            if (VD.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + VD.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                        // Unlike the select above, this one does not pad the day, e.g. "5/03/2021
                        // 09:30". That string and the IMPRESO column go to
                        // ZALTEMEX_PermiteEditarHC, which decides whether Actualizar stays
                        // visible. This check runs only on first load; BTActualizar_Click1 repeats
                        // its own check.
                        string FechaE = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + SqlTexto(VHistoriaid) + "");
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(FechaE, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
                    }
                }
                else
                {
                    // New-record branch: only Guardar is offered, and the annulment banner is
                    // hidden.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;
                    vfecha = DateTime.Now;
                    // The "F" pattern gives the full date and time in the current culture.
                    fecatencion.Text = vfecha.ToString("F");
                    // The default professional is read from the variable named GHPROFDEF followed
                    // by the user id.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                    // Reads the companion data cached under "Responsable" plus the patient id.
                    // When the list is non-empty, entries 0 to 2 are read as name, phone and
                    // relationship, so it must hold at least three strings.
                    System.Collections.ArrayList ResponsablesData = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
                    if (ResponsablesData != null && ResponsablesData.Count > 0)
                    {
                        Lbacompanante.Text = (string)ResponsablesData[0];
                        lbTelacompanante.Text = (string)ResponsablesData[1];
                        lbParentesco.Text = (string)ResponsablesData[2];
                    }
                    // Uses the contract from the query string first. Otherwise it falls back to
                    // the current contract and then to the first valid contract's name, as in the
                    // saved-record branch.
                    if (vContaid != null && vContaid != "")
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    else
                    {
                        string vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vcontratoid != "")
                        { lbContrato.Text = Global_asax.DescripContrato(vcontratoid); }
                        else
                        {
                            string vcontratodefecto = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vcontratodefecto != "")
                                lbContrato.Text = vcontratodefecto;
                            else
                                lbContrato.Text = "";
                        }
                    }

                    string vDiagnosticoPente = "";
                    string sentenciaDiag = "";

                    // Takes the patient's highest HISTORIAID. From that history it uses the first
                    // non-null DIAGID found in evolution, arteriography, vena cava filter and
                    // pacemaker records, falling back to the header's own DIAGID.
                    vDiagnosticoPente = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                                                                       " FROM HISTOCLINICA H " +
                                                                                       " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                                                                       " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                                                                       " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                                                                       " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                                                                       " WHERE H.USUAHOSID=" + SqlTexto(vIdPaciente) + " ORDER BY H.HISTORIAID DESC ");
                    // When a diagnosis is found, it is appended to the select list below under the
                    // alias DIAGID. When none is found, the result has no DIAGID column at all.
                    // The contract and site texts are also inlined as literals, with quotes
                    // doubled.
                    if (vDiagnosticoPente != "")
                        sentenciaDiag = " , " + vDiagnosticoPente + " DIAGID ";
                     //----------------------------- Consulta Hisforia Clinica
            FBData.SelectCommand = " " +
            " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, " + 
            "U.CEDULA, U.TIPODOC, U.USUAHOSID "+
            " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  " + 
            "  (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " + 
            "  (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  " + 
            "  ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),  " + 
            "  (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))),  " + 
            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1,  " + 
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  " + 
            "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11),  " + 
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " + 
            "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),  " + 
            "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))),  " + 
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  " + 
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  " + 
            "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  " + 
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " + 
            "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " + 
            " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ) "+
            ",(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1)))  "+
            ") EDAD,  "+
            " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "+
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', "+
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', "+
            "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), "+
            " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "+
            " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "+
            "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), "+
            " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), "+
            " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "+
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', "+
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) "+
            ") TIPOEDAD "+
            ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC, " + 
            "U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' FARMACO, 'NO APLICA' DESCRIP,'NO APLICA' OPINION,  " + 
            "iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " + 
            "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia,  " + 
            "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO " + 
            " , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + sentenciaDiag +
            ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  " +
            "  IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  " +
            "  IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
            " FROM USUAHOSP U " +
            " left join municipio m on(m.munid=u.munid) " +
            " WHERE U.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "'";
                    // The select above works out age from FECHANAC and today's date. For example,
                    // born 15 Mar 2000, today 10 Jun 2024: 24 'Años'. Born 20 Jun 2023, same
                    // today: the year difference is 1 and the day 10 is before 20, so 11 'Meses'.
                    // Born 2 Jun 2024: same month, so 8 'Dias'. Gammagraphy fields come back as
                    // 'NO APLICA'.
                    if (!IsPostBack)
                    {
                        GVGammagrafia.DataBind();
                    }
                    // Page_Load runs before any click handler, so the contract resolved here
                    // (current contract, else first valid contract) is the one CrudCommandMaster
                    // later stores in PECONTAID.
                    if (vContaid == null || vContaid == "")
                    {
                        string vcontratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vcontratoid != "")
                        {
                            vContaid = vcontratoid;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente); //Si no toma el contrato por Defecto
                        }
                    }
                    //------------ ENTIDAD  
                    string EntidadCont = Global_asax.getEntidad(vIdPaciente, vContaid);
                    // When no entity is tied to the patient and contract, the label falls back to
                    // the entity linked on the patient record.
                    if (EntidadCont != "")
                        entidad.Text = EntidadCont;
                    else
                        entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + SqlTexto(vIdPaciente) + "");
                    // Converts the age-unit text as it stands at this point in the request into
                    // vdma: "Años" or "Año" gives "1", "Meses" gives "2" and "Dias" gives "3". Any
                    // other text leaves vdma as "".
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
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            string hSQL = ""; string FSQL = "";
            
            string vusuari = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            // Allowed when the user has at least one deusuarios row with code 'PS2', or when the
            // user name is ADMIN. The count comes back as text and is parsed with Convert.ToInt32.
            if ((Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuari.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) || vusuari == "ADMIN")
            {
                // The header insert, the id lookup and the detail insert share this connection and
                // transaction, so they commit or roll back together.
                FbConnection myConnection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection.Open();
                FbTransaction myTrans = myConnection.BeginTransaction();

                // Parameter names must match those added by CrudCommandMaster.
                hSQL = @"INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                try
                {
                    using (FbCommand VCdComan = new FbCommand())
                    {
                        VCdComan.Connection = myConnection;
                        VCdComan.Transaction = myTrans;
                        // Besides binding parameters, this call resets vfecha and vhora, which the
                        // lookup below depends on.
                        CrudCommandMaster(VCdComan);
                        VCdComan.CommandText = hSQL; VCdComan.ExecuteNonQuery();

                        // Finds the new id as the highest historiaid for this history type,
                        // patient, date and minute, while the master parameters are still bound.
                        // The date is formatted as MM/dd/yyyy here, while the insert used the
                        // culture's short date. If no row matches, VHistoriaid keeps its query
                        // value.
                        FSQL = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        VCdComan.CommandText = FSQL;
                        FbDataReader drfSQL = VCdComan.ExecuteReader();
                        if (drfSQL.HasRows)
                        {
                            if (drfSQL.Read())
                            { VHistoriaid = drfSQL["histoid"].ToString(); }
                        }

                        // The reader must be closed before the same command executes again.
                        drfSQL.Close();
                        hSQL = @"INSERT into HCGAMAGRAFIA(HISTORIAID,FARMACO,DESCRIP,OPINION,CAMPOS) VALUES (@VHISTORIAID,@PEFARMACO,@PEDESCRIP,@PEOPINION,@PECAMPOS)";
                        // Clears the master parameters and binds the VHistoriaid just read, so it
                        // must come after the reader.
                        CrudCommandDetalle(VCdComan);
                        VCdComan.CommandText = hSQL; VCdComan.ExecuteNonQuery();

                        VCdComan.Dispose();
                    }//------------------/using (FbCommand
                    myTrans.Commit();
                    // The signature and log run after the commit, using the new id.
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // Rolls back both inserts and stores the full exception text in the ErrorTNSBD
                    // session entry. The return skips the button changes and the redirect; the
                    // finally block still closes the connection.
                    myTrans.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    myTrans.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;

                // Swaps every "=N" in the URL for the new id, e.g. "histoid=N&master=1" becomes
                // "histoid=1234&master=1", so the reloaded page opens the saved record.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
            }
        }
        protected void BTActualizar_Click1(object sender, EventArgs e)
        {
            string vusuari = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            // The same 'PS2' or ADMIN rule used for inserting.
            if ((Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuari.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) || vusuari == "ADMIN")
            {
                string vHistFechaeHora = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA");
                // The edit check here passes the raw FECHA value from HISTOCLINICA, together with
                // IMPRESO.
                bool vFechaHoraEdic = Global_asax.ZALTEMEX_PermiteEditarHC(vHistFechaeHora, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                if (vFechaHoraEdic)
                {
                string hSQL = "";
                FbConnection myConnection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection.Open();
                FbTransaction myTrans = myConnection.BeginTransaction();
                //------------------------------------ INICIA TRANSACCION DE BD

                hSQL = @"UPDATE HCGAMAGRAFIA SET FARMACO=@PEFARMACO,DESCRIP=@PEDESCRIP,OPINION=@PEOPINION,CAMPOS=@PECAMPOS WHERE HISTORIAID=@VHISTORIAID";
                try
                {
                    using (FbCommand VCdComan = new FbCommand())
                    {
                        VCdComan.Connection = myConnection;
                        VCdComan.Transaction = myTrans;
                        // The statement text from CrearLog runs first, inside the same transaction
                        // as the updates.
                        VCdComan.CommandText = Global_asax.CrearLog(VHistoriaid); VCdComan.ExecuteNonQuery();
                        // Builds the full header parameter set, but the UPDATE below uses only
                        // PROFADIC and FECHAPS. VHISTORIAID is added afterwards because this call
                        // clears the list.
                        CrudCommandMaster(VCdComan);
                        VCdComan.Parameters.Add("VHISTORIAID", VHistoriaid);
                        VCdComan.CommandText = @"UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@VHISTORIAID"; VCdComan.ExecuteNonQuery();
                        // Clears the header parameters and binds the detail values for the
                        // HCGAMAGRAFIA update.
                        CrudCommandDetalle(VCdComan);
                        VCdComan.CommandText = hSQL; VCdComan.ExecuteNonQuery();

                        VCdComan.Dispose();
                    }
                    myTrans.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    myTrans.Rollback();
                    //Referencia: http://support.microsoft.com/kb/315998
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                }
                finally
                {
                    // Runs on success and on failure alike, so the form always stays in edit mode.
                    myTrans.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                    BtnImprimir.Visible = true;
                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                }
                }else
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
            }
        }
        /// <summary>
        /// Clears the command's parameters and binds the header values from form controls and
        /// fields. Both handlers call it inside their try block, so a failure here rolls the
        /// transaction back.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // Today has no time part; the hour is stored separately as HH:mm.
            vfecha = DateTime.Today; vhora = DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // An empty birth-date box stores 01/01/1950.
            string vFecNaci = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // Parsed with the current culture; text that cannot be parsed throws.
                vFecNaci = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string vFecNacDB = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // Keeps only the first 10 characters so the stored value can be compared with the
                // dd/MM/yyyy string.
                if (vFecNacDB.Length > 10)
                {
                    vFecNacDB = vFecNacDB.Substring(0, 10);
                }
                //Si la fecha de Nacimiento del usuario es diferente a la que cargo en el formulario de historia clínica y es a esta fecha que vamos a actulizar
                if (!vFecNaci.Equals(vFecNacDB))
                {
                    // When the form and the patient record disagree, the patient record's date is
                    // stored.
                    vFecNaci = vFecNacDB;
                }
            }
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vFecNaci);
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
            // Both an empty and a null contract end up as a null parameter value.
            if (vContaid != "")
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            else
                Vcomand.Parameters.Add("PECONTAID", null);
            // Throws when the UserId session entry is missing.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty FechaPS box stores null.
            if (FechaPS.Text.ToString() != "")
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            else
                Vcomand.Parameters.Add("FECHAPS", null);
        }
        /// <summary>
        /// Wraps a value in single quotes and doubles any inner quote, e.g. O'Neil gives 'O''Neil';
        /// null gives ''.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }
        /// <summary>
        /// Clears the command's parameters and binds the detail values keyed by VHistoriaid. CAMPOS
        /// is always an empty string.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("VHISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("PEFARMACO", Farmaco.Text);
            Vcomand.Parameters.Add("PEDESCRIP", Descripcion.Text);
            Vcomand.Parameters.Add("PEOPINION", Opinion.Text);
            Vcomand.Parameters.Add("PECAMPOS", "");
        }
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string vusuari = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            // Printing requires a deusuarios row with code 'PS4', or the ADMIN user name.
            if ((Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuari.Replace("'", "''") + "' and d.codigo='PS4'")) > 0) || vusuari == "ADMIN")
            {
                string vFirmconsult = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                // When the variable GHCHKFIRMADIGHC is "S", the signature stored in firmadig must
                // verify before the record is marked printed; otherwise printing goes ahead
                // without the check.
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vFirmconsult))
                    {
                        // Marking the record printed feeds the IMPRESO value that
                        // ZALTEMEX_PermiteEditarHC later uses to decide whether the record can be
                        // edited.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // Passes history, master, patient and contract ids to the report page,
                        // joined with "&&".
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "");
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    // Without the signature check, the record is marked printed and the report
                    // opens directly.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "");
                }

            }
            else
            {
                // Shown when the user lacks the print permission.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }
        }
    }
}
