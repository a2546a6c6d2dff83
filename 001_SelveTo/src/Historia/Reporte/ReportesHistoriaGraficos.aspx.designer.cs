namespace SelveTo.Historia.Reporte
{
    public partial class ReportesHistoriaGraficos
    {
        protected global::DevExpress.Web.ASPxLabel LbMensaje;
        protected global::DevExpress.XtraCharts.Web.WebChartControl WebChartControl1;
    }
}
