namespace SelveTo.Historia
{
    public partial class WFEvolucionHistoria
    {
        protected global::DevExpress.Web.ASPxLabel tiporip;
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
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxLabel escolaridad;
        protected global::DevExpress.Web.ASPxLabel tipoafilia;
        protected global::DevExpress.Web.ASPxLabel tipousua;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxLabel Lbacompanante;
        protected global::DevExpress.Web.ASPxLabel lbTelacompanante;
        protected global::DevExpress.Web.ASPxLabel lbParentesco;
        protected global::DevExpress.Web.ASPxTextBox horaref;
        protected global::DevExpress.Web.ASPxTextBox fecharef;
        protected global::DevExpress.Web.ASPxGridLookup Profesional;
        protected global::DevExpress.Web.ASPxGridLookup Rip;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxMemo descripcion;
        protected global::DevExpress.Web.ASPxComboBox IdPlantilla;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor Formato;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::DevExpress.Web.ASPxButton BtInsertar;
        protected global::DevExpress.Web.ASPxButton BTActualizar;
        protected global::DevExpress.Web.ASPxButton BtImprimir;
        protected global::System.Web.UI.WebControls.Label lBerror;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBRips;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::System.Web.UI.WebControls.XmlDataSource XmlExamfisico;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataPlant;
    }
}
