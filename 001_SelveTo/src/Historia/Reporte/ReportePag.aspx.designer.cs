namespace SelveTo.Historia.Reporte
{
    public partial class ReportePag
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
