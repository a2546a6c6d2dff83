/*
 * Code-behind for a cardiology evolution note in the clinical history, working in one of two modes
 * set by the "histoid" query value: "N" prepares a new note, and a numeric id shows a saved one.
 * Page_PreInit reads the query ids into fields and picks the master page. Page_Load then connects
 * the Firebird data sources and, for a new note, prefills the header and rich-text boxes from the
 * patient record and the patient's latest evolution record. Save, update and copy each run in
 * their own transaction and fill parameters on one command, first with CrudCommandMaster (header)
 * and then with CrudCommandDetalle (evolution detail). The two DevExpress grids copy edit-form
 * values into the row being saved, and their select events stamp the date and hour on rows that
 * lack them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ClassLibraryZALTEMEX;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Specialized;
using System.Globalization;
using DevExpress.Web;
using System.Web.UI.WebControls.Expressions;


namespace SelveTo.ReporteEpicriTotal
{
    public partial class WFEvolucion : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the NewValues dictionary of the GridDiagExamenes row being inserted or updated, so
        /// ProcessItem can write editor values into it; the row event handlers assign it before
        /// PopulateNewValues runs.
        /// </summary>
        private OrderedDictionary newValues;
        /// <summary>
        /// Plays the same role as newValues, but for GridExamenes; ProcessItem2 writes into it.
        /// </summary>
        private OrderedDictionary newValues2;
        /// <summary>
        /// History-type id taken from the "vtipohc" query value; it feeds the route check, the
        /// lookup of the newly inserted id, and signature generation.
        /// </summary>
        string vTipohistoId = "";
        /// <summary>
        /// Patient id from the "getid" query value; IdNumerico admits only digit strings, and the
        /// value is concatenated into many SQL texts below.
        /// </summary>
        private string vIdPaciente;
        private string vprofid;
        /// <summary>
        /// History id: "N" marks a note not yet saved, any other value is digits. After an insert
        /// or copy it is replaced by the new HISTORIAID.
        /// </summary>
        private string VHistoriaid;
        /// <summary>
        /// Contract id; it starts from the "contaid" query value, is overwritten by the stored
        /// note's CONTAID when viewing, and for a new note falls back to the patient's current or
        /// first current contract.
        /// </summary>
        private string vContaid;
        /// <summary>
        /// Appointment id from "citaid"; it is only handed to the master page on postback.
        /// </summary>
        private string vCitaid;
        /// <summary>
        /// RIPCID read from the stored note; it is null when the column is empty.
        /// </summary>
        private string rip;
        /// <summary>
        /// ripcid of the last of today's RIP rows for this patient and professional, set at the end
        /// of the new-note setup.
        /// </summary>
        private String Vripid;
        /// <summary>
        /// Request URL, rewritten with the new history id after a save.
        /// </summary>
        string url;
        /// <summary>
        /// The "master" query value: "1" selects Edita.Master, any other value Main.Master; null
        /// when absent, in which case Page_Load skips all data setup.
        /// </summary>
        string vmaster;
        /// <summary>
        /// DMA code saved with the note: "1" for years, "2" for months, "3" for days, derived from
        /// the age-unit label; empty when the label holds none of those words.
        /// </summary>
        string vdma = "";
        /// <summary>
        /// Working date. Page_Load sets it to the current date and time and later to today's date,
        /// and CrudCommandMaster sets it to today's date so the insert and the id lookup agree.
        /// </summary>
        DateTime vfecha;
        /// <summary>
        /// Time of the insert, set in CrudCommandMaster; the id lookup matches it formatted as
        /// HH:mm.
        /// </summary>
        DateTime vhora;
        /// <summary>
        /// Age-unit text; Page_Load overwrites it from the tipoedad label before mapping it to
        /// vdma.
        /// </summary>
        string vtipedad = "Años";
        /// <summary>
        /// RIPCID parsed to int when a saved note has one; stays 0 otherwise.
        /// </summary>
        int vRipUpdate;

        /// <summary>
        /// Set true only by GridDiagExamenes_RowInserting in the current request, so the
        /// data-source select that follows appends the new row to the opinion text once; Page_Load
        /// resets it at the start of every request.
        /// </summary>
        private bool vInsertgrid;
        /// <summary>
        /// Runs before the master page and controls are built, the only point where MasterPageFile
        /// may be assigned. Fields do not survive between requests, so every postback rereads the
        /// query values here before any handler uses them.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (Session["IdUsu"] != null)
            {
                // Applies the per-user DevExpress theme stored under "TEMA" plus the user id.
                DevExpress.Web.ASPxWebControl.GlobalTheme = TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]);
            }
            // Without a "master" query value none of the ids are read, and the fields stay null
            // for the whole request.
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
                // IdNumerico raises HTTP 400 for anything but a digit string; null and empty
                // values pass through unchanged.
                this.vTipohistoId = IdNumerico(Request.QueryString["vtipohc"]);
                string histoid = Request.QueryString["histoid"];
                // "N" is let through as the new-note marker. For example, histoid=N stays "N",
                // histoid=123 stays "123", and histoid=12a raises 400.
                this.VHistoriaid = histoid == "N" ? histoid : IdNumerico(histoid);

                if (Request.QueryString["getid"] != null)
                {
                    this.vIdPaciente = IdNumerico(Request.QueryString["getid"]);
                }
                // The contract and appointment ids are kept only when non-empty, so an empty query
                // value leaves the field null.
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
        /// Returns the value unchanged when it is null, empty, or only ASCII digits that fit a
        /// long. NumberStyles.None rejects signs, spaces, decimal points and group separators, so
        /// "-5", " 5" and "5.0" all raise HTTP 400. A digit string beyond the long range (more than
        /// 19 digits) also fails TryParse and raises 400.
        /// </summary>
        private static string IdNumerico(string valor)
        {
            long numero;
            if (!string.IsNullOrEmpty(valor) && !long.TryParse(valor, NumberStyles.None, CultureInfo.InvariantCulture, out numero))
            {
                throw new HttpException(400, "Parámetro no válido.");
            }
            return valor;
        }

        /// <summary>
        /// Builds the page for both modes. On first load it checks the session and the access
        /// route; on postback it pushes the ids to the master page. When "master" is present it
        /// then sets up the data sources. A saved note gets its stored values and returns early,
        /// and a new note gets its header and rich-text prefill from the patient.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request; only a RowInserting event later in this same request turns
            // it back on.
            this.vInsertgrid = false;

            if (!IsPostBack)
            {
                // Session and route checks run only on the first GET, using the patient and
                // history-type ids read in Page_PreInit.
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Historia Cardiología Evolución";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // The cast must match the master chosen in Page_PreInit, Edita for "1" and
                // MainMaster otherwise, or it throws InvalidCastException.
                if (vmaster != "1")
                {
                    MainMaster mp1 = (MainMaster)this.Master;
                    mp1.IDusuario = vIdPaciente;
                    mp1.Contratoid = vContaid;
                    mp1.IDCita = vCitaid;
                }
                else
                {
                    Edita mp1 = (Edita)this.Master;
                    mp1.IDusuario = vIdPaciente;
                    mp1.Contratoid = vContaid;
                    mp1.IDCita = vCitaid;
                }
            }



            // All data setup depends on the "master" query value; without it no data source gets a
            // connection string.
            if (vmaster != null)
            {
                // Session["TNSBD_Conexion"] must be set; if it is missing, ToString on null throws
                // NullReferenceException.
                FBDataHCExa2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataHCExa2.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";

                FBDataHCExa.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCExa.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataHCExa.SelectCommand = "SELECT EXAID , CODIGO, DESCRIPCION FROM EXAMENES";

                FBDataHCDiag.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataHCDiag.ProviderName = "FirebirdSql.Data.FirebirdClient";
                // DIAGID is aliased as DIAGNOSTICOID here, the name this data source exposes for
                // the diagnosis id.
                FBDataHCDiag.SelectCommand = "SELECT DIAGID DIAGNOSTICOID , CODIGO, DESCRIPCION FROM DIAGNOSTICO";

                FBDataSource4.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource4.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataExamenes.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataExamenes.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataDiagExamenes.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataDiagExamenes.ProviderName = "FirebirdSql.Data.FirebirdClient";

                // This source builds its own connection string from the server, database path and
                // password kept in session, with pooling enabled.
                FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString()
                    + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString()
                    + "; pooling='true'";
                FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                // The company NOMBRE is exposed under the alias SEDEATENCION.
                FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";


                // Saved-note branch: any histoid other than "N" takes it, including null when the
                // query value is missing.
                if (VHistoriaid != "N")
                {
                    BTGuardar.Visible = false;
                    this.BtnImprimir.Visible = true;
                    this.BtnCopiar.Visible = true;
                    // Comma joins tie the note to PROFESIONAL and HCINIEVOLUCION, so a note
                    // without an evolution row or a matching professional returns no row. Dates
                    // come out zero-padded as dd/mm/yyyy, DMA becomes Dias, Meses or Años, and the
                    // fall-risk score becomes a band: null or 0 is no risk, 1 low, 2 to 4 medium,
                    // above 4 high. For example, 3 gives "3 - Riesgo Medio".
                    FBDataSource1.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,S.DESCRIPCION,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID,H.RIPCID, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO,HE.DIAGID,HE.DIAGID1,HE.DIAGID2,HE.DIAGID3,HE.CH,HE.LEUCOS,HE.HB,HE.PLAQUETAS,HE.PT,HE.INR,HE.PTT,HE.PCR,HE.GLICEMIAB,HE.GLICEMIAP,HE.HBGLUCO,HE.COLESTEROL,HE.HDL,HE.LDL,HE.TG,HE.ACIDO,HE.NU,HE.CREATININA,HE.SODIO,HE.POTASIO,HE.TGO,HE.TGP,HE.GGT,HE.BILIRRUBINA,HE.PROTEINAS,HE.ALBUMINA,HE.GLOBULINA,HE.TROPONINA,HE.CK,HE.CKMB,HE.CHAGAS,HE.TSH,HE.T4,HE.PROSTATICO,HE.PEPTIDO,HE.ANA,HE.PARORINA,HE.VDRL,HE.RA,HE.DCREATININA,HE.PROTEINURIA,HE.COPROLOGICO,HE.OTROSPARAC,HE.HIV,HE.EVOLUCION,HE.OPINION ,HE.NDIAGNOSTICO,HE.NTRATAMIENTO,HE.PROBLEMAS,HE.PARACLINICOS ,he.talla,he.peso,he.temperatura,he.freccardiaca,he.frecresp,he.chads2,he.framingham,he.perabdominal,he.imc,he.isc,he.examenfis,he.tensistolica,he.tendiastolica,H.PROFADIC ,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID) LEFT JOIN SERVICIO S ON(R.SERVICIOID=S.SERVICIOID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) ,PROFESIONAL P,HCINIEVOLUCION HE  where H.HISTORIAID=HE.HISTORIAID AND H.PROFID=P.PROFID  AND H.HISTORIAID=" + VHistoriaid + "";

                    // Controls are filled only on first load, so on postback the user's edits held
                    // in the controls are kept.
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();

                        // The same SELECT is run directly to read the rich-text columns; the loop
                        // assigns per row, so if several rows came back the last one would win.
                        DataTable dttabla = TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                        for (int i = 0; dttabla.Rows.Count > i; i++)
                        {
                            impdiagnostica.Html = dttabla.Rows[i]["NDIAGNOSTICO"].ToString();
                            tratamiento.Html = dttabla.Rows[i]["NTRATAMIENTO"].ToString();
                            Problemas.Html = dttabla.Rows[i]["PROBLEMAS"].ToString();
                            paraotros.Html = dttabla.Rows[i]["OTROSPARAC"].ToString();
                            opinion.Html = dttabla.Rows[i]["OPINION"].ToString();
                            evolucion.Html = dttabla.Rows[i]["EVOLUCION"].ToString();
                            exfisico.Html = dttabla.Rows[i]["EXAMENFIS"].ToString();
                            vContaid = dttabla.Rows[i]["CONTAID"].ToString();
                            if (dttabla.Rows[i]["RIPCID"].ToString() == "")
                            {
                                rip = null;
                            }
                            else
                            {
                                rip = dttabla.Rows[i]["RIPCID"].ToString();
                                // A stored RIPCID is also kept as an int; Convert.ToInt32 throws
                                // on text outside the int range.
                                vRipUpdate = Convert.ToInt32(rip);
                            }

                            // When the stored note has no contract, the label falls back to the
                            // description of the patient's current contract, then to the name of
                            // the first current contract, and otherwise to empty.
                            if (dttabla.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string idcontratovig = Global_asax.getIDContratoVigente(vIdPaciente);
                                string idcontratoprimervig;
                                if (idcontratovig != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(idcontratovig);
                                }
                                else
                                {
                                    idcontratoprimervig = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (idcontratoprimervig != "")
                                    {
                                        lbContrato.Text = idcontratoprimervig;

                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }

                                }
                            }

                            // When the stored city is empty, the label shows the name of the
                            // patient's municipality, or empty if there is none.
                            if (dttabla.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string ciudadpaciente = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (ciudadpaciente != "")
                                {
                                    ciudad.Text = ciudadpaciente;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // An empty FECANULADO means the note is not annulled; otherwise a
                            // banner shows the annulment date.
                            if (dttabla.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + dttabla.Rows[i]["FECANULADO"].ToString();
                            }

                            // Global_asax decides from the note's stored date text and printed
                            // flag whether the Update button appears.
                            BTUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dttabla.Rows[i]["FECHA"].ToString(), dttabla.Rows[i]["IMPRESO"].ToString());


                        }


                    }


                    // This branch hides Save on every request. Both grids are bound to rows of
                    // this history; RESULTADOSGRID keeps only the first 50 characters of a result
                    // (an 80-character result shows 50), and the date column reads MES/ANO with
                    // "-" for a missing part, such as "3/-".
                    BTGuardar.Visible = false;
                    FBDataDiagExamenes.SelectCommand = "SELECT H.HCDIAGEXAID,H.DIAGNOSTICOID,H.EXAID,coalesce(H.MES,'-')||'/'||coalesce(H.ANO,'-') FECHA,H.HORA,H.MES,H.ANO,iif(H.CONTROLADO='S','SI','NO') CONTROLADO,H.RESULTADOS,iif(char_length(H.RESULTADOS) > 50, substring(H.RESULTADOS from 1 for 50),H.RESULTADOS) RESULTADOSGRID,D.DESCRIPCION NOMDIAGNOSTICO,E.DESCRIPCION NOMEXAMEN FROM HCDIAGEXAMENES H INNER JOIN DIAGNOSTICO D ON(H.DIAGNOSTICOID= D.DIAGID) INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID) WHERE HISTORIAID=" + VHistoriaid + "";
                    GridDiagExamenes.DataBind();
                    FBDataExamenes.SelectCommand = "SELECT H.HCEXAID,H.EXAID,coalesce(H.MES,'-')||'/'||coalesce(H.ANO,'-') FECHA,H.HORA,H.MES,H.ANO,H.RESULTADOS,iif(char_length(H.RESULTADOS) > 50, substring(H.RESULTADOS from 1 for 50),H.RESULTADOS) RESULTADOSGRID,E.DESCRIPCION NOMEXAMEN FROM HCEXAMENES H INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID) WHERE HISTORIAID=" + VHistoriaid + "";
                    GridExamenes.DataBind();
                    // Ends the saved-note path, so none of the new-note setup below runs for it.
                    return;
                }

                // New-note mode: only Save is shown, and print and copy stay hidden until there is
                // an id.
                BTUpdate.Visible = false;
                BTGuardar.Visible = true;
                this.BtnImprimir.Visible = false;
                this.BtnCopiar.Visible = false;

                anulada.ClientVisible = false;

                vfecha = System.DateTime.Now;
                // The attention date is shown with the "F" full date/time pattern of the current
                // culture.
                fecatencion.Text = vfecha.ToString("F");
                // The attending professional comes from the per-user variable "GHPROFDEF" plus the
                // user id, and its name from PROFESIONAL.
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                this.Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                // Session["NomPuestoAtencion"] must be set, or ToString throws.
                this.sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                // Both grids stay hidden until the note is saved, since their rows need a history
                // id.
                GridDiagExamenes.Visible = false;
                GridExamenes.Visible = false;



                // The companion data is cached under "Responsable" plus the patient id and read as
                // name, phone and relationship; a non-empty list with fewer than three entries
                // throws ArgumentOutOfRangeException.
                ArrayList vResponsable = (ArrayList)Cache["Responsable" + vIdPaciente];
                if (vResponsable != null && vResponsable.Count > 0)
                {
                    Lbacompanante.Text = (string)vResponsable[0];
                    lbTelacompanante.Text = (string)vResponsable[1];
                    lbParentesco.Text = (string)vResponsable[2];
                }

                // A contract from the query string wins; otherwise the same fallback chain as in
                // the saved-note branch applies.
                if (vContaid != null && vContaid != "")
                {
                    lbContrato.Text = Global_asax.DescripContrato(vContaid);
                }
                else
                {
                    string idcontratovig = Global_asax.getIDContratoVigente(vIdPaciente);
                    string idcontratoprimervig;
                    if (idcontratovig != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(idcontratovig);
                    }
                    else
                    {

                        idcontratoprimervig = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                        if (idcontratoprimervig != "")
                        {
                            lbContrato.Text = idcontratoprimervig;

                        }
                        else
                        {
                            lbContrato.Text = "";
                        }

                    }

                }


                String vidini = "";
                String vselecciini = "";
                String vseleccinitabla = "";
                String vseleccinivar = "";

                // Highest HCINIEVOLUCIONID across all of this patient's histories, which is the
                // prior evolution record used for the prefill; empty when the patient has none.
                vidini = TNSBD.ZALTEMEX_QValor("SELECT MAX(HC.HCINIEVOLUCIONID) FROM HISTOCLINICA H INNER JOIN HCINIEVOLUCION HC ON H.HISTORIAID=HC.HISTORIAID WHERE H.USUAHOSID=" + vIdPaciente);
                // The three fragments are spliced into the patient SELECT as extra columns, an
                // extra FROM table and an extra WHERE condition. When a prior record exists its
                // vitals and labs come along; otherwise only EXAMENFIS is added, as 'NO APLICA '.
                if (vidini != "")
                {
                    vseleccinitabla = ", AD.EXAMENFIS, AD.PESO, AD.TALLA, AD.ISC, AD.IMC, AD.PERABDOMINAL, AD.FRECCARDIACA, AD.FRECRESP, AD.TEMPERATURA, AD.TENSISTOLICA, AD.TENDIASTOLICA, AD.PARACLINICOS, AD.CH, AD.LEUCOS, AD.HB, AD.PLAQUETAS, AD.PT, AD.PCR, AD.INR, " +
                                      "AD.PTT, AD.GLICEMIAB, AD.GLICEMIAP, AD.HBGLUCO, AD.COLESTEROL, AD.HDL, AD.LDL, AD.TG, AD.ACIDO, AD.NU, AD.CREATININA, AD.SODIO, AD.POTASIO, " +
                                      "AD.TGO, AD.TGP, AD.GGT, AD.BILIRRUBINA, AD.PROTEINAS, AD.ALBUMINA, AD.GLOBULINA, AD.TROPONINA, AD.CK, AD.CKMB, AD.CHAGAS, AD.TSH, AD.T4, " +
                                      "AD.PROSTATICO, AD.PEPTIDO, AD.HIV, AD.ANA, AD.PARORINA, AD.VDRL, AD.RA, AD.COPROLOGICO, AD.DCREATININA, AD.PROTEINURIA, AD.NTRATAMIENTO ";
                    vselecciini = ", HCINIEVOLUCION AD ";
                    vseleccinivar = " AND AD.HCINIEVOLUCIONID=" + vidini;
                }
                else
                {
                    vseleccinitabla = ", 'NO APLICA ' EXAMENFIS ";
                    vselecciini = " ";
                    vseleccinivar = " ";
                }


                string HDIAGNOS = "";
                String vselecdiag = "";
                // On the patient's newest history (ORDER BY HISTORIAID DESC, FIRST 1), this picks
                // the first non-null diagnosis from the evolution, arteriography, vena-cava filter
                // and pacemaker detail tables, in that order, then from the header itself.
                HDIAGNOS = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID "
                                            + "  FROM HISTOCLINICA H "
                                            + "  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID "
                                            + "  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID "
                                            + "  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID "
                                            + "  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID "
                                            + "  WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");

                // A found diagnosis id is placed into the SELECT as a literal DIAGID column; when
                // none is found the column is left out.
                if (HDIAGNOS != "")
                {
                    vselecdiag = " , " + HDIAGNOS + " DIAGID ";
                }


                // Builds the new note's header row from USUAHOSP and computes age in SQL. If born
                // the previous year in month 3 and now in month 5, the age is 1 'Año'. If born in
                // month 3 of last year and now month 2, day 4 against birth day 10, the age is
                // 12-(3-2)-1 = 10 'Meses'. Within the same month the age is the day difference in
                // 'Dias'. If born month 4 day 25 and now month 5 day 3, the age is 30-25+3 = 8
                // 'Dias'.
                FBDataSource1.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  " +
                    " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                    " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "     IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                    "    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), " +
                    "    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                    "     IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "     IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), " +
                    "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " +
                    "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                    "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ), "+
                    "     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, " +

                    "     IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "        'Dias', " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "        'Meses', " +
                    "     IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                    "        'Meses', " +
                    "        'Dias'))), " +

                    "     IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "     IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "        'Año', " +
                    "        'Meses'), " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "        'Meses', " +
                    "        'Meses')), " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "     IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                    "        'Años', " +
                    "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                    "        'Años', " +
                    "        'Años')), " +
                    "        'Años')) " +
                    "     ) TIPOEDAD " +

                    " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) " +
                    " ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) " +
                    " ||'/'|| EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +

                    " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +

                    "  'NO APLICA' EVOLUCION, " +

                    "  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
                    "  iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                    "  iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                    "  iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +

                    " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  " +
                    "  , m.nombre CIUDAD, '" + lbContrato.Text + "' CONTRATO, '" +
                    sedatencion.Text + "' SEDEATENCION " + vselecdiag + "" +
                    ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  " +
                      " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  " +
                      " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " + vseleccinitabla + "" +
                      " FROM USUAHOSP U  left join municipio m on(m.munid=u.munid) " + vselecciini + " WHERE U.USUAHOSID='" + vIdPaciente + "'" + vseleccinivar + "";



                // Prefill happens only on first load, so on postback the text the user typed is
                // what gets saved.
                if (!IsPostBack)
                {
                    GVHistoclinica.DataBind();
                    // Without a prior evolution record, diagnosis, treatment and other paraclinics
                    // start as 'NO APLICA'.
                    if (string.IsNullOrEmpty(vidini))
                    {
                        impdiagnostica.Html = "NO APLICA";
                        tratamiento.Html = "NO APLICA";
                        paraotros.Html = "NO APLICA";
                    }
                    else
                    {
                        //SE SACA DIAGNOSTICO DE HCINIEVOLUCION
                        string vmeddiag =TNSBD.ZALTEMEX_Lockup(vidini, "HCINIEVOLUCION", "HCINIEVOLUCIONID", "NDIAGNOSTICO");
                        // The diagnosis prefill starts with the prior record's NDIAGNOSTICO
                        // followed by two line breaks, when it is not empty.
                        string diagMedico = "";
                        if (!string.IsNullOrEmpty(vmeddiag))
                        {
                            diagMedico = vmeddiag + "<br><br>";
                        }

                        //IMPRIME DIAGNOSTICO
                        string vibdhc = TNSBD.ZALTEMEX_Lockup(vidini, "HCINIEVOLUCION", "HCINIEVOLUCIONID", "HISTORIAID");
                        DataTable CDiagProga = TNSBD.ZALTEMEX_QTConsulta("SELECT COALESCE(H.MES, '-') || '/' || COALESCE(H.ANO, '-') FECHA,  IIF(H.CONTROLADO = 'S', 'SI', 'NO') CONTROLADO, H.RESULTADOS, D.DESCRIPCION NOMDIAGNOSTICO, E.DESCRIPCION NOMEXAMEN  FROM HCDIAGEXAMENES H INNER JOIN DIAGNOSTICO D ON(H.DIAGNOSTICOID= D.DIAGID)  INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID)  WHERE H.HISTORIAID = " + vibdhc);
                        if (CDiagProga != null)
                        {
                            for (int i = 0; i < CDiagProga.Rows.Count; i++)
                            {
                                                                                                                        
                                // Each row becomes one numbered 12pt span, for example "1.
                                // DIAGNOSTICO: name, FECHA: 3/-, CONTROLADO: SI, EXAMEN: name,
                                // RESULTADO: text".
                                diagMedico = diagMedico + "<span style=\"font-size: 12pt;\"> " + Convert.ToString(i + 1) + ". DIAGNOSTICO: " + CDiagProga.Rows[i]["NOMDIAGNOSTICO"].ToString() + ", FECHA: " 
                                    + CDiagProga.Rows[i]["FECHA"].ToString() + ", CONTROLADO: " + CDiagProga.Rows[i]["CONTROLADO"].ToString() + ", EXAMEN: " + CDiagProga.Rows[i]["NOMEXAMEN"].ToString() + ", RESULTADO: "
                                    + CDiagProga.Rows[i]["RESULTADOS"].ToString()+"</span> <br>";
                            }
                        }                                           
                                                
                        

                        impdiagnostica.Html = diagMedico;
                        paraotros.Html = TNSBD.ZALTEMEX_Lockup(vidini, "HCINIEVOLUCION", "HCINIEVOLUCIONID", "OTROSPARAC");
                        tratamiento.Html = TNSBD.ZALTEMEX_Lockup(vidini, "HCINIEVOLUCION", "HCINIEVOLUCIONID", "NTRATAMIENTO");

                    }
                    // These four boxes start as 'NO APLICA' on every new note, with or without a
                    // prior record.
                    Problemas.Html = "NO APLICA";
                    opinion.Html = "NO APLICA";
                    evolucion.Html = "NO APLICA";
                    exfisico.Html = "NO APLICA";
                }


                // Before saving, an empty contract id falls back to the patient's current contract
                // id and then to the first current contract id, so the insert can store one.
                if (vContaid == null || vContaid == "")
                {
                    string idcontvig = Global_asax.getIDContratoVigente(vIdPaciente);
                    if (idcontvig != "")
                    {
                        vContaid = idcontvig;
                    }
                    else
                    {
                        vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                    }
                }

                // The entity comes from the patient and contract; if that is empty, it comes from
                // the entity linked on USUAHOSP.
                string entidapaciente = Global_asax.getEntidad(vIdPaciente, vContaid);
                if (entidapaciente != "")
                {
                    entidad.Text = entidapaciente;
                }
                else
                {
                    entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                }


                // Page_Load runs again on the Save postback before the click handler, so this
                // mapping is what CrudCommandMaster stores. "Año" (from the one-year case) and
                // "Años" both give "1"; any other text leaves vdma empty.
                vtipedad = tipoedad.Text.Trim();

                if (vtipedad == "Años") { vdma = "1"; }
                if (vtipedad == "Año") { vdma = "1"; }
                if (vtipedad == "Meses") { vdma = "2"; }
                if (vtipedad == "Dias") { vdma = "3"; }

                // vfecha is reset to today's date without a time part, for the RIP query in
                // MM/dd/yyyy form.
                vfecha = System.DateTime.Today;

                // Today's consultations of this patient by the current professional, ordered by
                // fecharip. The loop leaves the label and Vripid on the last row; with no rows
                // both stay unchanged.
                DataTable drips = TNSBD.ZALTEMEX_QTConsulta(" " +
                    "SELECT r.ripcid,r.codigo CODIGOR, s.descripcion descripcion, " +
                    "(Select codigo from diagnostico d where r.diagp=d.diagid) coddiag, " +
                    "(Select descripcion from diagnostico d where r.diagp=d.diagid) diagnostico " +
                    "FROM ripconsul r, servicio s, usuahosp u   WHERE u.usuahosid ='" + vIdPaciente + "'" +
                    " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid  " +
                    "AND r.fechacon = '" + vfecha.ToString("MM/dd/yyyy") + "' AND R.PROFID=" + vprofid + " Order by r.fecharip");
                for (int i = 0; drips.Rows.Count > i; i++)
                {
                    Ripconsulta.Text = drips.Rows[i]["DESCRIPCION"].ToString();
                    Vripid = drips.Rows[i]["ripcid"].ToString();
                }
            }

        }
        /// <summary>
        /// Inserts a new note for users holding PS2, or ADMIN. In one transaction it inserts the
        /// header, looks up the new HISTORIAID by type, patient, date and minute, and inserts the
        /// evolution detail under that id. After commit it generates the digital signature, logs,
        /// and redirects to the same URL carrying the new id.
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            string sql = "";
            string sqlc = "";
            string consulta = "";
            string usuario = (Session["UserId"] != null)
                ? Session["UserId"].ToString().ToUpper() : "";
            // Permission is the count of PS2 rows for the upper-cased session user name, with
            // single quotes doubled inside the literal; an absent session user yields an empty
            // name.
            int permiso = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS2'"));
            if (permiso > 0 || usuario== "ADMIN")
            {
                FbConnection objFB = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                objFB.Open();
                // Both inserts share this transaction, so a failure in either rolls both back.
                FbTransaction myTrans = objFB.BeginTransaction();
                try
                {
                    sql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,"
                        + "TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,"
                        + "TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)VALUES"
                        + "(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,"
                        + "@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,"
                        + "@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                    using (FbCommand cmdDat2 = new FbCommand())
                    {
                        cmdDat2.Connection = objFB;
                        cmdDat2.Transaction = myTrans;
                        // CrudCommandMaster also sets vfecha and vhora, which the lookup query
                        // below formats, so it has to run before that query is built.
                        CrudCommandMaster(cmdDat2);
                        cmdDat2.CommandText = sql;
                        cmdDat2.ExecuteNonQuery();

                        // max(historiaid) picks the newest match when several notes of this type
                        // for the patient share the same date and minute.
                        consulta = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + vTipohistoId + " and usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                        cmdDat2.CommandText = consulta;
                        FbDataReader objFDReader = cmdDat2.ExecuteReader();
                        if (objFDReader.HasRows)
                        {
                            if (objFDReader.Read())
                            {
                                // When no row matches, VHistoriaid keeps its previous value.
                                VHistoriaid = objFDReader["histoid"].ToString();
                            }
                        }


                        sqlc = "insert into hcinievolucion (historiaid,tensistolica,tendiastolica,diagid,diagid1,diagid2,diagid3,imc,isc,ch,leucos,hb,plaquetas,pt,inr, "
                                   + "ptt,pcr,glicemiab,glicemiap,hbgluco,colesterol,hdl,ldl,tg,acido,nu,creatinina,sodio,potasio,tgo,tgp,ggt,bilirrubina,proteinas,"
                                   + "albumina,globulina,troponina,ck,ckmb,chagas,tsh,t4,prostatico,peptido,ana,parorina,vdrl,ra,dcreatinina,proteinuria,coprologico,otrosparac,"
                                   + "hiv,examenfis,opinion,evolucion,ndiagnostico,ntratamiento,problemas,paraclinicos,talla,peso,temperatura,freccardiaca,frecresp,"
                                   + "chads2,framingham,perabdominal)values "
                                   + "(@HISTORIAID,@tensistolica,@tendiastolica,@diagid,@diagid1,@diagid2,@diagid3,@imc,@isc,@ch,@leucos,@hb,@plaquetas,@pt,@inr,"
                                   + "@ptt,@pcr,@glicemiab,@glicemiap,@hbgluco,@colesterol,@hdl,@ldl,@tg,@acido,@nu,@creatinina,@sodio,@potasio,@tgo,@tgp,@ggt,"
                                   + "@bilirrubina,@proteinas,@albumina,@globulina,@troponina,@ck,@ckmb,@chagas,@tsh,@t4,@prostatico,@peptido,@ana,@parorina,@vdrl,@ra,"
                                   + "@dcreatinina,@proteinuria,@coprologico,@otrosparac,@hiv,@examenfis,@opinion,@evolucion,@ndiagnostico,@ntratamiento,@problemas,"
                                   + "@paraclinicos,@talla,@peso,@temperatura,@freccardiaca,@frecresp,@chads2,@framingham,@perabdominal)";
                        // Parameters are cleared and replaced by the detail set, which uses the
                        // VHistoriaid just read.
                        CrudCommandDetalle(cmdDat2);
                        cmdDat2.CommandText = sqlc;
                        cmdDat2.ExecuteNonQuery();
                        cmdDat2.Dispose();
                    }
                    myTrans.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION:" + this.numerodoc.Text);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception Ex)
                {
                    // Rollback undoes both inserts; the full exception is kept in
                    // Session["ErrorTNSBD"] while the user sees a generic alert, and return skips
                    // the redirect.
                    myTrans.Rollback();
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Ex.ToString());
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;

                }
                finally
                {
                    // The transaction and connection are released on every path, including success
                    // before the redirect.
                    myTrans.Dispose();
                    objFB.Close();
                    objFB.Dispose();
                }

                GridDiagExamenes.Visible = true;
                GridExamenes.Visible = true;

                BTUpdate.Visible = true;
                BTGuardar.Visible = false;
                this.BtnImprimir.Visible = true;
                this.BtnCopiar.Visible = false;
                // String.Replace changes every "=N" in the URL, for example "histoid=N&master=1"
                // becomes "histoid=57&master=1".
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
                return;
            }
            // Reached only when the user lacks PS2 and is not ADMIN.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
        }

        /// <summary>
        /// Updates a saved note for PS2 holders or ADMIN, but only while Global_asax allows editing
        /// for the stored date and printed flag. One transaction runs the log statement from
        /// Global_asax.CrearLog, updates PROFADIC and FECHAPS on the header, and rewrites the
        /// evolution detail. The signature is regenerated after commit.
        /// </summary>
        protected void BTUpdate_Click1(object sender, EventArgs e)
        {
            string usuario = (Session["UserId"] != null)
                ? Session["UserId"].ToString().ToUpper() : "";
            int permiso = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS2'"));
            if (permiso > 0 || usuario == "ADMIN")
            {
                // The edit check reads FECHA and IMPRESO from the database, not from what the page
                // shows.
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {
                    string sqlh = "";

                    FbConnection objFB = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    objFB.Open();
                    FbTransaction myTrans = objFB.BeginTransaction();
                    sqlh = "update hcinievolucion set tensistolica = @tensistolica, tendiastolica = @tendiastolica,diagid = @diagid,diagid1 = @diagid1,diagid2 = @diagid2,diagid3 = @diagid3,"
                                    + "imc = @imc,isc = @isc,ch = @ch,leucos = @leucos,hb = @hb,plaquetas = @plaquetas,pt = @pt,inr = @inr,ptt = @ptt,pcr = @pcr,"
                                    + "glicemiab = @glicemiab,glicemiap = @glicemiap,hbgluco = @hbgluco, colesterol = @colesterol,hdl = @hdl,ldl = @ldl,tg = @tg,acido = @acido,"
                                    + "nu = @nu,creatinina = @creatinina,sodio = @sodio,potasio = @potasio,tgo = @tgo,tgp = @tgp,ggt = @ggt,bilirrubina = @bilirrubina,proteinas = @proteinas,"
                                    + "albumina = @albumina,globulina = @globulina,troponina = @troponina,ck = @ck,ckmb = @ckmb,chagas = @chagas,tsh = @tsh,t4 = @t4,prostatico = @prostatico,peptido = @peptido,"
                                    + "ana = @ana,parorina = @parorina,vdrl = @vdrl,ra = @ra,dcreatinina = @dcreatinina,proteinuria = @proteinuria,coprologico = @coprologico,otrosparac = @otrosparac,"
                                    + "hiv = @hiv,examenfis = @examenfis,opinion = @opinion,evolucion = @evolucion,ndiagnostico = @ndiagnostico,ntratamiento = @ntratamiento,problemas = @problemas,"
                                    + "paraclinicos = @paraclinicos,talla = @talla,peso = @peso,temperatura = @temperatura,freccardiaca = @freccardiaca,frecresp = @frecresp,chads2 = @chads2,framingham = @framingham,"
                                    + "perabdominal = @perabdominal where (HISTORIAID = @HISTORIAID)";

                    try
                    {
                        using (FbCommand cmdDat2 = new FbCommand())
                        {
                            cmdDat2.Connection = objFB;
                            cmdDat2.Transaction = myTrans;

                            
                            //SE GENERA LOG
                                cmdDat2.CommandText = Global_asax.CrearLog(VHistoriaid);
                                // The log statement runs first inside the transaction, so it is
                                // rolled back along with the updates on failure.
                                cmdDat2.ExecuteNonQuery();

                            // CrudCommandMaster adds the full header parameter set, but this
                            // UPDATE only references PROFADIC and FECHAPS.
                            CrudCommandMaster(cmdDat2);
                            cmdDat2.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=" + VHistoriaid + "";
                            cmdDat2.ExecuteNonQuery();
                                                        
                            // The detail parameters replace the header ones; the WHERE clause uses
                            // @HISTORIAID, which is the current VHistoriaid.
                            CrudCommandDetalle(cmdDat2);
                            cmdDat2.CommandText = sqlh;
                            cmdDat2.ExecuteNonQuery();
                            cmdDat2.Dispose();
                        }
                        myTrans.Commit();
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                        // Success returns here and the catch returns too, so the printed-note
                        // alert below runs only when editing is refused.
                        return;
                    }
                    catch (Exception Ex)
                    {
                        myTrans.Rollback();
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                        return;

                    }
                    finally
                    {
                        myTrans.Dispose();
                        objFB.Close();
                        objFB.Dispose();
                        // The buttons are set in every outcome, after the connection is closed.
                        BTUpdate.Visible = true;
                        BTGuardar.Visible = false;
                        this.BtnImprimir.Visible = true;
                    }
                }
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                return;
            }
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.') </script>", false);
        }

        /// <summary>
        /// Fills the header parameters from the page controls and the fields. It sets vfecha to
        /// today and vhora to now; callers then use both to find the row just inserted. The birth
        /// date starts at a fixed default, and when the form has one, the database value replaces
        /// it whenever the two texts differ.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {

            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            String fechanacimpaciente = "01/01/1950";
            //se valida si fecha nacimiento esta vacia, se toma de la bd
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                // Convert.ToDateTime parses with the current culture; unparseable text throws
                // FormatException, which in save and copy ends in rollback.
                fechanacimpaciente = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");


                //comparación se revisa la fecha con la de la bd 
                string fecnacbd = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // A stored value longer than 10 characters, such as one with a time part, is cut
                // to its first 10; the comparison is by exact text, so any format difference also
                // switches to the stored text.
                if (fecnacbd.Length > 10)
                {
                    fecnacbd = fecnacbd.Substring(0, 10);
                }
                if (!fechanacimpaciente.Equals(fecnacbd))
                {
                    fechanacimpaciente = fecnacbd;
                }
            }

            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // Clearing first matters because the same command object is reused for the header and
            // then the detail.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date is sent as the short date string of the current culture, and the hour as
            // HH:mm.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fechanacimpaciente);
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
            // An empty contract id is sent as a null parameter; a null vContaid also arrives as
            // null.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Session["UserId"] must be set here, or ToString throws NullReferenceException.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty FechaPS is sent as null instead of an empty string.
            if (this.FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", this.FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }

        }
        /// <summary>
        /// Fills one parameter per column of the evolution insert and update texts. HISTORIAID
        /// comes from VHistoriaid, so callers must have set it to the target id first. Rich-text
        /// boxes contribute their Html, and PARACLINICOS is always an empty string.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("TENSISTOLICA", presarsistolica.Text);
            Vcomand.Parameters.Add("TENDIASTOLICA", presardiastolica.Text);
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("DIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("DIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("DIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("IMC", indmascorporal.Text);
            Vcomand.Parameters.Add("ISC", indsupcorporal.Text);
            Vcomand.Parameters.Add("CH", ch.Text);
            Vcomand.Parameters.Add("LEUCOS", leucos.Text);
            Vcomand.Parameters.Add("HB", hb.Text);
            Vcomand.Parameters.Add("PLAQUETAS", plaquetas.Text);
            Vcomand.Parameters.Add("PT", pt.Text);
            Vcomand.Parameters.Add("INR", inr.Text);
            Vcomand.Parameters.Add("PTT", ptt.Text);
            Vcomand.Parameters.Add("PCR", pcr.Text);
            Vcomand.Parameters.Add("GLICEMIAB", glicbasal.Text);
            Vcomand.Parameters.Add("GLICEMIAP", glicpost.Text);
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
            Vcomand.Parameters.Add("EXAMENFIS", exfisico.Html.ToString());
            Vcomand.Parameters.Add("OPINION", opinion.Html.ToString());
            Vcomand.Parameters.Add("EVOLUCION", evolucion.Html.ToString());
            Vcomand.Parameters.Add("NDIAGNOSTICO", impdiagnostica.Html.ToString());
            Vcomand.Parameters.Add("NTRATAMIENTO", tratamiento.Html.ToString());
            Vcomand.Parameters.Add("PROBLEMAS", Problemas.Html.ToString());
            Vcomand.Parameters.Add("PARACLINICOS", "");
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("CHADS2", Txchads.Text);
            Vcomand.Parameters.Add("FRAMINGHAM", Txframingham.Text);
            Vcomand.Parameters.Add("PERABDOMINAL", perabdominal.Text);


        }

        /// <summary>
        /// Prints for users holding PS4, or ADMIN. When the "GHCHKFIRMADIGHC" variable is "S", the
        /// stored signature must verify before printing; otherwise printing goes ahead directly.
        /// Either way the note is marked printed and logged, then the browser is sent to the report
        /// page with the history, master, patient and contract ids.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            string usuario = (Session["UserId"] != null)
                ? Session["UserId"].ToString().ToUpper() : "";
            // Same permission pattern as save and update, but checking code PS4.
            int permiso = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS4'"));
            if (permiso > 0 || usuario == "ADMIN")
            {
                String firmadig = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, firmadig))
                    {
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                }
                return;
            }
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.') </script>", false);
        }

        /// <summary>
        /// Saves the current page content as a new note of the same patient, with a fresh date and
        /// time, using the same header and detail inserts as Save. The source note's consecutive,
        /// date and hour are read only for the log text. After commit the redirect swaps the old
        /// history id in the URL for the new one.
        /// </summary>
        protected void BtnCopiar_Click(object sender, EventArgs e)
        {
            //SE COPIA 
            string usuario = (Session["UserId"] != null)
                ? Session["UserId"].ToString().ToUpper() : "";
            // Here the user name is passed as an FbParameter instead of being concatenated into
            // the query.
            int permiso = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre=@USUARIO and d.codigo='PS2'", new FbParameter("USUARIO", usuario)));
            if (permiso == 0 && usuario != "ADMIN")
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.') </script>", false);
                return;
            }
            string sql = "";
            string sqlc = "";
            string consulta = "";
            string fechaimp = "";
            string horaimp = "";
            string consecutivoantes = "";
            string consecutivoUP = "";


            string txtTxtsql = Request.Url.ToString();
            FbConnection objFB = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            objFB.Open();
            // The transaction is opened before the source note is read; that read goes through the
            // helper, separate from this transaction.
            FbTransaction myTrans = objFB.BeginTransaction();

            // The source id is revalidated as digits; a non-numeric value raises HTTP 400 while
            // the connection is open.
            string VHistoaxCopiar = IdNumerico(Request.QueryString["histoid"]);
            DataTable drdiverso = TNSBD.ZALTEMEX_QTConsulta("SELECT CONSECUTIVO, FECHA, HORA  from histoclinica where historiaid=" + VHistoaxCopiar + "");
            for (int i = 0; drdiverso.Rows.Count > i; i++)
            {
                consecutivoantes = drdiverso.Rows[i]["CONSECUTIVO"].ToString();
                // The source date is re-formatted as dd/MM/yyyy for the log; with no matching row
                // all three values stay empty.
                fechaimp = Convert.ToDateTime(drdiverso.Rows[i]["FECHA"].ToString()).ToString("dd/MM/yyyy");
                horaimp = drdiverso.Rows[i]["HORA"].ToString();
            }

            try
            {
               
                sql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,"
                   + "TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,"
                   + "TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)VALUES"
                   + "(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,"
                    + "@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,"
                    + "@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                using (FbCommand cmdDat2 = new FbCommand())
                {
                    cmdDat2.Connection = objFB;
                    cmdDat2.Transaction = myTrans;
                    CrudCommandMaster(cmdDat2);
                    cmdDat2.CommandText = sql;
                    cmdDat2.ExecuteNonQuery();
                    // The lookup uses the vfecha and vhora that CrudCommandMaster just set, as in
                    // Save.
                    consulta = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + vTipohistoId + " and usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                    cmdDat2.CommandText = consulta;
                    FbDataReader myreader2 = cmdDat2.ExecuteReader();
                    if (myreader2.HasRows)
                    {
                        if (myreader2.Read())
                        {
                            // The new id is also kept in Session["Histoclinicaid"], and
                            // consecutivoUP keeps the old id for the URL swap.
                            Session["Histoclinicaid"] = myreader2["histoid"].ToString();
                            consecutivoUP = VHistoriaid;
                            VHistoriaid = myreader2["histoid"].ToString();
                        }
                    }


                    sqlc = "insert into hcinievolucion (historiaid,tensistolica,tendiastolica,diagid,diagid1,diagid2,diagid3,imc,isc,ch,leucos,hb,plaquetas,pt,inr, "
                               + "ptt,pcr,glicemiab,glicemiap,hbgluco,colesterol,hdl,ldl,tg,acido,nu,creatinina,sodio,potasio,tgo,tgp,ggt,bilirrubina,proteinas,"
                               + "albumina,globulina,troponina,ck,ckmb,chagas,tsh,t4,prostatico,peptido,ana,parorina,vdrl,ra,dcreatinina,proteinuria,coprologico,otrosparac,"
                               + "hiv,examenfis,opinion,evolucion,ndiagnostico,ntratamiento,problemas,paraclinicos,talla,peso,temperatura,freccardiaca,frecresp,"
                               + "chads2,framingham,perabdominal)values "
                               + "(@HISTORIAID,@tensistolica,@tendiastolica,@diagid,@diagid1,@diagid2,@diagid3,@imc,@isc,@ch,@leucos,@hb,@plaquetas,@pt,@inr,"
                               + "@ptt,@pcr,@glicemiab,@glicemiap,@hbgluco,@colesterol,@hdl,@ldl,@tg,@acido,@nu,@creatinina,@sodio,@potasio,@tgo,@tgp,@ggt,"
                               + "@bilirrubina,@proteinas,@albumina,@globulina,@troponina,@ck,@ckmb,@chagas,@tsh,@t4,@prostatico,@peptido,@ana,@parorina,@vdrl,@ra,"
                               + "@dcreatinina,@proteinuria,@coprologico,@otrosparac,@hiv,@examenfis,@opinion,@evolucion,@ndiagnostico,@ntratamiento,@problemas,"
                               + "@paraclinicos,@talla,@peso,@temperatura,@freccardiaca,@frecresp,@chads2,@framingham,@perabdominal)";
                    CrudCommandDetalle(cmdDat2);
                    cmdDat2.CommandText = sqlc;
                    cmdDat2.ExecuteNonQuery();
                    cmdDat2.Dispose();
                }

                myTrans.Commit();
                Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                TNSBD.AddLog("INS", "COPIA " + Titulo.Text.ToUpper() + ", PACIENTE:" + this.nombre.Text.ToUpper() + " ID:" + this.numerodoc.Text + " FECHA:" + fechaimp + " HORA:" + horaimp);
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception Ex)
            {
                // Rollback undoes both inserts; error details go to session, and return skips the
                // redirect.
                myTrans.Rollback();
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], Ex.ToString());
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                myTrans.Dispose();
                objFB.Close();
                objFB.Dispose();
            }
            // Replaces "histoid=" plus the old id with the new one, for example "histoid=40"
            // becomes "histoid=57".
            txtTxtsql = txtTxtsql.Replace("histoid=" + consecutivoUP, "histoid=" + VHistoriaid);
            Response.Redirect(txtTxtsql);

            BTUpdate.Visible = true;
            BTGuardar.Visible = false;
            this.BtnImprimir.Visible = true;

        }

        /// <summary>
        /// Opens the graphics report of type P for this note, passing the TokenParaCli value as
        /// TKN.
        /// </summary>
        protected void BtnVerGrafico1_Click(object sender, EventArgs e)
        {
            String v1 = TokenParaCli.Value.ToString();
            String v2 = TokenParaCli.Text.ToString();
            Response.Redirect("Reporte/ReportesHistoriaGraficos.aspx?Tipo=P&&histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&TKN=" + v1 + "");
        }

        /// <summary>
        /// Same as BtnVerGrafico1_Click, but for type E with the TokenExaFisico value.
        /// </summary>
        protected void BtnVerGrafico2_Click(object sender, EventArgs e)
        {
            String v1 = TokenExaFisico.Value.ToString();
            String v2 = TokenExaFisico.Text.ToString();
            Response.Redirect("Reporte/ReportesHistoriaGraficos.aspx?Tipo=E&&histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&TKN=" + v1 + "");
        }

        //GRILLA DIAGNOSTICOS Y EXAMENES POR PROGRAMA
        protected void GridDiagExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Copies the edit-form editor values into e.NewValues so the data-source update
            // receives them.
            newValues = e.NewValues;
            PopulateNewValues();

        }
        protected void GridDiagExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
            // Flags the insert so that the select run after it appends the new row to the opinion
            // text.
            this.vInsertgrid = true;

        }

        /// <summary>
        /// Walks every item of the "FLTemplate" form layout in the grid's edit form and lets
        /// ProcessItem copy the editor values.
        /// </summary>
        private void PopulateNewValues()
        {
            DevExpress.Web.ASPxFormLayout flTemplate = (DevExpress.Web.ASPxFormLayout)GridDiagExamenes.FindEditFormTemplateControl("FLTemplate");
            flTemplate.ForEach(ProcessItem);
        }
        /// <summary>
        /// Only layout items whose nested control is an ASPxEditBase are copied, keyed by
        /// FieldName; newValues must already have been assigned by a row event.
        /// </summary>
        private void ProcessItem(DevExpress.Web.LayoutItemBase item)
        {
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
        /// For a new note the parameter is null, so no rows are returned. For a saved note, rows
        /// missing date and hour are stamped first and the query is then filtered by this id; after
        /// an insert in this request, the opinion is extended once and the flag cleared.
        /// </summary>
        protected void FBDataDiagExamenes_Selecting(object sender, System.Web.UI.WebControls.SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                FechaHCDiagExamenes();
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;

                if (this.vInsertgrid)
                {
                    ActOpinionYplan();
                    this.vInsertgrid = false;
                }
            }
        }

        protected void FBDataDiagExamenes_Inserting(object sender, System.Web.UI.WebControls.SqlDataSourceCommandEventArgs e)
        {
            // New grid rows are tied to the current history id.
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Sets FECHA to today (MM/dd/yyyy) and HORA to now (HH:mm) on every row of this history
        /// where both are null. Each update has its own try, so a failing row is skipped and the
        /// rest still run.
        /// </summary>
        private void FechaHCDiagExamenes()
        {
            string vfechamedica = System.DateTime.Now.ToString("MM/dd/yyyy");
            string vhoramedica = System.DateTime.Now.ToString("HH:mm");

            DataTable drdiverso = TNSBD.ZALTEMEX_QTConsulta("SELECT HCDIAGEXAID from HCDIAGEXAMENES where HISTORIAID=" + VHistoriaid + " and FECHA is null and HORA is null ");
            foreach (System.Data.DataRow dr in drdiverso.Rows)
            {
                try
                {
                    string vid = dr["HCDIAGEXAID"].ToString();
                    TNSBD.ZALTEMEX_QComando("UPDATE HCDIAGEXAMENES SET FECHA='" + vfechamedica + "',HORA='" + vhoramedica + "'  WHERE HCDIAGEXAID=" + vid + "");
                }
                catch (Exception Ex)
                {
                }
            }
        }

        //GRILLA EXAMENES
        protected void GridExamenes_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Same as the diagnosis grid: the edit-form values go into e.NewValues before the
            // update.
            newValues2 = e.NewValues;
            PopulateNewValues2();

        }
        protected void GridExamenes_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Unlike the diagnosis grid, an insert here does not change the opinion text.
            newValues2 = e.NewValues;
            PopulateNewValues2();
        }
        /// <summary>
        /// Walks the "FLTemplate2" layout of the exams grid's edit form and lets ProcessItem2 copy
        /// the editor values.
        /// </summary>
        private void PopulateNewValues2()
        {
            DevExpress.Web.ASPxFormLayout flTemplate2 = (DevExpress.Web.ASPxFormLayout)GridExamenes.FindEditFormTemplateControl("FLTemplate2");
            flTemplate2.ForEach(ProcessItem2);
        }
        /// <summary>
        /// Copies values from ASPxEditBase editors only, keyed by FieldName, into newValues2.
        /// </summary>
        private void ProcessItem2(DevExpress.Web.LayoutItemBase item)
        {
            DevExpress.Web.LayoutItem layoutItem = item as DevExpress.Web.LayoutItem;
            if (layoutItem != null)
            {
                DevExpress.Web.ASPxEditBase editor = layoutItem.GetNestedControl() as DevExpress.Web.ASPxEditBase;
                if (editor != null)
                {
                    newValues2[layoutItem.FieldName] = editor.Value;
                }
            }
        }
        /// <summary>
        /// Null parameter for a new note; for a saved note, rows without date and hour are stamped
        /// and the query is filtered by this id.
        /// </summary>
        protected void FBDataExamenes_Selecting(object sender, System.Web.UI.WebControls.SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                FechaHCExamenes();
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
            }
        }
        protected void FBDataExamenes_Inserting(object sender, System.Web.UI.WebControls.SqlDataSourceCommandEventArgs e)
        {
            // New exam rows are tied to the current history id.
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Same stamping as FechaHCDiagExamenes, applied to HCEXAMENES rows of this history where
        /// both FECHA and HORA are null.
        /// </summary>
        private void FechaHCExamenes()
        {
            string vfechamedica = System.DateTime.Now.ToString("MM/dd/yyyy");
            string vhoramedica = System.DateTime.Now.ToString("HH:mm");

            DataTable drdiverso = TNSBD.ZALTEMEX_QTConsulta("SELECT HCEXAID from HCEXAMENES where HISTORIAID=" + VHistoriaid + " and FECHA is null and HORA is null ");
            foreach (System.Data.DataRow dr in drdiverso.Rows)
            {
                try
                {
                    string vid = dr["HCEXAID"].ToString();
                    TNSBD.ZALTEMEX_QComando("UPDATE HCEXAMENES SET FECHA='" + vfechamedica + "',HORA='" + vhoramedica + "'  WHERE HCEXAID=" + vid + "");
                }
                catch (Exception Ex)
                {
                }
            }
        }

        /// <summary>
        /// Appends the diagnosis-exam row with the highest HCDIAGEXAID of this history, the one
        /// just inserted, to the stored OPINION of the evolution record, writes the result back and
        /// shows it in the opinion box. The row text reads like "-Diagnostico: code-desc Fecha: 3/0
        /// Controlado: SI Examen: code-desc Resultados: text"; a null ANO shows as 0.
        /// </summary>
        private void ActOpinionYplan()
        {
            string ndiagnostico = "";
            string vNewDiag = "";
            string vfechamedica = System.DateTime.Now.ToString("MM/dd/yyyy");
            string vhoramedica = System.DateTime.Now.ToString("HH:mm");

            // In Firebird, || with a NULL operand yields NULL, so a null MES or RESULTADOS makes
            // TEXT null and the appended text empty.
            DataTable drdiverso = TNSBD.ZALTEMEX_QTConsulta("SELECT ('-Diagnostico: '|| D.CODIGO||'-'||D.DESCRIPCION||' Fecha: '||H.MES||'/'||cast(coalesce(H.ANO,0) as varchar(4))||' Controlado: '||iif(H.CONTROLADO='S','SI','NO')||' Examen: '|| E.CODIGO||'-'||E.DESCRIPCION||' Resultados: '||H.RESULTADOS) TEXT  FROM HCDIAGEXAMENES H  INNER JOIN DIAGNOSTICO D ON(H.DIAGNOSTICOID = D.DIAGID)  INNER JOIN EXAMENES E ON(H.EXAID = E.EXAID)  WHERE H.HCDIAGEXAID = (select MAX(H1.HCDIAGEXAID) HCDIAGEXAID from HCDIAGEXAMENES H1 where H1.HISTORIAID =" + VHistoriaid + ")");
            foreach (System.Data.DataRow dr in drdiverso.Rows)
            {
                // The current opinion is reread for each row; the filter on a single max id means
                // at most one row.
                ndiagnostico = TNSBD.ZALTEMEX_QValor(" SELECT OPINION FROM HCINIEVOLUCION WHERE HISTORIAID=" + VHistoriaid + "");
                try
                {
                    // For example, stored "A" becomes "A<br />-Diagnostico: ...". Single quotes
                    // are doubled for the literal, and failures are silently skipped.
                    vNewDiag = ndiagnostico + "<br />" + dr["TEXT"].ToString();
                    TNSBD.ZALTEMEX_QComando("UPDATE HCINIEVOLUCION SET OPINION='" + vNewDiag.Replace("'", "''") + "'  WHERE HISTORIAID=" + VHistoriaid + "");
                    opinion.Html = vNewDiag;
                }
                catch (Exception Ex)
                {
                }
            }
        }


    }
}
