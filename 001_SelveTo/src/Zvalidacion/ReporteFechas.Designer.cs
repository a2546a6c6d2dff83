namespace SelveTo.Zvalidacion {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    
    public partial class ReporteFechas : DevExpress.XtraReports.UI.XtraReport {
        
        private IContainer components;

        private DevExpress.XtraReports.UI.DetailBand Detail;

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;

        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;

        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;

        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;

        private DevExpress.XtraReports.UI.XRLabel xrLabel1;

        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;

        private DevExpress.XtraReports.UI.XRLabel xnombre;

        private DevExpress.XtraReports.UI.XRLabel xentidad1;

        private DevExpress.XtraReports.UI.XRLabel xtelefono1;

        private DevExpress.XtraReports.UI.XRLabel xdireccion1;

        private DevExpress.XtraReports.UI.XRLabel xnumero1;

        private DevExpress.XtraReports.UI.XRLabel xtipo1;

        private DevExpress.XtraReports.UI.XRLabel xedad1;

        private DevExpress.XtraReports.UI.XRLabel xfechanac1;

        private DevExpress.XtraReports.UI.XRLabel xgenero1;

        private DevExpress.XtraReports.UI.XRLabel xnhc1;

        private DevExpress.XtraReports.UI.XRLabel xnombre1;

        private DevExpress.XtraReports.UI.XRLabel xtipoafilia1;

        private DevExpress.XtraReports.UI.XRLabel xtipoafilia;

        private DevExpress.XtraReports.UI.XRLabel xentidad;

        private DevExpress.XtraReports.UI.XRLabel xtelefono;

        private DevExpress.XtraReports.UI.XRLabel xdireccion;

        private DevExpress.XtraReports.UI.XRLabel xnumero;

        private DevExpress.XtraReports.UI.XRLabel xtipo;

        private DevExpress.XtraReports.UI.XRLabel xedad;

        private DevExpress.XtraReports.UI.XRLabel xfechanac;

        private DevExpress.XtraReports.UI.XRLabel xgenero;

        private DevExpress.XtraReports.UI.XRLabel xnhc;

        private DevExpress.XtraReports.UI.XRLabel xtipousua;

        private DevExpress.XtraReports.UI.XRLabel xtipousua1;

        private DevExpress.XtraReports.UI.XRPanel xrPanel1;

        private DevExpress.XtraReports.UI.XRLabel Titulo;

        private DevExpress.XtraReports.UI.XRLabel ocupacion;

        private DevExpress.XtraReports.UI.XRLabel xrLabel5;

        private DevExpress.XtraReports.UI.XRLabel estcivil;

        private DevExpress.XtraReports.UI.XRLabel xrLabel2;

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;

        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource2;

        private DevExpress.XtraReports.UI.XRLabel xrLabel6;

        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;

        private DevExpress.XtraReports.UI.XRLabel xrLabel4;

        private DevExpress.XtraReports.UI.XRLabel xrLabel3;

        private DevExpress.XtraReports.UI.XRLabel xrLabel7;

        private DevExpress.XtraReports.UI.XRLine xrLine1;
        
        public ReporteFechas() {
            InitializeComponent();
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteFechas));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.ocupacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.estcivil = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.objectDataSource2 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1,
            this.xrLabel7,
            this.xrPictureBox1,
            this.xrLabel4,
            this.xrLabel3,
            this.RichEncabezado});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 166.2917F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLine1
            // 
            this.xrLine1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 157.2083F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(798F, 5.208344F);
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(492.6251F, 125.3958F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(296.3748F, 15F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(493.4583F, 40.10423F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(294.1459F, 70.29165F);
            this.xrPictureBox1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox1_BeforePrint);
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(492.6251F, 110.3958F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(296.3748F, 15F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(492.4583F, 140.3959F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(296.37F, 15F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // RichEncabezado
            // 
            this.RichEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999996F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(800F, 25F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LogoEmpresa});
            this.TopMargin.HeightF = 133F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 13F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(303.3333F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 16.16669F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 13F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7083F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.29F, 15F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.proveedor-software.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(81.72922F, 3F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(619.4583F, 21F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ocupacion,
            this.xrLabel5,
            this.estcivil,
            this.xrLabel2,
            this.xnombre1,
            this.xnhc,
            this.xnhc1,
            this.xedad1,
            this.xedad,
            this.xfechanac,
            this.xfechanac1,
            this.xnumero,
            this.xnumero1,
            this.xtelefono,
            this.xtelefono1,
            this.xtipousua1,
            this.xtipousua,
            this.xtipoafilia1,
            this.xdireccion1,
            this.xtipoafilia,
            this.xentidad,
            this.xentidad1,
            this.xdireccion,
            this.xgenero1,
            this.xtipo1,
            this.xtipo,
            this.xgenero,
            this.xnombre});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 26.95834F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(787.6042F, 118.2917F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(436.9376F, 97.31255F);
            this.ocupacion.Name = "ocupacion";
            this.ocupacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ocupacion.SizeF = new System.Drawing.SizeF(340.6667F, 16.74999F);
            this.ocupacion.StylePriority.UseBorders = false;
            this.ocupacion.StylePriority.UseFont = false;
            this.ocupacion.Text = "\r\n";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(343.3542F, 97.31255F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(93.58334F, 16.74998F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Ocupación";
            // 
            // estcivil
            // 
            this.estcivil.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.estcivil.CanGrow = false;
            this.estcivil.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 98.02084F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(229.4583F, 16.75F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 98.02083F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Estado Civil\r\n";
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 5.020802F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(422.5833F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(560.5209F, 5.020809F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(118.9374F, 16.75F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.Text = "Historia Clínica No.";
            // 
            // xnhc1
            // 
            this.xnhc1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(679.4584F, 5.020809F);
            this.xnhc1.Name = "xnhc1";
            this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc1.SizeF = new System.Drawing.SizeF(98.14581F, 16.74999F);
            this.xnhc1.StylePriority.UseBorders = false;
            this.xnhc1.StylePriority.UseFont = false;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(662.7916F, 23.77087F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(114.8127F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.Text = "\r\n";
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(560.5209F, 23.77087F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(102.2708F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.Text = "Edad (Años)";
            // 
            // xfechanac
            // 
            this.xfechanac.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(161.3542F, 23.77087F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(130.2083F, 16.75F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nacimiento";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(292.3542F, 23.77087F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(144.5834F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(161.3542F, 41.52088F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(130.2084F, 16.74999F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.Text = "Número";
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(292.3542F, 41.52086F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(103.7918F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.Text = "\r\n";
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(560.5209F, 59.27089F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(102.2708F, 16.74999F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.Text = "Teléfono";
            // 
            // xtelefono1
            // 
            this.xtelefono1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(662.7916F, 59.27083F);
            this.xtelefono1.Multiline = true;
            this.xtelefono1.Name = "xtelefono1";
            this.xtelefono1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono1.SizeF = new System.Drawing.SizeF(114.8126F, 16.74999F);
            this.xtelefono1.StylePriority.UseBorders = false;
            this.xtelefono1.StylePriority.UseFont = false;
            this.xtelefono1.Text = "\r\n";
            // 
            // xtipousua1
            // 
            this.xtipousua1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(662.7916F, 79.27084F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(114.8126F, 16.74999F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(559.5209F, 79.27084F);
            this.xtipousua.Name = "xtipousua";
            this.xtipousua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua.SizeF = new System.Drawing.SizeF(103.2708F, 16.75F);
            this.xtipousua.StylePriority.UseBorders = false;
            this.xtipousua.StylePriority.UseFont = false;
            this.xtipousua.Text = "Tipo de Usuario";
            // 
            // xtipoafilia1
            // 
            this.xtipoafilia1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(436.9376F, 79.27084F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 60.52083F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(449.625F, 16.75001F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(343.3542F, 79.27084F);
            this.xtipoafilia.Name = "xtipoafilia";
            this.xtipoafilia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia.SizeF = new System.Drawing.SizeF(93.58334F, 16.75F);
            this.xtipoafilia.StylePriority.UseBorders = false;
            this.xtipoafilia.StylePriority.UseFont = false;
            this.xtipoafilia.Text = "Tipo Afiliado";
            // 
            // xentidad
            // 
            this.xentidad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 79.27083F);
            this.xentidad.Name = "xentidad";
            this.xentidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad.SizeF = new System.Drawing.SizeF(82.45835F, 16.74999F);
            this.xentidad.StylePriority.UseBorders = false;
            this.xentidad.StylePriority.UseFont = false;
            this.xentidad.Text = "Entidad";
            // 
            // xentidad1
            // 
            this.xentidad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad1.CanGrow = false;
            this.xentidad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 79.27084F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(256.4583F, 16.75F);
            this.xentidad1.StylePriority.UseBorders = false;
            this.xentidad1.StylePriority.UseFont = false;
            this.xentidad1.Text = "\r\n";
            // 
            // xdireccion
            // 
            this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 60.52082F);
            this.xdireccion.Name = "xdireccion";
            this.xdireccion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion.SizeF = new System.Drawing.SizeF(82.45837F, 16.75002F);
            this.xdireccion.StylePriority.UseBorders = false;
            this.xdireccion.StylePriority.UseFont = false;
            this.xdireccion.Text = "Dirección";
            // 
            // xgenero1
            // 
            this.xgenero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 23.7708F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(32.99999F, 16.75F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            // 
            // xtipo1
            // 
            this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 41.52084F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(61.45834F, 16.75F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            this.xtipo1.Text = "\r\n";
            // 
            // xtipo
            // 
            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(3.437559F, 41.52084F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.Text = "Tipo";
            // 
            // xgenero
            // 
            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 23.77086F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(82.45837F, 16.75F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.Text = "Género";
            // 
            // xnombre
            // 
            this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 5.020798F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.Titulo,
            this.xrPanel1});
            this.ReportHeader.HeightF = 176.5F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(4.27084F, 148.5F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(783.3333F, 23F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // objectDataSource2
            // 
            this.objectDataSource2.DataSource = typeof(SelveTo.Reportes);
            this.objectDataSource2.Name = "objectDataSource2";
            // 
            // ReporteFechas
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportHeader});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.objectDataSource2});
            this.Margins = new System.Drawing.Printing.Margins(27, 23, 133, 39);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
