namespace SelveTo.Account
{
    public partial class Login
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::DevExpress.Web.ASPxPopupControl PopupControlLogin;
        protected global::DevExpress.Web.ASPxPanel Panel1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxGridLookup GLEmpresas;
        protected global::System.Web.UI.WebControls.SqlDataSource sds;
        protected global::DevExpress.Web.ASPxLabel lblUserName;
        protected global::DevExpress.Web.ASPxTextBox tbUserName;
        protected global::DevExpress.Web.ASPxLabel lbPassword;
        protected global::DevExpress.Web.ASPxTextBox tbPassword;
        protected global::DevExpress.Web.ASPxButton btnNative;
        protected global::DevExpress.Web.ASPxCheckBox ChkNoCerrarSession;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxGridLookup GLSucursales;
        protected global::System.Web.UI.WebControls.SqlDataSource DataSourceSucursales;
        protected global::DevExpress.Web.ASPxButton btnContinuar;
    }
}
