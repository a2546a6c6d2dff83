namespace SelveTo.Historia
{
    public partial class WFAiepimenor2meses
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxButton BtnGuardarM2;
        protected global::DevExpress.Web.ASPxButton BtnActualizarM2;
        protected global::DevExpress.Web.ASPxButton BtnImprimirM2;
        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxFormLayout GVHistoclinicaAIEPI;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel histoclinica;
        protected global::DevExpress.Web.ASPxLabel entidad;
        protected global::DevExpress.Web.ASPxLabel ciudad;
        protected global::DevExpress.Web.ASPxLabel nombre;
        protected global::DevExpress.Web.ASPxLabel edad;
        protected global::DevExpress.Web.ASPxLabel sexo;
        protected global::DevExpress.Web.ASPxLabel fecnaci;
        protected global::DevExpress.Web.ASPxLabel responsable;
        protected global::DevExpress.Web.ASPxLabel parentesco;
        protected global::DevExpress.Web.ASPxLabel telresponsable;
        protected global::DevExpress.Web.ASPxLabel direccion;
        protected global::DevExpress.Web.ASPxMemo Motivoconsulta;
        protected global::DevExpress.Web.ASPxSpinEdit temperatura;
        protected global::DevExpress.Web.ASPxTextBox frecardiaca;
        protected global::DevExpress.Web.ASPxTextBox frecrespiratoria;
        protected global::DevExpress.Web.ASPxSpinEdit talla;
        protected global::DevExpress.Web.ASPxSpinEdit peso;
        protected global::DevExpress.Web.ASPxSpinEdit pc;
        protected global::DevExpress.Web.ASPxTextBox indmascorporal;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor Formato;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSourceAIEPI;
    }
}
