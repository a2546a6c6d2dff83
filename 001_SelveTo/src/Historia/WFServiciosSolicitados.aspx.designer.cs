namespace SelveTo.Historia
{
    public partial class WFServiciosSolicitados
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxFormLayout GVHistoclinica;
        protected global::DevExpress.Web.ASPxLabel nombre;
        protected global::DevExpress.Web.ASPxLabel histoclica;
        protected global::DevExpress.Web.ASPxLabel sexo;
        protected global::DevExpress.Web.ASPxLabel fecnaci;
        protected global::DevExpress.Web.ASPxLabel edad;
        protected global::DevExpress.Web.ASPxLabel identipo;
        protected global::DevExpress.Web.ASPxLabel numerodoc;
        protected global::DevExpress.Web.ASPxLabel direccion;
        protected global::DevExpress.Web.ASPxLabel ciudad;
        protected global::DevExpress.Web.ASPxLabel entidad;
        protected global::DevExpress.Web.ASPxLabel telefono;
        protected global::DevExpress.Web.ASPxLabel tipoafilia;
        protected global::DevExpress.Web.ASPxLabel tipousua;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxGridLookup ServiciosOrdenMed;
        protected global::System.Web.UI.WebControls.Button BtnAgrServ;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor HServicios;
        protected global::System.Web.UI.WebControls.Button BtnGuardar;
        protected global::System.Web.UI.WebControls.Button BtnImprimir;
        protected global::DevExpress.Web.ASPxGridView GridServicios;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMaster;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDiagnostico;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDetalle;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataServicio;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataServiciosOrdenMed;
    }
}
