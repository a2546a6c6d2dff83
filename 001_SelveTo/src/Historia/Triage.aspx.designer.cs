namespace SelveTo.Historia
{
    public partial class Triage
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
        protected global::DevExpress.Web.ASPxLabel Lbacompanante;
        protected global::DevExpress.Web.ASPxLabel lbTelacompanante;
        protected global::DevExpress.Web.ASPxLabel lbParentesco;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxMemo motivo;
        protected global::DevExpress.Web.ASPxComboBox IdPlantilla;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor Formato;
        protected global::DevExpress.Web.ASPxSpinEdit peso;
        protected global::DevExpress.Web.ASPxSpinEdit talla;
        protected global::DevExpress.Web.ASPxTextBox indmascorporal;
        protected global::DevExpress.Web.ASPxSpinEdit frecardiaca;
        protected global::DevExpress.Web.ASPxSpinEdit frecrespiratoria;
        protected global::DevExpress.Web.ASPxSpinEdit temperatura;
        protected global::DevExpress.Web.ASPxTextBox presarsistolica;
        protected global::DevExpress.Web.ASPxTextBox saturacion;
        protected global::DevExpress.Web.ASPxTextBox glasgow;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxMemo ImpDiag;
        protected global::DevExpress.Web.ASPxComboBox Clastriage;
        protected global::DevExpress.Web.ASPxButton BtInsertar;
        protected global::DevExpress.Web.ASPxButton BTActualizar;
        protected global::DevExpress.Web.ASPxButton BtImprimir;
        protected global::System.Web.UI.WebControls.Label lBerror;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource FbData;
    }
}
