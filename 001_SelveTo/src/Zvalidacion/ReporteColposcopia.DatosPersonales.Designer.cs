namespace SelveTo.ZValidacion {
    using System;
    using System.Drawing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting.BarCode;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Summary description for ReporteColposcopia.
    /// </summary>
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport {

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6() {
            // 
            // xcitanterior
            // 
            this.xcitanterior.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xcitanterior.LocationFloat = new DevExpress.Utils.PointFloat(300.1999F, 35.49996F);
            this.xcitanterior.Name = "xcitanterior";
            this.xcitanterior.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xcitanterior.SizeF = new System.Drawing.SizeF(190.2083F, 52.46165F);
            this.xcitanterior.StylePriority.UseBorders = false;
            this.xcitanterior.StylePriority.UseFont = false;
            this.xcitanterior.StylePriority.UseTextAlignment = false;
            this.xcitanterior.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xfur
            // 
            this.xfur.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xfur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xfur.LocationFloat = new DevExpress.Utils.PointFloat(147.263F, 35.49996F);
            this.xfur.Name = "xfur";
            this.xfur.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfur.SizeF = new System.Drawing.SizeF(152.9369F, 52.46165F);
            this.xfur.StylePriority.UseBorders = false;
            this.xfur.StylePriority.UseFont = false;
            this.xfur.StylePriority.UseTextAlignment = false;
            this.xfur.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(490.4082F, 18.74997F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(206.1891F, 16.75F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "6. ANTICONCEPTIVO ACTUAL";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(300.1999F, 18.74998F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(190.2083F, 16.75F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "5. CITOLOGIA ANTERIOR";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(4.090203F, 3F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(794.9097F, 15F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "DATOS PERSONALES";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xnombre1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(1.000113F, 35.49996F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(146.2629F, 52.46165F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            this.xnombre1.StylePriority.UseTextAlignment = false;
            this.xnombre1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xedad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(696.5974F, 18.74997F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(102.4024F, 16.74999F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.StylePriority.UseTextAlignment = false;
            this.xedad.Text = "7. EDAD (AÑOS)";
            this.xedad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xtipo
            // 
            this.xtipo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xtipo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(147.263F, 18.74998F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(152.9369F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.StylePriority.UseTextAlignment = false;
            this.xtipo.Text = "4. FUR";
            this.xtipo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xgenero
            // 
            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xgenero.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(2.000109F, 87.96159F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(145.263F, 19.87498F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.StylePriority.UseTextAlignment = false;
            this.xgenero.Text = "ESTADO CIVIL";
            this.xgenero.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnombre
            // 
            this.xnombre.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xnombre.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(2.000088F, 18.74998F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(145.2629F, 16.75001F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.StylePriority.UseTextAlignment = false;
            this.xnombre.Text = "3. NOMBRE Y APELLIDOS";
            this.xnombre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // observaciones
            // 
            this.observaciones.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.observaciones.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.observaciones.LocationFloat = new DevExpress.Utils.PointFloat(1.000111F, 1122.325F);
            this.observaciones.Name = "observaciones";
            this.observaciones.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.observaciones.SizeF = new System.Drawing.SizeF(798F, 52.39014F);
            this.observaciones.StylePriority.UseBorders = false;
            this.observaciones.StylePriority.UseFont = false;
            this.observaciones.Text = "OBSERVACIONES:";
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // ReporteColposcopia
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(23, 24, 51, 11);
            this.PageHeight = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
