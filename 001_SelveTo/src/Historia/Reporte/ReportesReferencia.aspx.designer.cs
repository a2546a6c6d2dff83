namespace SelveTo.Historia.Reporte
{
    public partial class ReportesReferencia
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
