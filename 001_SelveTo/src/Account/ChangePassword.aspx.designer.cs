namespace SelveTo.Account
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxLabel lblCurrentPassword;
        protected global::DevExpress.Web.ASPxTextBox tbCurrentPassword;
        protected global::DevExpress.Web.ASPxLabel lblPassword;
        protected global::DevExpress.Web.ASPxTextBox tbPassword;
        protected global::DevExpress.Web.ASPxLabel lblConfirmPassword;
        protected global::DevExpress.Web.ASPxTextBox tbConfirmPassword;
        protected global::DevExpress.Web.ASPxButton btnChangePassword;
    }
}
