namespace SelveTo.Configuracion
{
    public partial class WFPlantillas
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxComboBox IdPlantilla;
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout2;
        protected global::DevExpress.Web.ASPxTextBox Grupo;
        protected global::DevExpress.Web.ASPxTextBox Nombre;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor FormPlantilla;
        protected global::DevExpress.Web.ASPxButton BtnGuardar;
        protected global::DevExpress.Web.ASPxButton BtnEliminar;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
    }
}
