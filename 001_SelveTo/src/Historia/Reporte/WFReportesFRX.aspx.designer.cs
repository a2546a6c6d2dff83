namespace SelveTo.Historia.Reporte
{
    public partial class WFReportesFRX
    {
        protected global::FastReport.Web.WebReport WebReport1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
