namespace SelveTo.Historia
{
    public partial class AtencionCitas
    {
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E1;
        protected global::DevExpress.Web.ASPxGridView GVAtenCitas;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
    }
}
