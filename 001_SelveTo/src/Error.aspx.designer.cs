namespace SelveTo
{
    public partial class WFError
    {
        protected global::System.Web.UI.WebControls.Label LbError;
    }
}
