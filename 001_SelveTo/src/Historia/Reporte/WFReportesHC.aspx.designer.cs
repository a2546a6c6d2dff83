namespace SelveTo.Historia.Reporte
{
    public partial class WFReportesHC
    {
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSourceBalance;
        protected global::FastReport.Web.WebReport WebReport1;
    }
}
