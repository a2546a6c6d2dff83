/*
 * Code-behind for a pathology exam form that creates a new exam or shows and edits an existing
 * one, depending on whether the examenid query value is "N". Page_PreInit checks the PS6
 * permission, chooses the master page and fills the page fields from the query string and session
 * on each request, since every request gets a new page instance. Page_Load points the two Firebird
 * data sources at the session connection. On the first load it then either binds a stored exam or
 * prepares a new one with a proposed consecutive number. Instacia turns the form into a Patologia
 * object, which the save and update handlers write before reloading the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using System.Web.Services;
using DevExpress.Web;
using DevExpress.Web.Data;
using System.Net.Mail;
using System.Data.SqlClient;
using ClassLibraryZALTEMEX;
using SelveTo.App_Code;

namespace SelveTo.Historia
{
    public partial class WFExamenPatologia : System.Web.UI.Page
    {
        /// <summary>
        /// The patient id defaults to "1". When the master query value is present, the contract id
        /// ends up as the contaid query value or the text "null".
        /// </summary>
        string vIdPaciente = "1", vContaid = "";
        /// <summary>
        /// Without a master query value these stay null. A null vexamenid is not "N", so Page_Load
        /// treats the page as an existing exam.
        /// </summary>
        string vprofid, vexamenid, vtipoexamenId, vmaster;
        DateTime vfecha;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // A failed PS6 check redirects to the patient list. Response.Redirect(string) ends the
            // request there.
            if (!TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString()))
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                   "", "<script type='text/javascript'> alert('" + "Acceso Denegado para el Usuario." + "') </script>", false);

                Response.Redirect("~/Pacientes.aspx");

            }
            // MasterPageFile can only be set in PreInit. "1" picks Editar.Master and any other
            // value picks MainSalud.Master.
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
                // Reads the default professional for the logged-in user from the variable keyed by
                // GHPROFDEF plus the session UserId.
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                      vContaid = Request.QueryString["contaid"];
                else
                    vContaid = "null";
            }

        }
    

        protected void Page_Load(object sender, EventArgs e)
        {
            String valor;
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Examen de Patología";
                TNSBD.validaingresoxruta(vIdPaciente, vtipoexamenId);
            }
            else
            {
                // On postbacks the master is cast to the type matching the MasterPageFile chosen
                // in Page_PreInit, then given the patient and contract ids.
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
            // Both data sources get the session connection string and the Firebird provider on
            // every request, postbacks included.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            if (vexamenid != "N")
            {
                if (!IsPostBack)
                {
                    // For an existing exam, the consecutive number is locked and print and update
                    // replace save.
                    consecutivo.ReadOnly = true;
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;
                    BtnActualizar.Visible = true;
                    Patologia vpatologia = new Patologia();
                    GVPatologia.DataSource = vpatologia.ReadPatologia(vexamenid, vtipoexamenId);
                    GVPatologia.DataBind();
                    long vnumexamen;
                    // Only a numeric id is used in the queries. "57" stays "57", while a
                    // non-numeric id becomes NULL and matches no row.
                    String videxamen = long.TryParse(vexamenid, out vnumexamen) ? vnumexamen.ToString() : "NULL";
                    // Formats the exam date as dd/mm/yyyy plus HORA. Day 5 and month 3 are padded
                    // to "05/03/".
                    String vfechaexamen = TNSBD.ZALTEMEX_QValor("SELECT LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    String vimpreso = TNSBD.ZALTEMEX_QValor("SELECT COALESCE(IMPRESO,'N') IMPRESO FROM EXAMEN WHERE EXAMENID=" + videxamen);
                    // Replaces the earlier true: update is offered only if
                    // Global_asax.ZALTEMEX_PermiteEditarExamen accepts this date and printed flag,
                    // where a missing flag counts as "N".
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
                    valor = Session["NomPuestoAtencion"].ToString();
                    vfecha = System.DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    sedatencion.Text = valor;

                     valor = TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "CODIGO");
                    valor += " - " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "NOMBRE");
                    valor += " " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "APELLIDOS");
                    profesional.Text = valor;

                    // An empty GCONSECEXPAT variable is first seeded with "00000" and read again.
                    // ZALTEMEX_Consec then turns it into the proposed number, which stays editable
                    // for a new exam.
                    valor = TNSBD.ZALTEMEX_LeeVar("GCONSECEXPAT");
                    if (valor == "")
                    {
                        TNSBD.ZALTEMEX_GrabaVar("GCONSECEXPAT", "00000");
                        valor = TNSBD.ZALTEMEX_LeeVar("GCONSECEXPAT");
                    }
                    valor = TNSBD.ZALTEMEX_Consec(valor);
                   consecutivo.Text = valor;

                    Patologia vpatologia = new Patologia();
                    vpatologia.ReadNuevaPatologia(vIdPaciente);
                    GVPatologia.DataSource = vpatologia.ReadNuevaPatologia(vIdPaciente);
                    GVPatologia.DataBind();
                }
            }
        }
        /// <summary>
        /// Builds the Patologia used by both save and update, passing the same current time in two
        /// date positions.
        /// </summary>
        protected Patologia Instacia()
        {
            DateTime vhoy = DateTime.Now;
            string vremite = "",

             vedad = "", venvia = "";
            if (vprofid == null)
            {
                vprofid = "NULL";
            }
            // An unselected remite or envia lookup (Value null) is sent as the text NULL;
            // otherwise its value is sent as a string.
            if (remite.Value == null)
            {
                vremite = "NULL";
            }
            else
            {
                vremite = remite.Value.ToString();
            }
            // An empty birth date becomes 01/01/0001 so Convert.ToDateTime always succeeds,
            // whatever the day/month order.
            if (fecnaci.Text == "")
            {
                vedad = "01/01/0001";
            }
            else
            {
                vedad = fecnaci.Text;
            }
            if (envia.Value == null)
            {
                venvia = "NULL";
            }
            else
            {
                venvia = envia.Value.ToString();
            }

            if (vContaid == null)
                vContaid = "NULL";
            return new Patologia(consecutivo.Text, this.vIdPaciente, vhoy, vhoy, edad.Text, this.vtipoexamenId, nombre.Text, sexo.Text, Convert.ToDateTime(vedad),
            ciudadnac.Text, identipo.Text, numerodoc.Text, entidad.Text, direccion.Text,
            telefono.Text, ocupacion.Text, vprofid, vremite, procedencia.Text, venvia, sitmuestra.Text,
            matenviado.Text, evoenferm.Text, diagclinico.Text, exameneslab.Text, tratant.Text, observaciones.Text,vContaid,sedatencion.Text);

        }
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            var vpatologia = Instacia();
            vpatologia.InsertaPatologia();
            // The outcome message is read from Session["ErrorTNSBD"] after the insert and escaped
            // for a JavaScript string literal.
            string vmen = HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            // A non-null examenid on the object counts as a successful insert.
            if (vpatologia.examenid != null)
            {
                // The alert and the redirect use different script keys ("" and "redir") because
                // ScriptManager registers only the first script for a given type and key. The
                // redirect swaps examenid=N for the new id (for example examenid=57) and campo=N
                // for campo=A.
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + "') </script>", false);
                var vruta = Request.Url.ToString();
                vruta = vruta.Replace("campo=N", "campo=A");
                vruta = vruta.Replace("examenid=N", "examenid=" + vpatologia.examenid);
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(vruta) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + "') </script>", false);
            }


        }

        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            var vpatologia = Instacia();
            // After the update, the alert and a reload of the same URL are registered under
            // separate keys so both run.
            vpatologia.ActualizarPatologia(this.vexamenid, this.vtipoexamenId);
            string vmen = HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString());
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page),
                    "", "<script type='text/javascript'> alert('" + vmen + "') </script>", false);
            var vruta = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(vruta) + "'; </script>", false);


        }

        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpresoEC(vexamenid, 1);
            // The log text joins the heading, the consecutive number and the patient name, and
            // uses numerodoc as the identification.
            TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + "N°. "+this.consecutivo.Text.ToUpper()+" DEL PACIENTE: " + nombre.Text.ToUpper()
                +" IDENTIFICACION ="+this.numerodoc.Text);
            // The report type is fixed at 2. The exam id, master value and patient id are passed
            // along in the query string.
            Response.Redirect("Reporte/ReportesExamenes.aspx?type=2&&id=" + vexamenid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);

        }





    }
}
