namespace SelveTo.Historia.Reporte
{
    public partial class ReportesEvolucion
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
