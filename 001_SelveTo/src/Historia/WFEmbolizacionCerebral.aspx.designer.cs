namespace SelveTo.Historia
{

    public partial class WFEmbolizacionCerebral
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        protected global::DevExpress.Web.ASPxCallback ASPxCallback1;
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
        protected global::DevExpress.Web.ASPxLabel rescaidajh;
        protected global::DevExpress.Web.ASPxLabel anulada;
        protected global::DevExpress.Web.ASPxLabel Titulo;
        protected global::DevExpress.Web.ASPxLabel fecatencion;
        protected global::DevExpress.Web.ASPxLabel sedatencion;
        protected global::DevExpress.Web.ASPxLabel Atendidopor;
        protected global::DevExpress.Web.ASPxLabel Lbacompanante;
        protected global::DevExpress.Web.ASPxLabel lbTelacompanante;
        protected global::DevExpress.Web.ASPxLabel lbParentesco;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;
        protected global::DevExpress.Web.ASPxGridLookup ProfesionalAdic;
        protected global::DevExpress.Web.ASPxDateEdit FechaPS;
        protected global::DevExpress.Web.ASPxSpinEdit Freccardiaca;
        protected global::DevExpress.Web.ASPxSpinEdit Frecrespiratoria;
        protected global::DevExpress.Web.ASPxSpinEdit Temperatura;
        protected global::DevExpress.Web.ASPxLabel GVArteriografia_E3;
        protected global::DevExpress.Web.ASPxSpinEdit Presdiastole;
        protected global::DevExpress.Web.ASPxSpinEdit Pressistole;
        protected global::DevExpress.Web.ASPxTextBox HoraInicio;
        protected global::DevExpress.Web.ASPxTextBox HoraFin;
        protected global::DevExpress.Web.ASPxMemo TipoAnestesia;
        protected global::DevExpress.Web.ASPxMemo Diagpreoperatorio;
        protected global::DevExpress.Web.ASPxMemo diagpostoperatorio;
        protected global::DevExpress.Web.ASPxMemo Complicaciones;
        protected global::DevExpress.Web.ASPxMemo Clascirugia;
        protected global::DevExpress.Web.ASPxMemo Tipoprocedimiento;
        protected global::DevExpress.Web.ASPxMemo Procrealizados;
        protected global::DevExpress.Web.ASPxMemo Descripcion;
        protected global::DevExpress.Web.ASPxMemo Angiografiacontrol;
        protected global::DevExpress.Web.ASPxMemo Angiografiacontrol2;
        protected global::DevExpress.Web.ASPxMemo Heparina;
        protected global::DevExpress.Web.ASPxMemo Cirujano;
        protected global::DevExpress.Web.ASPxMemo Anestesiologo;
        protected global::DevExpress.Web.ASPxMemo Enfermera;
        protected global::DevExpress.Web.ASPxMemo Circulante;
        protected global::DevExpress.Web.ASPxMemo Recomendaciones;
        protected global::DevExpress.Web.ASPxButton BTGuardar;
        protected global::DevExpress.Web.ASPxButton BTActualizar;
        protected global::DevExpress.Web.ASPxButton BtnImprimir;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDEmpresas2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBData;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
    }
}
