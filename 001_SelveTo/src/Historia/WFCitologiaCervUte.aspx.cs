/*
 * Runs the web page for creating and editing a cervical-uterine cytology record, whose form moves
 * through numbered stages kept in the ESTADOCITOLOGIA field. Page_PreInit reads the query string
 * into the page's fields and picks the master page. Page_Load then either loads an existing record
 * and shows only the form groups and buttons for its stage, or prepares a blank form when histoid
 * is "N". The button handlers build a CitologiaCervUte from the form with Instacia and call its
 * insert, update, stage-change or finish methods. Each handler then shows the text in
 * Session["ErrorTNSBD"] in a browser alert and reloads the page.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

using DevExpress.Web;

using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFCitologiaCervUte : System.Web.UI.Page
    {
        /// <summary>
        /// Patient id, "1" until a getid query value replaces it; the page object is rebuilt on
        /// every request, so all these fields are filled again by Page_PreInit and Page_Load each
        /// time.
        /// </summary>
        private string vIdPaciente = "1";
        private string vprofid = "";
        string VHistoriaid;
        /// <summary>
        /// Record type from the vtipohc query value; it is checked on first load and passed into
        /// every CitologiaCervUte that Instacia builds.
        /// </summary>
        string vTipohistoId = "";
        string vmaster;
        /// <summary>
        /// Set only while preparing a new form, from the lookup by vprofid in the profesional
        /// table; no other shown code reads it.
        /// </summary>
        private string vAtendidopor = "";
        string vsedatencion = "";
        /// <summary>
        /// Stage text read on first load of an existing record; it decides which groups and buttons
        /// Page_Load shows.
        /// </summary>
        string vEstado = "";

        /// <summary>
        /// The master page has to be chosen here, because ASP.NET accepts a MasterPageFile change
        /// only during PreInit or earlier. The query fields are read only when a master value is
        /// present.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    // master=1 selects the Editar master and any other value selects MainSalud;
                    // Page_Load casts this.Master to the same type, so the two choices must stay
                    // in step.
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                // histoid is either "N", which asks for a new record, or the id of an existing
                // one; BtnGuardar swaps the "N" for the new id after an insert.
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // A missing or empty contaid becomes the text "null", in the same way Instacia
                // passes "NULL" text for empty diagnoses.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                else
                { vContaid = "null"; }
            }
        }
        string vNumPS;
        DateTime vfecha;

        /// <summary>
        /// Default value, replaced from the DMA column when ReadNuevaCitologia returns exactly one
        /// row.
        /// </summary>
        string vDMA = "1";
        string vTelefonos = "";
        string vTipoAfiliado = "";
        string vTipoUsuario = "";

        string vContaid;
        /// <summary>
        /// Checks the session and route on first load; on postbacks it passes the patient and
        /// contract ids to whichever master was chosen. It then binds GVHistoclinica either to the
        /// stored record (histoid not "N") or to new-record data for the patient, and on every
        /// request it fills the responsible-party boxes from the cache.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {


            // The session and route checks run only on the first GET; postbacks go to the
            // master-page assignment in the else branch.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
                if (vmaster != "1")
                {
                    ((MainSalud)this.Master).IDusuario = vIdPaciente;

                    ((MainSalud)this.Master).Contratoid = vContaid;
                }
                else
                {
                    ((Editar)this.Master).IDusuario = vIdPaciente;
                    ((Editar)this.Master).Contratoid = vContaid;
                }
            // The data source takes its connection string from the session on every request, so
            // Session["TNSBD_Conexion"] must exist before any load or postback.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Existing record: the form loads only on first load, so the values a user types
            // survive postbacks through view state.
            if (VHistoriaid != "N")
            {
                if (!IsPostBack)
                {

                    // Starting button set for an existing record; the stage checks below may
                    // change it.
                    BtnImprimir.Visible = true;
                    BtnGuardar.Visible = false;
                    BtnActualizar.Visible = true;
                    BtnCambio.Visible = true;

                    BtnFinalizar2.Visible = false;
                    BtnFinalizar1.Visible = false;

                    // The grid gets its data here, but DataBind runs only after the stage has set
                    // which groups are visible.
                    CitologiaCervUte ct = new CitologiaCervUte();
                    GVHistoclinica.DataSource = (ct.ReadCitologia(VHistoriaid));

                    // Each lookup passes the record id, "HCSELF", "HISTORIAID" and a column name.
                    // A result of "S" ticks the matching box, and any other result leaves it
                    // unticked, the same S/N coding that Instacia and ActCitologia write back.
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CAUTCUELLOUTERINO") == "S")
                    {
                        Chkcautcuellouterino.Checked = true;
                    }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CONICUELLOUTERINO") == "S")
                    {
                        Chkconicuellouterino.Checked = true;
                    }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "HISTERECTOMIA") == "S")
                    {
                        Chkhisterectomia.Checked = true;
                    }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "RADIOTERUTERINA") == "S")
                    {
                        Chkradioteruterina.Checked = true;
                    }

                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "TRICHOMONA") == "S")
                    { chktrichomona.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "HONGOS") == "S")
                    { chkhongos.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CAMBIOFLORA") == "S")
                    { chkcambioflora.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CONSISTENTE") == "S")
                    { chkconsitentge.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "EFECTOSCITOPATICOS") == "S")
                    { chkefectoscitopaticos.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "OTROS") == "S")
                    { chkotrosmicro.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CAMBIOSINFLAMACION") == "S")
                    { chkcambiosinflamacion.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CAMBIOSRADIACION") == "S")
                    { chkcambiosradiacion.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CAMBIOSCELULARES") == "S")
                    { chkcambioscelulares.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CELULASGLANDULARES") == "S")
                    { chkcelulasglanduales.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "ATROFIA") == "S")
                    { chkatrofia.Checked = true; }
                    if (TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "CELULASENDOMETRIALES") == "S")
                    { chkcelulasendometriales.Checked = true; }

                    // The stage read here decides which form groups and finish buttons appear. For
                    // example, "2" shows the Toma group but keeps ResultadoCitologia hidden.
                    vEstado = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "ESTADOCITOLOGIA");

                    // An empty or "1" stage hides both later groups, so only the intake part of
                    // the form can be edited.
                    if (vEstado == "" || vEstado == "1")
                    {
                        GVHistoclinica.FindItemOrGroupByName("Toma").Visible = false;
                        GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = false;
                    }
                    // Stage 2 opens the sample-taking group, which ActualizarCitologia2 saves.
                    if (vEstado == "2")
                    {
                        GVHistoclinica.FindItemOrGroupByName("Toma").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = false;
                    }
                    // Stage 3 shows quality, categorization, microorganism and other-findings
                    // groups but keeps the abnormality groups and Observ hidden; BtnFinalizar2 is
                    // the finish button offered here.
                    if (vEstado == "3")
                    {
                        GVHistoclinica.FindItemOrGroupByName("Toma").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CalidadMuestra").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CategorizacionGeneral").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("Microorganismo").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("OtrosHallazgosNoNeoplasicos").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasEscamosas").Visible = false;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasGlandulares").Visible = false;
                        GVHistoclinica.FindItemOrGroupByName("Observ").Visible = false;
                        BtnFinalizar2.Visible = true;
                        BtnFinalizar1.Visible = false;
                    }
                    // Stage 4 shows every group, hides BtnCambio so the stage cannot move further,
                    // and offers BtnFinalizar1 instead.
                    if (vEstado == "4")
                    {
                        GVHistoclinica.FindItemOrGroupByName("Toma").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CalidadMuestra").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CategorizacionGeneral").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("Microorganismo").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("OtrosHallazgosNoNeoplasicos").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasEscamosas").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasGlandulares").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("Observ").Visible = true;

                        BtnCambio.Visible = false;
                        BtnFinalizar1.Visible = true;
                        BtnFinalizar2.Visible = false;
                    }
                    // Any stage value other than empty or 1 to 4, for example "5", shows every
                    // group and hides the update, stage-change and both finish buttons, so only
                    // printing is left.
                    if (vEstado != "" && vEstado != "1" && vEstado != "2" && vEstado != "3" && vEstado != "4")
                    {
                        GVHistoclinica.FindItemOrGroupByName("Toma").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CalidadMuestra").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("CategorizacionGeneral").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("Microorganismo").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("OtrosHallazgosNoNeoplasicos").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasEscamosas").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("AnormalidadesCelulasGlandulares").Visible = true;
                        GVHistoclinica.FindItemOrGroupByName("Observ").Visible = true;

                        BtnCambio.Visible = false;
                        BtnFinalizar1.Visible = false;
                        BtnFinalizar2.Visible = false;
                        BtnActualizar.Visible = false;
                    }
                    // Binding after the visibility settings lets the grid render with the groups
                    // chosen for this stage.
                    GVHistoclinica.DataBind();
                }

            }

            else
                if (!IsPostBack)
                {
                    // New record: only Guardar is offered, and the Toma and result groups are
                    // hidden because a new record starts at the intake stage.
                    BtnActualizar.Visible = false;
                    BtnImprimir.Visible = false;
                    BtnGuardar.Visible = true;
                    BtnCambio.Visible = false;
                    BtnFinalizar2.Visible = false;
                    BtnFinalizar1.Visible = false;
                    GVHistoclinica.FindItemOrGroupByName("Toma").Visible = false;
                    GVHistoclinica.FindItemOrGroupByName("ResultadoCitologia").Visible = false;

                    // vprofid is a field set to "" and no shown code assigns it, so the lookup
                    // gets that empty key.
                    vAtendidopor = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    // The attention site comes from the session, so Session["NomPuestoAtencion"]
                    // must be set before a new form opens.
                    vsedatencion = Session["NomPuestoAtencion"].ToString();

                    // The "F" format writes the full date and long time in the current culture.
                    vfecha = System.DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");

                    CitologiaCervUte ct1 = new CitologiaCervUte();
                    DataTable dt;
                    // dt is used only to read the values below; the grid binds to the result of a
                    // second call with the same patient id.
                    dt = ct1.ReadNuevaCitologia(vIdPaciente);
                    GVHistoclinica.DataSource = (ct1.ReadNuevaCitologia(vIdPaciente));

                    // The DMA, phone and affiliation values are taken only when exactly one row
                    // comes back; zero or several rows keep the defaults declared on the fields.
                    if (dt.Rows.Count == 1)
                    {
                        vDMA = dt.Rows[0]["DMA"].ToString();
                        vTelefonos = dt.Rows[0]["TELRESPONSABLE"].ToString();
                        vTipoAfiliado = dt.Rows[0]["tipoafilia"].ToString();
                        vTipoUsuario = dt.Rows[0]["tipousua"].ToString();
                    }
                    // Replaces the moment shown in fecatencion with today's date at midnight in
                    // the field.
                    vfecha = (DateTime.Today);
                    GVHistoclinica.DataBind();

                    sedatencion.Text = vsedatencion;
                    // Trimming after DataBind removes padding from the bound affiliation and
                    // user-type text before it is shown and saved.
                    tipoafilia.Text = tipoafilia.Text.Trim();
                    tipousua.Text = tipousua.Text.Trim();
                }
            // Runs on every request, postbacks included; the cache key is "Responsable" plus the
            // patient id, for example "Responsable42".
            ArrayList lstlista;
            lstlista = (ArrayList)Cache["Responsable" + vIdPaciente];
            // Entries 0 to 3 of the cached list are read in order as responsible person, phone,
            // relationship and vNumPS.
            if (lstlista != null && lstlista.Count > 0)
            {
                responsable.Text = (string)lstlista[0];
                telresponsable.Text = (string)lstlista[1];
                parentesco.Text = (string)lstlista[2];
                vNumPS = (string)lstlista[3];
            }
        }



        /// <summary>
        /// Builds an unsaved CitologiaCervUte from the form's current control values and this
        /// page's fields; every save handler starts from it.
        /// </summary>
        protected CitologiaCervUte Instacia()
        {
            DateTime time = System.DateTime.Now;
            // Each diagnosis left empty is sent as the text "NULL"; for the main diagnosis both
            // code and name become "NULL".
            string vDiagnostico; string vDiagnosticoNombre; string vDiagnostico1; string vDiagnostico2; string vDiagnostico3;
            string VISION = "N";
            string VSIN = "N";
            string VHIS = "N";
            string VCUELLO = "N";

            if (Diagnostico.Value == null)
            {
                vDiagnostico = "NULL";
                vDiagnosticoNombre = "NULL";
            }
            else
            {
                vDiagnostico = Diagnostico.Value.ToString();
                vDiagnosticoNombre = Diagnostico.Text;
            }
            if (Diagnostico1.Value == null)
            {
                vDiagnostico1 = "NULL";
            }
            else
            {
                vDiagnostico1 = Diagnostico1.Value.ToString();
            }
            if (Diagnostico2.Value == null)
            {
                vDiagnostico2 = "NULL";
            }
            else
            {
                vDiagnostico2 = Diagnostico2.Value.ToString();
            }
            if (Diagnostico3.Value == null)
            {
                vDiagnostico3 = "NULL";
            }
            else
            {
                vDiagnostico3 = Diagnostico3.Value.ToString();
            }
            // The four history check boxes become "S" or "N" text flags, each defaulting to "N"
            // when unticked.
            if (Chkcautcuellouterino.Checked)
            {
                VISION = "S";
            }

            if (Chkconicuellouterino.Checked)
            {
                VSIN = "S";
            }
            if (Chkhisterectomia.Checked)
            {
                VHIS = "S";
            }
            if (Chkradioteruterina.Checked)
            {
                VCUELLO = "S";
            }

            // The current time fills both date arguments. cmbembarazada, cmbcitologiasprevias and
            // resultcitologia have ToString called directly on their Value, so each needs a
            // selection before any save.
            return new CitologiaCervUte(histoclinica.Text, vIdPaciente, time, time, edad.Text, vDMA, vDiagnosticoNombre, vDiagnostico, vDiagnostico1, vDiagnostico2,
               vDiagnostico3, vContaid, vTipohistoId, nombre.Text, sexo.Text, fecnaci.Text, identipo.Text, numerodoc.Text, entidad.Text, tipoafilia.Text,
               tipousua.Text, sedatencion.Text, direccion.Text, ciudad.Text, telefono.Text,
               responsable.Text, telresponsable.Text, parentesco.Text, "", fecultimamestruacion.Text, cantgestacion.Text,
               cantpartos.Text, cantcesareas.Text, cantabortos.Text, edadprimerarelasex.Text, metodoplanif.Text, mesesplanif.Text,
               anosplanif.Text, cmbembarazada.Value.ToString(), cmbcitologiasprevias.Value.ToString(), fecultimacitologia.Date,
               resultcitologia.Value.ToString(), VISION, feccautcuellouter.Date, VSIN, fecconicuellouter.Date, VHIS, fechisterectomia.Date,
               VCUELLO, fecradiouterina.Date);
        }

        /// <summary>
        /// Inserts a new record and reloads the page pointed at it, so the next load takes the
        /// existing-record branch.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {// Boton guardar registros
            string sabeUrl; string vmensa;

            CitologiaCervUte ct = Instacia();

            // After the insert, Session["ErrorTNSBD"] holds the message shown to the user, and
            // ct.historiaid is read to tell whether an id was set.
            ct.InsertaCitologia();
                                   //  Aquí se halla el valor de la variable de sesion
            vmensa = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());
            // With an id the URL is rewritten and reloaded; without one only the alert shows and
            // the form stays as typed.
            if (ct.historiaid != null)
            {
                sabeUrl = Request.Url.ToString();
                // Plain text swaps. For example, "...histoid=N&master=1" becomes
                // "...histoid=57&master=1" when the new id is 57, and "campo=N" becomes "campo=A".
                sabeUrl = sabeUrl.Replace("campo=N", "campo=A");
                sabeUrl = sabeUrl.Replace("histoid=N", "histoid=" + ct.historiaid);
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + vmensa + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(sabeUrl) + "'; </script>", false);
            }
            else
            {
                // No redirect here, so the user stays on the new form and can try again.
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + vmensa + ".') </script>", false);
            }
        }

        /// <summary>
        /// Saves only the form section of the current stage and does not change the stage.
        /// </summary>
        protected void BtnActualizar_Click(object sender, EventArgs e)
        {
            string vURL;

            // The stage is read fresh from the stored record, not from the vEstado field set
            // during Page_Load, because a postback never runs that first-load code.
            string Estado = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "ESTADOCITOLOGIA");
            if (Estado == "" || Estado == null)
            {
                Estado = "1";
            }

            // Instacia runs for every stage, but only stage 1 saves through ActualizarCitologia,
            // which uses the full form built here.
            CitologiaCervUte ct = Instacia();
            // An empty or null stage is treated as "1". A value outside 1 to 4 matches no branch,
            // so nothing is saved but the alert and reload still happen.
            if (Estado == "1")
            {
                ct.ActualizarCitologia(VHistoriaid);
            }

            else
                if (Estado == "2")
            {
                // Stage 2 saves only the sample-taking fields: cervix appearance, sample-taker
                // names, role and sample date.
                ct.ActualizarCitologia2(VHistoriaid, aspccuelloute.Text, apellidostomocit.Text, nombrestomocit.Text, nomcargo.Text, fectomacitologia.Date);
            }
            else
                    if (Estado == "3")
            {
                // Stage 3 turns each result check box into an "S" or "N" flag, each defaulting to
                // "N", in the same order ActualizarCitologia3 takes them.
                string VTRI = "N";
                string VHON = "N";
                string VCAMB = "N";
                string VCONSI = "N";
                string VEFEC = "N";
                string VOTROS = "N";
                string vCAMBIOSINFLA = "N";
                string vCAMBIORADI = "N";
                string vCAMBIOSCELULAR = "N";
                string vCELUGLANDU = "N";
                string vATROFIA = "N";
                string vCELUENDOME = "N";

                if (chktrichomona.Checked)
                {
                    VTRI = "S";
                }

                if (chkhongos.Checked)
                {
                    VHON = "S";
                }

                if (chkcambioflora.Checked)
                {
                    VCAMB = "S";
                }
                if (chkconsitentge.Checked)
                {
                    VCONSI = "S";
                }
                if (chkefectoscitopaticos.Checked)
                {
                    VEFEC = "S";
                }
                if (chkotrosmicro.Checked)
                {
                    VOTROS = "S";
                }
                if (chkcambiosinflamacion.Checked)
                {
                    vCAMBIOSINFLA = "S";
                }
                if (chkcambiosradiacion.Checked)
                {
                    vCAMBIORADI = "S";
                }
                if (chkcambioscelulares.Checked)
                {
                    vCAMBIOSCELULAR = "S";
                }
                if (chkcelulasglanduales.Checked)
                {
                    vCELUGLANDU = "S";
                }
                if (chkatrofia.Checked)
                {
                    vATROFIA = "S";
                }
                if (chkcelulasendometriales.Checked)
                {
                    vCELUENDOME = "S";
                }
                // The quality and categorization combos need a selection, because ToString is
                // called directly on their Value.
                ct.ActualizarCitologia3(VHistoriaid, cmbcalidadmuestra.Value.ToString(), cmbcategorizaciongen.Value.ToString(), VTRI, VHON, VCAMB, VCONSI,
                   VEFEC, VOTROS, vCAMBIOSINFLA, vCAMBIORADI, vCAMBIOSCELULAR, vCELUGLANDU, vATROFIA, vCELUENDOME);
            }
            else
                        if (Estado == "4")
            {
                // Minisegmento 4
                ct.ActualizarCitologia4(VHistoriaid, cmbanorescamosas.Value.ToString(), cmbanorglandulares.Value.ToString(), observaciones.Text);
            }

            // Aquí se halla el valor de la variable de sesión
            string vmensa = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            // Redirecciona a la misma pagina cuando actualiza
            vURL = Request.Url.ToString();
            // Reloading the same URL makes a fresh GET, so Page_Load reads the saved values and
            // stage again.
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + vmensa + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(vURL) + "'; </script>", false);

        }

        /// <summary>
        /// Marks the record through Global_asax.AsignarImpreso, logs the print with the title,
        /// patient name and histoclinica text, then opens the report page.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {// Boton imprimir registros  
            Global_asax.AsignarImpreso(VHistoriaid);

            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclinica.Text);
            // The report page gets histoid, master and getid so it can find the record and return
            // with the same master page.
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&" + "&" + "master=" + vmaster + "&" + "&" + "getid=" + vIdPaciente);
        }

        /// <summary>
        /// Saves the current stage's section first, then moves the record on to its next stage.
        /// </summary>
        protected void BtnCambiar_Estado(object sender, EventArgs e)
        {
            string vURL;
            CitologiaCervUte ct = Instacia();
            // The order matters because ActCitologia re-reads ESTADOCITOLOGIA to choose which
            // section to save; changing the stage first would send the form to the next stage's
            // update.
            ActCitologia(ct);
            // The stage change takes effect in storage; the reload below makes Page_Load show the
            // groups for the new stage.
            ct.CambioDeEstadoCitologia(VHistoriaid);

            // Aquí se halla el valor de la variable de sesión
            string vmensa = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            // Redirecciona a la misma pagina cuando actualiza
            vURL = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + vmensa + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(vURL) + "'; </script>", false);

        }

        /// <summary>
        /// Saves the current stage's section, finishes the record, then calls GeneraraRes4505 for
        /// it, all in that order before the alert and reload.
        /// </summary>
        protected void BtnFinalizar(Object sender, EventArgs e)
        {
            string vURL;

            CitologiaCervUte ct = Instacia();
            ActCitologia(ct);
            // Finishing comes after the save so the last edits are stored first; the alert shows
            // only the message left in Session["ErrorTNSBD"] after both calls.
            ct.FinalizarCitologia(VHistoriaid);
            ct.GeneraraRes4505(VHistoriaid);

            // Aquí se halla el valor de la variable de sesión
            string vmensa = HttpUtility.JavaScriptStringEncode(HttpContext.Current.Session["ErrorTNSBD"].ToString());

            // Redirecciona a la misma pagina cuando actualiza
            vURL = Request.Url.ToString();
            ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('" + vmensa + ".'); window.location.href='" + HttpUtility.JavaScriptStringEncode(vURL) + "'; </script>", false);
        }

        /// <summary>
        /// Holds the same stage dispatch as BtnActualizar_Click, applied to the instance it is
        /// given; BtnCambiar_Estado and BtnFinalizar call it before their own step.
        /// </summary>
        protected void ActCitologia(CitologiaCervUte x)
        {
            // An empty or null stage counts as "1"; a stage outside 1 to 4 matches no branch and
            // saves nothing.
            String vEstado = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HCSELF", "HISTORIAID", "ESTADOCITOLOGIA");
            if (vEstado == "" || vEstado == null)
            {
                vEstado = "1";
            }

            // Stage 1 saves the intake data held in x, which Instacia built from the whole form.
            if (vEstado == "1")
            {
                x.ActualizarCitologia(VHistoriaid);
            }
            else
                if (vEstado == "2")
            {
                x.ActualizarCitologia2(VHistoriaid, aspccuelloute.Text, apellidostomocit.Text, nombrestomocit.Text, nomcargo.Text, fectomacitologia.Date);
            }
            else
                    if (vEstado == "3")
            {
                // Each flag starts at "N" and becomes "S" only when its check box is ticked,
                // matching the "S" test Page_Load uses when it fills these boxes.
                string VTRI = "N";
                string VHON = "N";
                string VCAMB = "N";
                string VCONSI = "N";
                string VEFEC = "N";
                string VOTROS = "N";
                string vCAMBIOSINFLA = "N";
                string vCAMBIORADI = "N";
                string vCAMBIOSCELULAR = "N";
                string vCELUGLANDU = "N";
                string vATROFIA = "N";
                string vCELUENDOME = "N";


                if (chktrichomona.Checked)
                {
                    VTRI = "S";
                }

                if (chkhongos.Checked)
                {
                    VHON = "S";
                }

                if (chkcambioflora.Checked)
                {
                    VCAMB = "S";
                }
                if (chkconsitentge.Checked)
                {
                    VCONSI = "S";
                }
                if (chkefectoscitopaticos.Checked)
                {
                    VEFEC = "S";
                }
                if (chkotrosmicro.Checked)
                {
                    VOTROS = "S";
                }
                if (chkcambiosinflamacion.Checked)
                {
                    vCAMBIOSINFLA = "S";
                }
                if (chkcambiosradiacion.Checked)
                {
                    vCAMBIORADI = "S";
                }
                if (chkcambioscelulares.Checked)
                {
                    vCAMBIOSCELULAR = "S";
                }
                if (chkcelulasglanduales.Checked)
                {
                    vCELUGLANDU = "S";
                }
                if (chkatrofia.Checked)
                {
                    vATROFIA = "S";
                }
                if (chkcelulasendometriales.Checked)
                {
                    vCELUENDOME = "S";
                }

                // The argument order must match ActualizarCitologia3's parameters exactly, since
                // all twelve flags are plain strings and a swap would not fail to compile.
                x.ActualizarCitologia3(VHistoriaid, cmbcalidadmuestra.Value.ToString(), cmbcategorizaciongen.Value.ToString(), VTRI, VHON, VCAMB, VCONSI,
                      VEFEC, VOTROS, vCAMBIOSINFLA, vCAMBIORADI, vCAMBIOSCELULAR, vCELUGLANDU, vATROFIA, vCELUENDOME);
            }
            else
                        if (vEstado == "4")
            {
                // Stage 4 saves the two abnormality selections and the observations; both combos
                // need a value, because ToString is called on them directly.
                x.ActualizarCitologia4(VHistoriaid, cmbanorescamosas.Value.ToString(), cmbanorglandulares.Value.ToString(), observaciones.Text);
            }
        }
    }
}
