namespace SelveTo.Historia
{
    public partial class HistoEvolucionDet
    {
        protected global::DevExpress.Web.ASPxSplitter SplitHistoDet;
        protected global::DevExpress.Web.ASPxGridView GVHistoCliDetalle;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
    }
}
