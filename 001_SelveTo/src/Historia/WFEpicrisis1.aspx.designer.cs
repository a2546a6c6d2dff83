namespace SelveTo.Historia
{
    public partial class WFEpicrisis1
    {
        protected global::System.Web.UI.WebControls.Button Imprimir;

        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor HtmlEpicrisisTotal;
    }
}
