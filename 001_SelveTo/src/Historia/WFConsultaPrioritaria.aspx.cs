/*
 * Shows, creates and updates one priority-consultation clinical history for a patient in a
 * Firebird database, stored as a HISTOCLINICA header row plus one HCINIEVOLUCION detail row.
 * Page_PreInit reads the ids from the query string into fields and picks the master page.
 * Page_Load then builds FBDataMaster's SELECT, either from the stored history when histoid is a
 * number or from the patient's USUAHOSP row when histoid is "N", and sets which of the Save,
 * Update and Print buttons are visible. BtnGuardar_Click and BtnUpdate_Click both fill a single
 * FbCommand through CrudCommandMaster and then CrudCommandDetalle. Each of those two methods
 * clears the parameter list first, so the header statements must run before the detail parameters
 * replace them. BtnImprimir_Click marks the history printed and redirects to the report page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using DevExpress.Web;
using System.Data.OleDb;
using DevExpress.Data.Filtering;
using System.Data;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
    public partial class WFConsultaPrioritaria : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request state. ASP.NET creates a new page instance on every request, so these fields
        /// are empty again on each postback until Page_PreInit and Page_Load fill them. vdma starts
        /// empty and vtipedad starts as "Años". Page_Load turns the age-unit label into the vdma
        /// code that CrudCommandMaster stores.
        /// </summary>
        private string vIdPaciente, vprofid, VHistoriaid, vTipohistoId,vContaid, vCitaid, url, vmaster, vdma = "", vtipedad = "Años";
        /// <summary>
        /// Page_Load sets vfecha to the current moment for a new history. CrudCommandMaster
        /// overwrites vfecha with today's date and vhora with the current time just before a write.
        /// The id lookup in BtnGuardar_Click reads both values back.
        /// </summary>
        private DateTime vfecha, vhora;
        /// <summary>
        /// ripcid of the matching RIPCONSUL row for today, found in Page_Load only on the
        /// new-history path. It stays null when no row matches, and CrudCommandMaster then sends
        /// PERIPCID as null.
        /// </summary>
        private string Vripid;

        /// <summary>
        /// PreInit is the last stage where MasterPageFile may still be assigned, so the query
        /// string is read here rather than in Page_Load. All id fields are read only when a master
        /// parameter is present. Without it every field stays null, and Page_Load skips both the
        /// stored-history and new-history branches.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();

            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Edita.Master and any other value selects Main.Master. Page_Load
                // casts Master to Edita or MainMaster with the same test, so the two checks must
                // stay in step or the cast throws InvalidCastException.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }
                vTipohistoId = Request.QueryString["vtipohc"];
                // histoid "N" marks a history that has not been saved yet and is passed on
                // unchanged. Any other value goes through IdEntero, which returns null as null and
                // rejects non-integers with HTTP 400.
                VHistoriaid = Request.QueryString["histoid"];
                if (VHistoriaid != "N")
                {
                    VHistoriaid = IdEntero(VHistoriaid);
                }
                if (Request.QueryString["getid"] != null)
                {
                    // getid is normalized the same way; for example " 0042 " becomes "42". The
                    // normalized text is later concatenated straight into several SQL statements
                    // and into the report URL.
                    vIdPaciente = IdEntero(Request.QueryString["getid"]);
                }
                // contaid and citaid are kept as raw text without normalization. A missing or
                // empty value leaves the field null.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    vCitaid = Request.QueryString["citaid"];
                }
            }

            // The session check and the route validation run only on the first request, not on
            // postbacks. At that point they already receive the normalized patient id and the
            // history-type id.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Consulta Prioritaria";
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
        }

        /// <summary>
        /// Returns the id as the invariant-culture decimal text of a long. Null or empty input is
        /// returned unchanged. Otherwise leading and trailing whitespace is trimmed and an optional
        /// sign is allowed, so "+007" gives "7". Any other text, or a number outside the long range
        /// such as twenty nines, ends the request with HTTP 400.
        /// </summary>
        private static string IdEntero(string valor)
        {
            if (string.IsNullOrEmpty(valor))
            {
                return valor;
            }
            long id;
            if (!long.TryParse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                throw new HttpException(400, "Identificador no válido.");
            }
            return id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the data-source setup and FBDataMaster's
        /// SELECT are rebuilt before any click handler runs. Each Session entry read here with
        /// ToString must already exist, or a NullReferenceException is thrown. This covers
        /// TNSBD_Conexion, ConfigServidor, ConfigRutaBD and PassFirebird, plus NomPuestoAtencion
        /// for a new history.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // FBDEmpresas2 connects to a separate database built from the server and path held in
            // Session, with pooling on. Its query aliases NOMBRE as SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString()
                + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";
            // The same test as in Page_PreInit decides the master type, so the cast matches the
            // master page file chosen there.
            if (vmaster != "1")
            {
                MainMaster m = (MainMaster)Master;
                m.IDusuario = vIdPaciente;//Pasar el parametro de la identificacion del paciente al Master
                m.Contratoid = vContaid;//Pasar el parametro del contrato id al Master para obtener el valor del cuadrado plata
                m.IDCita = vCitaid;
            }
            else
            {
                Edita m = (Edita)Master;
                m.IDusuario = vIdPaciente;//Pasar el parametro de la identificacion del paciente al Master
                m.Contratoid = vContaid;//Pasar el parametro del contrato id al Master para obtener el valor del cuadrado plata
                m.IDCita = vCitaid;
            }
            // The heading is the descrip of the tipohistoclinica row for vtipohc. It is also
            // copied into the log messages written after save, update and print.
            Titulo.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");
            // vmaster is null only when the query string had no master parameter, and then the
            // page does neither branch below.
            if (vmaster!=null)
            {
                 // Stored history: the id here has already passed IdEntero, so it is an integer
                 // string.
                 if (VHistoriaid!="N")
                {
                   // Returns the stored header (H) joined to the detail row (HI) and the
                   // professional (P) by inner joins. The consult, service and contract are left
                   // joins, so a history without an HCINIEVOLUCION row returns no row at all. Day
                   // and month are zero-padded, so day 5 of month 3 gives "05/03/" followed by the
                   // year. DMA '3' reads as Dias, '2' as Meses and anything else as Años. The
                   // patient's fall-risk score maps 0 or null to no risk, 1 to low, up to 4 to
                   // medium, and higher values to high.
                   FBDataMaster.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFID,H.CONTAID,H.USUARIO,P.NOMBRE PROFESIONAL,S.DESCRIPCION, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, HI.DOLORTORAXOPRESIVO,HI.DOLORTORAXPICADA,HI.DOLORTORAXPESO,HI.DOLORTORAXARDOR,HI.DOLORTORAXNODEFINIDO, HI.TIEMPOEVOLUCION,HI.PALIDEZ,HI.NAUSEAS,HI.SUDORACIONFRIA,HI.VOMITO, HI.IRRADIASI,HI.MIEMBROSUPIZQUIERDO,HI.DORSO,HI.ABDOMEN,HI.IRRADIANO,HI.IRRADIAOTRO,HI.IRRADIAOTROTEXT, HI.ALTERACIONCONCIENCIA,HI.SINTOASOCIAOTRO,HI.SINTOASOCIAOTROTEXT,HI.ESTADOGENERAL,HI.EXAMENCARDIACO,HI.EXAMENGENERAL, HI.ECG,HI.FECHAECG,HI.RESULTECG,HI.ECOCARDIOGRAMA,HI.FECHAECOCARDIOGRAMA,HI.RESULTECOCARDIOGRAMA, HI.ECOCARDIOGRAMAESTRES,HI.FECHAECOCARDIOGRAMAESTRES,HI.RESULTECOCARDIOGRAMAESTRES,HI.PERFUSIONMIOCARDIA,HI.FECHAPERFUSIONMIOCARDIA,HI.RESULTPERFUSIONMIOCARDIA, HI.PARACLIOTROS,HI.FECHAPARACLIOTROS,HI.RESULTPARACLIOTROS,HI.IMPREDIAGNOSTICA,HI.CONDUCTA,HI.OBSERVACION,HI.OBSERVACIONADICIONAL, HI.TENSISTOLICA,HI.TENDIASTOLICA,HI.OTROSHISTOCARDIO,HI.DIAGID,HI.DIAGID1,HI.DIAGID2,HI.DIAGID3,HI.IMC,HI.ANGINA,HI.DISNEA,HI.MAREO,HI.SINCOPE,HI.CLAUDICACION,HI.EDEMAS,HI.PALPITACIONES, HI.HTA,HI.DIABETES,HI.INTOLERAGLUCO,HI.DISLIPIDEMIA,HI.TABAQUISMO,HI.ALCOHOL,HI.FAMILIAR,HI.CORONARIO,HI.SOBREPESO,HI.HIPERIRUCEMIA,HI.ESTRES,HI.SEDENTARISMO,HI.ISC,HI.CH,HI.LEUCOS,HI.HB, HI.PLAQUETAS,HI.PT,HI.INR,HI.PTT,HI.PCR,HI.GLICEMIAB,HI.GLICEMIAP,HI.HBGLUCO,HI.COLESTEROL,HI.HDL,HI.LDL,HI.TG,HI.ACIDO,HI.NU,HI.CREATININA,HI.SODIO,HI.POTASIO,HI.TGO,HI.TGP,HI.GGT,HI.BILIRRUBINA, HI.PROTEINAS,HI.ALBUMINA,HI.GLOBULINA,HI.TROPONINA,HI.CK,HI.CKMB,HI.CHAGAS,HI.TSH,HI.T4,HI.PROSTATICO,HI.PEPTIDO,HI.ANA,HI.PARORINA,HI.VDRL,HI.RA,HI.DCREATININA,HI.PROTEINURIA,HI.COPROLOGICO, HI.OTROSPARAC,HI.HIV,HI.MOTIVOCONSULTA,HI.EXAMENFIS,HI.PARACLINICOS,HI.OPINION,HI.NENFERMEDAD,HI.NREVISION,HI.NANTECEDENTES,HI.NDIAGNOSTICO,HI.ANTECEDENTES1,HI.TALLA,HI.PESO,HI.TEMPERATURA, HI.FRECCARDIACA,HI.FRECRESP,HI.MOTIVO,HI.HVI,HI.PERABDOMINAL,HI.CHADS2,HI.FRAMINGHAM,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO " +
                        " from histoclinica H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID) LEFT JOIN SERVICIO S ON(R.SERVICIOID=S.SERVICIOID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID),PROFESIONAL P,HCINIEVOLUCION HI "+
                        " where H.HISTORIAID=HI.HISTORIAID AND H.PROFID=P.PROFID "+
                        " AND H.HISTORIAID=" + VHistoriaid;
     
                  // Binding, the edit check and the label fallbacks run only on the first request;
                  // on postbacks they are skipped.
                  if (!IsPostBack)
                  {
                      //Valida si se ha configurado una base de datos correcta en el BD.CFG o si el ip es el local
                      try
                      {
                          // A failed bind does not stop the page. The exception text is kept in
                          // Session["ErrorTNSBD"] and execution goes on to the second query.
                          GVHistoclinica.DataBind();
                      }
                      catch (Exception ex)
                      {
                          System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex.ToString());
                      }
                      // The same SELECT is run again as a DataTable so its FECHA, IMPRESO,
                      // CONTRATO, CIUDAD and FECANULADO values can be read in code. If several
                      // rows come back, the last row decides the button and the labels. With no
                      // rows, BtnUpdate stays visible from the next line.
                      DataTable vTablaHC = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                      BtnUpdate.Visible = true;
                      for (int i = 0; i < vTablaHC.Rows.Count; i++)
                      {
                          // Update is shown or hidden by ZALTEMEX_PermiteEditarHC, using the
                          // formatted FECHA text and the IMPRESO flag. BtnUpdate_Click repeats
                          // this test on the server with values read from HISTOCLINICA, because
                          // the button state comes from an earlier request.
                          BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vTablaHC.Rows[i]["fecha"].ToString(), vTablaHC.Rows[i]["IMPRESO"].ToString());
                          // A history saved without a contract shows the patient's contract
                          // instead. It tries the valid contract id first, then the name of the
                          // first current contract, and otherwise leaves the label blank. The
                          // new-history branch uses the same fallback.
                          if (vTablaHC.Rows[i]["CONTRATO"].ToString() == "")
                          {
                              string vContValida = Global_asax.getIDContratoVigente(vIdPaciente);
                              if (vContValida != "")
                              {
                                  lbContrato.Text = Global_asax.DescripContrato(vContValida);
                              }
                              else
                              {
                                  //Buscar otro contrato vigente
                                  string vContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                  if (vContrato != "")
                                  {
                                      lbContrato.Text = vContrato;
                                  }
                                  else
                                  {
                                      lbContrato.Text = "";
                                  }
                              }
                          }
                          // An empty city is filled from the municipality linked to the patient's
                          // USUAHOSP row, and stays blank when none is linked.
                          if (vTablaHC.Rows[i]["CIUDAD"].ToString() == "")
                          {
                              string vCiudadPac = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                              if (vCiudadPac != "")
                              {
                                  ciudad.Text = vCiudadPac;
                              }
                              else
                              {                                  
                                  ciudad.Text = "";
                              }
                          }
                          // A null FECANULADO gives empty text, which hides the banner. Otherwise
                          // the banner shows the cancellation date as dd/MM/yyyy. ClientVisible
                          // only hides the control in the browser; it is still rendered into the
                          // page.
                          if (vTablaHC.Rows[i]["FECANULADO"].ToString() == "")
                          {
                              anulada.ClientVisible = false;
                          }
                          else
                          {
                              anulada.ClientVisible = true;
                              anulada.Text = "HISTORIA ANULADA: " + vTablaHC.Rows[i]["FECANULADO"].ToString();
                          }
                      }
                  }
                  // A stored history can never be saved again as new; only update and print apply
                  // to it.
                  BtnGuardar.Visible = false;
                  BtnImprimir.Visible = true;
              }
              else //Nueva
              {
                  // New history. vfecha is the current moment, shown in the current culture's full
                  // date-time pattern. The same value filters today's RIPCONSUL rows further down.
                  vfecha = System.DateTime.Now;
                  fecatencion.Text = vfecha.ToString("F");
                  anulada.ClientVisible = false;
                  // The default professional comes from the variable GHPROFDEF followed by the
                  // session user id. CrudCommandMaster reads it again when saving.
                  vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                  Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                  // Session NomPuestoAtencion must be set; its text is also embedded in the SELECT
                  // below as the SEDEATENCION literal.
                  sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                  // A contract passed in the query string takes precedence. Otherwise the same
                  // fallback used for stored histories fills the label.
                  if (vContaid != null && vContaid != "")
                  {
                      lbContrato.Text = Global_asax.DescripContrato(vContaid);
                  }
                  else
                  {
                      string vContValida = Global_asax.getIDContratoVigente(vIdPaciente);
                      if (vContValida != "")
                      {
                          lbContrato.Text = Global_asax.DescripContrato(vContValida);
                      }
                      else
                      {
                          //Buscar otro contrato vigente
                          string vContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                          if (vContrato!="")
                          {
                              lbContrato.Text = vContrato;
                          } 
                          else
                          {
                              lbContrato.Text = "";
                          }
                      }
                  }

                  // Takes the patient's most recent history, the highest HISTORIAID, and the first
                  // non-null DIAGID from HCINIEVOLUCION, HCARTERIOGRAFIA, HCIMPFILTROVENACAVA and
                  // HCIMPLANTEMARCAPASO, in that order, falling back to the header. A found value
                  // becomes a constant column, so id 123 adds " , 123 DIAGID " to the SELECT. An
                  // empty result omits the column.
                  string vIDdiag = "", vdiag="";
                  vIDdiag = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                          " FROM HISTOCLINICA H " +
                          " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                          " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                          " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                          " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                          " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");
                  if (vIDdiag!="")
                  {
                      vdiag = " , " + vIDdiag + " DIAGID ";
                  }                  

                  // Builds the single row that pre-fills a new form. The age is counted from
                  // FECHANAC to today. In the same year it gives days, or months once the birth
                  // day of the month is reached, using 30-day months otherwise. One year apart it
                  // gives 1 Año once the birthday has passed and a month count before that.
                  // Otherwise it gives the year difference, minus one until the birthday: born
                  // month 6 day 10, checked ten years later on month 6 day 9, the result is 9
                  // Años. The label texts must be set before this line, because their text is
                  // embedded with quotes doubled.
                  FBDataMaster.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+
                " (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  "+
                " ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),  "+
                " (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), "+
                " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+
                " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),  "+
                " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+
                " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  "+
                " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) " +
                " EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias',  "+
                " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))),  "+
                " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+
                " 'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  "+
                " 'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+
                " 'Años','Años')),'Años')) ) TIPOEDAD " +
                " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) "+
                " ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC, U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                " 'NO APLICA' MOTIVOCONSULTA,'NO APLICA' NENFERMEDAD,'NO APLICA' OTROSHISTOCARDIO,'NO APLICA' ANTECEDENTES1," +
                " 'NO APLICA' NREVISION,'NO APLICA' EXAMENFIS, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "+
                " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado',''))))))))  tipousua, " +
                " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro','')))))  tipoafilia, " +
                " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado','')))))  estadocivil ,U.TELEFACOMP TELRESPONSABLE, "+
                " IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO " +
                " , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + vdiag + ", " +
                " (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo', " +
                " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo', " +
                " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN "+
                " FROM USUAHOSP U " +
                " left join municipio m on(m.munid=u.munid) " +
                " WHERE U.USUAHOSID='" + vIdPaciente + "'";
                  
                  // The grid is bound from this patient SELECT only on the first request.
                  if (!IsPostBack)
                  {
                      GVHistoclinica.DataBind();
                  }
                  // With no contract in the query string, vContaid takes the patient's valid
                  // contract id, or else the id of the first current contract. CrudCommandMaster
                  // later sends this value as PECONTAID.
                  if (vContaid == null || vContaid == "")
                  {
                      string vContValida = Global_asax.getIDContratoVigente(vIdPaciente);
                      if (vContValida != "")
                      {
                          vContaid = vContValida;
                      }
                      else
                      {
                          vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                      }
                  }
                  // The entity name comes from the patient and contract pair. When that is empty
                  // it falls back to the entity linked on the USUAHOSP row.
                  string vEntidValida = Global_asax.getEntidad(vIdPaciente, vContaid);
                  if (vEntidValida != "")
                  {
                      entidad.Text = vEntidValida;
                  }
                  else
                  {
                      entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                  }


                  // Converts the age-unit label into the DMA code stored with the header. "Años"
                  // and "Año" give 1, "Meses" gives 2 and "Dias" gives 3. Any other text leaves
                  // vdma empty. The stored-history SELECT maps these codes back to words.
                  vtipedad = tipoedad.Text.Trim();
                  if (vtipedad == "Años")
                  {
                      vdma = "1";
                  } if (vtipedad == "Año")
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
                  // Finds the patient's RIPCONSUL rows for today's date, written as MM/dd/yyyy,
                  // for the default professional and sucid '1', ordered by fecharip. Each row also
                  // carries the main diagnosis code and its description.
                  DataTable dtcodrip = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT r.ripcid,r.codigo CODIGOR, s.descripcion descripcion, (Select codigo from diagnostico d where r.diagp=d.diagid) coddiag,(Select descripcion from diagnostico d"
                  + " where r.diagp=d.diagid) diagnostico FROM ripconsul r, servicio s, usuahosp u "
                  + "  WHERE u.usuahosid ='" + vIdPaciente + "' AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid "
                  + String.Format(" AND r.fechacon = '{0}'", vfecha.ToString("MM/dd/yyyy")) + " AND R.PROFID=" + vprofid
                  + " AND r.sucid = '1' "
                  + " Order by r.fecharip");

                  // Keeps the ripcid of the last row in fecharip order. The inner loop over
                  // columns only repeats the same assignment once per column.
                  foreach (DataRow dr in dtcodrip.Rows)
                  {
                      foreach (DataColumn dc in dtcodrip.Columns)
                      {
                          Vripid = dr["ripcid"].ToString();
                      }
                  }
                  // A new history can only be saved at first. Update and print appear once the
                  // save redirects to the stored id.
                  BtnUpdate.Visible = false;
                  BtnImprimir.Visible = false;
              }            
            }
        }

        /// <summary>
        /// Inserts a new history. The logged user needs permission code PS2 in deusuarios, or must
        /// be ADMIN. Header and detail are inserted on one connection inside one transaction. The
        /// new HISTORIAID is read back between the two inserts and used as the detail key, so the
        /// order of these steps cannot change. On success the page commits, signs, logs and
        /// redirects to itself with the new id.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            string vSQLins = "", vSQLdetins = "", fechaH="", vusuario="";
            // The user name is upper-cased for both the ADMIN comparison and the USUARIOS lookup.
            // With no session user the name is empty.
            vusuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            string vPermisoInsert = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario + "' and d.codigo='PS2'");
            // Convert.ToInt32 throws FormatException if the count comes back as empty or
            // non-numeric text.
            if (Convert.ToInt32(vPermisoInsert) > 0 || vusuario == "ADMIN")
            {
                // This connection string comes from ZALTEMEX_GetSetConexionString, not from the
                // Session value given to the data sources in Page_Load.
                FbConnection con = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                con.Open();
                FbTransaction tran = con.BeginTransaction();
                // Most header parameters carry a PE prefix and the last five are unprefixed,
                // matching the names CrudCommandMaster adds. The DIAGID parameters that method
                // also adds are not used by this statement.
                vSQLins = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD," +
                    "TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RIPCID,RESPONSABLE,TELRESPONSABLE," +
                    "PARENTESCO,PROFADIC,FECHAPS" +
                    ")" +
                    "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD," +
                    "@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@PERIPCID," +
                    "@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS" +
                    ")";
                // The detail row is keyed by @histoclinicaid, which CrudCommandDetalle takes from
                // VHistoriaid. For that reason this insert must run after the header id lookup.
                vSQLdetins = "INSERT into HCINIEVOLUCION (HISTORIAID,DIAGID,DIAGID1,DIAGID2,DIAGID3,DOLORTORAXOPRESIVO,DOLORTORAXPICADA,DOLORTORAXPESO,DOLORTORAXARDOR,DOLORTORAXNODEFINIDO," +
                    "TIEMPOEVOLUCION,PALIDEZ,SUDORACIONFRIA,NAUSEAS,VOMITO,IRRADIASI,MIEMBROSUPIZQUIERDO,DORSO,ABDOMEN,IRRADIANO,IRRADIAOTRO," +
                    "IRRADIAOTROTEXT,DISNEA,PALPITACIONES,ALTERACIONCONCIENCIA,SINTOASOCIAOTRO,SINTOASOCIAOTROTEXT,HTA,HVI,DIABETES,INTOLERAGLUCO,DISLIPIDEMIA," +
                    "TABAQUISMO,ALCOHOL,FAMILIAR,CORONARIO,SOBREPESO,HIPERIRUCEMIA,ESTRES,SEDENTARISMO,ANTECEDENTES1,ESTADOGENERAL,EXAMENCARDIACO,EXAMENGENERAL,EXAMENFIS," +
                    "TALLA,PESO,ISC,IMC,FRECCARDIACA,FRECRESP,PERABDOMINAL,TEMPERATURA,TENSISTOLICA,TENDIASTOLICA,ECG,FECHAECG,RESULTECG,ECOCARDIOGRAMA," +
                    "FECHAECOCARDIOGRAMA,RESULTECOCARDIOGRAMA,ECOCARDIOGRAMAESTRES,FECHAECOCARDIOGRAMAESTRES,RESULTECOCARDIOGRAMAESTRES,PERFUSIONMIOCARDIA,FECHAPERFUSIONMIOCARDIA,RESULTPERFUSIONMIOCARDIA,PARACLIOTROS,FECHAPARACLIOTROS,RESULTPARACLIOTROS," +
                    "IMPREDIAGNOSTICA,CONDUCTA,OBSERVACION,OBSERVACIONADICIONAL)" +
                    "VALUES ( @histoclinicaid,@DIAGID,@DIAGID1,@DIAGID2,@DIAGID3,@DOLORTORAXOPRESIVO,@DOLORTORAXPICADA,@DOLORTORAXPESO,@DOLORTORAXARDOR," +
                    "@DOLORTORAXNODEFINIDO,@TIEMPOEVOLUCION,@PALIDEZ,@SUDORACIONFRIA,@NAUSEAS,@VOMITO,@IRRADIASI,@MIEMBROSUPIZQUIERDO,@DORSO,@ABDOMEN,@IRRADIANO,@IRRADIAOTRO," +
                    "@IRRADIAOTROTEXT,@DISNEA,@PALPITACIONES,@ALTERACIONCONCIENCIA,@SINTOASOCIAOTRO,@SINTOASOCIAOTROTEXT,@HTA,@HVI,@DIABETES,@INTOLERAGLUCO,@DISLIPIDEMIA,@TABAQUISMO" +
                    ",@ALCOHOL,@FAMILIAR,@CORONARIO,@SOBREPESO,@HIPERIRUCEMIA,@ESTRES,@SEDENTARISMO,@ANTECEDENTES1,@ESTADOGENERAL,@EXAMENCARDIACO,@EXAMENGENERAL,@EXAMENFIS," +
                   "@TALLA,@PESO,@ISC,@IMC,@FRECCARDIACA,@FRECRESP,@PERABDOMINAL,@TEMPERATURA,@TENSISTOLICA,@TENDIASTOLICA,@ECG,@FECHAECG,@RESULTECG,@ECOCARDIOGRAMA,"+
                   "@FECHAECOCARDIOGRAMA,@RESULTECOCARDIOGRAMA,@ECOCARDIOGRAMAESTRES,@FECHAECOCARDIOGRAMAESTRES,@RESULTECOCARDIOGRAMAESTRES,@PERFUSIONMIOCARDIA,@FECHAPERFUSIONMIOCARDIA,"+
                    "@RESULTPERFUSIONMIOCARDIA,@PARACLIOTROS,@FECHAPARACLIOTROS,@RESULTPARACLIOTROS,@IMPREDIAGNOSTICA,@CONDUCTA,@OBSERVACION,"+
                    "@OBSERVACIONADICIONAL" +
                    ")";
                try
                {
                    using (FbCommand cmd = new FbCommand())
                    {
                        cmd.Connection = con;
                        cmd.Transaction = tran;
                        // Besides adding the parameters, CrudCommandMaster sets vfecha, vhora and
                        // vprofid. The lookup text below is built from vfecha and vhora, so this
                        // call must come first.
                        CrudCommandMaster(cmd);
                        cmd.CommandText = vSQLins;
                        cmd.ExecuteNonQuery();
                        // Reads the new id as the highest HISTORIAID for this history type,
                        // patient, date and minute. It reuses the @PETIPOHISTOCLINICAID and
                        // @PEUSUAHOSID parameters still on the command. If several rows share that
                        // minute, max returns the largest id.
                        fechaH = "SELECT max(historiaid) histoid,FECHA,HORA " +
                                "from histoclinica where tipohistoclinicaid=@PETIPOHISTOCLINICAID and usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "' " +
                                " group by 2,3";
                        cmd.CommandText = fechaH;
                        FbDataReader dr = cmd.ExecuteReader();
                        // With no matching row, VHistoriaid keeps the value it had from the query
                        // string.
                        if (dr.HasRows && dr.Read())
                        {
                            VHistoriaid = dr["histoid"].ToString();
                        }
                        // The reader must be closed before the same command can run the detail
                        // insert.
                        dr.Close();
                        cmd.CommandText = vSQLdetins;
                        // Swaps the header parameters for the detail set. As a side effect it
                        // writes the generated narrative into txtobservacion.
                        CrudCommandDetalle(cmd);
                        cmd.ExecuteNonQuery();
                    }
                    // Both rows are committed before signing and logging, so neither of those
                    // steps is part of the transaction.
                    tran.Commit();
                    //Inicio Firma digital Historia
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    //Fin Firma digital Historia
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // A failure in either insert rolls back both rows. The exception text is kept
                    // in Session["ErrorTNSBD"], and the return skips the button changes and the
                    // redirect.
                    tran.Rollback();
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    // The finally block releases the transaction and the connection on every path,
                    // including the early return.
                    tran.Dispose();
                    con.Close();
                    con.Dispose();
                }
                // Reached only after a successful commit.
                BtnUpdate.Visible = true;
                BtnGuardar.Visible = false;
                BtnImprimir.Visible = true;
                url = Request.Url.ToString();
                // Replaces every "=N" in the current URL with "=" and the new id, so histoid=N
                // becomes, for example, histoid=812, and the reload opens the stored history. The
                // URL is JavaScript-string-encoded before it is placed in the script.
                url = url.Replace("=N", "=" + VHistoriaid);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redirige", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
            }
            else
            {
                // Shown when the PS2 test fails; nothing is written.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
            }
        }

        /// <summary>
        /// Updates an existing history under the same PS2 or ADMIN test as insert. It first
        /// re-checks editability from the stored FECHA and IMPRESO, because the button's visibility
        /// was set on an earlier request. Inside one transaction it runs the audit statement, then
        /// updates PROFADIC and FECHAPS on the header, then every detail column of HCINIEVOLUCION.
        /// </summary>
        protected void BtnUpdate_Click(object sender, EventArgs e)
        {
            string vSQLupd = "";
            string vusuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            string vPermisoInsert = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario + "' and d.codigo='PS2'");
            if (Convert.ToInt32(vPermisoInsert) > 0 || vusuario == "ADMIN")
            {
                // Both values are read straight from the HISTOCLINICA row and passed to
                // ZALTEMEX_PermiteEditarHC.
                var vParam = new { fecha = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), impreso = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO") };
                if (Global_asax.ZALTEMEX_PermiteEditarHC(vParam.fecha, vParam.impreso))
                {
                    // Only the detail row and two header columns change; the name, age, contract
                    // and other header data keep the values from the first save.
                    vSQLupd = "UPDATE  HCINIEVOLUCION  "
                    + " SET TENSISTOLICA=@TENSISTOLICA,TENDIASTOLICA=@TENDIASTOLICA,DOLORTORAXOPRESIVO=@DOLORTORAXOPRESIVO,DIAGID=@DIAGID,DIAGID1=@DIAGID1,DIAGID2=@DIAGID2,DIAGID3=@DIAGID3,IMC=@IMC,DOLORTORAXPICADA=@DOLORTORAXPICADA,DOLORTORAXPESO=@DOLORTORAXPESO,DOLORTORAXARDOR=@DOLORTORAXARDOR,DOLORTORAXNODEFINIDO=@DOLORTORAXNODEFINIDO,TIEMPOEVOLUCION=@TIEMPOEVOLUCION,PALIDEZ=@PALIDEZ,SUDORACIONFRIA=@SUDORACIONFRIA,NAUSEAS=@NAUSEAS,VOMITO=@VOMITO,IRRADIASI=@IRRADIASI,MIEMBROSUPIZQUIERDO=@MIEMBROSUPIZQUIERDO,DORSO=@DORSO,ABDOMEN=@ABDOMEN,IRRADIANO=@IRRADIANO,IRRADIAOTRO=@IRRADIAOTRO,IRRADIAOTROTEXT=@IRRADIAOTROTEXT,ALTERACIONCONCIENCIA=@ALTERACIONCONCIENCIA,SINTOASOCIAOTRO=@SINTOASOCIAOTRO,SINTOASOCIAOTROTEXT=@SINTOASOCIAOTROTEXT,ESTADOGENERAL=@ESTADOGENERAL,EXAMENCARDIACO=@EXAMENCARDIACO,EXAMENGENERAL=@EXAMENGENERAL,ECG=@ECG,FECHAECG=@FECHAECG,RESULTECG=@RESULTECG,ECOCARDIOGRAMA=@ECOCARDIOGRAMA,FECHAECOCARDIOGRAMA=@FECHAECOCARDIOGRAMA,RESULTECOCARDIOGRAMA=@RESULTECOCARDIOGRAMA,ECOCARDIOGRAMAESTRES=@ECOCARDIOGRAMAESTRES,FECHAECOCARDIOGRAMAESTRES=@FECHAECOCARDIOGRAMAESTRES,RESULTECOCARDIOGRAMAESTRES=@RESULTECOCARDIOGRAMAESTRES,PERFUSIONMIOCARDIA=@PERFUSIONMIOCARDIA,FECHAPERFUSIONMIOCARDIA=@FECHAPERFUSIONMIOCARDIA,RESULTPERFUSIONMIOCARDIA=@RESULTPERFUSIONMIOCARDIA,PARACLIOTROS=@PARACLIOTROS,FECHAPARACLIOTROS=@FECHAPARACLIOTROS,RESULTPARACLIOTROS=@RESULTPARACLIOTROS,IMPREDIAGNOSTICA=@IMPREDIAGNOSTICA,CONDUCTA=@CONDUCTA,OBSERVACION=@OBSERVACION,OBSERVACIONADICIONAL=@OBSERVACIONADICIONAL,DISNEA=@DISNEA,PALPITACIONES=@PALPITACIONES, "
                    + "HTA=@HTA,DIABETES=@DIABETES,INTOLERAGLUCO=@INTOLERAGLUCO,ANTECEDENTES1=@ANTECEDENTES1,SEDENTARISMO=@SEDENTARISMO,ISC=@ISC,EXAMENFIS=@EXAMENFIS,"
                    + "DISLIPIDEMIA=@DISLIPIDEMIA,TABAQUISMO=@TABAQUISMO,ALCOHOL=@ALCOHOL,FAMILIAR=@FAMILIAR,CORONARIO=@CORONARIO,SOBREPESO=@SOBREPESO,HIPERIRUCEMIA=@HIPERIRUCEMIA,"
                    + "ESTRES=@ESTRES,TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,"
                    + "HVI=@HVI,PERABDOMINAL=@PERABDOMINAL"
                    + " WHERE HISTORIAID=@histoclinicaid";
                    FbConnection con = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                    con.Open();
                    FbTransaction tran = con.BeginTransaction();
                    try
                    {
                        using (FbCommand cmd = new FbCommand())
                        {
                            cmd.Connection = con;
                            cmd.Transaction = tran;
                            //*************************************************
                            //DATOS ANTES DE ACTUALIZAR - CAMPOS AUDITABLES
                            //*************************************************
                            cmd.CommandText = Global_asax.CrearLog(VHistoriaid);
                            // Runs the SQL returned by Global_asax.CrearLog before any update and
                            // inside the same transaction. The audit row therefore disappears with
                            // the rollback if a later step fails.
                            cmd.ExecuteNonQuery();
                            // Used here only for @PROFADIC and @FECHAPS. It also resets vfecha,
                            // vhora and vprofid, which this update does not store.
                            CrudCommandMaster(cmd);
                            // Added after CrudCommandMaster because that method clears the
                            // parameter list.
                            cmd.Parameters.Add("HISTORIAID", VHistoriaid);
                            cmd.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@HISTORIAID";
                            cmd.ExecuteNonQuery();
                            // Replaces all parameters with the detail set, where @histoclinicaid
                            // carries VHistoriaid for the WHERE clause.
                            CrudCommandDetalle(cmd);
                            cmd.CommandText = vSQLupd;
                            cmd.ExecuteNonQuery();

                        }
                        // Signing and the log entry run only after a successful commit.
                        tran.Commit();
                        //Inicio Firma digital Historia
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        //Fin Firma digital Historia
                        ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back the audit row and both updates, and the error
                        // text is kept in Session["ErrorTNSBD"].
                        tran.Rollback();
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    }
                    finally
                    {
                        // The buttons are reset inside finally, so the form stays in edit mode
                        // whether the update succeeded or failed.
                        tran.Dispose();
                        con.Close();
                        con.Dispose();
                        BtnUpdate.Visible = true;
                        BtnGuardar.Visible = false;
                        BtnImprimir.Visible = true;
                    }
                }
                else
                {
                    // Shown when ZALTEMEX_PermiteEditarHC refuses the stored FECHA and IMPRESO
                    // values.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
            }
        }

        /// <summary>
        /// Fills the header parameters from the form controls and page fields. It also sets vfecha
        /// to today at midnight, vhora to the current time and vprofid to the user's default
        /// professional, which the id lookup in BtnGuardar_Click relies on. When the form has a
        /// birth date, the value sent is always the patient's stored FECHANAC, cut to 10
        /// characters. When the form field is empty it is 01/01/1950.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // Fecha y hora de la práctica
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            // Responsable práctica = profesional que usa el sistema
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // Birth date used when the form field is empty.
            string vfechanac = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // The form text is parsed with the current culture, which throws if it is not a
                // date. It is then compared with the first 10 characters of USUAHOSP.FECHANAC.
                // When they differ the stored text replaces it, so the outcome equals the stored
                // value either way.
                vfechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string fechanactmp = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (fechanactmp.Length > 10)
                {
                    fechanactmp = fechanactmp.Substring(0, 10);
                }
                if (!vfechanac.Equals(fechanactmp)) // Si cambió la fecha de nacimiento del paciente, actualiza
                {
                    vfechanac = fechanactmp;
                }
            }
            // Clears whatever the reused command still holds, so only the set added last is
            // active.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente); // Id paciente
            // PEFECHA is today in the current culture's short date pattern. PEHORA keeps only
            // hours and minutes, which is also the precision the id lookup matches on.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            // The DMA code set in Page_Load; it is empty when the age-unit label held any other
            // text.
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
            // An empty id sends null. A null vContaid passes this test but is itself null, so the
            // parameter is null in both cases.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }

            // Session UserId must be set here. A missing entry throws before any statement runs.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            // The RIPCONSUL id found in Page_Load, possibly null.
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            // The diagnosis parameters are added here as well. CrudCommandDetalle clears them and
            // adds them again for the detail statements.
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("DIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("DIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("DIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // FechaPS is parsed with the current culture and sent as yyyy-MM-dd text; an empty
            // field sends null.
            if (FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", string.Format("{0:yyyy-MM-dd}", Convert.ToDateTime(FechaPS.Text)));
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
        }

        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            string observacion = "";
            // The opening sentence quotes histoclica.Text after "C.C"; the same control is sent as
            // PECONSECUTIVO in the header.
            observacion += "El paciente " + nombre.Text + " con C.C " + histoclica.Text + " de " + edad.Text + " " + tipoedad.Text + " atendido por cita prioritaria en " + sedatencion.Text + " fue diagnosticado con ";
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            // The primary diagnosis text is added only when its value is set, and a line break
            // always follows it.
            observacion += (Diagnostico.Value != null && Diagnostico.Value.ToString() != "") ? Diagnostico.Text : "";
            observacion += Environment.NewLine;
            // The lead-in for further diagnoses appears only when at least one of the three extra
            // diagnoses has a value.
            if ((Diagnostico1.Value != null && Diagnostico1.Value.ToString() != "") || (Diagnostico2.Value != null && Diagnostico2.Value.ToString() != "")
                || (Diagnostico3.Value != null && Diagnostico3.Value.ToString() != ""))
            {
                observacion += "El paciente fue diagnosticado además según lo siguiente: ";
            }
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            observacion+=Diagnostico1.Value!=null && Diagnostico1.Value.ToString() != "" ? Environment.NewLine+"Diagnóstico 1: "+ Diagnostico1.Text :"";//Diagnostico 1
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            observacion += Diagnostico2.Value != null && Diagnostico2.Value.ToString() != "" ? Environment.NewLine + "Diagnóstico 2: " + Diagnostico2.Text : "";//Diagnostico 2
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);
            observacion += Diagnostico3.Value != null && Diagnostico3.Value.ToString() != "" ? Environment.NewLine + "Diagnóstico 3: " + Diagnostico3.Text : "";//Diagnostico 3
            observacion += Environment.NewLine;
            // This phrase is appended even when no pain type is checked.
            observacion += "El paciente presenta dolor torácico"; //Dolor precordial

            // A null checkbox value becomes "N". Other values are trimmed and stored as they are,
            // and only an exact "S" adds text to the narrative.
            string dtxopresivo = (chkopresivo.Value != null) ? chkopresivo.Value.ToString().Trim() : "N";
            string dtxpicada = (chkpicada.Value != null) ? chkpicada.Value.ToString().Trim() : "N";
            string dtxpeso = (chkpeso.Value != null) ? chkpeso.Value.ToString().Trim() : "N";
            string dtxardor = (chkardor.Value != null) ? chkardor.Value.ToString().Trim() : "N";
            string dtxnodefini = (chknodefinido.Value != null) ? chknodefinido.Value.ToString().Trim() : "N";

            Vcomand.Parameters.Add("DOLORTORAXOPRESIVO", dtxopresivo);
            // With the oppressive and weight boxes checked, the narrative reads "dolor torácico
            // Opresivo, Peso,  con un tiempo de evolución de ...".
            observacion += dtxopresivo == "S" ? " Opresivo, " : "";
            Vcomand.Parameters.Add("DOLORTORAXPICADA", dtxpicada);
            observacion += dtxpicada == "S" ? "Picada, " : "";
            Vcomand.Parameters.Add("DOLORTORAXPESO", dtxpeso);
            observacion += dtxpeso == "S" ? "Peso, " : "";
            Vcomand.Parameters.Add("DOLORTORAXARDOR", dtxardor);
            observacion += dtxardor == "S" ? "Ardor, " : "";
            Vcomand.Parameters.Add("DOLORTORAXNODEFINIDO", dtxnodefini);
            observacion += dtxnodefini == "S" ? " No Definido. " : "";

            // The combo's Value is stored, but the narrative uses its display Text. The phrase is
            // appended even when nothing is selected.
            Vcomand.Parameters.Add("TIEMPOEVOLUCION", cmbtiempoevol.Value);
            observacion += " con un tiempo de evolución de " + cmbtiempoevol.Text + ". ";

            string palidez = (chkpalidez.Value != null) ? chkpalidez.Value.ToString().Trim() : "N";
            string sudoracionfria = (chksudoracionfria.Value != null) ? chksudoracionfria.Value.ToString().Trim() : "N";
            string nauseas = (chknauseas.Value != null) ? chknauseas.Value.ToString().Trim() : "N";
            string vomito = (chkvomito.Value != null) ? chkvomito.Value.ToString().Trim() : "N";

            // The neurovegetative lead-in appears only when at least one of the four boxes is "S".
            if (palidez == "S" || sudoracionfria == "S" || nauseas == "S" || vomito == "S")
            {
                observacion += "Presenta también síntomas neurovegetativos de ";
            }
            Vcomand.Parameters.Add("PALIDEZ", palidez);
            observacion += palidez == "S" ? "Palidez, " : "";
            Vcomand.Parameters.Add("SUDORACIONFRIA", sudoracionfria);
            observacion += sudoracionfria == "S" ? "Sudoración Fría, " : "";
            Vcomand.Parameters.Add("NAUSEAS", nauseas);
            observacion += nauseas == "S" ? "Náuseas, " : "";
            Vcomand.Parameters.Add("VOMITO", vomito);
            observacion += vomito == "S" ? "Vómito.  " : "";

            observacion += Environment.NewLine;
            // Irradiation flags follow the same "N"-when-null rule. Each one that is "S" adds its
            // own phrase, and "no irradiation" can appear alongside the places if both are
            // checked.
            string irradiasi = (chkirradiasi.Value != null) ? chkirradiasi.Value.ToString().Trim() : "N";
            string miembrosupizq = (chkmienbsupizq.Value != null) ? chkmienbsupizq.Value.ToString().Trim() : "N";
            string dorso = (chkdorso.Value != null) ? chkdorso.Value.ToString().Trim() : "N";
            string abdomen = (chkabdomen.Value != null) ? chkabdomen.Value.ToString().Trim() : "N";
            string irradiano = (chkirradiano.Value != null) ? chkirradiano.Value.ToString().Trim() : "N";
            string irradiaotro = (chkirradiaotro.Value != null) ? chkirradiaotro.Value.ToString().Trim() : "N";
            Vcomand.Parameters.Add("IRRADIASI", irradiasi);
            observacion += irradiasi == "S" ? "El paciente presenta Irradiación en : " : "";
            Vcomand.Parameters.Add("MIEMBROSUPIZQUIERDO", miembrosupizq);
            observacion += miembrosupizq == "S" ? "Miembro superior izquierdo,  " : "";
            Vcomand.Parameters.Add("DORSO", dorso);
            observacion += dorso == "S" ? "Dorso,  " : "";
            Vcomand.Parameters.Add("ABDOMEN", abdomen);
            observacion += abdomen == "S" ? "Abdomen,  " : "";
            Vcomand.Parameters.Add("IRRADIANO", irradiano);
            observacion += irradiano == "S" ? "El paciente no presenta irradiación ; " : "";
            Vcomand.Parameters.Add("IRRADIAOTRO", irradiaotro);
            observacion += irradiaotro == "S" ? "Otro: " : "";
            // The column receives "NO APLICA" when the free text is empty, while the narrative
            // adds the text only when it is non-empty.
            Vcomand.Parameters.Add("IRRADIAOTROTEXT", txtirradiaotro.Text.Equals("") || txtirradiaotro.Text == null ? "NO APLICA" : txtirradiaotro.Text);
            observacion += !txtirradiaotro.Text.Equals("") && txtirradiaotro.Text != null ? txtirradiaotro.Text +" " : "";

            string disnea = (chkdisnea.Value != null) ? chkdisnea.Value.ToString().Trim() : "N";
            string palpitaciones = (chkpalpitaciones.Value != null) ? chkpalpitaciones.Value.ToString().Trim() : "N";
            string alteraccon = (chkalteracioncon.Value != null) ? chkalteracioncon.Value.ToString().Trim() : "N";
            string otros = (chksintoasociaotro.Value != null) ? chksintoasociaotro.Value.ToString().Trim() : "N";
            // The associated-symptoms lead-in is triggered by free text alone, even when no
            // checkbox is set.
            if (disnea == "S" || palpitaciones == "S" || alteraccon == "S" || otros == "S" || (!txtsintoasociaotro.Text.Equals("") && txtsintoasociaotro.Text != null))
            {
                observacion += "con síntomas asociados a ";
            }
            Vcomand.Parameters.Add("DISNEA", disnea);
            observacion += disnea == "S" ? " Disnea, " : "";
            Vcomand.Parameters.Add("PALPITACIONES", palpitaciones);
            observacion += palpitaciones == "S" ? " Palpitaciones,  " : "";
            Vcomand.Parameters.Add("ALTERACIONCONCIENCIA", alteraccon);
            observacion += alteraccon == "S" ? " Alteración de la conciencia, " : "";
            Vcomand.Parameters.Add("SINTOASOCIAOTRO", otros);
            observacion += otros == "S" ? " Otros: " : "";
            Vcomand.Parameters.Add("SINTOASOCIAOTROTEXT", txtsintoasociaotro.Text.Equals("") || txtsintoasociaotro.Text == null ? "NO APLICA" : txtsintoasociaotro.Text);
            observacion += !txtsintoasociaotro.Text.Equals("") && txtsintoasociaotro.Text != null ? txtsintoasociaotro.Text : "";

            // Thirteen risk-factor flags, each "N" when its control's value is null.
            string clientedta = (hta.Value != null) ? hta.Value.ToString().Trim() : "N";
            string vhvi = (hvi.Value != null) ? hvi.Value.ToString().Trim() : "N";
            string diabetes = (diamellitus.Value != null) ? diamellitus.Value.ToString().Trim() : "N";
            string inglucosa = (intglucosa.Value != null) ? intglucosa.Value.ToString().Trim() : "N";
            string dislipide = (dislipidemia.Value != null) ? dislipidemia.Value.ToString().Trim() : "N";
            string vtabaquismo = (tabaquismo.Value != null) ? tabaquismo.Value.ToString().Trim() : "N";
            string valcohol = (alcohol.Value != null) ? alcohol.Value.ToString().Trim() : "N";
            string vfamiliar = (familiar.Value != null) ? familiar.Value.ToString().Trim() : "N";
            string vcoronario = (coronaco.Value != null) ? coronaco.Value.ToString().Trim() : "N";
            string vsobrepeso = (sobrepeso.Value != null) ? sobrepeso.Value.ToString().Trim() : "N";
            string hiperiruc = (hiperirucemia.Value != null) ? hiperirucemia.Value.ToString().Trim() : "N";
            string vestres = (estres.Value != null) ? estres.Value.ToString().Trim() : "N";
            string vsedentarismo = (sedentarismo.Value != null) ? sedentarismo.Value.ToString().Trim() : "N";

            observacion += Environment.NewLine;
            // The risk-factor lead-in names the patient and appears when any of the thirteen flags
            // is "S" or the antecedents text is filled.
            if (clientedta == "S" || vhvi == "S" || diabetes == "S" || inglucosa == "S" || dislipide == "S" || vtabaquismo == "S" || valcohol == "S" || vfamiliar == "S" || vcoronario == "S" || vsobrepeso == "S" || hiperiruc == "S" ||vestres == "S" || vsedentarismo == "S" 
                || (!hiscardiantecedentes.Text.Equals("") && hiscardiantecedentes.Text!=null))
            {
                observacion += "El paciente " + nombre.Text + " presenta los siguientes antecedentes de riesgo modificables ";
            }
            Vcomand.Parameters.Add("HTA", clientedta);
            observacion += clientedta == "S" ? " HTA, " : "";
            Vcomand.Parameters.Add("HVI", vhvi);
            observacion += vhvi == "S" ? " HVI, " : "";
            Vcomand.Parameters.Add("DIABETES", diabetes);
            observacion += diabetes == "S" ? " Diabetes Mellitus, " : "";
            Vcomand.Parameters.Add("INTOLERAGLUCO", inglucosa);
            observacion += inglucosa == "S" ? " Intolerancia a la Glucosa, " : "";
            Vcomand.Parameters.Add("DISLIPIDEMIA", dislipide);
            observacion += dislipide == "S" ? " Dislipidemia, " : "";
            Vcomand.Parameters.Add("TABAQUISMO", vtabaquismo);
            observacion += vtabaquismo == "S" ? " Tabaquismo, " : "";
            Vcomand.Parameters.Add("ALCOHOL", valcohol);
            observacion += valcohol == "S" ? " Alcohol, " : "";
            Vcomand.Parameters.Add("FAMILIAR", vfamiliar);
            observacion += vfamiliar == "S" ? " Familiar, " : "";
            Vcomand.Parameters.Add("CORONARIO", vcoronario);
            observacion += vcoronario == "S" ? " Coronario Conocido, " : "";
            Vcomand.Parameters.Add("SOBREPESO", vsobrepeso);
            observacion += vsobrepeso == "S" ? " Sobrepeso u Obesidad, " : "";
            Vcomand.Parameters.Add("HIPERIRUCEMIA", hiperiruc);
            observacion += hiperiruc == "S" ? " Hiperuricemia, " : "";
            Vcomand.Parameters.Add("ESTRES", vestres);
            observacion += vestres == "S" ? " Estres, " : "";
            Vcomand.Parameters.Add("SEDENTARISMO", vsedentarismo);
            observacion += vsedentarismo == "S" ? " Sedentarismo. " : "";
            // An empty antecedents text is stored as "NO APLICA" and left out of the narrative.
            Vcomand.Parameters.Add("ANTECEDENTES1", hiscardiantecedentes.Text.Equals("") || hiscardiantecedentes.Text == null ? "NO APLICA" : hiscardiantecedentes.Text);
            observacion += !hiscardiantecedentes.Text.Equals("") && hiscardiantecedentes.Text != null ? "Antecedentes: " + hiscardiantecedentes.Text : "";

            observacion += Environment.NewLine;
            // The physical-exam opener is always added, even when every exam field below is empty.
            observacion += "El éxamen físico arrojó un ";
            // Null combo values become empty strings for the narrative test only. The parameters
            // receive each combo's raw Value, which may be null.
            string estadogen = (cmbestadogeneral.Value != null) ? cmbestadogeneral.Value.ToString().Trim() : "";
            string examenCardiaco = (cmbexamencardiaco.Value != null) ? cmbexamencardiaco.Value.ToString().Trim() : "";
            string examenGeneral = (cmbexamengeneral.Value != null) ? cmbexamengeneral.Value.ToString().Trim() : "";
            Vcomand.Parameters.Add("ESTADOGENERAL", cmbestadogeneral.Value);
            observacion += estadogen != "" ? "Estado General " + cmbestadogeneral.Text + ", " : "";
            Vcomand.Parameters.Add("EXAMENCARDIACO", cmbexamencardiaco.Value);
            observacion += examenCardiaco != "" ? " Exámen Cardíaco con " + cmbexamencardiaco.Text + ", " : "";
            Vcomand.Parameters.Add("EXAMENGENERAL", cmbexamengeneral.Value);
            observacion += examenGeneral != "" ? "y un Exámen General " + cmbexamengeneral.Text + ". " : "";
            // Measurements are passed as raw text, and each narrative part appears only when its
            // text is non-empty. For example, Talla 170 and Peso 70 give ", estado físico con los
            // siguientes datos Talla: 170, Peso: 70, ".
            Vcomand.Parameters.Add("EXAMENFIS", exfisico.Text);
            observacion += exfisico.Text != "" ? "Observaciones al Exámen Físico: " + exfisico.Text : "";
            Vcomand.Parameters.Add("TALLA", talla.Text);
            observacion += talla.Text != "" ? ", estado físico con los siguientes datos Talla: " + talla.Text + ", " : "";
            Vcomand.Parameters.Add("PESO", peso.Text);
            observacion += peso.Text != "" ? "Peso: " + peso.Text + ", " : "";
            Vcomand.Parameters.Add("isc", indsupcorporal.Text);
            observacion += indsupcorporal.Text != "" ? "Índice Superficie Corporal: " + indsupcorporal.Text + ", " : "";
            Vcomand.Parameters.Add("imc", indmascorporal.Text);
            observacion += indmascorporal.Text != "" ? "Índice Masa Corporal: " + indmascorporal.Text + ", " : "";
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            observacion += frecardiaca.Text != "" ? "Frecuencia Cardíaca: " + frecardiaca.Text + ", " : "";
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            observacion += frecrespiratoria.Text != "" ? "Frecuencia Respiratoria: " + frecrespiratoria.Text + ", " : "";
            Vcomand.Parameters.Add("PERABDOMINAL", perabdominal.Text);
            observacion += perabdominal.Text != "" ? "Perímetro Abdominal: " + perabdominal.Text + ", " : "";
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            observacion += temperatura.Text != "" ? "Temperatura ºC: " + temperatura.Text + ", " : "";
            Vcomand.Parameters.Add("tensistolica", presarsistolica.Text);
            observacion += presarsistolica.Text != "" ? "Presión Arterial Sistólica MmHg: " + presarsistolica.Text + ", " : "";
            Vcomand.Parameters.Add("tendiastolica", presardiastolica.Text);
            observacion += presardiastolica.Text != "" ? "Presión Arterial Diastólica MmHg: " + presardiastolica.Text + ". " : "";

            observacion += Environment.NewLine;
            // A test's section header is added when any of the five boxes is "S".
            string ecg = (chkecg.Value != null) ? chkecg.Value.ToString().Trim() : "N";
            string ecocardiograma = (chkecocardiograma.Value != null) ? chkecocardiograma.Value.ToString().Trim() : "N";
            string ecostress = (chkecocardiogramaestres.Value != null) ? chkecocardiogramaestres.Value.ToString().Trim() : "N";
            string perfmiocar = (chkperfusionmiocardia.Value != null) ? chkperfusionmiocardia.Value.ToString().Trim() : "N";
            string paraotros = (chkparacliotros.Value != null) ? chkparacliotros.Value.ToString().Trim() : "N";
            if (ecg == "S" || ecocardiograma == "S" || ecostress == "S" || perfmiocar == "S" || paraotros == "S")
            {
                observacion += "En los paraclínicos que se le realizaron se obtuvieron los siguientes resultados: ";
            }
            
            observacion += Environment.NewLine;
            Vcomand.Parameters.Add("ECG", ecg);
            observacion += ecg == "S" ? "ECG: " : "";
            // The date is sent when the field has text and null otherwise. The narrative shows it
            // after "Fecha: " whether or not the box is checked.
            if (fechaecg.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAECG", string.Format("{0:yyyy-MM-dd}", fechaecg.Text));
                observacion += "Fecha: " + fechaecg.Text.ToString();
            }
            else
            {
                Vcomand.Parameters.Add("FECHAECG", null);
            }
            Vcomand.Parameters.Add("RESULTECG", txtresultecg.Text.Equals("") || txtresultecg.Text == null ? "NO APLICA" : txtresultecg.Text);
            // An empty result is stored as "NO APLICA". It appears in the narrative only when it
            // is neither empty nor "NO APLICA".
            observacion += txtresultecg.Text != "" && txtresultecg.Text != "NO APLICA" ? " Resultado: " + txtresultecg.Text + ". " : "";

            observacion += Environment.NewLine;
            Vcomand.Parameters.Add("ECOCARDIOGRAMA", ecocardiograma);
            observacion += ecocardiograma == "S" ? "Ecocardiograma: " : "";
            if (fechaecocardiograma.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAECOCARDIOGRAMA", string.Format("{0:yyyy-MM-dd}", fechaecocardiograma.Text));
                observacion += "Fecha: " + fechaecocardiograma.Text.ToString();
            }
            else
            {
                Vcomand.Parameters.Add("FECHAECOCARDIOGRAMA", null);
            }
            Vcomand.Parameters.Add("RESULTECOCARDIOGRAMA", txtresultecocardiograma.Text.Equals("") || txtresultecocardiograma.Text == null ? "NO APLICA" : txtresultecocardiograma.Text);
            observacion += txtresultecocardiograma.Text != "" && txtresultecocardiograma.Text != "NO APLICA" ? " Resultado: " + txtresultecocardiograma.Text + ". " : "";
           
            // Stress echo and the later tests start a new line only when their box is checked. ECG
            // and echocardiogram always get one.
            if (ecostress=="S")
            {
                observacion += Environment.NewLine;
            }
            Vcomand.Parameters.Add("ECOCARDIOGRAMAESTRES", ecostress);
            observacion += ecostress == "S" ? "Ecocardiograma Estrés: " : "";
            if (fechaecocardiogramaestres.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAECOCARDIOGRAMAESTRES", string.Format("{0:yyyy-MM-dd}", fechaecocardiogramaestres.Text));
                observacion += "Fecha: " + fechaecocardiogramaestres.Text.ToString();
            }
            else
            {
                Vcomand.Parameters.Add("FECHAECOCARDIOGRAMAESTRES", null);
            }
            Vcomand.Parameters.Add("RESULTECOCARDIOGRAMAESTRES", txtresultecocardiogramaestres.Text.Equals("") || txtresultecocardiogramaestres.Text == null ? "NO APLICA" : txtresultecocardiogramaestres.Text);
            observacion += txtresultecocardiogramaestres.Text != "" && txtresultecocardiogramaestres.Text != "NO APLICA" ? " Resultado: " + txtresultecocardiogramaestres.Text + ". " : "";
            if (perfmiocar == "S")
            {
                observacion += Environment.NewLine;
            }
            Vcomand.Parameters.Add("PERFUSIONMIOCARDIA", perfmiocar);
            observacion += perfmiocar == "S" ? "Perfusión Miocárdica: " : "";
            if (fechaperfusionmiocardia.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPERFUSIONMIOCARDIA", string.Format("{0:yyyy-MM-dd}", fechaperfusionmiocardia.Text));
                observacion += "Fecha: " + fechaperfusionmiocardia.Text.ToString();
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPERFUSIONMIOCARDIA", null);
            }
            Vcomand.Parameters.Add("RESULTPERFUSIONMIOCARDIA", txtresultperfusionmiocardia.Text.Equals("") || txtresultperfusionmiocardia.Text == null ? "NO APLICA" : txtresultperfusionmiocardia.Text);
            observacion += txtresultperfusionmiocardia.Text != "" && txtresultperfusionmiocardia.Text != "NO APLICA" ? " Resultado: " + txtresultperfusionmiocardia.Text + ". " : "";

            if (paraotros == "S")
            {
                observacion += Environment.NewLine;
            }
            Vcomand.Parameters.Add("PARACLIOTROS", paraotros);
            observacion += paraotros == "S" ? "Otros: " : "";
            if (fechaparaotros.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPARACLIOTROS", string.Format("{0:yyyy-MM-dd}", fechaparaotros.Text));
                observacion += "Fecha: " + fechaparaotros.Text.ToString();
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPARACLIOTROS", null);
            }
            Vcomand.Parameters.Add("RESULTPARACLIOTROS", txtresultparaotros.Text.Equals("") || txtresultparaotros.Text == null ? "NO APLICA" : txtresultparaotros.Text);
            observacion += txtresultparaotros.Text != "" && txtresultparaotros.Text != "NO APLICA" ? " Resultado: " + txtresultparaotros.Text + ". " : "";

            observacion += Environment.NewLine;
            // Diagnostic impression and conduct store the combo Values, while the narrative uses
            // their Text and appears only when that text is non-empty.
            Vcomand.Parameters.Add("IMPREDIAGNOSTICA", cmbimprediag.Value);
            observacion += cmbimprediag.Text != "" ? "La impresión Diagnóstica indica " + cmbimprediag.Text + " " : "";
            Vcomand.Parameters.Add("CONDUCTA", cmbconducta.Value);
            observacion += cmbconducta.Text != "" ? " y Conducta de " + cmbconducta.Text + "." : "";
            // The generated narrative replaces anything typed in txtobservacion, both in the
            // database and on the form.
            Vcomand.Parameters.Add("OBSERVACION", observacion);
            txtobservacion.Text = observacion;
            // An empty additional observation is stored as "NO APLICA".
            Vcomand.Parameters.Add("OBSERVACIONADICIONAL", TxtObservacionAdicional.Text != "" ? TxtObservacionAdicional.Text : "NO APLICA");
        }

        /// <summary>
        /// Printing needs permission code PS4 or ADMIN. When the variable GHCHKFIRMADIGHC is "S",
        /// the stored firmadig must pass VerifFirmaDigitalHC before printing. With any other value
        /// the check is skipped. Both printing paths call AsignarImpreso, log the print and
        /// redirect to the report page. IMPRESO is one of the inputs to the edit check used by
        /// Page_Load and BtnUpdate_Click.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string vUsuario = (Session["UserId"] != null) ? Session["UserId"].ToString().ToUpper() : "";
            string vPermisoInsert = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuario + "' and d.codigo='PS4'");
            if (Convert.ToInt32(vPermisoInsert) > 0 || vUsuario == "ADMIN")
            {
                //Verifica firma Digital Historia
                string vFirmaDig = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                // The stored signature is read before the method knows whether verification is
                // enabled.
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vFirmaDig) == true)
                    {
                        // The history is marked printed before the redirect. Response.Redirect
                        // ends the request, so nothing after it in this method runs.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // The report page receives the history id together with the master,
                        // patient and contract values this page was opened with.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    // Without signature checking, the history is marked printed and redirected
                    // unconditionally.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                //Fin Verifica firma Digital Historia
            }
            else
            {
                // Shown when the PS4 test fails; nothing is marked and no redirect happens.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }
        }
    }
}
