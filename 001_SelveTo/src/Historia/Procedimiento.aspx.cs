/*
 * Runs an ASP.NET Web Forms page that creates, edits and prints a clinical history row in the
 * Firebird table histoclinica for one patient, optionally linked to one RIP row. Page_PreInit
 * copies the query string into fields and picks the master page. Page_Load then takes one of two
 * paths: histoid 'N' prepares a new record (template picker, patient data, pending RIP rows from
 * CargarRips); any other value reloads the stored record. Choosing a template loads its HTML
 * layout and section flags. BtInsertar_Click or AgregaNovedad_Click insert through
 * CrudCommandMaster in a transaction, may mark RIP rows reviewed, and redirect back with the new
 * id. Fields last one request, so each postback rebuilds them from query string, Session, Cache
 * and controls.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Globalization;
using DevExpress.Web;
using DevExpress.Web.ASPxHtmlEditor;

namespace SelveTo.Historia
{
    public class Procedimiento : System.Web.UI.Page
    {
        #region vv
        /// <summary>
        /// Record id taken from the histoid query value. The text 'N' means a new record and sends
        /// Page_Load down the creation path; any other value is normalised by IdNumerico. After a
        /// successful insert it holds the id read back from the database, and that id is written
        /// into the redirect URL.
        /// </summary>
        private string VHistoriaid;
        /// <summary>
        /// Value of the vtipohc query parameter, passed to validaingresoxruta on the first request
        /// and carried into the redirect to WFRips.aspx.
        /// </summary>
        private string vTipohistoId;
        /// <summary>
        /// Patient id from the getid query value. It keeps "1" when getid is absent, and it keys
        /// the Cache entry and filters every patient and RIP query.
        /// </summary>
        private string vIdPaciente = "1";
        private string vPlantillaID;
        /// <summary>
        /// Professional id written to PEPROFID. Only the new-record path fills it, from the value
        /// ZALTEMEX_LeeVar returns for GHPROFDEF plus the session UserId; on the edit path it stays
        /// empty.
        /// </summary>
        private string vprofid = "";
        /// <summary>
        /// Document number that links the record to billed RIP rows. It comes from item 3 of the
        /// cached companion list, or from the RIP table when GHDILIGRIPSINCITA is "S". When
        /// non-empty, the insert handlers update RIP diagnoses and BtInsertar_Click may redirect to
        /// WFRips.aspx.
        /// </summary>
        private string vNumPS;
        private string vprofidAux;
        private string url;
        /// <summary>
        /// Copy of the master query value: "1" selects Editar.Master and any other value selects
        /// MainSalud.Master. Page_Load casts Master to the matching class.
        /// </summary>
        private string vmaster;
        /// <summary>
        /// Set by CrudCommandMaster to today's date and written as PEFECHA. The insert then looks
        /// the new row up by that same parameter.
        /// </summary>
        private DateTime vfecha;
        /// <summary>
        /// Set by CrudCommandMaster to the current time, kept to the minute as PEHORA.
        /// </summary>
        private DateTime vhora;
        /// <summary>
        /// RIPCID of the stored record, read on the edit path. It is set to null when reading the
        /// row's columns throws, and CrudRips passes it as PERIPCID.
        /// </summary>
        private string Vripid;
        /// <summary>
        /// Semicolon-separated list from the template's CAMOBLIGATORIO column. It is checked
        /// against the editor HTML before an insert.
        /// </summary>
        private string vcamposObligatorios = "";
        /// <summary>
        /// Result of TestStringSplit: the mandatory entries not found in the editor HTML, each
        /// followed by ", ". An empty string lets the insert go ahead.
        /// </summary>
        private string vCampoNoencontrado = "";
        /// <summary>
        /// Age unit code written as PEDMA: "1" for Años or Año, "2" for Meses, "3" for Dias. The
        /// edit query decodes DMA back to these words.
        /// </summary>
        private string vdma = "";
        private string vsexo = "";
        /// <summary>
        /// Age unit word taken from the tipoedad label, which the patient query fills from its
        /// TIPOEDAD column.
        /// </summary>
        private string vtipedad = "Años";
        /// <summary>
        /// Name of the RIP id column, used as the name of the parameter CrudCommandMaster adds for
        /// Rip.Value. BtInsertar_Click sets it to match the chosen RIP table; otherwise it stays
        /// RIPCID.
        /// </summary>
        private string Histo_rip = "RIPCID";
        /// <summary>
        /// Contract id from the contaid query value, taken only when present and non-empty. It is
        /// written as PECONTAID and handed to the master page on postbacks.
        /// </summary>
        private string vContaid;
        #endregion
        #region Controles
        protected HtmlGenericControl DivGeneral;
        protected ASPxLabel tiporip;
        protected ASPxComboBox IdPlantilla;
        protected ASPxFormLayout GVHistoclinica;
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
        protected ASPxLabel entidad;
        protected ASPxLabel telefono;
        protected ASPxLabel ASPxLabel1;
        protected ASPxLabel escolaridad;
        protected ASPxLabel email;
        protected ASPxLabel tipoafilia;
        protected ASPxLabel tipousua;
        protected ASPxLabel OtroGenero;
        protected ASPxLabel Titulo;
        protected ASPxLabel fecatencion;
        protected ASPxLabel sedatencion;
        protected ASPxLabel ASPxLabel5;
        protected ASPxLabel Lbacompanante;
        protected ASPxLabel lbTelacompanante;
        protected ASPxLabel lbParentesco;
        protected ASPxLabel emailacomp;
        /// <summary>
        /// Lookup of RIP rows. Its data rows carry ripid, codigo, descripcion and tipo. The code
        /// reads its Value as a RIP id and the focused row's TIPO as the name of the RIP table.
        /// </summary>
        protected ASPxGridLookup Rip;
        protected ASPxLabel Atendidopor;
        protected ASPxGridLookup Diagnostico;
        protected ASPxGridLookup Diagnostico1;
        protected ASPxGridLookup Diagnostico2;
        protected ASPxGridLookup Diagnostico3;
        protected ASPxSpinEdit peso;
        protected ASPxSpinEdit talla;
        protected ASPxTextBox indmascorporal;
        protected ASPxSpinEdit frecardiaca;
        protected ASPxSpinEdit frecrespiratoria;
        protected ASPxSpinEdit temperatura;
        protected ASPxTextBox presarsistolica;
        protected ASPxGridView GVExaFisico;
        protected ASPxMemo MExaFisico;
        protected ASPxHtmlEditor Formato;
        protected ASPxButton BtInsertar;
        protected ASPxButton AgregaNovedad;
        protected ASPxButton BTActualizar;
        protected ASPxButton BtImprimir;
        protected Label lBerror;
        protected ASPxGridView GVOdonto;
        /// <summary>
        /// Every data source below gets its connection string from Session in each Page_Load, so
        /// none works until that step has run.
        /// </summary>
        protected SqlDataSource FBDataSource1;
        protected SqlDataSource FBDataSource2;
        protected SqlDataSource FBData;
        protected SqlDataSource FBOdonto;
        protected SqlDataSource FBNovedad;
        protected XmlDataSource XmlExamfisico;
        #endregion
        #region Programacion de Eventos

        /// <summary>
        /// Runs in PreInit because an ASP.NET page accepts a MasterPageFile change only at this
        /// stage. It also fills the fields from the query string, since instance fields start empty
        /// on every request, postbacks included.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            // All other query values are read only when master is present. Without it, every field
            // keeps its initializer: VHistoriaid stays null and vIdPaciente stays "1".
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // The 'N' marker is skipped here because IdNumerico parses with long.Parse and
                // would throw FormatException on it. Example: "0057" becomes "57".
                if (VHistoriaid != "N")
                {
                    VHistoriaid = IdNumerico(VHistoriaid);
                }

                if (Request.QueryString["getid"] != null)
                {
                    // Normalised the same way, so " 12 " becomes "12" before it is spliced into
                    // SQL text and Cache keys.
                    vIdPaciente = IdNumerico(Request.QueryString["getid"]);
                }

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }
        }

        /// <summary>
        /// Builds the page on each request. It first sets up the session checks or the master page,
        /// then the connection strings. It then branches on VHistoriaid: a stored record is
        /// reloaded, or a new one is prepared. Both paths end by showing the extra gender label
        /// only for sex "O".
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string exfisico = "";
            string diagnostico = "";
            string odontograma = "";
            string odontograma2 = "";
            // The session and route checks run only on the first request. Only postbacks push the
            // patient and contract ids into the master page.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // The cast must match the master file chosen in Page_PreInit from the same vmaster
                // value. A mismatch throws InvalidCastException.
                if (vmaster != "1")
                {
                    MainSalud vmaestra;
                    vmaestra = (MainSalud)Master;
                    vmaestra.IDusuario = vIdPaciente;
                    vmaestra.Contratoid = vContaid;
                }
                else
                {
                    Editar vmaestra;
                    vmaestra = (Editar)Master;
                    vmaestra.IDusuario = vIdPaciente;
                    vmaestra.Contratoid = vContaid;
                }
            }

            // Session must hold TNSBD_Conexion, or ToString throws NullReferenceException before
            // any data source is configured.
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBOdonto.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBOdonto.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBNovedad.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBNovedad.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBNovedad.SelectCommand = "SELECT NOVEDADID,DESCRIPCION FROM NOVEDADODONTO";
            // Both insert buttons start hidden on every request. Only
            // IdPlantilla_SelectedIndexChanged, or a failed mandatory-field check, makes them
            // visible again.
            BtInsertar.Visible = false;
            AgregaNovedad.Visible = false;
            // Edit path: the record already exists and is shown from histoclinica.
            if (VHistoriaid != "N")
            {
                string RIP = "";
                string vVariableRip = "";
                string vVariableID = "";
                string vVariableServ = "";
                string vOperadorIn = "";
                string vPlantilla = "";

                if (!IsPostBack)
                    BTActualizar.Visible = true;
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;
                // Loads the stored record with its professional, patient and occupation. The FECHA
                // column is built as day/month/year plus HORA, and only the month is zero-padded.
                // Example: day 5, month 3 gives "5/03/" followed by the year and the hour. DMA '3'
                // decodes to Dias, '2' to Meses, and anything else to Años.
                FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID,EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM  H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.PROFID,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,substring(H.FECHANAC from 1 for 10) FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,  H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.PLANILLAID,h.EXAMENFISICO,H.IMPRESO,O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,H.PESO,H.TALLA,H.IMC,H.FRECCARDIACA,H.FRECRESP,H.TEMPERATURA,H.TENSIONART,H.MOTIVOCONSULTA,H.TITULOPLANTILLA,H.DIAGID,H.DIAGID1,H.DIAGID2,H.DIAGID3,H.RIPCID,H.RIPPID,H.RIPMID,H.RIPOID,H.RIPRNID, H.RIPUID,H.RIPHID , U.EMAIL, U.EMAILACOMP , U.OTROGENERO from histoclinica H INNER JOIN PROFESIONAL P ON(H.PROFID=P.PROFID) INNER JOIN USUAHOSP U ON(H.USUAHOSID=U.USUAHOSID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)  where H.HISTORIAID=" + VHistoriaid;
                if (!IsPostBack)
                {
                    try
                    {
                        // A binding failure stores the connection text and exception in
                        // Session["ErrorTNSBD"] and sends the user to the login route held in
                        // Application["RutaDefaultLogin"].
                        GVHistoclinica.DataBind();
                    }
                    catch (Exception exs)
                    {
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString(), exs.ToString());
                        Response.Redirect(Application["RutaDefaultLogin"].ToString());
                    }
                    // Runs the same SQL again outside the layout, to reach the editor HTML, the
                    // edit permission and the RIP columns row by row.
                    DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand.ToString());
                    if (dt != null)
                    {
                        foreach (DataRow row in dt.Rows) //loop through rows
                        {
                            // A database null is a DBNull object, not null, so it passes this
                            // test. Its ToString is empty, so the editor still receives "".
                            if (row["MOTIVOCONSULTA"] != null)
                            {
                                Formato.Html = row["MOTIVOCONSULTA"].ToString();
                            }
                            else
                            {
                                Formato.Html = "";
                            }


                            // Edit permission depends on the stored FECHA text and the IMPRESO
                            // column. BtImprimir_Click passes this record's id to
                            // Global_asax.AsignarImpreso.
                            BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(row["fecha"].ToString(), row["IMPRESO"].ToString());

                            try
                            {
                                Vripid = row["RIPCID"].ToString();
                                vPlantillaID = row["PLANILLAID"].ToString();
                                vPlantilla = row["TITULOPLANTILLA"].ToString();
                            }
                            catch
                            {
                                Vripid = null;
                            }

                            vprofidAux = row["PROFID"].ToString();
                            // The first non-empty RIP column wins, in this order: RIPCID, RIPPID,
                            // RIPUID, RIPHID, RIPRNID, RIPMID, RIPOID. Each branch picks the
                            // table, id column and description expression for the query that
                            // follows. Urgencias, hospitalización and recién nacido take a fixed
                            // description and add no servicio join condition.
                            if (row["RIPCID"].ToString() != "")
                            {
                                RIP = row["RIPCID"].ToString();
                                vVariableRip = "RIPCONSUL";
                                vVariableID = "RIPCID";
                                vVariableServ = "S.DESCRIPCION,";
                                vOperadorIn = " AND r.servicioid = s.servicioid ";

                            }
                            else if (row["RIPPID"].ToString() != "")
                            {

                                RIP = row["RIPPID"].ToString();
                                vVariableRip = "RIPPROC";
                                vVariableID = "RIPPID";
                                vVariableServ = "S.DESCRIPCION,";
                                vOperadorIn = " AND r.servicioid = s.servicioid ";
                            }
                            else if (row["RIPUID"].ToString() != "")
                            {
                                RIP = row["RIPUID"].ToString();
                                vVariableRip = "RIPURG";
                                vVariableID = "RIPUID";
                                vVariableServ = "'RIP DE URGENCIAS' DESCRIPCION,";
                            }
                            else if (row["RIPHID"].ToString() != "")
                            {
                                RIP = row["RIPHID"].ToString();
                                vVariableRip = "RIPHOS";
                                vVariableID = "RIPHID";
                                vVariableServ = "'RIP DE HOSPITALIZACION' DESCRIPCION,";
                            }
                            else if (row["RIPRNID"].ToString() != "")
                            {

                                RIP = row["RIPRNID"].ToString();
                                vVariableRip = "RIPRECNAC";
                                vVariableID = "RIPRNID";
                                vVariableServ = "'RIP DE RECIEN NACIDO' DESCRIPCION,";
                            }
                            else if (row["RIPMID"].ToString() != "")
                            {
                                RIP = row["RIPMID"].ToString();
                                vVariableRip = "RIPMED";
                                vVariableID = "RIPMID";
                                vVariableServ = "S.DESCRIPCION,";
                                vOperadorIn = " AND r.servicioid = s.servicioid ";
                            }
                            else if (row["RIPOID"].ToString() != "")
                            {
                                RIP = row["RIPOID"].ToString();
                                vVariableRip = "RIPOTROS";
                                vVariableID = "RIPOID";
                                vVariableServ = "S.DESCRIPCION,";
                                vOperadorIn = " AND r.servicioid = s.servicioid ";
                            }

                            if (RIP != "")
                            {
                                // Fetches only the linked RIP row for this patient and the
                                // session's SucId. It then selects the first row's RIPID and locks
                                // the lookup, so an existing record cannot be moved to another
                                // RIP.
                                DataTable dtrip = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT r." + vVariableID + " ripid, r.codigo, " + vVariableServ + " '" + vVariableRip + "' tipo FROM " + vVariableRip + " r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid " + vOperadorIn + " AND f.factserid=r.factserid AND r.sucid=" + HttpContext.Current.Session["SucId"] + " and " + vVariableID + "=" + RIP + "");
                                Rip.DataSource = dtrip;
                                Rip.DataBind();
                                Rip.Value = Rip.GridView.GetRowValues(0, "RIPID").ToString();
                                Rip.ReadOnly = true;

                            }
                            else
                            {
                                // The stored record has no RIP, so the lookup offers the patient's
                                // pending RIP rows and stays editable.
                                CargarRips();

                                Rip.DataBind();
                                Rip.ReadOnly = false;
                            }
                        }

                    }
                    try
                    {
                        string variableWhere = "";
                        // The title "ODONTOGRAMA GRAFICO" skips the template lookup and turns on
                        // the odontogram flag. Any other title reads the section flags of template
                        // PLANILLAID, and COALESCE turns missing flags into 'N'.
                        if (vPlantilla != "ODONTOGRAMA GRAFICO")
                        {
                            variableWhere = "AND PLANILLAID=" + vPlantillaID;
                            DataTable dplainlla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2 FROM PLANTILLASPORTAL WHERE INACTIVO<>'S' " + variableWhere);
                            if (dplainlla != null)
                            {
                                // If several rows come back, the last row's flags win.
                                foreach (DataRow row in dplainlla.Rows) //loop through rows
                                {
                                    diagnostico = row["MDIAGNOSTICO"].ToString();
                                    exfisico = row["MEXAFISICO"].ToString();
                                    odontograma = row["ODONTOGRAMA"].ToString();
                                    odontograma2 = row["EXAFISICO2"].ToString();
                                }
                            }
                        }
                        else if (vPlantilla == "ODONTOGRAMA GRAFICO")
                        {
                            odontograma = "S";
                        }
                    }
                    catch (Exception er)
                    {
                        // On a failed template query the flags stay empty, so every section below
                        // is hidden just as for 'N'.
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("Problemas con el cargado de plantillas: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString(), er.ToString());
                    }


                    // The template's MDIAGNOSTICO flag shows or hides the diagnosis group.
                    if (diagnostico == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = false;
                    }
                    // The template's MEXAFISICO flag shows or hides the vital-signs group.
                    if (exfisico == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = false;
                    }


                    // On an existing record the insert buttons stay hidden in both cases.
                    // Non-odontogram templates also get the taller 700 editor and lose the
                    // odontogram grid.
                    if (odontograma == "S")
                    {
                        AgregaNovedad.Visible = false;
                        BtInsertar.Visible = false;

                    }
                    else
                    {

                        AgregaNovedad.Visible = false;
                        BtInsertar.Visible = false;
                        Formato.Height = 700;
                        GVOdonto.Visible = false;

                    }
                    // With EXAFISICO2 set, the examenFisico group stays and only the GVExaFisico
                    // grid is hidden. Without it, the whole group is hidden.
                    if (odontograma2 == "S")
                    {
                        GVExaFisico.Visible = false;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = false;
                    }
                    // A stored record keeps its template, so the template picker is hidden.
                    IdPlantilla.Visible = false;
                }
            }
            else
            {

                // New-record path: the lookup is refilled with the patient's pending RIP rows, and
                // a template can still be chosen.
                CargarRips();

                Rip.DataBind();
                Rip.ReadOnly = false;
                IdPlantilla.Visible = true;
                // The professional comes from the value ZALTEMEX_LeeVar returns for GHPROFDEF plus
                // the session UserId. It feeds the template filter and the Atendidopor label.
                vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                vfecha = DateTime.Now;
                // "F" is the full date and long time pattern of the current culture.
                fecatencion.Text = vfecha.ToString("F");

                if (!IsPostBack)
                {


                    #region 12/01/2018
                    // The template list is limited to the professional's RELPROFPLANTILLASP rows
                    // only when ZALTEMEX_Buscar finds the professional there and the id is
                    // non-empty. Otherwise every active template of module 'PS' is offered,
                    // including those with INACTIVO null.
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Buscar(vprofid, "RELPROFPLANTILLASP", "PROFID") == true)
                    {
                        if (vprofid != "")
                        {
                            FBDataSource2.SelectCommand = "SELECT PL.PLANILLAID,PL.NOMPLANTILLA FROM PLANTILLASPORTAL PL INNER JOIN RELPROFPLANTILLASP R ON(PL.PLANILLAID=R.PLANILLAID) WHERE PL.TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL) AND R.PROFID=" + vprofid;


                        }
                        else
                        {

                            FBDataSource2.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL)";
                        }

                    }
                    else
                    {

                        FBDataSource2.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL)";
                    }
                    #endregion
                    IdPlantilla.DataBind();


                    // Until a template is chosen, the diagnosis, vital-signs, template and
                    // physical-exam groups and the odontogram grid stay hidden, along with the
                    // update, print and novelty buttons.
                    GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = false;
                    GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = false;
                    GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = false;
                    GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = false;
                    GVOdonto.Visible = false;
                    BTActualizar.Visible = false;
                    BtImprimir.Visible = false;
                    AgregaNovedad.Visible = false;
                }
                else
                {
                    // On postbacks the chosen template id is kept for PLANTILLAID in
                    // CrudCommandMaster.
                    if (IdPlantilla.Value != null)
                    {
                        vPlantillaID = IdPlantilla.SelectedItem.Value.ToString();
                    }

                }

                // Fills the Atendidopor label through ZALTEMEX_Lockup, using vprofid, the
                // profesional table and its profid and nombre columns. It then shows the session's
                // NomPuestoAtencion.
                Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                // The Cache entry "Responsable" plus patient id must be an ArrayList. When
                // non-empty it needs at least four items: companion name, phone, relationship and
                // document number. Fewer items throw ArgumentOutOfRangeException on the indexing
                // below.
                ArrayList paramecompanante = (ArrayList)(Cache["Responsable" + vIdPaciente]);
                if (paramecompanante != null && paramecompanante.Count > 0)
                {
                    Lbacompanante.Text = (string)paramecompanante[0];
                    lbTelacompanante.Text = (string)paramecompanante[1];
                    lbParentesco.Text = (string)paramecompanante[2];
                    vNumPS = (string)paramecompanante[3];
                }

                // Loads the patient and works out the age. Same year and month: day difference in
                // Dias. Same year, later month: month difference in Meses if today's day is at
                // least the birth day; otherwise one month less if still above zero, else 30 minus
                // birth day plus today's day in Dias. Example: birth day 25 of month 3, today day
                // 10 of month 4 gives 30-25+10=15 Dias. One year apart gives 1 Año, 11 Meses or 12
                // minus the month gap. Older gives whole Años.
                FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD , U.EMAIL, U.EMAILACOMP , U.OTROGENERO FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + vIdPaciente + "'";

                vfecha = DateTime.Today;
                if (!IsPostBack)
                {
                    // Binding happens only on the first request. The same query also decodes
                    // tipousua 0–7, tipoafilia letters and estadocivil codes to words, and takes
                    // the father (else the mother) as responsible person.
                    GVHistoclinica.DataBind();
                }




                BtImprimir.Visible = false;
                // Rebuilds the RIP data source, so the focused row read on postback below can be
                // looked up.
                CargarRips();
                if (IsPostBack == true)
                {
                    // The focused row's TIPO names the chosen RIP table. The label carries it to
                    // BtInsertar_Click and to CargarRips' filter on the next request.
                    string tiporip = (string)Rip.GridView.GetRowValues(Rip.GridView.FocusedRowIndex, "TIPO");
                    this.tiporip.Text = tiporip;
                }
                // Maps the unit word to vdma. An unmatched word leaves vdma at its previous value,
                // empty on a new request.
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
            // For sex "O" the free-text gender label gets the "Otro Género : " prefix once. The
            // StartsWith test stops a second prefix when the label keeps its text across
            // postbacks; other sexes hide the label.
            vsexo = sexo.Text.Trim();
            if (vsexo != "O")
            {
                OtroGenero.Visible = false;
            }
            else if (!OtroGenero.Text.StartsWith("Otro Género : "))
            {
                OtroGenero.Text = "Otro Género : " + this.OtroGenero.Text;
            }
        }

        /// <summary>
        /// Inserts a new history row in one transaction. It maps the chosen RIP table to its id
        /// column, checks mandatory template entries, inserts through CrudCommandMaster and reads
        /// back the new id. It may then mark the RIP row reviewed with the diagnoses. On success it
        /// redirects to WFRips.aspx or back to this page in edit mode.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            string vxSql = "";
            string vcampo = "";
            string vcampo2 = "";
            string vxSql2 = "";
            string vcodrip = "";
            string vtiporip = tiporip.Text.Trim();
            // vcampo adds the RIP id column to the INSERT column list and vcampo2 its parameter.
            // Histo_rip makes CrudCommandMaster add a parameter of that same name. Example:
            // "RIPPROC" gives ",RIPPID", ",@RIPPID" and RIPPID. An unmatched type leaves both
            // lists empty.
            switch (vtiporip)
            {
                case "RIPCONSUL":
                    vcampo = ",RIPCID";
                    vcampo2 = ",@RIPCID";
                    Histo_rip = "RIPCID";
                    break;
                case "RIPPROC":
                    vcampo = ",RIPPID";
                    vcampo2 = ",@RIPPID";
                    Histo_rip = "RIPPID";
                    break;
                case "RIPMED":
                    vcampo = ",RIPMID";
                    vcampo2 = ",@RIPMID";
                    Histo_rip = "RIPMID";
                    break;
                case "RIPHOS":
                    vcampo = ",RIPHID";
                    vcampo2 = ",@RIPHID";
                    Histo_rip = "RIPHID";
                    break;
                case "RIPOTROS":
                    vcampo = ",RIPOID";
                    vcampo2 = ",@RIPOID";
                    Histo_rip = "RIPOID";
                    break;
                case "RIPRECNAC":
                    vcampo = ",RIPRNID";
                    vcampo2 = ",@RIPRNID";
                    Histo_rip = "RIPRNID";
                    break;
                case "RIPURG":
                    vcampo = ",RIPUID";
                    vcampo2 = ",@RIPUID";
                    Histo_rip = "RIPUID";
                    break;
            }
            FbConnection cnn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            cnn.Open();
            // Reads the template's CAMOBLIGATORIO list over the connection already open, before
            // any transaction starts.
            vcamposObligatorios = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(IdPlantilla.SelectedItem.Value.ToString(), "PLANTILLASPORTAL", "PLANILLAID", "CAMOBLIGATORIO", cnn);

            if (vcamposObligatorios != "" || vcamposObligatorios != null)
            {
                // Each mandatory entry must occur as text in the editor HTML. Example: "EDAD;PESO"
                // with only EDAD present yields "PESO, ", which blocks the insert.
                vCampoNoencontrado = TestStringSplit(vcamposObligatorios, Formato.Html.ToString());

                if (vCampoNoencontrado != "")
                {
                    // The button is shown again so the user can fix the HTML and retry. The
                    // connection is closed before returning because no transaction exists yet.
                    BtInsertar.Visible = true;
                    // Notificacion de Datos
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro, Falta el campo "+ vCampoNoencontrado+" son Obligatorios.') </script>", false);
                    cnn.Close(); cnn.Dispose();
                    return;
                }

            }
            // The insert, the id read-back and the RIP updates share this transaction, so a
            // failure in any of them rolls back all of them.
            FbTransaction ftransaction = cnn.BeginTransaction();
            try
            {
                vxSql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,MOTIVOCONSULTA,diagid,diagid1,diagid2,diagid3,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,TENSIONART,TITULOPLANTILLA,PLANILLAID,EXAMENFISICO,ESCOLARIDAD" + vcampo + ")VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@MOTIVOCONSULTA,@diagid,@diagid1,@diagid2,@diagid3,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@imc,@TENSIONART,@TITULOPLANTILLA,@PLANTILLAID,@EXAMENFISICO,@ESCOLARIDAD" + vcampo2 + ")";
                using (FbCommand Vcomand = new FbCommand())
                {
                    Vcomand.Connection = cnn;
                    Vcomand.Transaction = ftransaction;
                    // Parameters are added before the SQL is set. The INSERT, the SELECT and the
                    // RIP UPDATEs below all reuse this one parameter collection.
                    CrudCommandMaster(Vcomand);
                    Vcomand.CommandText = vxSql;
                    Vcomand.ExecuteNonQuery();
                    // Finds the new id as the largest historiaid for this patient with the same
                    // FECHA and HORA parameters. HORA keeps only hours and minutes, so two inserts
                    // in one minute resolve to the later id.
                    vxSql2 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=@PEUSUAHOSID and fecha=@PEFECHA and hora=@PEHORA  group by 2,3";
                    Vcomand.CommandText = vxSql2;
                    FbDataReader dr = Vcomand.ExecuteReader();
                    if (dr.HasRows == true)
                    {
                        if (dr.Read())
                        {
                            VHistoriaid = dr["histoid"].ToString();
                        }
                    }
                    dr.Close();

                    // When GHDILIGRIPSINCITA is "S" and a RIP table was chosen, the document
                    // number is read from that RIP row instead of the cache. Substring(1) drops
                    // the leading comma, so ",RIPCID" becomes "RIPCID".
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHDILIGRIPSINCITA") == "S" && vcampo != "" && vtiporip != "")
                    {
                        vNumPS = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT CODCOMP||CODPREFIJO||NUMFACT DOCUMENTO FROM " + vtiporip + " WHERE " + vcampo.Substring(1) + "=" + IdNumerico(Convert.ToString(Rip.Value)));
                    }

                    // RIP rows are updated only when there is a document number, a main diagnosis
                    // and a selected RIP.
                    if (vNumPS != null && vNumPS != "" && Diagnostico.Value != null && Rip.Value != null)
                    {
                        // Turns the table name into a code from 1 to 7, which picks the UPDATE
                        // below.
                        if (vtiporip == "RIPCONSUL")
                        {
                            vcodrip = "1";
                        }
                        if (vtiporip == "RIPPROC")
                        {
                            vcodrip = "2";
                        }
                        if (vtiporip == "RIPURG")
                        {
                            vcodrip = "3";
                        }
                        if (vtiporip == "RIPHOS")
                        {
                            vcodrip = "4";
                        }
                        if (vtiporip == "RIPRECNAC")
                        {
                            vcodrip = "5";
                        }
                        if (vtiporip == "RIPMED")
                        {
                            vcodrip = "6";
                        }
                        if (vtiporip == "RIPOTROS")
                        {
                            vcodrip = "7";
                        }
                        // Each table stores the diagnoses in its own columns and gets
                        // REVISADO='S'. CargarRips shows only rows not yet revised (plus the
                        // current selection), so this row drops out of the pending list. RIPMED
                        // only gets the REVISADO flag, and RIPRECNAC and RIPOTROS receive just the
                        // main diagnosis.
                        switch (vcodrip)
                        {
                            case "2":
                                Vcomand.CommandText = "UPDATE RIPPROC SET DIAGP=@diagid, DIAGREL=@diagid1, DIAGCOMP=@diagid2, REVISADO='S' WHERE RIPPID=@RIPPID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "1":
                                Vcomand.CommandText = "UPDATE RIPCONSUL SET DIAGP=@diagid, DIAGR1=@diagid1, DIAGR2=@diagid2, DIAGR3=@diagid3, REVISADO='S' WHERE RIPCID=@RIPCID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "3":
                                Vcomand.CommandText = "UPDATE RIPURG SET DIAGSAL=@diagid, DIAGR1=@diagid1, DIAGR2=@diagid2, DIAGR3=@diagid3, REVISADO='S' WHERE RIPUID=@RIPUID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "4":
                                Vcomand.CommandText = "UPDATE RIPHOS SET DIAGPI=@diagid, DIAGR1=@diagid1, DIAGR2=@diagid2, DIAGR3=@diagid3, REVISADO='S' WHERE RIPHID=@RIPHID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "5":
                                Vcomand.CommandText = "UPDATE RIPRECNAC SET DIAGRECNAC=@diagid, REVISADO='S' WHERE RIPRNID=@RIPRNID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "6":
                                Vcomand.CommandText = "UPDATE RIPMED SET REVISADO='S' WHERE RIPMID=@RIPMID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            case "7":
                                Vcomand.CommandText = "UPDATE RIPOTROS SET DIAGID=@diagid, REVISADO='S' WHERE RIPOID=@RIPOID";
                                Vcomand.ExecuteNonQuery();
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Commit comes before the log entry and the success alert, so both describe saved
                // data.
                ftransaction.Commit();

                #region 24/11/2018
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                #endregion

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception exs)
            {
                // Failure rolls back the insert and any RIP update. It stores the connection text
                // and exception in Session and returns before the redirect; the finally block
                // still closes the connection.
                ftransaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], exs.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                ftransaction.Dispose(); cnn.Close(); cnn.Dispose();
            }

            BTActualizar.Visible = true;
            BtInsertar.Visible = false;
            BtImprimir.Visible = true;
            IdPlantilla.Visible = false;
            // When PSMOSTRARRIP is "S" and a document number exists, the user continues on
            // WFRips.aspx with the new id. Otherwise the same URL is reloaded with the new id.
            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S") {
                if (vNumPS != "")
                {
                    Response.Redirect("~/Historia/WFRips.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&ps=" + vNumPS + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&vtipohc="+vTipohistoId);
                }
                else
                {
                    url = Request.Url.ToString();
                    // Rewriting the URL makes the reload take the edit path. Example: "histoid=N"
                    // becomes "histoid=57", and "campo=N" becomes "campo=A".
                    url = url.Replace("campo=N", "campo=A");
                    url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
                    Response.Redirect(url);
                }

            } else
            {
                url = Request.Url.ToString();
                url = url.Replace("campo=N", "campo=A");
                // This branch also appends the document number as ps after the new id.
                url = url.Replace("histoid=N", "histoid=" + VHistoriaid+ "&&ps=" + vNumPS);
                Response.Redirect(url);
            }
        }
        #region Imprimir

        /// <summary>
        /// Passes the record id to Global_asax.AsignarImpreso, logs the print, and then opens the
        /// report page. The report page gets the same id, master and patient values.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {

            Global_asax.AsignarImpreso(VHistoriaid);
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }
        #endregion

        #endregion
        #region Funciones
        /// <summary>
        /// Fills the command with every parameter used by the histoclinica INSERT and UPDATE
        /// statements, so callers must set CommandText after calling it. It also sets vfecha and
        /// vhora, and recomputes vdma from the tipoedad label, so the age unit matches what is
        /// shown.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            int vtipohis = 120;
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
            // Clearing makes the method reusable on a command that already carries parameters.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // "d" is the short date pattern of the current culture, and "HH:mm" is a 24-hour time
            // such as 14:05. The read-back SELECT compares against these same text values.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fecnaci.Text);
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
            Vcomand.Parameters.Add("PECONTAID", vContaid);
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", (object)vtipohis);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", Formato.Html.ToString());
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);      
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);            
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);            
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);                                   
            Vcomand.Parameters.Add("imc", indmascorporal.Value);                       
            Vcomand.Parameters.Add("TENSIONART", presarsistolica.Text);
            // Only the UPDATE in BTActualizar_Click uses this parameter; it selects the row by
            // VHistoriaid.
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);            
            Vcomand.Parameters.Add("TITULOPLANTILLA", Titulo.Text);           
            Vcomand.Parameters.Add("EXAMENFISICO", MExaFisico.Text);            
            Vcomand.Parameters.Add("PLANTILLAID", vPlantillaID);           
            Vcomand.Parameters.Add("ESCOLARIDAD", escolaridad.Text);
            // The RIP id goes under the column name held in Histo_rip. A missing selection is sent
            // as an empty string.
            if (Rip.Value != null)
            {
                Vcomand.Parameters.Add(Histo_rip, Rip.Value.ToString());
            }
            else
            {
                Vcomand.Parameters.Add(Histo_rip, "");
            }
        }

        /// <summary>
        /// Adds the RIP consultation id from Vripid and the four diagnoses as parameters. An empty
        /// diagnosis becomes the four-letter text NULL, not a database null. The parameter
        /// collection is not cleared first.
        /// </summary>
        protected void CrudRips(FbCommand Vcomand)
        {
            string vdiag1;
            string vdiag2;
            string vdiag3;
            string vdiag4;
            if (Diagnostico.Value == null)
            {
                vdiag1 = "NULL";
            }
            else
            {
                vdiag1 = Diagnostico.Value.ToString();
            }
            if (Diagnostico1.Value == null)
            {
                vdiag2 = "NULL";
            }
            else
            {
                vdiag2 = Diagnostico1.Value.ToString();
            }
            if (Diagnostico2.Value == null)
            {
                vdiag3 = "NULL";
            }
            else
            {
                vdiag3 = Diagnostico2.Value.ToString();
            }
            if (Diagnostico3.Value == null)
            {
                vdiag4 = "NULL";
            }
            else
            {
                vdiag4 = Diagnostico3.Value.ToString();
            }
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("diagid", vdiag1);
            Vcomand.Parameters.Add("diagid1", vdiag2);
            Vcomand.Parameters.Add("diagid2", vdiag3);
            Vcomand.Parameters.Add("diagid3", vdiag4);
           
        }

        /// <summary>
        /// Updates the editable columns of the stored record in one transaction: editor HTML,
        /// diagnoses, vital signs and exam text. Patient, date and RIP columns stay as they are.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string vxSql = "";
            FbConnection cnn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            cnn.Open();
            FbTransaction ftransaction = cnn.BeginTransaction();
            // The WHERE uses histoclinicaid, which CrudCommandMaster fills from VHistoriaid.
            vxSql = "UPDATE HISTOCLINICA SET MOTIVOCONSULTA=@MOTIVOCONSULTA,diagid=@diagid,diagid1=@diagid1,diagid2=@diagid2,diagid3=@diagid3,TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,imc=@IMC,TENSIONART=@TENSIONART,EXAMENFISICO=@EXAMENFISICO WHERE HISTORIAID=@histoclinicaid";
            try
            {
                using (FbCommand Vcomand = new FbCommand())
                {
                    Vcomand.Connection = cnn;
                    Vcomand.Transaction = ftransaction;
                    CrudCommandMaster(Vcomand);

                    Vcomand.CommandText = vxSql;

                    Vcomand.ExecuteNonQuery();
                }
                ftransaction.Commit();

                #region 24/11/2018
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                #endregion

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
            }
            catch (Exception exs)
            {
                ftransaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], exs.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
            }
            finally
            {
                // The finally block leaves update and print visible and insert hidden, whether the
                // update worked or not.
                ftransaction.Dispose(); cnn.Close(); cnn.Dispose();
                BTActualizar.Visible = true;
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;
            }

        }

        #region ODONTO
        /// <summary>
        /// Inserts an odontogram-type record with the same mandatory-field check and id read-back
        /// as BtInsertar_Click. It then updates RIP diagnoses found through the document number's
        /// billing lines, and reloads the page in edit mode.
        /// </summary>
        protected void AgregaNovedad_Click(object sender, EventArgs e)
        {
            string vxSql = "";
            string vxSql2 = "";

            FbConnection cnn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            cnn.Open();

            vcamposObligatorios = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(IdPlantilla.SelectedItem.Value.ToString(), "PLANTILLASPORTAL", "PLANILLAID", "CAMOBLIGATORIO", cnn);

            // Unlike BtInsertar_Click, the check runs only when the template defines mandatory
            // entries.
            if (vcamposObligatorios != "" && vcamposObligatorios != null)
            {
                vCampoNoencontrado = TestStringSplit(vcamposObligatorios, Formato.Html.ToString());

                if (vCampoNoencontrado != "")
                {
                    AgregaNovedad.Visible = true;
                    // Notificacion de Datos
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro, Falta el campo " + vCampoNoencontrado + " son Obligatorios.') </script>", false);
                    cnn.Close(); cnn.Dispose();
                    return;
                }

            }


            FbTransaction ftransaction = cnn.BeginTransaction();
            try
            {
                // This INSERT leaves out EXAMENFISICO, ESCOLARIDAD and the RIP id column, so
                // CrudCommandMaster's parameters for them are not referenced.
                vxSql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,MOTIVOCONSULTA,diagid,diagid1,diagid2,diagid3,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,TENSIONART,TITULOPLANTILLA,PLANILLAID)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@MOTIVOCONSULTA,@diagid,@diagid1,@diagid2,@diagid3,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@imc,@TENSIONART,@TITULOPLANTILLA,@PLANTILLAID)";
                using (FbCommand Vcomand = new FbCommand())
                {
                    Vcomand.Connection = cnn;
                    Vcomand.Transaction = ftransaction;
                    CrudCommandMaster(Vcomand);
                    Vcomand.CommandText = vxSql;
                    Vcomand.ExecuteNonQuery();
                    vxSql2 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=@PEUSUAHOSID and fecha=@PEFECHA and hora=@PEHORA  group by 2,3";
                    Vcomand.CommandText = vxSql2;
                    FbDataReader dr = Vcomand.ExecuteReader();
                    if (dr.HasRows == true)
                    {
                        if (dr.Read())
                        {
                            VHistoriaid = dr["histoid"].ToString();
                        }
                    }
                    dr.Close();

                    // Needs a document number (from the cached companion list) and a main
                    // diagnosis. No RIP selection is required.
                    if (vNumPS != null && vNumPS != "" && Diagnostico.Value != null)
                    {
                        // Lists the billing document's service lines whose CODCOMP, CODPREFIJO and
                        // NUMERO concatenate to the document number, with each service's RIP kind.
                        vxSql2 = "SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO='" + vNumPS + "'";
                        DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(vxSql2);

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // RIP kind "2" updates RIPPROC and "1" updates RIPCONSUL. Each update
                            // matches rows by service, patient and invoice, so several rows can
                            // change per line. Other kinds are skipped.
                            switch (dt.Rows[i]["RIP"].ToString())
                            {
                                case "2":
                                    Vcomand.CommandText = "UPDATE RIPPROC SET DIAGP=@diagid, DIAGREL=@diagid1, DIAGCOMP=@diagid2, REVISADO='S' WHERE SERVICIOID=" + dt.Rows[i]["SERVICIOID"].ToString() + " AND USUAHOSID=@PEUSUAHOSID AND FACTSERID=" + dt.Rows[i]["FACTSERID"].ToString();
                                    Vcomand.ExecuteNonQuery();
                                    break;
                                case "1":
                                    Vcomand.CommandText = "UPDATE RIPCONSUL SET DIAGP=@diagid, DIAGR1=@diagid1, DIAGR2=@diagid2, DIAGR3=@diagid3, REVISADO='S' WHERE SERVICIOID=" + dt.Rows[i]["SERVICIOID"].ToString() + " AND USUAHOSID=@PEUSUAHOSID AND FACTSERID=" + dt.Rows[i]["FACTSERID"].ToString();
                                    Vcomand.ExecuteNonQuery();
                                    break;
                                default:
                                    break;
                            }

                        }


                    }
                }

                ftransaction.Commit();
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception exs)
            {
                ftransaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], exs.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                ftransaction.Dispose(); cnn.Close(); cnn.Dispose();
            }

            // Success shows the odontogram grid, then the rewritten URL reloads the page with the
            // new id.
            BTActualizar.Visible = true;
            BtInsertar.Visible = false;
            BtImprimir.Visible = true;
            GVOdonto.Visible = true;
            IdPlantilla.Visible = false;
            url = Request.Url.ToString();
            url = url.Replace("campo=N", "campo=A");
            url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
            Response.Redirect(url);

        }

        /// <summary>
        /// Returns null or empty unchanged. Anything else must parse as a whole number, written
        /// back without padding. Example: " 0042 " gives "42". Text that is not a number throws
        /// FormatException, and values beyond long throw OverflowException.
        /// </summary>
        private static string IdNumerico(string valor)
        {
            if (string.IsNullOrEmpty(valor))
            {
                return valor;
            }
            return long.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits the mandatory list on ';' and returns, in list order, each entry not found in the
        /// text, each followed by ", ". The match is case-sensitive and ordinal. Example:
        /// "EDAD;PESO;TALLA" against text holding EDAD and TALLA gives "PESO, ". An empty entry, as
        /// from a trailing ';', always counts as found.
        /// </summary>
        public static string TestStringSplit(string vCampo, string vCadena)
        {
            char delimiter = ';';
            string vresultado = "";
            string[] substrings = vCampo.Split(delimiter);
            foreach (var substring in substrings)
            {

                if (!vCadena.Contains(substring))
                {
                    vresultado = vresultado + substring + ", ";
                }

            }

            return vresultado;
        }
        #endregion
        #endregion
        #region VAlidacion de datos
        /// <summary>
        /// For a new record the odontogram query gets a null history id; otherwise it gets the
        /// current one.
        /// </summary>
        protected void FBOdonto_Selecting1(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
            }

        }

        /// <summary>
        /// New odontogram rows are tied to the current history id. They can only point at a real
        /// record after the page has reloaded with that id.
        /// </summary>
        protected void FBOdonto_Inserting1(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        /// <summary>
        /// Loads the chosen template's layout into the editor and its title into Titulo, then shows
        /// the sections its flags ask for. An odontogram template shows AgregaNovedad with a
        /// 300-high editor; any other shows BtInsertar with a 700-high editor.
        /// </summary>
        protected void IdPlantilla_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pexafisico = "";
            string pdiag = "";
            string pOdontoGrafico = "";
            string pexamfisico2 = "";
            if (IsPostBack == true)
            {
                if (IdPlantilla.SelectedItem.Value.ToString() != null)
                {

                    try
                    {
                        DataTable dplaintilla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND PLANILLAID=" + IdPlantilla.SelectedItem.Value.ToString());
                        foreach (DataRow row in dplaintilla.Rows) //loop through rows
                        {
                            // The assignments repeat once per column with the same row, so the
                            // result is that of a single pass. With several rows the last row
                            // wins.
                            foreach (DataColumn col in dplaintilla.Columns)
                            {

                                Formato.Html = row["LAYOUT"].ToString();
                                Titulo.Text = row["NOMPLANTILLA"].ToString();
                                pexafisico = row["MEXAFISICO"].ToString();
                                pdiag = row["MDIAGNOSTICO"].ToString();
                                pOdontoGrafico = row["ODONTOGRAMA"].ToString();

                                pexamfisico2 = row["EXAFISICO2"].ToString();
                            }
                        }

                    }
                    catch (Exception er)
                    {
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("Problemas con el cargado de plantillas: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString(), er.ToString());
                        // On a failed template query the error goes to Session and the section
                        // visibility stays as it was.
                        return;
                    }
                    if (pdiag == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = false;
                    }
                    if (pexafisico == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = false;
                    }
                    // The template group is shown for any template, since the editor now holds its
                    // layout.
                    GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = true;
                    if (pOdontoGrafico == "S")
                    {


                        AgregaNovedad.Visible = true;
                        BtInsertar.Visible = false;
                        Formato.Height = 300;
                    }
                    else
                    {
                        AgregaNovedad.Visible = false;
                        Formato.Height = 700;
                        BtInsertar.Visible = true;
                        GVOdonto.Visible = false;

                    }

                    if (pexamfisico2 == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = false;
                    }
                }
            }

        }

        /// <summary>
        /// Repeats the template loading of IdPlantilla_SelectedIndexChanged, reading the same
        /// IdPlantilla control. The difference is that a failed query does not return, so empty
        /// flags hide the sections and the insert button is shown.
        /// </summary>
        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pexafisico = "";
            string pdiag = "";
            string pOdontoGrafico = "";
            string pexamfisico2 = "";
            if (IsPostBack == true)
            {
                if (IdPlantilla.SelectedItem.Value.ToString() != null)
                {

                    try
                    {
                        DataTable dplaintilla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND PLANILLAID=" + IdPlantilla.SelectedItem.Value.ToString());
                        foreach (DataRow row in dplaintilla.Rows) //loop through rows
                        {
                            foreach (DataColumn col in dplaintilla.Columns)
                            {

                                Formato.Html = row["LAYOUT"].ToString();
                                Titulo.Text = row["NOMPLANTILLA"].ToString();
                                pexafisico = row["MEXAFISICO"].ToString();
                                pdiag = row["MDIAGNOSTICO"].ToString();
                                pOdontoGrafico = row["ODONTOGRAMA"].ToString();

                                pexamfisico2 = row["EXAFISICO2"].ToString();
                            }
                        }

                    }
                    catch (Exception er)
                    {
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("Problemas con el cargado de plantillas: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString(), er.ToString());
                    }
                    if (pdiag == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("diagnosticos").Visible = false;
                    }
                    if (pexafisico == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("SignosVitales").Visible = false;
                    }
                    GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = true;
                    if (pOdontoGrafico == "S")
                    {


                        AgregaNovedad.Visible = true;
                        BtInsertar.Visible = false;
                        Formato.Height = 300;
                    }
                    else
                    {
                        AgregaNovedad.Visible = false;
                        Formato.Height = 700;
                        BtInsertar.Visible = true;
                        GVOdonto.Visible = false;

                    }

                    if (pexamfisico2 == "S")
                    {
                        GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = true;
                    }
                    else
                    {
                        GVHistoclinica.FindItemOrGroupByName("examenFisico").Visible = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the data source of the Rip lookup: the patient's RIP rows from all seven RIP
        /// tables for the session's SucId, with codigo, description and table name. It sets only
        /// DataSource, so callers must call Rip.DataBind() or read the grid afterwards.
        /// </summary>
        protected void CargarRips()
        {
            string xsqlProc = "";
            string xsqlConsul = "";
            string xsqlIng = "";
            string xsqlFecha = "";
            string xsqlNac = "";
            string fecha1 = "";
            string suc;
            string xDateOperFacHos;
            string xChkDateOperFacHos;

            // Session must hold SucId, which is spliced into every branch of the union.
            suc = HttpContext.Current.Session["SucId"].ToString();
            xDateOperFacHos = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GFECHAOPERFACTHOS");
            xChkDateOperFacHos = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GDIAOPERFACHOS");
            string evaltipo = tiporip.Text.Trim();
            string veval = "";
            string veval_rrc = "";
            string veval_rp = "";
            string veval_rm = "";
            string veval_rh = "";
            string veval_ro = "";
            string veval_rr = "";
            string veval_ru = "";
            // With a table already chosen, only that table keeps the filter, widened so the
            // current selection stays listed even after it has been revised. The other tables get
            // no REVISADO condition. A type that matches no case leaves every filter empty.
            if (evaltipo != "")
            {
                switch (evaltipo)
                {
                    case "RIPCONSUL":
                        veval = " AND ( R.revisado <> 'S' OR R.ripcid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPPROC":
                        veval_rp = " AND ( R.revisado <> 'S' OR R.rippid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPMED":
                        veval_rm = " AND ( R.revisado <> 'S' OR R.ripmid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPHOS":
                        veval_rh = " AND ( R.revisado <> 'S' OR R.riphid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPOTROS":
                        veval_ro = " AND ( R.revisado <> 'S' OR R.ripoid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPRECNAC":
                        veval_rr = " AND ( R.revisado <> 'S' OR R.riprnid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPURG":
                        veval_ru = " AND ( R.revisado <> 'S' OR R.ripuid=" + IdNumerico(Rip.Value.ToString()) + " ) ";
                        break;
                }
            }
            else
            {
                // With no table chosen, each table lists only rows not yet marked REVISADO='S'.
                veval = " AND ( R.revisado <> 'S' ) ";
                veval_rp = " AND ( R.revisado <> 'S' ) ";
                veval_rm = " AND ( R.revisado <> 'S' ) ";
                veval_rh = " AND ( R.revisado <> 'S' ) ";
                veval_ro = " AND ( R.revisado <> 'S' ) ";
                veval_rr = " AND ( R.revisado <> 'S' ) ";
                veval_ru = " AND ( R.revisado <> 'S' ) ";
            }

            // Unless GCHKASORIPFUEFEC is "S", rows are limited to one day. That day is
            // GFECHAOPERFACTHOS when GDIAOPERFACHOS is "S" and the date is set, and today
            // otherwise.
            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GCHKASORIPFUEFEC") != "S") //Si es S entonces carga los rip de todas las fechas
            {
                if (xChkDateOperFacHos == "S")
                {
                    if (xDateOperFacHos != "")
                    {

                        // Convert.ToDateTime reads the stored date with the current culture. The
                        // query then gets month/day/year text, for example "03/05/2024" for day 5
                        // of March.
                        fecha1 = Convert.ToDateTime(xDateOperFacHos).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        fecha1 = DateTime.Now.ToString("MM/dd/yyyy");
                    }
                }
                else
                {
                    fecha1 = DateTime.Now.ToString("MM/dd/yyyy");
                }
                // Each table filters on its own date column: fecproc, fechacon, fechaing for
                // hospital and urgencias, fecha for otros and medicamentos, fechanac for recién
                // nacido.
                xsqlProc = " AND r.fecproc = '" + fecha1 + "' ";
                xsqlConsul = " AND r.fechacon = '" + fecha1 + "' ";
                xsqlIng = " AND r.fechaing = '" + fecha1 + "' ";
                xsqlFecha = " AND r.fecha = '" + fecha1 + "' ";
                xsqlNac = " AND r.fechanac = '" + fecha1 + "' ";
            }
            else
            {
                //Cargar todos los rips (sin fecha)
                xsqlProc = "";
                xsqlConsul = "";
                xsqlIng = "";
                xsqlFecha = "";
                xsqlNac = "";
            }

            string evalrip = "";
            // "S" lists procedures first, and "N" or empty lists consultations first; both unions
            // cover the same seven tables and columns. Any other value leaves evalrip empty. Every
            // part joins factser, so RIP rows without an invoice are never listed.
            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "S")
            {
                //******************** USU HACE RIPPROC HD *************
                evalrip = "SELECT * FROM (SELECT r.rippid ripid, r.codigo, s.descripcion, 'RIPPROC' tipo " +
                          " FROM ripproc r, servicio s, usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                          " AND r.usuahosid = u.usuahosid" + xsqlProc + " " +
                             " AND f.factserid=r.factserid " +
                            veval_rp + " " +
                             " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo " +
                          "  FROM ripconsul r, servicio s, usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                          " AND r.usuahosid = u.usuahosid" + xsqlConsul + " " +
                            " AND f.factserid=r.factserid " +
                          veval + " " +
                           " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.riphid ripid, r.codigo, 'RIPS DE HOSPITALIZACION' descripcion, 'RIPHOS' tipo " +
                          " FROM riphos r, usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " " +
                          " AND r.usuahosid = u.usuahosid" + xsqlIng + " " +
                          " AND f.factserid=r.factserid " +
                          veval_rh + " " +
                          " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.ripoid ripid, r.codigo, s.descripcion, 'RIPOTROS' tipo " +
                          " FROM ripotros r, servicio s, usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                          " AND r.usuahosid = u.usuahosid" + xsqlFecha + " " +
                          " AND f.factserid=r.factserid " +
                          veval_ro + " " +
                          " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.riprnid ripid,r.codigo, 'RIPS DE RECIEN NACIDO' descripcion, 'RIPRECNAC' tipo " +
                          " FROM riprecnac r,  usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " AND  r.usuahosid = u.usuahosid" + xsqlNac + " " +
                          " AND f.factserid=r.factserid " +
                          veval_rr + " " +
                          " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.ripmid ripid,r.codigo, s.descripcion,'RIPMED' tipo " +
                          " FROM ripmed r, servicio s, usuahosp u ,factser f " +
                          " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid" +
                          " AND r.usuahosid = u.usuahosid" + xsqlFecha + " " +
                          " AND f.factserid=r.factserid " +
                          veval_rm + " " +
                          " AND r.sucid =" + suc + " " +

                          " UNION ALL " +
                          " SELECT r.ripuid ripid,r.codigo, 'RIPS DE URGENCIAS' descripcion, 'RIPURG' tipo " +
                          " FROM ripurg r, usuahosp u ,factser f  " +
                          " WHERE u.usuahosid = " + vIdPaciente + " " +
                          " AND r.usuahosid = u.usuahosid" + xsqlIng + " " +
                          " AND f.factserid=r.factserid " +
                          veval_ru + " " +
                          " AND r.sucid =" + suc + ")";
                //******************** fin USU HACE RIPPROC HD *************
            }
            else if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "N" ||
                     ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "")
            {
                //******************** USU NO HACE RIPPROC HD *************
                evalrip = "SELECT * FROM (SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo " +
                    " FROM ripconsul r, servicio s, usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid" +
                    " AND r.usuahosid = u.usuahosid" + xsqlConsul + " " +
                    " AND f.factserid=r.factserid " +
                    veval + " " +
                    " AND r.sucid =" + suc + " " +

                    " UNION ALL " +
                    " SELECT r.rippid ripid,r.codigo, s.descripcion, 'RIPPROC' tipo " +
                    " FROM ripproc r, servicio s, usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                    " AND r.usuahosid = u.usuahosid" + xsqlProc + " " +
                     " AND f.factserid=r.factserid " +
                    veval_rp + " " +
                     " AND r.sucid =" + suc + " " +

                    " UNION ALL " +
                    " SELECT r.riphid ripid, r.codigo, 'RIPS DE HOSPITALIZACION' descripcion, 'RIPHOS' tipo " +
                    " FROM riphos r, usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " " +
                    " AND r.usuahosid = u.usuahosid" + xsqlIng + " " +
                    " AND f.factserid=r.factserid " +
                    veval_rh + " " +
                   " AND r.sucid =" + suc + " " +

                    " UNION ALL  SELECT r.ripoid ripid,r.codigo, s.descripcion,'RIPOTROS' tipo " +
                    " FROM ripotros r, servicio s, usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                    " AND r.usuahosid = u.usuahosid" + xsqlFecha + " " +
                    " AND f.factserid=r.factserid " +
                    veval_ro + " " +
                    " AND r.sucid =" + suc + " " +

                    " UNION ALL " +
                    " SELECT r.riprnid ripid,r.codigo, 'RIPS DE RECIEN NACIDO' descripcion, 'RIPRECNAC' tipo " +
                    " FROM riprecnac r,  usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " AND  r.usuahosid = u.usuahosid" + xsqlNac + " " +
                    " AND f.factserid=r.factserid " +
                    veval_rr + " " +
                    " AND r.sucid =" + suc + " " +

                    " UNION ALL " +
                    " SELECT r.ripmid ripid, r.codigo, s.descripcion, 'RIPMED' tipo " +
                    " FROM ripmed r, servicio s, usuahosp u ,factser f " +
                    " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid " +
                    " AND r.usuahosid = u.usuahosid" + xsqlFecha + " " +
                    " AND f.factserid=r.factserid " +
                    veval_rm + " " +
                    " AND r.sucid =" + suc + " " +

                    " UNION ALL " +
                    " SELECT r.ripuid ripid,r.codigo, 'RIPS DE URGENCIAS' descripcion,'RIPURG' tipo " +
                    " FROM ripurg r, usuahosp u ,factser f  " +
                    " WHERE u.usuahosid = " + vIdPaciente + " " +
                    " AND r.usuahosid = u.usuahosid" + xsqlIng + " " +
                    " AND f.factserid=r.factserid " +
                    veval_ru + " " +
                    " AND r.sucid =" + suc + ")";
                //******************** fin USU NO HACE RIPPROC HD *************
            }
            // The returned table becomes the lookup's source. Page_Load reads its TIPO column from
            // the focused row to learn which RIP table was chosen.
            DataTable dtrip = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(evalrip);
            Rip.DataSource = dtrip;
        }
    }
}
