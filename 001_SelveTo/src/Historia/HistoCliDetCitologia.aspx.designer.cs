namespace SelveTo.Historia
{
    public partial class HistoCliDetCitologia
    {
        protected global::DevExpress.Web.ASPxSplitter SplitHistoDet;
        protected global::DevExpress.Web.ASPxGridView GVHistoCliDetalle;
        protected global::DevExpress.Web.ASPxPopupMenu PopupMenu;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::DevExpress.Web.ASPxPopupControl PopFramingham;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxTextBox TxProcedimiento;
        protected global::DevExpress.Web.ASPxButton ASPxButton1;
    }
}
