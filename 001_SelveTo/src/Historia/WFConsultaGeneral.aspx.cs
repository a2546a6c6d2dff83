/*
 * ASP.NET page code-behind that shows, creates, edits, prints and copies a HISTOCLINICA record for
 * one patient. Page_PreInit reads the page context from the query string into instance fields, and
 * every later handler reads those fields. Page_Load takes one of two paths: with histoid other
 * than "N" it loads the stored record and the single RIP row linked to it, and otherwise it fills
 * a blank form with patient header data and the candidate RIP rows built by CargarRips. On a
 * postback of a new form, Page_Load copies the focused RIP row's TIPO into tiporip before
 * BtInsertar_Click runs, and that handler uses tiporip to choose which RIP column to save and
 * which RIP table to mark as revised. BtInsertar_Click, BTActualizar_Click and BtCopiar_Click each
 * run their writes inside one transaction on a connection they open, and the first two share the
 * parameters built by CrudCommandMaster. After a save or a copy the page redirects, so the next
 * load reads the new HISTORIAID from the URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFConsultaGeneral : System.Web.UI.Page
    {
        /// <summary>
        /// Patient id taken from the getid query value and passed through SoloNumeros, so it holds
        /// only digits or "0". It stays null when getid is missing or empty.
        /// </summary>
        private string vIdPaciente;
        /// <summary>
        /// Professional id read from the per-user GHPROFDEF setting. CrudCommandMaster reads it
        /// again before every save.
        /// </summary>
        private string vprofid;
        /// <summary>
        /// Record id taken from histoid. The literal "N" marks a new record, and any other value
        /// has been passed through SoloNumeros. The insert and copy handlers overwrite it with the
        /// id they read back.
        /// </summary>
        private string VHistoriaid;
        private string vtipohistoid;
        /// <summary>
        /// Contract id from contaid, kept exactly as received.
        /// </summary>
        private string vContaid;
        private string url;
        /// <summary>
        /// Raw master query value. "1" selects Editar.Master and any other value selects
        /// MainSalud.Master. When it is null, Page_Load skips all data source setup.
        /// </summary>
        private string vmaster;
        /// <summary>
        /// Document code that decides, after an insert, whether a RIP row is updated and whether
        /// the user is sent to WFRips. It is filled from the cached responsible list or from the
        /// GHDILIGRIPSINCITA lookup.
        /// </summary>
        private string vNumPS = "";
        /// <summary>
        /// Candidate RIP query built by CargarRips. It stays empty when GHCHKRIPPROCHD holds a
        /// value other than "S", "N" or empty.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Set by CrudCommandMaster or BtCopiar_Click just before an insert. The follow-up SELECT
        /// reuses it to find the new HISTORIAID by patient, date and HH:mm time.
        /// </summary>
        private DateTime vfecha;
        private DateTime vhora;
        /// <summary>
        /// RIPCID of the loaded record, filled only on the existing-record path.
        /// </summary>
        private string Vripid;

        /// <summary>
        /// Name of the RIP id parameter that CrudCommandMaster adds last. BtInsertar_Click switches
        /// it to match tiporip; otherwise the RIPCID default is used.
        /// </summary>
        private string Histo_rip = "RIPCID";
        
        /// <summary>
        /// Runs before the master page is applied, which is the stage at which MasterPageFile may
        /// still be changed.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //Asigna el Tema a la Pagina
            TNSBD.ZALTEMEX_FijarTema();

            // Without a master value none of the other query parameters are read, so every context
            // field stays null.
            if (Request.QueryString["master"] != null)
            {
                // The chosen master decides which master class Page_Load casts to on postback, so
                // both methods must follow the same "1" rule.
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                    //Switch between Master pages
                    this.MasterPageFile = "~/Editar.Master";
                else
                    //Switch between Master pages
                    this.MasterPageFile = "~/MainSalud.Master";                   
                // SoloNumeros turns any value that contains a non-digit into "0": "12a" becomes
                // "0", while "12" is kept.
                vtipohistoid = SoloNumeros(Request.QueryString["vtipohc"]);
                // "N" is tested before sanitizing because SoloNumeros would turn it into "0" and
                // lose the new-record marker.
                VHistoriaid = Request.QueryString["histoid"] == "N" ? "N" : SoloNumeros(Request.QueryString["histoid"]);
                if (Request.QueryString["getid"] != null && Request.QueryString["getid"] != "")
                    vIdPaciente = SoloNumeros(Request.QueryString["getid"]);

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
            }
        }
 
        /// <summary>
        /// Runs on every request before any button handler, so the fields and controls it sets are
        /// the ones the handlers see.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Checks the session before anything below reads session values such as TNSBD_Conexion
            // and SucId.
            TNSBD.ZALTEMEX_VerificarSesion();
            // Must run before the bind below on every request, postbacks included, so the Rip grid
            // has rows against which Value and FocusedRowIndex resolve. On the existing-record
            // path this data source is replaced again further down.
            CargarRips();
            Rip.DataBind();
            // Users without the PS6 permission lose the examenes control.
            if (!(TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString())))
                examenes.Visible = false;
            
            if(!IsPostBack)
            {
                // Title, route check and template text are applied only on the first request, so a
                // postback keeps what the user typed.
                Page.Title = "Portal ZALTEMEX - Consulta General";

                // Receives the sanitized patient id and record type id from Page_PreInit.
                TNSBD.validaingresoxruta(vIdPaciente, vtipohistoid);

                Revision.Text = "- Neurológico: \r\n- Cardiopulmonar: \r\n- Tractogastrointestinal: \r\n- Genitourinario: \r\n- Osteomuscular:";
            }
            else
            {
                //Llenar Variable del master
                if (vmaster != "1") //No se esta desde el master de admin
                {
                    // The cast follows the same rule as Page_PreInit: any vmaster other than "1"
                    // means the MainSalud master.
                    MainSalud ss = (MainSalud)Master;
                    ss.IDusuario = vIdPaciente;
                    ss.Contratoid = vContaid;
                }
                else
                {
                    Editar sss = (Editar)Master;
                    sss.IDusuario = vIdPaciente;
                    sss.Contratoid = vContaid;
                }
            }

            DateTime daterival;

            

            // Current date and time. On the new-record path it fills fecatencion using the full
            // date/time pattern.
            daterival = DateTime.Now;
            
            if(vmaster !=null)
            {
                // Each data source gets the session connection string and the Firebird provider
                // before any bind or SelectCommand use.
                FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBRips.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBRips.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataServicio.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataServicio.ProviderName = "FirebirdSql.Data.FirebirdClient";

                // Existing-record path. It ends with a return, so the tiporip refresh at the end
                // of this method runs only for new records.
                if (VHistoriaid !="N")  
                {
                    // These five strings are declared outside the loop, so a later row would keep
                    // values set by an earlier one. histoid stays empty for the three RIP types
                    // that show a fixed description.
                    string histoid ="";
                    string tipoid ="";
                    string tipo ="";
                    string tita ="";
                    string joiota ="";

                    // Loads the stored record with its occupation. FECHA is rebuilt as
                    // day/month/year plus HORA, and only the month is padded, so day 5 of month 3
                    // starts as "5/03/".
                    FBDataSource1.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID,EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,substring(H.FECHANAC from 1 for 10) FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID,H.TALLA,H.PESO,H.TEMPERATURA,H.FRECCARDIACA,H.FRECRESP,H.TENSIONART,H.MOTIVO,H.TRATAMIENTO,H.DIAGNOSTICO,H.ENFERMEDAD,H.ANTECEDENTES,H.RIPCID,H.RIPPID,H.RIPMID,H.RIPOID,H.RIPRNID, H.RIPUID,H.RIPHID,H.DIAGID,H.DIAGID1,H.DIAGID2,H.DIAGID3,H.IMC,H.REVISION,H.IMPRESO,H.SRO,H.EXAMENFISICO,O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,H.ADICSIGNOSV " +
                      ",H.PATOLOGICOS,H.HOSPITALARIOS,H.ALERGICOS,H.FARMACOLOGICOS,H.QUIRURGICOS,H.TRAUMATICOS," +
                       "H.PERINATALES,H.INMUNOLOGICOS,H.ALIMENTARIOS,H.FAMILIARES from histoclinica H " +
                      "INNER JOIN PROFESIONAL P ON(H.PROFID=P.PROFID) INNER JOIN USUAHOSP U ON(H.USUAHOSID=U.USUAHOSID) " +
                      "LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)  where H.HISTORIAID=" + VHistoriaid;
                    // Runs the same query text directly so the record's values can be read in
                    // code.
                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Vripid takes RIPCID even when the record is linked through another RIP
                        // column.
                        Vripid = dt.Rows[i]["ripcid"].ToString();
                        // Whether editing is allowed depends on the formatted FECHA and the
                        // IMPRESO value, as judged by ZALTEMEX_PermiteEditarHC.
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dt.Rows[i]["FECHA"].ToString(), dt.Rows[i]["IMPRESO"].ToString());

                        //BUSCAR EL CODIGO DE SERVICIO E IDENTIFICAR AL RIP Y SU TABLA.
                        if (dt.Rows[i]["RIPCID"].ToString() != "")
                        {
                            // The chain checks RIPCID, RIPPID, RIPUID, RIPHID, RIPRNID, RIPMID and
                            // RIPOID in that order, and the first non-empty one wins. tipo is the
                            // table, tita its id column, joiota the description select item, and
                            // histoid the extra condition joining servicio.
                            tipoid = dt.Rows[i]["RIPCID"].ToString();
                            tipo = "RIPCONSUL";
                            tita = "RIPCID";
                            joiota = "S.DESCRIPCION,";
                            histoid = " AND r.servicioid = s.servicioid ";
                        }
                        else if (dt.Rows[i]["RIPPID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPPID"].ToString();
                            tipo = "RIPPROC";
                            tita = "RIPPID";
                            joiota = "S.DESCRIPCION,";
                            histoid = " AND r.servicioid = s.servicioid ";
                        }
                        else if (dt.Rows[i]["RIPUID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPUID"].ToString();
                            tipo = "RIPURG";
                            tita = "RIPUID";
                            // For RIPURG, RIPHOS and RIPRECNAC the description is a fixed literal
                            // and no servicioid condition is appended.
                            joiota = "'RIP DE URGENCIAS' DESCRIPCION,";
                        }
                        else if (dt.Rows[i]["RIPHID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPHID"].ToString();
                            tipo = "RIPHOS";
                            tita = "RIPHID";
                            joiota = "'RIP DE HOSPITALIZACION' DESCRIPCION,";
                        }
                        else if (dt.Rows[i]["RIPRNID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPRNID"].ToString();
                            tipo = "RIPRECNAC";
                            tita = "RIPRNID";
                            joiota = "'RIP DE RECIEN NACIDO' DESCRIPCION,";
                        }
                        else if (dt.Rows[i]["RIPMID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPMID"].ToString();
                            tipo = "RIPMED";
                            tita = "RIPMID";
                            joiota = "S.DESCRIPCION,";
                            histoid = " AND r.servicioid = s.servicioid ";
                        }
                        else if (dt.Rows[i]["RIPOID"].ToString() != "")
                        {
                            tipoid = dt.Rows[i]["RIPOID"].ToString();
                            tipo = "RIPOTROS";
                            tita = "RIPOID";
                            joiota = "S.DESCRIPCION,";
                            histoid = " AND r.servicioid = s.servicioid ";
                        }

                        //SI TIENE CODIGO DE RIP ADICIONA EL VALOR A LA LISTA
                        if (tipoid !="")
                        {
                            // Fetches the linked RIP row filtered by patient, the session SucId
                            // and the stored id. For example, with RIPPID 57 it reads RIPPROC
                            // where RIPPID=57 and returns that id as ripid with tipo 'RIPPROC'.
                            DataTable rip = TNSBD.ZALTEMEX_QTConsulta("SELECT r." + tita + " ripid, r.codigo, " + joiota + " '" + tipo +
                             "' tipo FROM " + tipo + " r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente +
                             " AND r.usuahosid = u.usuahosid " + histoid + " AND f.factserid=r.factserid AND r.sucid=" + HttpContext.Current.Session["SucId"] + " and " + tita + "=" + tipoid);

                            Rip.DataSource = rip;
                            Rip.DataBind();
                            // Selects the first returned row's RIPID and makes the editor
                            // read-only, so the link cannot be changed on an existing record.
                            Rip.Value = Convert.ToString(Rip.GridView.GetRowValues(0, new string[] { "RIPID" })); ;
                            Rip.ReadOnly = true;
                        }
                        
                        // The HTML editor is filled only on the first request, so edits made
                        // before a postback survive.
                        if (!IsPostBack)
                            adicsignosv.Html = dt.Rows[i]["ADICSIGNOSV"].ToString();
                    }

                    if (!IsPostBack)
                    {
                        // If the bind fails, the database description and exception text go to
                        // Session["ErrorTNSBD"] and the user is sent to the path in
                        // Application["RutaDefaultLogin"].
                        try
                        {
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception x)
                        {
                            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), x.ToString());
                            Response.Redirect(Application["RutaDefaultLogin"].ToString());
                        }
                    }
                    // Existing records can be printed, copied and, subject to the check above,
                    // updated, but not inserted again.
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;
                    BtnCopiar.Visible = true;
                    // Returning here skips the new-record branch and the tiporip refresh below.
                    return;
                }
                else  
                {
                    // New-record path. No stored record exists yet, so copying is hidden.
                    BtnCopiar.Visible = false;

                    fecatencion.Text = daterival.ToString("F");

                    // The default professional id comes from a per-user setting and its name from
                    // the profesional table. CrudCommandMaster reads the same setting again when
                    // saving.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    // The care site label comes from the session and is saved as SEDEATENCION on
                    // insert.
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // When the cache entry keyed by Responsable plus the patient id exists and is
                    // not empty, it is read by position: 0 companion, 1 phone, 2 relationship, 3
                    // the document code for vNumPS. A list shorter than four items throws here.
                    ArrayList _tabResponsable = (ArrayList)Cache["Responsable" + vIdPaciente];
                    if (_tabResponsable != null && _tabResponsable.Count > 0)
                    {
                        Lbacompanante.Text = (string)_tabResponsable[0];
                        lbTelacompanante.Text = (string)_tabResponsable[1];
                        lbParentesco.Text = (string)_tabResponsable[2];
                        vNumPS = (string)_tabResponsable[3];
                    }
                    // Patient header for a new form. EDAD is whole years: after the birth month it
                    // is the year difference; in the birth month it is that difference once
                    // today's day reaches the birth day; otherwise it is one less, so a difference
                    // of 30 before the birthday gives 29. The tipousua, tipoafilia and estadocivil
                    // codes map to labels, and unknown codes give ''. RESPONSABLE is PADRE, or
                    // MADRE when PADRE is null.
                    FBDataSource1.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID "
                    + " ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), "
                    + "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                    + "        EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "
                    + "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD"
                    + " ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                       " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua," +
                       " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia," +
                       " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil" +
                       " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO "
                       + " ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD "
                       + " FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) " +
                      "LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + vIdPaciente + "'";
                    daterival = DateTime.Today;

                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();

                        //antecedentes de la consulta anterior
                        if (TNSBD.ZALTEMEX_LeeVar("PSSUGERIRANTECED") == "S")
                        {
                            // Runs only when PSSUGERIRANTECED is "S" and only on the first
                            // request. It pre-fills Antecedentes from the patient's highest
                            // HISTORIAID of the same record type.
                            Antecedentes.Text = TNSBD.ZALTEMEX_QValor("SELECT ANTECEDENTES,HISTORIAID FROM HISTOCLINICA WHERE HISTORIAID=(SELECT  MAX(HISTORIAID) HISTORIAID " +
                                " FROM HISTOCLINICA WHERE USUAHOSID=" + vIdPaciente + " AND TIPOHISTOCLINICAID=" + vtipohistoid + ")");
                        }
                    }
                    
                    // A new record cannot be printed or updated until it has been inserted.
                    BtImprimir.Visible = false;
                    BTActualizar.Visible = false;
                }
                

                if (IsPostBack)
                {
                    // Copies the TIPO column of the focused Rip row, a table name such as
                    // RIPCONSUL, into tiporip. This runs before the click handler, which reads
                    // tiporip to choose the RIP column.
                    string vtiprip = (string)Rip.GridView.GetRowValues(Rip.GridView.FocusedRowIndex, new string[] { "TIPO" });
                    tiporip.Text = vtiprip;

                }
            }
        }

        /// <summary>
        /// Inserts a new record from the form, can link and mark a RIP row, and then redirects so
        /// the page reloads as an existing record.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            // Verificar que los campos esten LLENOS
            if( TNSBD.ZALTEMEX_LeeVar("GVALHCLI" + Session["UserId"]) == "S")
                 if (validarCamposHC())
                {
                    // Validation runs only when the user's GVALHCLI setting is "S".
                    // validarCamposHC returns true when a required field is empty, which blocks
                    // the save.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Diligenciar Todos los Campos de la Consulta') </script>", false);
                    return;
                }

            string comm = "";
            string campo = "";
            string valorc = "";
            // tiporip was set by Page_Load from the focused Rip row earlier in this same request.
            string ripsino = tiporip.Text.Trim();
            if (ripsino != null && ripsino != "")
            {
                // Maps the table name to its id column and parameter. RIPPROC, for example,
                // appends ",RIPPID" and ",@RIPPID" to the column and value lists and makes
                // CrudCommandMaster name its last parameter RIPPID. An empty or unknown type
                // appends nothing.
                switch (ripsino)
                {
                    case "RIPCONSUL":
                        {
                            campo = ",RIPCID";
                            valorc = ",@RIPCID";
                            Histo_rip = "RIPCID";
                            break;
                        }
                    case "RIPPROC":
                        {
                            campo = ",RIPPID";
                            valorc = ",@RIPPID";
                            Histo_rip = "RIPPID";
                            break;
                        }
                    case "RIPMED":
                        {
                            campo = ",RIPMID";
                            valorc = ",@RIPMID";
                            Histo_rip = "RIPMID";
                            break;
                        }
                    case "RIPHOS":
                        {
                            campo = ",RIPHID";
                            valorc = ",@RIPHID";
                            Histo_rip = "RIPHID";
                            break;
                        }
                    case "RIPOTROS":
                        {
                            campo = ",RIPOID";
                            valorc = ",@RIPOID";
                            Histo_rip = "RIPOID";
                            break;
                        }
                    case "RIPRECNAC":
                        {
                            campo = ",RIPRNID";
                            valorc = ",@RIPRNID";
                            Histo_rip = "RIPRNID";
                            break;
                        }					
                    case "RIPURG":
                        {
                            campo = ",RIPUID";
                            valorc = ",@RIPUID";
                            Histo_rip = "RIPUID";
                            break;
                        }
                        
                }
            }
            // The insert, the id lookup and the RIP update share this transaction, so a failure in
            // any of them also rolls back the new record.
            FbConnection comx = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            comx.Open();
            FbTransaction tran = comx.BeginTransaction();

            
            try
            {
               // The column list and value list must stay in step; campo and valorc add the RIP
               // column only when a RIP type was chosen.
               comm = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO," +
                        "FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION," +
                        "CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO," +
                        "MOTIVO,diagid,diagid1,diagid2,diagid3,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,TENSIONART," +
                        "SRO,TITULOPLANTILLA,EXAMENFISICO,ENFERMEDAD,ANTECEDENTES,PATOLOGICOS,HOSPITALARIOS,ALERGICOS,FARMACOLOGICOS,QUIRURGICOS," +
                        "TRAUMATICOS,PERINATALES,INMUNOLOGICOS,ALIMENTARIOS,FAMILIARES,REVISION,TRATAMIENTO,DIAGNOSTICO,ESCOLARIDAD,ADICSIGNOSV" + campo +
                        ")VALUES(@CONSECUTIVO,@USUAHOSID,@FECHA,@HORA,@EDAD,@DMA,@NOMBRE,@GENERO,@FECHANAC,@TIPOIDENT,@NUMIDENTIDAD," +
                        "@ENTIDAD,@TIPOAFILIADO,@TIPOUSUARIO,@SEDEATENCION,@DIRECCION,@CIUDAD,@TELEFONOS,@PROFID,@CONTAID,@USUARIO,@TIPOHISTOCLINICAID,@RESPONSABLE," +
                        "@TELRESPONSABLE,@PARENTESCO,@MOTIVO,@diagid,@diagid1,@diagid2,@diagid3,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@imc," +
                        "@TENSIONART,@SRO,@TITULOPLANTILLA,@EXAMENFISICO,@ENFERMEDAD,@ANTECEDENTES,@PATOLOGICOS,@HOSPITALARIOS,@ALERGICOS,@FARMACOLOGICOS,@QUIRURGICOS,@TRAUMATICOS,@PERINATALES,@INMUNOLOGICOS," +
                        "@ALIMENTARIOS,@FAMILIARES,@REVISION,@TRATAMIENTO,@DIAGNOSTICO,@ESCOLARIDAD,@ADICSIGNOSV" + valorc + ")";

                using (FbCommand comm1 = new FbCommand())
                {
                    comm1.Connection = comx;
                    comm1.Transaction = tran;
                    // CrudCommandMaster also sets vfecha and vhora, and the id lookup below
                    // depends on them.
                    CrudCommandMaster(comm1);
                    comm1.CommandText = comm;
                    comm1.ExecuteNonQuery();

                    // Reads the new HISTORIAID back as the highest id for this patient, date and
                    // HH:mm time, inside the same transaction. Two inserts for the patient in the
                    // same minute resolve to the later one.
                    string queryCommand = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=" + vIdPaciente + " and fecha='" + vfecha.ToString("MM/dd/yyyy")
                        + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
                    comm1.CommandText = queryCommand;
                    FbDataReader dr2 = comm1.ExecuteReader();
                    // When nothing matches, VHistoriaid keeps its previous value, which is "N" for
                    // a new form.
                    if (dr2.HasRows && dr2.Read())
                    {
                        VHistoriaid = dr2["histoid"].ToString();
                    }
                    // The reader is closed before the same command is reused for the RIP update.
                    dr2.Close();

                    //Actualizar Rips Digitacion Sin Cita
                    if (TNSBD.ZALTEMEX_LeeVar("GHDILIGRIPSINCITA") == "S" && campo !="" && ripsino !="")
                    {
                        // When GHDILIGRIPSINCITA is "S", vNumPS becomes the document code of the
                        // chosen RIP row. campo.Substring(1) drops the leading comma, so ",RIPCID"
                        // becomes RIPCID.
                        vNumPS = TNSBD.ZALTEMEX_QValor("SELECT CODCOMP||CODPREFIJO||NUMFACT DOCUMENTO FROM " + ripsino +
                                    " WHERE " + campo.Substring(1) + "=" + SoloNumeros(Convert.ToString(Rip.Value)));
                    }
                    /////////Actualizar Diagnosticos en Rips
                    if (vNumPS != null && vNumPS != "")
                    {
                        //evite registrar NULL*
                        if (Diagnostico.Value == null || Rip.Value == null) { }
                        else
                        {
                            //Diagnosticos
                            string dx, dx1, dx2, dx3;
                            // Each missing diagnosis becomes the SQL literal NULL. A present value
                            // passes through SoloNumeros, so a non-numeric value becomes 0.
                            if (Diagnostico.Value == null)
                                dx = "NULL";
                            else
                                dx = SoloNumeros(Diagnostico.Value.ToString());
                            if (Diagnostico1.Value == null)
                                dx1 = "NULL";
                            else
                                dx1 = SoloNumeros(Diagnostico1.Value.ToString());
                            if (Diagnostico2.Value == null)
                                dx2 = "NULL";
                            else
                                dx2 = SoloNumeros(Diagnostico2.Value.ToString());
                            if (Diagnostico3.Value == null)
                                dx3 = "NULL";
                            else
                                dx3 = SoloNumeros(Diagnostico3.Value.ToString());
                            // vrip_acc is the digits-only RIP id that the UPDATE statements below
                            // target.
                            string vrip_acc = "";
                            if (Rip.Value != null && Rip.Value.ToString() != "")
                            {
                                vrip_acc = SoloNumeros(Rip.Value.ToString());
                            }
                            else { vrip_acc = ""; }
                            //Se mira en que tipo va hacer la actualizacion de rips
                            switch (ripsino)
                            {
                                // The table name is turned into a code from 1 to 7, and the second
                                // switch dispatches on that code. A name outside the seven leaves
                                // ripsino unchanged, and no update runs.
                                case "RIPPROC":
                                    ripsino = "2";
                                    break;
                                case "RIPCONSUL":
                                    ripsino = "1";
                                    break;
                                case "RIPURG":
                                    ripsino = "3";
                                    break;
                                case "RIPHOS":
                                    ripsino = "4";
                                    break;
                                case "RIPRECNAC":
                                    ripsino = "5";
                                    break;
                                case "RIPMED":
                                    ripsino = "6";
                                    break;
                                case "RIPOTROS":
                                    ripsino = "7";
                                    break;
                            }
                            switch (ripsino)
                            {
                                // Each branch sets REVISADO='S', which the revisado <> 'S' filters
                                // in CargarRips exclude. It also copies as many diagnoses as the
                                // table holds: three for RIPPROC, four for RIPCONSUL, RIPURG and
                                // RIPHOS, one for RIPRECNAC and RIPOTROS, none for RIPMED.
                                case "2":
                                    {
                                        //Actualizar Diagnostico RipProc
                                        comm1.CommandText = "UPDATE RIPPROC SET DIAGP=" + dx + ", DIAGREL=" + dx1 + ", DIAGCOMP=" + dx2 + ", REVISADO='S' WHERE RIPPID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "1":
                                    {
                                        //Actualizar Diagnostico RipConsul
                                        comm1.CommandText = "UPDATE RIPCONSUL SET DIAGP=" + dx + ", DIAGR1=" + dx1 + ", DIAGR2=" + dx2 + ", DIAGR3=" + dx3 + ", REVISADO='S' WHERE  RIPCID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "3":
                                    {
                                        //Actualizar Diagnostico RipUrg                                                
                                        comm1.CommandText = "UPDATE RIPURG SET DIAGSAL=" + dx + ", DIAGR1=" + dx1 + ", DIAGR2=" + dx2 + ", DIAGR3=" + dx3 + ", REVISADO='S' WHERE   RIPUID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "4":
                                    {
                                        //Actualizar Diagnostico RipHos                                                
                                        comm1.CommandText = "UPDATE RIPHOS SET DIAGPI=" + dx + ", DIAGR1=" + dx1 + ", DIAGR2=" + dx2 + ", DIAGR3=" + dx3 + ", REVISADO='S' WHERE   RIPHID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "5":
                                    {
                                        //Actualizar Diagnostico RIpRecnac                                                
                                        comm1.CommandText = "UPDATE RIPRECNAC SET DIAGRECNAC=" + dx + ", REVISADO='S' WHERE  RIPRNID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "6":
                                    {
                                        //Actualizar Diagnostico Ripmed                                                
                                        comm1.CommandText = "UPDATE RIPMED SET REVISADO='S' WHERE RIPMID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                                case "7":
                                    {
                                        //Actualizar Diagnostico RIpOtros                                               
                                        comm1.CommandText = "UPDATE RIPOTROS SET DIAGID=" + dx + ", REVISADO='S' WHERE  RIPOID=" + vrip_acc;
                                        comm1.ExecuteNonQuery();
                                        break;
                                    }
                            }
                        }
                    }
                    //CONFIRMAR TRANS.
                    tran.Commit();
                }

                // The log entry and the success alert run only after the commit.
                TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception x)
            {
                // Any failure rolls back the insert and any RIP update and keeps the exception
                // text in Session["ErrorTNSBD"]. The method then returns before the redirect.
                tran.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], x.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
           }
            finally
            {
                // The finally block releases the transaction and connection on every path,
                // including the early return in the catch.
                tran.Dispose();
                comx.Close();
                comx.Dispose();
            }

            // Button states for a saved record. They only matter if the redirect below does not
            // happen.
            BTActualizar.Visible = true;
            BtInsertar.Visible = false;
            BtImprimir.Visible = true;

            //Redireccion RIPS
            //Se Revisa la variable GLOBAL PSMOSTRARRIP y se va a la pantalla del RIP si vNumPS esta lleno.-
            if (TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S")
            {
                // When PSMOSTRARRIP is "S" and a document code is known, the user continues to
                // WFRips; in every other case the current URL is reused.
                if (vNumPS != "")
                {
                    // The query string carries the new id, the master choice, the document code,
                    // the patient, the contract and the record type.
                    Response.Redirect("~/Historia/WFRips.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&ps=" + vNumPS +
                        "&&getid=" + vIdPaciente + "&&contaid=" + vContaid + "&&vtipohc=" + vtipohistoid);
                }
                else
                {
                    // The rewrite turns the new-record URL into one for the saved record:
                    // histoid=N becomes, say, histoid=812, so the next Page_Load takes the
                    // existing-record path.
                    url = Request.Url.ToString();
                    url = url.Replace("campo=N", "campo=A");
                    url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
                    Response.Redirect(url);
                }
            }
            else
            {
                // Same rewrite as above, used when PSMOSTRARRIP is not "S".
                url = Request.Url.ToString();
                url = url.Replace("campo=N", "campo=A");
                url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
                Response.Redirect(url);
            }
        }

        /// <summary>
        /// Updates the clinical fields of the loaded record. The patient header, date, professional
        /// and RIP link are not in the SET list, so they keep their stored values. There is no
        /// redirect, so the user stays on the page.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {

            string comm = "";
            
            // Opens its own connection from ZALTEMEX_GetSetConexionString for the update
            // transaction.
            FbConnection comx = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            comx.Open();
            FbTransaction tran = comx.BeginTransaction();

            try
            {
                // The WHERE clause targets VHistoriaid as read from the query string in
                // Page_PreInit.
                comm = "UPDATE HISTOCLINICA SET MOTIVO=@MOTIVO,diagid=@diagid,diagid1=@diagid1,diagid2=@diagid2,diagid3=@diagid3,TALLA=@TALLA,PESO=@PESO," +
                       "TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,imc=@imc,TENSIONART=@TENSIONART,SRO=@SRO," +
                       "EXAMENFISICO=@EXAMENFISICO,ENFERMEDAD=@ENFERMEDAD,ANTECEDENTES=@ANTECEDENTES,PATOLOGICOS=@PATOLOGICOS,HOSPITALARIOS=@HOSPITALARIOS,ALERGICOS=@ALERGICOS,FARMACOLOGICOS=@FARMACOLOGICOS," +
				       "QUIRURGICOS=@QUIRURGICOS,TRAUMATICOS=@TRAUMATICOS,PERINATALES=@PERINATALES,INMUNOLOGICOS=@INMUNOLOGICOS,ALIMENTARIOS=@ALIMENTARIOS,FAMILIARES=@FAMILIARES," +
                       " REVISION=@REVISION" +
                       ",TRATAMIENTO=@TRATAMIENTO,DIAGNOSTICO=@DIAGNOSTICO,ADICSIGNOSV=@ADICSIGNOSV " +
                       "WHERE HISTORIAID=" + VHistoriaid;

                using (FbCommand comm1 = new FbCommand())
                {
                    comm1.Connection = comx;
                    comm1.Transaction = tran;

                    // Parameter names match the @ names in the SET list; CrudCommandMaster clears
                    // any earlier parameters first.
                    CrudCommandMaster(comm1);
                    comm1.CommandText = comm;
                    comm1.ExecuteNonQuery();
                }

                // The commit happens only after the single update succeeds; otherwise the catch
                // below rolls it back.
                tran.Commit();

                TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
            }
            catch (Exception x)
            {
                // Same handling as the insert: roll back, keep the exception text in the session,
                // and alert the user.
                tran.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], x.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                tran.Dispose();
                comx.Close();
                comx.Dispose();
            }
        }

        /// <summary>
        /// Marks the record through Global_asax.AsignarImpreso, logs the print, then redirects to
        /// the report page. IMPRESO is one of the values Page_Load passes to
        /// ZALTEMEX_PermiteEditarHC.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpreso(VHistoriaid);

            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);

            // The report page receives the record id, the master choice and the patient id.
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }


        /// <summary>
        /// Duplicates the loaded record as a new row dated now and owned by the current user. It
        /// then opens the copy in the page configured for the CONSUL_GRAL record type.
        /// </summary>
        protected void BtCopiar_Click(object sender, EventArgs e)
        {

            string comm = "";
            string queryCommand = "";

            string tipo ="";


            string IDUsua = "";
            string contaid = "";

            // Columns copied from the source row. The RIP id columns are not among them, so the
            // copy is not linked to any RIP.
            string[] columnas = { "CONSECUTIVO", "USUAHOSID", "FECHA", "HORA", "EDAD", "DMA", "NOMBRE", "GENERO", "FECHANAC", "TIPOIDENT", "NUMIDENTIDAD", "ENTIDAD", "TIPOAFILIADO",
                "TIPOUSUARIO", "SEDEATENCION", "DIRECCION", "CIUDAD", "TELEFONOS", "PROFID", "CONTAID", "USUARIO", "TIPOHISTOCLINICAID", "RESPONSABLE", "TELRESPONSABLE", "PARENTESCO", "MOTIVO", "DIAGID", "DIAGID1", "DIAGID2", "DIAGID3",
                "TALLA", "PESO", "TEMPERATURA", "FRECCARDIACA", "FRECRESP", "IMC", "TENSIONART", "SRO",
                "TITULOPLANTILLA", "EXAMENFISICO", "ENFERMEDAD", "ANTECEDENTES", "PATOLOGICOS", "HOSPITALARIOS", "ALERGICOS", "FARMACOLOGICOS", "QUIRURGICOS", "TRAUMATICOS", "PERINATALES", "INMUNOLOGICOS", "ALIMENTARIOS", "FAMILIARES",
                "REVISION", "TRATAMIENTO", "DIAGNOSTICO", "ESCOLARIDAD", "ADICSIGNOSV" };
            

            // The log entry is written before the transaction opens, so it is recorded even when
            // the copy fails.
            TNSBD.AddLog("INS", "COPIA DE HISTORIA CLINICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                
            FbConnection comx = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            comx.Open();
            FbTransaction tran = comx.BeginTransaction();
            try
            {
                using (FbCommand comm1 = new FbCommand())
                {
                    comm1.Connection = comx;
                    comm1.Transaction = tran;

                    //COPIA DE HC
                    DataTable histo = TNSBD.ZALTEMEX_QTConsulta("SELECT * FROM HISTOCLINICA WHERE HISTORIAID=" + VHistoriaid);
                    // The source row is read through ZALTEMEX_QTConsulta, outside this
                    // transaction. vfecha and vhora are fixed here so the insert and the id lookup
                    // use the same values.
                    vfecha = DateTime.Today;
                    vhora = DateTime.Now;

                    foreach (DataRow histo1 in histo.Rows)
                    {
                        IDUsua = histo1["USUAHOSID"].ToString();
                        contaid = histo1["CONTAID"].ToString();
                        // An empty CONTAID becomes the text null, used only in the redirect query
                        // string; the inserted CONTAID still comes from the row itself.
                        if (contaid == "")
                        {
                            contaid = "null";
                        }

                        // Both lists come from the same array, e.g. columns CONSECUTIVO,USUAHOSID
                        // and values @CONSECUTIVO,@USUAHOSID.
                        comm = "INSERT INTO HISTOCLINICA (" + string.Join(",", columnas) + ")VALUES(@" + string.Join(",@", columnas) + ")";

                        // Parameters are rebuilt for each row, so with several rows only the last
                        // row's values reach the single insert below; with no rows, comm stays
                        // empty.
                        comm1.Parameters.Clear();
                        foreach (string columna in columnas)
                        {
                            comm1.Parameters.Add(columna, histo1[columna]);
                        }
                        // Overrides: FECHA becomes today's short date string, HORA the HH:mm time,
                        // USUARIO the session user, and the two type codes are trimmed of padding.
                        comm1.Parameters["FECHA"].Value = vfecha.ToString("d");
                        comm1.Parameters["HORA"].Value = vhora.ToString("HH:mm");
                        comm1.Parameters["USUARIO"].Value = Session["UserId"].ToString();
                        comm1.Parameters["TIPOAFILIADO"].Value = histo1["TIPOAFILIADO"].ToString().Trim();
                        comm1.Parameters["TIPOUSUARIO"].Value = histo1["TIPOUSUARIO"].ToString().Trim();
                    }

                    comm1.CommandText = comm; //Ejecucion de HC
                    comm1.ExecuteNonQuery();

                    // Finds the copy by patient, date and time, as BtInsertar_Click does; the
                    // patient filter uses vIdPaciente.
                    queryCommand = "SELECT MAX(HISTORIAID) HISTOID,FECHA,HORA  FROM HISTOCLINICA WHERE  USUAHOSID=" + vIdPaciente
                    + " AND FECHA='" + vfecha.ToString("MM/dd/yyyy") + "' AND HORA='" + vhora.ToString("HH:mm") + "' GROUP BY 2,3";
                    comm1.CommandText = queryCommand;
               
                    FbDataReader dr2 = comm1.ExecuteReader();
                    if (dr2.HasRows && dr2.Read())
                    {
                        // The copy's id replaces VHistoriaid and is carried into the redirect
                        // below.
                        VHistoriaid = dr2["HISTOID"].ToString();          
                    }

                    tran.Commit();
                }
                TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception x)
            {
                tran.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], x.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                tran.Dispose();
                comx.Close();
                comx.Dispose();
            }

            BTActualizar.Visible = true;
            BtInsertar.Visible = false;
            BtImprimir.Visible = true;

            string enlace = "";
            // The redirect happens only when both lookups produce a non-empty ENLACE page.
            if (VHistoriaid != "")
            {
                // Resolves the record type whose CODTIPO is CONSUL_GRAL, then that type's ENLACE
                // page.
                tipo = TNSBD.ZALTEMEX_Lockup("CONSUL_GRAL", "TIPOHISTOCLINICA", "CODTIPO", "TIPOHISTOCLINICAID");
                enlace = TNSBD.ZALTEMEX_Lockup(tipo, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "ENLACE");

                if (enlace != "")
                {
                    // The copy always opens with master=1, the Editar.Master layout, together with
                    // the row's own patient and contract.
                    Response.Redirect("~/Historia/" + enlace + "?vtipohc=" + tipo + "&&histoid=" + VHistoriaid + "&&master=1&&getid=" + IDUsua + "&&contaid=" + contaid);
                }
            }
        }

        /// <summary>
        /// Clears Vcomand's parameters and adds one named parameter per form field used by the
        /// insert and the update. As a side effect it refreshes vprofid, vfecha and vhora, which
        /// BtInsertar_Click reads after this call.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            vfecha = DateTime.Today;
            vhora = DateTime.Now;

            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("CONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("USUAHOSID", vIdPaciente);
            // FECHA is added as a DateTime, while HORA is text in HH:mm form.
            Vcomand.Parameters.Add("FECHA", vfecha);
            Vcomand.Parameters.Add("HORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("EDAD", edad.Text);
            // DMA is always saved empty.
            Vcomand.Parameters.Add("DMA", "");
            Vcomand.Parameters.Add("NOMBRE", nombre.Text);
            Vcomand.Parameters.Add("GENERO", sexo.Text);
            Vcomand.Parameters.Add("FECHANAC", fecnaci.Text);
            Vcomand.Parameters.Add("TIPOIDENT", identipo.Text);
            Vcomand.Parameters.Add("NUMIDENTIDAD", numerodoc.Text);
            Vcomand.Parameters.Add("ENTIDAD", entidad.Text);
            Vcomand.Parameters.Add("TIPOAFILIADO", tipoafilia.Text);
            Vcomand.Parameters.Add("TIPOUSUARIO", tipousua.Text);
            Vcomand.Parameters.Add("SEDEATENCION", sedatencion.Text);
            Vcomand.Parameters.Add("DIRECCION", direccion.Text);
            Vcomand.Parameters.Add("CIUDAD", ciudad.Text);
            Vcomand.Parameters.Add("TELEFONOS", telefono.Text);
            Vcomand.Parameters.Add("PROFID", vprofid);
            Vcomand.Parameters.Add("CONTAID", vContaid);
            Vcomand.Parameters.Add("USUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("TIPOHISTOCLINICAID", vtipohistoid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("MOTIVO", motivo.Text);
            Vcomand.Parameters.Add("ENFERMEDAD", Enfermedad.Text);
            Vcomand.Parameters.Add("ANTECEDENTES", Antecedentes.Text);
            Vcomand.Parameters.Add("PATOLOGICOS", TextPatologicos.Text);
            Vcomand.Parameters.Add("HOSPITALARIOS", TextHospitalarios.Text);
            Vcomand.Parameters.Add("ALERGICOS", TextAlergicos.Text);
            Vcomand.Parameters.Add("FARMACOLOGICOS", TextFarmacologicos.Text);
            Vcomand.Parameters.Add("QUIRURGICOS", TextQuirurgicos.Text);
            Vcomand.Parameters.Add("TRAUMATICOS", TextTraumaticos.Text);
            Vcomand.Parameters.Add("PERINATALES", TextPerinatales.Text);
            Vcomand.Parameters.Add("INMUNOLOGICOS", TextInmunologicos.Text);
            Vcomand.Parameters.Add("ALIMENTARIOS", TextAlimentarios.Text);
            Vcomand.Parameters.Add("FAMILIARES", TextFamiliares.Text);
            Vcomand.Parameters.Add("REVISION", Revision.Text);
            Vcomand.Parameters.Add("TRATAMIENTO", Tratamiento.Text);
            Vcomand.Parameters.Add("DIAGNOSTICO", ImpDiag.Text);
            // The four diagnosis editors pass their Value objects as they stand, without
            // SoloNumeros.
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            // IMC comes from the editor's Value, while validarCamposHC checks its Text.
            Vcomand.Parameters.Add("imc", indmascorporal.Value);
            Vcomand.Parameters.Add("TENSIONART", presarsistolica.Text);
            Vcomand.Parameters.Add("SRO", sro.Text);
            Vcomand.Parameters.Add("ADICSIGNOSV", adicsignosv.Html);
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("TITULOPLANTILLA", Titulo.Text);
            Vcomand.Parameters.Add("EXAMENFISICO", MExaFisico.Text);
            Vcomand.Parameters.Add("ESCOLARIDAD", escolaridad.Text);
            // The RIP parameter is named by Histo_rip, which defaults to RIPCID. When nothing is
            // selected in Rip it gets an empty string.
            if (Rip.Value == null) { Vcomand.Parameters.Add(Histo_rip, ""); }
            else { Vcomand.Parameters.Add(Histo_rip, Rip.Value.ToString()); }
        }

        /// <summary>
        /// Builds the list of RIP rows the patient can link, across seven RIP tables at the
        /// session's branch, and sets it as the Rip data source; the caller does the binding.
        /// </summary>
        protected void CargarRips() 
        {
            string campofr, campofr2, campofr3, campofr4, campofr5;
            string fechaop="";
            string opcfechaconsulta = "";
            string fecha = "";
            // Every branch filters r.sucid by this session value, so the session must hold SucId
            // or ToString throws.
            string diaip = HttpContext.Current.Session["SucId"].ToString();

            fechaop = TNSBD.ZALTEMEX_LeeVar("GFECHAOPERFACTHOS");
            opcfechaconsulta = TNSBD.ZALTEMEX_LeeVar("GDIAOPERFACHOS");

            // At the start of Page_Load, tiporip and Rip.Value hold the state restored for this
            // request, which is the type and row chosen earlier.
            string tipo = tiporip.Text.Trim();
            string escojarip1 = "";
            string escojarip2 = "";
            string escojarip3 = "";
            string escojarip4 = "";
            string escojarip5 = "";
            string escojarip6 = "";
            string escojarip8 = "";

            // When a type and a value are selected, only that type's branch gets a filter: rows
            // not yet revised, plus the selected row even if revised. The other six branches then
            // carry no revisado condition. Without a selection, every branch lists only rows whose
            // revisado is not 'S'.
            if (tipo !="" && Rip.Value != null && Rip.Value.ToString() != "")
            {
                switch (tipo)
                {
                    case "RIPCONSUL":
                        // For example, type RIPCONSUL with Rip value 34 adds AND ( R.revisado <>
                        // 'S' OR R.ripcid=34 ). A non-numeric value becomes 0.
                        escojarip1 = " AND ( R.revisado <> 'S' OR R.ripcid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPPROC":
                        escojarip2 = " AND ( R.revisado <> 'S' OR R.rippid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPMED":
                        escojarip3 = " AND ( R.revisado <> 'S' OR R.ripmid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPHOS":
                        escojarip4 = " AND ( R.revisado <> 'S' OR R.riphid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPOTROS":
                        escojarip5 = " AND ( R.revisado <> 'S' OR R.ripoid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPRECNAC":
                        escojarip6 = " AND ( R.revisado <> 'S' OR R.riprnid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                    case "RIPURG":
                        escojarip8 = " AND ( R.revisado <> 'S' OR R.ripuid=" + SoloNumeros(Rip.Value.ToString()) + " ) ";
                        break;
                }
            }
            else
            {
                escojarip1 = " AND ( R.revisado <> 'S' ) ";
                escojarip2 = " AND ( R.revisado <> 'S' ) ";
                escojarip3 = " AND ( R.revisado <> 'S' ) ";
                escojarip4 = " AND ( R.revisado <> 'S' ) ";
                escojarip5 = " AND ( R.revisado <> 'S' ) ";
                escojarip6 = " AND ( R.revisado <> 'S' ) ";
                escojarip8 = " AND ( R.revisado <> 'S' ) ";
            }

            // Unless GCHKASORIPFUEFEC is "S", rows are limited to one day. That day is the
            // GFECHAOPERFACTHOS setting when GDIAOPERFACHOS is "S" and the setting is not empty,
            // and today otherwise.
            if (TNSBD.ZALTEMEX_LeeVar("GCHKASORIPFUEFEC") != "S")
            {
                if (opcfechaconsulta == "S")
                {
                    if (fechaop != "")
                    {
                        // Convert.ToDateTime parses the setting with the server culture, and the
                        // result is written as MM/dd/yyyy for the query.
                        fecha = Convert.ToDateTime(fechaop).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        fecha = DateTime.Now.ToString("MM/dd/yyyy");
                    }
                }
                else
                {
                    fecha = DateTime.Now.ToString("MM/dd/yyyy");
                }
                // Each table is filtered on its own date column: fecproc for RIPPROC, fechacon for
                // RIPCONSUL, fechaing for RIPHOS and RIPURG, fecha for RIPOTROS and RIPMED, and
                // fechanac for RIPRECNAC.
                campofr = " AND r.fecproc = '" + fecha + "' ";
                campofr2 = " AND r.fechacon = '" + fecha + "' ";
                campofr3 = " AND r.fechaing = '" + fecha + "' ";
                campofr4 = " AND r.fecha = '" + fecha + "' ";
                campofr5 = " AND r.fechanac = '" + fecha + "' ";
            }
            else
            {
                // With GCHKASORIPFUEFEC at "S" there is no date filter at all.
                campofr = "";
                campofr2 = "";
                campofr3 = "";
                campofr4 = "";
                campofr5 = "";
            }

            if (TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "S")
            {
                // When GHCHKRIPPROCHD is "S", the seven branches are wrapped in a derived table
                // with RIPPROC first. Every branch returns ripid, codigo, descripcion and tipo,
                // where tipo is the table name that Page_Load later copies into tiporip.
                sql = "SELECT * from (  SELECT r.rippid ripid, r.codigo, s.descripcion, 'RIPPROC' tipo  FROM ripproc r, servicio s, usuahosp u ,factser f " +
                " WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr +
                "  AND f.factserid=r.factserid  " + escojarip2 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo " +
                "  FROM ripconsul r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr2 +
                "  AND f.factserid=r.factserid  " + escojarip1 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.riphid ripid, r.codigo, 'RIPS DE HOSPITALIZACION' descripcion, 'RIPHOS' tipo" +
                "  FROM riphos r, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid" + campofr3 +
                "  AND f.factserid=r.factserid  " + escojarip4 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.ripoid ripid, r.codigo, s.descripcion, 'RIPOTROS' tipo" +
                "  FROM ripotros r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr4 +
                "  AND f.factserid=r.factserid  " + escojarip5 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.riprnid ripid,r.codigo, 'RIPS DE RECIEN NACIDO' descripcion, 'RIPRECNAC' tipo" +
                "  FROM riprecnac r,  usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND  r.usuahosid = u.usuahosid" + campofr5 +
                "  AND f.factserid=r.factserid  " + escojarip6 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.ripmid ripid,r.codigo, s.descripcion,'RIPMED' tipo" +
                "  FROM ripmed r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr4 +
                "  AND f.factserid=r.factserid  " + escojarip3 +
                "  AND r.sucid =" + diaip +
                "  UNION ALL  SELECT r.ripuid ripid,r.codigo, 'RIPS DE URGENCIAS' descripcion, 'RIPURG' tipo" +
                "  FROM ripurg r, usuahosp u ,factser f   WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid" + campofr3 +
                "  AND f.factserid=r.factserid  " + escojarip8 +
                "  AND r.sucid =" + diaip + " )";
            }
            else if (TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "N" || TNSBD.ZALTEMEX_LeeVar("GHCHKRIPPROCHD") == "")
            {
                // When GHCHKRIPPROCHD is "N" or empty, the same seven branches run without the
                // wrapper, with RIPCONSUL first. RIPHOS, RIPRECNAC and RIPURG give a fixed
                // description instead of joining servicio.
                sql = "SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo" +
                    "  FROM ripconsul r, servicio s, usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr2 +
                    "  AND f.factserid=r.factserid  " + escojarip1 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.rippid ripid,r.codigo, s.descripcion, 'RIPPROC' tipo" +
                    "  FROM ripproc r, servicio s, usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr +
                    "  AND f.factserid=r.factserid  " + escojarip2 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.riphid ripid, r.codigo, 'RIPS DE HOSPITALIZACION' descripcion, 'RIPHOS' tipo" +
                    "  FROM riphos r, usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid" + campofr3 +
                    "  AND f.factserid=r.factserid  " + escojarip4 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.ripoid ripid,r.codigo, s.descripcion,'RIPOTROS' tipo" +
                    "  FROM ripotros r, servicio s, usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr4 +
                    "  AND f.factserid=r.factserid  " + escojarip5 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.riprnid ripid,r.codigo, 'RIPS DE RECIEN NACIDO' descripcion, 'RIPRECNAC' tipo" +
                    "  FROM riprecnac r,  usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND  r.usuahosid = u.usuahosid" + campofr5 +
                    "  AND f.factserid=r.factserid  " + escojarip6 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.ripmid ripid,r.codigo, s.descripcion, 'RIPMED' tipo" +
                    "  FROM ripmed r, servicio s, usuahosp u ,factser f" +
                    "  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + campofr4 +
                    "  AND f.factserid=r.factserid  " + escojarip3 +
                    "  AND r.sucid =" + diaip +
                    "  UNION ALL  SELECT r.ripuid ripid,r.codigo, 'RIPS DE URGENCIAS' descripcion,'RIPURG' tipo" +
                    "  FROM ripurg r, usuahosp u ,factser f" +
                    "   WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid" + campofr3 +
                    "  AND f.factserid=r.factserid  " + escojarip8 +
                    "  AND r.sucid =" + diaip;
            }
            // Executes whatever sql holds; for any other GHCHKRIPPROCHD value that is still its
            // initial empty string.
            DataTable dt = TNSBD.ZALTEMEX_QTConsulta(sql);

            // Only the data source is set here; Page_Load calls Rip.DataBind right after this
            // method.
            Rip.DataSource = dt;
        }

        /// <summary>
        /// Returns true when a required field is empty or null, so true means the form is
        /// incomplete and BtInsertar_Click stops.
        /// </summary>
        protected Boolean validarCamposHC()
        {
            // Checks motivo, Enfermedad, Antecedentes, Revision, peso, talla, indmascorporal,
            // frecardiaca, frecrespiratoria, temperatura, presarsistolica, sro, MExaFisico,
            // ImpDiag and Tratamiento. The Text boxes for the antecedent details and the diagnosis
            // editors are not checked.
            if (motivo.Text == "" || motivo.Text == null || Enfermedad.Text == "" || Enfermedad.Text == null || Antecedentes.Text == "" || Antecedentes.Text == null ||
               Revision.Text == "" || Revision.Text == null || peso.Text == "" || peso.Text == null || talla.Text == "" || talla.Text == null ||
               indmascorporal.Text == "" || indmascorporal.Text == null || frecardiaca.Text == "" || frecardiaca.Text == null || frecrespiratoria.Text == "" || frecrespiratoria.Text == null || temperatura.Text == "" ||
               temperatura.Text == null || presarsistolica.Text == "" || presarsistolica.Text == null || sro.Text == "" || sro.Text == null || MExaFisico.Text == "" || MExaFisico.Text == null ||
               ImpDiag.Text == "" || ImpDiag.Text == null || Tratamiento.Text == "" || Tratamiento.Text == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged, returns the input itself when every character is
        /// an ASCII digit, and returns "0" as soon as any other character appears. So "0045" stays
        /// "0045", while "45 " and "-3" both give "0".
        /// </summary>
        private static string SoloNumeros(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return valor;
            foreach (char c in valor)
            {
                if (c < '0' || c > '9')
                    return "0";
            }
            return valor;
        }

    }
}
