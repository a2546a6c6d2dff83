/*
 * Code-behind for an ultrasound exam form that either creates a new exam or shows and edits an
 * existing one, depending on whether the examenid query value is "N". Page_PreInit checks the PS6
 * permission, picks the master page and copies query-string and session values into the page
 * fields. A new page instance serves each request, so those fields are rebuilt every time, and
 * every later handler relies on Page_PreInit having run. Page_Load sets up the buttons, title and
 * bound data on the first request, and on postbacks passes the patient and contract ids to the
 * master page. Instacia collects the on-screen values into an Ecografia object, which the save and
 * update handlers write before reloading the page through a script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using ClassLibraryZALTEMEX;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using DevExpress.Web;
using WebAppZALTEMEXSalud.Class_Libreria;
using SelveTo.App_Code;

namespace SelveTo.Historia
{
    public partial class WFExamenEcografia : System.Web.UI.Page
    {
        /// <summary>
        /// The patient id defaults to "1" unless a getid query value is present. When the master
        /// query value is present, the contract id becomes the contaid query value or the text
        /// "null".
        /// </summary>
        string vIdPaciente = "1", vContaid = "";
        /// <summary>
        /// These are filled in Page_PreInit only when the master query value is present. Otherwise
        /// they stay null, and because a null vexamenid differs from "N", Page_Load takes the
        /// existing-exam path.
        /// </summary>
        string vprofid, vexamenid, vtipoexamenId, vmaster;
        /// <summary>
        /// Set only on the first load of a new exam, to show the attention time.
        /// </summary>
        DateTime vfecha;        
       
    

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // When the PS6 permission check fails, the user is sent to the patient list.
            // Response.Redirect(string) ends the current request, so the setup below does not run.
            if (!TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString()))
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                   "", "<script type='text/javascript'> alert('" + "Acceso Denegado para el Usuario." + "') </script>", false);

                Response.Redirect("~/Pacientes.aspx");           

            }
            // The master query value picks the layout: "1" selects Editar.Master and any other
            // value selects MainSalud.Master. MasterPageFile can only be set during PreInit.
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
                vtipoexamenId = Request.QueryString["vtipoex"];
                vexamenid = Request.QueryString["examenid"];
                // Reads the logged-in user's default professional from a stored variable whose key
                // is GHPROFDEF plus the session UserId.
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // A missing or empty contaid becomes the literal text "null", which then reaches
                // both the master page and the saved record.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
                else
                    vContaid = "null";

            }

        }

        //--------------- Page_Load ------------

        protected void Page_Load(object sender, EventArgs e)
        {
            String vven = "";
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                // Sets the window title for exam types 3 to 8. Any other type leaves vven empty,
                // so the title ends after "Examen de ".
                if (vtipoexamenId == "3")
                {
                    vven = " Ecografía Pélvica Ginecológica Transabdominal";
                }
                if (vtipoexamenId == "4")
                {
                    vven = " Ecografía Pélvica Ginecológica Transvaginal";
                }
                if (vtipoexamenId == "5")
                {
                    vven = " Ecografía Pélvica Ginecológica Histeronosonagrafía";
                }
                if (vtipoexamenId == "6")
                {
                    vven = " Ecografía Obstétrica Transvaginal";
                }
                if (vtipoexamenId == "7")
                {
                    vven = " Ecografía Obstétrica Transabdominal";
                }
                if (vtipoexamenId == "8")
                {
                    vven = " Ecografía Obstétrica Transvaginal 11-14";
                }
                this.Page.Title = "VelvoLin - Examen de " + vven;

                TNSBD.validaingresoxruta(vIdPaciente, vtipoexamenId);
            }
            else
            {
                // On postbacks the master is cast to the type chosen in Page_PreInit (Editar when
                // master is "1", MainSalud otherwise) and given the patient and contract ids. The
                // cast must match the MasterPageFile that was set, or it throws
                // InvalidCastException.
                if (vmaster != "1")
                {
                    MainSalud vprincipal = (MainSalud)this.Master;
                    vprincipal.IDusuario = vIdPaciente;
                    vprincipal.Contratoid = vContaid;
                }
                else
                {
                    Editar vprincipal = (Editar)this.Master;
                    vprincipal.IDusuario = vIdPaciente;
                    vprincipal.Contratoid = vContaid;
                }

            }
            // Any examenid other than "N" loads an existing exam, offering print and update
            // instead of save.
            if (vexamenid != "N")
            {
                if (!IsPostBack)
                {
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;
                    BtnActualizar.Visible = true;
                    Ecografia vecografia = new Ecografia();                   
                    GVEcografia.DataSource = vecografia.ReadEcografia(vexamenid, vtipoexamenId);
                    GVEcografia.DataBind();
                    long vnumexamen;
                    // Only a numeric id goes into the queries. For example, "57" stays "57", while
                    // a non-numeric id becomes NULL, and EXAMENID=NULL matches no row.
                    String videxamen = long.TryParse(vexamenid, out vnumexamen) ? vnumexamen.ToString() : "NULL";
                    // Formats the exam date as dd/mm/yyyy followed by HORA. LPAD pads day 5 and
                    // month 3 to "05/03/".
                    String vfechaexamen = TNSBD.ZALTEMEX_QValor("SELECT LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    // A missing IMPRESO value counts as "N".
                    String vimpreso = TNSBD.ZALTEMEX_QValor("SELECT COALESCE(IMPRESO,'N') IMPRESO FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    // Overrides the earlier true: update stays visible only when
                    // Global_asax.ZALTEMEX_PermiteEditarExamen accepts this date and printed flag.
                    BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarExamen(vfechaexamen, vimpreso);
                }
            }
            else
            {
                if (!IsPostBack)
                {
                    BtnActualizar.Visible = false;
                    BtnImprimir.Visible = false;
                    BtnGuardar.Visible = true;
                    // For a new exam, shows the attention site, the current time in the full
                    // date/time pattern, and the default professional as code, name and surname.
                    vfecha = System.DateTime.Now;
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                    fecatencion.Text = vfecha.ToString("F");

                     vven = TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "CODIGO");
                    vven += " - " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "NOMBRE");
                    vven += " " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "APELLIDOS");
                    profesional.Text = vven;
                    Ecografia vecografia = new Ecografia();
                    vecografia.ReadNuevaEcografia(vIdPaciente);
                    GVEcografia.DataSource = vecografia.ReadNuevaEcografia(vIdPaciente);
                    GVEcografia.DataBind();
                }
            }
           
            // The upper-case heading is rebuilt on every request, postbacks included. Types
            // outside 3 to 8 leave just "EXAMEN DE ECOGRAFIA". BtnImprimir_Click reads this
            // heading for its log text.
            vven = "EXAMEN DE ECOGRAFIA";
            if (vtipoexamenId == "3")
                vven = vven + " PELVICA GINECOLOGICA TRANSABDOMINAL";
            if (vtipoexamenId == "4")
                vven = vven + " PELVICA GINECOLOGICA TRANSVAGINAL";
            if (vtipoexamenId == "5")
                vven = vven + " PELVICA GINECOLOGICA HISTERONOSONAGRAFIA";
            if (vtipoexamenId == "6")
                vven = vven + "  OBSTETRICA TRANSVAGINAL";
            if (vtipoexamenId == "7")
                vven = vven + " OBSTETRICA TRANSABDOMINAL";
            if (vtipoexamenId == "8")
                vven = vven + " OBSTETRICA TRANSVAGINAL 11-14";

            this.Titulo.Text = vven;

        }
        /// <summary>
        /// Builds the Ecografia used by both save and update, passing the same current time in two
        /// date positions.
        /// </summary>
        protected Ecografia Instacia()
        {
            DateTime vhoy = DateTime.Now;
            string vedad = "";
            // A null professional id or contract id is sent as the text NULL.
            if (vprofid == null)
            {
                vprofid = "NULL";
            }
            // An empty birth date becomes 01/01/0001 so Convert.ToDateTime always gets a parseable
            // value. Because day and month are both 01, the result does not depend on day/month
            // order.
            if (fecnaci.Text == "")
            {
                vedad = "01/01/0001";
            }
            else
            {
                vedad = fecnaci.Text;
            }
            if (vContaid == null)
                vContaid = "NULL";
            return new Ecografia(histoclinica.Text, this.vIdPaciente, vhoy, vhoy, edad.Text, this.vtipoexamenId, nombre.Text, sexo.Text, Convert.ToDateTime(vedad),
            identipo.Text, numerodoc.Text, entidad.Text, direccion.Text,
            telefono.Text, ocupacion.Text, vprofid, observaciones.Text, recomendaciones.Text, recomendaciones2.Text, recomendaciones3.Text, recomendaciones4.Text,vContaid,sedatencion.Text);         
        }

        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            var vecografia = Instacia();
            vecografia.InsertaEcografia();
            // After the insert, the outcome message is read from Session["ErrorTNSBD"] and escaped
            // for use inside a JavaScript string literal.
            string vmen = HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            // A non-null examenid on the object counts as a successful insert.
            if (vecografia.examenid != null)
            {
                var vruta = Request.Url.ToString();
                // Rewrites the current URL so the reload opens the saved exam. For example,
                // examenid=N becomes examenid=57 and campo=N becomes campo=A. The alert and the
                // redirect share one script, so the message shows before the page changes.
                vruta = vruta.Replace("campo=N", "campo=A");
                vruta = vruta.Replace("examenid=N", "examenid=" + vecografia.examenid);
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(vruta) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + ".') </script>", false);
            }

        }

       

        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            var vecografia = Instacia();
            // After the update, the same URL is reloaded so Page_Load reads the stored values
            // again.
            vecografia.ActualizarEcografia(this.vexamenid,this.vtipoexamenId);
            string vmen = HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            var vruta = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(vruta) + "'; </script>", false);
        }

        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            // Records the print through Global_asax.AsignarImpresoEC with 1, then logs it. The log
            // uses the heading set in Page_Load, which runs before click handlers.
            Global_asax.AsignarImpresoEC(vexamenid, 1);
            TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper()
                + " IDENTIFICACION =" + histoclinica.Text);
            // The report type comes from the exam's TIPOEXAMENID in the EXAMEN table, not from the
            // vtipoex query value.
            Response.Redirect("Reporte/ReportesExamenes.aspx?type="
                + TNSBD.ZALTEMEX_Lockup(vexamenid, "EXAMEN", "EXAMENID", "TIPOEXAMENID")
                + "&&id=" + vexamenid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);

        }


    }
}
