namespace SelveTo.ReporteEpicriTotal
{
    public partial class WFGammagrafia
    {
        protected global::DevExpress.Web.ASPxFormLayout GVGammagrafia;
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
        protected global::DevExpress.Web.ASPxLabel Lbacompanante;
        protected global::DevExpress.Web.ASPxLabel lbTelacompanante;
        protected global::DevExpress.Web.ASPxLabel lbParentesco;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxGridLookup ProfesionalAdic;
        protected global::DevExpress.Web.ASPxDateEdit FechaPS;
        protected global::DevExpress.Web.ASPxTextBox Farmaco;
        protected global::DevExpress.Web.ASPxMemo Descripcion;
        protected global::DevExpress.Web.ASPxMemo Opinion;
        protected global::DevExpress.Web.ASPxButton BTGuardar;
        protected global::DevExpress.Web.ASPxButton BTActualizar;
        protected global::DevExpress.Web.ASPxButton BtnImprimir;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBData;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
    }
}