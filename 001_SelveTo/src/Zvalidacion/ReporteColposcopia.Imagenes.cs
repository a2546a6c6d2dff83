/*
 * Fills the report's picture controls just before each one prints. Three fixed images come from
 * the site's Images/Reportes folder, and the signature comes from a path looked up for vGProfId.
 * Each handler leaves its control's image unchanged when no file is found. Only the signature
 * handler catches exceptions, so a bad signature path or image never stops the report.
 */
using ClassLibraryZALTEMEX;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Web;

namespace SelveTo.ZValidacion
{
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Runs before the logo control prints. MapPath needs a current HTTP request, so this works
        /// only while serving a web request.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            string Ruta_Logo = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoColposcopia.png")))
            {
                Ruta_Logo = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoColposcopia.png");
            }
            // An empty path means the file was not found, so the control keeps whatever image it
            // already had.
            if (Ruta_Logo != "")
            {
                Image anterior = LogoEmpresa.Image;
                LogoEmpresa.Image = Global_asax.CopiaImagen(Ruta_Logo);
                if (anterior != null)
                {
                    anterior.Dispose();
                }
            }
        }

        private void xrPictureBox1_BeforePrint(object sender, PrintEventArgs e)
        {
            string Ruta_Logo = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Colp2.png")))
            {
                Ruta_Logo = HttpContext.Current.Server.MapPath("~/Images/Reportes/Colp2.png");
            }
            if (Ruta_Logo != "")
            {
                xrPictureBox1.Image = Global_asax.CopiaImagen(Ruta_Logo);
            }
        }

        private void ImFirmaMed_BeforePrint(object sender, PrintEventArgs e)
        {
            string Ruta_Logo = "";
            try
            {
                // The stored path is first tried as given, as an absolute file path. If no file is
                // there, it is tried as a site-relative path resolved through MapPath.
                if (File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    Ruta_Logo = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else
                    if (File.Exists(HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    Ruta_Logo = HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                if (Ruta_Logo != "")
                {
                    // Any exception from the lookup, MapPath or image load ends in the empty
                    // catch, which leaves the signature blank.
                    ImFirmaMed.Image = Global_asax.CopiaImagen(Ruta_Logo);
                }
            }
            catch
            {
            }
        }

        private void pctimagen_BeforePrint(object sender, PrintEventArgs e)
        {
            string Ruta_Logo = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Colp1.png")))
            {
                Ruta_Logo = HttpContext.Current.Server.MapPath("~/Images/Reportes/Colp1.png");
            }
            if (Ruta_Logo != "")
            {
                pctimagen.Image = Global_asax.CopiaImagen(Ruta_Logo);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
