/*
 * Drives one Web Forms page that either creates a new initial cardiology history for a patient or
 * shows and edits an existing one, as chosen by the query string read in Page_PreInit. For an
 * existing history, Page_Load fills the form from HISTOCLINICA and HCINIEVOLUCION. When histoid is
 * N, it fills the form from the patient record in USUAHOSP instead. The save, update and print
 * handlers first check a permission code, then write the header and detail rows inside Firebird
 * transactions, and only after committing call the digital-signature and logging helpers. The
 * diagnosis and exam grid stamps new rows with the current date and, after an insert, appends the
 * newest row to the stored opinion.
 */
namespace SelveTo.ReporteEpicriTotal
{
    using System;
    using FirebirdSql.Data.FirebirdClient;
    using ClassLibraryZALTEMEX;
    using System.Collections.Specialized;
    using DevExpress.Web;
    using DevExpress.XtraPrinting;
    using DevExpress.Data;
    using System.Data;
    using System.Collections;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using DevExpress.Web.ASPxHtmlEditor;
    using FastReport;
    using FastReport.Table;
    using FastReport.TypeConverters;
    using System.Web.Profile;

    public partial class WFHistoria : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by PopulateNewValues and ProcessItem. The grid event stores its NewValues
        /// dictionary here because the ForEach callback receives only the layout item, so
        /// ProcessItem writes editor values through this field.
        /// </summary>
        OrderedDictionary newValues = null;
        
        /// <summary>
        /// Age-unit code written to HISTOCLINICA.DMA. Page_Load maps the displayed unit Años, Meses
        /// or Dias to 1, 2 or 3; the code stays empty when no mapping matches.
        /// </summary>
        string vdma = "";
        /// <summary>
        /// Each request gets a new page instance, so these fields carry nothing from one request to
        /// the next. PreInit and Page_Load refill them from the query string, the session and the
        /// database before any click handler reads them.
        /// </summary>
        string vIdPaciente;
        string vtipedad = "Años";
        string vprofid;
        /// <summary>
        /// Holds the literal N for a new history, otherwise digits. After a save it takes the id
        /// read back from the database.
        /// </summary>
        string VHistoriaid;
        string vTipohistoId;
        string vContaid;
        string vCitaid;
        string vmaster;
        /// <summary>
        /// vfecha and vhora are set by CrudCommandMaster and then reused by the query in
        /// BTGuardar_Click2 that finds the id of the row just inserted, so both must come from the
        /// same call.
        /// </summary>
        DateTime vfecha;
        DateTime vhora;
        /// <summary>
        /// Consultation record id found in Page_Load for today's attention. It stays null when none
        /// is found, and PERIPCID is then saved as null.
        /// </summary>
        string Vripid;
        string url;
        /// <summary>
        /// Set by RowInserting and consumed by the grid data source's next select, which appends
        /// the new row to the opinion once and then clears this flag.
        /// </summary>
        bool vInsertgrid;

        /// <summary>
        /// PreInit is the last stage at which ASP.NET accepts a MasterPageFile change, so the
        /// master choice and the query-string ids are resolved here, before Page_Load reads them.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Without a master parameter nothing below runs: vmaster stays null and Page_Load
            // skips its whole loading block.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // master=1 selects Edita.Master and any other value selects Main.Master.
                // Page_Load later casts this.Master to the matching class, so the two choices must
                // stay in step.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }                
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // N is kept as is to mark a new history. Any other value goes through IdNumerico,
                // so a non-numeric histoid becomes null.
                if (VHistoriaid != "N")
                {
                    VHistoriaid = IdNumerico(VHistoriaid);
                }
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = IdNumerico(Request.QueryString["getid"]);
                }

                // contaid and citaid are copied as received, without numeric normalization; a
                // missing or empty value leaves the field null.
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
        /// Returns the id as invariant integer text, or null when it is null, not an integer, or
        /// outside the long range. NumberStyles.Integer accepts surrounding spaces and a sign: "
        /// 007 " gives "7", "-5" gives "-5", and "12a" gives null.
        /// </summary>
        private static string IdNumerico(string valor)
        {
            long id;
            if (valor != null && long.TryParse(valor, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out id))
            {
                return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return null;
        }

        protected void Page_Load(object sender, EventArgs e)
        {            
            // Reset at the start of every request. Only RowInserting sets it, later in the same
            // postback.
            vInsertgrid = false;    

            // RefresVista is written on every request: N by default, S while the grid is editing a
            // new row, and S again after a grid insert appends to the opinion.
            Session["RefresVista"] = "N";
            if (GridDiagExamenes.IsNewRowEditing)
            {
                Session["RefresVista"] = "S";
            }

            if (!IsPostBack)
            {
                // The session and the patient/history-type route are checked only on the first
                // GET; postbacks skip these checks.
                TNSBD.ZALTEMEX_VerificarSesion();                
                this.Page.Title = "Portal ZALTEMEX - Historia Cardiologia Inicial";

                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // On postbacks the patient, contract and appointment ids are handed to the master
                // page. The cast must match the file chosen in PreInit: vmaster 1 means Edita, and
                // anything else, including null, means MainMaster.
                if (vmaster != "1")
                {
                    MainMaster master = (MainMaster)this.Master;
                    master.IDusuario = vIdPaciente;
                    master.Contratoid = vContaid;
                    master.IDCita = vCitaid;
                }
                else
                {
                    Edita master = (Edita)this.Master;
                    master.IDusuario = vIdPaciente;
                    master.Contratoid = vContaid;
                    master.IDCita = vCitaid;
                }
            }

            // Every data source gets its connection string on each request, before any binding
            // below. A missing Session["TNSBD_Conexion"] makes ToString throw here.
            FBDataHCExa.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataHCExa.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // Exam and diagnosis catalogs with id, code and description. DIAGID is aliased to
            // DIAGNOSTICOID, the column name the grid rows use.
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

            FBDataDiagExamenes.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDiagExamenes.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // FBDEmpresas2 is the only source pointing to a different database, built from the
            // server and path stored in the session rather than from TNSBD_Conexion.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // Loading runs only when PreInit saw a master parameter. histoid N takes the
            // new-history branch; any other value takes the existing-history branch.
            if (vmaster != null)
            {                
                if (VHistoriaid != "N")
                {
                    // The inner joins to PROFESIONAL and HCINIEVOLUCION return no row when the
                    // history has no detail row. Dates are built as dd/mm/yyyy with zero padding,
                    // so day 5 of March 2021 with HORA 09:30 gives 05/03/2021 09:30. DMA 3 shows
                    // Dias, 2 shows Meses, and anything else shows Años. The fall-risk score maps
                    // 0 or null to No Hay Riesgo, 1 to Bajo, 2 to 4 to Medio, and higher to Alto,
                    // so 3 gives 3 - Riesgo Medio.
                    FBDataSource1.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFID,H.CONTAID,H.USUARIO,P.NOMBRE PROFESIONAL,S.DESCRIPCION, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, HI.TENSISTOLICA,HI.TENDIASTOLICA,HI.OTROSHISTOCARDIO,HI.DIAGID,HI.DIAGID1,HI.DIAGID2,HI.DIAGID3,HI.IMC,HI.ANGINA,HI.DISNEA,HI.MAREO,HI.SINCOPE,HI.CLAUDICACION,HI.EDEMAS,HI.PALPITACIONES, HI.HTA,HI.DIABETES,HI.INTOLERAGLUCO,HI.DISLIPIDEMIA,HI.TABAQUISMO,HI.ALCOHOL,HI.FAMILIAR,HI.CORONARIO,HI.SOBREPESO,HI.HIPERIRUCEMIA,HI.ESTRES,HI.SEDENTARISMO,HI.ISC,HI.CH,HI.LEUCOS,HI.HB, HI.PLAQUETAS,HI.PT,HI.INR,HI.PTT,HI.PCR,HI.GLICEMIAB,HI.GLICEMIAP,HI.HBGLUCO,HI.COLESTEROL,HI.HDL,HI.LDL,HI.TG,HI.ACIDO,HI.NU,HI.CREATININA,HI.SODIO,HI.POTASIO,HI.TGO,HI.TGP,HI.GGT,HI.BILIRRUBINA, HI.PROTEINAS,HI.ALBUMINA,HI.GLOBULINA,HI.TROPONINA,HI.CK,HI.CKMB,HI.CHAGAS,HI.TSH,HI.T4,HI.PROSTATICO,HI.PEPTIDO,HI.ANA,HI.PARORINA,HI.VDRL,HI.RA,HI.DCREATININA,HI.PROTEINURIA,HI.COPROLOGICO, HI.OTROSPARAC,HI.HIV,HI.MOTIVOCONSULTA,HI.EXAMENFIS,HI.PARACLINICOS,HI.OPINION,HI.NENFERMEDAD,HI.NREVISION,HI.NANTECEDENTES,HI.NDIAGNOSTICO,HI.ANTECEDENTES1,HI.TALLA,HI.PESO,HI.TEMPERATURA,HI.FRECCARDIACA,HI.FRECRESP,HI.MOTIVO,HI.HVI,HI.PERABDOMINAL,HI.CHADS2,HI.FRAMINGHAM,HI.NTRATAMIENTO,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID) LEFT JOIN SERVICIO S ON(R.SERVICIOID=S.SERVICIOID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID),PROFESIONAL P,HCINIEVOLUCION HI  where H.HISTORIAID=HI.HISTORIAID AND H.PROFID=P.PROFID  AND H.HISTORIAID=" + VHistoriaid;

                    if (!IsPostBack)
                    {
                        try
                        {
                            // A binding failure is stored in Session["ErrorTNSBD"] instead of
                            // stopping the page, which then runs the same query directly below.
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception ex)
                        {
                            System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex.ToString());
                        }
                        // The same select runs again so that the HTML editors, filled one by one
                        // below, get the text columns. Only one row is expected because HISTORIAID
                        // is filtered; with several rows the last one wins, and with none the
                        // editors keep their previous content.
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            hisnocarantecedentes.Html = dt.Rows[i]["NANTECEDENTES"].ToString();                            
                            paraantecedentes.Html = dt.Rows[i]["PARACLINICOS"].ToString();
                            impdiagnostica.Html = dt.Rows[i]["NDIAGNOSTICO"].ToString();
                            opinion.Html = dt.Rows[i]["OPINION"].ToString();
                            paraotros.Html = dt.Rows[i]["OTROSPARAC"].ToString();

                            motivo.Html = dt.Rows[i]["MOTIVOCONSULTA"].ToString();
                            enfactual.Html = dt.Rows[i]["NENFERMEDAD"].ToString();
                            hiscardiantecedentes.Html = dt.Rows[i]["ANTECEDENTES1"].ToString();                            
                            revsistemas.Html = dt.Rows[i]["NREVISION"].ToString();
                            exfisico.Html = dt.Rows[i]["EXAMENFIS"].ToString();                                                        
                            

                            // The update button appears only when the helper allows edits for this
                            // history's date and printed flag. BTUpdate_Click applies the same
                            // check again before writing.
                            BTUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dt.Rows[i]["fecha"].ToString(), dt.Rows[i]["IMPRESO"].ToString());

                            // A history saved without a contract shows the patient's current
                            // contract description, else the first contract's name, else nothing.
                            if (dt.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string contratoVigente = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (contratoVigente != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(contratoVigente);
                                }
                                else
                                {
                                    string nombreprimerContratoVigente = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (nombreprimerContratoVigente != "")
                                    {
                                        lbContrato.Text = nombreprimerContratoVigente;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }

                            // An empty stored city falls back to the patient's municipality name,
                            // or to blank when that lookup is empty too.
                            if (dt.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string vciudad = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (vciudad != "")
                                {
                                    ciudad.Text = vciudad;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            //validar si el registro esta anulado 
                            if (dt.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;                                
                            }
                            else
                            {
                                // The date text is FECANULADO already formatted as dd/mm/yyyy by
                                // the select, so the label reads, for example, HISTORIA ANULADA:
                                // 07/11/2022.
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + dt.Rows[i]["FECANULADO"].ToString();
                            }
                        }                       
                    }                    

                    // These visibilities are applied on every request for an existing history, so
                    // Save never shows and Print always does.
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;

                    // Grid rows for this history. FECHA is MES/ANO with a dash for any missing
                    // part, so MES 3 with no year gives 3/-. RESULTADOSGRID keeps only the first
                    // 50 characters of longer results. The inner joins drop rows whose diagnosis
                    // or exam id has no match.
                    FBDataDiagExamenes.SelectCommand = "SELECT H.HCDIAGEXAID,H.DIAGNOSTICOID,H.EXAID,coalesce(H.MES,'-')||'/'||coalesce(H.ANO,'-') FECHA,H.HORA,H.MES,H.ANO,iif(H.CONTROLADO='S','SI','NO') CONTROLADO,H.RESULTADOS,iif(char_length(H.RESULTADOS)>50,substring(H.RESULTADOS from 1 for 50),H.RESULTADOS) RESULTADOSGRID,D.DESCRIPCION NOMDIAGNOSTICO,E.DESCRIPCION NOMEXAMEN FROM HCDIAGEXAMENES H INNER JOIN DIAGNOSTICO D ON(H.DIAGNOSTICOID= D.DIAGID) INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID) WHERE  HISTORIAID=" + VHistoriaid;
                    GridDiagExamenes.DataBind();
                }
                else
                {
                    // For a new history, the header shows the current date and time in the long F
                    // pattern. The attending professional comes from the user's GHPROFDEF variable
                    // and the site from the session.
                    DateTime fechahoraactual = DateTime.Now;
                    fecatencion.Text = fechahoraactual.ToString("F");
                    anulada.ClientVisible = false;
                    //TRAER EL NOMBRE DEL PROFESIONAL DE AUTENTICADO
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The grid is hidden because its rows need a HISTORIAID, which exists only
                    // after saving.
                    GridDiagExamenes.Visible = false;


                    //RECIBE DEL RESPONSABLE
                    ArrayList AR = (ArrayList)Cache["Responsable" + vIdPaciente];
                    // The cached list is read as three strings in order: companion name, phone and
                    // relationship. Only a missing or empty list is skipped.
                    if (AR != null && AR.Count > 0)
                    {
                        Lbacompanante.Text = (string)AR[0];
                        lbTelacompanante.Text = (string)AR[1];
                        lbParentesco.Text = (string)AR[2];
                    }

                    // The contract label is resolved before the patient select below is built,
                    // because that select embeds lbContrato.Text as a literal column.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        //VALIDAR DIRECTAMENTE EL CONTRATO VIGENTE O EL PRIMER CONTRATO EN DADO CASO QUE NO HUBIESE CONTRATOS VIGENTES
                        string vContaVigente = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vContaVigente != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(vContaVigente);
                        }
                        else
                        {
                            string vNomConta = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (vNomConta != "")
                            {
                                lbContrato.Text = vNomConta;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }

                    string vDiagEpicri;
                    string parDiag;

                    vDiagEpicri = "";
                    parDiag = "";

                    // Takes the patient's newest history by HISTORIAID and returns the first
                    // non-null DIAGID in this order: its evolution, arteriography, vena cava
                    // filter and pacemaker rows, and finally the history header itself.
                    vDiagEpicri = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H " +
                                        "LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                        "LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                        "LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                        "LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                        "WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");


                    // A found id is spliced in as a constant column, so 1234 becomes " , 1234
                    // DIAGID " and the form's diagnosis field can bind to it. When no id is found,
                    // no DIAGID column is selected.
                    if (vDiagEpicri != "")
                    {
                        parDiag = " , " + vDiagEpicri + " DIAGID ";
                    }

                    // Builds the new-history form data from USUAHOSP. Age is computed in SQL from
                    // FECHANAC: born 15/03/2020 and seen 10/06/2024 gives 4 Años; born 20/02 and
                    // seen 10/05 of the same year gives (5-2)-1 = 2 Meses, because day 10 is
                    // before day 20. Contract and site are embedded as quoted literals with single
                    // quotes doubled, so a'b is sent as a''b.
                    FBDataSource1.SelectCommand = " SELECT FIRST 1 " +
                       "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, " +
                       "U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +

                       // --SCRIPT PARA EL CALCULO DE LA EDAD EN EL GETDATE
                       "  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +    // 'SI HAY ENTRE '
                       "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    " + //'   * AÑO Y MES IGUAL RESTA DIAS '
                       "    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , " + //   '* AÑO Y MES IGUAL RESTA DIAS '
                       "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," + ' ' +
                       "    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))," + // '* NO ES CUMPLEAÑOS, Y MES MENOR O IGUAL A 30 RESTA MESES
                       "    IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    " + //'* NO ES CUMPLEAÑOS, MES MAYOR A 30  SI ES A MES AHORA RESTA MENOS UNO EL RESULTADO EL RESULTADO ,LO DEJA EN EL MISMO MES'
                       "    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    " + //'* NO ES CUMPLEAÑOS, MES MAYOR A 30 LO DEJA EN EL MISMO MES'
                       "    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " + //'* NO ES CUMPLEAÑOS', MES MAYOR A 30  SE VA A 30 Y SUMA LOS DIAS RESTANTES PARA QUE LLEGUE A MES 2'
                       "    IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1," +
                       "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC))," + //'*AÑOS ES IGUAL A 1, PERO SI HAY MESES DE OMENOS ENTRE LA FECHA ACTUAL Y LA FECHA PASADA'
                       "    IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " + //'* SI ES CUMPLEAÑOS SE DEJA EL VALOR DE UNO, SI NO ES CUMPLEAÑOS SOLO TIENE 11AÑOS'
                       "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," +
                       "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    " + //'* SI UN AÑO AÑOS Y MES EN CERO 
                       "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " + //--EN ULTIMO CASO SE CALCULA LOS MESES RESTANTES  PARA COMPLETAR AÑOS
                       "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC))," + //--ULTIMO CALCULO SON YA 2 AÑOS +
                       "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC))," + //'* AÑOS 2 EN ADELANTE'
                       "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))," +
                       "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    " + //'* SERA CUMPLEAÑOS,  MAYOR IGUAL UN AÑO DIFERENTE DE UN AÑO'
                       "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))," +
                       "     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) )," +
                       "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1)))) EDAD, " +


                        //SCRIPT PARA SABER EN QUE DISPONIBILDAD SE ENCUENTRA SEGUN LA VARIABLE EDAD
                        "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " + //  'SI HAY ENTRE '
                        "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    " + //'   * AÑO Y MES IGUAL'
                         "'Dias'," +
                        "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," + ' '
                        + "'Meses'," +
                        "    IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    " + //'* NO ES CUMPLEAÑOS, MES MAYOR A 30'
                        "'Meses'," +
                        "'Dias')))," +

                        "    IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                        "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC))," + ' ' //'*AÑOS ES IGUAL A 1, PERO SI HAY MESES DE OMENOS ENTRE LA FECHA ACTUAL Y LA FECHA PASADA'
                        + "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," + "'Año'," //'* SI ES CUMPLEAÑOS SE DEJA EL VALOR DE UNO, SI NO ES CUMPLEAÑOS SOLO TIENE 11AÑOS'
                        + "'Meses'),"
                        + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," + "'Meses'," //'* SI UN AÑO AÑOS Y MES EN CERO 
                        + "'Meses'))," //--EN ULTIMO CASO SE CALCULA LOS MESES RESTANTES  PARA COMPLETAR AÑOS
                        + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC))," //--ULTIMO CALCULO SON YA 2 AÑOS +
                        + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC))," //'* AÑOS 2 EN ADELANTE'
                        + "'Años'," +
                        "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    " + //'* SERA CUMPLEAÑOS,  MAYOR IGUAL UN AÑO DIFERENTE DE UN AÑO'
                        "'Años'," +
                        "'Años'))," +
                        "'Años'))) TIPOEDAD " +

                       ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) "
                        + "||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) "
                        + "||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +
                       ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO " +

                       " , iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros'," +
                       "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua," +
                       " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                       "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +

                       //SCRIPT PARA IDENTIFICAR SEGUN LA CONFIGURACION SI TOMA DEL ACUDIENTE EL PADRE O LA MADRE COMO RESPONSABLE.
                       ",U.TELEFACOMP TELRESPONSABLE"
                        + ", IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE"
                        + ",IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO "
                        + " , m.nombre CIUDAD, '" + (lbContrato.Text ?? "").Replace("'", "''") + "' CONTRATO, '" + (sedatencion.Text ?? "").Replace("'", "''") + "' SEDEATENCION " + parDiag + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                       " FROM USUAHOSP U " +
                       " left join municipio m on(m.munid=u.munid) " +
                       " WHERE U.USUAHOSID='" + vIdPaciente + "'";

                    

                    // On the first load the form binds to that select and every free-text editor
                    // starts as NO APLICA. On postbacks the editors keep what the user typed.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();

                        hisnocarantecedentes.Html = "NO APLICA";
                        paraantecedentes.Html = "NO APLICA";
                        impdiagnostica.Html = "NO APLICA";
                        opinion.Html = "NO APLICA";
                        paraotros.Html = "NO APLICA";

                        motivo.Html = "NO APLICA";
                        enfactual.Html = "NO APLICA";
                        hiscardiantecedentes.Html = "NO APLICA";                        
                        revsistemas.Html = "NO APLICA";
                        exfisico.Html = "NO APLICA";
                        tratamiento.Html = "NO APLICA";
                    }

                    //VERIFICAR QUE SI NO SE ENVIO POR PARAMETRO EL CONTRATO ENVIAR EL PREDETERMINADO COMO VIGENTE
                    //PRIMERO TRATA DE ENCONTRAR EL CONTRATO QUE TENGA LA FECHA DE ATENCION EN SU RANGO VIGENTE.
                    if (vContaid == null || vContaid == "")
                    {
                        // The resolved vContaid is the value CrudCommandMaster saves as CONTAID
                        // and the entity lookup below uses.
                        string vConta = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (vConta != "")
                        {
                            vContaid = vConta;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }


                    //VERIFICAR QUE LA ENTIDAD TRAIGA EL DEL CONTRATO
                    string vEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    // The contract's entity is used when present; only when it is empty does the
                    // entity linked to the patient record take its place.
                    if (vEntidad != "") {
                        entidad.Text = vEntidad;
                    } else {
                        entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                    }

                    //NUEVO DMA PARA ESCRIBIRLE EN HISTOCLINICA 
                    vtipedad = tipoedad.Text.Trim();
                    // Maps the displayed unit to the DMA code: Años and Año are 1, Meses 2, Dias 3,
                    // and any other text leaves vdma empty. This also runs in Page_Load on
                    // postbacks, before the save handler reads vdma.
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

                    //TRAER EL DIAGNOSTICO DE LA ATENCION
                    DateTime fechaactual = System.DateTime.Today;
                    // Selects today's consultations of this patient by the current professional
                    // with sucid 1, ordered by fecharip. The date is sent as MM/dd/yyyy, for
                    // example 06/10/2024 for 10 June 2024.
                    DataTable DTDiag = TNSBD.ZALTEMEX_QTConsulta("SELECT r.ripcid,r.codigo CODIGOR, s.descripcion descripcion, (Select codigo from diagnostico d where r.diagp=d.diagid) coddiag,(Select descripcion from diagnostico d where r.diagp=d.diagid) diagnostico FROM ripconsul r, servicio s, usuahosp u " +
                    "  WHERE u.usuahosid ='" + vIdPaciente + "' AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid " +
                    " AND r.fechacon = '" + fechaactual.ToString("MM/dd/yyyy") + "' AND R.PROFID=" + vprofid + " AND r.sucid = '1'  Order by r.fecharip");
                    // Each row overwrites the label and Vripid, so the last row in fecharip order
                    // is the one shown and saved.
                    foreach (DataRow row in DTDiag.Rows)
                    {
                        foreach (DataColumn column in DTDiag.Columns)
                        {
                            Ripconsulta.Text = row["descripcion"].ToString();
                            Vripid = row["ripcid"].ToString();
                        }
                    }
                    // Print stays hidden until the history exists.
                    BtnImprimir.Visible = false;
                }
            }

        }

        /// <summary>
        /// Creates the history in four steps: a permission check, the header and detail inserts in
        /// one transaction, the signature and log after commit, and a redirect to the saved record.
        /// It relies on Page_Load having already filled vdma, vContaid, Vripid and the labels
        /// earlier in the same postback.
        /// </summary>
        protected void BTGuardar_Click2(object sender, EventArgs e)
        {
            string vsentencia = "";
            string vsentencia2 = "";
            string vUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            // Allowed when the user has a deusuarios row with code PS2 or is named ADMIN. The name
            // is upper-cased before both checks, and quotes are doubled inside the SQL literal.
            // The same rule guards BTUpdate_Click.
            Int32 HCPermitirP = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) ? 1 : (vUsuario == "ADMIN") ? 1 : 0;
            if (HCPermitirP == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
                return;
            }

            // One connection and one transaction cover both inserts, so a failure in either rolls
            // both back.
            FbConnection myConnection;
            myConnection = new FirebirdSql.Data.FirebirdClient.FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            FbTransaction vtran;            
            vtran = myConnection.BeginTransaction();            

            vsentencia = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RIPCID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)"
            + "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,"
            + "@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@PERIPCID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";

            try
            {
                using (FbCommand vcomand = new FbCommand())
                {
                    vcomand.Connection = myConnection;
                    vcomand.Transaction = vtran;
                    // CrudCommandMaster clears and fills the parameters and sets vfecha and vhora,
                    // which the id query below needs.
                    CrudCommandMaster(vcomand);                    
                    vcomand.CommandText = vsentencia;
                    vcomand.ExecuteNonQuery();                    

                    // The query reuses the still-loaded @PETIPOHISTOCLINICAID and @PEUSUAHOSID
                    // parameters and matches the exact date and minute just saved, for example
                    // fecha 06/10/2024 and hora 14:05, taking the highest id. It must run before
                    // CrudCommandDetalle clears the parameters.
                    vsentencia2 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID"
                        + " and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") +
                            "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";

                    vcomand.CommandText = vsentencia2;

                    FbDataReader vreader = vcomand.ExecuteReader();

                    // When no row matches, VHistoriaid keeps its previous value, and the detail
                    // insert then uses that value as HISTORIAID.
                    if (vreader.HasRows)
                    {
                        if (vreader.Read())
                        {
                            VHistoriaid = vreader["histoid"].ToString();
                        }
                    }
                    vreader.Close();

                    vsentencia = "INSERT into HCINIEVOLUCION "
                    + "(HISTORIAID,TENSISTOLICA,TENDIASTOLICA,OTROSHISTOCARDIO,DIAGID,DIAGID1,DIAGID2,DIAGID3,IMC,ANGINA,DISNEA,MAREO,SINCOPE,CLAUDICACION,EDEMAS,PALPITACIONES,HTA,DIABETES,INTOLERAGLUCO,DISLIPIDEMIA,TABAQUISMO,ALCOHOL,FAMILIAR,CORONARIO,SOBREPESO,HIPERIRUCEMIA,ESTRES,SEDENTARISMO,ISC,CH,LEUCOS,HB,PLAQUETAS,"
                    + " PT,INR,PTT,PCR,GLICEMIAB,GLICEMIAP,HBGLUCO,COLESTEROL,HDL,LDL,TG,ACIDO,NU,CREATININA,SODIO,POTASIO,TGO,TGP,GGT,BILIRRUBINA,PROTEINAS,ALBUMINA,GLOBULINA,TROPONINA,CK,CKMB,CHAGAS,TSH,T4,PROSTATICO,PEPTIDO,ANA,PARORINA,VDRL,RA,"
                    + " DCREATININA,PROTEINURIA,COPROLOGICO,OTROSPARAC,HIV,MOTIVOCONSULTA,EXAMENFIS,PARACLINICOS,OPINION,NENFERMEDAD,NREVISION,NANTECEDENTES,NDIAGNOSTICO,ANTECEDENTES1,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,MOTIVO,HVI,PERABDOMINAL,CHADS2,FRAMINGHAM,NTRATAMIENTO)"
                    + " VALUES ( @histoclinicaid,@TENSISTOLICA,@TENDIASTOLICA,@OTROSHISTOCARDIO,@DIAGID,@DIAGID1,@DIAGID2,@DIAGID3,@IMC,@ANGINA,@DISNEA,@MAREO,@SINCOPE,@CLAUDICACION,@EDEMAS,@PALPITACIONES,@HTA,@DIABETES,@INTOLERAGLUCO,@DISLIPIDEMIA,@TABAQUISMO,@ALCOHOL,@FAMILIAR,@CORONARIO,@SOBREPESO,@HIPERIRUCEMIA,@ESTRES,@SEDENTARISMO,@ISC,@CH,@LEUCOS,@HB,@PLAQUETAS,"
                    + " @PT,@INR,@PTT,@PCR,@GLICEMIAB,@GLICEMIAP,@HBGLUCO,@COLESTEROL,@HDL,@LDL,@TG,@ACIDO,@NU,@CREATININA,@SODIO,@POTASIO,@TGO,@TGP,@GGT,@BILIRRUBINA,@PROTEINAS,@ALBUMINA,@GLOBULINA,@TROPONINA,@CK,@CKMB,@CHAGAS,@TSH,@T4,@PROSTATICO,@PEPTIDO,@ANA,@PARORINA,@VDRL,@RA,@DCREATININA,@PROTEINURIA,@COPROLOGICO,"
                    + " @OTROSPARAC,@HIV,@MOTIVOCONSULTA,@EXAMENFIS,@PARACLINICOS,@OPINION,@NENFERMEDAD,@NREVISION,@NANTECEDENTES,@NDIAGNOSTICO,@ANTECEDENTES1,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@MOTIVO,@HVI,@PERABDOMINAL,@CHADS2,@FRAMINGHAM,@NTRATAMIENTO)";

                    // CrudCommandDetalle clears the header parameters and binds VHistoriaid, so it
                    // must come after the id has been read.
                    CrudCommandDetalle(vcomand);
                    vcomand.CommandText = vsentencia;
                    vcomand.ExecuteNonQuery();
                    vcomand.Dispose();
                }
                // The signature and the log run only after the commit, so the signature covers the
                // saved rows and a failure there does not undo them.
                vtran.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                
            }
            catch (Exception err)
            {
                // Any failure rolls back both inserts, stores the error text in
                // Session["ErrorTNSBD"], alerts the user and leaves the page without redirecting.
                vtran.Rollback();
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], err.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                vtran.Dispose();
                myConnection.Close();
                myConnection.Dispose();
            }
            GridDiagExamenes.Visible = true;
            BTUpdate.Visible = true;
            BTGuardar.Visible = false;
            BtnImprimir.Visible = true;            
            url = Request.Url.ToString();
            // The new id replaces the N of histoid in the current URL, so ?histoid=N&master=1
            // becomes ?histoid=125&master=1. The page then reloads in existing-history mode with
            // the grid enabled.
            url = url.Replace("=N","=" + VHistoriaid);
            Response.Redirect(url);            
        }
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            // Clearing first removes the header parameters that CrudCommandMaster left on the same
            // command.
            Vcomand.Parameters.Clear();            
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("tensistolica", presarsistolica.Text);
            Vcomand.Parameters.Add("tendiastolica", presardiastolica.Text);
            Vcomand.Parameters.Add("OTROSHISTOCARDIO", histocarotros.Text);
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);
            Vcomand.Parameters.Add("imc", indmascorporal.Text);
            Vcomand.Parameters.Add("ANGINA", (angina.Value == null ? null : angina.Value.ToString()));
            Vcomand.Parameters.Add("DISNEA", (disnea.Value == null ? null : disnea.Value.ToString()));
            Vcomand.Parameters.Add("MAREO", (mareo.Value == null ? null : mareo.Value.ToString()));
            Vcomand.Parameters.Add("SINCOPE", (sincope.Value == null ? null : sincope.Value.ToString()));
            Vcomand.Parameters.Add("CLAUDICACION", (claudicacion.Value == null ? null : claudicacion.Value.ToString()));
            Vcomand.Parameters.Add("EDEMAS", (edemas.Value == null ? null : edemas.Value.ToString()));
            Vcomand.Parameters.Add("PALPITACIONES", (palpitaciones.Value == null ? null : palpitaciones.Value.ToString()));
            Vcomand.Parameters.Add("HTA", (hta.Value == null ? null : hta.Value.ToString()));
            Vcomand.Parameters.Add("DIABETES", (diamellitus.Value == null ? null : diamellitus.Value.ToString()));
            Vcomand.Parameters.Add("INTOLERAGLUCO", (intglucosa.Value == null ? null : intglucosa.Value.ToString()));
            Vcomand.Parameters.Add("DISLIPIDEMIA", (dislipidemia.Value == null ? null : dislipidemia.Value.ToString()));
            Vcomand.Parameters.Add("TABAQUISMO", (tabaquismo.Value == null ? null : tabaquismo.Value.ToString()));
            Vcomand.Parameters.Add("ALCOHOL", (alcohol.Value == null ? null : alcohol.Value.ToString()));
            Vcomand.Parameters.Add("FAMILIAR", (familiar.Value == null ? null : familiar.Value.ToString()));
            Vcomand.Parameters.Add("CORONARIO", (coronaco.Value == null ? null : coronaco.Value.ToString()));
            Vcomand.Parameters.Add("SOBREPESO", (sobrepeso.Value == null ? null : sobrepeso.Value.ToString()));
            Vcomand.Parameters.Add("HIPERIRUCEMIA", (hiperirucemia.Value == null ? null : hiperirucemia.Value.ToString()));
            Vcomand.Parameters.Add("ESTRES", (estres.Value == null ? null : estres.Value.ToString()));
            Vcomand.Parameters.Add("SEDENTARISMO", (sedentarismo.Value == null ? null : sedentarismo.Value.ToString()));
            Vcomand.Parameters.Add("isc", indsupcorporal.Text);
            Vcomand.Parameters.Add("ch", ch.Text);
            Vcomand.Parameters.Add("leucos", leucos.Text);
            Vcomand.Parameters.Add("hb", hb.Text);
            Vcomand.Parameters.Add("plaquetas", plaquetas.Text);
            Vcomand.Parameters.Add("pt", pt.Text);
            Vcomand.Parameters.Add("inr", inr.Text);
            Vcomand.Parameters.Add("ptt", ptt.Text);
            Vcomand.Parameters.Add("pcr", pcr.Text);
            Vcomand.Parameters.Add("glicemiab", glicbasal.Text);
            Vcomand.Parameters.Add("glicemiap", glicpost.Text);
            Vcomand.Parameters.Add("HBGLUCO", hbglic.Text);
            Vcomand.Parameters.Add("COLESTEROL", colestotal.Text);
            Vcomand.Parameters.Add("HDL", hdl.Text);
            Vcomand.Parameters.Add("LDL", ldl.Text);
            Vcomand.Parameters.Add("TG", tg.Text);
            Vcomand.Parameters.Add("ACIDO", acidourico.Text);
            Vcomand.Parameters.Add("NU", nu.Text);
            Vcomand.Parameters.Add("CREATININA", creatinina.Text);
            Vcomand.Parameters.Add("SODIO", sodio.Text);
            Vcomand.Parameters.Add("POTASIO", potasio.Text);
            Vcomand.Parameters.Add("TGO", tgo.Text);
            Vcomand.Parameters.Add("TGP", tgp.Text);
            Vcomand.Parameters.Add("GGT", ggt.Text);
            Vcomand.Parameters.Add("BILIRRUBINA", bilirrubinas.Text);
            Vcomand.Parameters.Add("PROTEINAS", prottotales.Text);
            Vcomand.Parameters.Add("ALBUMINA", albumina.Text);
            Vcomand.Parameters.Add("GLOBULINA", globulina.Text);
            Vcomand.Parameters.Add("TROPONINA", troponina.Text);
            Vcomand.Parameters.Add("CK", ck.Text);
            Vcomand.Parameters.Add("CKMB", ckmb.Text);
            Vcomand.Parameters.Add("CHAGAS", chagas.Text);
            Vcomand.Parameters.Add("TSH", tsh.Text);
            Vcomand.Parameters.Add("T4", t4libre.Text);
            Vcomand.Parameters.Add("PROSTATICO", antigprostatico.Text);
            Vcomand.Parameters.Add("PEPTIDO", peptnatriuretico.Text);
            Vcomand.Parameters.Add("ANA", ana.Text);
            Vcomand.Parameters.Add("PARORINA", parorina.Text);
            Vcomand.Parameters.Add("VDRL", vdrl.Text);
            Vcomand.Parameters.Add("RA", ra.Text);
            Vcomand.Parameters.Add("DCREATININA", depcreatinina.Text);
            Vcomand.Parameters.Add("PROTEINURIA", prot24horas.Text);
            Vcomand.Parameters.Add("COPROLOGICO", cropologico.Text);
            Vcomand.Parameters.Add("OTROSPARAC", paraotros.Html.ToString());
            Vcomand.Parameters.Add("HIV", hiv.Text);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", motivo.Html.ToString());
            Vcomand.Parameters.Add("EXAMENFIS", exfisico.Html.ToString());
            Vcomand.Parameters.Add("PARACLINICOS", paraantecedentes.Html.ToString());
            Vcomand.Parameters.Add("OPINION", opinion.Html.ToString());
            Vcomand.Parameters.Add("NENFERMEDAD", enfactual.Html.ToString());
            Vcomand.Parameters.Add("NREVISION", revsistemas.Html.ToString());
            Vcomand.Parameters.Add("NANTECEDENTES", hisnocarantecedentes.Html.ToString());
            Vcomand.Parameters.Add("NDIAGNOSTICO", impdiagnostica.Html.ToString());
            Vcomand.Parameters.Add("ANTECEDENTES1", hiscardiantecedentes.Html.ToString());
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("MOTIVO", motivo.Html.ToString());
            Vcomand.Parameters.Add("HVI", (hvi.Value == null ? null : hvi.Value.ToString()));            
            Vcomand.Parameters.Add("PERABDOMINAL", perabdominal.Text);
            Vcomand.Parameters.Add("CHADS2", Txchads.Text);
            Vcomand.Parameters.Add("FRAMINGHAM", Txframingham.Text);
            Vcomand.Parameters.Add("NTRATAMIENTO", tratamiento.Html.ToString());
        }

        /// <summary>
        /// Fills the header parameters from the labels and, as a side effect, sets vfecha, vhora
        /// and vprofid. The insert and the update call it. The date is sent as
        /// today's short-date text and the time as HH:mm, for example 14:05.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);


            string vfechanac = "01/01/1950"; //asigno la fecha de nacimiento para que se grabe correcto en firbird
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // Parsed with the current culture and rewritten as dd/MM/yyyy. An unparseable
                // label throws here, inside the caller's try block, so the save rolls back.
                vfechanac = System.Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");

                //SE REALIZA UNA VALIDACION PARA VERIFICAR QUE EL DATO QUE SE TOMO DEL PORTAL ES CORRECTO (A VECES EL PORTAL TOMA MAL LA FECHA)
                String FechaNacBD = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // Only the first ten characters of the stored value are compared: a stored
                // 05/03/1980 0:00:00 is cut to 05/03/1980, which equals a label parsed to the same
                // date. On any difference the stored value wins.
                if (FechaNacBD.Length > 10)
                {
                    FechaNacBD = FechaNacBD.Substring(0, 10);
                }
                if (!vfechanac.Equals(FechaNacBD))
                {
                    vfechanac = FechaNacBD;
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
            // An empty contract id is sent as null. A null vContaid fails the comparison with the
            // empty string and is passed on unchanged.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Session["UserId"] must be set; otherwise ToString throws inside the caller's try
            // block and the save rolls back.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);

            //NUEVOS CAMPOS
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty FechaPS is stored as null rather than as empty text.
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
        /// Printing requires permission code PS4 or ADMIN. When GHCHKFIRMADIGHC is S, the stored
        /// firmadig must also pass verification first. On success the history is marked printed
        /// (the edit rule reads this flag later), the print is logged, and the user is redirected
        /// to the report page with the history, master, patient and contract ids.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            //PERMITIR O NO IMPRIMIR LA HC
            string vUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            Int32 HCPermitirP = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuario.Replace("'", "''") + "' and d.codigo='PS4'")) > 0) ? 1 : (vUsuario == "ADMIN") ? 1 : 0;
            if (HCPermitirP == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') </script>", false);
                return;
            }

            // The stored signature is read before the setting is checked, so it is ready if
            // verification is required.
            string vFirmaDigInsert = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
            if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
            {
                // A failed verification leaves the history unprinted and shows an alert instead of
                // the report.
                if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vFirmaDigInsert) == true)
                {
                    Global_asax.AsignarImpreso(VHistoriaid);                    
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);                    
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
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
        /// Editing requires permission PS2 or ADMIN, then the same date and printed-flag rule used
        /// for the button visibility. Both values are re-read from the database, so a history
        /// printed after the page loaded is refused.
        /// </summary>
        protected void BTUpdate_Click(object sender, EventArgs e)
        {
            string vUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            Int32 HCPermitirP = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) ? 1 : (vUsuario == "ADMIN") ? 1 : 0;
            if (HCPermitirP == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
                return;
            }

            string vsHCfecha = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA");
            string visPrint = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO");

            if (Global_asax.ZALTEMEX_PermiteEditarHC(vsHCfecha, visPrint))
            {
                string vsentencia = "";
                FbConnection myConnection;
                myConnection = new FirebirdSql.Data.FirebirdClient.FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection.Open();
                
                FbTransaction vtran;
                vtran = myConnection.BeginTransaction();

                

                vsentencia = "UPDATE  HCINIEVOLUCION SET TENSISTOLICA=@TENSISTOLICA,TENDIASTOLICA=@TENDIASTOLICA,OTROSHISTOCARDIO=@OTROSHISTOCARDIO,DIAGID=@DIAGID,DIAGID1=@DIAGID1,DIAGID2=@DIAGID2,DIAGID3=@DIAGID3,IMC=@IMC,ANGINA=@ANGINA,DISNEA=@DISNEA,MAREO=@MAREO,SINCOPE=@SINCOPE,CLAUDICACION=@CLAUDICACION,EDEMAS=@EDEMAS,PALPITACIONES=@PALPITACIONES,HTA=@HTA,DIABETES=@DIABETES,INTOLERAGLUCO=@INTOLERAGLUCO,DISLIPIDEMIA=@DISLIPIDEMIA,TABAQUISMO=@TABAQUISMO,ALCOHOL=@ALCOHOL,FAMILIAR=@FAMILIAR,CORONARIO=@CORONARIO,SOBREPESO=@SOBREPESO,HIPERIRUCEMIA=@HIPERIRUCEMIA,ESTRES=@ESTRES,SEDENTARISMO=@SEDENTARISMO,ISC=@ISC,CH=@CH,LEUCOS=@LEUCOS,HB=@HB,PLAQUETAS=@PLAQUETAS,PT=@PT,INR=@INR,PTT=@PTT,PCR=@PCR,GLICEMIAB=@GLICEMIAB,GLICEMIAP=@GLICEMIAP,HBGLUCO=@HBGLUCO,COLESTEROL=@COLESTEROL,HDL=@HDL,LDL=@LDL,TG=@TG,ACIDO=@ACIDO,NU=@NU,CREATININA=@CREATININA,SODIO=@SODIO,POTASIO=@POTASIO,TGO=@TGO,TGP=@TGP,GGT=@GGT,BILIRRUBINA=@BILIRRUBINA,PROTEINAS=@PROTEINAS,ALBUMINA=@ALBUMINA,GLOBULINA=@GLOBULINA,TROPONINA=@TROPONINA,CK=@CK,CKMB=@CKMB,CHAGAS=@CHAGAS,TSH=@TSH,T4=@T4,PROSTATICO=@PROSTATICO,PEPTIDO=@PEPTIDO,ANA=@ANA,PARORINA=@PARORINA,VDRL=@VDRL,RA=@RA,DCREATININA=@DCREATININA,PROTEINURIA=@PROTEINURIA,COPROLOGICO=@COPROLOGICO,OTROSPARAC=@OTROSPARAC,HIV=@HIV,MOTIVOCONSULTA=@MOTIVOCONSULTA,EXAMENFIS=@EXAMENFIS,PARACLINICOS=@PARACLINICOS,OPINION=@OPINION,NENFERMEDAD=@NENFERMEDAD,NREVISION=@NREVISION,NANTECEDENTES=@NANTECEDENTES,NDIAGNOSTICO=@NDIAGNOSTICO,ANTECEDENTES1=@ANTECEDENTES1,TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,MOTIVO=@MOTIVO,HVI=@HVI,PERABDOMINAL=@PERABDOMINAL,CHADS2=@CHADS2,FRAMINGHAM=@FRAMINGHAM,NTRATAMIENTO=@NTRATAMIENTO"
                + " WHERE HISTORIAID=@histoclinicaid";

                try
                {
                    using (FbCommand vcomand = new FbCommand())
                    {
                        vcomand.Connection = myConnection;
                        vcomand.Transaction = vtran;
                        // Whatever statement CrearLog returns for this history runs first, then the
                        // header fields PROFADIC and FECHAPS, all in the same transaction, so they
                        // are rolled back together with a failed update.
                        vcomand.CommandText = Global_asax.CrearLog(VHistoriaid);
                        vcomand.ExecuteNonQuery();
                        CrudCommandMaster(vcomand);
                        vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
                        vcomand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@HISTORIAID";
                        vcomand.ExecuteNonQuery();
                        CrudCommandDetalle(vcomand);
                        vcomand.CommandText = vsentencia;
                        vcomand.ExecuteNonQuery();
                    }
                    vtran.Commit();
                    //VERIFICAR SI ES NECESARIO REGENERAR LA FIRRMA DIGITAL
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                    // The log entry is written only after the commit and the signature call have
                    // both completed.
                    TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    
                }
                catch (Exception err)
                {
                    vtran.Rollback();
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], err.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                }
                finally
                {
                    // The button visibility is restored whether the update succeeded or failed,
                    // since the page stays on the same record.
                    vtran.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                    BTUpdate.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
            }
        }

        /// <summary>
        /// Opens the chart report of type P for the lab values picked in TokenParaCli, sending the
        /// token box Value as TKN.
        /// </summary>
        protected void BtnVerGrafico1_Click(object sender, EventArgs e)
        {
            string vTokenSelec = TokenParaCli.Value.ToString();
            string vTokenAll = TokenParaCli.Text.ToString();
            Response.Redirect("Reporte/ReportesHistoriaGraficos.aspx?Tipo=P&&histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid+ "&&TKN=" + vTokenSelec);
        }

        /// <summary>
        /// Same as the lab chart, but type E and the values picked in TokenExaFisico.
        /// </summary>
        protected void BtnVerGrafico2_Click(object sender, EventArgs e)
        {
            string vTokenSelec = TokenExaFisico.Value.ToString();
            string vTokenAll = TokenExaFisico.Text.ToString();
            Response.Redirect("Reporte/ReportesHistoriaGraficos.aspx?Tipo=E&&histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&TKN=" + vTokenSelec);
        }

        /// <summary>
        /// Both grid events copy each editor of the FLTemplate edit form into e.NewValues before
        /// the data source writes, so the saved values are the editors' current values.
        /// </summary>
        protected void GridDiagExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
        }
        protected void GridDiagExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
            // Flags the insert so that the grid's next select appends the new row to the opinion.
            vInsertgrid = true;
        }
        /// <summary>
        /// Walks every item of the edit form's FLTemplate layout through ProcessItem. The grid must
        /// be editing a row for that template control to exist.
        /// </summary>
        void PopulateNewValues()
        {            
            DevExpress.Web.ASPxFormLayout FormLayout = (DevExpress.Web.ASPxFormLayout)GridDiagExamenes.FindEditFormTemplateControl("FLTemplate");
            FormLayout.ForEach(ProcessItem);
        }
        void ProcessItem(DevExpress.Web.LayoutItemBase item)
        {
            // Only layout items that hold a DevExpress editor contribute; groups and other
            // controls are skipped. The item's FieldName becomes the key in the new-values
            // dictionary.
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
        /// A new history has no id, so the grid query runs with a null parameter. For an existing
        /// history, undated rows are stamped first, so the rows returned already carry a date and
        /// time.
        /// </summary>
        protected void FBDataDiagExamenes_Selecting(object sender, System.Web.UI.WebControls.SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
                return;
            }

            FechaHCDiagExamenes();

            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;

            // After an insert in this postback, the newest row is appended to the opinion once.
            // Clearing the flag stops a second select in the same request from appending it again.
            if (vInsertgrid)
            {
                ActOpinionYplan();
                vInsertgrid = false;
                Session["RefresVista"] = "S";
            }
        }


        /// <summary>
        /// Ties every inserted grid row to the history shown on the page.
        /// </summary>
        protected void FBDataDiagExamenes_Inserting(object sender, System.Web.UI.WebControls.SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Gives every row of this history that lacks both FECHA and HORA the current date as
        /// MM/dd/yyyy and the current time as HH:mm. A failing row is skipped and the rest are
        /// still updated.
        /// </summary>
        private void FechaHCDiagExamenes()
        {
            string vfecha = System.DateTime.Now.ToString("MM/dd/yyyy");
            string vhora = System.DateTime.Now.ToString("HH:mm");
            DataTable DTFechaExamenes = TNSBD.ZALTEMEX_QTConsulta("SELECT HCDIAGEXAID from HCDIAGEXAMENES where HISTORIAID=" + VHistoriaid + " and FECHA is null and HORA is null ");
            foreach (DataRow row in DTFechaExamenes.Rows)
            {
                try
                {
                    string vHCDiagExaId = row["HCDIAGEXAID"].ToString();
                    TNSBD.ZALTEMEX_QComando("UPDATE HCDIAGEXAMENES SET FECHA='" + vfecha + "',HORA='" + vhora + "'  WHERE HCDIAGEXAID=" + vHCDiagExaId);
                }
                catch (Exception err)
                {}
            }
        }

        /// <summary>
        /// Builds one text line from the grid row with the highest HCDIAGEXAID of this history, for
        /// example -Diagnostico: X1-Desc Fecha: 3/0 Controlado: SI Examen: Y2-Desc Resultados: ...,
        /// where a missing year shows as 0. The line is appended after &lt;br /&gt; to the stored
        /// OPINION, written back with quotes doubled, and shown in the editor. A failure skips the
        /// step without notice.
        /// </summary>
        private void ActOpinionYplan()
        {
            string vopinion = "";
            string vfecha = System.DateTime.Now.ToString("MM/dd/yyyy");
            string vhora = System.DateTime.Now.ToString("HH:mm");
            DataTable DTGrid = TNSBD.ZALTEMEX_QTConsulta("SELECT "
                            + "('-Diagnostico: '|| D.CODIGO||'-'||D.DESCRIPCION||' Fecha: '||H.MES||'/'||cast(coalesce(H.ANO,0) as varchar(4))||' '||"
                            + "'Controlado: '||iif(H.CONTROLADO='S','SI','NO')||' '||"
                            + "'Examen: '|| E.CODIGO||'-'||E.DESCRIPCION||' Resultados: '||H.RESULTADOS) TEXT "
                            + "FROM HCDIAGEXAMENES H "
                            + "INNER JOIN DIAGNOSTICO D ON(H.DIAGNOSTICOID = D.DIAGID) "
                            + "INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID) "
                            + "WHERE H.HCDIAGEXAID = (select MAX(H1.HCDIAGEXAID) HCDIAGEXAID from HCDIAGEXAMENES H1 where H1.HISTORIAID =" + VHistoriaid + ")");
            foreach (DataRow row in DTGrid.Rows)
            {
                // The stored OPINION is the base, not the editor's current text, so any unsaved
                // edits in the editor are replaced by the stored text plus the new line.
                vopinion = TNSBD.ZALTEMEX_QValor(" SELECT OPINION FROM HCINIEVOLUCION WHERE HISTORIAID=" + VHistoriaid);
                try
                {                    
                    string vopinionnew = vopinion + "<br />" + row["TEXT"].ToString();
                    TNSBD.ZALTEMEX_QComando("UPDATE HCINIEVOLUCION SET OPINION='" + vopinionnew.Replace("'", "''") + "'  WHERE HISTORIAID=" + VHistoriaid);
                    this.opinion.Html = vopinionnew;
                    Session["RefresVista"] = "S";
                }
                catch (Exception err)
                { }
            }
        }
    }
}
