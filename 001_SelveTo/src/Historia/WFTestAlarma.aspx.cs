/*
 * Shows and records a "Test Alarma" clinical entry (table HCTESTALARMA) tied to a patient's
 * HISTOCLINICA header row. Page_PreInit reads the query string into the fields and picks the
 * master page. Page_Load then runs one of two branches: when histoid is an id it binds an existing
 * record, and when it is "N" it builds a blank form from the patient's data. BtnGuardar inserts
 * the header and detail rows in one transaction, BtnUpdate updates both, and BtnImprimir checks
 * permission and, optionally, the digital signature before opening the report. A new page instance
 * handles each request, so every handler relies on Page_PreInit and Page_Load having refilled the
 * fields earlier in the same request.
 */
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Globalization;
using System.Web;

namespace SelveTo.Historia
{
    public partial class WFTestAlarma : System.Web.UI.Page
    {
        /// <summary>
        /// Refilled from the query string in Page_PreInit on every request, postbacks included;
        /// vprofid and url are set later by the handlers that use them.
        /// </summary>
        string vIdPaciente, vprofid, VHistoriaid, vTipohistoId, vContaid, vCitaid, url;
        /// <summary>
        /// vdma starts empty and is set to "1", "2" or "3" only in the new-record branch of
        /// Page_Load, and only when the age-unit label text matches exactly; CrudCommandMaster
        /// binds it as PEDMA.
        /// </summary>
        String vmaster, vdma = "",vtipedad="Años";
        /// <summary>
        /// Page_Load sets vfecha to the current moment in the new-record branch; CrudCommandMaster
        /// later overwrites both vfecha and vhora, and the insert's follow-up SELECT reuses those
        /// overwritten values.
        /// </summary>
        DateTime vfecha, vhora;
        /// <summary>
        /// Holds the RIPCID found by the lookup in Page_Load, or null when that lookup returns no
        /// rows; it is bound as PERIPCID on insert.
        /// </summary>
        string Vripid;
        /// <summary>
        /// The master page can only be changed during PreInit, which is why the query string is
        /// parsed here rather than in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Without a "master" key none of the ids are read; vmaster then stays null, and
            // Page_Load skips all data loading.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Edita.Master and any other value selects Main.Master; Page_Load
                // casts Master with the same test, so the two checks must stay in step.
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
                // "N" marks a new record and is kept as text; any other value goes through
                // IdNumerico, so " 0042" becomes "42", and a non-numeric value throws
                // FormatException.
                if (VHistoriaid != null && VHistoriaid != "N")
                    VHistoriaid = IdNumerico(VHistoriaid);
                // The patient id is normalized the same way; an empty or non-numeric getid throws
                // instead of being skipped.
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = IdNumerico(Request.QueryString["getid"]);
                // contaid and citaid are copied as given, and they stay null when absent or empty,
                // which the later null-or-empty checks rely on.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                    vCitaid = Request.QueryString["citaid"];

            }
            // The session check, title and route validation run only on the first request; they
            // come after the parsing above because validaingresoxruta receives the parsed ids.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();

                Page.Title = "Portal Clínico - Riesgos Caídas de J.H. Downton";

                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
        }
        /// <summary>
        /// Parses with NumberStyles.Integer, which allows surrounding whitespace and a leading
        /// sign, under the invariant culture, then prints the number back. The result holds only
        /// digits and an optional minus, for example "-007" gives "-7". Values outside the range of
        /// long throw OverflowException.
        /// </summary>
        private static string IdNumerico(string valor)
        {
            return long.Parse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Runs on every request before any button handler. On postbacks it therefore recomputes
        /// vdma, Vripid, vContaid and vprofid, which BtnGuardar then binds.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["TNSBD_Conexion"] must already be set; a missing entry makes ToString throw
            // NullReferenceException.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // Builds a separate connection, with pooling enabled, from the server and database
            // path stored in session; it feeds the CODIGO/SEDEATENCION list from EMPRESAS.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString()
                                              + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "SELECT CODIGO, NOMBRE SEDEATENCION FROM EMPRESAS";
                      

            // Hands the patient, contract and appointment ids to the master page. The cast must
            // match the file chosen in PreInit, otherwise it throws InvalidCastException.
            if (vmaster != "1")
            {
                MainMaster padre1 = (MainMaster)Master;
                padre1.IDusuario = vIdPaciente;
                padre1.Contratoid = vContaid;
                padre1.IDCita = vCitaid;

            }
            else
            {
                Edita padre1 = (Edita)Master;
                padre1.IDusuario = vIdPaciente;
                padre1.Contratoid = vContaid;
                padre1.IDCita = vCitaid;
            }

            // The heading text is the DESCRIP of the TIPOHISTOCLINICA row whose id came from
            // vtipohc.
            Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "DESCRIP");

            // A null vmaster means the page was opened without "master", so the form stays empty.
            if (vmaster != null)
            {

                if (VHistoriaid != "N")
                {
                    // INNER JOINs on PROFESIONAL and HCTESTALARMA mean a header with no detail row
                    // or no professional returns nothing. FECHA is zero-padded: day 5, month 3
                    // gives "05/03/", then the year and HORA. RESCAIDAJHDOWN comes from the
                    // patient's current USUAHOSP row and is bucketed: null or 0 gives "0 - No Hay
                    // Riesgo", 1 gives Bajo, 2 to 4 give Medio (3 gives "3 - Riesgo Medio"), and 5
                    // or more give Alto. A null FECANULADO stays null and reads as "" later.
                    FBDataMaster.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID,  iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFID,H.CONTAID,H.USUARIO,P.NOMBRE PROFESIONAL,S.DESCRIPCION, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, H.PROFADIC, H.DIAGID, H.DIAGID1, H.DIAGID2, H.DIAGID3,  HT.*,  (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  FROM HISTOCLINICA H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID)  LEFT JOIN SERVICIO S ON (R.SERVICIOID=S.SERVICIOID)  LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID)  INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  INNER JOIN HCTESTALARMA HT ON (H.HISTORIAID=HT.HISTORIAID)  WHERE H.HISTORIAID=" + VHistoriaid;

                    // The data is bound only on the first request so that postbacks keep the
                    // values already rendered; a binding failure is recorded in
                    // Session["ErrorTNSBD"] and is not rethrown.
                    if (!IsPostBack)
                    {
                        try
                        {
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception Ex)
                        {
                            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), Ex.ToString());
                        }
                        //Validación de la fecha para visualización del campo "Editar"
                        DataTable Dts = TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                        // Reruns the same SELECT as a DataTable to adjust labels per row; when
                        // several rows come back, the last row's values are the ones left on the
                        // labels.
                        for (int i = 0; i < Dts.Rows.Count; i++)
                        {
                            // Passes the formatted date and the printed flag of this row to
                            // ZALTEMEX_PermiteEditarHC; the edit button's visibility is assigned
                            // again further down this branch.
                            BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(Dts.Rows[i]["fecha"].ToString(), Dts.Rows[i]["IMPRESO"].ToString());

                            // When the saved header has no contract, the label falls back to the
                            // patient's current contract description, then to the first contract's
                            // name, and otherwise becomes empty.
                            if (Dts.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                String contratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (contratoid != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(contratoid);
                                }
                                else
                                {
                                    string nomprimercontrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (nomprimercontrato != "")
                                    {
                                        lbContrato.Text = nomprimercontrato;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }

                            // An empty stored city is replaced by the name of the municipality on
                            // the patient's USUAHOSP row, or by "".
                            if (Dts.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                String Ccudad = TNSBD.ZALTEMEX_QValor("SELECT M.NOMBRE FROM USUAHOSP U LEFT JOIN MUNICIPIO M ON (U.MUNID=M.MUNID) WHERE U.USUAHOSID=" + vIdPaciente);
                                if (Ccudad != "")
                                {
                                    ciudad.Text = Ccudad;
                                }
                                else {
                                    ciudad.Text = "";
                                }
                            }

                            // Uses ClientVisible so the banner element is still rendered and only
                            // hidden in the browser; an annulled record shows "HISTORIA ANULADA: "
                            // followed by the formatted annulment date.
                            if (Dts.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;

                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + Dts.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                    }
                    // These settings also run on postbacks, unlike the row loop above, so an
                    // existing record always offers print and never save.
                    BtnGuardar.Visible = false;
                    BtnUpdate.Visible = true;
                    BtnImprimir.Visible = true;
                    //Validación de la fecha para visualización del campo "Editar"
                    string fechacomp = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + VHistoriaid);
                    BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(fechacomp, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
                }

                else
                {

                    // New-record branch: the attention time is the current moment, shown with the
                    // "F" full date/time pattern of the current culture.
                    vfecha = DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    anulada.ClientVisible = false;
                    
                    //"Atendido por"
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    // The default professional comes from a per-user variable keyed by "GHPROFDEF"
                    // plus the session user id; only the name is displayed, and the id is reused
                    // in the RIPCID query below.
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    //Nombre sede de atención
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The contract label must be filled before the SELECT below, because its text
                    // is embedded in that query as the CONTRATO column; a contaid from the query
                    // string takes precedence over any lookup.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);

                    }
                    else
                    {
                        // Busca el ID del contrato VIGENTE
                        String contratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contratoid != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(contratoid);
                        }
                        else
                        {
                            string nomprimercontrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (nomprimercontrato != "")
                            {
                                lbContrato.Text = nomprimercontrato;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }

                    //Despliegue de Diagnósticos
                    string motvid = "";
                    string sqlmotv = "";
                    // Takes the patient's newest HISTOCLINICA row (highest HISTORIAID) and returns
                    // the first non-null DIAGID in this order: HCINIEVOLUCION, HCARTERIOGRAFIA,
                    // HCIMPFILTROVENACAVA, HCIMPLANTEMARCAPASO, then the header itself.
                    motvid = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                                    " FROM HISTOCLINICA H " +
                                                    " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                                    " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                                    " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                                    " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                                    " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");
                    // When a diagnosis is found it is added as a literal DIAGID column, so the
                    // bound form can preselect it; otherwise the query has no DIAGID column at
                    // all.
                    if (motvid != "")
                    {
                        sqlmotv = " , " + motvid + " DIAGID ";
                    }

                    // EDAD and TIPOEDAD are computed in SQL. For a birth in the current month the
                    // unit is days: born on day 3, today day 10, gives 7 'Dias'. Exactly one
                    // calendar year apart with the birthday reached gives 1 'Año'. Two or more
                    // years apart gives the year difference, less one if the birthday has not come
                    // yet, in 'Años'. Code columns map to text: TIPOUSUA 0–7, TIPOAFILIA letters
                    // and ESTADOCIVIL 0–4, with "" for other values. RESPONSABLE is the father, or
                    // the mother when the father is empty.
                    FBDataMaster.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'NO APLICA' MOTIVOCONSULTA,'NO APLICA' NENFERMEDAD,'NO APLICA' OTROSHISTOCARDIO,'NO APLICA' ANTECEDENTES1,'NO APLICA' NREVISION,'NO APLICA' EXAMENFIS, IIF(U.TIPOUSUA=0,'CONTRIBUTIVO',IIF(U.TIPOUSUA=1,'SUBSIDIADO',IIF(U.TIPOUSUA=2,'VINCULADO',IIF(U.TIPOUSUA=3,'PARTICULAR',IIF(U.TIPOUSUA=4,'OTROS', IIF(U.TIPOUSUA=5,'DESPLAZADO AFIL. REG. CONT.',IIF(U.TIPOUSUA=6,'DESPLAZADO AFIL. REG. SUB.',IIF(U.TIPOUSUA=7,'DESPLAZADO NO ASEGURADO','')))))))) TIPOUSUA, IIF(U.TIPOAFILIA='C','COTIZANTE',IIF(U.TIPOAFILIA='B','BENEFICIARIO',IIF(U.TIPOAFILIA='A','ADICIONAL',IIF(U.TIPOAFILIA='F','CABEZA FAMILIA',IIF(U.TIPOAFILIA='O','OTRO MIEMBRO',''))))) TIPOAFILIA, IIF(U.ESTADOCIVIL=0,'SOLTERO',IIF(U.ESTADOCIVIL=1,'CASADO',IIF(U.ESTADOCIVIL=2,'UNION LIBRE',IIF(U.ESTADOCIVIL=3,'VIUDO',IIF(U.ESTADOCIVIL=4,'SEPARADO',''))))) ESTADOCIVIL ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE IS NULL OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE IS NULL OR U.PADRE='',IIF(U.MADRE IS NULL ,'',U.PARENT2),U.PARENT1) PARENTESCO  , M.NOMBRE CIUDAD, '" + lbContrato.Text + "' CONTRATO, '" + sedatencion.Text + "' SEDEATENCION " + sqlmotv + ", " +  "(IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  FROM USUAHOSP U  LEFT JOIN MUNICIPIO M ON(M.MUNID=U.MUNID)  WHERE U.USUAHOSID=" + vIdPaciente;

                    // As in the other branch, the form is bound only on the first request;
                    // CONTRATO and SEDEATENCION come from the label texts set just above.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                    }

                    // Resolves a contract id, rather than a description, when none came in the
                    // query string: first the current contract, then the first contract.
                    // CrudCommandMaster later saves this value as CONTAID.
                    if (vContaid == null || vContaid == "") {
                        // Busca el ID del contrato VIGENTE
                        String contratoid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contratoid != "")
                        {
                            vContaid = contratoid;
                        }
                        else
                        {
                            //Busca el ID del contrato PRIMERO
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }

                    // Despliegue de Entidad.
                    String ent = Global_asax.getEntidad(vIdPaciente, vContaid);
                    // The entity shown is the one tied to the patient and the resolved contract;
                    // if that is empty, the ENTIDAD linked through the patient's own ENTID is used
                    // instead.
                    if (ent != "")
                    {
                        entidad.Text = ent;
                    }
                    else
                    {
                        //Despliegue de la Entidad de la Historia Clinica
                        entidad.Text = TNSBD.ZALTEMEX_QValor("SELECT E.NOMBRE NOMENT FROM USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) WHERE U.USUAHOSID=" + vIdPaciente);
                    }

                    // Conversión del tipo de Edad para que la guarde correctamente
                    vtipedad = tipoedad.Text.Trim();
                    // Only the exact texts "Años", "Meses" and "Dias" map to 1, 2 and 3; any other
                    // label text, including the singular "Año" the load query can produce, leaves
                    // vdma empty.
                    if (vtipedad == "Años")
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

                    //CARGA RIPS "codigor" en hiddenfield, segun la fecha actual - variable "VRipcid"
                    DataTable TarifaRips = TNSBD.ZALTEMEX_QTConsulta("SELECT R.RIPCID,R.CODIGO CODIGOR, S.DESCRIPCION DESCRIPCION, (SELECT CODIGO FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) CODDIAG,(SELECT DESCRIPCION FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) DIAGNOSTICO FROM RIPCONSUL R, SERVICIO S, USUAHOSP U   WHERE U.USUAHOSID ='" + vIdPaciente + "' AND R.SERVICIOID = S.SERVICIOID AND R.USUAHOSID = U.USUAHOSID  AND R.FECHACON = '" + vfecha.ToString("MM/dd/yyyy") + "' AND R.PROFID=" + vprofid + " AND R.SUCID = '1'  ORDER BY R.FECHARIP");
                    // The query keeps consultations of this patient on today's date by the default
                    // professional with SUCID '1', ordered by FECHARIP. After the loop Vripid
                    // holds the last row's RIPCID, because the inner column loop only repeats the
                    // same assignment; with no rows it stays null.
                    foreach (DataRow r in TarifaRips.Rows)
                    {
                        foreach (System.Data.DataColumn col in TarifaRips.Columns)
                        {
                            Vripid = r["ripcid"].ToString();
                        }
                    }
                    // A record that does not exist yet can be neither edited nor printed, so only
                    // the save button remains as the markup defines it.
                    BtnUpdate.Visible = false;
                    BtnImprimir.Visible = false;
                }
            }
        }
        /// <summary>
        /// Page_Load has already run in this postback, so vdma, Vripid, vContaid and the label
        /// texts are available before anything is written.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {

            string SQL = "";
            string SQLD = "";
            string SQLConsucV = "";
            string IdUsuario = ("");
            IdUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";

            Int32 VAcceso = 0;
            // Access is granted when the upper-cased user name has a DEUSUARIOS row with code
            // 'PS2', or when it is "ADMIN"; quotes in the name are doubled before it is placed
            // into the SQL text.
            VAcceso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + IdUsuario.Replace("'", "''") + "'AND D.CODIGO='PS2'")) > 0) ? 1 : (IdUsuario == "ADMIN") ? 1 : 0;

            if (VAcceso != 0)
            {

                // A dedicated connection and transaction let the header insert and the detail
                // insert commit or roll back together.
                FbConnection connV = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                connV.Open();
                FbTransaction tx = connV.BeginTransaction();

                try
                {
                    SQL = "INSERT INTO HISTOCLINICA (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RIPCID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,DIAGID)" +
                                                     "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@PERIPCID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@DIAGID)";

                    using (FbCommand comm = new FbCommand())
                    {
                        comm.Connection = connV;
                        comm.Transaction = tx;
                        // CrudCommandMaster clears the parameters and binds every @PE... value, so
                        // it must run before the command text is executed; it also resets vfecha
                        // and vhora for the lookup that follows.
                        CrudCommandMaster(comm);
                        comm.CommandText = SQL;
                        comm.ExecuteNonQuery();

                        //Valida el último registro para obtener el max historiaid
                        SQLConsucV = "SELECT MAX(HISTORIAID) HISTOID,FECHA,HORA FROM HISTOCLINICA WHERE TIPOHISTOCLINICAID=@PETIPOHISTOCLINICAID AND USUAHOSID=@PEUSUAHOSID AND FECHA='" + vfecha.ToString("MM/dd/yyyy") + "' AND HORA='" + vhora.ToString("HH:mm") + "'  GROUP BY 2,3";
                        // The new HISTORIAID is found as the MAX id for this history type,
                        // patient, date and HH:mm time. The @PETIPOHISTOCLINICAID and @PEUSUAHOSID
                        // parameters are still bound from the insert, and two saves in the same
                        // minute resolve to the higher id.
                        comm.CommandText = SQLConsucV;
                        FbDataReader Rdlau = comm.ExecuteReader();
                        // If no row matches, VHistoriaid keeps the value it had from the query
                        // string.
                        if ((Rdlau.HasRows) && Rdlau.Read())
                        {
                            VHistoriaid = Rdlau["HISTOID"].ToString();
                        }

                        SQLD = "INSERT INTO HCTESTALARMA (HISTORIAID,MAREO,OBSMAREO,AHOGO,OBSAHOGO,DOLTORAX,OBSDOLTORAX,PALPIT,OBSPALPIT,INSOMNIO,OBSINSOMNIO,DESAYALMOR,TOMOMED)" +
                                  "VALUES ( @HISTORIAID,@MAREO,@OBSMAREO,@AHOGO,@OBSAHOGO,@DOLTORAX,@OBSDOLTORAX,@PALPIT,@OBSPALPIT,@INSOMNIO,@OBSINSOMNIO,@DESAYALMOR,@TOMOMED)";

                        // The detail parameters must be bound after the lookup, because
                        // CrudCommandDetalle reads VHistoriaid when it binds HISTORIAID.
                        CrudCommandDetalle(comm);
                        comm.CommandText = SQLD;
                        comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                    // The signature is generated only after the commit, once both rows are in the
                    // database under the new id.
                    tx.Commit();
                    //genera firma digital
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                
                    // The audit text is built from the page labels, so it describes the patient as
                    // displayed on screen.
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception Ex)
                {
                    // On failure both inserts are undone and the error text goes into
                    // Session["ErrorTNSBD"]; return skips the redirect, while finally still runs
                    // first.
                    tx.Rollback();
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Ex.ToString());
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    // The transaction and connection are disposed on both the success and failure
                    // paths.
                    tx.Dispose();
                    connV.Close();
                    connV.Dispose();
                }
                BtnUpdate.Visible = true;
                BtnGuardar.Visible = false;
                BtnImprimir.Visible = true;

                url = Request.Url.ToString();
                // Every "=N" in the current URL is replaced with the new id, so "histoid=N"
                // becomes, for example, "histoid=123"; reloading the page then opens the saved
                // record through the existing-record branch.
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Insertar Historias Clínicas.') </script>", false);

            }
        }
        /// <summary>
        /// Uses the same PS2 permission as saving, and additionally requires
        /// ZALTEMEX_PermiteEditarHC to accept the stored FECHA and IMPRESO values for this history.
        /// </summary>
        protected void BtnUpdate_Click(object sender, EventArgs e)
        {
            string IdUsuario = ("");
            IdUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            Int32 VAcceso = 0;
            VAcceso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + IdUsuario.Replace("'", "''") + "' AND D.CODIGO='PS2'")) > 0) ? 1 : (IdUsuario == "ADMIN") ? 1 : 0;
            if (VAcceso != 0)
            {
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {
                    string SQLD = "";

                    FbConnection connV = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    connV.Open();
                    FbTransaction tx = connV.BeginTransaction();
                    SQLD = "UPDATE HCTESTALARMA SET MAREO=@MAREO, OBSMAREO=@OBSMAREO, AHOGO=@AHOGO, OBSAHOGO=@OBSAHOGO,DOLTORAX=@DOLTORAX,OBSDOLTORAX=@OBSDOLTORAX,PALPIT=@PALPIT,OBSPALPIT=@OBSPALPIT,INSOMNIO=@INSOMNIO,OBSINSOMNIO=@OBSINSOMNIO,DESAYALMOR=@DESAYALMOR,TOMOMED=@TOMOMED WHERE HISTORIAID=@HISTORIAID";

                    try
                    {
                        using (FbCommand comm = new FbCommand())
                        {
                            comm.Connection = connV;
                            comm.Transaction = tx;
                            // The SQL text returned by CrearLog runs first, inside the same
                            // transaction, so it is rolled back together with the updates if
                            // either of them fails.
                            comm.CommandText = Global_asax.CrearLog(VHistoriaid);
                            comm.ExecuteNonQuery();
                            // CrudCommandMaster clears the parameter collection, so PEHISTORIAID
                            // can only be added after it; the header UPDATE changes just the sede,
                            // the additional professional and the diagnosis.
                            CrudCommandMaster(comm);
                            comm.Parameters.Add("PEHISTORIAID", VHistoriaid);
                            comm.CommandText = "UPDATE HISTOCLINICA SET SEDEATENCION=@PESEDEATENCION, PROFADIC=@PROFADIC, DIAGID=@DIAGID WHERE HISTORIAID=@PEHISTORIAID";
                            comm.ExecuteNonQuery();
                            // The detail parameters replace the header ones, and HISTORIAID is
                            // taken from the id in the query string.
                            CrudCommandDetalle(comm);
                            comm.CommandText = SQLD;
                            comm.ExecuteNonQuery();
                        }
                        tx.Commit();
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception Ex)
                    {
                        tx.Rollback();
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                        return;
                    }
                    finally
                    {
                        tx.Dispose();
                        connV.Close();
                        connV.Dispose();

                        // Because this code sits in finally, it also runs on the failure path
                        // before the return takes effect.
                        BtnUpdate.Visible = true;
                        BtnGuardar.Visible = false;
                        BtnImprimir.Visible = true;
                    }
                    // Redirecting to the same URL reloads the record, so the page shows what was
                    // actually saved.
                    Response.Redirect(Request.Url.ToString());
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Editar Historias Clínicas.') </script>", false);
            }

        }
        /// <summary>
        /// Fills a cleared command with every header parameter and re-reads the default
        /// professional. Both the insert and the update call it, so its parameter names must match
        /// the @ names in both SQL texts.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // vfecha is today's date at midnight and vhora is the current time; PEFECHA and PEHORA
            // are taken from these two values.
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            String vFechaNac = "01/01/1950";
            // "01/01/1950" is used when the birth-date label is empty. Otherwise the label is
            // parsed with the current culture and formatted dd/MM/yyyy; if it differs from the
            // first 10 characters of the stored USUAHOSP.FECHANAC, the stored text is used
            // instead.
            if ((fecnaci.Text != null) && (!fecnaci.Text.Equals("")))
            {
                vFechaNac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string fechaActUsuaHosp = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (fechaActUsuaHosp.Length > 10)
                {
                    fechaActUsuaHosp = fechaActUsuaHosp.Substring(0, 10);
                }
                if (!vFechaNac.Equals(fechaActUsuaHosp))
                {
                    vFechaNac = fechaActUsuaHosp;
                }
            }

            // Clearing first means any parameter a caller needs beyond these must be added after
            // this method returns.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // PEFECHA uses the current culture's short date pattern "d", while PEHORA uses a
            // 24-hour HH:mm format.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);//3d2m
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vFechaNac);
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
            // An empty contract id is sent as a null parameter value.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Session["UserId"] must be present here; a missing entry makes ToString throw.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            // The grid lookups pass their selected key objects as they are, including null when
            // nothing is selected.
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
        }
        /// <summary>
        /// Binds VHistoriaid and the seven combo boxes and five observation boxes under the same
        /// names that both the INSERT and the UPDATE on HCTESTALARMA use. A combo box with no
        /// selected value makes Value.ToString() throw, which the caller's catch turns into a
        /// rollback.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid); 
            Vcomand.Parameters.Add("MAREO", cmbmareo.Value.ToString());
            Vcomand.Parameters.Add("OBSMAREO", obsmareo.Text);
            Vcomand.Parameters.Add("AHOGO", cmbahogo.Value.ToString());
            Vcomand.Parameters.Add("OBSAHOGO", obsahogo.Text);
            Vcomand.Parameters.Add("DOLTORAX", cmbdoltorax.Value.ToString());
            Vcomand.Parameters.Add("OBSDOLTORAX", obsdoltorax.Text);
            Vcomand.Parameters.Add("PALPIT", cmbpalpit.Value.ToString());
            Vcomand.Parameters.Add("OBSPALPIT", obspalpit.Text);
            Vcomand.Parameters.Add("INSOMNIO", cmbinsomnio.Value.ToString());
            Vcomand.Parameters.Add("OBSINSOMNIO", obsinsomnio.Text);
            Vcomand.Parameters.Add("DESAYALMOR", cmbdesayuno.Value.ToString());
            Vcomand.Parameters.Add("TOMOMED", cmbtomomed.Value.ToString());
        }
        /// <summary>
        /// Printing requires code 'PS4' instead of 'PS2', or the "ADMIN" user; the printed flag it
        /// sets is one of the two inputs that edit permission checks.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string IdUsuario = ("");
            IdUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            Int32 VAcceso = 0;
            VAcceso = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + IdUsuario.Replace("'", "''") + "' AND D.CODIGO='PS4'")) > 0) ? 1 : (IdUsuario == "ADMIN") ? 1 : 0;
            if (VAcceso != 0)
            {
                // The stored FIRMADIG value is passed to VerifFirmaDigitalHC together with the
                // history id and history type.
                String pfirma = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FIRMADIG");
                //valida firma digital
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    // Only when the GHCHKFIRMADIGHC variable equals "S" must the signature verify
                    // before the record is marked printed; with any other value the record is
                    // marked printed without verification.
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, pfirma) == true)
                    {
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);

                        // The report page receives the history, master flag, patient and contract
                        // ids, so it can restore the same context.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "",
                             "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    // This is the path taken when signature checking is off: marking printed,
                    // logging and redirecting happen just as on a successful verification.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
            }
            else {
                // Without permission nothing is marked and no redirect happens; the user only sees
                // an alert.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Imprimir Historias Clínicas.')</script>", false);

            }
            
        }
    }
}
