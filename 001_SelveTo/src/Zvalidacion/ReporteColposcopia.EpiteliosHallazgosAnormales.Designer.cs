namespace SelveTo.ZValidacion {
    using DevExpress.XtraReports.UI;

    
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport {
        private void InitializeComponentPart4()
        {
			this.grado1borde.StylePriority.UseFont = false;
            this.grado1borde.StylePriority.UseTextAlignment = false;
            this.grado1borde.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.grado1mosaico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.grado1mosaico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.grado1mosaico.LocationFloat = new DevExpress.Utils.PointFloat(582.7509F, 2.000137F);
            this.grado1mosaico.Name = "grado1mosaico";
            this.grado1mosaico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.grado1mosaico.SizeF = new System.Drawing.SizeF(27.17261F, 12.75F);
            this.grado1mosaico.StylePriority.UseBorders = false;
            this.grado1mosaico.StylePriority.UseFont = false;
            this.grado1mosaico.StylePriority.UseTextAlignment = false;
            this.grado1mosaico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xrLabel150.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel150.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel150.LocationFloat = new DevExpress.Utils.PointFloat(263.6017F, 1.044937F);
            this.xrLabel150.Name = "xrLabel150";
            this.xrLabel150.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel150.SizeF = new System.Drawing.SizeF(2.000183F, 30.00568F);
            this.xrLabel150.StylePriority.UseBorders = false;
            this.xrLabel150.StylePriority.UseFont = false;
            this.xrLabel150.StylePriority.UseTextAlignment = false;
            this.xrLabel150.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xrLabel151.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel151.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel151.LocationFloat = new DevExpress.Utils.PointFloat(5.090184F, 3.000015F);
            this.xrLabel151.Multiline = true;
            this.xrLabel151.Name = "xrLabel151";
            this.xrLabel151.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel151.SizeF = new System.Drawing.SizeF(243.1993F, 24.99994F);
            this.xrLabel151.StylePriority.UseBorders = false;
            this.xrLabel151.StylePriority.UseFont = false;
            this.xrLabel151.StylePriority.UseTextAlignment = false;
            this.xrLabel151.Text = "10.3 EPITELIO ECETOBLANCO\r\n        Grado 1 (Menor)";
            this.xrLabel151.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel149
            // 
            this.xrLabel149.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel149.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel149.LocationFloat = new DevExpress.Utils.PointFloat(360.028F, 466.1314F);
            this.xrLabel149.Name = "xrLabel149";
            this.xrLabel149.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel149.SizeF = new System.Drawing.SizeF(305.585F, 16.75F);
            this.xrLabel149.StylePriority.UseBorders = false;
            this.xrLabel149.StylePriority.UseFont = false;
            this.xrLabel149.StylePriority.UseTextAlignment = false;
            this.xrLabel149.Text = "(1. < 25%, 2. Del 25% al 49%, 3. Del 50% al 74%, 4. > 75%)";
            this.xrLabel149.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel144
            // 
            this.xrLabel144.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel144.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel144.LocationFloat = new DevExpress.Utils.PointFloat(349.5338F, 414.2917F);
            this.xrLabel144.Name = "xrLabel144";
            this.xrLabel144.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel144.SizeF = new System.Drawing.SizeF(259.5144F, 16.75F);
            this.xrLabel144.StylePriority.UseBorders = false;
            this.xrLabel144.StylePriority.UseFont = false;
            this.xrLabel144.StylePriority.UseTextAlignment = false;
            this.xrLabel144.Text = "10.2 TAMAÑO DE LA LESION";
            this.xrLabel144.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel145
            // 
            this.xrLabel145.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel145.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel145.LocationFloat = new DevExpress.Utils.PointFloat(360.0278F, 432.6314F);
            this.xrLabel145.Name = "xrLabel145";
            this.xrLabel145.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel145.SizeF = new System.Drawing.SizeF(150.553F, 16.74994F);
            this.xrLabel145.StylePriority.UseBorders = false;
            this.xrLabel145.StylePriority.UseFont = false;
            this.xrLabel145.StylePriority.UseTextAlignment = false;
            this.xrLabel145.Text = "N° Cuadrantes involucrados";
            this.xrLabel145.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel146
            // 
            this.xrLabel146.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel146.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel146.LocationFloat = new DevExpress.Utils.PointFloat(360.0278F, 449.3813F);
            this.xrLabel146.Name = "xrLabel146";
            this.xrLabel146.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel146.SizeF = new System.Drawing.SizeF(104.6396F, 16.75F);
            this.xrLabel146.StylePriority.UseBorders = false;
            this.xrLabel146.StylePriority.UseFont = false;
            this.xrLabel146.StylePriority.UseTextAlignment = false;
            this.xrLabel146.Text = "Tamaño de la lesión";
            this.xrLabel146.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tamanolesion
            // 
            this.tamanolesion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tamanolesion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tamanolesion.LocationFloat = new DevExpress.Utils.PointFloat(464.6675F, 449.3813F);
            this.tamanolesion.Name = "tamanolesion";
            this.tamanolesion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tamanolesion.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.tamanolesion.StylePriority.UseBorders = false;
            this.tamanolesion.StylePriority.UseFont = false;
            this.tamanolesion.StylePriority.UseTextAlignment = false;
            this.tamanolesion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tamanocuadrante
            // 
            this.tamanocuadrante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tamanocuadrante.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tamanocuadrante.LocationFloat = new DevExpress.Utils.PointFloat(510.5808F, 432.6314F);
            this.tamanocuadrante.Name = "tamanocuadrante";
            this.tamanocuadrante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tamanocuadrante.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.tamanocuadrante.StylePriority.UseBorders = false;
            this.tamanocuadrante.StylePriority.UseFont = false;
            this.tamanocuadrante.StylePriority.UseTextAlignment = false;
            this.tamanocuadrante.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel138
            // 
            this.xrLabel138.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel138.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel138.LocationFloat = new DevExpress.Utils.PointFloat(22.22099F, 433.6314F);
            this.xrLabel138.Name = "xrLabel138";
            this.xrLabel138.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel138.SizeF = new System.Drawing.SizeF(187F, 16.74994F);
            this.xrLabel138.StylePriority.UseBorders = false;
            this.xrLabel138.StylePriority.UseFont = false;
            this.xrLabel138.StylePriority.UseTextAlignment = false;
            this.xrLabel138.Text = "Dentro de la zona de transformación";
            this.xrLabel138.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel139
            // 
            this.xrLabel139.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel139.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel139.LocationFloat = new DevExpress.Utils.PointFloat(22.221F, 450.3813F);
            this.xrLabel139.Name = "xrLabel139";
            this.xrLabel139.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel139.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.xrLabel139.StylePriority.UseBorders = false;
            this.xrLabel139.StylePriority.UseFont = false;
            this.xrLabel139.StylePriority.UseTextAlignment = false;
            this.xrLabel139.Text = "Fuera de la zona de transformación";
            this.xrLabel139.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel140
            // 
            this.xrLabel140.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel140.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel140.LocationFloat = new DevExpress.Utils.PointFloat(22.221F, 467.1313F);
            this.xrLabel140.Name = "xrLabel140";
            this.xrLabel140.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel140.SizeF = new System.Drawing.SizeF(68F, 16.75F);
            this.xrLabel140.StylePriority.UseBorders = false;
            this.xrLabel140.StylePriority.UseFont = false;
            this.xrLabel140.StylePriority.UseTextAlignment = false;
            this.xrLabel140.Text = "Zona horaria";
            this.xrLabel140.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ubizona
            // 
            this.ubizona.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ubizona.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ubizona.LocationFloat = new DevExpress.Utils.PointFloat(90.22099F, 467.1313F);
            this.ubizona.Name = "ubizona";
            this.ubizona.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ubizona.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.ubizona.StylePriority.UseBorders = false;
            this.ubizona.StylePriority.UseFont = false;
            this.ubizona.StylePriority.UseTextAlignment = false;
            this.ubizona.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ubifuera
            // 
            this.ubifuera.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ubifuera.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ubifuera.LocationFloat = new DevExpress.Utils.PointFloat(202.2209F, 450.3813F);
            this.ubifuera.Name = "ubifuera";
            this.ubifuera.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ubifuera.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.ubifuera.StylePriority.UseBorders = false;
            this.ubifuera.StylePriority.UseFont = false;
            this.ubifuera.StylePriority.UseTextAlignment = false;
            this.ubifuera.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ubidentro
            // 
            this.ubidentro.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ubidentro.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ubidentro.LocationFloat = new DevExpress.Utils.PointFloat(209.221F, 433.6314F);
            this.ubidentro.Name = "ubidentro";
            this.ubidentro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ubidentro.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.ubidentro.StylePriority.UseBorders = false;
            this.ubidentro.StylePriority.UseFont = false;
            this.ubidentro.StylePriority.UseTextAlignment = false;
            this.ubidentro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel137
            // 
            this.xrLabel137.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel137.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel137.LocationFloat = new DevExpress.Utils.PointFloat(14.2292F, 415.2917F);
            this.xrLabel137.Name = "xrLabel137";
            this.xrLabel137.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel137.SizeF = new System.Drawing.SizeF(259.5144F, 16.75F);
            this.xrLabel137.StylePriority.UseBorders = false;
            this.xrLabel137.StylePriority.UseFont = false;
            this.xrLabel137.StylePriority.UseTextAlignment = false;
            this.xrLabel137.Text = "10.1 UBICACION DE LA LESION";
            this.xrLabel137.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel136
            // 
            this.xrLabel136.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel136.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel136.LocationFloat = new DevExpress.Utils.PointFloat(14.2292F, 398.5417F);
            this.xrLabel136.Name = "xrLabel136";
            this.xrLabel136.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel136.SizeF = new System.Drawing.SizeF(112.5752F, 16.75F);
            this.xrLabel136.StylePriority.UseBorders = false;
            this.xrLabel136.StylePriority.UseFont = false;
            this.xrLabel136.StylePriority.UseTextAlignment = false;
            this.xrLabel136.Text = "Principios Generales";
            this.xrLabel136.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel135
            // 
            this.xrLabel135.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel135.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel135.LocationFloat = new DevExpress.Utils.PointFloat(5.090205F, 381.7917F);
			this.xrLabel135.Name = "xrLabel135";
            this.xrLabel135.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel135.SizeF = new System.Drawing.SizeF(259.5144F, 16.74997F);
            this.xrLabel135.StylePriority.UseBorders = false;
            this.xrLabel135.StylePriority.UseFont = false;
            this.xrLabel135.StylePriority.UseTextAlignment = false;
            this.xrLabel135.Text = "10. HALLAZGOS COLPOSCOPICOS ANORMALES";
            this.xrLabel135.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel134
            // 
            this.xrLabel134.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel134.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel134.LocationFloat = new DevExpress.Utils.PointFloat(0F, 378.0556F);
            this.xrLabel134.Name = "xrLabel134";
            this.xrLabel134.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel134.SizeF = new System.Drawing.SizeF(798.9998F, 2F);
            this.xrLabel134.StylePriority.UseBorders = false;
            this.xrLabel134.StylePriority.UseFont = false;
            this.xrLabel134.StylePriority.UseTextAlignment = false;
            this.xrLabel134.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // desisuosemb
            // 
            this.desisuosemb.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.desisuosemb.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.desisuosemb.LocationFloat = new DevExpress.Utils.PointFloat(758.8275F, 313F);
            this.desisuosemb.Name = "desisuosemb";
            this.desisuosemb.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.desisuosemb.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.desisuosemb.StylePriority.UseBorders = false;
            this.desisuosemb.StylePriority.UseFont = false;
            this.desisuosemb.StylePriority.UseTextAlignment = false;
            this.desisuosemb.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel132
            // 
            this.xrLabel132.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel132.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel132.LocationFloat = new DevExpress.Utils.PointFloat(657.4933F, 307.9999F);
            this.xrLabel132.Name = "xrLabel132";
            this.xrLabel132.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel132.SizeF = new System.Drawing.SizeF(101.1666F, 28.20828F);
            this.xrLabel132.StylePriority.UseBorders = false;
            this.xrLabel132.StylePriority.UseFont = false;
            this.xrLabel132.StylePriority.UseTextAlignment = false;
            this.xrLabel132.Text = "9.4 DESIDUOSIS DEL EMBARAZO";
            this.xrLabel132.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel127
            // 
            this.xrLabel127.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel127.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(409.0626F, 307.9999F);
            this.xrLabel127.Name = "xrLabel127";
            this.xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel127.SizeF = new System.Drawing.SizeF(220.7853F, 16.74997F);
            this.xrLabel127.StylePriority.UseBorders = false;
            this.xrLabel127.StylePriority.UseFont = false;
            this.xrLabel127.StylePriority.UseTextAlignment = false;
            this.xrLabel127.Text = "9.3 EPITELIOESCAMOSO METAPLASICO";
            this.xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel128
            // 
            this.xrLabel128.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel128.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(423.1667F, 325.75F);
            this.xrLabel128.Name = "xrLabel128";
            this.xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel128.SizeF = new System.Drawing.SizeF(149.8236F, 16.74997F);
            this.xrLabel128.StylePriority.UseBorders = false;
            this.xrLabel128.StylePriority.UseFont = false;
            this.xrLabel128.StylePriority.UseTextAlignment = false;
            this.xrLabel128.Text = "1. Quistes de Naboth";
            this.xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // quistes
            // 
            this.quistes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.quistes.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.quistes.LocationFloat = new DevExpress.Utils.PointFloat(573.5737F, 325.7498F);
            this.quistes.Name = "quistes";
            this.quistes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.quistes.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.quistes.StylePriority.UseBorders = false;
            this.quistes.StylePriority.UseFont = false;
            this.quistes.StylePriority.UseTextAlignment = false;
            this.quistes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel130
            // 
            this.xrLabel130.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel130.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel130.LocationFloat = new DevExpress.Utils.PointFloat(423.1667F, 342.5F);
            this.xrLabel130.Name = "xrLabel130";
            this.xrLabel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel130.SizeF = new System.Drawing.SizeF(149.8236F, 33F);
            this.xrLabel130.StylePriority.UseBorders = false;
            this.xrLabel130.StylePriority.UseFont = false;
            this.xrLabel130.StylePriority.UseTextAlignment = false;
            this.xrLabel130.Text = "2. Aberturas glandulares y/o criptas glandulares";
            this.xrLabel130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aberturasgland
            // 
            this.aberturasgland.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.aberturasgland.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.aberturasgland.LocationFloat = new DevExpress.Utils.PointFloat(572.9904F, 350.1666F);
            this.aberturasgland.Name = "aberturasgland";
            this.aberturasgland.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aberturasgland.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.aberturasgland.StylePriority.UseBorders = false;
            this.aberturasgland.StylePriority.UseFont = false;
            this.aberturasgland.StylePriority.UseTextAlignment = false;
            this.aberturasgland.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel125
            // 
            this.xrLabel125.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel125.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(250.1199F, 325.75F);
            this.xrLabel125.Name = "xrLabel125";
            this.xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel125.SizeF = new System.Drawing.SizeF(61.01184F, 16.74997F);
            this.xrLabel125.StylePriority.UseBorders = false;
            this.xrLabel125.StylePriority.UseFont = false;
            this.xrLabel125.StylePriority.UseTextAlignment = false;
            this.xrLabel125.Text = "1. Ectopia";
            this.xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // epiectopia
            // 
            this.epiectopia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.epiectopia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.epiectopia.LocationFloat = new DevExpress.Utils.PointFloat(311.1318F, 325.7498F);
            this.epiectopia.Name = "epiectopia";
            this.epiectopia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.epiectopia.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.epiectopia.StylePriority.UseBorders = false;
            this.epiectopia.StylePriority.UseFont = false;
            this.epiectopia.StylePriority.UseTextAlignment = false;
            this.epiectopia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel124
            // 
            this.xrLabel124.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel124.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(237.895F, 307.9999F);
            this.xrLabel124.Name = "xrLabel124";
            this.xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel124.SizeF = new System.Drawing.SizeF(149.5347F, 16.74997F);
            this.xrLabel124.StylePriority.UseBorders = false;
            this.xrLabel124.StylePriority.UseFont = false;
            this.xrLabel124.StylePriority.UseTextAlignment = false;
            this.xrLabel124.Text = "9.2 EPITELIO COLUMNAR";
            this.xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel120
            // 
            this.xrLabel120.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel120.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(30.35501F, 343.5F);
            this.xrLabel120.Name = "xrLabel120";
            this.xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel120.SizeF = new System.Drawing.SizeF(62.90783F, 16.74997F);
            this.xrLabel120.StylePriority.UseBorders = false;
            this.xrLabel120.StylePriority.UseFont = false;
            this.xrLabel120.StylePriority.UseTextAlignment = false;
            this.xrLabel120.Text = "1. Maduro";
            this.xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel121
            // 
            this.xrLabel121.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel121.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(30.35501F, 325.75F);
            this.xrLabel121.Name = "xrLabel121";
            this.xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel121.SizeF = new System.Drawing.SizeF(62.90784F, 16.75F);
            this.xrLabel121.StylePriority.UseBorders = false;
            this.xrLabel121.StylePriority.UseFont = false;
            this.xrLabel121.StylePriority.UseTextAlignment = false;
            this.xrLabel121.Text = "2. Atrófico";
            this.xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // epimaduro
            // 
            this.epimaduro.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.epimaduro.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.epimaduro.LocationFloat = new DevExpress.Utils.PointFloat(93.26284F, 343.5F);
			this.epimaduro.Name = "epimaduro";
            this.epimaduro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.epimaduro.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.epimaduro.StylePriority.UseBorders = false;
            this.epimaduro.StylePriority.UseFont = false;
            this.epimaduro.StylePriority.UseTextAlignment = false;
            this.epimaduro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // epiatrofico
            // 
            this.epiatrofico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.epiatrofico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.epiatrofico.LocationFloat = new DevExpress.Utils.PointFloat(93.7F, 325.75F);
            this.epiatrofico.Name = "epiatrofico";
            this.epiatrofico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.epiatrofico.SizeF = new System.Drawing.SizeF(27.17F, 16.75F);
            this.epiatrofico.StylePriority.UseBorders = false;
            this.epiatrofico.StylePriority.UseFont = false;
            this.epiatrofico.StylePriority.UseTextAlignment = false;
            this.epiatrofico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel119
            // 
            this.xrLabel119.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel119.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(16.25093F, 307.9999F);
            this.xrLabel119.Name = "xrLabel119";
            this.xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel119.SizeF = new System.Drawing.SizeF(199.1159F, 16.74997F);
            this.xrLabel119.StylePriority.UseBorders = false;
            this.xrLabel119.StylePriority.UseFont = false;
            this.xrLabel119.StylePriority.UseTextAlignment = false;
            this.xrLabel119.Text = "9.1 EPITELIO ESCAMOSO ORIGINAL";
            this.xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel118
            // 
            this.xrLabel118.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel118.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(5.090205F, 290.25F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new System.Drawing.SizeF(243.8048F, 16.74997F);
            this.xrLabel118.StylePriority.UseBorders = false;
            this.xrLabel118.StylePriority.UseFont = false;
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "9. HALLAZGOS COLPOSCOPICOS NORMALES";
            this.xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel117
            // 
            this.xrLabel117.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel117.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(1.339005F, 286.4118F);
            this.xrLabel117.Name = "xrLabel117";
            this.xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel117.SizeF = new System.Drawing.SizeF(797.6608F, 2F);
            this.xrLabel117.StylePriority.UseBorders = false;
            this.xrLabel117.StylePriority.UseFont = false;
            this.xrLabel117.StylePriority.UseTextAlignment = false;
            this.xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel109
            // 
            this.xrLabel109.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel109.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel109.LocationFloat = new DevExpress.Utils.PointFloat(501.513F, 217.0417F);
            this.xrLabel109.Name = "xrLabel109";
            this.xrLabel109.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel109.SizeF = new System.Drawing.SizeF(232.3382F, 16.74997F);
            this.xrLabel109.StylePriority.UseBorders = false;
            this.xrLabel109.StylePriority.UseFont = false;
            this.xrLabel109.StylePriority.UseTextAlignment = false;
            this.xrLabel109.Text = "TIPOS DE TRANSFORMACION";
            this.xrLabel109.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel110
            // 
            this.xrLabel110.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel110.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel110.LocationFloat = new DevExpress.Utils.PointFloat(517.1359F, 233.7917F);
            this.xrLabel110.Name = "xrLabel110";
            this.xrLabel110.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel110.SizeF = new System.Drawing.SizeF(16F, 16.74997F);
            this.xrLabel110.StylePriority.UseBorders = false;
            this.xrLabel110.StylePriority.UseFont = false;
            this.xrLabel110.StylePriority.UseTextAlignment = false;
            this.xrLabel110.Text = "1.";
            this.xrLabel110.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tipzona1
            // 
            this.tipzona1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tipzona1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tipzona1.LocationFloat = new DevExpress.Utils.PointFloat(534.4168F, 233.7917F);
            this.tipzona1.Name = "tipzona1";
            this.tipzona1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tipzona1.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.tipzona1.StylePriority.UseBorders = false;
            this.tipzona1.StylePriority.UseFont = false;
            this.tipzona1.StylePriority.UseTextAlignment = false;
            this.tipzona1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel113
            // 
            this.xrLabel113.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel113.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel113.LocationFloat = new DevExpress.Utils.PointFloat(516.8055F, 250.5416F);
            this.xrLabel113.Name = "xrLabel113";
            this.xrLabel113.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel113.SizeF = new System.Drawing.SizeF(16.33038F, 16.74997F);
            this.xrLabel113.StylePriority.UseBorders = false;
            this.xrLabel113.StylePriority.UseFont = false;
            this.xrLabel113.StylePriority.UseTextAlignment = false;
            this.xrLabel113.Text = "2.";
            this.xrLabel113.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tipzona2
            // 
            this.tipzona2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tipzona2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tipzona2.LocationFloat = new DevExpress.Utils.PointFloat(534.4168F, 250.5416F);
            this.tipzona2.Name = "tipzona2";
            this.tipzona2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tipzona2.SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            this.tipzona2.StylePriority.UseBorders = false;
            this.tipzona2.StylePriority.UseFont = false;
            this.tipzona2.StylePriority.UseTextAlignment = false;
            this.tipzona2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel115
            // 
            this.xrLabel115.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel115.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(517.1359F, 267.2916F);
            this.xrLabel115.Name = "xrLabel115";
            this.xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel115.SizeF = new System.Drawing.SizeF(16F, 16.20844F);
            this.xrLabel115.StylePriority.UseBorders = false;
            this.xrLabel115.StylePriority.UseFont = false;
            this.xrLabel115.StylePriority.UseTextAlignment = false;
            this.xrLabel115.Text = "3.";
            this.xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tipzona3
            // 
            this.tipzona3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tipzona3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tipzona3.LocationFloat = new DevExpress.Utils.PointFloat(534.4169F, 267.2916F);
            this.tipzona3.Name = "tipzona3";
            this.tipzona3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tipzona3.SizeF = new System.Drawing.SizeF(27.17261F, 16.20844F);
            this.tipzona3.StylePriority.UseBorders = false;
            this.tipzona3.StylePriority.UseFont = false;
            this.tipzona3.StylePriority.UseTextAlignment = false;
            this.tipzona3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel104
            // 
            this.xrLabel104.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel104.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel104.LocationFloat = new DevExpress.Utils.PointFloat(217.1319F, 268.2916F);
            this.xrLabel104.Name = "xrLabel104";
            this.xrLabel104.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel104.SizeF = new System.Drawing.SizeF(132.4019F, 15.2084F);
            this.xrLabel104.StylePriority.UseBorders = false;
            this.xrLabel104.StylePriority.UseFont = false;
            this.xrLabel104.StylePriority.UseTextAlignment = false;
            this.xrLabel104.Text = "3. No visible";
            this.xrLabel104.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // visnov
            // 
            this.visnov.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.visnov.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.visnov.LocationFloat = new DevExpress.Utils.PointFloat(349.5338F, 268.2916F);
            this.visnov.Name = "visnov";
            this.visnov.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.visnov.SizeF = new System.Drawing.SizeF(27.17264F, 15.2084F);
            this.visnov.StylePriority.UseBorders = false;
            this.visnov.StylePriority.UseFont = false;
            this.visnov.StylePriority.UseTextAlignment = false;
            this.visnov.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel82
            // 
            this.xrLabel82.Borders = DevExpress.XtraPrinting.BorderSide.None;
        }
    }
}
