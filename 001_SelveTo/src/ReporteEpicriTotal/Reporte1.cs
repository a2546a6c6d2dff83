/*
 * Defines an empty report layout with a detail band and top and bottom margin bands, each margin
 * 100 high. The constructor builds the layout, and Dispose releases the component container when
 * disposing.
 */
using DevExpress.XtraReports.UI;

namespace SelveTo.ReporteEpicriTotal
{
    public class Reporte1 : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        public Reporte1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Height = 100;
            this.BottomMargin.Height = 100;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
