namespace SelveTo.Historia.Reporte
{
    public partial class ReportesHistoriaAIEPI
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
