namespace SelveTo.Historia
{
    public partial class WFRiesgos
    {
        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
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
        protected global::DevExpress.Web.ASPxLabel Lbacompanante;
        protected global::DevExpress.Web.ASPxLabel lbTelacompanante;
        protected global::DevExpress.Web.ASPxLabel lbParentesco;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxGridLookup ProfesionalAdic;
        protected global::DevExpress.Web.ASPxDateEdit FechaPS;
        protected global::DevExpress.Web.ASPxComboBox cmbcaidaprev;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedNinguno;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedTranSed;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedDiuret;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedHipoten;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedAntidep;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedAntiPark;
        protected global::DevExpress.Web.ASPxCheckBox ChkMedOtros;
        protected global::DevExpress.Web.ASPxCheckBox ChkDefNinguno;
        protected global::DevExpress.Web.ASPxCheckBox ChkDefAudit;
        protected global::DevExpress.Web.ASPxCheckBox ChkDefVisual;
        protected global::DevExpress.Web.ASPxCheckBox ChkDefExtrem;
        protected global::DevExpress.Web.ASPxComboBox CmbEstadoMental;
        protected global::DevExpress.Web.ASPxCheckBox ChkDeamNormal;
        protected global::DevExpress.Web.ASPxCheckBox ChkDeamSegura;
        protected global::DevExpress.Web.ASPxCheckBox ChkDeamInsegura;
        protected global::DevExpress.Web.ASPxCheckBox ChkDeamImposible;
        protected global::DevExpress.Web.ASPxLabel Resultados;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor barrera;
        protected global::DevExpress.Web.ASPxButton BtnGuardar;
        protected global::DevExpress.Web.ASPxButton BtnUpdate;
        protected global::System.Web.UI.WebControls.Button BtnImprimir;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataMaster;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDiagnostico;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
    }
}
