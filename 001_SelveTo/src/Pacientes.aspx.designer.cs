namespace SelveTo
{
    public partial class Pacientes
    {
        protected global::DevExpress.Web.ASPxTextBox Buscar;

        protected global::DevExpress.Web.ASPxButton BtBuscar;

        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;

        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;

        protected global::DevExpress.Web.ASPxGridView GVUsuaHosp;

        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;

        protected global::DevExpress.Web.ASPxPopupControl PopupControlRips;

        protected global::DevExpress.Web.ASPxUploadControl uplImage;

        protected global::DevExpress.Web.ASPxButton btnUpload;

        protected global::DevExpress.Web.ASPxPopupMenu PopupMenu;

        protected global::System.Web.UI.WebControls.SqlDataSource FBDUsuaHosp;
    }
}
