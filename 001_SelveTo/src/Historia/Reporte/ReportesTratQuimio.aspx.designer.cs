namespace SelveTo.Historia.Reporte
{
    public partial class ReportesTratQuimio
    {
        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer DocumentViewer1;
    }
}
