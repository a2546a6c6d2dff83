namespace SelveTo
{
    public partial class Editar
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        protected global::DevExpress.Web.ASPxHiddenField Hidden1;
    }
}
