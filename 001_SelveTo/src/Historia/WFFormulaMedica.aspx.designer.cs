namespace SelveTo.Historia
{
    public partial class WFFormulaMedica
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;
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
        protected global::DevExpress.Web.ASPxLabel Ripconsulta;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxMemo Fmedica;
        protected global::System.Web.UI.WebControls.Button AgregarM;
        protected global::DevExpress.Web.ASPxGridView GridMedicamentos;
        protected global::DevExpress.Web.ASPxGridLookup ServiciosForMed;
        protected global::DevExpress.Web.ASPxSpinEdit vigenciapres;
        protected global::System.Web.UI.WebControls.Button BtnAgrServ;
        protected global::DevExpress.Web.ASPxMemo Recomendaciones;
        protected global::System.Web.UI.WebControls.Button BtnGuardarRec;
        protected global::System.Web.UI.WebControls.Button BtnImprimir;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMaster;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDiagnostico;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMedicamento;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataServiciosForMed;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDetalle;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
    }
}
