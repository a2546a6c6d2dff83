namespace SelveTo.ZValidacion
{
    
    public partial class ReporteColposcopia
    {
        private void InitializeComponentPart2()
        {
            this.biopexo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.biopexo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.biopexo.LocationFloat = new DevExpress.Utils.PointFloat(476.0842F, 938.2542F);
            this.biopexo.Name = "biopexo";
            this.biopexo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.biopexo.SizeF = new System.Drawing.SizeF(27.17264F, 16.74976F);
            this.biopexo.StylePriority.UseBorders = false;
            this.biopexo.StylePriority.UseFont = false;
            this.biopexo.StylePriority.UseTextAlignment = false;
            this.biopexo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // numbiop
            // 
            this.numbiop.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.numbiop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.numbiop.LocationFloat = new DevExpress.Utils.PointFloat(478.412F, 955.004F);
            this.numbiop.Name = "numbiop";
            this.numbiop.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.numbiop.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.numbiop.StylePriority.UseBorders = false;
            this.numbiop.StylePriority.UseFont = false;
            this.numbiop.StylePriority.UseTextAlignment = false;
            this.numbiop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel15.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(347.7646F, 914.677F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(451.2352F, 2F);
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            this.xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(342.3046F, 835.6769F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(5.459991F, 285.648F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // pctimagen
            // 
            this.pctimagen.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pctimagen.ImageUrl = "~/Images/Reportes/Colp1.png";
            this.pctimagen.LocationFloat = new DevExpress.Utils.PointFloat(31.00001F, 853.4269F);
            this.pctimagen.Name = "pctimagen";
            this.pctimagen.SizeF = new System.Drawing.SizeF(283F, 265F);
            this.pctimagen.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.pctimagen.StylePriority.UseBorders = false;
            this.pctimagen.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.pctimagen_BeforePrint);
            // 
            // xrLabel237
            // 
            this.xrLabel237.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel237.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel237.LocationFloat = new DevExpress.Utils.PointFloat(4.090191F, 835.6769F);
            this.xrLabel237.Name = "xrLabel237";
            this.xrLabel237.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel237.SizeF = new System.Drawing.SizeF(204.1308F, 16.75F);
            this.xrLabel237.StylePriority.UseBorders = false;
            this.xrLabel237.StylePriority.UseFont = false;
            this.xrLabel237.StylePriority.UseTextAlignment = false;
            this.xrLabel237.Text = "DIAGRAMA EXAMEN COLPOSCOPICO";
            this.xrLabel237.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel236
            // 
            this.xrLabel236.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel236.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel236.LocationFloat = new DevExpress.Utils.PointFloat(0F, 832.9001F);
            this.xrLabel236.Name = "xrLabel236";
            this.xrLabel236.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel236.SizeF = new System.Drawing.SizeF(797.6608F, 2.776794F);
            this.xrLabel236.StylePriority.UseBorders = false;
            this.xrLabel236.StylePriority.UseFont = false;
            this.xrLabel236.StylePriority.UseTextAlignment = false;
            this.xrLabel236.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // impcual
            // 
            this.impcual.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.impcual.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.impcual.LocationFloat = new DevExpress.Utils.PointFloat(588.7649F, 799.1359F);
            this.impcual.Name = "impcual";
            this.impcual.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impcual.SizeF = new System.Drawing.SizeF(120F, 16.75012F);
            this.impcual.StylePriority.UseBorders = false;
            this.impcual.StylePriority.UseFont = false;
            this.impcual.StylePriority.UseTextAlignment = false;
            this.impcual.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel234
            // 
            this.xrLabel234.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel234.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel234.LocationFloat = new DevExpress.Utils.PointFloat(551.3728F, 799.1354F);
            this.xrLabel234.Name = "xrLabel234";
            this.xrLabel234.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel234.SizeF = new System.Drawing.SizeF(36.41562F, 16.75F);
            this.xrLabel234.StylePriority.UseBorders = false;
            this.xrLabel234.StylePriority.UseFont = false;
            this.xrLabel234.StylePriority.UseTextAlignment = false;
            this.xrLabel234.Text = "Cual:";
            this.xrLabel234.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel232
            // 
            this.xrLabel232.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel232.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel232.LocationFloat = new DevExpress.Utils.PointFloat(464.6675F, 799.1356F);
            this.xrLabel232.Name = "xrLabel232";
            this.xrLabel232.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel232.SizeF = new System.Drawing.SizeF(55F, 16.75F);
            this.xrLabel232.StylePriority.UseBorders = false;
            this.xrLabel232.StylePriority.UseFont = false;
            this.xrLabel232.StylePriority.UseTextAlignment = false;
            this.xrLabel232.Text = "14.5 Otros";
            this.xrLabel232.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // impotros
            // 
            this.impotros.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.impotros.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.impotros.LocationFloat = new DevExpress.Utils.PointFloat(519.6675F, 799.1359F);
            this.impotros.Name = "impotros";
            this.impotros.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impotros.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.impotros.StylePriority.UseBorders = false;
            this.impotros.StylePriority.UseFont = false;
            this.impotros.StylePriority.UseTextAlignment = false;
            this.impotros.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel224
            // 
            this.xrLabel224.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel224.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel224.LocationFloat = new DevExpress.Utils.PointFloat(17.22115F, 799.1357F);
            this.xrLabel224.Name = "xrLabel224";
            this.xrLabel224.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel224.SizeF = new System.Drawing.SizeF(68F, 16.74988F);
            this.xrLabel224.StylePriority.UseBorders = false;
            this.xrLabel224.StylePriority.UseFont = false;
            this.xrLabel224.StylePriority.UseTextAlignment = false;
            this.xrLabel224.Text = "14.1 Normal";
            this.xrLabel224.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // impnormal
            // 
            this.impnormal.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.impnormal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.impnormal.LocationFloat = new DevExpress.Utils.PointFloat(85.22113F, 799.1359F);
            this.impnormal.Name = "impnormal";
            this.impnormal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impnormal.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.impnormal.StylePriority.UseBorders = false;
            this.impnormal.StylePriority.UseFont = false;
            this.impnormal.StylePriority.UseTextAlignment = false;
            this.impnormal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel226
            // 
            this.xrLabel226.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel226.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel226.LocationFloat = new DevExpress.Utils.PointFloat(17.22102F, 815.8857F);
            this.xrLabel226.Name = "xrLabel226";
            this.xrLabel226.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel226.SizeF = new System.Drawing.SizeF(116F, 16.74988F);
            this.xrLabel226.StylePriority.UseBorders = false;
            this.xrLabel226.StylePriority.UseFont = false;
            this.xrLabel226.StylePriority.UseTextAlignment = false;
            this.xrLabel226.Text = "14.2 LIE de bajo grado";
            this.xrLabel226.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // impliebajo
            // 
            this.impliebajo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.impliebajo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.impliebajo.LocationFloat = new DevExpress.Utils.PointFloat(134.1606F, 815.8863F);
            this.impliebajo.Name = "impliebajo";
            this.impliebajo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impliebajo.SizeF = new System.Drawing.SizeF(27.17264F, 16.74976F);
            this.impliebajo.StylePriority.UseBorders = false;
            this.impliebajo.StylePriority.UseFont = false;
            this.impliebajo.StylePriority.UseTextAlignment = false;
            this.impliebajo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel228
            // 
            this.xrLabel228.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel228.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel228.LocationFloat = new DevExpress.Utils.PointFloat(250.1199F, 799.1357F);
            this.xrLabel228.Name = "xrLabel228";
            this.xrLabel228.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel228.SizeF = new System.Drawing.SizeF(113F, 16.74988F);
            this.xrLabel228.StylePriority.UseBorders = false;
            this.xrLabel228.StylePriority.UseFont = false;
            this.xrLabel228.StylePriority.UseTextAlignment = false;
            this.xrLabel228.Text = "14.3 LIE de alto grado";
            this.xrLabel228.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // impliealto
            // 
            this.impliealto.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.impliealto.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.impliealto.LocationFloat = new DevExpress.Utils.PointFloat(364.0595F, 799.1362F);
            this.impliealto.Name = "impliealto";
            this.impliealto.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impliealto.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.impliealto.StylePriority.UseBorders = false;
            this.impliealto.StylePriority.UseFont = false;
            this.impliealto.StylePriority.UseTextAlignment = false;
            this.impliealto.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel230
            // 
            this.xrLabel230.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel230.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel230.LocationFloat = new DevExpress.Utils.PointFloat(250.1199F, 815.8863F);
            this.xrLabel230.Name = "xrLabel230";
            this.xrLabel230.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel230.SizeF = new System.Drawing.SizeF(64.88583F, 16.75F);
            this.xrLabel230.StylePriority.UseBorders = false;
            this.xrLabel230.StylePriority.UseFont = false;
            this.xrLabel230.StylePriority.UseTextAlignment = false;
            this.xrLabel230.Text = "14.4 Cáncer";
            this.xrLabel230.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // impcancer
            // 
            this.impcancer.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.impcancer.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.impcancer.LocationFloat = new DevExpress.Utils.PointFloat(315.0058F, 815.8863F);
            this.impcancer.Name = "impcancer";
            this.impcancer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.impcancer.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.impcancer.StylePriority.UseBorders = false;
            this.impcancer.StylePriority.UseFont = false;
            this.impcancer.StylePriority.UseTextAlignment = false;
            this.impcancer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel223
            // 
            this.xrLabel223.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel223.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel223.LocationFloat = new DevExpress.Utils.PointFloat(5.250871F, 780.9368F);
            this.xrLabel223.Name = "xrLabel223";
            this.xrLabel223.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel223.SizeF = new System.Drawing.SizeF(94.7491F, 16.75012F);
            this.xrLabel223.StylePriority.UseBorders = false;
            this.xrLabel223.StylePriority.UseFont = false;
            this.xrLabel223.StylePriority.UseTextAlignment = false;
            this.xrLabel223.Text = "14. IMPRESION";
            this.xrLabel223.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel222
            // 
            this.xrLabel222.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel222.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel222.LocationFloat = new DevExpress.Utils.PointFloat(312.1318F, 762.1869F);
            this.xrLabel222.Name = "xrLabel222";
            this.xrLabel222.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel222.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.xrLabel222.StylePriority.UseBorders = false;
            this.xrLabel222.StylePriority.UseFont = false;
            this.xrLabel222.StylePriority.UseTextAlignment = false;
            this.xrLabel222.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel221
            // 
            this.xrLabel221.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel221.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel221.LocationFloat = new DevExpress.Utils.PointFloat(5.250871F, 762.1868F);
            this.xrLabel221.Name = "xrLabel221";
            this.xrLabel221.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel221.SizeF = new System.Drawing.SizeF(306.4505F, 16.75F);
            this.xrLabel221.StylePriority.UseBorders = false;
            this.xrLabel221.StylePriority.UseFont = false;
            this.xrLabel221.StylePriority.UseTextAlignment = false;
            this.xrLabel221.Text = "13. HALLAZGOS SUGESTIVOS DE  CANCER INFILTRANTE";
            this.xrLabel221.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel220
            // 
            this.xrLabel220.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel220.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel220.LocationFloat = new DevExpress.Utils.PointFloat(1.339007F, 758.7139F);
            this.xrLabel220.Name = "xrLabel220";
            this.xrLabel220.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel220.SizeF = new System.Drawing.SizeF(797.6608F, 3.027771F);
            this.xrLabel220.StylePriority.UseBorders = false;
            this.xrLabel220.StylePriority.UseFont = false;
            this.xrLabel220.StylePriority.UseTextAlignment = false;
            this.xrLabel220.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel218
            // 
            this.xrLabel218.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel218.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel218.LocationFloat = new DevExpress.Utils.PointFloat(464.6676F, 741.7001F);
            this.xrLabel218.Name = "xrLabel218";
            this.xrLabel218.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel218.SizeF = new System.Drawing.SizeF(104.7649F, 16.75F);
            this.xrLabel218.StylePriority.UseBorders = false;
            this.xrLabel218.StylePriority.UseFont = false;
            this.xrLabel218.StylePriority.UseTextAlignment = false;
            this.xrLabel218.Text = "12.9 Endometriosis";
            this.xrLabel218.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallendome
            // 
            this.hallendome.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallendome.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallendome.LocationFloat = new DevExpress.Utils.PointFloat(569.4326F, 741.7001F);
            this.hallendome.Name = "hallendome";
            this.hallendome.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallendome.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallendome.StylePriority.UseBorders = false;
            this.hallendome.StylePriority.UseFont = false;
            this.hallendome.StylePriority.UseTextAlignment = false;
            this.hallendome.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel216
            // 
            this.xrLabel216.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel216.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel216.LocationFloat = new DevExpress.Utils.PointFloat(271.2629F, 724.895F);
            this.xrLabel216.Name = "xrLabel216";
            this.xrLabel216.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel216.SizeF = new System.Drawing.SizeF(87F, 16.75F);
            this.xrLabel216.StylePriority.UseBorders = false;
            this.xrLabel216.StylePriority.UseFont = false;
            this.xrLabel216.StylePriority.UseTextAlignment = false;
            this.xrLabel216.Text = "12.5 Inflamación";
            this.xrLabel216.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallinflama
            // 
            this.hallinflama.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallinflama.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallinflama.LocationFloat = new DevExpress.Utils.PointFloat(358.2629F, 724.8951F);
            this.hallinflama.Name = "hallinflama";
            this.hallinflama.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallinflama.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallinflama.StylePriority.UseBorders = false;
            this.hallinflama.StylePriority.UseFont = false;
            this.hallinflama.StylePriority.UseTextAlignment = false;
            this.hallinflama.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel215
            // 
            this.xrLabel215.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel215.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel215.LocationFloat = new DevExpress.Utils.PointFloat(1.338985F, 685.6087F);
            this.xrLabel215.Name = "xrLabel215";
            this.xrLabel215.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel215.SizeF = new System.Drawing.SizeF(797.6608F, 3.682922F);
            this.xrLabel215.StylePriority.UseBorders = false;
            this.xrLabel215.StylePriority.UseFont = false;
            this.xrLabel215.StylePriority.UseTextAlignment = false;
            this.xrLabel215.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel200
            // 
            this.xrLabel200.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel200.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel200.LocationFloat = new DevExpress.Utils.PointFloat(5.250858F, 690.2916F);
            this.xrLabel200.Name = "xrLabel200";
            this.xrLabel200.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel200.SizeF = new System.Drawing.SizeF(178.8331F, 16.75F);
            this.xrLabel200.StylePriority.UseBorders = false;
            this.xrLabel200.StylePriority.UseFont = false;
            this.xrLabel200.StylePriority.UseTextAlignment = false;
            this.xrLabel200.Text = "12. HALLAZGOS VARIOS";
            this.xrLabel200.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel201
            // 
            this.xrLabel201.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel201.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel201.LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 708.1451F);
            this.xrLabel201.Name = "xrLabel201";
            this.xrLabel201.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel201.SizeF = new System.Drawing.SizeF(203F, 16.74988F);
            this.xrLabel201.StylePriority.UseBorders = false;
            this.xrLabel201.StylePriority.UseFont = false;
            this.xrLabel201.StylePriority.UseTextAlignment = false;
            this.xrLabel201.Text = "12.1 Zona de Transformación Congénita";
            this.xrLabel201.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel202
            // 
            this.xrLabel202.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel202.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel202.LocationFloat = new DevExpress.Utils.PointFloat(16.25094F, 724.8951F);
            this.xrLabel202.Name = "xrLabel202";
            this.xrLabel202.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel202.SizeF = new System.Drawing.SizeF(83.74904F, 16.74988F);
            this.xrLabel202.StylePriority.UseBorders = false;
            this.xrLabel202.StylePriority.UseFont = false;
            this.xrLabel202.StylePriority.UseTextAlignment = false;
            this.xrLabel202.Text = "12.2 Condiloma";
            this.xrLabel202.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel203
            // 
            this.xrLabel203.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel203.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel203.LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 741.6451F);
            this.xrLabel203.Name = "xrLabel203";
            this.xrLabel203.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel203.SizeF = new System.Drawing.SizeF(123F, 16.74988F);
            this.xrLabel203.StylePriority.UseBorders = false;
            this.xrLabel203.StylePriority.UseFont = false;
            this.xrLabel203.StylePriority.UseTextAlignment = false;
            this.xrLabel203.Text = "12.3 Pólipo Exocervical";
            this.xrLabel203.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel204
            // 
            this.xrLabel204.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel204.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel204.LocationFloat = new DevExpress.Utils.PointFloat(271.2629F, 708.1452F);
            this.xrLabel204.Name = "xrLabel204";
            this.xrLabel204.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel204.SizeF = new System.Drawing.SizeF(127F, 16.74988F);
            this.xrLabel204.StylePriority.UseBorders = false;
            this.xrLabel204.StylePriority.UseFont = false;
            this.xrLabel204.StylePriority.UseTextAlignment = false;
            this.xrLabel204.Text = "12.4 Pólipo Endocervical";
            this.xrLabel204.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallpolipendo
            // 
            this.hallpolipendo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallpolipendo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallpolipendo.LocationFloat = new DevExpress.Utils.PointFloat(398.2629F, 708.1453F);
            this.hallpolipendo.Name = "hallpolipendo";
            this.hallpolipendo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallpolipendo.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallpolipendo.StylePriority.UseBorders = false;
            this.hallpolipendo.StylePriority.UseFont = false;
            this.hallpolipendo.StylePriority.UseTextAlignment = false;
            this.hallpolipendo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallpolipexo
            // 
            this.hallpolipexo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallpolipexo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallpolipexo.LocationFloat = new DevExpress.Utils.PointFloat(139.251F, 741.6451F);
            this.hallpolipexo.Name = "hallpolipexo";
            this.hallpolipexo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallpolipexo.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallpolipexo.StylePriority.UseBorders = false;
            this.hallpolipexo.StylePriority.UseFont = false;
            this.hallpolipexo.StylePriority.UseTextAlignment = false;
            this.hallpolipexo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallcondi
            // 
            this.hallcondi.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallcondi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallcondi.LocationFloat = new DevExpress.Utils.PointFloat(99.99998F, 724.8951F);
            this.hallcondi.Name = "hallcondi";
            this.hallcondi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallcondi.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallcondi.StylePriority.UseBorders = false;
            this.hallcondi.StylePriority.UseFont = false;
            this.hallcondi.StylePriority.UseTextAlignment = false;
            this.hallcondi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallzona
            // 
            this.hallzona.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallzona.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallzona.LocationFloat = new DevExpress.Utils.PointFloat(220.0902F, 708.145F);
            this.hallzona.Name = "hallzona";
            this.hallzona.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallzona.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallzona.StylePriority.UseBorders = false;
            this.hallzona.StylePriority.UseFont = false;
            this.hallzona.StylePriority.UseTextAlignment = false;
            this.hallzona.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel209
            // 
            this.xrLabel209.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel209.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel209.LocationFloat = new DevExpress.Utils.PointFloat(271.2629F, 741.6453F);
            this.xrLabel209.Name = "xrLabel209";
            this.xrLabel209.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel209.SizeF = new System.Drawing.SizeF(77.86894F, 16.74988F);
            this.xrLabel209.StylePriority.UseBorders = false;
            this.xrLabel209.StylePriority.UseFont = false;
            this.xrLabel209.StylePriority.UseTextAlignment = false;
            this.xrLabel209.Text = "12.6 Estenosis";
            this.xrLabel209.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel210
            // 
            this.xrLabel210.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel210.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel210.LocationFloat = new DevExpress.Utils.PointFloat(464.6675F, 708.1451F);
            this.xrLabel210.Name = "xrLabel210";
            this.xrLabel210.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel210.SizeF = new System.Drawing.SizeF(128F, 16.74994F);
            this.xrLabel210.StylePriority.UseBorders = false;
            this.xrLabel210.StylePriority.UseFont = false;
            this.xrLabel210.StylePriority.UseTextAlignment = false;
            this.xrLabel210.Text = "12.7 Anomalía Congénita";
            this.xrLabel210.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel211
            // 
            this.xrLabel211.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel211.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel211.LocationFloat = new DevExpress.Utils.PointFloat(464.6676F, 724.8957F);
            this.xrLabel211.Name = "xrLabel211";
            this.xrLabel211.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel211.SizeF = new System.Drawing.SizeF(161.5506F, 16.75F);
            this.xrLabel211.StylePriority.UseBorders = false;
            this.xrLabel211.StylePriority.UseFont = false;
            this.xrLabel211.StylePriority.UseTextAlignment = false;
            this.xrLabel211.Text = "12.8 Anomalía Post-tratamiento";
            this.xrLabel211.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallesten
            // 
            this.hallesten.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallesten.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallesten.LocationFloat = new DevExpress.Utils.PointFloat(349.5338F, 741.645F);
            this.hallesten.Name = "hallesten";
            this.hallesten.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallesten.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallesten.StylePriority.UseBorders = false;
            this.hallesten.StylePriority.UseFont = false;
            this.hallesten.StylePriority.UseTextAlignment = false;
            this.hallesten.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallanocong
            // 
            this.hallanocong.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallanocong.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallanocong.LocationFloat = new DevExpress.Utils.PointFloat(592.6675F, 708.1459F);
            this.hallanocong.Name = "hallanocong";
            this.hallanocong.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallanocong.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallanocong.StylePriority.UseBorders = false;
            this.hallanocong.StylePriority.UseFont = false;
            this.hallanocong.StylePriority.UseTextAlignment = false;
            this.hallanocong.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hallanompost
            // 
            this.hallanompost.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.hallanompost.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hallanompost.LocationFloat = new DevExpress.Utils.PointFloat(626.8924F, 724.8958F);
            this.hallanompost.Name = "hallanompost";
            this.hallanompost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hallanompost.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.hallanompost.StylePriority.UseBorders = false;
            this.hallanompost.StylePriority.UseFont = false;
            this.hallanompost.StylePriority.UseTextAlignment = false;
            this.hallanompost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel194
            // 
            this.xrLabel194.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel194.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel194.LocationFloat = new DevExpress.Utils.PointFloat(255.2629F, 619.3452F);
            this.xrLabel194.Name = "xrLabel194";
            this.xrLabel194.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel194.SizeF = new System.Drawing.SizeF(77.86896F, 16.74988F);
            this.xrLabel194.StylePriority.UseBorders = false;
            this.xrLabel194.StylePriority.UseFont = false;
            this.xrLabel194.StylePriority.UseTextAlignment = false;
            this.xrLabel194.Text = "11.5 Necrosis";
            this.xrLabel194.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel195
            // 
            this.xrLabel195.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel195.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel195.LocationFloat = new DevExpress.Utils.PointFloat(255.2629F, 636.095F);
            this.xrLabel195.Name = "xrLabel195";
            this.xrLabel195.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel195.SizeF = new System.Drawing.SizeF(134.1665F, 16.74994F);
            this.xrLabel195.StylePriority.UseBorders = false;
            this.xrLabel195.StylePriority.UseFont = false;
            this.xrLabel195.StylePriority.UseTextAlignment = false;
            this.xrLabel195.Text = "11.6 Ulceración(necrótica)";
            this.xrLabel195.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel196
            // 
            this.xrLabel196.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel196.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel196.LocationFloat = new DevExpress.Utils.PointFloat(255.2629F, 652.845F);
            this.xrLabel196.Name = "xrLabel196";
            this.xrLabel196.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel196.SizeF = new System.Drawing.SizeF(131.9375F, 16.75F);
            this.xrLabel196.StylePriority.UseBorders = false;
            this.xrLabel196.StylePriority.UseFont = false;
            this.xrLabel196.StylePriority.UseTextAlignment = false;
            this.xrLabel196.Text = "11.7 Tumoración Nodular";
            this.xrLabel196.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // sostumor
            // 
            this.sostumor.Borders = DevExpress.XtraPrinting.BorderSide.None;
        }
    }
}
