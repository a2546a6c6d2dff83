namespace SelveTo.ZValidacion
{
    public partial class ReporteEcografia
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrEmpresa = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xinterpretacion4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xinterpretacion3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xinterpretacion2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xinterpretacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdescripcion = new DevExpress.XtraReports.UI.XRLabel();
            this.fecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xespmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xregmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xccmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrEmpresa,
            this.LogoEmpresa});
            this.TopMargin.HeightF = 82F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrEmpresa
            // 
            this.xrEmpresa.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrEmpresa.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(212.5F, 25F);
            this.xrEmpresa.Multiline = true;
            this.xrEmpresa.Name = "xrEmpresa";
            this.xrEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmpresa.SizeF = new System.Drawing.SizeF(382.6646F, 24.08332F);
            this.xrEmpresa.StylePriority.UseBorders = false;
            this.xrEmpresa.StylePriority.UseFont = false;
            this.xrEmpresa.StylePriority.UseTextAlignment = false;
            this.xrEmpresa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(5F, 3F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(168.93F, 76.56F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 8.333333F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 666.005F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(1.999998F, 10.91667F);
            this.Titulo.Multiline = true;
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(800F, 24.08333F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "TITULO";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel3,
            this.xinterpretacion4,
            this.xinterpretacion3,
            this.xinterpretacion2,
            this.xinterpretacion,
            this.xrLabel7,
            this.xdescripcion,
            this.fecha,
            this.xnombre1,
            this.xedad1,
            this.xedad,
            this.xnumero,
            this.xnumero1});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0.9998958F, 70.79172F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(801.0001F, 595.2133F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(69.96844F, 295.5417F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(29.41318F, 16.75003F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "4.";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(69.96844F, 267.2083F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(29.41318F, 16.75003F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "3.";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(69.96844F, 236.7499F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(29.41318F, 16.75003F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "2.";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(69.96844F, 209.3189F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(29.41318F, 16.75003F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "1.";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xinterpretacion4
            // 
            this.xinterpretacion4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xinterpretacion4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xinterpretacion4.LocationFloat = new DevExpress.Utils.PointFloat(99.38161F, 295.5416F);
            this.xinterpretacion4.Multiline = true;
            this.xinterpretacion4.Name = "xinterpretacion4";
            this.xinterpretacion4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xinterpretacion4.SizeF = new System.Drawing.SizeF(667.5765F, 21.95837F);
            this.xinterpretacion4.StylePriority.UseBorders = false;
            this.xinterpretacion4.StylePriority.UseFont = false;
            this.xinterpretacion4.StylePriority.UseTextAlignment = false;
            this.xinterpretacion4.Text = "\r\n";
            this.xinterpretacion4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // xinterpretacion3
            // 
            this.xinterpretacion3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xinterpretacion3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xinterpretacion3.LocationFloat = new DevExpress.Utils.PointFloat(99.38161F, 267.2082F);
            this.xinterpretacion3.Multiline = true;
            this.xinterpretacion3.Name = "xinterpretacion3";
            this.xinterpretacion3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xinterpretacion3.SizeF = new System.Drawing.SizeF(667.5764F, 21.95837F);
            this.xinterpretacion3.StylePriority.UseBorders = false;
            this.xinterpretacion3.StylePriority.UseFont = false;
            this.xinterpretacion3.StylePriority.UseTextAlignment = false;
            this.xinterpretacion3.Text = "\r\n";
            this.xinterpretacion3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // xinterpretacion2
            // 
            this.xinterpretacion2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xinterpretacion2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xinterpretacion2.LocationFloat = new DevExpress.Utils.PointFloat(99.38161F, 236.7499F);
            this.xinterpretacion2.Multiline = true;
            this.xinterpretacion2.Name = "xinterpretacion2";
            this.xinterpretacion2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xinterpretacion2.SizeF = new System.Drawing.SizeF(667.5765F, 21.95837F);
            this.xinterpretacion2.StylePriority.UseBorders = false;
            this.xinterpretacion2.StylePriority.UseFont = false;
            this.xinterpretacion2.StylePriority.UseTextAlignment = false;
            this.xinterpretacion2.Text = "\r\n";
            this.xinterpretacion2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // xinterpretacion
            // 
            this.xinterpretacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xinterpretacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xinterpretacion.LocationFloat = new DevExpress.Utils.PointFloat(99.38161F, 209.3189F);
            this.xinterpretacion.Multiline = true;
            this.xinterpretacion.Name = "xinterpretacion";
            this.xinterpretacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xinterpretacion.SizeF = new System.Drawing.SizeF(667.5764F, 21.95837F);
            this.xinterpretacion.StylePriority.UseBorders = false;
            this.xinterpretacion.StylePriority.UseFont = false;
            this.xinterpretacion.StylePriority.UseTextAlignment = false;
            this.xinterpretacion.Text = "\r\n";
            this.xinterpretacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(39.86768F, 180.2355F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(109.6215F, 16.75F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "INTERPRETACION:";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xdescripcion
            // 
            this.xdescripcion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdescripcion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xdescripcion.LocationFloat = new DevExpress.Utils.PointFloat(39.86776F, 141.4855F);
            this.xdescripcion.Multiline = true;
            this.xdescripcion.Name = "xdescripcion";
            this.xdescripcion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdescripcion.SizeF = new System.Drawing.SizeF(727.0905F, 21.95837F);
            this.xdescripcion.StylePriority.UseBorders = false;
            this.xdescripcion.StylePriority.UseFont = false;
            this.xdescripcion.StylePriority.UseTextAlignment = false;
            this.xdescripcion.Text = "\r\n";
            this.xdescripcion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // fecha
            // 
            this.fecha.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.fecha.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fecha.LocationFloat = new DevExpress.Utils.PointFloat(39.86767F, 10.00001F);
            this.fecha.Name = "fecha";
            this.fecha.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecha.SizeF = new System.Drawing.SizeF(330.9024F, 16.74999F);
            this.fecha.StylePriority.UseBorders = false;
            this.fecha.StylePriority.UseFont = false;
            this.fecha.StylePriority.UseTextAlignment = false;
            this.fecha.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(39.86767F, 64.21149F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(330.9024F, 16.75001F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            this.xnombre1.StylePriority.UseTextAlignment = false;
            this.xnombre1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(121.2628F, 82.96151F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(88.6253F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.StylePriority.UseTextAlignment = false;
            this.xedad1.Text = "\r\n";
            this.xedad1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(40.09021F, 82.96153F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(80.54929F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.StylePriority.UseTextAlignment = false;
            this.xedad.Text = "EDAD (AÑOS):";
            this.xedad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(39.86768F, 102.7115F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(51F, 16.75F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.StylePriority.UseTextAlignment = false;
            this.xnumero.Text = "CEDULA:";
            this.xnumero.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(93.38161F, 102.7115F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(105.5065F, 16.75001F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.StylePriority.UseTextAlignment = false;
            this.xnumero1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xespmedico,
            this.xregmedico,
            this.xccmedico,
            this.ImFirma,
            this.xmedico});
            this.ReportFooter.HeightF = 146.3542F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xespmedico
            // 
            this.xespmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xespmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xespmedico.LocationFloat = new DevExpress.Utils.PointFloat(51.47614F, 119.9327F);
            this.xespmedico.Name = "xespmedico";
            this.xespmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xespmedico.SizeF = new System.Drawing.SizeF(223.0477F, 16.75009F);
            this.xespmedico.StylePriority.UseBorders = false;
            this.xespmedico.StylePriority.UseFont = false;
            this.xespmedico.StylePriority.UseTextAlignment = false;
            this.xespmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xregmedico
            // 
            this.xregmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xregmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xregmedico.LocationFloat = new DevExpress.Utils.PointFloat(171.4477F, 101.1826F);
            this.xregmedico.Name = "xregmedico";
            this.xregmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xregmedico.SizeF = new System.Drawing.SizeF(103.0762F, 18.75006F);
            this.xregmedico.StylePriority.UseBorders = false;
            this.xregmedico.StylePriority.UseFont = false;
            this.xregmedico.StylePriority.UseTextAlignment = false;
            this.xregmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xccmedico
            // 
            this.xccmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xccmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xccmedico.LocationFloat = new DevExpress.Utils.PointFloat(51.47614F, 101.1826F);
            this.xccmedico.Name = "xccmedico";
            this.xccmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xccmedico.SizeF = new System.Drawing.SizeF(103.0762F, 18.74994F);
            this.xccmedico.StylePriority.UseBorders = false;
            this.xccmedico.StylePriority.UseFont = false;
            this.xccmedico.StylePriority.UseTextAlignment = false;
            this.xccmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ImFirma
            // 
            this.ImFirma.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(51.47614F, 11.56725F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(221.8407F, 67.6153F);
            this.ImFirma.StylePriority.UseBorders = false;
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // xmedico
            // 
            this.xmedico.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xmedico.LocationFloat = new DevExpress.Utils.PointFloat(51.47614F, 84.43257F);
            this.xmedico.Name = "xmedico";
            this.xmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmedico.SizeF = new System.Drawing.SizeF(223.0477F, 16.75009F);
            this.xmedico.StylePriority.UseBorders = false;
            this.xmedico.StylePriority.UseFont = false;
            this.xmedico.StylePriority.UseTextAlignment = false;
            this.xmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.PageFooter.HeightF = 16.66667F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(543.7085F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.proveedor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReporteEcografia
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.ReportFooter,
            this.PageFooter});
            this.Margins = new System.Drawing.Printing.Margins(24, 24, 82, 8);
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel xinterpretacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xdescripcion;
        private DevExpress.XtraReports.UI.XRLabel fecha;
        private DevExpress.XtraReports.UI.XRLabel xnombre1;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xedad;
        private DevExpress.XtraReports.UI.XRLabel xnumero;
        private DevExpress.XtraReports.UI.XRLabel xnumero1;
        private DevExpress.XtraReports.UI.XRLabel xinterpretacion4;
        private DevExpress.XtraReports.UI.XRLabel xinterpretacion3;
        private DevExpress.XtraReports.UI.XRLabel xinterpretacion2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrEmpresa;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xespmedico;
        private DevExpress.XtraReports.UI.XRLabel xregmedico;
        private DevExpress.XtraReports.UI.XRLabel xccmedico;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
        private DevExpress.XtraReports.UI.XRLabel xmedico;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    }
}
