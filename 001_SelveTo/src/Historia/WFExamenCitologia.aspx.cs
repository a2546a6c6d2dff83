/*
 * Creates, edits, prints and finalizes a cytology exam record. Page_PreInit applies the theme and
 * requires permission PS6. When a master parameter is present, it picks the master page and reads
 * the exam id, the default professional, and the patient and contract ids. On first load,
 * Page_Load either binds a stored exam into GVCitologia and sets buttons by its ESTADO value and
 * PS5 permission, or prepares a new exam with a generated consecutive number. Each button handler
 * builds a Citologia from the form through Instacia, calls one Citologia operation, alerts the
 * message left in Session["ErrorTNSBD"] and reloads the page by script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using FirebirdSql.Data.FirebirdClient;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Hosting;
using System.Security.Cryptography;
using System.Windows.Forms;

using ClassLibraryZALTEMEX;
namespace SelveTo.Historia
{
    public partial class WFExamenCitologia : System.Web.UI.Page
    {
        private string vIdPaciente = "1";
        private string vprofid = "";
        private string vsedatencion = "";
        /// <summary>
        /// Result flags start as "N" on every request because the page object is rebuilt each time.
        /// ActualizarResultados only ever turns them to "S", except vCambioRad, which it also sets
        /// back to "N".
        /// </summary>
        private string vTricho = "N";
        private string vHongos = "N";
        private string vCambioFlora = "N";
        private string vConsis = "N";
        private string vEfec = "N";
        private string vOtros = "N";
        private string vCambioInf = "N";
        private string vCambioRad = "N";
        private string vCambioCelu = "N";
        private string vCelGlan = "N";
        private string vAtro = "N";
        private string vCeluEnd = "N";
        /// <summary>
        /// Free-text result fields. ActualizarResultados fills each one with either a quoted
        /// literal whose single quotes are doubled, or the bare word NULL.
        /// </summary>
        private string votroscatgen = "";
        private string votrosmicro = "";
        private string votroshall1 = "";
        private string vEstado = "";
        private string vExamenId;
        private string vmaster;
        private string vlactobacilus = "N";
        private string vnoflora = "N";
        private string vContaid;
        private DateTime vfecha;
        
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            // Permission PS6 gates the whole page; without it, the user is redirected to
            // Pacientes.aspx.
            if (!TNSBD.ZALTEMEX_permisos("PS6",Session["TNSBD_Conexion"].ToString()))
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Acceso Denegado para el Usuario.') </script>", false);
                Response.Redirect("~/Pacientes.aspx");
            }

            if (Request.QueryString["master"] != null)
            {
                this.vmaster = Request.QueryString["master"];
                if (this.vmaster == "1")
                {
                    // MasterPageFile can only be assigned in PreInit. A value of "1" selects
                    // Editar.Master and any other value MainSalud.Master; Page_Load later casts
                    // Master to the matching type.
                    MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    MasterPageFile = "~/MainSalud.Master";
                }


                // An examenid of "N" means a new exam. Page_Load treats any other value as an
                // existing EXAMENCITOID.
                this.vExamenId = Request.QueryString["examenid"];               
                // The default professional is stored per user, under the key GHPROFDEF followed by
                // the session UserId.
                this.vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"] + "");
                if (Request.QueryString["getid"] != null) { this.vIdPaciente = Request.QueryString["getid"]; }
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    this.vContaid = Request.QueryString["contaid"];
                }
                else
                {
                    // When the contract id is missing or empty, the text "NULL" is passed on, not
                    // a null reference.
                    this.vContaid = "null";
                }

            }
 
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Connection strings are set on every request, before the IsPostBack check, so the
            // Firebird data sources also work during postbacks.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Examen de Citología";
                // Existing exam: print and update are shown and save is hidden; the remaining
                // buttons depend on the stored state.
                if (this.vExamenId != "N")
                {
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;
                    BtnActualizar.Visible = true;
                    BtnCambio.Visible = false;
                    BtnFinalizar.Visible = false;
                    consecutivo.ReadOnly = true;

                    Citologia Citologia = new Citologia();
                    GVCitologia.DataSource = Citologia.ReadCitologia(this.vExamenId);

                    this.vEstado = TNSBD.ZALTEMEX_Lockup(this.vExamenId, "EXAMENCITO", "EXAMENCITOID", "ESTADO");

                    // State empty or "1": the result and professional groups stay hidden, update
                    // remains visible, and only PS5 holders get the change-state button.
                    if (this.vEstado == "" || this.vEstado == "1")
                    {
                        if (TNSBD.ZALTEMEX_permisos("PS5", Session["TNSBD_Conexion"].ToString()))
                        {
                            BtnCambio.Visible = true;
                        }
                        GVCitologia.FindItemOrGroupByName("ResultadoCitologia").Visible = false;
                        GVCitologia.FindItemOrGroupByName("profesionales").Visible = false;
                    }

                    // State "2": with PS5 the user can update results and finalize; without it,
                    // the update button is hidden.
                    if (this.vEstado == "2")
                    {
                        if (TNSBD.ZALTEMEX_permisos("PS5", Session["TNSBD_Conexion"].ToString()))
                        {
                            BtnActualizar.Visible = true;
                            BtnFinalizar.Visible = true;
                        }
                        else
                        {
                            BtnActualizar.Visible = false;
                        }
                    }

                    // State "3" leaves only the print button visible.
                    if (this.vEstado == "3")
                    {
                        BtnActualizar.Visible = false;
                    }

                    GVCitologia.DataBind();
                    // Both first-load branches return early, so the master-page assignment at the
                    // end of Page_Load runs only on postbacks.
                    return;
                }
                else
                {
                    BtnActualizar.Visible = false;
                    BtnImprimir.Visible = false;
                    BtnGuardar.Visible = true;
                    BtnCambio.Visible = false;
                    BtnFinalizar.Visible = false;
                    // consecutivo is read-only in both branches; its text comes only from the
                    // generated number.
                    consecutivo.ReadOnly = true;
                    GVCitologia.FindItemOrGroupByName("ResultadoCitologia").Visible = false;
                    GVCitologia.FindItemOrGroupByName("profesionales").Visible = false;

                    this.vsedatencion = Session["NomPuestoAtencion"].ToString();
                    vfecha = DateTime.Now;
                    this.fecatencion.Text = vfecha.ToString("F");

                    string x = TNSBD.ZALTEMEX_Lockup(this.vprofid, "PROFESIONAL", "PROFID", "CODIGO");
                    x = x + " - " + TNSBD.ZALTEMEX_Lockup(this.vprofid, "PROFESIONAL", "PROFID", "NOMBRE");
                    x = x + " " + TNSBD.ZALTEMEX_Lockup(this.vprofid, "PROFESIONAL", "PROFID", "APELLIDOS");
                    this.profesional.Text = x;
                    this.sedatencion.Text = this.vsedatencion;

                    // The consecutive number uses characters 2-3 of the session year value (for
                    // example, "wxyz" gives "yz"). Each year therefore has its own counter
                    // variable, GCONSECEXCITyz.
                    String consec = Session["AnoEmpresa"].ToString();
                    consec = consec.Substring(2, 2);
                    x = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCIT" + consec);

                    // The first use in a year seeds the counter with "00000-yz" and then reads it
                    // back.
                    if (x == "")
                    {
                        TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCIT" + consec, "00000-" + consec);
                        x = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCIT" + consec);
                    }

                    // Dropping the last three characters removes the "-yz" suffix, so "00000-yz"
                    // becomes "00000". The rest goes through TNSBD.ZALTEMEX_Consec and gets the
                    // suffix back.
                    x = x.Substring(0, x.Length - 3);
                    x = TNSBD.ZALTEMEX_Consec(x) + "-" + consec;
                    this.consecutivo.Text = x;                  

                    vfecha = DateTime.Today;
                    Citologia citologia = new Citologia();
                    citologia.ReadNuevaCitologia(this.vIdPaciente);
                    GVCitologia.DataSource = citologia.ReadNuevaCitologia(this.vIdPaciente);
                    GVCitologia.DataBind();

                    consecutivo.Text = x;
                    return;
                }
            }
        
            // A vmaster of "1" pairs with Editar.Master as chosen in PreInit. The cast must match
            // that choice, or it throws InvalidCastException.
            if (this.vmaster != "1")
            {
                MainSalud Main = (MainSalud)Master;

                Main.IDusuario = this.vIdPaciente;
                Main.Contratoid = this.vContaid;
            }
            else
            {
                Editar Editar = (Editar)Master;

                Editar.IDusuario = this.vIdPaciente;
                Editar.Contratoid = this.vContaid;
            }
        }

        /// <summary>
        /// Builds a Citologia from the current form without saving it; every button handler except
        /// print calls this first. Checkboxes become "S" or "N", unset combos become "", and a
        /// missing professional or contract id becomes the text "NULL". The local vfecha hides the
        /// field of the same name, so both date arguments get the moment of this call.
        /// </summary>
        protected Citologia Instacia()
        {
            DateTime vfecha = DateTime.Now;
            String vcautcuellouterino="N";
            String vconicuellouterino="N";
            String vhisterectomia="N";
            String vradioteruterina="N";
            String vfecnaci = "";

            if (this.vprofid == null)
            {
                this.vprofid = "NULL";
            }
            if (this.Chkcautcuellouterino.Checked == true)
            { vcautcuellouterino = "S"; };
            if (this.Chkconicuellouterino.Checked == true)
            { vconicuellouterino = "S"; };
            if (this.Chkhisterectomia.Checked == true)
            { vhisterectomia = "S"; };
            if (this.Chkradioteruterina.Checked == true)
            { vradioteruterina = "S"; };

            // An empty birth date becomes "01/01/0001", which Convert.ToDateTime parses to
            // DateTime.MinValue whatever the culture's day-month order.
            if (this.fecnaci.Text == "")
            {
                vfecnaci = "01/01/0001";
            }
            else
            {
                vfecnaci = this.fecnaci.Text;
            }
                     

                if (this.vContaid == null)
                {
                    this.vContaid = "NULL";
                }

                String vembara = (this.cmbembarazada.Value != null ? this.cmbembarazada.Value.ToString() : "");
                String vcitoprev = (this.cmbcitologiasprevias.Value != null ? this.cmbcitologiasprevias.Value.ToString() : "");
                String vresulcito = (this.resultcitologia.Value != null ? this.resultcitologia.Value.ToString() : "");
                

                // Arguments are positional and must stay in the order of the Citologia
                // constructor; adding a field means changing both.
                return (new Citologia(this.medicoordeno.Text,
                                      this.entidadordeno.Text,
                                      this.consecutivo.Text,
                                      this.vIdPaciente,
                                      vfecha,
                                      vfecha,
                                      this.edad.Text,
                                      this.vprofid,
                                      this.vContaid,
                                      this.nombre.Text,
                                      this.genero.Text,
                                      Convert.ToDateTime(vfecnaci),
                                      this.identipo.Text,
                                      this.numerodoc.Text,
                                      this.entidad.Text,
                                      this.sedatencion.Text,
                                      this.direccion.Text,
                                      this.telefono.Text,
                                      this.fecultimamestruacion.Date,
                                      this.cantgestacion.Text,
                                      this.cantpartos.Text,
                                      this.cantcesareas.Text,
                                      this.cantabortos.Text,
                                      this.edadprimerarelasex.Text,
                                      this.metodoplanif.Text,
                                      this.mesesplanif.Text,
                                      this.anosplanif.Text,
                                      vembara,
                                      vcitoprev,
                                      this.fecultimacitologia.Date,
                                      vresulcito,
                                      this.antanormalidad.Text,
                                      vcautcuellouterino,
                                      this.feccautcuellouter.Date,
                                      vconicuellouterino,
                                      this.fecconicuellouter.Date,
                                      vhisterectomia,
                                      this.fechisterectomia.Date,
                                      vradioteruterina,
                                      this.fecradiouterina.Date,
                                      this.aspccuelloute.Text,
                                      this.nombrestomocit.Text,
                                      this.apellidostomocit.Text,
                                      this.nomcargo.Text,
                                      this.fectomacitologia.Date));
        }


        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            String url;
            Citologia citologia = this.Instacia();
            citologia.InsertaCitologia();
            String mensaje = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();

            // A non-null examenid after the insert means a row was created. The URL is rewritten
            // from examenid=N to the new id, and campo=N to campo=A, so the reload goes through
            // Page_Load's existing-exam branch.
            if (citologia.examenid != null) //Haga Actualizacion
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + mensaje + ".') </script>", false);

                url = Request.Url.ToString();
                url = url.Replace("campo=N", "campo=A");
                url = url.Replace("examenid=N", "examenid=" + citologia.examenid);
                // A distinct key "redir" is needed here: RegisterStartupScript ignores a second
                // script with the same type and key, so reusing "" would drop the redirect.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + mensaje + ".') </script>", false);
            }
        }
        /// <summary>
        /// Updates an existing exam, and its results as well when the exam is at state "2" and the
        /// user has PS5. Then it alerts Session["ErrorTNSBD"] and reloads the same URL.
        /// </summary>
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            String url;
            String mensaje;
           

            String vmedicoadicid = "";
            String vprofadicid = "";

            // A missing state counts as "1", so results are written only for an exam already
            // stored in state "2".
            String vestado = TNSBD.ZALTEMEX_Lockup(this.vExamenId, "EXAMENCITO", "EXAMENCITOID", "ESTADO");
            if (vestado == "" || vestado == null) { vestado = "1"; }

            Citologia citologia = this.Instacia();
            // Base data are updated whatever the state.
            citologia.ActualizarCitologia(this.vExamenId);
            if (vestado == "2" && TNSBD.ZALTEMEX_permisos("PS5", Session["TNSBD_Conexion"].ToString()))
            {              
                // An unselected citologo or patologo combo becomes the text "NULL".
                if (this.citologo.Value == null) { vprofadicid = "NULL"; } else { vprofadicid = this.citologo.Value.ToString(); }
                if (this.patologo.Value == null) { vmedicoadicid = "NULL"; } else { vmedicoadicid = this.patologo.Value.ToString(); }
                // Unselected combos are set to "NA" so the ToString calls below, and the one in
                // ActualizarResultados, have a value.
                if (this.cmbcalidadmuestra.Value == null) { this.cmbcalidadmuestra.Value = "NA"; }
                if (this.cmbcategorizaciongen.Value == null) { this.cmbcategorizaciongen.Value = "NA"; }
                if (this.cmbanorescamosas.Value == null) { this.cmbanorescamosas.Value = "NA"; }
                if (this.cmbanorglandulares.Value == null) { this.cmbanorglandulares.Value = "NA"; }

                // This must run before the call below, which reads the fields it fills.
                ActualizarResultados();
                citologia.ActualizarResultadosCitologia(this.vExamenId,
                    this.cmbcalidadmuestra.Value.ToString(), this.cmbcategorizaciongen.Value.ToString(),
                    votroscatgen, vTricho, vHongos, vCambioFlora, vConsis, vEfec, vlactobacilus, vnoflora,
                    vOtros, votrosmicro, vCambioInf, votroshall1, vCambioRad, vCambioCelu, vCelGlan, vAtro,
                    vCeluEnd, this.cmbanorescamosas.Value.ToString(), this.cmbanorglandulares.Value.ToString(),
                    this.observaciones.Text, vprofadicid, vmedicoadicid, fecsalida.Date);
            }

            mensaje = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + mensaje + "') </script>", false);

            url = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
        }
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {          
            // Calls Global_asax.AsignarImpresoEC with 2 and writes an IMP log entry, then
            // redirects to report type 9 with the exam, master and patient ids.
            Global_asax.AsignarImpresoEC(this.vExamenId, 2);
            TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + "N°. " + this.consecutivo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);

            Response.Redirect("Reporte/ReportesExamenes.aspx?type=9&&id=" + this.vExamenId + "&&master=" + this.vmaster + "&&getid=" + this.vIdPaciente);
        }

        /// <summary>
        /// Builds the form's Citologia only to call CambiarEstCitologia on the stored exam id. It
        /// then alerts and reloads, so Page_Load redraws the buttons from the stored state.
        /// </summary>
        protected void BtnCambiar_Estado(object sender, EventArgs e)
        {
            Citologia citologia = this.Instacia();
            citologia.CambiarEstCitologia(this.vExamenId);
            
            String url;
            String mensaje = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + mensaje + "') </script>", false);

            url = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
        }

        protected void BtnFinalizar_Cit(object sender, EventArgs e)
        {
            // These checks read PROFADICID and FECSALIDA from the stored row, not the form.
            // Results must therefore be saved with the update button before finalizing.
            if (TNSBD.ZALTEMEX_Lockup(this.vExamenId, "EXAMENCITO", "EXAMENCITOID", "PROFADICID") == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Asignar un Citologo.') </script>", false);
            }
            else if (TNSBD.ZALTEMEX_Lockup(this.vExamenId, "EXAMENCITO", "EXAMENCITOID", "FECSALIDA") == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Asignar una Fecha de Salida para Finalizar el Proceso.') </script>", false);
            }
            else
            {
                Citologia citologia = this.Instacia();
                // When both checks pass, the state change and GeneraraRes4505 both run for the
                // same exam id before the reload.
                citologia.CambiarEstCitologia(this.vExamenId);
                citologia.GeneraraRes4505(this.vExamenId);

                String url;
                String mensaje = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + mensaje + ".') </script>", false);

                url = Request.Url.ToString();
                ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href = '" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
            }
        }

        /// <summary>
        /// Copies the result checkboxes and texts into fields for ActualizarResultadosCitologia.
        /// Texts become quoted literals, so "a'b" turns into "'a''b'", and a text that does not
        /// apply becomes NULL. It needs cmbcategorizaciongen.Value to be non-null, which
        /// BtnActualizar ensures beforehand.
        /// </summary>
        private Boolean ActualizarResultados()
        {
            // Only the OT category keeps its free text; any other category stores NULL.
            if (this.cmbcategorizaciongen.Value.ToString() != "OT")
            {
                votroscatgen = "NULL";
            }
            else
            {
                votroscatgen = "'" + (this.otroscategogen.Text ?? "").Replace("'", "''") + "'";
            }
            if (this.chktrichomona.Checked == true)
            {
                vTricho = "S";
            }
            if (this.chkhongos.Checked == true)
            {
                vHongos = "S";
            }
            if (this.chkcambioflora.Checked == true)
            {
                vCambioFlora = "S";
            }
            if (this.chkconsitentge.Checked == true)
            {
                vConsis = "S";
            }
            if (this.chkefectoscitopaticos.Checked == true)
            {
                vEfec = "S";
            }
            if (this.chklactobacilussp.Checked == true)
            {
                vlactobacilus = "S";
            }
            if (this.chknoflorapatogena.Checked == true)
            {
                vnoflora = "S";
            }
            // Other microorganisms carry both a flag and a text; the text is NULL when the box is
            // unchecked.
            if (this.chkotrosmicro.Checked == true)
            {
                vOtros = "S";
                votrosmicro = "'" + (this.otrosmicro.Text ?? "").Replace("'", "''") + "'";
            }
            else
            {
                votrosmicro = "NULL";
            }
            if (this.chkcambiosinflamacion.Checked == true)
            {
                vCambioInf = "S";
                votroshall1 = "'" + (this.otroscambinflama.Text ?? "").Replace("'", "''") + "'";
            }
            else
            {
                votroshall1 = "NULL";
            }
            if (this.chkcambiosradiacion.Checked == true)
            {
                vCambioRad = "S";
            }
            else
            {
                vCambioRad = "N";
            }
            if (this.chkcambioscelulares.Checked == true)
            {
                vCambioCelu = "S";
            }
            if (this.chkcelulasglanduales.Checked == true)
            {
                vCelGlan = "S";
            }
            if (this.chkatrofia.Checked == true)
            {
                vAtro = "S";
            }
            if (this.chkcelulasendometriales.Checked == true)
            {
                vCeluEnd = "S";
            }
            return true;
        }
    }
}
