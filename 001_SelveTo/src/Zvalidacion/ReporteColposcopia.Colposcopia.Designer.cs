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
            xrLabel82.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel82.LocationFloat =
                new DevExpress.Utils.PointFloat(217.4623f, 234.7917f);
            xrLabel82.Name = "xrLabel82";
            xrLabel82.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel82.SizeF = new SizeF(132.0715f, 16.74997f);
            xrLabel82.StylePriority.UseBorders = false;
            xrLabel82.StylePriority.UseFont = false;
            xrLabel82.StylePriority.UseTextAlignment = false;
            xrLabel82.Text = "1. Completamente visible";
            xrLabel82.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            viscompleta.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            viscompleta.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            viscompleta.LocationFloat =
                new DevExpress.Utils.PointFloat(349.5338f, 234.7917f);
            viscompleta.Name = "viscompleta";
            viscompleta.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            viscompleta.SizeF = new SizeF(27.17263f, 16.74997f);
            viscompleta.StylePriority.UseBorders = false;
            viscompleta.StylePriority.UseFont = false;
            viscompleta.StylePriority.UseTextAlignment = false;
            viscompleta.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel98.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel98.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel98.LocationFloat =
                new DevExpress.Utils.PointFloat(217.1319f, 251.5417f);
            xrLabel98.Name = "xrLabel98";
            xrLabel98.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel98.SizeF = new SizeF(132.4019f, 16.74997f);
            xrLabel98.StylePriority.UseBorders = false;
            xrLabel98.StylePriority.UseFont = false;
            xrLabel98.StylePriority.UseTextAlignment = false;
            xrLabel98.Text = "2. Parcialmente visible";
            xrLabel98.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            visparcial.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            visparcial.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            visparcial.LocationFloat =
                new DevExpress.Utils.PointFloat(349.5338f, 251.5416f);
            visparcial.Name = "visparcial";
            visparcial.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            visparcial.SizeF = new SizeF(27.17263f, 16.74997f);
            visparcial.StylePriority.UseBorders = false;
            visparcial.StylePriority.UseFont = false;
            visparcial.StylePriority.UseTextAlignment = false;
            visparcial.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel96.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel96.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel96.LocationFloat =
                new DevExpress.Utils.PointFloat(201.5091f, 217.0417f);
            xrLabel96.Name = "xrLabel96";
            xrLabel96.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel96.SizeF = new SizeF(232.3382f, 16.74997f);
            xrLabel96.StylePriority.UseBorders = false;
            xrLabel96.StylePriority.UseFont = false;
            xrLabel96.StylePriority.UseTextAlignment = false;
            xrLabel96.Text = "VISIBILIDAD UNION ESCAMOCELULAR";
            xrLabel96.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            colpoinadecuada.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            colpoinadecuada.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            colpoinadecuada.LocationFloat =
                new DevExpress.Utils.PointFloat(93.26284f, 251.5416f);
            colpoinadecuada.Name = "colpoinadecuada";
            colpoinadecuada.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            colpoinadecuada.SizeF =
                new SizeF(27.17263f, 16.74997f);
            colpoinadecuada.StylePriority.UseBorders = false;
            colpoinadecuada.StylePriority.UseFont = false;
            colpoinadecuada.StylePriority.UseTextAlignment = false;
            colpoinadecuada.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            colpoadecuada.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            colpoadecuada.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            colpoadecuada.LocationFloat =
                new DevExpress.Utils.PointFloat(93.26284f, 234.7917f);
            colpoadecuada.Name = "colpoadecuada";
            colpoadecuada.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            colpoadecuada.SizeF =
                new SizeF(27.17263f, 16.74997f);
            colpoadecuada.StylePriority.UseBorders = false;
            colpoadecuada.StylePriority.UseFont = false;
            colpoadecuada.StylePriority.UseTextAlignment = false;
            colpoadecuada.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel11.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel11.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel11.LocationFloat =
                new DevExpress.Utils.PointFloat(16.25093f, 251.5416f);
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF =
                new SizeF(77.01192f, 16.74997f);
            xrLabel11.StylePriority.UseBorders = false;
            xrLabel11.StylePriority.UseFont = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "2. Inadecuada";
            xrLabel11.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel10.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel10.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel10.LocationFloat =
                new DevExpress.Utils.PointFloat(16.25093f, 234.7917f);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF =
                new SizeF(77.01192f, 16.74997f);
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "1. Adecuada";
            xrLabel10.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            fup.Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            fup.Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            fup.LocationFloat =
                new DevExpress.Utils.PointFloat(41.13805f, 189.5833f);
            fup.Name = "fup";
            fup.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            fup.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            fup.StylePriority.
                UseBorders = false;
            fup.StylePriority.
                UseFont = false;
            fup.StylePriority.
                UseTextAlignment = false;
            fup.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            c.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            c.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            c.LocationFloat =
                new DevExpress.Utils.PointFloat(571.5737f,
                    169.625f);
            c.Name = "c";
            c.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            c.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            c.StylePriority.
                UseBorders = false;
            c.StylePriority.
                UseFont = false;
            c.StylePriority.
                UseTextAlignment = false;
            c.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            a.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            a.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            a.LocationFloat =
                new DevExpress.Utils.PointFloat(483.4082f,
                    169.625f);
            a.Name = "a";
            a.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            a.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            a.StylePriority.
                UseBorders = false;
            a.StylePriority.
                UseFont = false;
            a.StylePriority.
                UseTextAlignment = false;
            a.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            p.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            p.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            p.LocationFloat =
                new DevExpress.Utils.PointFloat(392.6408f,
                    169.625f);
            p.Name = "p";
            p.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            p.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            p.StylePriority.
                UseBorders = false;
            p.StylePriority.
                UseFont = false;
            p.StylePriority.
                UseTextAlignment = false;
            p.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            g.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            g.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            g.LocationFloat =
                new DevExpress.Utils.PointFloat(305.9592f,
                    169.625f);
            g.Name = "g";
            g.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            g.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            g.StylePriority.
                UseBorders = false;
            g.StylePriority.
                UseFont = false;
            g.StylePriority.
                UseTextAlignment = false;
            g.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            pp.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            pp.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            pp.LocationFloat =
                new DevExpress.Utils.PointFloat(221.7224f,
                    169.625f);
            pp.Name = "pp";
            pp.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            pp.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            pp.StylePriority.
                UseBorders = false;
            pp.StylePriority.
                UseFont = false;
            pp.StylePriority.
                UseTextAlignment = false;
            pp.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            cs.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            cs.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            cs.LocationFloat =
                new DevExpress.Utils.PointFloat(133.1606f,
                    169.625f);
            cs.Name = "cs";
            cs.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            cs.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            cs.StylePriority.
                UseBorders = false;
            cs.StylePriority.
                UseFont = false;
            cs.StylePriority.
                UseTextAlignment = false;
            cs.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            pc.Borders =
                DevExpress.XtraPrinting.BorderSide.
                    Bottom;
            pc.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            pc.LocationFloat =
                new DevExpress.Utils.PointFloat(37.13805f,
                    169.625f);
            pc.Name = "pc";
            pc.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            pc.SizeF =
                new SizeF(27.17263f,
                           16.74997f);
            pc.StylePriority.
                UseBorders = false;
            pc.StylePriority.
                UseFont = false;
            pc.StylePriority.
                UseTextAlignment = false;
            pc.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleCenter;
            xrLabel9.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel9.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel9.LocationFloat =
                new DevExpress.Utils.PointFloat(5.250859f, 217.0417f);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF =
                new SizeF(121.4495f, 16.74997f);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "8. COLPOSCOPIA";
            xrLabel9.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel7.Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel7.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel7.LocationFloat =
                new DevExpress.Utils.PointFloat(1.339007f, 211.3056f);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF =
                new SizeF(797.6608f, 2f);
            xrLabel7.StylePriority.UseBorders = false;
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            crio.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            crio.Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            crio.LocationFloat =
                new DevExpress.Utils.PointFloat(249.895f, 189.5834f);
            crio.Name = "crio";
            crio.Padding =
                new PaddingInfo(2, 2, 0, 0, 100F);
            crio.SizeF =
                new SizeF(89.23686f, 16.74997f);
            crio.StylePriority.UseBorders = false;
            crio.StylePriority.UseFont = false;
            crio.StylePriority.UseTextAlignment = false;
            crio.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel100.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel100.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel100.LocationFloat =
                new
                    DevExpress.Utils.PointFloat(182.4514f, 189.5833f);
            xrLabel100.Name = "xrLabel100";
            xrLabel100.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xrLabel100.SizeF =
                new SizeF(67.44355f, 16.74997f);
            xrLabel100.StylePriority.
                UseBorders = false;
            xrLabel100.StylePriority.UseFont =
                false;
            xrLabel100.StylePriority.
                UseTextAlignment = false;
            xrLabel100.Text = "CRIO:";
            xrLabel100.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel99.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xrLabel99.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel99.LocationFloat =
                new DevExpress.Utils.PointFloat(93.88978f, 189.5833f);
            xrLabel99.Name = "xrLabel99";
            xrLabel99.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xrLabel99.SizeF =
                new SizeF(67.44355f, 16.74997f);
            xrLabel99.StylePriority.
                UseBorders = false;
            xrLabel99.StylePriority.UseFont =
                false;
            xrLabel99.StylePriority.
                UseTextAlignment = false;
            xrLabel99.Text = "TX: (   )  (   )";
            xrLabel99.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel99.Visible = false;
            xfup.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xfup.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xfup.LocationFloat =
                new DevExpress.Utils.PointFloat(5.250867f, 189.5833f);
            xfup.Name = "xfup";
            xfup.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xfup.SizeF =
                new SizeF(32.86613f, 16.74997f);
            xfup.StylePriority.
                UseBorders = false;
            xfup.StylePriority.
                UseFont = false;
            xfup.StylePriority.
                UseTextAlignment = false;
            xfup.Text = "FUP:";
            xfup.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xc.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xc.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xc.LocationFloat =
                new DevExpress.Utils.PointFloat(535.4168f, 169.625f);
            xc.Name = "xc";
            xc.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xc.SizeF =
                new SizeF(33.1568f, 16.74997f);
            xc.StylePriority.
                UseBorders = false;
            xc.StylePriority.
                UseFont = false;
            xc.StylePriority.
                UseTextAlignment = false;
            xc.Text = "C:";
            xc.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xa.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xa.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xa.LocationFloat =
                new DevExpress.Utils.PointFloat(450.6671f, 169.625f);
            xa.Name = "xa";
            xa.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xa.SizeF =
                new SizeF(27.88437f, 16.74997f);
            xa.StylePriority.
                UseBorders = false;
            xa.StylePriority.
                UseFont = false;
            xa.StylePriority.
                UseTextAlignment = false;
            xa.Text = "A:";
            xa.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xp.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xp.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xp.LocationFloat =
                new DevExpress.Utils.PointFloat(360.0278f, 169.625f);
            xp.Name = "xp";
            xp.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xp.SizeF =
                new SizeF(29.40164f, 16.74997f);
            xp.StylePriority.
                UseBorders = false;
            xp.StylePriority.
                UseFont = false;
            xp.StylePriority.
                UseTextAlignment = false;
            xp.Text = "P:";
            xp.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xg.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xg.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xg.LocationFloat =
                new DevExpress.Utils.PointFloat(271.6883f, 169.625f);
            xg.Name = "xg";
            xg.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xg.SizeF =
                new SizeF(28.51157f, 16.74997f);
            xg.StylePriority.
                UseBorders = false;
            xg.StylePriority.
                UseFont = false;
            xg.StylePriority.
                UseTextAlignment = false;
            xg.Text = "G:";
            xg.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xpp.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xpp.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xpp.LocationFloat =
                new DevExpress.Utils.PointFloat(182.4514f,
                    169.625f);
            xpp.Name = "xpp";
            xpp.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xpp.SizeF =
                new SizeF(32.91545f,
                           16.74997f);
            xpp.StylePriority.
                UseBorders = false;
            xpp.StylePriority.
                UseFont = false;
            xpp.StylePriority.
                UseTextAlignment = false;
            xpp.Text = "PP:";
            xpp.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleLeft;
            xcs.Borders =
                DevExpress.XtraPrinting.BorderSide.None;
            xcs.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xcs.LocationFloat =
                new DevExpress.Utils.PointFloat(93.88975f,
                    169.625f);
            xcs.Name = "xcs";
            xcs.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xcs.SizeF =
                new SizeF(32.8106f, 16.74997f);
            xcs.StylePriority.
                UseBorders = false;
            xcs.StylePriority.
                UseFont = false;
            xcs.StylePriority.
                UseTextAlignment = false;
            xcs.Text = "CS:";
            xcs.TextAlignment =
                DevExpress.XtraPrinting.
                    TextAlignment.MiddleLeft;
            xrLabel92.Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel92.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel92.LocationFloat =
                new
                    DevExpress.Utils.PointFloat(2.000108f, 147.8366f);
            xrLabel92.Name = "xrLabel92";
            xrLabel92.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xrLabel92.SizeF =
                new SizeF(796.9997f, 16.74998f);
            xrLabel92.StylePriority.
                UseBorders = false;
            xrLabel92.StylePriority.UseFont =
                false;
            xrLabel92.StylePriority.
                UseTextAlignment = false;
            xrLabel92.Text = "EVALUACION COLPOSCOPICA";
            xrLabel92.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xresultcitant.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xresultcitant.Font = new Font("Arial", 10F,
                FontStyle.Regular, GraphicsUnit.Pixel);
            xresultcitant.LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f, 122.2627f);
            xresultcitant.Name = "xresultcitant";
            xresultcitant.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xresultcitant.SizeF =
                new SizeF(190.0572f, 25.36559f);
            xresultcitant.StylePriority.
                UseBorders = false;
            xresultcitant.StylePriority.
                UseFont = false;
            xresultcitant.StylePriority.
                UseTextAlignment = false;
            xresultcitant.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xciclosfur.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xciclosfur.Font = new Font("Arial", 10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            xciclosfur.LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f, 122.2627f);
            xciclosfur.Name = "xciclosfur";
            xciclosfur.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xciclosfur.SizeF =
                new SizeF(152.9369f, 25.3656f);
            xciclosfur.StylePriority.
                UseBorders = false;
            xciclosfur.StylePriority.
                UseFont = false;
            xciclosfur.StylePriority.
                UseTextAlignment = false;
            xciclosfur.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel81.Borders =
                DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel81.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel81.LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f, 107.8366f);
            xrLabel81.Name = "xrLabel81";
            xrLabel81.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xrLabel81.SizeF =
                new SizeF(190.2084f, 14.4261f);
            xrLabel81.StylePriority.
                UseBorders = false;
            xrLabel81.StylePriority.
                UseFont = false;
            xrLabel81.StylePriority.
                UseTextAlignment = false;
            xrLabel81.Text = "RESULTADO";
            xrLabel81.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel75.Borders =
                DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel75.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xrLabel75.LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f,
                    107.8366f);
            xrLabel75.Name = "xrLabel75";
            xrLabel75.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xrLabel75.SizeF =
                new SizeF(152.9369f, 14.4261f);
            xrLabel75.StylePriority.
                UseBorders = false;
            xrLabel75.StylePriority.
                UseFont = false;
            xrLabel75.StylePriority.
                UseTextAlignment = false;
            xrLabel75.Text = "CICLOS";
            xrLabel75.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xestadocivil.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xestadocivil.Font = new Font("Arial",
                10f,
                FontStyle.Regular, GraphicsUnit.Pixel);
            xestadocivil.LocationFloat =
                new DevExpress.Utils.PointFloat(2.000093f, 107.8366f);
            xestadocivil.Name = "xestadocivil";
            xestadocivil.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xestadocivil.SizeF =
                new SizeF(145.2629f,
                           39.79166f);
            xestadocivil.StylePriority.
                UseBorders = false;
            xestadocivil.StylePriority.
                UseFont = false;
            xestadocivil.StylePriority.
                UseTextAlignment = false;
            xestadocivil.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xfeccitant.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xfeccitant.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xfeccitant.LocationFloat =
                new DevExpress.Utils.PointFloat(300.1999f,
                    87.96161f);
            xfeccitant.Name = "xfeccitant";
            xfeccitant.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xfeccitant.SizeF =
                new SizeF(190.2084f, 19.875f);
            xfeccitant.StylePriority.
                UseBorders = false;
            xfeccitant.StylePriority.
                UseFont = false;
            xfeccitant.StylePriority.
                UseTextAlignment = false;
            xfeccitant.Text = "AÑO/MES/DIA";
            xfeccitant.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xfecfur.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xfecfur.Font = new Font("Arial", 10f,
                FontStyle.Bold, GraphicsUnit.Pixel);
            xfecfur.LocationFloat =
                new DevExpress.Utils.PointFloat(147.263f, 87.96161f);
            xfecfur.Name = "xfecfur";
            xfecfur.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xfecfur.SizeF =
                new SizeF(152.9369f, 19.87498f);
            xfecfur.StylePriority.
                UseBorders = false;
            xfecfur.StylePriority.
                UseFont = false;
            xfecfur.StylePriority.
                UseTextAlignment = false;
            xfecfur.Text = "AÑO/MES/DIA";
            xfecfur.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xedad1.Borders =
                DevExpress.XtraPrinting.BorderSide.Bottom;
            xedad1.Font = new Font("Arial", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            xedad1.LocationFloat =
                new DevExpress.Utils.PointFloat(696.6171f, 35.49996f);
            xedad1.Name = "xedad1";
            xedad1.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xedad1.SizeF =
                new SizeF(102.4024f, 112.1283f);
            xedad1.StylePriority.
                UseBorders = false;
            xedad1.StylePriority.
                UseFont = false;
            xedad1.StylePriority.
                UseTextAlignment = false;
            xedad1.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xantactual.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
            xantactual.Font = new Font("Arial", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            xantactual.LocationFloat =
                new DevExpress.Utils.PointFloat(490.4083f,
                    35.49995f);
            xantactual.Name = "xantactual";
            xantactual.Padding =
                new PaddingInfo(2, 2, 0, 0,
                        100F);
            xantactual.SizeF =
                new SizeF(206.1891f,
                           112.1283f);
            xantactual.StylePriority.
                UseBorders = false;
            xantactual.StylePriority.
                UseFont = false;
            xantactual.StylePriority.
                UseTextAlignment = false;
            xantactual.TextAlignment =
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xcitanterior.Borders =
                (DevExpress.XtraPrinting.BorderSide.Right |
                    DevExpress.XtraPrinting.BorderSide.
                        Bottom);
        }
    }
}
