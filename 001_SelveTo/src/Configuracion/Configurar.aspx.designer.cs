namespace SelveTo.Configuracion
{
    public partial class WebConfigurar
    {
        protected global::DevExpress.Web.ASPxPageControl ASPxPageControl1;
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        protected global::DevExpress.Web.ASPxComboBox CmbBoxtemas;
        protected global::DevExpress.Web.ASPxUploadControl RutaLogoEmp;
        protected global::DevExpress.Web.ASPxLabel lblFormatoImg;
        protected global::DevExpress.Web.ASPxLabel lblMaxArchivo;
        protected global::DevExpress.Web.ASPxCheckBox ChkMsnAbandono;
        protected global::DevExpress.Web.ASPxCheckBox MuestraAntecedentes;
        protected global::DevExpress.Web.ASPxCheckBox MostrarRip;
        protected global::DevExpress.Web.ASPxSpinEdit TamanoArchivos;
        protected global::DevExpress.Web.ASPxCheckBox ChkFirmaCentrada;
        protected global::DevExpress.Web.ASPxCheckBox ChkImpCedRegUlt;
        protected global::DevExpress.Web.ASPxCheckBox ChkNoImpFirma;
        protected global::DevExpress.Web.ASPxCheckBox chknoimptitulo;
        protected global::DevExpress.Web.ASPxCheckBox ChkSoloImpPlant;
        protected global::DevExpress.Web.ASPxCheckBox ChkSelAllRipEvol;
        protected global::DevExpress.Web.ASPxComboBox tiporeporte;
        protected global::DevExpress.Web.ASPxTextBox ConsecCitolo;
        protected global::DevExpress.Web.ASPxButton btnGrabar;
    }
}
