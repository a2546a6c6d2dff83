/*
 * Positions, sizes, fonts, borders and caption text for the colposcopy report's labels, value
 * boxes and divider lines.
 */
using System.Drawing;
using System.Drawing.Printing;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using System.Drawing.Imaging;

namespace SelveTo.ZValidacion {
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Clearing each StylePriority flag lets the control's own border, font and alignment win
        /// over any report style.
        /// </summary>
        private void InitializeComponentPart5() {
            ((XRControl)xrLabel82).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel82).LocationFloat =
                new DevExpress.Utils.PointFloat(217.4623f, 234.7917f);
            ((XRControl)xrLabel82).Name = "xrLabel82";
            ((XRControl)xrLabel82).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel82).SizeF = new SizeF(132.0715f, 16.74997f);
            ((XRControl)xrLabel82).StylePriority.UseBorders = false;
            ((XRControl)xrLabel82).StylePriority.UseFont = false;
            ((XRControl)xrLabel82).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel82).Text = "1. Completamente visible";
            ((XRControl)xrLabel82).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)viscompleta).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)viscompleta).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)viscompleta).LocationFloat =
                new DevExpress.Utils.PointFloat(349.5338f, 234.7917f);
            ((XRControl)viscompleta).Name = "viscompleta";
            ((XRControl)viscompleta).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)viscompleta).SizeF = new SizeF(27.17263f, 16.74997f);
            ((XRControl)viscompleta).StylePriority.UseBorders = false;
            ((XRControl)viscompleta).StylePriority.UseFont = false;
            ((XRControl)viscompleta).StylePriority.UseTextAlignment = false;
            ((XRControl)viscompleta).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel98).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel98).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel98).LocationFloat =
                new DevExpress.Utils.PointFloat(217.1319f, 251.5417f);
            ((XRControl)xrLabel98).Name = "xrLabel98";
            ((XRControl)xrLabel98).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel98).SizeF = new SizeF(132.4019f, 16.74997f);
            ((XRControl)xrLabel98).StylePriority.UseBorders = false;
            ((XRControl)xrLabel98).StylePriority.UseFont = false;
            ((XRControl)xrLabel98).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel98).Text = "2. Parcialmente visible";
            ((XRControl)xrLabel98).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)visparcial).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)visparcial).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)visparcial).LocationFloat =
                new DevExpress.Utils.PointFloat(349.5338f, 251.5416f);
            ((XRControl)visparcial).Name = "visparcial";
            ((XRControl)visparcial).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)visparcial).SizeF = new SizeF(27.17263f, 16.74997f);
            ((XRControl)visparcial).StylePriority.UseBorders = false;
            ((XRControl)visparcial).StylePriority.UseFont = false;
            ((XRControl)visparcial).StylePriority.UseTextAlignment = false;
            ((XRControl)visparcial).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel96).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel96).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel96).LocationFloat =
                new DevExpress.Utils.PointFloat(201.5091f, 217.0417f);
            ((XRControl)xrLabel96).Name = "xrLabel96";
            ((XRControl)xrLabel96).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel96).SizeF = new SizeF(232.3382f, 16.74997f);
            ((XRControl)xrLabel96).StylePriority.UseBorders = false;
            ((XRControl)xrLabel96).StylePriority.UseFont = false;
            ((XRControl)xrLabel96).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel96).Text = "VISIBILIDAD UNION ESCAMOCELULAR";
            ((XRControl)xrLabel96).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)colpoinadecuada).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)colpoinadecuada).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)colpoinadecuada).LocationFloat =
                new DevExpress.Utils.PointFloat(93.26284f, 251.5416f);
            ((XRControl)colpoinadecuada).Name = "colpoinadecuada";
            ((XRControl)colpoinadecuada).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)colpoinadecuada).SizeF =
                new SizeF(27.17263f, 16.74997f);
            ((XRControl)colpoinadecuada).StylePriority.UseBorders = false;
            ((XRControl)colpoinadecuada).StylePriority.UseFont = false;
            ((XRControl)colpoinadecuada).StylePriority.UseTextAlignment = false;
            ((XRControl)colpoinadecuada).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)colpoadecuada).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)colpoadecuada).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)colpoadecuada).LocationFloat =
                new DevExpress.Utils.PointFloat(93.26284f, 234.7917f);
            ((XRControl)colpoadecuada).Name = "colpoadecuada";
            ((XRControl)colpoadecuada).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)colpoadecuada).SizeF =
                new SizeF(27.17263f, 16.74997f);
            ((XRControl)colpoadecuada).StylePriority.UseBorders = false;
            ((XRControl)colpoadecuada).StylePriority.UseFont = false;
            ((XRControl)colpoadecuada).StylePriority.UseTextAlignment = false;
            ((XRControl)colpoadecuada).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel11).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel11).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel11).LocationFloat =
                new DevExpress.Utils.PointFloat(16.25093f, 251.5416f);
            ((XRControl)xrLabel11).Name = "xrLabel11";
            ((XRControl)xrLabel11).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel11).SizeF =
                new SizeF(77.01192f, 16.74997f);
            ((XRControl)xrLabel11).StylePriority.UseBorders = false;
            ((XRControl)xrLabel11).StylePriority.UseFont = false;
            ((XRControl)xrLabel11).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel11).Text = "2. Inadecuada";
            ((XRControl)xrLabel11).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel10).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel10).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel10).LocationFloat =
                new DevExpress.Utils.PointFloat(16.25093f, 234.7917f);
            ((XRControl)xrLabel10).Name = "xrLabel10";
            ((XRControl)xrLabel10).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel10).SizeF =
                new SizeF(77.01192f, 16.74997f);
            ((XRControl)xrLabel10).StylePriority.UseBorders = false;
            ((XRControl)xrLabel10).StylePriority.UseFont = false;
            ((XRControl)xrLabel10).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel10).Text = "1. Adecuada";
            ((XRControl)xrLabel10).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)fup).Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            ((XRControl)fup).Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)fup).LocationFloat =
                new DevExpress.Utils.PointFloat(41.13805f, 189.5833f);
            ((XRControl)fup).Name = "fup";
            ((XRControl)fup).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)fup).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)fup).StylePriority.
                UseBorders = false;
            ((XRControl)fup).StylePriority.
                UseFont = false;
            ((XRControl)fup).StylePriority.
                UseTextAlignment = false;
            ((XRControl)fup).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)c).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)c).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)c).LocationFloat =
                new DevExpress.Utils.PointFloat(571.5737f,
                    169.625f);
            ((XRControl)c).Name = "c";
            ((XRControl)c).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)c).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)c).StylePriority.
                UseBorders = false;
            ((XRControl)c).StylePriority.
                UseFont = false;
            ((XRControl)c).StylePriority.
                UseTextAlignment = false;
            ((XRControl)c).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)a).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)a).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)a).LocationFloat =
                new DevExpress.Utils.PointFloat(483.4082f,
                    169.625f);
            ((XRControl)a).Name = "a";
            ((XRControl)a).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)a).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)a).StylePriority.
                UseBorders = false;
            ((XRControl)a).StylePriority.
                UseFont = false;
            ((XRControl)a).StylePriority.
                UseTextAlignment = false;
            ((XRControl)a).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)p).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)p).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)p).LocationFloat =
                new DevExpress.Utils.PointFloat(392.6408f,
                    169.625f);
            ((XRControl)p).Name = "p";
            ((XRControl)p).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)p).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)p).StylePriority.
                UseBorders = false;
            ((XRControl)p).StylePriority.
                UseFont = false;
            ((XRControl)p).StylePriority.
                UseTextAlignment = false;
            ((XRControl)p).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)g).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)g).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)g).LocationFloat =
                new DevExpress.Utils.PointFloat(305.9592f,
                    169.625f);
            ((XRControl)g).Name = "g";
            ((XRControl)g).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)g).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)g).StylePriority.
                UseBorders = false;
            ((XRControl)g).StylePriority.
                UseFont = false;
            ((XRControl)g).StylePriority.
                UseTextAlignment = false;
            ((XRControl)g).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)pp).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)pp).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)pp).LocationFloat =
                new DevExpress.Utils.PointFloat(221.7224f,
                    169.625f);
            ((XRControl)pp).Name = "pp";
            ((XRControl)pp).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)pp).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)pp).StylePriority.
                UseBorders = false;
            ((XRControl)pp).StylePriority.
                UseFont = false;
            ((XRControl)pp).StylePriority.
                UseTextAlignment = false;
            ((XRControl)pp).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)cs).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)cs).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)cs).LocationFloat =
                new DevExpress.Utils.PointFloat(133.1606f,
                    169.625f);
            ((XRControl)cs).Name = "cs";
            ((XRControl)cs).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)cs).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)cs).StylePriority.
                UseBorders = false;
            ((XRControl)cs).StylePriority.
                UseFont = false;
            ((XRControl)cs).StylePriority.
                UseTextAlignment = false;
            ((XRControl)cs).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)pc).Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            ((XRControl)pc).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)pc).LocationFloat =
                new DevExpress.Utils.PointFloat(37.13805f,
                    169.625f);
            ((XRControl)pc).Name = "pc";
            ((XRControl)pc).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)pc).SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            ((XRControl)pc).StylePriority.
                UseBorders = false;
            ((XRControl)pc).StylePriority.
                UseFont = false;
            ((XRControl)pc).StylePriority.
                UseTextAlignment = false;
            ((XRControl)pc).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            ((XRControl)xrLabel9).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel9).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel9).LocationFloat =
                new DevExpress.Utils.PointFloat(5.250859f, 217.0417f);
            ((XRControl)xrLabel9).Name = "xrLabel9";
            ((XRControl)xrLabel9).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel9).SizeF =
                new SizeF(121.4495f, 16.74997f);
            ((XRControl)xrLabel9).StylePriority.UseBorders = false;
            ((XRControl)xrLabel9).StylePriority.UseFont = false;
            ((XRControl)xrLabel9).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel9).Text = "8. COLPOSCOPIA";
            ((XRControl)xrLabel9).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel7).Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            ((XRControl)xrLabel7).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel7).LocationFloat =
                new DevExpress.Utils.PointFloat(1.339007f, 211.3056f);
            ((XRControl)xrLabel7).Name = "xrLabel7";
            ((XRControl)xrLabel7).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)xrLabel7).SizeF =
                new SizeF(797.6608f, 2f);
            ((XRControl)xrLabel7).StylePriority.UseBorders = false;
            ((XRControl)xrLabel7).StylePriority.UseFont = false;
            ((XRControl)xrLabel7).StylePriority.UseTextAlignment = false;
            ((XRControl)xrLabel7).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            ((XRControl)crio).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)crio).Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)crio).LocationFloat =
                new DevExpress.Utils.PointFloat(249.895f, 189.5834f);
            ((XRControl)crio).Name = "crio";
            ((XRControl)crio).Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            ((XRControl)crio).SizeF =
                new SizeF(89.23686f, 16.74997f);
            ((XRControl)crio).StylePriority.UseBorders = false;
            ((XRControl)crio).StylePriority.UseFont = false;
            ((XRControl)crio).StylePriority.UseTextAlignment = false;
            ((XRControl)crio).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel100).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel100).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel100).LocationFloat =
                new
                    DevExpress.Utils.PointFloat(182.4514f, 189.5833f);
            ((XRControl)xrLabel100).Name = "xrLabel100";
            ((XRControl)xrLabel100).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xrLabel100).SizeF =
                new SizeF(67.44355f, 16.74997f);
            ((XRControl)xrLabel100).StylePriority.
                UseBorders = false;
            ((XRControl)xrLabel100).StylePriority.UseFont =
                false;
            ((XRControl)xrLabel100).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xrLabel100).Text = "CRIO:";
            ((XRControl)xrLabel100).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel99).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xrLabel99).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel99).LocationFloat =
                new DevExpress.Utils.PointFloat(93.88978f, 189.5833f);
            ((XRControl)xrLabel99).Name = "xrLabel99";
            ((XRControl)xrLabel99).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xrLabel99).SizeF =
                new SizeF(67.44355f, 16.74997f);
            ((XRControl)xrLabel99).StylePriority.
                UseBorders = false;
            ((XRControl)xrLabel99).StylePriority.UseFont =
                false;
            ((XRControl)xrLabel99).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xrLabel99).Text = "TX: (   )  (   )";
            ((XRControl)xrLabel99).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel99).Visible = false;
            ((XRControl)xfup).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xfup).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xfup).LocationFloat =
                new DevExpress.Utils.PointFloat(5.250867f, 189.5833f);
            ((XRControl)xfup).Name = "xfup";
            ((XRControl)xfup).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xfup).SizeF =
                new SizeF(32.86613f, 16.74997f);
            ((XRControl)xfup).StylePriority.
                UseBorders = false;
            ((XRControl)xfup).StylePriority.
                UseFont = false;
            ((XRControl)xfup).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xfup).Text = "FUP:";
            ((XRControl)xfup).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xc).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xc).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xc).LocationFloat =
                new DevExpress.Utils.PointFloat(535.4168f, 169.625f);
            ((XRControl)xc).Name = "xc";
            ((XRControl)xc).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xc).SizeF =
                new SizeF(33.1568f, 16.74997f);
            ((XRControl)xc).StylePriority.
                UseBorders = false;
            ((XRControl)xc).StylePriority.
                UseFont = false;
            ((XRControl)xc).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xc).Text = "C:";
            ((XRControl)xc).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xa).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xa).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xa).LocationFloat =
                new DevExpress.Utils.PointFloat(450.6671f, 169.625f);
            ((XRControl)xa).Name = "xa";
            ((XRControl)xa).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xa).SizeF =
                new SizeF(27.88437f, 16.74997f);
            ((XRControl)xa).StylePriority.
                UseBorders = false;
            ((XRControl)xa).StylePriority.
                UseFont = false;
            ((XRControl)xa).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xa).Text = "A:";
            ((XRControl)xa).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xp).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xp).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xp).LocationFloat =
                new DevExpress.Utils.PointFloat(360.0278f, 169.625f);
            ((XRControl)xp).Name = "xp";
            ((XRControl)xp).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xp).SizeF =
                new SizeF(29.40164f, 16.74997f);
            ((XRControl)xp).StylePriority.
                UseBorders = false;
            ((XRControl)xp).StylePriority.
                UseFont = false;
            ((XRControl)xp).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xp).Text = "P:";
            ((XRControl)xp).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xg).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xg).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xg).LocationFloat =
                new DevExpress.Utils.PointFloat(271.6883f, 169.625f);
            ((XRControl)xg).Name = "xg";
            ((XRControl)xg).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xg).SizeF =
                new SizeF(28.51157f, 16.74997f);
            ((XRControl)xg).StylePriority.
                UseBorders = false;
            ((XRControl)xg).StylePriority.
                UseFont = false;
            ((XRControl)xg).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xg).Text = "G:";
            ((XRControl)xg).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xpp).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xpp).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xpp).LocationFloat =
                new DevExpress.Utils.PointFloat(182.4514f,
                    169.625f);
            ((XRControl)xpp).Name = "xpp";
            ((XRControl)xpp).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xpp).SizeF =
                new SizeF(32.91545f,
                           16.74997f);
            ((XRControl)xpp).StylePriority.
                UseBorders = false;
            ((XRControl)xpp).StylePriority.
                UseFont = false;
            ((XRControl)xpp).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xpp).Text = "PP:";
            ((XRControl)xpp).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleLeft;
            ((XRControl)xcs).Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            ((XRControl)xcs).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xcs).LocationFloat =
                new DevExpress.Utils.PointFloat(93.88975f,
                    169.625f);
            ((XRControl)xcs).Name = "xcs";
            ((XRControl)xcs).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xcs).SizeF =
                new SizeF(32.8106f, 16.74997f);
            ((XRControl)xcs).StylePriority.
                UseBorders = false;
            ((XRControl)xcs).StylePriority.
                UseFont = false;
            ((XRControl)xcs).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xcs).Text = "CS:";
            ((XRControl)xcs).TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleLeft;
            ((XRControl)xrLabel92).Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            ((XRControl)xrLabel92).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel92).LocationFloat =
                new
                    DevExpress.Utils.PointFloat(2.000108f, 147.8366f);
            ((XRControl)xrLabel92).Name = "xrLabel92";
            ((XRControl)xrLabel92).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xrLabel92).SizeF =
                new SizeF(796.9997f, 16.74998f);
            ((XRControl)xrLabel92).StylePriority.
                UseBorders = false;
            ((XRControl)xrLabel92).StylePriority.UseFont =
                false;
            ((XRControl)xrLabel92).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xrLabel92).Text = "EVALUACION COLPOSCOPICA";
            ((XRControl)xrLabel92).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            ((XRControl)xresultcitant).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xresultcitant).Font = new Font("Arial", 10F,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)xresultcitant).LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f, 122.2627f);
            ((XRControl)xresultcitant).Name = "xresultcitant";
            ((XRControl)xresultcitant).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xresultcitant).SizeF =
                new SizeF(190.0572f, 25.36559f);
            ((XRControl)xresultcitant).StylePriority.
                UseBorders = false;
            ((XRControl)xresultcitant).StylePriority.
                UseFont = false;
            ((XRControl)xresultcitant).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xresultcitant).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xciclosfur).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xciclosfur).Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)xciclosfur).LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f, 122.2627f);
            ((XRControl)xciclosfur).Name = "xciclosfur";
            ((XRControl)xciclosfur).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xciclosfur).SizeF =
                new SizeF(152.9369f, 25.3656f);
            ((XRControl)xciclosfur).StylePriority.
                UseBorders = false;
            ((XRControl)xciclosfur).StylePriority.
                UseFont = false;
            ((XRControl)xciclosfur).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xciclosfur).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel81).Borders =
                DevExpress.XtraPrinting.BorderSide.Right;
            ((XRControl)xrLabel81).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel81).LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f, 107.8366f);
            ((XRControl)xrLabel81).Name = "xrLabel81";
            ((XRControl)xrLabel81).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xrLabel81).SizeF =
                new SizeF(190.2084f, 14.4261f);
            ((XRControl)xrLabel81).StylePriority.
                UseBorders = false;
            ((XRControl)xrLabel81).StylePriority.
                UseFont = false;
            ((XRControl)xrLabel81).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xrLabel81).Text = "RESULTADO";
            ((XRControl)xrLabel81).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xrLabel75).Borders =
                DevExpress.XtraPrinting.BorderSide.Right;
            ((XRControl)xrLabel75).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xrLabel75).LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f,
                    107.8366f);
            ((XRControl)xrLabel75).Name = "xrLabel75";
            ((XRControl)xrLabel75).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xrLabel75).SizeF =
                new SizeF(152.9369f, 14.4261f);
            ((XRControl)xrLabel75).StylePriority.
                UseBorders = false;
            ((XRControl)xrLabel75).StylePriority.
                UseFont = false;
            ((XRControl)xrLabel75).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xrLabel75).Text = "CICLOS";
            ((XRControl)xrLabel75).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xestadocivil).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xestadocivil).Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            ((XRControl)xestadocivil).LocationFloat =
                new DevExpress.Utils.PointFloat(2.000093f, 107.8366f);
            ((XRControl)xestadocivil).Name = "xestadocivil";
            ((XRControl)xestadocivil).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xestadocivil).SizeF =
                new SizeF(145.2629f,
                           39.79166f);
            ((XRControl)xestadocivil).StylePriority.
                UseBorders = false;
            ((XRControl)xestadocivil).StylePriority.
                UseFont = false;
            ((XRControl)xestadocivil).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xestadocivil).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xfeccitant).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xfeccitant).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xfeccitant).LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f,
                    87.96161f);
            ((XRControl)xfeccitant).Name = "xfeccitant";
            ((XRControl)xfeccitant).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xfeccitant).SizeF =
                new SizeF(190.2084f, 19.875f);
            ((XRControl)xfeccitant).StylePriority.
                UseBorders = false;
            ((XRControl)xfeccitant).StylePriority.
                UseFont = false;
            ((XRControl)xfeccitant).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xfeccitant).Text = "AÑO/MES/DIA";
            ((XRControl)xfeccitant).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xfecfur).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xfecfur).Font = new Font("Arial", 10f,
                ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Pixel);
            ((XRControl)xfecfur).LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f, 87.96161f);
            ((XRControl)xfecfur).Name = "xfecfur";
            ((XRControl)xfecfur).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xfecfur).SizeF =
                new SizeF(152.9369f, 19.87498f);
            ((XRControl)xfecfur).StylePriority.
                UseBorders = false;
            ((XRControl)xfecfur).StylePriority.
                UseFont = false;
            ((XRControl)xfecfur).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xfecfur).Text = "AÑO/MES/DIA";
            ((XRControl)xfecfur).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xedad1).Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            ((XRControl)xedad1).Font = new Font("Arial", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            ((XRControl)xedad1).LocationFloat =
                new DevExpress.Utils.PointFloat(696.6171f, 35.49996f);
            ((XRControl)xedad1).Name = "xedad1";
            ((XRControl)xedad1).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xedad1).SizeF =
                new SizeF(102.4024f, 112.1283f);
            ((XRControl)xedad1).StylePriority.
                UseBorders = false;
            ((XRControl)xedad1).StylePriority.
                UseFont = false;
            ((XRControl)xedad1).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xedad1).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xantactual).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            ((XRControl)xantactual).Font = new Font("Arial", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            ((XRControl)xantactual).LocationFloat =
                new DevExpress.Utils.PointFloat(490.4083f,
                    35.49995f);
            ((XRControl)xantactual).Name = "xantactual";
            ((XRControl)xantactual).Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            ((XRControl)xantactual).SizeF =
                new SizeF(206.1891f,
                           112.1283f);
            ((XRControl)xantactual).StylePriority.
                UseBorders = false;
            ((XRControl)xantactual).StylePriority.
                UseFont = false;
            ((XRControl)xantactual).StylePriority.
                UseTextAlignment = false;
            ((XRControl)xantactual).TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((XRControl)xcitanterior).Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
        }
    }
}
