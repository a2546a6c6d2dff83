namespace SelveTo.Historia
{
    public partial class WFEpicrisisTratQuimio
    {
        protected global::System.Web.UI.WebControls.Button Imprimir;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor HtmlEpicrisisTratQuimioTotal;
    }
}
