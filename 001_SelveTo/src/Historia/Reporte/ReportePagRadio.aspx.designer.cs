namespace SelveTo.Historia.Reporte
{
    public partial class ReportePagRadio
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
