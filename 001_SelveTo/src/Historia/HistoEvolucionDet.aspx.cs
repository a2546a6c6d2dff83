/*
 * Lists the evolutions recorded for one clinical history, newest first, taking the history id from
 * the query string. Each row also carries constant link, type and code columns plus the patient
 * and contract of the parent history, which gives the grid the same columns as the history-detail
 * grids.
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
public partial class HistoEvolucionDet : System.Web.UI.Page
{
    private string vIdPaciente;
    private string vcontaid;
    private string vhistoid;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
        // Establece master
        if (Request.QueryString["master"] != null)
        {
            if (Request.QueryString["master"] == "1") MasterPageFile = "~/Editar.Master";
            else                                      MasterPageFile = "~/MainSalud.Master";

            // Patient and contract ids are optional here; only a missing histoid returns early,
            // skipping the session check and title.
            if (Request.QueryString["getid"] != null) vIdPaciente = Request.QueryString["getid"];
            if (Request.QueryString["contaid"] != null) vcontaid = Request.QueryString["contaid"];
            // Si no viene el historiaId se regresa
            if (Request.QueryString["histoid"] != null) vhistoid = Request.QueryString["histoid"];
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
            // master=2, as sent by HistoClinicaDetalle, is not 1 and so selects MainSalud.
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
        long vhistonum;
        // A missing or non-numeric histoid parses to 0, so the query then matches history 0.
        long.TryParse(vhistoid, out vhistonum);
        FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
        FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
        // ENLACE, TIPOHISTOCLINICAID and CODTIPO are literals, so every row links to
        // WFEvolucionHistoria.aspx with type '1'.
        FBDataSource1.SelectCommand = "SELECT E.EVOLUCIONID,E.HISTORIAID,E.FECHA,E.HORA, 'WFEvolucionHistoria.aspx' ENLACE ," +
                        " '1' TIPOHISTOCLINICAID, 'EVOLUCION' CODTIPO,H.USUAHOSID,H.CONTAID" +
                        " FROM EVOLUCION E INNER JOIN HISTOCLINICA H ON E.HISTORIAID=H.HISTORIAID " +
                        " WHERE E.HISTORIAID=" + vhistonum + " ORDER BY FECHA DESC, HORA DESC ";
        GVHistoCliDetalle.DataBind();

        // Fija configuración del GV
        ClassLibraryZALTEMEX.ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroEncabSelecUno(GVHistoCliDetalle);
        GVHistoCliDetalle.Focus();
    }


    protected void PopupMenu_ItemClick(object source, DevExpress.Web.MenuItemEventArgs e)
    {

    }
}
}
