namespace SelveTo.Account
{
    public partial class ChangePasswordSuccess
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
