namespace SelveTo.ReporteEpicriTotal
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
        protected global::DevExpress.Web.ASPxLabel tipoedad;
        protected global::DevExpress.Web.ASPxLabel identipo;
        protected global::DevExpress.Web.ASPxLabel numerodoc;
        protected global::DevExpress.Web.ASPxLabel direccion;
        protected global::DevExpress.Web.ASPxLabel ciudad;
        protected global::DevExpress.Web.ASPxLabel telefono;
        protected global::DevExpress.Web.ASPxLabel entidad;
        protected global::DevExpress.Web.ASPxLabel lbContrato;
        protected global::DevExpress.Web.ASPxLabel tipoafilia;
        protected global::DevExpress.Web.ASPxLabel tipousua;
        protected global::DevExpress.Web.ASPxLabel rescaidajh;
        protected global::DevExpress.Web.ASPxLabel anulada;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxLabel Ripconsulta;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxGridLookup ProfesionalAdic;
        protected global::DevExpress.Web.ASPxDateEdit FechaPS;
        protected global::DevExpress.Web.ASPxButton AgregarM;
        protected global::DevExpress.Web.ASPxGridView GridMedicamentos;
        protected global::DevExpress.Web.ASPxSpinEdit vigenciapres;
        protected global::DevExpress.Web.ASPxMemo juiciopres;
        protected global::DevExpress.Web.ASPxButton BtnActualizar;
        protected global::DevExpress.Web.ASPxButton BtnImprimir;
        protected global::DevExpress.Web.ASPxButton btCopiar;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMaster;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDiagnostico;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDetalle;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMedicamento;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
    }
}
