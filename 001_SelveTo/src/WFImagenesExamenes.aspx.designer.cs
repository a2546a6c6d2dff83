namespace SelveTo
{
    public partial class WFImagenesExamenes
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxFormLayout GVImagenesExamen;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxLabel histoclica;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxLabel encabezado;
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E2;
        protected global::DevExpress.Web.ASPxDateEdit fecha;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E3;
        protected global::DevExpress.Web.ASPxTextBox nombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E4;
        protected global::DevExpress.Web.ASPxMemo observacion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E5;
        protected global::DevExpress.Web.ASPxUploadControl uplImage;
        protected global::DevExpress.Web.ASPxButton btnUpload;
        protected global::DevExpress.Web.ASPxGridView Imagenes;
        protected global::System.Web.UI.WebControls.SqlDataSource FBImagen;
        protected global::System.Web.UI.WebControls.SqlDataSource FBData;
    }
}
