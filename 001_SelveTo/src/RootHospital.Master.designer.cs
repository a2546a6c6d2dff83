namespace SelveTo
{
    public partial class RootHospitalMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Body;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxSplitter ASPxSplitter1;

        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl1;

        protected global::DevExpress.Web.ASPxImage ASPxImage1;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor TitleLink;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;

        protected global::DevExpress.Web.ASPxButton ASPxButton1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelUser;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelVisitors;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelUsuarios;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor loginLink;

        protected global::DevExpress.Web.ASPxMenu ASPxMenu1;

        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl3;

        protected global::DevExpress.Web.ASPxSplitter ContentSplitter;

        protected global::DevExpress.Web.ASPxNavBar ASPxNavBar21;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Content;

        protected global::DevExpress.Web.SplitterContentControl SplitterContentControl4;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

        protected global::System.Web.UI.WebControls.XmlDataSource XmlDataSourceHeader;

        protected global::System.Web.UI.WebControls.XmlDataSource XmlDataSourceLeft;
    }
}
