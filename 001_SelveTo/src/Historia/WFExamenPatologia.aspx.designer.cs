namespace SelveTo.Historia
{
    public partial class WFExamenPatologia
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxButton BtnGuardar;
        protected global::DevExpress.Web.ASPxButton BtnActualizar;
        protected global::DevExpress.Web.ASPxButton BtnImprimir;
        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxFormLayout GVPatologia;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel histoclinica;
        protected global::DevExpress.Web.ASPxLabel numerodoc;
        protected global::DevExpress.Web.ASPxLabel edad;
        protected global::DevExpress.Web.ASPxLabel identipo;
        protected global::DevExpress.Web.ASPxLabel sexo;
        protected global::DevExpress.Web.ASPxLabel nombre;
        protected global::DevExpress.Web.ASPxLabel direccion;
        protected global::DevExpress.Web.ASPxLabel fecnaci;
        protected global::DevExpress.Web.ASPxLabel ciudadnac;
        protected global::DevExpress.Web.ASPxLabel telefono;
        protected global::DevExpress.Web.ASPxLabel entidad;
        protected global::DevExpress.Web.ASPxLabel ocupacion;
        protected global::DevExpress.Web.ASPxLabel profesional;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxTextBox consecutivo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxTextBox procedencia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::DevExpress.Web.ASPxGridLookup remite;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::DevExpress.Web.ASPxGridLookup envia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::DevExpress.Web.ASPxTextBox sitmuestra;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::DevExpress.Web.ASPxMemo matenviado;
        protected global::DevExpress.Web.ASPxMemo evoenferm;
        protected global::DevExpress.Web.ASPxMemo diagclinico;
        protected global::DevExpress.Web.ASPxMemo tratant;
        protected global::DevExpress.Web.ASPxMemo exameneslab;
        protected global::DevExpress.Web.ASPxMemo observaciones;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
    }
}
