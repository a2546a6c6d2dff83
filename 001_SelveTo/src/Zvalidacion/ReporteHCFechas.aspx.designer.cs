namespace SelveTo.Zvalidacion
{


    public partial class ReporteHCFechas
    {

        protected global::DevExpress.XtraReports.Web.ASPxDocumentViewer ASPxDocumentViewer1;
    }
}
