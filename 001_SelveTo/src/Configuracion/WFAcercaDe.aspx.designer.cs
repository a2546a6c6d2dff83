namespace SelveTo.Configuracion
{
    public partial class WFAcercaDe
    {
        protected global::DevExpress.Web.ASPxRoundPanel ASPxRoundPanel1;
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        protected global::DevExpress.Web.ASPxLabel LblLicSoft;
        protected global::DevExpress.Web.ASPxLabel LblVersion;
        protected global::DevExpress.Web.ASPxLabel LblVersionBD;
        protected global::DevExpress.Web.ASPxLabel LblVisitenos;
        protected global::DevExpress.Web.ASPxLabel LblTelefono;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E1;
        protected global::DevExpress.Web.ASPxImage ASPxFormLayout1_E3;
        protected global::DevExpress.Web.ASPxLabel ASPxFormLayout1_E2;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelTextError;
    }
}
