/*
 * Shows, creates and prints a chemotherapy treatment protocol record for one patient, backed by a
 * Firebird database whose connection string is kept in session. Page_PreInit reads the patient,
 * record and contract ids from the query string and picks the master page. Page_Load then points
 * every SqlDataSource at the session connection. A numeric histoid loads the saved header and its
 * drug-detail grid; histoid "N" loads the patient's demographics and shows the add button instead.
 * AgregarM_Click inserts the header, finds the new id and redirects back with histoid replaced, so
 * the next load takes the saved-record path.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using System.Data.SqlClient;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using DevExpress.Web.Data;
using FirebirdSql.Data.FirebirdClient;
namespace SelveTo.Historia
{
    public class WFProtocoloTratQuimio : System.Web.UI.Page
    {
        /// <summary>
        /// Dictionary of the grid row being inserted or updated, handed from the row events to
        /// ProcessItem so each editor's value can be written into it.
        /// </summary>
        private OrderedDictionary newValues;
        /// <summary>
        /// These fields are rebuilt on every request from the query string in Page_PreInit, and
        /// nothing here persists them. vContaid can be overridden from session in AgregarM_Click,
        /// and vprofid is only set there.
        /// </summary>
        string vIdPaciente,vprofid, VProtoQuimioid, vTipohistoId, vContaid, url, vmaster;
        /// <summary>
        /// Set to DateTime.Now in Page_Load only when histoid is "N". AgregarM_Click relies on that
        /// value, because Page_Load runs before the click event.
        /// </summary>
        DateTime vfecha;
        protected HtmlGenericControl DivGeneral;
        protected ASPxCallback ASPxCallback1;
        protected ASPxFormLayout GVProtocoloTratQuimio;
        protected ASPxLabel nombre;
        protected ASPxLabel histoclica;
        protected ASPxLabel sexo;
        protected ASPxLabel fecnaci;
        protected ASPxLabel edad;
        protected ASPxLabel identipo;
        protected ASPxLabel numerodoc;
        protected ASPxLabel direccion;
        protected ASPxLabel ciudad;
        protected ASPxLabel entidad;
        protected ASPxLabel telefono;
        protected ASPxLabel tipoafilia;
        protected ASPxLabel tipousua;
        protected ASPxLabel Titulo;
        protected ASPxGridLookup Diagnostico;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected ASPxMemo DiagnosticoT;
        protected ASPxSpinEdit Peso;
        protected ASPxSpinEdit Talla;
        protected ASPxTextBox SC;
        protected ASPxTextBox Estadio;
        protected ASPxTextBox Tumor;
        protected ASPxTextBox Nodulo;
        protected ASPxTextBox Metastasis;
        protected ASPxTextBox Protocolo;
        protected ASPxComboBox Modalidad;
        protected ASPxTextBox Esquema;
        protected ASPxGridLookup Profesional;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Button AgregarM;
        protected ASPxGridView GridMedicamentos;
        protected System.Web.UI.WebControls.Button BtnImprimir;
        protected System.Web.UI.WebControls.SqlDataSource FBDataMaster;
        protected System.Web.UI.WebControls.SqlDataSource FBDataDiagnostico;
        protected System.Web.UI.WebControls.SqlDataSource FBDataProfesional;
        protected System.Web.UI.WebControls.SqlDataSource FBDataMedicamento;
        protected System.Web.UI.WebControls.SqlDataSource FBDataServiciosForMed;
        protected System.Web.UI.WebControls.SqlDataSource FBDataDetalle;
        protected ASPxLoadingPanel LoadingPanel;
        /// <summary>
        /// The master page can only be assigned at PreInit. If "master" is absent, none of the ids
        /// are read and vmaster stays null. A missing getid or contaid returns early, which also
        /// skips the theme call at the end.
        /// </summary>
        protected void Page_PreInit(System.Object sender, System.EventArgs e)
        {
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Editar.Master and any other value selects MainSalud.Master. The
                // post-back cast in Page_Load must follow the same rule.
                if (vmaster == "1")
                    this.MasterPageFile = "~/Editar.Master";
                else
                    this.MasterPageFile = "~/MainSalud.Master";
                vTipohistoId = Request.QueryString["vtipohc"];
                VProtoQuimioid = Request.QueryString["histoid"];
                // traer el id del paciente
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                else
                    return;
                if (Request.QueryString["contaid"] != null)
                {
                    vContaid = Request.QueryString["contaid"];
                }
                else
                    return;
            }
            TNSBD.ZALTEMEX_FijarTema();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // The first request checks the session, sets the title, validates the route for this
            // patient and history type, and hides the layout item named "grid".
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Protocolo de Tratamiento Quimioterapeutico";                
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
                GVProtocoloTratQuimio.FindItemOrGroupByName("grid").Visible = false;
            }
            else
            {
                // The cast must match the master page chosen in Page_PreInit, otherwise it throws
                // InvalidCastException. The patient id is passed on and the contract id is
                // cleared.
                if (vmaster != "1")
                {
                    MainSalud preloader = (MainSalud)this.Master;
                    preloader.IDusuario = vIdPaciente;
                    preloader.Contratoid = null;
                }
                else
                {
                    Editar preloader = (Editar)this.Master;
                    preloader.IDusuario = vIdPaciente;
                    preloader.Contratoid = null;
                }
                // The medication query is assigned only on post-back, whereas the services query
                // below is assigned on every request.
                FBDataMedicamento_Cargar(); 
            }
            FBDataServiciosForMed_Cargar();
            // Session["TNSBD_Conexion"].ToString() throws if the session entry is missing. Every
            // data source gets its connection before any binding below.
            FBDataDiagnostico.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDiagnostico.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataProfesional.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataProfesional.ProviderName = "FirebirdSql.Data.FirebirdClient"; 
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataDetalle.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDetalle.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMedicamento.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMedicamento.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataServiciosForMed.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataServiciosForMed.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // Only "N" means a new record; any other value, including null, is treated as a saved
            // id. A non-numeric id becomes NULL through SoloNumero, and "= NULL" matches no rows
            // in SQL.
            if (VProtoQuimioid != "N")
            {
                AgregarM.Visible =false;
                GVProtocoloTratQuimio.FindItemOrGroupByName("grid").Visible = true;
                // Reads the stored header snapshot with the professional's name. FECHA is rebuilt
                // as day/month/year with LPAD zero-padding, so day 5 becomes "05", followed by a
                // space and HORA.
                FBDataMaster.SelectCommand = " SELECT P.NOMBRE,LPAD(EXTRACT(DAY FROM P.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM P.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM P.FECHA)||' '||P.HORA FECHA,P.GENERO SEXO,P.FECHANAC,P.TIPOIDENT TIPODOC,P.NUMIDENTIDAD CEDULA,P.ENTIDAD NOMENT,P.TIPOAFILIADO TIPOAFILIA,P.TIPOUSUARIO TIPOUSUA,P.DIRECCION,P.CIUDAD,P.TELEFONOS TELEFONO,PR.NOMBRE PROFESIONAL, P.CONSECUTIVO,P.USUAHOSID,P.PESO,P.TALLA,P.SC,P.DIAGNOSTICO,P.DIAGID,P.ESTADIO,P.TUMOR,P.NODULO, P.METASTASIS,P.PROFID,P.PROTOCOLO,P.MODALIDAD,P.ESQUEMA,P.FECHA,P.HORA,P.USUARIO,P.CONTAID  from protoquimio P left join RIPCONSUL R on (P.RIPCID=R.RIPCID)  left join SERVICIO S on( R.SERVICIOID=S.SERVICIOID)  left join PROFESIONAL PR on (P.PROFID=PR.PROFID)  where P.PROTOQUIMIOID=" + SoloNumero(VProtoQuimioid) + "";
                if (!IsPostBack)  //si es la primera vez que entra
                {
                    // Binding only on the first request keeps the values the user typed in the
                    // form layout across post-backs.
                    GVProtocoloTratQuimio.DataBind();
                }
                // MEDICAMENTO takes the material's commercial name when it is non-empty, otherwise
                // the service's, otherwise an empty string.
                FBDataDetalle.SelectCommand = " SELECT DE.DEPROTOQUIMIOID,DE.FECHA,DE.NUMCICLO,S.SERVICIOID, S.DESCRIPCION,S.UNIDAD,   DE.DOSIS,DE.UNIDAD,DE.VIA,DE.INFUSION,DE.TIEMPOINFUSION,DE.DIAS,  IIF(COALESCE(M.NOMCOMERCIAL, '') <> '', M.NOMCOMERCIAL, COALESCE(S.NOMCOMERCIAL, '')) MEDICAMENTO  FROM deprotoquimio DE INNER JOIN SERVICIO S ON (S.SERVICIOID=DE.SERVICIOID)  LEFT JOIN MATERIAL M ON (S.MATID=M.MATID)  WHERE PROTOQUIMIOID = " + SoloNumero(VProtoQuimioid) + "";
                GridMedicamentos.DataBind();
            }
            else
            {
                AgregarM.Visible =true;
                //traer nombre del paciente de la base de datos
                vfecha = DateTime.Now;
                // FIRST 1 keeps one row from the patient–entity join; a patient with no matching
                // ENTID returns no row. EDAD subtracts birth year from current year, minus one
                // when the birthday is still ahead. Example: birth month 8 day 20, today month 8
                // day 10 gives the same month, and 10 < 20, so the difference minus 1. Quotes in
                // the id are doubled for the string literal. Unknown tipousua, tipoafilia or
                // estadocivil codes give an empty string.
                FBDataMaster.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC)||' ' FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT  FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "'";
                if (!IsPostBack)  //si es la primera vez que entra
                {
                    GVProtocoloTratQuimio.DataBind();
                }
            }
            // Same values already assigned above.
            FBDataMedicamento.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMedicamento.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }
        /// <summary>
        /// Builds the INSERT column list and the VALUES parameter list side by side. Their order
        /// must stay aligned, because the nth column receives the nth parameter.
        /// </summary>
        protected void AgregarM_Click(object sender, EventArgs e)
        {
            string sqlcmd = "";
            string sqlparamet = "";
            // A contract id in session takes precedence over the one from the query string.
            if (Session["ContaidHC"] != null)
            {
                vContaid = Session["ContaidHC"].ToString();
            }
            FBDataMaster.InsertParameters.Clear();
            sqlcmd = " INSERT INTO PROTOQUIMIO(";
            sqlparamet = "VALUES(";
            sqlcmd += "CONSECUTIVO,USUAHOSID,FECHA,HORA";
            sqlparamet += "@phistoclica,@pusuahosid,@pfecha,@phora";
            FBDataMaster.InsertParameters.Add("phistoclica", histoclica.Text);
            FBDataMaster.InsertParameters.Add("pusuahosid", vIdPaciente);
            // vfecha holds the time Page_Load assigned. The "d" format is the current culture's
            // short date, so the stored text depends on the server culture.
            FBDataMaster.InsertParameters.Add("pfecha", vfecha.ToString("d"));
            // Reread so the hour reflects the click time, in 24-hour "HH:mm" form.
            vfecha = DateTime.Now;
            FBDataMaster.InsertParameters.Add("phora", vfecha.ToString("HH:mm"));
            sqlcmd += ",PESO,TALLA,SC,DIAGNOSTICO,DIAGID,ESTADIO,TUMOR,NODULO,METASTASIS,PROFID,PROTOCOLO,MODALIDAD,ESQUEMA,USUARIO,CONTAID,TIPOHISTOCLINICAID  ";
            sqlparamet += ",@ppeso,@ptalla,@psc,@pdiagnostico,@pdiagid,@pestadio,@ptumor,@pnodulo,@pmetastasis,@pprofid,@pprotocolo,@pmodalidad,@pesquema,@pusuario,@pcontaid,@ptipo";
            string diagid;
            // An empty lookup passes a null parameter instead of throwing on ToString.
            if (Diagnostico.Value == null)
                diagid = null;
            else
                diagid = Diagnostico.Value.ToString();
            if (Profesional.Value == null)
                vprofid = null;
            else
                vprofid = Profesional.Value.ToString();
            FBDataMaster.InsertParameters.Add("ppeso", Peso.Text);
            FBDataMaster.InsertParameters.Add("ptalla", Talla.Text);
            FBDataMaster.InsertParameters.Add("psc", SC.Text);
            FBDataMaster.InsertParameters.Add("pdiagnostico", DiagnosticoT.Text);
            FBDataMaster.InsertParameters.Add("pdiagid", diagid);
            FBDataMaster.InsertParameters.Add("pestadio", Estadio.Text);
            FBDataMaster.InsertParameters.Add("ptumor", Tumor.Text);
            FBDataMaster.InsertParameters.Add("pnodulo", Nodulo.Text);
            FBDataMaster.InsertParameters.Add("pmetastasis", Metastasis.Text);
            FBDataMaster.InsertParameters.Add("pprofid", vprofid);
            FBDataMaster.InsertParameters.Add("pprotocolo", Protocolo.Text);
            FBDataMaster.InsertParameters.Add("pmodalidad", Modalidad.Text);
            FBDataMaster.InsertParameters.Add("pesquema", Esquema.Text);
            // Throws if Session["UserId"] is missing, before any insert is attempted.
            FBDataMaster.InsertParameters.Add("pusuario", Session["UserId"].ToString());
            FBDataMaster.InsertParameters.Add("pcontaid", vContaid);
            FBDataMaster.InsertParameters.Add("ptipo", vTipohistoId);
            // The demographics are copied from the labels bound by the header query, so the record
            // stores a snapshot of the patient data as shown.
            sqlcmd += ",NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,DIRECCION,CIUDAD,TELEFONOS,edad";
            sqlparamet += ",@pnombre,@pgenero,@pfechanac,@ptipoident,@pnumidentidad,@pentidad,@ptipoafilia,@ptipousua,@pdireccion,@pciudad,@ptelefono,@edad";
            FBDataMaster.InsertParameters.Add("pnombre", nombre.Text);
            FBDataMaster.InsertParameters.Add("pgenero", sexo.Text);
            FBDataMaster.InsertParameters.Add("pfechanac", fecnaci.Text);
            FBDataMaster.InsertParameters.Add("ptipoident", identipo.Text);
            FBDataMaster.InsertParameters.Add("pnumidentidad", numerodoc.Text);
            FBDataMaster.InsertParameters.Add("pentidad", entidad.Text);
            FBDataMaster.InsertParameters.Add("ptipoafilia", tipoafilia.Text);
            FBDataMaster.InsertParameters.Add("ptipousua", tipousua.Text);
            FBDataMaster.InsertParameters.Add("pdireccion", direccion.Text);
            FBDataMaster.InsertParameters.Add("pciudad", ciudad.Text);
            FBDataMaster.InsertParameters.Add("ptelefono", telefono.Text);
            FBDataMaster.InsertParameters.Add("edad", edad.Text);
            // Produces "INSERT INTO PROTOQUIMIO(...cols)VALUES(...params)".
            FBDataMaster.InsertCommand = sqlcmd+")"+ sqlparamet + ")";
            try
            {
                FBDataMaster.Insert();
            }
            catch (Exception ex)
            {
                // On failure the full exception is kept in session for later display, the user
                // gets a generic alert, and the method returns without redirecting.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            // The highest id for this history type and patient is taken as the row just inserted.
            // If no row comes back, VProtoQuimioid stays "N" and the URL below keeps histoid=N.
            DataTable tablaconsulta = TNSBD.ZALTEMEX_QTConsulta("SELECT max(protoquimioid) historia from protoquimio where tipohistoclinicaid="+SoloNumero(vTipohistoId)+" and usuahosid="+ SoloNumero(vIdPaciente));
            foreach (DataRow dr in tablaconsulta.Rows)
            {
                foreach (DataColumn columna in tablaconsulta.Columns)
                {
                    VProtoQuimioid = dr["historia"].ToString();
                }
            }
            GVProtocoloTratQuimio.FindItemOrGroupByName("grid").Visible = true;
            AgregarM.Visible = false;
            url = Request.Url.ToString();
            // Substring replacements on the current URL: campo=N becomes campo=A, and histoid=N
            // becomes the new id, e.g. histoid=N turns into histoid=57 when max returns 57.
            url = url.Replace("campo=N","campo=A");
            url = url.Replace("histoid=N", "histoid=" + VProtoQuimioid);
            // The redirect issues a GET, so Page_Load takes the saved-record path for the new id.
            Response.Redirect(url);
        }
        protected void BtnImprimir_Click(object sender, System.EventArgs e)
        {
            // The record id is handed to Global_asax before the print is logged and the report
            // page is opened.
            Global_asax.AsignarImpresoTQ(VProtoQuimioid);
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
            // The report page receives the record id, the master flag and the patient id so it can
            // rebuild the same context.
            Response.Redirect("Reporte/ReportesTratQuimio.aspx?histoid=" + VProtoQuimioid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }
        /// <summary>
        /// Updating and inserting share one path, which overwrites e.NewValues with the values from
        /// the custom edit form.
        /// </summary>
        protected void GridMedicamentos_RowUpdating(object sender, ASPxDataUpdatingEventArgs e) {
            newValues = e.NewValues;
            PopulateNewValues();
        }
        protected void GridMedicamentos_RowInserting(object sender, ASPxDataInsertingEventArgs e) {
            newValues = e.NewValues;
            PopulateNewValues();
        }
        /// <summary>
        /// Visits every item of the edit-form template's layout named "FLTemplate".
        /// </summary>
        void PopulateNewValues() {
             ((ASPxFormLayout)GridMedicamentos.FindEditFormTemplateControl("FLTemplate")).ForEach(ProcessItem);
        }
        /// <summary>
        /// Only layout items that wrap an editor contribute; groups and other controls are skipped.
        /// The key is the item's FieldName, so each FieldName must match a data source parameter
        /// name.
        /// </summary>
        void ProcessItem(LayoutItemBase item) {
            LayoutItem layoutItem = item as LayoutItem;
            if (layoutItem != null) {
                ASPxEditBase editor = layoutItem.GetNestedControl() as ASPxEditBase;
                if (editor != null) {
                    newValues[layoutItem.FieldName] = editor.Value;
                }
            }
        }
        #region SqlDataSource
        protected void FBDataDetalle_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            // "N" binds a null parameter, which matches no detail rows; any other id is passed
            // through as text.
            if (VProtoQuimioid == "N")
                e.Command.Parameters["@protoquimio"].Value = null;
            else
                e.Command.Parameters["@protoquimio"].Value = VProtoQuimioid;
        }
        protected void FBDataDetalle_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            // Asignar valores a parametros
            e.Command.Parameters["@protoquimio"].Value = VProtoQuimioid;
        } 
        #endregion SqlDataSources
        protected void FBDataMedicamento_Cargar()
        {
            // Lists services with rip '6'. Concentration and commercial name prefer the material's
            // value, then the service's, then an empty string.
            FBDataMedicamento.SelectCommand = "SELECT distinct s.servicioid, s.codigo codigo,s.descripcion,s.viaadmon,s.unidad, IIF(COALESCE(M.CONCENTRACION,'')<>'',M.CONCENTRACION,IIF(COALESCE(S.CONCENTRACION,'')<>'',S.CONCENTRACION,'')) CONCENTRACION, IIF(COALESCE(M.NOMCOMERCIAL,'')<>'',M.NOMCOMERCIAL,IIF(COALESCE(S.NOMCOMERCIAL,'')<>'',S.NOMCOMERCIAL,'')) MEDICAMENTO FROM servicio s left join material m on (s.matid=m.matid) WHERE s.rip='6'";
        }
        protected void FBDataServiciosForMed_Cargar()
        {
            // Same rip '6' filter with only id, code and description.
            FBDataServiciosForMed.SelectCommand = "SELECT distinct servicioid, codigo codigo,descripcion FROM servicio  WHERE  rip='6'";
        }

        protected void BtnAgrServ_Click(object sender, EventArgs e)
        {
        }
        protected void BtnGuardarRec_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the integer's canonical text when valor parses as a long, otherwise the SQL
        /// literal NULL. For example, "042" gives "42", " 7 " gives "7", and "abc", null or a value
        /// beyond the long range gives "NULL".
        /// </summary>
        private static string SoloNumero(string valor)
        {
            long numero;
            if (long.TryParse(valor, out numero))
                return numero.ToString();
            return "NULL";
        }
    }
}
