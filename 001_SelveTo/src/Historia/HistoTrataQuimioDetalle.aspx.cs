/*
 * Shows a patient's chemotherapy protocol records from PROTOQUIMIO in a DevExpress grid and opens
 * related evolution pages and reports. Page_PreInit picks the master page and reads getid and
 * contaid into vIdPaciente and vcontaid. Page_Load passes both to the master page and rebinds the
 * grid on every request. The button handlers build query strings from those fields and from popup
 * inputs, then either redirect or write a script that opens the target in a new window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Rendering;
using DevExpress.XtraReports.UI;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public class HistoTrataQuimioDetalle : System.Web.UI.Page
    {
        /// <summary>
        /// Both values come from the query string in Page_PreInit, and contaid is read only when
        /// getid is present.
        /// </summary>
        private string vIdPaciente;
        private string vcontaid;
        /// <summary>
        /// These three fields are never assigned in this class, so ImpEvoluciones_Click always
        /// sends them as empty strings.
        /// </summary>
        private string fechaini = "";
        private string fechafin = "";
        private string vcodtipo = "";

        protected DevExpress.Web.ASPxSplitter SplitHistoDet;
        protected DevExpress.Web.ASPxGridView GVHistoTrataQuimioDetalle;
        protected DevExpress.Web.ASPxPopupMenu PopupMenu;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected DevExpress.Web.ASPxPopupControl PopFramingham;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxTextBox TxProcedimiento;
        protected DevExpress.Web.ASPxButton ASPxButton1;
        protected DevExpress.Web.ASPxPopupControl PopEvolucion;
        protected DevExpress.Web.ASPxTextBox EvolHistoid;
        protected DevExpress.Web.ASPxButton Evolucionar;
        protected DevExpress.Web.ASPxButton HistoEvolucionar;
        protected DevExpress.Web.ASPxButton ImpEvoluciones;
        protected DevExpress.Web.ASPxPopupControl PopImpEvolucionFechas;
        protected DevExpress.Web.ASPxTextBox EvolHistoidFec;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit3;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit4;
        protected DevExpress.Web.ASPxButton ASPxButton2;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();

            // master=1 selects Editar and any other value that is present selects MainSalud. If
            // getid is missing, the method returns before contaid is read.
            if (Request.QueryString["master"] != null)
            {
                if (Request.QueryString["master"] == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }


                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                else
                {
                    return;
                }

                if (Request.QueryString["contaid"] != null)
                {
                    vcontaid = Request.QueryString["contaid"];
                }
                else
                {
                    return;
                }
            }

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Protocolo de Tratamiento Quimioterapeutico";

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            {
                // Runs on every request, including the first. The cast must match the master that
                // Page_PreInit picked from the same master value.
                if (Request.QueryString["master"] != "1")
                {
                    MainSalud aMaster = (MainSalud)Master;
                    aMaster.IDusuario = vIdPaciente;
                    aMaster.Contratoid = vcontaid;
                }
                else
                {
                    Editar aMaster = (Editar)Master;
                    aMaster.IDusuario = vIdPaciente;
                    aMaster.Contratoid = vcontaid;

                }
            }

            // The grid is rebound on every load from the current rows for this patient, newest
            // first by FECHA and then HORA. The contaid value does not take part in the filter.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.SelectCommand = "" + 
                 "  SELECT P.PROTOQUIMIOID,P.FECHA,P.HORA,TH.CODTIPO CODTIPO,"+ 
                 "         P.TIPOHISTOCLINICAID,PR.NOMBRE,P.USUAHOSID,P.CONTAID "+
                 "  FROM PROTOQUIMIO P INNER JOIN TIPOHISTOCLINICA TH " +
                 "   ON(P.TIPOHISTOCLINICAID=TH.TIPOHISTOCLINICAID) "+ 
                 "  INNER JOIN PROFESIONAL PR ON (P.PROFID=PR.PROFID) "+
                 "  WHERE USUAHOSID=@USUAHOSID "+
                 "  ORDER BY FECHA DESC, HORA DESC ";
            FBDataSource1.SelectParameters.Clear();
            FBDataSource1.SelectParameters.Add("USUAHOSID", vIdPaciente);

            GVHistoTrataQuimioDetalle.DataBind();
            ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroEncabSelecUno(GVHistoTrataQuimioDetalle);
            GVHistoTrataQuimioDetalle.Focus();
        }
        protected void PopupMenu_ItemClick(object source, DevExpress.Web.MenuItemEventArgs e)
        {

        }
        /// <summary>
        /// The cast (int)datavalue succeeds only when the boxed value is exactly an int. A long,
        /// decimal, string or DBNull throws and yields 0, so the image path is returned only for a
        /// positive boxed int.
        /// </summary>
        protected string GetImageName(object datavalue)
        {
            int datatype;

            try
            {
                datatype = (int)datavalue;
            }
            catch { datatype = 0; }


            if (datatype > 0)
            {
                return ("~/Images/256.png");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Both dates are parsed from the editors' text and written back as MM/dd/yyyy. Empty or
        /// unparsable text makes ToDateTime throw before any redirect happens.
        /// </summary>
        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            Response.Redirect("WFEpicrisisTratQuimio.aspx?fechaini=" + System.Convert.ToDateTime(ASPxDateEdit1.Text).ToString("MM/dd/yyyy") + "&&fechafin=" + System.Convert.ToDateTime(ASPxDateEdit2.Text).ToString("MM/dd/yyyy") + "&&codtipo=" + TxProcedimiento .Text+ "&&getid=" + vIdPaciente + "");
        }

        /// <summary>
        /// Opens the evolution form in a new window with Evolucionar=S. JavaScriptStringEncode
        /// escapes quotes so the URL can sit inside the single-quoted script literal, and the
        /// script is written straight into the response output.
        /// </summary>
        protected void Evolucionar_Click(object sender, EventArgs e)
        {
            string cadena;
            cadena = "WFEvolucionHistoria.aspx?vtipohc=1&&histoid=" + EvolHistoid.Text + "&&master=2&&getid=" + vIdPaciente + "&&contaid=" + vcontaid + "&&Evolucionar=S&&evolucionid=";

            Response.Write("<script>");
            Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(cadena) + "','_blank')");
            Response.Write("</script>");
        }

        /// <summary>
        /// Works like Evolucionar_Click but targets the evolution history page with Evolucionar=N.
        /// </summary>
        protected void HistoEvolucionar_Click(object sender, EventArgs e)
        {
            string cadena;
            cadena = "HistoEvolucionDet.aspx?vtipohc=1&&histoid=" + EvolHistoid.Text + "&&master=2&&getid=" + vIdPaciente + "&&contaid=" + vcontaid + "&&Evolucionar=N&&evolucionid=";

            Response.Write("<script>");
            Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(cadena) + "','_blank')");
            Response.Write("</script>");
        }

        /// <summary>
        /// Prints the evolutions for the history in EvolHistoid, sending the never-assigned date
        /// and code fields as empty values.
        /// </summary>
        protected void ImpEvoluciones_Click(object sender, EventArgs e)
        {
            string cadena;
            cadena = "Reporte/ReportesEvolucionTotal.aspx?vtipohc=1&&histoid=" + EvolHistoid.Text + "&&master=2&&getid=" + vIdPaciente + "&&contaid=" + vcontaid + "&&fechaini=" + fechaini + "&&fechafin=" + fechafin + "&&codtipo=" + vcodtipo;

            Response.Write("<script>");
            Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(cadena) + "','_blank')");
            Response.Write("</script>");
        }

        /// <summary>
        /// Prints the evolutions for the history in EvolHistoidFec, limited to the range in
        /// ASPxDateEdit3 and ASPxDateEdit4 and formatted MM/dd/yyyy as in ASPxButton1_Click.
        /// </summary>
        protected void ImprimirEvolFechas_Click(object sender, EventArgs e)
        {
            string cadena;
            cadena = "Reporte/ReportesEvolucionTotal.aspx?vtipohc=1&&histoid=" + EvolHistoidFec.Text + "&&master=2&&getid=" + vIdPaciente + "&&contaid=" + vcontaid + "&&fechaini=" + System.Convert.ToDateTime(ASPxDateEdit3.Text).ToString("MM/dd/yyyy") + "&&fechafin=" + System.Convert.ToDateTime(ASPxDateEdit4.Text).ToString("MM/dd/yyyy") + "&&codtipo=" + vcodtipo;

            Response.Write("<script>");
            Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(cadena) + "','_blank')");
            Response.Write("</script>");
        }
    }
}
