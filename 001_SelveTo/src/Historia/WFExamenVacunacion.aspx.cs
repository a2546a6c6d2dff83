/*
 * Runs the vaccination exam form: Page_PreInit checks the PS6 permission, picks the master page
 * and reads the patient, exam, exam type and contract ids from the query string on every request.
 * Page_Load then either loads a stored exam into GVVacunacion and decides whether editing is still
 * allowed, or prepares a blank exam with the current time, professional and default texts.
 * Instacia turns the form controls into a Vacunacion object, which the save and update handlers
 * write through that class before reloading the page. The print handler marks the exam printed,
 * logs it and redirects to the report page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFExamenVacunacion : System.Web.UI.Page
    {
        /// <summary>
        /// Stays "1" unless the query string has getid; like the other ids it is refilled in
        /// Page_PreInit on each request, because the page object is rebuilt every time.
        /// </summary>
        private string vIdPaciente = "1";
        /// <summary>
        /// Holds the literal text "null" when contaid is missing or empty, so later code can pass
        /// it on as text.
        /// </summary>
        private string vContaid = "";
        private string vprofid;
        private string vexamenid;
        private string vtipoexamenId;
        private string vmaster;       
        /// <summary>
        /// Set only on the first load of a new exam; on postbacks it keeps the default DateTime.
        /// </summary>
        private DateTime vfecha;

        /// <summary>
        /// The master page can only be changed in PreInit or earlier, so the id parsing that picks
        /// it lives here.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            
            //CAMBIA EL TEMA
            TNSBD.ZALTEMEX_FijarTema();
            // On denied permission, the user is redirected to the patients page.
            if (!TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString()))
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Acceso Denegado para el Usuario.') </script>", false);
                Response.Redirect("~/Pacientes.aspx");
            }

            if (Request.QueryString["master"] != null)
            {
                vmaster = (Request.QueryString["master"]);
                // "1" selects Editar.Master and any other value MainSalud.Master; Page_Load casts
                // Master to the matching type, so both checks must stay in step.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                vtipoexamenId = (Request.QueryString["vtipoex"]);
                vexamenid = (Request.QueryString["examenid"]);
                // The default professional id is read from a stored variable named "GHPROFDEF"
                // plus the session user id.
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = (Request.QueryString["getid"]);
                }

                // An empty contaid is handled the same as a missing one.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = (Request.QueryString["contaid"]);
                }
                else
                {
                    vContaid = "null";
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            String vPuestoAtencion = "";

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();                
                this.Page.Title = "Portal ZALTEMEX - Examen de Vacunación";
                //inhabilitar paciente menores de edad                
                TNSBD.validaingresoxruta(vIdPaciente, vtipoexamenId);

            }
            else
            {
                // On postbacks the patient and contract ids are pushed into the master page, cast
                // to the type chosen in PreInit.
                if (vmaster != "1")
                {
                    MainSalud mm = (MainSalud)Master;
                    mm.IDusuario = vIdPaciente;
                    mm.Contratoid = vContaid;
                }
                else
                {
                    Editar mm = (Editar)Master;
                    mm.IDusuario = vIdPaciente;
                    mm.Contratoid = vContaid;
                }
            }

            // The data source gets its connection from the session on every request, postbacks
            // included.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // The value "N" marks a new exam; any other value is treated as the id of a stored
            // exam.
            if (vexamenid != "N")
            {
                if (!IsPostBack)
                {
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;                    
                    BtnActualizar.Visible = true;
                    //Llama la clase y ejecuta el metodo pasandole 2 parametros                
                    Vacunacion vacunacion = new Vacunacion();                
                    GVVacunacion.DataSource = vacunacion.ReadVacunacion(vexamenid, vtipoexamenId);
                    GVVacunacion.DataBind();

                    long videxamen;
                    // If the id is not numeric, TryParse leaves 0, so both queries below look up
                    // EXAMENID=0.
                    long.TryParse(vexamenid, out videxamen);
                    // Builds the date as day/month/year plus HORA, padding day and month to two
                    // digits, e.g. day 5 becomes "05".
                    String vfechax = TNSBD.ZALTEMEX_QValor("SELECT LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    // A null IMPRESO counts as 'N'.
                    String impreso = TNSBD.ZALTEMEX_QValor("SELECT COALESCE(IMPRESO,'N') IMPRESO FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    // Update stays visible only if the exam date and printed flag still allow
                    // editing, which can override the true set above.
                    BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarExamen(vfechax, impreso);

                }
            }
            else
            {
                //CAPTURA DE VARIABLE DE SESION
                if (!IsPostBack)
                {
                    BtnActualizar.Visible = false;
                    BtnImprimir.Visible = false;
                    BtnGuardar.Visible = true;

                    // ToString("F") below shows the full date and time in the current culture.
                    vfecha = System.DateTime.Now;
                    vPuestoAtencion = Session["NomPuestoAtencion"].ToString();

                    fecatencion.Text = vfecha.ToString("F");
                    // Three lookups on PROFESIONAL by PROFID build the text "CODIGO - NOMBRE
                    // APELLIDOS".
                    string res1 = TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "CODIGO");
                    res1 = res1 + " - " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "NOMBRE");
                    res1 = res1 + " " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "APELLIDOS");
                    profesional.Text = res1;
                    sedatencion.Text = vPuestoAtencion;


                    //Llama la clase y ejecuta el metodo pasandole 1 parametro
                    Vacunacion vacunacion = new Vacunacion();
                    vacunacion.ReadNuevaVacunacion(vIdPaciente);
                    GVVacunacion.DataSource = vacunacion.ReadNuevaVacunacion(vIdPaciente);
                    // Default texts are written only when the page is not a postback, so they do
                    // not overwrite what the user typed.
                    observaciones.Text = "N° DE CARNET DE VACUNACION: " + "\nFECHA DE PROXIMA VACUNA: " + "\nSE DEJA EN OBSERVACION POR 10 MINUTOS ";
                    recomendaciones.Text = "SI PRESENTA DOLOR  TOMAR ACETAMINOFEN " +
                                            "\nNO REALIZAR MASAJES EN ZONA DE APLICACION " +
                                            "\nNO APLICAR PAÑOS DE AGUA TIBIA " +
                                            "\nSE INFORMA LOS EFECTOS ADVERSOS QUE PUEDE OCACIONAR LA VACUNA " +
                                            "\nSE INFORMA QUE EN EL TRANSCURSO DE LA APLICACION DE LA VACUNA NO PUEDE QUEDAR EN ESTADO DE EMBARAZO";//No permitir embarazadas
                    GVVacunacion.DataBind();
                }
            }
            
        }


        //Metodo para retornar los valores a la clase y dejar disponibles los objetos para utilizarlos
        protected Vacunacion Instacia()
        {
            // The same timestamp is passed for both date arguments of the constructor.
            DateTime hoy = DateTime.Now;

            // A missing professional id is sent as the text "NULL".
            if (vprofid == null)
                vprofid = "NULL";

            String vdfecnaci;
            // An empty birth date becomes "01/01/0001", which Convert.ToDateTime reads as January
            // 1 of year 1 whether the culture puts day or month first.
            if (fecnaci.Text == "")
                vdfecnaci = "01/01/0001";
            else
                vdfecnaci = fecnaci.Text;

            String vprofadic;
            // With no row picked in the lookup, the additional professional is sent as "NULL".
            if (profadic.Value == null)
                vprofadic = "NULL";
            else
                vprofadic = profadic.Value.ToString();

            // PreInit already sets "null" when contaid is absent, so this only applies when the
            // master parameter was missing.
            if (vContaid == null)
                vContaid = "NULL";


            // Arguments are positional and must stay in the order of the Vacunacion constructor.
            return new Vacunacion(
                    histoclinica.Text,
                    vIdPaciente,
                    hoy,
                    hoy,
                    edad.Text,
                    vtipoexamenId,
                    nombre.Text,
                    sexo.Text,
                    Convert.ToDateTime(vdfecnaci),
                    identipo.Text,
                    numerodoc.Text,
                    entidad.Text,
                    direccion.Text,
                    telefono.Text,
                    ocupacion.Text,
                    vprofid,
                    vprofadic,
                    biologico.Text,
                    dosis.Text,
                    dosificacion.Text,
                    presentacion.Text,
                    viadmon.Text,
                    lote.Text,
                    fecvencim.Date,
                    observaciones.Text,
                    recomendaciones.Text,
                    vContaid,
                    sedatencion.Text
                    );
        }


        //este metodo funciona para guardar el registro cuando se da click sobre el boton guardar        
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {      
            
            Vacunacion vacunacion = Instacia();
            // After the insert, the result message is read from the ErrorTNSBD session value.
            vacunacion.InsertaVacunacion();

            String val = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();            

            // A non-null examenid means the insert returned an id; the URL is then rewritten, e.g.
            // "examenid=N&campo=N" becomes "examenid=57&campo=A", so the reload opens the saved
            // exam.
            if (vacunacion.examenid != null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + val + ".') </script>", false);
                String vurl = Request.Url.ToString();
                vurl = vurl.Replace("campo=N", "campo=A");
                vurl = vurl.Replace("examenid=N", "examenid=" + vacunacion.examenid);
                // The redirect uses its own key "redir", so it registers next to the alert, which
                // uses the empty key.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(vurl) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + val + ".') </script>", false);
            }
        }


        //este metodo funciona para actualizar el registro cuando se da click sobre el boton actualizar
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            
            Vacunacion vacunacion = Instacia();
            // Updates the exam named by the query string ids, not the values shown in the form.
            vacunacion.ActualizarVacunacion(vexamenid, vtipoexamenId);

            String val = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + val + ".') </script>", false);
            String vurl = Request.Url.ToString();            
            // Reloading the same URL makes Page_Load read the stored values again and recheck
            // whether Update may stay visible.
            ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(vurl) + "'; </script>", false);
        }

        protected void BtnImprimir_Click(object sender, EventArgs e)
        {            
            // Sets the printed flag to 1, which the check in Page_Load uses when it decides
            // whether Update is shown.
            Global_asax.AsignarImpresoEC(vexamenid, 1);            
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);
            // The report gets the exam id, master choice and patient id, joined with "&&"
            // separators.
            Response.Redirect("Reporte/ReportesExamenes.aspx?type=1&&id=" + vexamenid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);

        }
    }
}
