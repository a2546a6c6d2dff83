/*
 * Lists one patient's clinical histories other than type 126, with their attachment counts. It
 * offers links to an epicrisis page, to evolution entry and listing pages, and to evolution
 * reports. PreInit chooses the master and reads the patient and contract ids from the query
 * string; Page_Load pushes them to the master on postback and rebinds the grid on each request.
 * The evolution buttons build URLs from the history id typed into a popup's text box and open them
 * in a new window through AbrirVentana, while the epicrisis button redirects the current page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SelveTo.Historia
{
public partial class HistoClinicaDetalle : System.Web.UI.Page
{
    private string vIdPaciente;
    private string vcontaid;
    /// <summary>
    /// These start empty and are appended, without encoding, to the report URL built in
    /// ImpEvoluciones_Click.
    /// </summary>
    private string fechaini="";      private string fechafin="";      private string vcodtipo="";           

    protected void Page_PreInit(object sender, EventArgs e)
    {
        ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
        // Establece master
        if (Request.QueryString["master"] != null)
        {
            // 1 selects Editar and any other value selects MainSalud; Page_Load repeats this test
            // to cast Master.
            if (Request.QueryString["master"] == "1") MasterPageFile = "~/Editar.Master";
            else                                      MasterPageFile = "~/MainSalud.Master";

            // A missing getid or contaid returns early, skipping the session check and title.
            if (Request.QueryString["getid"] != null) vIdPaciente = Request.QueryString["getid"];
            else return;
            if (Request.QueryString["contaid"] != null) vcontaid = Request.QueryString["contaid"];
            else return;
        }
        if (!IsPostBack)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
            Page.Title = "Portal Vitalia - Historia Clinica";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            if (Request.QueryString["master"] != "1")
            {
                MainSalud masterpage = (MainSalud)Master;
                masterpage.IDusuario = vIdPaciente;
                masterpage.Contratoid = vcontaid;
            }
            else
            {
                Editar masterpage = (Editar)Master;
                masterpage.IDusuario = vIdPaciente;
                masterpage.Contratoid = vcontaid;
            }
        }
        long vidnum;
        // A missing or non-numeric id parses to 0, so the grid then matches patient 0.
        long.TryParse(vIdPaciente, out vidnum);
        FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
        FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
        // Uses <>126 where the citology page uses =126, giving one row per history with its image
        // count in ADJUNTOS.
        FBDataSource1.SelectCommand = "SELECT H.HISTORIAID,FECHA,HORA,IIF(H.TITULOPLANTILLA IS NULL OR H.TITULOPLANTILLA='',TH.CODTIPO,H.TITULOPLANTILLA) CODTIPO,"+
                        " ENLACE,H.TIPOHISTOCLINICAID,P.NOMBRE,H.USUAHOSID,H.CONTAID,COUNT(HI.IMAGENID)ADJUNTOS " +
                        " FROM HISTOCLINICA h INNER JOIN TIPOHISTOCLINICA TH " +
                        " ON(H.TIPOHISTOCLINICAID=TH.TIPOHISTOCLINICAID) " +
                        " INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)" +
                        " LEFT JOIN HCIMAGEN HI ON(H.HISTORIAID=HI.HISTORIAID) " +
                        " WHERE USUAHOSID=" + vidnum + " AND h.TIPOHISTOCLINICAID<>126 " +
                        " GROUP BY 1,2,3,4,5,6,7,8,9 " +
                        " ORDER BY FECHA DESC, HORA DESC ";
        GVHistoCliDetalle.DataBind();

        // Fija configuración del GV
        ClassLibraryZALTEMEX.ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroEncabSelecUno(GVHistoCliDetalle);
        GVHistoCliDetalle.Focus();
    }

    protected void PopupMenu_ItemClick(object source, DevExpress.Web.MenuItemEventArgs e)
    {

    }
   
    protected void ASPxButton1_Click(object sender, EventArgs e)
    {
        DateTime vFechaIni, vFechaFin;
        // Both dates must parse or the click does nothing.
        if (!DateTime.TryParse(ASPxDateEdit1.Text, out vFechaIni) || !DateTime.TryParse(ASPxDateEdit2.Text, out vFechaFin)) return;
        Response.Redirect("WFEpicrisis.aspx?fechaini=" + vFechaIni.ToString("MM/dd/yyyy") +
                          "&&fechafin=" + vFechaFin.ToString("MM/dd/yyyy") +
                          "&&codtipo=" + HttpUtility.UrlEncode(TxProcedimiento.Text) + "&&getid=" + HttpUtility.UrlEncode(vIdPaciente));
    }

    protected void Evolucionar_Click(object sender, EventArgs e)
    {
        // Evolucionar=S with an empty evolucionid targets the evolution form; master=2 is not 1,
        // so a target that reads master as HistoEvolucionDet does picks MainSalud.
        string reportURL = "WFEvolucionHistoria.aspx?vtipohc=1&&histoid=" + HttpUtility.UrlEncode(EvolHistoid.Text) + "&&master=2" + "&&getid=" + HttpUtility.UrlEncode(vIdPaciente) + "&&contaid=" + HttpUtility.UrlEncode(vcontaid) +"&&Evolucionar=S&&evolucionid=";

        AbrirVentana(reportURL);
    }
    protected void HistoEvolucionar_Click(object sender, EventArgs e)
    {
        // Same parameters with Evolucionar=N, sent to HistoEvolucionDet, which lists the history's
        // evolutions.
        string reportURL = "HistoEvolucionDet.aspx?vtipohc=1&&histoid=" + HttpUtility.UrlEncode(EvolHistoid.Text) + "&&master=2" + "&&getid=" + HttpUtility.UrlEncode(vIdPaciente) + "&&contaid=" + HttpUtility.UrlEncode(vcontaid) + "&&Evolucionar=N&&evolucionid=";

        AbrirVentana(reportURL);
    }

    protected void ImpEvoluciones_Click(object sender, EventArgs e)
    {
        string reportURL = "Reporte/ReportesEvolucionTotal.aspx?vtipohc=1&&histoid=" + HttpUtility.UrlEncode(EvolHistoid.Text) + "&&master=2" + "&&getid=" + HttpUtility.UrlEncode(vIdPaciente) + "&&contaid=" + HttpUtility.UrlEncode(vcontaid) + "&&fechaini=" +
                            fechaini + "&&fechafin=" + fechafin + "&&codtipo=" + vcodtipo;
        AbrirVentana(reportURL);
    }
    protected void ImprimirEvolFechas_Click(object sender, EventArgs e)
    {
        DateTime vFechaIni, vFechaFin;
        // Uses the second popup's dates and history box, and sends the chosen dates in place of
        // the empty fields used by ImpEvoluciones_Click.
        if (!DateTime.TryParse(ASPxDateEdit3.Text, out vFechaIni) || !DateTime.TryParse(ASPxDateEdit4.Text, out vFechaFin)) return;
        string reportURL = "Reporte/ReportesEvolucionTotal.aspx?vtipohc=1&&histoid=" + HttpUtility.UrlEncode(EvolHistoidFec.Text) + "&&master=2" + "&&getid=" + HttpUtility.UrlEncode(vIdPaciente) + "&&contaid=" + HttpUtility.UrlEncode(vcontaid) + "&&fechaini=" +
                            vFechaIni.ToString("MM/dd/yyyy") + "&&fechafin=" + vFechaFin.ToString("MM/dd/yyyy") + "&&codtipo=" + vcodtipo;
        AbrirVentana(reportURL);
    }

    /// <summary>
    /// Writes a script block straight into the response, which opens the URL in a new window when
    /// the browser runs it, instead of redirecting this page.
    /// </summary>
    private void AbrirVentana(string url)
    {
        Response.Write("<script>");
        // JavaScriptStringEncode escapes quotes and backslashes so that the URL stays inside the
        // single-quoted string literal.
        Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(url) + "','_blank')");
        Response.Write("</script>");
    }

    protected string GetImageName(object datavalue)
    {
        int valor=0;

        try
        {
            // A value that fails conversion is caught and leaves 0; null converts to 0.
            valor = Convert.ToInt32(datavalue);
        }
        catch
        {
        }

        // For example, ADJUNTOS 2 shows the image and 0 shows none.
        if (valor > 0)
            return "~/Images/256.png";
        else
            return "";
    }
}
}
