namespace SelveTo.Historia
{
    public partial class WFReferencia
    {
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
        protected global::DevExpress.Web.ASPxLabel entidad;
        protected global::DevExpress.Web.ASPxLabel telefono;
        protected global::DevExpress.Web.ASPxLabel tipoafilia;
        protected global::DevExpress.Web.ASPxLabel tipousua;
        protected global::DevExpress.Web.ASPxLabel email;
        protected global::DevExpress.Web.ASPxLabel OtroGenero;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxGridLookup Factura;
        protected global::DevExpress.Web.ASPxButton BtnConsultar;
        protected global::DevExpress.Web.ASPxTextBox Resnombre1;
        protected global::DevExpress.Web.ASPxTextBox Resnombre2;
        protected global::DevExpress.Web.ASPxTextBox Resapellido1;
        protected global::DevExpress.Web.ASPxTextBox Resapellido2;
        protected global::DevExpress.Web.ASPxComboBox ResTipoIdentificacion;
        protected global::DevExpress.Web.ASPxTextBox Resnumeroidentificacion;
        protected global::DevExpress.Web.ASPxTextBox Resdireccion;
        protected global::DevExpress.Web.ASPxTextBox Restelefono;
        protected global::DevExpress.Web.ASPxGridLookup Resmunicipio;
        protected global::DevExpress.Web.ASPxGridLookup Profesional;
        protected global::DevExpress.Web.ASPxTextBox servicioparasol;
        protected global::DevExpress.Web.ASPxGridLookup Servicio;
        protected global::DevExpress.Web.ASPxTextBox numref;
        protected global::DevExpress.Web.ASPxTextBox fecharef;
        protected global::DevExpress.Web.ASPxTextBox horaref;
        protected global::DevExpress.Web.ASPxGridLookup Refentidad;
        protected global::DevExpress.Web.ASPxMemo problemas;
        protected global::DevExpress.Web.ASPxMemo antecedentes;
        protected global::DevExpress.Web.ASPxMemo examenfisico;
        protected global::DevExpress.Web.ASPxMemo diagnostico;
        protected global::DevExpress.Web.ASPxMemo revisionsistemas;
        protected global::DevExpress.Web.ASPxMemo tratamiento;
        protected global::DevExpress.Web.ASPxMemo formulamedica;
        protected global::DevExpress.Web.ASPxComboBox IdPlantilla;
        protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor Formato;
        protected global::DevExpress.Web.ASPxButton BTInsertar;
        protected global::DevExpress.Web.ASPxButton BTActualizar;
        protected global::DevExpress.Web.ASPxButton BTBorrar;
        protected global::DevExpress.Web.ASPxButton BTImprimir;
        protected global::System.Web.UI.WebControls.Label lBerror;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource4;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource5;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource6;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource7;
        protected global::System.Web.UI.WebControls.SqlDataSource FbData;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataPlant;
    }
}
