namespace SelveTo.Historia.Reporte
{
    public partial class ReporteTQFechas
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer ASPxDocumentViewer1;
    }
}
