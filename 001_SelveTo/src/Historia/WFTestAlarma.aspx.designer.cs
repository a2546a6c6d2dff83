namespace SelveTo.Historia
{
    public partial class WFTestAlarma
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
        protected global::DevExpress.Web.ASPxGridLookup ProfesionalAdic;
        protected global::DevExpress.Web.ASPxLabel msj;
        protected global::DevExpress.Web.ASPxComboBox cmbmareo;
        protected global::DevExpress.Web.ASPxTextBox obsmareo;
        protected global::DevExpress.Web.ASPxComboBox cmbahogo;
        protected global::DevExpress.Web.ASPxTextBox obsahogo;
        protected global::DevExpress.Web.ASPxComboBox cmbdoltorax;
        protected global::DevExpress.Web.ASPxTextBox obsdoltorax;
        protected global::DevExpress.Web.ASPxComboBox cmbpalpit;
        protected global::DevExpress.Web.ASPxTextBox obspalpit;
        protected global::DevExpress.Web.ASPxComboBox cmbinsomnio;
        protected global::DevExpress.Web.ASPxTextBox obsinsomnio;
        protected global::DevExpress.Web.ASPxComboBox cmbdesayuno;
        protected global::DevExpress.Web.ASPxComboBox cmbtomomed;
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
