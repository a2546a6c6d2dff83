namespace SelveTo.Historia.Reporte
{
    public partial class WFReporteCorreo
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer ASPxDocumentViewer1;
    }
}
