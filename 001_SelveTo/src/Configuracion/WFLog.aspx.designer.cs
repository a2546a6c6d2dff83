namespace SelveTo.Configuracion
{
    public partial class WFLog
    {
        protected global::DevExpress.Web.ASPxFormLayout FLDetalleContacto;
        protected global::DevExpress.Web.ASPxGridLookup GLUsuarios;
        protected global::DevExpress.Web.ASPxDateEdit DEFecha;
        protected global::DevExpress.Web.ASPxButton btnBuscar;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor HTMLLog;
        protected global::DevExpress.Web.ASPxButton btnImprimir;
        protected global::System.Web.UI.WebControls.SqlDataSource DSUsuarios;
    }
}
