namespace SelveTo.Historia.Reporte
{
    public partial class ReportesExamenes
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
