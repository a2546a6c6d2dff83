namespace SelveTo.Historia.Reporte
{
    public partial class ReportesEvolucionTotal
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
