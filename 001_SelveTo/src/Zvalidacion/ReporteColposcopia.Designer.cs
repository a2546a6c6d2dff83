namespace SelveTo.ZValidacion {
    
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport {
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xpc = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrEmpresa = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.ImFirmaMed = new DevExpress.XtraReports.UI.XRPictureBox();
            this.medico = new DevExpress.XtraReports.UI.XRLabel();
            this.fecha = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xhistoria = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xconsecutivo = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.biopendo = new DevExpress.XtraReports.UI.XRLabel();
            this.numbiop2 = new DevExpress.XtraReports.UI.XRLabel();
            this.localbiop2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            this.localbiop = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.reqbiop = new DevExpress.XtraReports.UI.XRLabel();
            this.biopexo = new DevExpress.XtraReports.UI.XRLabel();
            this.numbiop = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.pctimagen = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel237 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel236 = new DevExpress.XtraReports.UI.XRLabel();
            this.impcual = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel234 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel232 = new DevExpress.XtraReports.UI.XRLabel();
            this.impotros = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel224 = new DevExpress.XtraReports.UI.XRLabel();
            this.impnormal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel226 = new DevExpress.XtraReports.UI.XRLabel();
            this.impliebajo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel228 = new DevExpress.XtraReports.UI.XRLabel();
            this.impliealto = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel230 = new DevExpress.XtraReports.UI.XRLabel();
            this.impcancer = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel223 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel222 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel221 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel220 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel218 = new DevExpress.XtraReports.UI.XRLabel();
            this.hallendome = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel216 = new DevExpress.XtraReports.UI.XRLabel();
            this.hallinflama = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel215 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel200 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel201 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel202 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel203 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel204 = new DevExpress.XtraReports.UI.XRLabel();
            this.hallpolipendo = new DevExpress.XtraReports.UI.XRLabel();
            this.hallpolipexo = new DevExpress.XtraReports.UI.XRLabel();
            this.hallcondi = new DevExpress.XtraReports.UI.XRLabel();
            this.hallzona = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel209 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel210 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel211 = new DevExpress.XtraReports.UI.XRLabel();
            this.hallesten = new DevExpress.XtraReports.UI.XRLabel();
            this.hallanocong = new DevExpress.XtraReports.UI.XRLabel();
            this.hallanompost = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel194 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel195 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel196 = new DevExpress.XtraReports.UI.XRLabel();
            this.sostumor = new DevExpress.XtraReports.UI.XRLabel();
            this.sosulce = new DevExpress.XtraReports.UI.XRLabel();
            this.sosnecro = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel192 = new DevExpress.XtraReports.UI.XRLabel();
            this.soslesexo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel181 = new DevExpress.XtraReports.UI.XRLabel();
            this.sossupirr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel179 = new DevExpress.XtraReports.UI.XRLabel();
            this.sosvasosdel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel177 = new DevExpress.XtraReports.UI.XRLabel();
            this.sosvasosati = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel176 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel12 = new DevExpress.XtraReports.UI.XRPanel();
            this.grado3neg = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel184 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel185 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel186 = new DevExpress.XtraReports.UI.XRLabel();
            this.grado3leuco = new DevExpress.XtraReports.UI.XRLabel();
            this.grado3eros = new DevExpress.XtraReports.UI.XRLabel();
            this.grado3pos = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel190 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel191 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel11 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel170 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel171 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel172 = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2punti = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2sigborde = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2sigcresta = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2orif = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel161 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel162 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel163 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel164 = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2epi = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2apar = new DevExpress.XtraReports.UI.XRLabel();
            this.grado2mos = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel168 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel169 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel10 = new DevExpress.XtraReports.UI.XRPanel();
            this.grado1punti = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel158 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel152 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel153 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel154 = new DevExpress.XtraReports.UI.XRLabel();
            this.grado1epi = new DevExpress.XtraReports.UI.XRLabel();
            this.grado1borde = new DevExpress.XtraReports.UI.XRLabel();
            this.grado1mosaico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel150 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel151 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel149 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel144 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel145 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel146 = new DevExpress.XtraReports.UI.XRLabel();
            this.tamanolesion = new DevExpress.XtraReports.UI.XRLabel();
            this.tamanocuadrante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel138 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel139 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel140 = new DevExpress.XtraReports.UI.XRLabel();
            this.ubizona = new DevExpress.XtraReports.UI.XRLabel();
            this.ubifuera = new DevExpress.XtraReports.UI.XRLabel();
            this.ubidentro = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel137 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel136 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel135 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel134 = new DevExpress.XtraReports.UI.XRLabel();
            this.desisuosemb = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel132 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel128 = new DevExpress.XtraReports.UI.XRLabel();
            this.quistes = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel130 = new DevExpress.XtraReports.UI.XRLabel();
            this.aberturasgland = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel125 = new DevExpress.XtraReports.UI.XRLabel();
            this.epiectopia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel124 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel120 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
            this.epimaduro = new DevExpress.XtraReports.UI.XRLabel();
            this.epiatrofico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel117 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel109 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel110 = new DevExpress.XtraReports.UI.XRLabel();
            this.tipzona1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel113 = new DevExpress.XtraReports.UI.XRLabel();
            this.tipzona2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel115 = new DevExpress.XtraReports.UI.XRLabel();
            this.tipzona3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel104 = new DevExpress.XtraReports.UI.XRLabel();
            this.visnov = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel82 = new DevExpress.XtraReports.UI.XRLabel();
            this.viscompleta = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel98 = new DevExpress.XtraReports.UI.XRLabel();
            this.visparcial = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel96 = new DevExpress.XtraReports.UI.XRLabel();
            this.colpoinadecuada = new DevExpress.XtraReports.UI.XRLabel();
            this.colpoadecuada = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.fup = new DevExpress.XtraReports.UI.XRLabel();
            this.c = new DevExpress.XtraReports.UI.XRLabel();
            this.a = new DevExpress.XtraReports.UI.XRLabel();
            this.p = new DevExpress.XtraReports.UI.XRLabel();
            this.g = new DevExpress.XtraReports.UI.XRLabel();
            this.pp = new DevExpress.XtraReports.UI.XRLabel();
            this.cs = new DevExpress.XtraReports.UI.XRLabel();
            this.pc = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.crio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel100 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel99 = new DevExpress.XtraReports.UI.XRLabel();
            this.xfup = new DevExpress.XtraReports.UI.XRLabel();
            this.xc = new DevExpress.XtraReports.UI.XRLabel();
            this.xa = new DevExpress.XtraReports.UI.XRLabel();
            this.xp = new DevExpress.XtraReports.UI.XRLabel();
            this.xg = new DevExpress.XtraReports.UI.XRLabel();
            this.xpp = new DevExpress.XtraReports.UI.XRLabel();
            this.xcs = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel92 = new DevExpress.XtraReports.UI.XRLabel();
            this.xresultcitant = new DevExpress.XtraReports.UI.XRLabel();
            this.xciclosfur = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel81 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel75 = new DevExpress.XtraReports.UI.XRLabel();
            this.xestadocivil = new DevExpress.XtraReports.UI.XRLabel();
            this.xfeccitant = new DevExpress.XtraReports.UI.XRLabel();
            this.xfecfur = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xantactual = new DevExpress.XtraReports.UI.XRLabel();
            this.xcitanterior = new DevExpress.XtraReports.UI.XRLabel();
            this.xfur = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.observaciones = new DevExpress.XtraReports.UI.XRLabel();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 1.67382F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xpc
            // 
            this.xpc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xpc.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xpc.LocationFloat = new DevExpress.Utils.PointFloat(5.090205F, 169.625F);
            this.xpc.Name = "xpc";
            this.xpc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xpc.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.xpc.StylePriority.UseBorders = false;
            this.xpc.StylePriority.UseFont = false;
            this.xpc.StylePriority.UseTextAlignment = false;
            this.xpc.Text = "PC:";
            this.xpc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrEmpresa,
            this.LogoEmpresa});
            this.TopMargin.HeightF = 51F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrEmpresa
            // 
            this.xrEmpresa.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrEmpresa.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(212.5F, 12.5F);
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
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(183.9233F, 50.86539F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 11F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.PageFooter.HeightF = 15.89683F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(533.7084F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.proveedor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 3.036655F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // ImFirmaMed
            // 
            this.ImFirmaMed.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ImFirmaMed.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirmaMed.LocationFloat = new DevExpress.Utils.PointFloat(355.412F, 1178.406F);
            this.ImFirmaMed.Name = "ImFirmaMed";
            this.ImFirmaMed.SizeF = new System.Drawing.SizeF(164.2553F, 49.03516F);
            this.ImFirmaMed.StylePriority.UseBorders = false;
            this.ImFirmaMed.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirmaMed_BeforePrint);
            // 
            // medico
            // 
            this.medico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.medico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.medico.LocationFloat = new DevExpress.Utils.PointFloat(2.000107F, 1194.156F);
            this.medico.Name = "medico";
            this.medico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.medico.SizeF = new System.Drawing.SizeF(290F, 27.85571F);
            this.medico.StylePriority.UseBorders = false;
            this.medico.StylePriority.UseFont = false;
            this.medico.StylePriority.UseTextAlignment = false;
            this.medico.Text = "medico";
            this.medico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fecha
            // 
            this.fecha.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.fecha.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.fecha.LocationFloat = new DevExpress.Utils.PointFloat(552.9722F, 1192.156F);
            this.fecha.Name = "fecha";
            this.fecha.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecha.SizeF = new System.Drawing.SizeF(201.2211F, 25.85571F);
            this.fecha.StylePriority.UseBorders = false;
            this.fecha.StylePriority.UseFont = false;
            this.fecha.StylePriority.UseTextAlignment = false;
            this.fecha.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel2,
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 1299.271F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xhistoria,
            this.xnhc,
            this.xconsecutivo});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(2.000007F, 45.58335F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(799.9999F, 18F);
            this.xrPanel2.StylePriority.UseBorders = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(457.7227F, 1.055538F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(96.12463F, 16.75F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "2. N° HISTORIA";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xhistoria
            // 
            this.xhistoria.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xhistoria.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xhistoria.LocationFloat = new DevExpress.Utils.PointFloat(555.7339F, 1.055555F);
            this.xhistoria.Name = "xhistoria";
            this.xhistoria.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xhistoria.SizeF = new System.Drawing.SizeF(124.7596F, 16.74999F);
            this.xhistoria.StylePriority.UseBorders = false;
            this.xhistoria.StylePriority.UseFont = false;
            this.xhistoria.StylePriority.UseTextAlignment = false;
            this.xhistoria.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(3.250853F, 1.055538F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(169.3037F, 16.75F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.StylePriority.UseTextAlignment = false;
            this.xnhc.Text = "1. NUMERO SECUENCIAL";
            this.xnhc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xconsecutivo
            // 
            this.xconsecutivo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xconsecutivo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xconsecutivo.LocationFloat = new DevExpress.Utils.PointFloat(174.5914F, 1.055539F);
            this.xconsecutivo.Name = "xconsecutivo";
            this.xconsecutivo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xconsecutivo.SizeF = new System.Drawing.SizeF(124.7596F, 16.74999F);
            this.xconsecutivo.StylePriority.UseBorders = false;
            this.xconsecutivo.StylePriority.UseFont = false;
            this.xconsecutivo.StylePriority.UseTextAlignment = false;
            this.xconsecutivo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(1.999996F, 13.91667F);
            this.Titulo.Multiline = true;
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(797.9999F, 20.40686F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "FORMATO DE REGISTRO DE COLPOSCOPIA";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabel34,
            this.xrLabel33,
            this.xrLabel32,
            this.biopendo,
            this.numbiop2,
            this.localbiop2,
            this.xrLabel25,
            this.xrLabel26,
            this.xrLabel27,
            this.xrLabel28,
            this.xrLabel24,
            this.xrLabel22,
            this.localbiop,
            this.xrLabel16,
            this.xrLabel17,
            this.xrLabel18,
            this.reqbiop,
            this.biopexo,
            this.numbiop,
            this.xrLabel15,
            this.xrLabel13,
            this.pctimagen,
            this.xrLabel237,
            this.xrLabel236,
            this.impcual,
            this.xrLabel234,
            this.xrLabel232,
            this.impotros,
            this.xrLabel224,
            this.impnormal,
            this.xrLabel226,
            this.impliebajo,
            this.xrLabel228,
            this.impliealto,
            this.xrLabel230,
            this.impcancer,
            this.xrLabel223,
            this.xrLabel222,
            this.xrLabel221,
            this.xrLabel220,
            this.xrLabel218,
            this.hallendome,
            this.xrLabel216,
            this.hallinflama,
            this.xrLabel215,
            this.xrLabel200,
            this.xrLabel201,
            this.xrLabel202,
            this.xrLabel203,
            this.xrLabel204,
            this.hallpolipendo,
            this.hallpolipexo,
            this.hallcondi,
            this.hallzona,
            this.xrLabel209,
            this.xrLabel210,
            this.xrLabel211,
            this.hallesten,
            this.hallanocong,
            this.hallanompost,
            this.xrLabel194,
            this.xrLabel195,
            this.xrLabel196,
            this.sostumor,
            this.sosulce,
            this.sosnecro,
            this.xrLabel192,
            this.soslesexo,
            this.xrLabel181,
            this.sossupirr,
            this.xrLabel179,
            this.sosvasosdel,
            this.xrLabel177,
            this.sosvasosati,
            this.xrLabel176,
            this.xrPanel12,
            this.xrPanel11,
            this.xrPanel10,
            this.xrLabel149,
            this.xrLabel144,
            this.xrLabel145,
            this.xrLabel146,
            this.tamanolesion,
            this.tamanocuadrante,
            this.xrLabel138,
            this.xrLabel139,
            this.xrLabel140,
            this.ubizona,
            this.ubifuera,
            this.ubidentro,
            this.xrLabel137,
            this.xrLabel136,
            this.xrLabel135,
            this.xrLabel134,
            this.desisuosemb,
            this.xrLabel132,
            this.xrLabel127,
            this.xrLabel128,
            this.quistes,
            this.xrLabel130,
            this.aberturasgland,
            this.xrLabel125,
            this.epiectopia,
            this.xrLabel124,
            this.xrLabel120,
            this.xrLabel121,
            this.epimaduro,
            this.epiatrofico,
            this.xrLabel119,
            this.xrLabel118,
            this.xrLabel117,
            this.xrLabel109,
            this.xrLabel110,
            this.tipzona1,
            this.xrLabel113,
            this.tipzona2,
            this.xrLabel115,
            this.tipzona3,
            this.xrLabel104,
            this.visnov,
            this.xrLabel82,
            this.viscompleta,
            this.xrLabel98,
            this.visparcial,
            this.xrLabel96,
            this.colpoinadecuada,
            this.colpoadecuada,
            this.xrLabel11,
            this.xrLabel10,
            this.fup,
            this.c,
            this.a,
            this.p,
            this.g,
            this.pp,
            this.cs,
            this.pc,
            this.xrLabel9,
            this.xrLabel7,
            this.crio,
            this.xrLabel100,
            this.xrLabel99,
            this.xfup,
            this.xc,
            this.xa,
            this.xp,
            this.xg,
            this.xpp,
            this.xcs,
            this.xrLabel92,
            this.xresultcitant,
            this.xciclosfur,
            this.xrLabel81,
            this.xrLabel75,
            this.xestadocivil,
            this.xfeccitant,
            this.xfecfur,
            this.xedad1,
            this.xantactual,
            this.xcitanterior,
            this.xfur,
            this.xrLabel8,
            this.xrLabel6,
            this.xrLabel3,
            this.xnombre1,
            this.xedad,
            this.xtipo,
            this.xgenero,
            this.xnombre,
            this.xpc,
            this.observaciones,
            this.medico,
            this.fecha,
            this.ImFirmaMed});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 67.9999F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(799.9999F, 1231.271F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox1.ImageUrl = "~/Images/Reportes/Colp2.png";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(358.2629F, 838.6769F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(147.9764F, 76.00006F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.StylePriority.UseBorders = false;
            this.xrPictureBox1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox1_BeforePrint);
            // 
            // xrLabel34
            // 
            this.xrLabel34.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel34.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(551.6332F, 1175.406F);
            this.xrLabel34.Name = "xrLabel34";
            this.xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel34.SizeF = new System.Drawing.SizeF(201.221F, 16.74988F);
            this.xrLabel34.StylePriority.UseBorders = false;
            this.xrLabel34.StylePriority.UseFont = false;
            this.xrLabel34.StylePriority.UseTextAlignment = false;
            this.xrLabel34.Text = "FECHA:";
            this.xrLabel34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel33
            // 
            this.xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel33.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(305.9592F, 1176.406F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel33.SizeF = new System.Drawing.SizeF(43.57458F, 16.74988F);
            this.xrLabel33.StylePriority.UseBorders = false;
            this.xrLabel33.StylePriority.UseFont = false;
            this.xrLabel33.StylePriority.UseTextAlignment = false;
            this.xrLabel33.Text = "FIRMA:";
            this.xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel32
            // 
            this.xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel32.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(2F, 1175.406F);
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel32.SizeF = new System.Drawing.SizeF(201.221F, 16.74988F);
            this.xrLabel32.StylePriority.UseBorders = false;
            this.xrLabel32.StylePriority.UseFont = false;
            this.xrLabel32.StylePriority.UseTextAlignment = false;
            this.xrLabel32.Text = "MEDICO:";
            this.xrLabel32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // biopendo
            // 
            this.biopendo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.biopendo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.biopendo.LocationFloat = new DevExpress.Utils.PointFloat(485.5848F, 1006.254F);
            this.biopendo.Name = "biopendo";
            this.biopendo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.biopendo.SizeF = new System.Drawing.SizeF(27.17264F, 16.26697F);
            this.biopendo.StylePriority.UseBorders = false;
            this.biopendo.StylePriority.UseFont = false;
            this.biopendo.StylePriority.UseTextAlignment = false;
            this.biopendo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // numbiop2
            // 
            this.numbiop2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.numbiop2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.numbiop2.LocationFloat = new DevExpress.Utils.PointFloat(479.0667F, 1023.521F);
            this.numbiop2.Name = "numbiop2";
            this.numbiop2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.numbiop2.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.numbiop2.StylePriority.UseBorders = false;
            this.numbiop2.StylePriority.UseFont = false;
            this.numbiop2.StylePriority.UseTextAlignment = false;
            this.numbiop2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // localbiop2
            // 
            this.localbiop2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.localbiop2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.localbiop2.LocationFloat = new DevExpress.Utils.PointFloat(505.4121F, 1040.271F);
            this.localbiop2.Name = "localbiop2";
            this.localbiop2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.localbiop2.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.localbiop2.StylePriority.UseBorders = false;
            this.localbiop2.StylePriority.UseFont = false;
            this.localbiop2.StylePriority.UseTextAlignment = false;
            this.localbiop2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel25
            // 
            this.xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel25.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(355.4121F, 1057.021F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(318.3937F, 16.75F);
            this.xrLabel25.StylePriority.UseBorders = false;
            this.xrLabel25.StylePriority.UseFont = false;
            this.xrLabel25.StylePriority.UseTextAlignment = false;
            this.xrLabel25.Text = "(1:Cuadrante I, 2:Cuadrante II, 3:Cuadrante III, 4:Cuadrante IV)";
            this.xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel26
            // 
            this.xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel26.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(355.4121F, 1040.271F);
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel26.SizeF = new System.Drawing.SizeF(150F, 16.74988F);
            this.xrLabel26.StylePriority.UseBorders = false;
            this.xrLabel26.StylePriority.UseFont = false;
            this.xrLabel26.StylePriority.UseTextAlignment = false;
            this.xrLabel26.Text = "22. Localización de la biopsia";
            this.xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel27
            // 
            this.xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel27.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(355.4121F, 1023.521F);
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel27.SizeF = new System.Drawing.SizeF(123F, 16.74988F);
            this.xrLabel27.StylePriority.UseBorders = false;
            this.xrLabel27.StylePriority.UseFont = false;
            this.xrLabel27.StylePriority.UseTextAlignment = false;
            this.xrLabel27.Text = "21. Número de Biopsias";
            this.xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel28
            // 
            this.xrLabel28.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel28.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(355.4121F, 1006.254F);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(130.1727F, 16.75F);
            this.xrLabel28.StylePriority.UseBorders = false;
            this.xrLabel28.StylePriority.UseFont = false;
            this.xrLabel28.StylePriority.UseTextAlignment = false;
            this.xrLabel28.Text = "20. Biopsia Endocervical";
            this.xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel24
            // 
            this.xrLabel24.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel24.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(355.412F, 988.504F);
            this.xrLabel24.Name = "xrLabel24";
            this.xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel24.SizeF = new System.Drawing.SizeF(318.3939F, 16.75F);
            this.xrLabel24.StylePriority.UseBorders = false;
            this.xrLabel24.StylePriority.UseFont = false;
            this.xrLabel24.StylePriority.UseTextAlignment = false;
            this.xrLabel24.Text = "(1:Cuadrante I, 2:Cuadrante II, 3:Cuadrante III, 4:Cuadrante IV)";
            this.xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel22
            // 
            this.xrLabel22.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel22.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(355.412F, 971.754F);
            this.xrLabel22.Name = "xrLabel22";
            this.xrLabel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel22.SizeF = new System.Drawing.SizeF(150F, 16.74988F);
            this.xrLabel22.StylePriority.UseBorders = false;
            this.xrLabel22.StylePriority.UseFont = false;
            this.xrLabel22.StylePriority.UseTextAlignment = false;
            this.xrLabel22.Text = "19. Localización de la biopsia";
            this.xrLabel22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // localbiop
            // 
            this.localbiop.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.localbiop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.localbiop.LocationFloat = new DevExpress.Utils.PointFloat(505.9633F, 971.754F);
            this.localbiop.Name = "localbiop";
            this.localbiop.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.localbiop.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.localbiop.StylePriority.UseBorders = false;
            this.localbiop.StylePriority.UseFont = false;
            this.localbiop.StylePriority.UseTextAlignment = false;
            this.localbiop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel16
            // 
            this.xrLabel16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(355.4121F, 921.5043F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.SizeF = new System.Drawing.SizeF(103F, 16.74988F);
            this.xrLabel16.StylePriority.UseBorders = false;
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            this.xrLabel16.Text = "16. Requirió biopsia";
            this.xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel17
            // 
            this.xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(355.412F, 938.2542F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.xrLabel17.StylePriority.UseBorders = false;
            this.xrLabel17.StylePriority.UseFont = false;
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.Text = "17. Biopsia Exocervical";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel18
            // 
            this.xrLabel18.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel18.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(355.412F, 955.004F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel18.SizeF = new System.Drawing.SizeF(123F, 16.74994F);
            this.xrLabel18.StylePriority.UseBorders = false;
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            this.xrLabel18.Text = "18. Número de Biopsias";
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // reqbiop
            // 
            this.reqbiop.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.reqbiop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.reqbiop.LocationFloat = new DevExpress.Utils.PointFloat(458.4121F, 921.5042F);
            this.reqbiop.Name = "reqbiop";
            this.reqbiop.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.reqbiop.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.reqbiop.StylePriority.UseBorders = false;
            this.reqbiop.StylePriority.UseFont = false;
            this.reqbiop.StylePriority.UseTextAlignment = false;
            this.reqbiop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
