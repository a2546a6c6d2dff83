namespace SelveTo.Historia.Reporte
{
    public partial class ReportesHistoria
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
