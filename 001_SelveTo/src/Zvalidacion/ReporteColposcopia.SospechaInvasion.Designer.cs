/*
 * Sets the font, position and size of the findings labels and answer boxes, grouping them into
 * bordered panels.
 */
namespace SelveTo.ZValidacion
{


    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Controls inside a panel are positioned relative to that panel, not to the report band.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).LocationFloat = new DevExpress.Utils.PointFloat(387.2004F, 652.845F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).Name = "sostumor";
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sostumor)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).LocationFloat = new DevExpress.Utils.PointFloat(389.4294F, 636.095F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).Name = "sosulce";
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosulce)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).LocationFloat = new DevExpress.Utils.PointFloat(333.8551F, 619.3452F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).Name = "sosnecro";
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosnecro)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 668.5948F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).Name = "xrLabel192";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).SizeF = new System.Drawing.SizeF(110.4494F, 16.75F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).Text = "11.4 Lesión Exofítica";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel192)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).LocationFloat = new DevExpress.Utils.PointFloat(126.7003F, 668.5948F);
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).Name = "soslesexo";
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.soslesexo)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 651.845F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).Name = "xrLabel181";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).SizeF = new System.Drawing.SizeF(129.7491F, 16.74994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).Text = "11.3 Superficie Irregular";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel181)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).LocationFloat = new DevExpress.Utils.PointFloat(146F, 651.845F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).Name = "sossupirr";
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sossupirr)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 635.095F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).Name = "xrLabel179";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).SizeF = new System.Drawing.SizeF(110.4494F, 16.75F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).Text = "11.2 Vasos Delgados";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel179)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).LocationFloat = new DevExpress.Utils.PointFloat(126.7003F, 635.095F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).Name = "sosvasosdel";
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosdel)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).LocationFloat = new DevExpress.Utils.PointFloat(16.25092F, 618.3451F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).Name = "xrLabel177";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).SizeF = new System.Drawing.SizeF(104.1846F, 16.75F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).Text = "11.1 Vasos Atípicos";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel177)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).LocationFloat = new DevExpress.Utils.PointFloat(120.4355F, 618.3452F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).Name = "sosvasosati";
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).SizeF = new System.Drawing.SizeF(27.17263F, 16.74997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.sosvasosati)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).LocationFloat = new DevExpress.Utils.PointFloat(4.09016F, 600.5752F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).Name = "xrLabel176";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).SizeF = new System.Drawing.SizeF(178.8331F, 16.75F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).Text = "11. SOSPECHA DE INVASION";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel176)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.grado3neg,
            this.xrLabel184,
            this.xrLabel185,
            this.xrLabel186,
            this.grado3leuco,
            this.grado3eros,
            this.grado3pos,
            this.xrLabel190,
            this.xrLabel191});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).LocationFloat = new DevExpress.Utils.PointFloat(1.339034F, 569F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).Name = "xrPanel12";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).SizeF = new System.Drawing.SizeF(797.6805F, 31.5752F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel12)).StylePriority.UseBorders = false;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).LocationFloat = new DevExpress.Utils.PointFloat(696.8887F, 13.99996F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).Name = "grado3neg";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3neg)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).LocationFloat = new DevExpress.Utils.PointFloat(292.2393F, 1.999954F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).Name = "xrLabel184";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).SizeF = new System.Drawing.SizeF(218.3415F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).Text = "- Leucoplasia (queratosis, hiperqueratosis)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel184)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).LocationFloat = new DevExpress.Utils.PointFloat(292.2393F, 14.75008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).Name = "xrLabel185";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).SizeF = new System.Drawing.SizeF(51.06519F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).Text = "- Erosión";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel185)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).LocationFloat = new DevExpress.Utils.PointFloat(551.6332F, 2.000015F);
            this.xrLabel186.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).Name = "xrLabel186";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).SizeF = new System.Drawing.SizeF(145.2555F, 24F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).Text = "- Test de Schiller:   Positivo\r\n                                 Negativo " +
    "";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel186)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).LocationFloat = new DevExpress.Utils.PointFloat(510.5808F, 1.999993F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).Name = "grado3leuco";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3leuco)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).LocationFloat = new DevExpress.Utils.PointFloat(343.3046F, 14.75009F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).Name = "grado3eros";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3eros)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).LocationFloat = new DevExpress.Utils.PointFloat(696.8887F, 1.999968F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).Name = "grado3pos";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado3pos)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).Borders = DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).LocationFloat = new DevExpress.Utils.PointFloat(263.6017F, 1F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).Name = "xrLabel190";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).SizeF = new System.Drawing.SizeF(2F, 29.9F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel190)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).LocationFloat = new DevExpress.Utils.PointFloat(5.090201F, 4.000076F);
            this.xrLabel191.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).Name = "xrLabel191";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).SizeF = new System.Drawing.SizeF(243.1993F, 14.57526F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).Text = "        Hallazgos No Especificos";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel191)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).Borders = DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel170,
            this.xrLabel171,
            this.xrLabel172,
            this.grado2punti,
            this.grado2sigborde,
            this.grado2sigcresta,
            this.grado2orif,
            this.xrLabel161,
            this.xrLabel162,
            this.xrLabel163,
            this.xrLabel164,
            this.grado2epi,
            this.grado2apar,
            this.grado2mos,
            this.xrLabel168,
            this.xrLabel169});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).LocationFloat = new DevExpress.Utils.PointFloat(1.339004F, 515.887F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).Name = "xrPanel11";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).SizeF = new System.Drawing.SizeF(797.6607F, 53.09564F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel11)).StylePriority.UseBorders = false;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).LocationFloat = new DevExpress.Utils.PointFloat(551.6332F, 1.999954F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).Name = "xrLabel170";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).SizeF = new System.Drawing.SizeF(100.9999F, 12.00012F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).Text = "- Puntillado Grueso";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel170)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).LocationFloat = new DevExpress.Utils.PointFloat(551.6332F, 14.75008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).Name = "xrLabel171";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).SizeF = new System.Drawing.SizeF(182.218F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).Text = "- Signos del límite del borde interno";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel171)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).LocationFloat = new DevExpress.Utils.PointFloat(551.6332F, 27.49974F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).Name = "xrLabel172";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).SizeF = new System.Drawing.SizeF(95F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).Text = "- Signos de cresta";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel172)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).LocationFloat = new DevExpress.Utils.PointFloat(652.6332F, 2.000137F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).Name = "grado2punti";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).SizeF = new System.Drawing.SizeF(27.17261F, 11.99994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2punti)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).LocationFloat = new DevExpress.Utils.PointFloat(733.8512F, 14.75004F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).Name = "grado2sigborde";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigborde)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).LocationFloat = new DevExpress.Utils.PointFloat(646.6332F, 27.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).Name = "grado2sigcresta";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2sigcresta)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).LocationFloat = new DevExpress.Utils.PointFloat(573.5737F, 40.24984F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).Name = "grado2orif";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2orif)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).LocationFloat = new DevExpress.Utils.PointFloat(292.2394F, 40.24989F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Name = "xrLabel161";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).SizeF = new System.Drawing.SizeF(280.7509F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Text = "- Orificios glandulares abiertos con bordes engrosados";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).LocationFloat = new DevExpress.Utils.PointFloat(292.2393F, 2.000015F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).Name = "xrLabel162";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).SizeF = new System.Drawing.SizeF(149F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).Text = "- Epitelio Acetoblanco Denso";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel162)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).LocationFloat = new DevExpress.Utils.PointFloat(292.2393F, 14.75005F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).Name = "xrLabel163";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).SizeF = new System.Drawing.SizeF(149F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).Text = "- Aparición rápida de epitelio";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel163)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).LocationFloat = new DevExpress.Utils.PointFloat(292.2393F, 27.49986F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).Name = "xrLabel164";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).SizeF = new System.Drawing.SizeF(92F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).Text = "- Mosaico Grueso";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel164)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).LocationFloat = new DevExpress.Utils.PointFloat(441.2393F, 2.000198F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).Name = "grado2epi";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).SizeF = new System.Drawing.SizeF(27.17264F, 11.99982F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2epi)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).LocationFloat = new DevExpress.Utils.PointFloat(441.2393F, 14.75008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).Name = "grado2apar";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2apar)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).LocationFloat = new DevExpress.Utils.PointFloat(384.2393F, 27.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).Name = "grado2mos";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).SizeF = new System.Drawing.SizeF(27.17263F, 12F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado2mos)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).Borders = DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).LocationFloat = new DevExpress.Utils.PointFloat(263.6071F, 1.04496F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).Name = "xrLabel168";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).SizeF = new System.Drawing.SizeF(2F, 60F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel168)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).LocationFloat = new DevExpress.Utils.PointFloat(5.090205F, 5.000015F);
            this.xrLabel169.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).Name = "xrLabel169";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).SizeF = new System.Drawing.SizeF(243.1993F, 30.29163F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).Text = "        Grado 2 (Mayor)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel169)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).Borders = DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.grado1punti,
            this.xrLabel158,
            this.xrLabel152,
            this.xrLabel153,
            this.xrLabel154,
            this.grado1epi,
            this.grado1borde,
            this.grado1mosaico,
            this.xrLabel150,
            this.xrLabel151});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).LocationFloat = new DevExpress.Utils.PointFloat(1.338976F, 485.887F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).Name = "xrPanel10";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).SizeF = new System.Drawing.SizeF(797.66F, 30F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel10)).StylePriority.UseBorders = false;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).LocationFloat = new DevExpress.Utils.PointFloat(587.5128F, 15.24995F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).Name = "grado1punti";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).SizeF = new System.Drawing.SizeF(27.17261F, 14.74994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1punti)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).LocationFloat = new DevExpress.Utils.PointFloat(501.513F, 15.24995F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Name = "xrLabel158";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).SizeF = new System.Drawing.SizeF(85.99997F, 14.74994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Text = "- Puntillado Fino";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).LocationFloat = new DevExpress.Utils.PointFloat(292.2394F, 2.000015F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Name = "xrLabel152";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).SizeF = new System.Drawing.SizeF(158F, 12.75012F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Text = "- Epitelio Acetoblanco Delgado";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).LocationFloat = new DevExpress.Utils.PointFloat(292.2394F, 14.75008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Name = "xrLabel153";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).SizeF = new System.Drawing.SizeF(91.99991F, 13.24982F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Text = "- Borde Irregular";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).LocationFloat = new DevExpress.Utils.PointFloat(501.513F, 2.000137F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Name = "xrLabel154";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).SizeF = new System.Drawing.SizeF(81.23785F, 12.75F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Text = "- Mosaico Fino";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).LocationFloat = new DevExpress.Utils.PointFloat(450.3882F, 2.000137F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).Name = "grado1epi";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).SizeF = new System.Drawing.SizeF(27.17264F, 12.75006F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1epi)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).LocationFloat = new DevExpress.Utils.PointFloat(384.2393F, 14.75014F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).Name = "grado1borde";
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).SizeF = new System.Drawing.SizeF(27.17267F, 13.24976F);
            ((DevExpress.XtraReports.UI.XRControl)(this.grado1borde)).StylePriority.UseBorders = false;
        }
    }
}
