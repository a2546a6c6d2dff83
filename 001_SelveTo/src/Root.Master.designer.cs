namespace SelveTo
{
    public partial class RootMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Body;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxSplitter ASPxSplitter1;
        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl1;
        protected global::DevExpress.Web.ASPxImage ASPxImage1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor TitleLink;
        protected global::DevExpress.Web.ASPxPopupControl PopupInfoPaciente;
        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        public global::DevExpress.Web.ASPxBinaryImage ASPxBinaryImage2;
        protected global::DevExpress.Web.ASPxLabel LblTitUsuNombre;
        public global::DevExpress.Web.ASPxLabel LblUsuNombre;
        protected global::DevExpress.Web.ASPxLabel LblTitUsuEntidad;
        public global::DevExpress.Web.ASPxLabel LblUsuEntidad;
        protected global::DevExpress.Web.ASPxLabel LblTitUsuEdad;
        public global::DevExpress.Web.ASPxLabel LblUsuEdad;
        protected global::DevExpress.Web.ASPxLabel LblTitUsuEstCivil;
        public global::DevExpress.Web.ASPxLabel LblUsuEstCivil;
        protected global::DevExpress.Web.ASPxLabel LblTitUsuOcupa;
        public global::DevExpress.Web.ASPxLabel LblUsuOcupa;
        public global::DevExpress.Web.ASPxBinaryImage ASPxBinaryImage1;
        protected global::DevExpress.Web.ASPxImage ImgLogoEmp;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelUser;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelVisitors;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelUsuarios;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxLabel LblEmpresaAct;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelSucursal;
        protected global::DevExpress.Web.ASPxMenu ASPxMenu1;
        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Content;
        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl4;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    }
}
