namespace SelveTo.Configuracion
{
    public partial class WFPlantillas2
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;

        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout2;

        protected global::DevExpress.Web.ASPxComboBox IdPlantilla;

        protected global::DevExpress.Web.ASPxCheckBox inactivo;

        protected global::DevExpress.Web.ASPxTextBox Grupo;

        protected global::DevExpress.Web.ASPxTextBox Nombre;

        protected global::DevExpress.Web.ASPxCheckBox Mdiagnosticos;

        protected global::DevExpress.Web.ASPxCheckBox Exageneral;

        protected global::DevExpress.Web.ASPxCheckBox Mexafisico;

        protected global::DevExpress.Web.ASPxCheckBox Odontograma;

        protected global::DevExpress.Web.ASPxCheckBox ChTriage;

        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor FormPlantilla;

        protected global::DevExpress.Web.ASPxMemo Campoobligatorio;

        protected global::DevExpress.Web.ASPxButton BtnGuardar;

        protected global::DevExpress.Web.ASPxButton BtnEliminar;

        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
    }
}
