/*
 * Fills the exam report when it prints. The report-level BeforePrint reads the "id" query
 * parameter and runs one query joining EXAMEN with PROFESIONAL. It copies every returned row into
 * the labels, so with several rows the last one wins, and with none the labels keep their designer
 * text. It also stores the professional's id in vGProfId, which ImFirma_BeforePrint later uses to
 * find the signature file. The logo and signature images are loaded from disk through
 * Global_asax.CopiaImagen and disposed with the report.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using System.Data;
using ClassLibraryZALTEMEX;
using System.IO;
using System.Drawing.Printing;

namespace SelveTo.ZValidacion
{
    public partial class ReporteEcografia : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Empty until a row is read; ImFirma_BeforePrint relies on Reporte_BeforePrint having set
        /// it first, otherwise its lookups run with an empty id.
        /// </summary>
        private string vGProfId = "";

        public ReporteEcografia()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            string vLExamen = "";
            string vLFecha = "";

            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";

            if (System.Web.HttpContext.Current.Request.QueryString["id"] != null)
            {
                vLExamen = HttpContext.Current.Request.QueryString["id"].ToString();
            }

            // Single quotes in the id are doubled so the value stays inside the SQL string
            // literal; '||' joins first name and surname into the MEDICO column.
            string vCadenaConsulta = "SELECT H.USUAHOSID,H.FECHA,H.HORA,H.EDAD,H.NOMBRE,H.DOCUMENTO,H.OBSERVACIONES,H.RECOMENDACIONES,H.RECOMENDACIONES2,H.RECOMENDACIONES3,H.RECOMENDACIONES4," +
                " P.PROFID,P.NOMBRE||' '||P.APELLIDOS MEDICO, P.CEDULA CCMEDICO, P.REGPROF REGMEDICO, P.RUTAFIRMA FIRMAMEDICO, P.ESPEID, H.TIPOEXAMENID" +
                " FROM EXAMEN H LEFT JOIN PROFESIONAL P ON (H.PROFID=P.PROFID) " +
                " WHERE H.EXAMENID='" + vLExamen.Replace("'", "''") + "'";

            DataTable vLDataTable = null;
            vLDataTable = TNSBD.ZALTEMEX_QTConsulta(vCadenaConsulta);
            // Falls back to an empty header when the session holds no NomEmpresa.
            xrEmpresa.Text = HttpContext.Current.Session["NomEmpresa"] != null ? HttpContext.Current.Session["NomEmpresa"].ToString() : "";
            foreach (DataRow fila in vLDataTable.Rows)
            {
                Titulo.Text = "INFORME DE " + TNSBD.ZALTEMEX_Lockup(fila["TIPOEXAMENID"].ToString(), "TIPOEXAMEN", "TIPOEXAMENID", "DESCRIPCION");

                // Keeps only the first ten characters of the FECHA text, so the date part is
                // expected to fill exactly that width before Convert.ToDateTime parses it.
                vLFecha = fila["FECHA"].ToString().Substring(0, 10);
                vLFecha = Convert.ToDateTime(vLFecha).ToString("MMMM d' de 'yyyy");
                // The format gives month name, day, "de" and year, and month names may come out
                // lowercase, so only the first character is uppercased.
                vLFecha = vLFecha.Substring(0, 1).ToUpper() + vLFecha.Substring(1, vLFecha.Length - 1);

                fecha.Text = "San José de Cúcuta; " + vLFecha;
                xnombre1.Text = fila["NOMBRE"].ToString();
                xedad1.Text = fila["EDAD"].ToString();
                xnumero1.Text = fila["DOCUMENTO"].ToString();

                xdescripcion.Text = fila["OBSERVACIONES"].ToString();
                xinterpretacion.Text = fila["RECOMENDACIONES"].ToString();
                xinterpretacion2.Text = fila["RECOMENDACIONES2"].ToString();
                xinterpretacion3.Text = fila["RECOMENDACIONES3"].ToString();
                xinterpretacion4.Text = fila["RECOMENDACIONES4"].ToString();

                //MEDICOS
                ImFirma.ImageUrl = fila["FIRMAMEDICO"].ToString();
                xmedico.Text = fila["MEDICO"].ToString();
                xccmedico.Text = "CC " + fila["CCMEDICO"].ToString();
                xregmedico.Text = "RM " + fila["REGMEDICO"].ToString();
                xespmedico.Text = TNSBD.ZALTEMEX_Lockup(fila["ESPEID"].ToString(), "ESPECIALIDAD", "ESPEID", "DESCRIPCION");
                vGProfId = fila["PROFID"].ToString();
            }

            // An empty interpretation hides both its text and its number label. With no row, the
            // designer text "\r\n" is neither "" nor null, so all four lines stay visible.
            if (xinterpretacion.Text == "" || xinterpretacion.Text == null)
            {
                xrLabel3.Visible = false;
                xinterpretacion.Visible = false;
            }

            if (xinterpretacion2.Text == "" || xinterpretacion2.Text == null)
            {
                xrLabel4.Visible = false;
                xinterpretacion2.Visible = false;
            }

            if (xinterpretacion3.Text == "" || xinterpretacion3.Text == null)
            {
                xrLabel5.Visible = false;
                xinterpretacion3.Visible = false;
            }

            if (xinterpretacion4.Text == "" || xinterpretacion4.Text == null)
            {
                xrLabel6.Visible = false;
                xinterpretacion4.Visible = false;
            }
        }//FIn procedimiento

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            string vLRutaArchivo = "";

            // The logo image is set only when the file exists; otherwise the ImageUrl from
            // Reporte_BeforePrint is used.
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                vLRutaArchivo = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }

            if (vLRutaArchivo != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(vLRutaArchivo);
            }

        }//FIN PROCEDIMIENTO

        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            string vLRutaArchivo = "";
            try
            {
                // The stored signature path is tried first as given, then as an
                // application-relative path through MapPath; each test repeats the same lookup.
                if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    vLRutaArchivo = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }

                else if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    vLRutaArchivo = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }

                if (vLRutaArchivo != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(vLRutaArchivo);
                }
            }
            catch
            {
            }
        }//FIN PROCEDIMIENTO

        /// <summary>
        /// Along with the designer components, this frees the images that the two handlers assigned
        /// to LogoEmpresa and ImFirma.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && LogoEmpresa != null && LogoEmpresa.Image != null)
            {
                LogoEmpresa.Image.Dispose();
            }
            if (disposing && ImFirma != null && ImFirma.Image != null)
            {
                ImFirma.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
