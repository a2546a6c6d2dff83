/*
 * Code-behind for a page that creates, edits and prints a clinical evolution note attached to a
 * clinical history, with an optional link to a RIP record and a diagnosis. Page_PreInit picks the
 * master page and reads the patient, history and evolution ids from the query string into instance
 * fields, which every later handler reads. Page_Load binds the RIP lookup through CargarRips on
 * every request. It then either loads an existing evolution in read-and-update mode, or prepares a
 * blank note with the current date, time and the history's professional. BtInsertar_Click and
 * BTActualizar_Click share the same validation chain, write the EVOLUCION row with concatenated
 * SQL, and mark the chosen RIP as reviewed. They then call BTActualizarPlant, which rewrites the
 * template HTML through a parameterized command inside its own transaction.
 */
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SelveTo.Historia
{
    public partial class WFEvolucionHistoria : System.Web.UI.Page
    {
        /// <summary>
        /// Instance fields are rebuilt for each request, so these ids hold values only because
        /// Page_PreInit re-reads them from the query string every time. Postbacks keep the same
        /// URL, so the ids stay the same across a postback.
        /// </summary>
        String vIdPaciente, vprofid, VHistoriaid, VEvolucionid, vtipohistoid,Vevolucionar, vContaid, url, vNumPS = "", vmaster;
        DateTime vfecha, vhora;
        String sql = "", Vripid;

        /// <summary>
        /// Returns true only when the whole string parses as a 64-bit integer. For example, "42"
        /// gives true, while "4a", "", "1.5" and null all give false. The event handlers call it
        /// before they concatenate ids into SQL text.
        /// </summary>
        private static bool EsNumero(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero);
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Applies the theme here because PreInit is the last stage where themes and
            // MasterPageFile can still be assigned.
            TNSBD.ZALTEMEX_FijarTema();

            // All query-string reading depends on "master" being present. Without it, every id
            // stays null and Page_Load skips its whole data-loading block.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // A value of "1" selects the Editar master and any other value selects MainSalud.
                // Page_Load casts Master to the matching type, so these two choices must stay in
                // step.
                if (vmaster == "1")
                {
                    MasterPageFile = "~/Editar.Master";  
                }
                else
                {
                    MasterPageFile = "~/MainSalud.Master";
                }

                vtipohistoid = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // A non-numeric history id such as "12x" is blanked to "" rather than left as is.
                // A missing id stays null.
                if (!String.IsNullOrEmpty(VHistoriaid) && !EsNumero(VHistoriaid))
                {
                    VHistoriaid = "";
                }
                // A value of "N" makes Page_Load take the edit branch even when no evolucionid was
                // passed.
                Vevolucionar = Request.QueryString["Evolucionar"];
                
                // The patient id is accepted only when it is non-empty and numeric. Otherwise
                // vIdPaciente stays null.
                if (Request.QueryString["getid"] != null && Request.QueryString["getid"] != "" && EsNumero(Request.QueryString["getid"]))
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // The contract id is not checked for digits here. It is only handed to the master
                // page's Contratoid property.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                // The evolution id has the same numeric gate as the patient id. Its presence is
                // what switches Page_Load into edit mode.
                if (Request.QueryString["evolucionid"] != null && Request.QueryString["evolucionid"] != "" && EsNumero(Request.QueryString["evolucionid"]))
                {
                    VEvolucionid = Request.QueryString["evolucionid"];
                }
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session verification runs first, on every request. CargarRips then rebuilds the RIP
            // lookup's data source before any branch, because the grid lookup needs its data on
            // postbacks as well as on the first load.
            TNSBD.ZALTEMEX_VerificarSesion();
            CargarRips();
            Rip.DataBind();
            if (!IsPostBack)
            {
                Page.Title = "Portal ZALTEMEX - Evolución";

                // The route check runs only on the first load. Postbacks skip it and go straight
                // to the master-page wiring below.
                TNSBD.validaingresoxruta(vIdPaciente, vtipohistoid);
            }
            else
            {
                // On postback the patient and contract ids are pushed into the master page. The
                // cast has to match the master file chosen in Page_PreInit from the same "master"
                // value.
                if (vmaster!="1"){
                    MainSalud ctrl = (MainSalud)Master;
                    ctrl.IDusuario = vIdPaciente;
                    ctrl.Contratoid = vContaid;
                }
                else
                {
                    Editar ctrldos = (Editar)Master;
                    ctrldos.IDusuario = vIdPaciente;
                    ctrldos.Contratoid = vContaid;
                }
            }
            DateTime vfechain = System.DateTime.Now;
            if (vmaster!=null)
            {
              // Each data source takes its connection string from the session. A missing
              // "TNSBD_Conexion" entry makes ToString throw before any query runs.
              FBDataPlant.ConnectionString =  Session["TNSBD_Conexion"].ToString();
              FBDataPlant.ProviderName = "FirebirdSql.Data.FirebirdClient";
              FBDataSource3.ConnectionString =  Session["TNSBD_Conexion"].ToString();
              FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
              FBDataSource2.ConnectionString =  Session["TNSBD_Conexion"].ToString();
              FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
              FBDataSource1.ConnectionString =  Session["TNSBD_Conexion"].ToString();
              FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
              FBRips.ConnectionString =  Session["TNSBD_Conexion"].ToString();
              FBRips.ProviderName = "FirebirdSql.Data.FirebirdClient";
              // Lists the professionals for the Profesional lookup. A null ESTADO counts as active
              // 'A' through coalesce.
              FBDataSource3.SelectCommand = "SELECT P.PROFID,P.CODIGO,P.NOMBRE,P.TIPOPER,E.DESCRIPCION NOMESPECIAL,P.ESTADO FROM PROFESIONAL P LEFT JOIN ESPECIALIDAD E ON(P.ESPEID = E.ESPEID) WHERE coalesce(P.ESTADO,'A')='A' ";

            // Only templates of module 'PS' are offered. A NULL INACTIVO counts as active, as does
            // any value other than 'S'.
            FBDataPlant.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL)";
            // Edit branch: it runs when an evolution id came in, or when Evolucionar is "N". It
            // ends with a return, so the new-note setup further down never runs in this mode.
            if (VEvolucionid!=null || Vevolucionar=="N") //PARA CARGAR EDICION EVOLUCION
            {
                // These four strings are chosen from the loaded row. They name the RIP key value,
                // the key column, the RIP table, and the extra column and join used in the RIP
                // lookup query built below.
                String sqlriptab="";
                String sqlrip="" ;
                String sqlrip1 ="" ;
                String sqlrip2="" ;
                String sqlrip3="" ;
                sedatencion.Text =Session["NomPuestoAtencion"].ToString();
                // The command is assembled piece by piece. It joins the evolution to its history,
                // the patient, the patient's entity and, through a left join, the patient's
                // occupation.
                FBDataSource1.SelectCommand = "SELECT E.EVOLUCIONID,E.HISTORIAID,E.FECHA,E.HORA,E.DESCRIP,E.PROFID,E.RIPCID,E.DIAGID,E.RIPPID,E.PLANTILLA";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + ",H.CONTAID, coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ";
                // EDAD is the difference in years, minus one when this year's birthday has not
                // arrived. For example, born 15/08/1990 and today 10/08/2024: the months are
                // equal, but day 10 is before 15, so the result is 34-1=33.
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand+ ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ";
                // FECHANAC is built as day/month/year with only the month zero-padded. For
                // example, 5 March 1990 becomes "5/03/1990".
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + ", ";
                // Maps numeric and letter codes to labels, and any unlisted code yields ''.
                // RESPONSABLE is PADRE when it is set, else MADRE. PARENTESCO is PARENT1, unless
                // both PADRE and PARENT1 are null; in that case it falls back to PARENT2, or to ''
                // when MADRE and PARENT2 are also null.
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + "  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO ";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " ,T.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD ";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " FROM EVOLUCION E INNER JOIN HISTOCLINICA H ON (E.HISTORIAID=H.HISTORIAID)  ";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " INNER JOIN USUAHOSP U ON (U.USUAHOSID=H.USUAHOSID)  ";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " INNER JOIN ENTIDAD T ON(U.ENTID=T.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) ";
                FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " WHERE E.EVOLUCIONID=" + VEvolucionid + " ORDER BY FECHA DESC, HORA DESC ";

                // The query runs through the TNSBD helper rather than through the data source, so
                // the resulting DataTable can be read row by row below.
                DataTable dt = TNSBD.ZALTEMEX_QTConsulta(FBDataSource1.SelectCommand);
                
                // The filter is on a single evolution id, so normally one row is read. If several
                // rows came back, each would overwrite the controls and the last one would win.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Vripid = dt.Rows[i]["ripcid"].ToString();
                    BTActualizar.Visible = true;
                    // A consultation RIP (RIPCID) takes priority over a procedure RIP (RIPPID)
                    // when a row carries both.
                    if (dt.Rows[i]["RIPCID"].ToString() != "")
                    {
                        sqlriptab = dt.Rows[i]["RIPCID"].ToString();
                        sqlrip1 = "RIPCONSUL";
                        sqlrip = "RIPCID";
                        sqlrip2 = "S.DESCRIPCION,";
                        sqlrip3 = " AND r.servicioid = s.servicioid ";
                    }
                    else
                    {
                        if (dt.Rows[i]["RIPPID"].ToString() != "")
                        {
                            sqlriptab = dt.Rows[i]["RIPPID"].ToString();
                            sqlrip1 = "RIPPROC";
                            sqlrip = "RIPPID";
                            sqlrip2 = "S.DESCRIPCION,";
                            sqlrip3 = " AND r.servicioid = s.servicioid ";
                        }
                    }
                    // When the evolution has no RIP at all, the lookup keeps whatever CargarRips
                    // bound earlier in this request.
                    if (sqlriptab != "")
                    {
                        // Restricts the lookup to the RIP stored on the evolution. It also filters
                        // on the current patient and on the branch id held in the session.
                        DataTable dtrips = TNSBD.ZALTEMEX_QTConsulta("SELECT r." + sqlrip + " ripid, r.codigo, " + sqlrip2 + " '" + sqlrip1 + "' tipo FROM " + sqlrip1 + " r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.usuahosid = u.usuahosid " + sqlrip3 + " AND f.factserid=r.factserid AND r.sucid=" + HttpContext.Current.Session["SucId"] + " and " + sqlrip + "=" + sqlriptab);

                        Rip.DataSource = dtrips;
                        Rip.DataBind();
                        // The first grid row's RIPID becomes the lookup value. The lookup is then
                        // made read-only, so an edit cannot move the evolution to a different RIP.
                        object vRipRow = Rip.GridView.GetRowValues(0, "RIPID");
                        if (vRipRow != null) Rip.Value = vRipRow.ToString();
                        Rip.ReadOnly = true;
                    }
                    // A database NULL arrives as DBNull.Value, whose ToString is "", so an empty
                    // column shows as blank. Date and time are refreshed on every request,
                    // including postbacks.
                    horaref.Text = dt.Rows[i]["HORA"] != null ? dt.Rows[i]["HORA"].ToString() : "";
                    fecharef.Text = dt.Rows[i]["FECHA"] != null ? dt.Rows[i]["FECHA"].ToString() : "";
                    // Professional, diagnosis, text and template are filled only on the first
                    // load, so values the user changes are not overwritten when the form posts
                    // back.
                    if (!IsPostBack)
                    {
                        if (dt.Rows[i]["PROFID"] != null) Profesional.Value = dt.Rows[i]["PROFID"].ToString();
                        if (dt.Rows[i]["DIAGID"] != null) Diagnostico.Value = dt.Rows[i]["DIAGID"].ToString();
                        
                        descripcion.Text = dt.Rows[i]["DESCRIP"] != null ? dt.Rows[i]["DESCRIP"].ToString() : "";

                        // Formato receives the stored template HTML. On save, BTActualizarPlant
                        // writes Formato's current HTML back.
                        Formato.Html = dt.Rows[i]["PLANTILLA"] != null ? dt.Rows[i]["PLANTILLA"].ToString() : "";
                        
                    }
                    
                }
                if (!IsPostBack)
                {
                  
                    try
                    {                        
                        // If binding the form layout throws, the error text and connection
                        // description go to the session and the user is redirected to the
                        // configured login route.
                        GVHistoclinica.DataBind();
                        
                    }
                    catch (Exception ex)
                    {
                        HttpContext.Current.Session["ErrorTNSBD"] =
          String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex.ToString());
                        Response.Redirect(Application["RutaDefaultLogin"].ToString());

                    }

                }
                // In edit mode only updating and printing are offered. The return skips the
                // new-note defaults and the tiporip refresh below.
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;
                return;
            }
              
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            sedatencion.Text =Session["NomPuestoAtencion"].ToString();
              // The cache entry is keyed by "Responsable" plus the patient id. The code reads
              // indexes 0 to 3, so a non-empty list must carry at least four strings.
              ArrayList myList = (ArrayList)Cache["Responsable" + vIdPaciente];
              if (myList != null)
                  if (myList.Count > 0)
                  {
                   Lbacompanante.Text = (string)myList[0];
                   lbTelacompanante.Text = (string)myList[1];
                   lbParentesco.Text = (string)myList[2];
                   vNumPS = (string)myList[3];
                  }
              // Same patient query as the edit branch, but with no evolution join. FIRST 1 limits
              // it to one row, and the patient id is compared as a quoted literal.
              FBDataSource1.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand+ ", ";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand+ "  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD ";
              FBDataSource1.SelectCommand = FBDataSource1.SelectCommand + " FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + vIdPaciente + "'";
              DateTime vfechaact = System.DateTime.Today;
              // A new note defaults, on its first load, to today's date as dd/MM/yyyy and the
              // current time as HH:mm. The professional defaults to the PROFID stored on the
              // history.
              if (!IsPostBack)
              {
                      GVHistoclinica.DataBind();
                      fecharef.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                      horaref.Text = System.DateTime.Now.ToString("HH:mm");
                      Profesional.Value = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "PROFID");
              }
                   BtImprimir.Visible = false;
                
                  
                  // Update and print stay hidden until an insert succeeds; the insert handlers
                  // then show them.
                  BTActualizar.Visible = false;
                

              if (IsPostBack)
              {
                  // Button click events run after Page_Load, so the TIPO copied here from the
                  // focused RIP row is what BtInsertar_Click reads from tiporip. CargarRips also
                  // reads it on the next request.
                  string tipo = (string)Rip.GridView.GetRowValues(Rip.GridView.FocusedRowIndex, "TIPO");
                  tiporip.Text = tipo;
              }
            }
        }

        /// <summary>
        /// Validations run in a fixed order, and each failure shows a browser alert and returns
        /// before anything is written. Once the row is inserted, the handler fetches its new id,
        /// updates the RIP, rewrites the template and reloads the page in edit mode.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {

            // vtip starts as the SQL literal NULL, so an evolution without a diagnosis inserts
            // DIAGID as NULL rather than an empty string.
            string tip3, tip2 = "", tip1 = "", vtip = "NULL", vplant = "", planid = "";
            string corte = "", tipodiag = "", diag = "";
            if (Profesional.Value == null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Debe Digitar un Profesional.') </script>",
                                  false);
                return;
            }

            if (descripcion.Text.Trim() == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Debe digitar la Descripcion de la Evolución.') </script>",
                                  false);
                return;
            }
            if (Diagnostico.Value != null)
            {
                vtip = Diagnostico.Value.ToString();
            }

            // A linked RIP requires a diagnosis, because the RIP's DIAGP column is updated from it
            // after the insert.
            if (Rip.Value != null && Diagnostico.Value == null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                "<script type='text/javascript'> alert('Debe digitar un Diagnostico para el Rip.') </script>",
                                false);
                return;
            }
            // Every id that will be concatenated into SQL must be numeric. Profesional is already
            // known to be non-null from the first check, so its ToString is safe here.
            if ((Rip.Value != null && Rip.Value.ToString() != "" && !EsNumero(Rip.Value.ToString())) ||
                !EsNumero(Profesional.Value.ToString()) ||
                (Diagnostico.Value != null && Diagnostico.Value.ToString() != "" && !EsNumero(Diagnostico.Value.ToString())))
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Evolución No se pudo insertar.') </script>",
                                  false);
                return;
            }
            // The RIP coding rules apply only when setting GHCHKVALSEGLINTEC is "S", both a RIP
            // and a diagnosis are chosen, and the RIP is a consultation.
            if (Rip.Value != null && Diagnostico.Value != null && TNSBD.ZALTEMEX_LeeVar("GHCHKVALSEGLINTEC") == "S" && tiporip.Text.Trim()=="RIPCONSUL")
            {
                DataTable dtval;
                // If several rows came back, the last one's finconsul and tipodiag are kept. When
                // no row is found, both stay "".
                dtval = TNSBD.ZALTEMEX_QTConsulta(" SELECT finconsul,tipodiag FROM ripconsul WHERE ripcid = " + Rip.Value.ToString());
                if (dtval != null)
                    foreach (DataRow dr in dtval.Rows)
                    {
                        if (dr["finconsul"] != null)
                            corte = dr["finconsul"].ToString();
                        if (dr["tipodiag"] != null)
                            tipodiag = dr["tipodiag"].ToString();
                    }
                // diag holds only the first letter of the diagnosis code, and the rules below
                // branch on it.
                diag = TNSBD.ZALTEMEX_QValor(" SELECT SUBSTRING(CODIGO FROM 1 FOR 1) CODIGO FROM DIAGNOSTICO WHERE DIAGID = " + Diagnostico.Value.ToString());

               // Purpose "10" forbids a Z code. Any other purpose, including "" when no RIP row
               // was found, requires a Z code. For example, purpose "3" with code "J45" is
               // rejected.
               if (corte=="10" )
               {
                   if (diag == "Z" )
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                               "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si la Consulta es Resolutiva (Finalidad del Rip 10), No puede llevar un Codigo Z (Diagnostico)!!!') </script>", false);
                       return;
                   }
               }
               else
               {
                   if (diag != "Z")
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                           "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si la Consulta es P y P (Finalidad del Rip 1 al 9), Debe llevar un Codigo Z!!! (Diagnostico)') </script>", false);
                       return;
                   }
               }
               // The type check applies only when the RIP has a tipodiag. Letters A–Q, S and T
               // need type 2 or 3, and R needs type 1. Letters U to Z pass this check.
               if (tipodiag!="")
               {
                   if (diag == "A" || diag == "B" || diag == "C" || diag == "D" || diag == "E" || diag == "F" || diag == "G" || diag == "H" ||
                        diag == "I" || diag == "J" || diag == "K" || diag == "L" || diag == "M" || diag == "N" || diag == "O" || diag == "P" || diag == "Q" || diag == "S" || diag == "T")
                   {
                       if (tipodiag!="2" && tipodiag!="3")
                       {
                           ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                              "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si el Diagnostico corresponde a Codigos que Empiezan por: A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,S y T, el Tipo de Diagnostico del Rip debe Ser: CONFIRMADO ya sea Nuevo(2) o Repetido(3)!!!') </script>", false);
                           return;
                       }
                   }
                   if (diag == "R" && tipodiag!="1")
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                              "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si el Diagnostico corresponde a un Codigo que Empieza por: R, el Tipo de Diagnostico del Rip debe Ser: IMPRESION DIAGNOSTICA(1)!!!') </script>", false);
                       return;
                   }
               }

            }
               
            // When GHCHKNOPEREVO is "S", only user ADMIN may save a note whose professional
            // differs from the PROFID stored on the history.
            if (TNSBD.ZALTEMEX_LeeVar("GHCHKNOPEREVO")=="S" && Session["UserId"].ToString()!="ADMIN" && TNSBD.ZALTEMEX_Lockup(VHistoriaid,"histoclinica","historiaid","profid")!=Profesional.Value.ToString())
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                             "<script type='text/javascript'> alert('No Esta Permitido Evolucionar Historias Clinicas de Otro Profesional !!') </script>",
                             false);
                return;
            }
            // tiporip.Text decides which RIP column is added to the INSERT. An empty or
            // unrecognized type adds none, so the row is saved without a RIP link.
            tip3 = tiporip.Text.Trim();
            if (tip3 != "" && tip3!=null)
            {
                switch (tip3)
                {
                    // tip1 adds the column name and tip2 adds its value, both with a leading
                    // comma, so they drop straight into the column and value lists.
                    case "RIPCONSUL":
                        tip1 = ",RIPCID";
                        tip2 = "," + Rip.Value.ToString();
                        break;
                    case "RIPPROC":
                        tip1 = ",RIPPID";
                        tip2 = "," + Rip.Value.ToString();
                        break;
                    default:
                        break;
                }
            }
            
            // The HTML is cut to 30000 characters and single quotes are turned into double quotes,
            // so it fits inside the SQL string literal. BTActualizarPlant later stores the full,
            // unaltered HTML through a parameter.
            vplant = Formato.Html.ToString();
            if (vplant.Length > 30000)
            {
                vplant = vplant.Substring(0, 30000);
            }
           
            vplant=vplant.Replace("'", "\"");
            // The date text is parsed with the current culture and sent as MM/dd/yyyy. Time and
            // description have their single quotes doubled. The helper's return value of -1 is
            // treated as a failed insert.
            if (TNSBD.ZALTEMEX_QComando("INSERT INTO EVOLUCION(HISTORIAID,FECHA,HORA,DESCRIP,PROFID,USUARIO,DIAGID,PLANTILLA" + tip1 + ") VALUES(" + VHistoriaid + ",'" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "','" + horaref.Text.Replace("'", "''") + "','" + descripcion.Text.Replace("'", "''") + "'," + Profesional.Value.ToString() + ",'" + Session["UserId"].ToString() + "'," + vtip + ",'" + vplant + "'" + tip2 + ")") == -1)
            {
               
                    BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                      "<script type='text/javascript'> alert('Evolución No se pudo insertar.') </script>",
                                      false);
                    return;
            }
            
                DataTable dt;
                // The new row's id is recovered as the highest EVOLUCIONID for the same history,
                // date and time. For example, two notes saved in the same minute resolve to the
                // later, higher id.
                dt = TNSBD.ZALTEMEX_QTConsulta("SELECT max(EVOLUCIONID) EVOLUCIONID,FECHA,HORA  from EVOLUCION where  HISTORIAID=" + VHistoriaid + " and FECHA='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "' and HORA='" + horaref.Text.Replace("'", "''") + "'  group by 2,3");
                if (dt != null)
                {

                    foreach (DataRow dr in dt.Rows)
                    {
                        VEvolucionid = dr["EVOLUCIONID"].ToString();
                    }   
                }
                // The RIP is updated only when both a diagnosis and a RIP are chosen. Its DIAGP is
                // set to the diagnosis id and it is marked REVISADO 'S', which drops it from
                // CargarRips' unreviewed lists.
                if (Diagnostico.Value != null && Rip.Value != null)
                    {
                        
                        string tipodiagrip;
                        if (Diagnostico.Value == null)
                            {
                                tipodiagrip = "NULL";
                             }
                        else
                            {
                                tipodiagrip = Diagnostico.Value.ToString();
                            }
                       
                        string pRipid = "";
                        if (Rip.Value != null)
                        {
                            if (Rip.Value.ToString() != "")
                            {
                                pRipid = Rip.Value.ToString();
                            }
                        }

                        // planid maps the RIP type to the table to update: "1" for RIPCONSUL and
                        // "2" for RIPPROC. Any other type leaves planid empty and no RIP is
                        // touched.
                        if (tip3 == "RIPCONSUL")
                        {
                            planid = "1";
                        }
                        if (tip3 == "RIPPROC")
                        {
                            planid = "2";
                        }
                        switch (planid)
                        {
                            case "1":
                                TNSBD.ZALTEMEX_QComando("UPDATE RIPCONSUL SET DIAGP=" + tipodiagrip + ", REVISADO='S' WHERE  RIPCID=" + pRipid);
                            break;
                            case "2":
                                // A procedure RIP also gets its FECPROC set to the note's date,
                                // again sent as MM/dd/yyyy.
                                TNSBD.ZALTEMEX_QComando("UPDATE RIPPROC SET DIAGP=" + tipodiagrip + ", REVISADO='S' , FECPROC='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "' WHERE RIPPID=" + pRipid);
                            break;
                        }


                    }
                    // This step must come after VEvolucionid is set from the lookup above, because
                    // CrudCommandMaster binds that id as the UPDATE key.
                    if (BTActualizarPlant() == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                          "<script type='text/javascript'> alert('Plantilla de Evolución no fue Insertada con Exito.') </script>",
                                          false);
                        return;
                    }
                    BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;
                    // The new id is spliced in after "evolucionid=" in the current URL. For
                    // example, "...&evolucionid=&..." becomes "...&evolucionid=57&...". The reload
                    // then opens in edit mode. A URL without that key is left unchanged.
                    url = Request.Url.ToString();
                     
                    url = url.Replace("evolucionid=","evolucionid=" + VEvolucionid);
                    
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                                    "<script type='text/javascript'> alert('Evolución Insertada con Exito.'); window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>",
                                                    false);
        }


        /// <summary>
        /// Runs the same validation chain as the insert handler. It then updates the existing row
        /// found by VEvolucionid from the query string, leaving FECHA and HORA untouched.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {

            string tip3, tip2 = "", tip1 = "", vtip = "NULL", vplant = "", planid = "";
            string corte = "", tipodiag = "", diag = "";

            if (Profesional.Value == null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Debe Digitar un Profesional.') </script>",
                                  false);
                return;
            }

            if (descripcion.Text.Trim() == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Debe digitar la Descripcion de la Evolución.') </script>",
                                  false);
                return;
            }
            if (Diagnostico.Value != null)
            {
                vtip = Diagnostico.Value.ToString();
            }

            if (Rip.Value != null && Diagnostico.Value == null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                "<script type='text/javascript'> alert('Debe digitar un Diagnostico para el Rip.') </script>",
                                false);
                return;
            }
            if ((Rip.Value != null && Rip.Value.ToString() != "" && !EsNumero(Rip.Value.ToString())) ||
                !EsNumero(Profesional.Value.ToString()) ||
                (Diagnostico.Value != null && Diagnostico.Value.ToString() != "" && !EsNumero(Diagnostico.Value.ToString())))
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                  "<script type='text/javascript'> alert('Evolución No se pudo Actualizar.') </script>",
                                  false);
                return;
            }
            if (Rip.Value != null && Diagnostico.Value != null && TNSBD.ZALTEMEX_LeeVar("GHCHKVALSEGLINTEC") == "S" && tiporip.Text.Trim()=="RIPCONSUL")
            {
                DataTable dt;
                dt = TNSBD.ZALTEMEX_QTConsulta(" SELECT finconsul,tipodiag FROM ripconsul WHERE ripcid = " + Rip.Value.ToString());
                if (dt != null)
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["finconsul"] != null)
                            corte = dr["finconsul"].ToString();
                        if (dr["tipodiag"] != null)
                            tipodiag = dr["tipodiag"].ToString();
                    }
                diag = TNSBD.ZALTEMEX_QValor(" SELECT SUBSTRING(CODIGO FROM 1 FOR 1) CODIGO FROM DIAGNOSTICO WHERE DIAGID = " + Diagnostico.Value.ToString());

               if (corte=="10" )
               {
                   if (diag == "Z" )
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                               "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si la Consulta es Resolutiva (Finalidad del Rip 10), No puede llevar un Codigo Z (Diagnostico)!!!') </script>", false);
                       return;
                   }
               }
               else
               {
                   if (diag != "Z")
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                           "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si la Consulta es P y P (Finalidad del Rip 1 al 9), Debe llevar un Codigo Z!!! (Diagnostico)') </script>", false);
                       return;
                   }
               }
               if (tipodiag!="")
               {
                   if (diag == "A" || diag == "B" || diag == "C" || diag == "D" || diag == "E" || diag == "F" || diag == "G" || diag == "H" ||
                        diag == "I" || diag == "J" || diag == "K" || diag == "L" || diag == "M" || diag == "N" || diag == "O" || diag == "P" || diag == "Q" || diag == "S" || diag == "T")
                   {
                       if (tipodiag!="2" && tipodiag!="3")
                       {
                           ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                              "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si el Diagnostico corresponde a Codigos que Empiezan por: A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,S y T, el Tipo de Diagnostico del Rip debe Ser: CONFIRMADO ya sea Nuevo(2) o Repetido(3)!!!') </script>", false);
                           return;
                       }
                   }
                   if (diag == "R" && tipodiag!="1")
                   {
                       ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                              "<script type='text/javascript'> alert('No se puede Actualizar Diagnostico del Rip. Si el Diagnostico corresponde a un Codigo que Empieza por: R, el Tipo de Diagnostico del Rip debe Ser: IMPRESION DIAGNOSTICA(1)!!!') </script>", false);
                       return;
                   }
               }

            }

            if (TNSBD.ZALTEMEX_LeeVar("GHCHKNOPEREVO") == "S" && Session["UserId"].ToString() != "ADMIN" && TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "profid") != Profesional.Value.ToString())
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                             "<script type='text/javascript'> alert('No Esta Permitido Evolucionar Historias Clinicas de Otro Profesional !!') </script>",
                             false);
                return;
            }
            // For updates, tip1 carries ",RIPCID=" or ",RIPPID=" and tip2 the bare value, so
            // together they append one assignment to the SET list. An unrecognized type leaves
            // both empty.
            tip3 = tiporip.Text.Trim();
            if (tip3 != "" && tip3!=null)
            {
                switch (tip3)
                {
                    case "RIPCONSUL":
                        tip1 = ",RIPCID=";
                        tip2 = Rip.Value.ToString();
                        break;
                    case "RIPPROC":
                        tip1 = ",RIPPID=";
                        tip2 = Rip.Value.ToString();
                        break;
                    default:
                        tip2 = "";
                        break;
                }
            }
            
            vplant = Formato.Html.ToString();
            if (vplant.Length > 30000)
            {
                vplant = vplant.Substring(0, 30000);
            }
            
            vplant=vplant.Replace("'", "\"");
            // Same quoting as the insert: the description has its quotes doubled, and the template
            // is truncated with its quotes replaced. The real template text is written next by
            // BTActualizarPlant.
            if (TNSBD.ZALTEMEX_QComando("UPDATE EVOLUCION SET DESCRIP ='" + descripcion.Text.Replace("'", "''") + "',PROFID=" + Profesional.Value.ToString() + ",DIAGID=" + vtip + ",PLANTILLA='" + vplant + "'" + tip1 + tip2 + " WHERE EVOLUCIONID = " + VEvolucionid) == -1)
            {
                BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                      "<script type='text/javascript'> alert('Evolución No se pudo Actualizar.') </script>",
                                      false);
                    return;
            }
            
                // Same RIP update as after an insert: it sets the diagnosis, marks the RIP
                // reviewed and, for procedures, sets FECPROC.
                if (Diagnostico.Value != null && Rip.Value != null)
                {
                    
                    string tipodiagrip;
                    if (Diagnostico.Value == null)
                    {
                        tipodiagrip = "NULL";
                    }
                    else
                    {
                        tipodiagrip = Diagnostico.Value.ToString();
                    }
                   
                    string pRipid = "";
                    if (Rip.Value != null)
                    {
                        if (Rip.Value.ToString() != "")
                        {
                            pRipid = Rip.Value.ToString();
                        }
                    }

                    if (tip3 == "RIPCONSUL")
                    {
                        planid = "1";
                    }
                    if (tip3 == "RIPPROC")
                    {
                        planid = "2";
                    }
                    switch (planid)
                    {
                        case "1":
                            TNSBD.ZALTEMEX_QComando("UPDATE RIPCONSUL SET DIAGP=" + tipodiagrip + ", REVISADO='S' WHERE  RIPCID=" + pRipid);
                            break;
                        case "2":
                            TNSBD.ZALTEMEX_QComando("UPDATE RIPPROC SET DIAGP=" + tipodiagrip + ", REVISADO='S' , FECPROC='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "' WHERE RIPPID=" + pRipid);
                            break;
                    }
                }
                // A return of 1 means the parameterized template update was rolled back. The
                // evolution row itself was already saved by the UPDATE above.
                if (BTActualizarPlant() == 1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                      "<script type='text/javascript'> alert('Plantilla de Evolución no fue Insertada con Exito.') </script>",
                                      false);
                    return;
                }
                BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "",
                                                    "<script type='text/javascript'> alert('Evolución Actualizada con Exito.') </script>",
                                                    false);                
        }

        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
            // Logs the print request, then hands the history, master choice, patient and evolution
            // ids to the report page.
            Response.Redirect("Reporte/ReportesEvolucion.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&evolucionid=" + VEvolucionid);
        }

        /// <summary>
        /// Sets the Rip lookup's data source from several settings and from the RIP already stored
        /// on the history. RIPs marked REVISADO 'S' are hidden, except for the one currently
        /// selected.
        /// </summary>
        protected void CargarRips()
        {
            string sqlfecproc, sqlfechacon, meso;
            string meses = "", fecalert = "",asorips = "", factura = "", coddiag = "";
            String sucId = HttpContext.Current.Session["SucId"].ToString();

            // GFECHAOPERFACTHOS supplies an operating date and GDIAOPERFACHOS says whether to use
            // it. Both feed the date filter built below.
            fecalert = TNSBD.ZALTEMEX_LeeVar("GFECHAOPERFACTHOS");

            asorips = TNSBD.ZALTEMEX_LeeVar("GDIAOPERFACHOS");

            String vtipo = tiporip.Text.Trim();
            String sqlmodrip2 = "";
            String sqlmodrip3 = "";//PROC
            // When a numeric RIP of a known type is selected, only that type's filter is set, and
            // it still lets the selected RIP through after it has been reviewed. The other type's
            // filter stays empty.
            if (vtipo!="" && Rip.Value != null && EsNumero(Rip.Value.ToString()))
            {
                switch(vtipo)
                {
                    case "RIPCONSUL":
                        sqlmodrip2 = " AND ( R.revisado <> 'S' OR R.ripcid=" + Rip.Value.ToString() + " ) ";
                        break;
                    case "RIPPROC":
                        sqlmodrip3 = " AND ( R.revisado <> 'S' OR R.rippid=" + Rip.Value.ToString() + " ) ";
                        break;
                }
            }
            else
            {
                // With no usable selection, both lists show only RIPs not yet marked reviewed.
                sqlmodrip2 = " AND ( R.revisado <> 'S' ) ";
                sqlmodrip3 = " AND ( R.revisado <> 'S' ) ";
            }

            // Unless GCHKASORIPFUEFEC is "S", the RIPs are limited to a single date. That date is
            // the configured operating date when GDIAOPERFACHOS is "S" and a date is set, and
            // today otherwise. The stored date is parsed with the current culture.
            if (TNSBD.ZALTEMEX_LeeVar("GCHKASORIPFUEFEC") != "S")
            {
                if (asorips == "S")
                {
                    if (fecalert != "")
                    {
                        meses = Convert.ToDateTime(fecalert).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        meses = System.DateTime.Now.ToString("MM/dd/yyyy");
                    }
                }
                else
                {
                    meses = System.DateTime.Now.ToString("MM/dd/yyyy");
                }

                sqlfecproc = " AND r.fecproc = '" + meses + "' ";
                sqlfechacon = " AND r.fechacon = '" + meses + "' ";
            }
            else
            {
                sqlfecproc = "";
                sqlfechacon = "";
            }
            String VRipa;
            // When EVOLALLRIP is "S", the branch further down lists consultation and procedure
            // RIPs together. Any other value applies the history-specific rules first.
            VRipa = TNSBD.ZALTEMEX_LeeVar("EVOLALLRIP");

            // meso holds the history's PROFID. It is used to look up whether that professional has
            // the "terapias" flag.
            meso = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "PROFID");

            if (VRipa!="S"){

            // When the history already points at a consultation RIP, only that RIP is offered, and
            // both the RIP and its diagnosis are preselected. The inner join on diagnostico drops
            // the RIP if its DIAGP has no matching diagnosis.
            if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "RIPCID") != "")
            {
                DataTable dtrip;
                dtrip = TNSBD.ZALTEMEX_QTConsulta(" SELECT r.ripcid ripid,s.descripcion,r.codigo,d.descripcion diagnostico,d.diagid,d.codigo CODDIAG,'RIPCONSUL' tipo FROM ripconsul r, servicio s,diagnostico d, usuahosp u  WHERE u.usuahosid = " + vIdPaciente + " and d.diagid=r.diagp and r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid AND r.sucid =" + sucId + " AND r.ripcid =" + TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "RIPCID"));
                Rip.DataSource = dtrip;
                if (dtrip != null)
                    foreach (DataRow dr in dtrip.Rows)
                        {
                            if (dr["ripid"] != null)
                            {
                                Rip.Value = dr["ripid"].ToString();
                            }

                            if (dr["diagid"] != null)
                            {
                                Diagnostico.Value = dr["diagid"].ToString();
                            }
                        }
            }
            else if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "RIPPID") != "" && TNSBD.ZALTEMEX_Lockup(meso, "PROFESIONAL", "PROFID", "terapias") == "S")
                {
                    DataTable dtriptemp;
                    // The invoice key is codcomp, codprefijo and numfact concatenated. For
                    // example, "FV", "A" and "100" give "FVA100", which is matched against the
                    // same concatenation below.
                    dtriptemp = TNSBD.ZALTEMEX_QTConsulta(" SELECT codcomp||codprefijo||numfact factura, servicioid FROM ripproc WHERE rippid =" + TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "RIPPID"));
                    if (dtriptemp != null)
                        foreach (DataRow dr in dtriptemp.Rows)
                            {
                                if (dr["factura"] != null)
                                {
                                    factura = dr["factura"].ToString();
                                }

                                if (dr["servicioid"] != null)
                                {
                                    coddiag = dr["servicioid"].ToString();
                                }

                            }
                    // Lists the procedures with the same invoice key and service that pass the
                    // procedure review filter. The RIP and diagnosis values end up from the last
                    // row read.
                    dtriptemp = TNSBD.ZALTEMEX_QTConsulta(" SELECT r.rippid ripid, s.descripcion,r.codigo,d.descripcion diagnostico,d.diagid,d.codigo CODDIAG,'RIPPROC' tipo  FROM ripproc r, servicio s,diagnostico d  WHERE d.diagid = r.diagp and r.servicioid = s.servicioid AND r.codcomp||r.codprefijo||r.numfact ='" + factura + "' AND r.servicioid = " + coddiag + sqlmodrip3);
                    Rip.DataSource = dtriptemp;
                    if (dtriptemp != null)
                        foreach (DataRow dr in dtriptemp.Rows)
                        {
                            if (dr["ripid"] != null)
                            {
                                Rip.Value = dr["ripid"].ToString();
                            }

                            if (dr["diagid"] != null)
                            {
                                Diagnostico.Value = dr["diagid"].ToString();
                            }
                       }
                    else
                        {

                        // If the invoice lookup returns no table, the list falls back to the
                        // patient's consultation RIPs for the branch.
                        sql = "SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo  FROM ripconsul r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + sqlfechacon + "   AND f.factserid=r.factserid  " + sqlmodrip2 + "  AND r.sucid =" + sucId;
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(sql);
                            Rip.DataSource = dt;
                    }                   
                }
                else
                    {
                        // Default case: the patient's consultation RIPs for the current branch,
                        // with the date and review filters applied.
                        sql = "SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo  FROM ripconsul r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + sqlfechacon + "   AND f.factserid=r.factserid  " + sqlmodrip2 + "  AND r.sucid =" + sucId;
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(sql);
                        Rip.DataSource = dt;
                    }

            }
            else
            {                sql = "SELECT r.ripcid ripid, r.codigo, s.descripcion,'RIPCONSUL' tipo  FROM ripconsul r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + sqlfechacon + "  AND f.factserid=r.factserid  " + sqlmodrip2 + "  AND r.sucid =" + sucId + "  UNION ALL  SELECT r.rippid ripid,r.codigo, s.descripcion, 'RIPPROC' tipo  FROM ripproc r, servicio s, usuahosp u ,factser f  WHERE u.usuahosid = " + vIdPaciente + " AND r.servicioid = s.servicioid AND r.usuahosid = u.usuahosid" + sqlfecproc + "  AND f.factserid=r.factserid  " + sqlmodrip3 + "  AND r.sucid =" + sucId;
                DataTable dt = TNSBD.ZALTEMEX_QTConsulta(sql);
                Rip.DataSource = dt;
            }

        }

        /// <summary>
        /// Loads the LAYOUT HTML of the chosen active template into the editor, replacing whatever
        /// was typed. The template layout item is then made visible.
        /// </summary>
        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                if (IdPlantilla.SelectedItem.Value.ToString() != null)
                {
                    try
                    {
                        // The PLANILLAID value is concatenated as is. The template must not be
                        // marked INACTIVO 'S' to be found.
                        String query = "SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND PLANILLAID=" + IdPlantilla.SelectedItem.Value.ToString();
                        DataTable dt = TNSBD.ZALTEMEX_QTConsulta(query);
                        foreach (DataRow myRow in dt.Rows)
                        {
                            foreach (DataColumn myColumn in dt.Columns)
                            {
                                Formato.Html = myRow["LAYOUT"].ToString();
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is only recorded in the session. The editor keeps its previous
                        // HTML and the layout item is still shown.
                        HttpContext.Current.Session["ErrorTNSBD"] =
          String.Format("Problemas con el cargado de plantillas: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString());
                    }
                }
                
                GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = true;

                
            }
        }
        /// <summary>
        /// Clears the command's parameters and binds exactly two, EVOLUCIONID and PLANTILLA. The
        /// template is taken from the editor without truncation or quote replacement. It also sets
        /// vfecha and vhora to now.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("EVOLUCIONID", VEvolucionid);
            Vcomand.Parameters.Add("PLANTILLA", Formato.Html.ToString());

        }

        /// <summary>
        /// Stores the template HTML through a parameterized UPDATE inside its own connection and
        /// transaction. It returns 0 when committed and 1 when the command failed and was rolled
        /// back. Open and BeginTransaction sit outside the try, so a failure there throws to the
        /// caller instead of returning 1.
        /// </summary>
        public int BTActualizarPlant()
        {
            string vsql = "";

            FbConnection vconexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            vconexion.Open();
            FbTransaction vtransaccion;
            vtransaccion = vconexion.BeginTransaction();

            vsql = "UPDATE EVOLUCION SET PLANTILLA=@PLANTILLA WHERE EVOLUCIONID=@EVOLUCIONID";

            try
            {
                using (FbCommand vcomando = new FbCommand())
                {
                    vcomando.Connection = vconexion;
                    vcomando.Transaction = vtransaccion;
                    // The parameters must be bound before ExecuteNonQuery. The statement's
                    // EVOLUCIONID and PLANTILLA names refer to the two parameters added here.
                    CrudCommandMaster(vcomando);
                    vcomando.CommandText = vsql;
                    vcomando.ExecuteNonQuery();
                }

                vtransaccion.Commit();
            }
            catch (Exception)
            {
                vtransaccion.Rollback();
                return 1;
            }
            finally
            {
                // The finally block disposes the transaction and closes the connection on both the
                // commit path and the rollback path.
                vtransaccion.Dispose();
                vconexion.Close();
                vconexion.Dispose();
            }
            return 0;
        }
    }
}
