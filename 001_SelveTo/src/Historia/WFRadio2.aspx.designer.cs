namespace SelveTo.Historia
{
    public partial class WFRadio2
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
        protected global::DevExpress.Web.ASPxLabel anulada;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxComboBox tipodosis;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor improcedimiento;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor enfermedadact;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor antecedentes;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor exfisico;
        protected global::DevExpress.Web.ASPxSpinEdit peso;
        protected global::DevExpress.Web.ASPxSpinEdit talla;
        protected global::DevExpress.Web.ASPxTextBox indsupcorporal;
        protected global::DevExpress.Web.ASPxSpinEdit frecardiaca;
        protected global::DevExpress.Web.ASPxSpinEdit frecrespiratoria;
        protected global::DevExpress.Web.ASPxSpinEdit temperatura;
        protected global::DevExpress.Web.ASPxSpinEdit presardiastolica;
        protected global::DevExpress.Web.ASPxSpinEdit presarsistolica;
        protected global::DevExpress.Web.ASPxTextBox cuadrohematico;
        protected global::DevExpress.Web.ASPxTextBox dhl;
        protected global::DevExpress.Web.ASPxTextBox psa;
        protected global::DevExpress.Web.ASPxTextBox testorena;
        protected global::DevExpress.Web.ASPxTextBox fa;
        protected global::DevExpress.Web.ASPxTextBox bun;
        protected global::DevExpress.Web.ASPxTextBox creatinina;
        protected global::DevExpress.Web.ASPxTextBox depcreatinina;
        protected global::DevExpress.Web.ASPxComboBox estadotratamiento;
        protected global::DevExpress.Web.ASPxDateEdit fechaproxdosis;
        protected global::DevExpress.Web.ASPxSpinEdit dosis;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor estadotext;
        protected global::DevExpress.Web.ASPxButton BTGuardar;
        protected global::DevExpress.Web.ASPxButton BTUpdate;
        protected global::DevExpress.Web.ASPxButton BtnImprimir;
        protected global::System.Web.UI.WebControls.Label lBerror;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource4;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataDiagExamenes;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataHCDiag;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataHCExa;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataExamenes;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataHCExa2;
    }
}
