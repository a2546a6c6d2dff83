/*
 * Shows a patient's full epicrisis as HTML in an editor and lets the user move on to a printable
 * report. Page_PreInit copies the query-string values into fields on every request, postbacks
 * included, so Page_Load and Imprimir_Click can read them. On first load the HTML is built for a
 * date range and type when all are given, otherwise for the whole record.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using DevExpress.Web;

namespace SelveTo.ReporteEpicriTotal
{
	public partial class WFEpicrisis : System.Web.UI.Page
	{
		private string vIdPaciente;
		private string vcodtipo ="";
		public string vHtmlEpicrisisTotal;
		private string fechaini;
		private string fechafin;
		/// <summary>
		/// Runs before Page_Load on each request. Missing dates become empty strings so later
		/// checks never meet null. A missing getid leaves the patient id null.
		/// </summary>
		protected void Page_PreInit(object sender, EventArgs e)
		{
			if (Request.QueryString["fechaini"] != null)
			{
				fechaini = Request.QueryString["fechaini"];
			}
			else
			{
				fechaini = "";
			}
			
			if (Request.QueryString["fechafin"] != null)
			{
				fechafin = Request.QueryString["fechafin"];
			}
			else
			{
				fechafin = "";
			}
			
			if (Request.QueryString["codtipo"] != null)
			{
				vcodtipo = Request.QueryString["codtipo"].ToString();
			}
			
			
			//===================== obtengo el documento paciente =====================
			if (Request.QueryString["getid"] != null)
			{
				vIdPaciente = Request.QueryString["getid"];
			}
			//===================== obtengo el documento paciente =====================
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				TNSBD.ZALTEMEX_VerificarSesion();
				this.Page.Title = "Portal ZALTEMEX - Historia Cardiología";
				if (vIdPaciente != null) {
					if (vIdPaciente != "") {
						// The filtered overload is used only when both dates and the type are
						// non-empty. If any one is missing, the whole record is shown.
						if (fechaini.ToString() != "" && fechafin.ToString() != "" && vcodtipo != "") {
							this.HtmlEpicrisisTotal.Html = Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotal (vIdPaciente, fechaini, fechafin, vcodtipo);
						} else {
							this.HtmlEpicrisisTotal.Html = Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotal (vIdPaciente);
						}
					} else {
						ScriptManager.RegisterStartupScript (this, typeof (Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en Agenda o Pacientes.') </script>", false);
					}
				} else {
					// A missing getid also hides the print button and the editor. An empty getid
					// only shows the alert.
					ScriptManager.RegisterStartupScript (this, typeof (Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en Agenda o Pacientes.') </script>", false);
					Imprimir.Visible = false;
					HtmlEpicrisisTotal.Visible = false;
				}
			}
			else
			{
				// On postback the master page gets the patient id and a cleared contract id.
				MainMaster MyMaster = (MainMaster) this.Master;
				MyMaster.IDusuario = vIdPaciente;
				MyMaster.Contratoid = null;
			}
			
		}

		protected void Imprimir_Click(object sender, EventArgs e)
		{
			// Only the two dates choose the target page. codtipo is passed along to either one.
			if(fechafin.ToString() != "" && fechaini.ToString() != "")
			{
				Response.Redirect ("Reporte/ReporteHCFechas.aspx?fechaini="+fechaini+"&&fechafin="+fechafin+"&&codtipo="+vcodtipo+"&&master=" + 2 + "&&getid=" + vIdPaciente + "&&contaid=");
			}
			else
			{
				Response.Redirect ("Reporte/ReporteEpicrisisTotal.aspx?fechaini="+fechaini+"&&fechafin="+fechafin+"&&codtipo="+vcodtipo+"&&master=" + 2 + "&&getid=" + vIdPaciente + "&&contaid=");
			}
		}
	}
}
