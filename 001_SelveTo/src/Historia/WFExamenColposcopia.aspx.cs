/*
 * Shows and edits one patient's colposcopy sheet. The `examenid` query value picks the mode. "N"
 * opens a blank sheet with a new consecutive number, and any other value loads a stored exam.
 * Page_PreInit checks access, chooses the master page and reads the patient, contract,
 * professional and exam ids from the query string and session. Page_Load fills the grid and the
 * controls. To save, ActualizarResultados first turns the checkboxes and combos into "S"/"N" flags
 * and codes. Instacia then packs those fields and the text boxes into a Colposcopia object, which
 * the Save or Update button writes before reloading the page in edit mode.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;


//********************************************************************************
//**    Pagina       :: WFExamenColposcopia.aspx.cs
//**    Descripcion  :: Pagina de visualización y edición de la Hoja de Colposcopia 
//********************************************************************************


namespace SelveTo.Historia
{
  public partial class WFExamenColposcopia : System.Web.UI.Page
  {
    /// <summary>
    /// Page fields are rebuilt on every request, so these defaults apply again at each postback.
    /// The patient id stays "1" unless the query string carries `getid`.
    /// </summary>
    private string vIdPaciente = "1";
    private string vprofid = "";
    private string vsedatencion = "";
		/// <summary>
		/// Holds the raw `examenid` query value: "N" for a new exam, otherwise the stored exam id.
		/// It is left null when `master` is absent, because it is only read inside that branch.
		/// </summary>
		private string vExamenId;
    /// <summary>
    /// Checkbox flags start as "N" on each request. ActualizarResultados only switches them to "S",
    /// so an unchecked box is still stored as "N".
    /// </summary>
    private string vchkquistes = "N";
		private string vchkaberturas = "N";
		private string vchkdesidemb = "N";
		private string vchkepitacetdelgado = "N";
		private string vchkbordeirreg = "N";
		private string vchkmosaifino = "N";
		private string vchkpuntifino = "N";
		private string vchkepitacetdenso = "N";
		private string vchkaparicrapepit = "N";
		private string vchkorifglandabiertos = "N";
		private string vchkmosaicogrueso = "N";
		private string vchkpuntgrueso = "N";
		private string vchksignoslimborde = "N";
		private string vchksignoscresta = "N";
		private string vchkleucoplasia = "N";
		private string vchkerosion = "N";
		private string vchkvasosatip = "N";
		private string vchkvasosdelg = "N";
		private string vchksupirreg = "N";
		private string vchklesionexo = "N";
		private string vchknecrosis = "N";
		private string vchkulceracion = "N";
		private string vchktumoracion = "N";
		private string vchkzonatranscong = "N";
		private string vchkcondiloma = "N";
		private string vchkpolipoexo = "N";
		private string vchkpolipoendo = "N";
		private string vchkinflamacion = "N";
		private string vchkestenosis = "N";
		private string vchkanomaliacong = "N";
		private string vchkanomaliapost = "N";
		private string vchkendometriosis = "N";
		private string vchkhallazsugestivos = "N";
		private string vchkreqbiopsia = "N";
		private string vchkbiopsiaexocerv = "N";
    private string vchkbiopsiaendo = "N";
    private string vimpotros = "";
    /// <summary>
    /// Combo codes default to "0" and keep it when the matching combo has no selected value at save
    /// time.
    /// </summary>
    private string vcmbcolposcopia = "0";
		private string vcmbvisunion = "0";
		private string vcmbtipzontrans = "0";
		private string vcmbepiescorig = "0";
		private string vcmbepicolumnar = "0";
		private string vcmbubilesion = "0";
		private string vcmbtestschiller = "0";
		private string vcmbimpresion = "0";

    /// <summary>
    /// "1" selects the Editar master, and any other value selects MainSalud. Page_Load and the
    /// print link both depend on this value.
    /// </summary>
    private string vmaster;
    /// <summary>
    /// Contract id from the query string. It becomes the text "null" when the query value is
    /// missing or empty, but only inside the `master` branch.
    /// </summary>
    private string vContaid;
    private DateTime vfecha;
   
    //******************************************************
    //** Page_PreInit : 
    //******************************************************
    protected void Page_PreInit(object sender, EventArgs e)
    {
      // The theme and master page can only be set in PreInit, which is why the permission and
      // master checks are here and not in Page_Load.
      TNSBD.ZALTEMEX_FijarTema();
      // Verificar Permisos de Acceso al formulario
      if (TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString()) == false)
      {
        // The alert is registered before Response.Redirect ends the request.
        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Acceso Denegado para el Usuario.') </script>", false);
        Response.Redirect("~/Pacientes.aspx");
      }

      // Verificar si pagina se maneja desde Module Medicos o Module Salud 
      if (Request.QueryString["master"] != null) // Si no es nulo si es del Module Medicos 
      {
        // The master page is chosen only when `master` is present. Without it the .aspx default
        // applies, and the ids below keep their initial values.
        vmaster = Request.QueryString["master"];
        if (vmaster == "1")
          MasterPageFile = "~/Editar.Master";
        else
          MasterPageFile = "~/MainSalud.Master";


        vExamenId = Request.QueryString["examenid"];

        // The professional id is read from a per-user variable whose key is the prefix followed by
        // the session UserId.
        vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);


        // Without `getid` the patient id keeps its default "1".
        if (Request.QueryString["getid"] != null) // Si no es null el paciente seleccionado le damos el valor
        {
          vIdPaciente = Request.QueryString["getid"];
        }

        // Valida si en la pagina llego el Id del Paciente y del Contrato
        if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
        {
          // The contract id is passed to the master page and to the Colposcopia constructor.
          vContaid = Request.QueryString["contaid"];
        }
        else
          vContaid = "null";

      }
    }



    //***************************************************************
    //** Page_Load :  Carga los datos Clinica de acuerdo con ID del Usuario
    //***************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {

      // The session check and page title run only on the first request.
      if (!IsPostBack)
      {
        TNSBD.ZALTEMEX_VerificarSesion();

        // Titulo de Pagina
        this.Page.Title = "Portal ZALTEMEX - Examen de Citología";
      }
      else
      {
        // The master is cast to the same type Page_PreInit chose from vmaster. "1" means Editar
        // and anything else means MainSalud, so the cast matches the master that was set.
        if (vmaster != "1")
        {
          MainSalud p1 = (MainSalud)this.Master;
          p1.IDusuario = vIdPaciente;
          p1.Contratoid = vContaid;
        }
        else
        {
          Editar p1 = (Editar)this.Master;
          p1.IDusuario = vIdPaciente;
          p1.Contratoid = vContaid;
        }

      }


      // Any value other than "N", including a null from a missing `examenid`, takes the
      // stored-exam branch.
      if (vExamenId != "N")
      {
        if (!IsPostBack) // Si no es un postback 
        {

          // Stored exam: printing and updating are offered, saving is not, and the consecutive
          // number cannot be edited.
          BtnImprimir.Visible = true;
          BtnGuardar.Visible = false;
          BtnActualizar.Visible = true;
          consecutivo.ReadOnly = true;

          Colposcopia dt = new Colposcopia();
          // ReadColposcopia fills the grid's text fields. The checkboxes come from a separate
          // query in ShowResultados.
          GVColposcopia.DataSource = dt.ReadColposcopia(vExamenId);

          ShowResultados();

          GVColposcopia.DataBind();


          // Builds the exam's date as "DD/MM/YYYY" followed by the HORA column. LPAD pads the day
          // and month to two digits, so day 5 becomes "05". The exam id goes through IdSeguro
          // before being placed in the SQL.
          String qfecha = TNSBD.ZALTEMEX_QValor("SELECT LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA FROM EXAMENCOLP WHERE EXAMENCOLPID=" + IdSeguro(vExamenId));
          // Whether the record may still be edited decides the Update button's visibility. This
          // overrides the `true` set a few lines above.
          BtnActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(qfecha, "N");

        }
      }
      else
      {
        if (!IsPostBack) // Si no es un postback 
        {
          // New exam: only the Save button is shown, because there is no stored id to update or
          // print yet.
          BtnActualizar.Visible = false;
          BtnImprimir.Visible = false;
          BtnGuardar.Visible = true;


          // The care site name comes from the session and is shown in sedatencion. Instacia later
          // reads it back from that text box.
          vsedatencion = Session["NomPuestoAtencion"].ToString();

          vfecha = DateTime.Now;      // Obtengo la fecha del Servicio
          fecatencion.Text = vfecha.ToString("F");

          // Obtiene datos del Médico 
          String qusuario = TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "CODIGO");
          // The displayed professional is built as CODIGO, " - ", NOMBRE, a space and APELLIDOS.
          // These come from three lookups on PROFESIONAL keyed by PROFID.
          qusuario = qusuario + " - " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "NOMBRE");
          qusuario = qusuario + " " + TNSBD.ZALTEMEX_Lockup(vprofid, "PROFESIONAL", "PROFID", "APELLIDOS");
          profesional.Text = qusuario;

          sedatencion.Text = vsedatencion;


          // The consecutive counter is a stored variable. When it has never been set, it is seeded
          // with "00000" and read again before ZALTEMEX_Consec is applied.
          String qconsecu = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCOLP");
          if (qconsecu == "")
          {
            TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCOLP", "00000");
            qconsecu = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCOLP");

          }

          qconsecu = TNSBD.ZALTEMEX_Consec(qconsecu);

          // The consecutive shown here is passed to the constructor as the exam id argument when
          // the record is saved.
          consecutivo.Text = qconsecu;

          vfecha = DateTime.Today;

          Colposcopia ncoles = new Colposcopia();
          ncoles.ReadNuevaColposcopia(vIdPaciente);

          // A new sheet's grid is bound to ReadNuevaColposcopia for this patient, which supplies
          // the patient fields before any exam exists.
          GVColposcopia.DataSource = ncoles.ReadNuevaColposcopia(vIdPaciente);

          GVColposcopia.DataBind();

        }

      }

    }


    /// <summary>
    /// Creates the Colposcopia object that Save and Update write. It reads the text boxes directly
    /// and the flag and combo fields as they are, so ActualizarResultados must run first or every
    /// flag stays "N" and every combo "0".
    /// </summary>
    protected Colposcopia Instacia()
    {
     
        // The same current date and time is passed as both the date and the hour arguments.
        DateTime vFecha = System.DateTime.Now;

        String qFechaNaci = "";
        // A null professional or contract id is replaced by the text "NULL" before it reaches the
        // constructor.
        if (vprofid == null)
         vprofid = "NULL";

        // An empty birth date becomes "01/01/0001", which converts to DateTime.MinValue whatever
        // the day/month order. Non-empty text goes through Convert.ToDateTime as typed.
        if (fecnaci.Text == "")
          qFechaNaci="01/01/0001";
        else
          qFechaNaci = fecnaci.Text;

        if (vContaid == null)
          vContaid = "NULL";

       // Arguments are positional. The trailing comments give the constructor parameter each one
       // fills, so a new field must be inserted at the matching position.
       return  new Colposcopia(
          consecutivo.Text ,//string examenid, 
          vIdPaciente ,// sederealizoid, 
          vFecha  ,//fecha,
          vFecha,  //Hora
          edad.Text,// edad, 
          vprofid,// profesionalid, 
          estcivil.Text.Trim(),// vestcivil, 
          vContaid,// contaid, 
          nombre.Text,// nombre, 
          genero.Text,// genero, 
          Convert.ToDateTime(qFechaNaci),// fecnaci, 
          identipo.Text,// tipoid,
          numerodoc.Text,// identificacion, 
          entidad.Text,// entidad, 
          sedatencion.Text,// sederealizo, 
          direccion.Text,// direccion,  
          telefono.Text,// telefono, 
          fur.Text ,// fur,  
          fecfur.Date,// fecfur, 
          ciclosfur.Text,// ciclosfur, 
          citant.Text,// citant, 
          feccitant.Date,// feccitant, 
          rescitant.Text,// rescitant, 
          anticact.Text,// anticact, 
          pc.Text,// pc, 
          cs.Text,// cs, 
          pp.Text,// pp, 
          g.Text,// g, 
          p.Text,// p, 
          a.Text,// a, 
          c.Text,// c, 
          fup.Text,// fup,
          crio.Date,// crio, 
          vcmbcolposcopia,// cmbcolposcopia, 
          vcmbvisunion,// cmbvisunion, 
          vcmbtipzontrans,// cmbtipzontrans, 
          vcmbepiescorig,// cmbepiescorig, 
          vcmbepicolumnar,// cmbepicolumnar, 
          vchkquistes,// chkquistes, 
          vchkaberturas,// chkaberturas, 
          vchkdesidemb,// chkdesiduosisemb, 
          vcmbubilesion,// cmbubilesion, 
          numcuadrante.Text,// numcuadrante, 
          tamlesion.Text,// tamlesion, 
          vchkepitacetdelgado,// chkepitacetdelgado, 
          vchkbordeirreg,// chkbordeirreg, 
          vchkmosaifino,// chkmosaifino, 
          vchkpuntifino,// chkpuntifino, 
          vchkepitacetdenso,// chkepitacetdenso, 
          vchkaparicrapepit,// chkaparicrapepit, 
          vchkorifglandabiertos,// chkorifglandabiertos, 
          vchkmosaicogrueso,// chkmosaicogrueso, 
          vchkpuntgrueso,// chkpuntgrueso, 
          vchksignoslimborde,// chksignoslimborde, 
          vchksignoscresta,// chksignoscresta, 
          vchkleucoplasia,// chkleucoplasia, 
          vchkerosion,// chkerosion, 
          vcmbtestschiller,// cmbtestschiller, 
          vchkvasosatip,// chkvasosatip, 
          vchkvasosdelg,// chkvasosdelg, 
          vchksupirreg,// chksupirreg, 
          vchklesionexo,// chklesionexo, 
          vchknecrosis,// chknecrosis, 
          vchkulceracion,// chkulceracion, 
          vchktumoracion,// chktumoracion, 
          vchkzonatranscong,// chkzonatranscong, 
          vchkcondiloma,// chkcondiloma, 
          vchkpolipoexo,// chkpolipoexo, 
          vchkpolipoendo,// chkpolipoendo, 
          vchkinflamacion,// chkinflamacion, 
          vchkestenosis,// chkestenosis, 
          vchkanomaliacong,// chkanomaliacong, 
          vchkanomaliapost,// chkanomaliapost, 
          vchkendometriosis,// chkendometriosis, 
          vchkhallazsugestivos,// chkhallazsugestivos, 
          vcmbimpresion,// cmbimpresion, 
          vimpotros,// impotros, 
          vchkreqbiopsia,// chkreqbiopsia, 
          vchkbiopsiaexocerv,// chkbiopsiaexocerv, 
          numbiopsias.Text,// numbiopsias, 
          localizabiopsia.Text,// localizabiopsia, 
          vchkbiopsiaendo,// chkbiopsiaendo, 
          numbiopsias2.Text,// numbiopsias2, 
          localizabiopsia2.Text,// localizabiopsia2, 
          observaciones.Text
          );

    }
    //****************************************************
    //  Evento btnGrabar_Click
    //****************************************************
    protected void BtnGuardar_Click(object sender, EventArgs e)
    {

      // Actualiza los TextBox por los CheckBox y ComboBox
      ActualizarResultados();

      //*******************************************************************
      //***     Creamos instancia de Colposcopia y le pasamos parametros
      //*******************************************************************
      Colposcopia dt = Instacia();


      // The result is read from the object's examenid and from the session message set during the
      // insert.
      dt.InsertaColposcopia();


      //********************************************************************
      String qmsg = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
      // A non-null examenid means the insert produced an id. The page then reloads on that id, in
      // edit mode.
      if (dt.examenid != null)
      {
        // The alert and the redirect use different keys. Two startup scripts with the same type
        // and key would keep only the first one.
        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + qmsg + ".') </script>", false);
        string url = Request.Url.ToString();
        // Rewrites the current URL, for example `examenid=N` becomes `examenid=<new id>`. The
        // reload then goes through Page_Load's stored-exam branch.
        url = url.Replace("campo=N", "campo=A");
        url = url.Replace("examenid=N", "examenid=" + dt.examenid);
        ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
      }
      else
      {
        // Without an id only the session message is shown, and the page stays on the new sheet.
        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + qmsg + ".') </script>", false);
      }
    }



    /// <summary>
    /// Writes the edited sheet over the stored exam named by vExamenId, then reloads the same URL.
    /// </summary>
    protected void BtnActualizar_Click(object sender, EventArgs e)
    {

      // Actualiza los TextBox por los CheckBox y ComboBox
      ActualizarResultados();

      // Built from the current form after ActualizarResultados, so an unchecked box is written
      // back as "N".
      Colposcopia dt = Instacia();

      dt.ActualizarColposcopia(vExamenId);


      String qmsg = System.Web.HttpContext.Current.Session["ErrorTNSBD"].ToString();
      // The session message is shown as set by the update call, followed by a period.
      ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('" + qmsg + ".') </script>", false);
      string url = Request.Url.ToString();
      // Reloading the unchanged URL makes a non-postback request, so the controls are filled again
      // from the stored row.
      ScriptManager.RegisterStartupScript(this, typeof(Page), "redir", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);

    }

    //****************************************************
    //  Evento BtnImprimir_Click 
    //****************************************************
    protected void BtnImprimir_Click(object sender, EventArgs e)
    {

      // Logs the print with the title, consecutive, patient name and document number before
      // leaving the page.
      TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + "N°. " + consecutivo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
      // Report type 10 receives the exam id, the master choice and the patient id, so the report
      // page can keep the same master and patient.
      Response.Redirect("Reporte/ReportesExamenes.aspx?type=10&&id=" + vExamenId + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
    }

    //******************************************************
    //   ActualizarResultados :  Actualizar controles 
    //******************************************************
    void ActualizarResultados()
    {
      // Each checked box sets its flag to "S". Unchecked boxes rely on the "N" default the field
      // gets on every request.
      if (chkquistes.Checked == true)
        vchkquistes = "S";
      if (chkaberturas.Checked == true)
        vchkaberturas = "S";
      if (chkdesiduosisemb.Checked == true)
        vchkdesidemb = "S";
      if (chkepitacetdelgado.Checked == true)
        vchkepitacetdelgado = "S";
      if (chkbordeirreg.Checked == true)
        vchkbordeirreg = "S";
      if (chkmosaifino.Checked == true)
        vchkmosaifino = "S";
      if (chkpuntifino.Checked == true)
        vchkpuntifino = "S";
      if (chkepitacetdenso.Checked == true)
        vchkepitacetdenso = "S";
      if (chkaparicrapepit.Checked == true)
        vchkaparicrapepit = "S";
      if (chkorifglandabiertos.Checked == true)
        vchkorifglandabiertos = "S";
      if (chkmosaicogrueso.Checked == true)
        vchkmosaicogrueso = "S";
      if (chkpuntgrueso.Checked == true)
        vchkpuntgrueso = "S";
      if (chksignoslimborde.Checked == true)
        vchksignoslimborde = "S";
      if (chksignoscresta.Checked == true)
        vchksignoscresta = "S";
      if (chkleucoplasia.Checked == true)
        vchkleucoplasia = "S";
      if (chkerosion.Checked == true)
        vchkerosion = "S";

      if (chkvasosatip.Checked == true)
        vchkvasosatip = "S";
      if (chkvasosdelg.Checked == true)
        vchkvasosdelg = "S";
      if (chksupirreg.Checked == true)
        vchksupirreg = "S";
      if (chklesionexo.Checked == true)
        vchklesionexo = "S";
      if (chknecrosis.Checked == true)
        vchknecrosis = "S";
      if (chkulceracion.Checked == true)
        vchkulceracion = "S";
      if (chktumoracion.Checked == true)
        vchktumoracion = "S";
      if (chkzonatranscong.Checked == true)
        vchkzonatranscong = "S";
      if (chkcondiloma.Checked == true)
        vchkcondiloma = "S";
      if (chkpolipoexo.Checked == true)
        vchkpolipoexo = "S";
      if (chkpolipoendo.Checked == true)
        vchkpolipoendo = "S";
      if (chkinflamacion.Checked == true)
        vchkinflamacion = "S";
      if (chkestenosis.Checked == true)
        vchkestenosis = "S";
      if (chkanomaliacong.Checked == true)
        vchkanomaliacong = "S";
      if (chkanomaliapost.Checked == true)
        vchkanomaliapost = "S";
      if (chkendometriosis.Checked == true)
        vchkendometriosis = "S";
      if (chkhallazsugestivos.Checked == true)
        vchkhallazsugestivos = "S";
      if (chkreqbiopsia.Checked == true)
        vchkreqbiopsia = "S";
      if (chkbiopsiaexocerv.Checked == true)
        vchkbiopsiaexocerv = "S";
      if (chkbiopsiaendo.Checked == true)
        vchkbiopsiaendo = "S";

      // A combo with no selected value keeps its "0" default. Otherwise its value is stored as
      // text.
      if (cmbcolposcopia.Value != null)
        vcmbcolposcopia = cmbcolposcopia.Value.ToString();

      if (cmbvisunion.Value != null)
        vcmbvisunion = cmbvisunion.Value.ToString();

      if (cmbtipzontrans.Value != null)
        vcmbtipzontrans = cmbtipzontrans.Value.ToString();

      if (cmbepiescorig.Value != null)
        vcmbepiescorig = cmbepiescorig.Value.ToString();

      if (cmbepicolumnar.Value != null)
        vcmbepicolumnar = cmbepicolumnar.Value.ToString();

      if (cmbubilesion.Value != null)
        vcmbubilesion = cmbubilesion.Value.ToString();

      if (cmbtestschiller.Value != null)
        vcmbtestschiller = cmbtestschiller.Value.ToString();

      if (cmbimpresion.Value != null)
        vcmbimpresion = cmbimpresion.Value.ToString();

      // The free "other" impression text is kept only when the impression code is "5". For
      // example, a selected "3" stores "" even if impotro has text.
      if ((cmbimpresion.Value != null ? cmbimpresion.Value.ToString() : "") == "5")
        vimpotros = impotro.Text;
      else
        vimpotros = "";




    }

    //********************************************************
    // IdSeguro : Devuelve el Id numérico o NULL
    //********************************************************
    private string IdSeguro(string id)
    {
      long qid;
      // The id is checked with long.TryParse. "42" and " 42 " return "42", while "N", an empty
      // string or null return "NULL", so the SQL it is placed in gets either a number or NULL.
      if (long.TryParse(id, out qid))
        return qid.ToString();
      return "NULL";
    }

    //********************************************************
    // Show Resultados
    //********************************************************
    private void ShowResultados()
    {
      DataTable tblDatos;

      // Reads the stored exam row by id. A non-numeric id becomes "EXAMENCOLPID=NULL", which
      // matches no row, so every box stays unchecked.
      tblDatos = TNSBD.ZALTEMEX_QTConsulta("SELECT * FROM EXAMENCOLP WHERE EXAMENCOLPID=" + IdSeguro(vExamenId));
      foreach (DataRow dr in tblDatos.Rows)
      {
        // Only "S" ticks a box, and boxes are never unticked here. This runs only on the first
        // request, before the grid is bound.
        if (dr["QUISTESNAB"].ToString() == "S")
          chkquistes.Checked = true;
        if (dr["ABERTURASGLANDU"].ToString() == "S")
          chkaberturas.Checked = true;

        if (dr["DESIDUOSEMB"].ToString() == "S")
          chkdesiduosisemb.Checked = true;
        if (dr["EPITACETODELGADO"].ToString() == "S")
          chkepitacetdelgado.Checked = true;

        if (dr["BORDEIRREG"].ToString() == "S")
          chkbordeirreg.Checked = true;

        if (dr["MOSAIFINO"].ToString() == "S")
          chkmosaifino.Checked = true;

        if (dr["PUNTIFINO"].ToString() == "S")
          chkpuntifino.Checked = true;

        if (dr["EPITACETODENSO"].ToString() == "S")
          chkepitacetdenso.Checked = true;

        if (dr["APARICRAPEPIT"].ToString() == "S")
          chkaparicrapepit.Checked = true;

        if (dr["ORIFGLANDABIERTOS"].ToString() == "S")
          chkorifglandabiertos.Checked = true;

        if (dr["MOSAICOGRUESO"].ToString() == "S")
          chkmosaicogrueso.Checked = true;

        if (dr["PUNTGRUESO"].ToString() == "S")
          chkpuntgrueso.Checked = true;

        if (dr["SIGNOSLIMBORDE"].ToString() == "S")
          chksignoslimborde.Checked = true;

        if (dr["SIGNOSCRESTA"].ToString() == "S")
          chksignoscresta.Checked = true;

        if (dr["LEUCOPLASIA"].ToString() == "S")
          chkleucoplasia.Checked = true;

        if (dr["EROSION"].ToString() == "S")
          chkerosion.Checked = true;

        if (dr["VASOSATIP"].ToString() == "S")
          chkvasosatip.Checked = true;

        if (dr["VASOSDELG"].ToString() == "S")
          chkvasosdelg.Checked = true;

        if (dr["SUPIRREG"].ToString() == "S")
          chksupirreg.Checked = true;

        if (dr["LESIONEXO"].ToString() == "S")
          chklesionexo.Checked = true;

        if (dr["NECROSIS"].ToString() == "S")
          chknecrosis.Checked = true;

        if (dr["ULCERACION"].ToString() == "S")
          chkulceracion.Checked = true;

        if (dr["TUMORACION"].ToString() == "S")
          chktumoracion.Checked = true;

        if (dr["ZONATRANSCONG"].ToString() == "S")
          chkzonatranscong.Checked = true;

        if (dr["CONDILOMA"].ToString() == "S")
          chkcondiloma.Checked = true;

        if (dr["POLIPOEXO"].ToString() == "S")
          chkpolipoexo.Checked = true;

        if (dr["POLIPOENDO"].ToString() == "S")
          chkpolipoendo.Checked = true;

        if (dr["INFLAMACION"].ToString() == "S")
          chkinflamacion.Checked = true;

        if (dr["ESTENOSIS"].ToString() == "S")
          chkestenosis.Checked = true;

        if (dr["ANOMALIACONG"].ToString() == "S")
          chkanomaliacong.Checked = true;

        if (dr["ANOMALIAPOST"].ToString() == "S")
          chkanomaliapost.Checked = true;

        if (dr["ENDOMETRIOSIS"].ToString() == "S")
          chkendometriosis.Checked = true;

        if (dr["HALLAZSUGESTIVOS"].ToString() == "S")
          chkhallazsugestivos.Checked = true;

        if (dr["REQBIOPSIA"].ToString() == "S")
          chkreqbiopsia.Checked = true;

        if (dr["BIOPSIAEXOCERV"].ToString() == "S")
          chkbiopsiaexocerv.Checked =true;

        // Combos and text fields are not set in this loop. Only the checkbox columns are read from
        // this row.
        if (dr["BIOPSIAENDO"].ToString() == "S")
          chkbiopsiaendo.Checked = true;


      }
    }
  }
}
