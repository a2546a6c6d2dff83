namespace SelveTo.ReporteEpicriTotal
{
	public partial class WFEpicrisis
	{
		protected global::System.Web.UI.WebControls.Button Imprimir;
		protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor HtmlEpicrisisTotal;
	}
}
