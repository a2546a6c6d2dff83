namespace SelveTo.ReporteEpicriTotal
{
    public partial class ReporteEpicrisisTotal
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DVReporteEpicrisisTotal;
    }
}
