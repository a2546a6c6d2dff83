/*
 * Prints a patient's epicrisis with DevExpress XtraReports. A logo sits in the top margin and a
 * boxed block of patient data sits in the report header. Each data-source row then prints its HTML
 * content and the professional's signature block. The report-level BeforePrint fills the patient
 * labels from USUAHOSP using the query string's getid. The Detail and ImFirma handlers read
 * columns of the current row. InitializeComponent builds the bands and controls and places the
 * patient labels through Etiqueta.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using DevExpress.XtraReports.UI;

namespace SelveTo.ReporteEpicriTotal.Reporte
{
    /// <summary>The patient's epicrisis (patient of the query string's getid): the patient's data,
    /// then one detail per row of its DataSource (SelveTo.Reportes, from
    /// Global_asax.ZALTEMEX_GenerarHtmlEpicrisisTotalDet): the history's printout and signature.</summary>
    public class ReporteEpicrisisTotal : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private PageFooterBand PageFooter;
        private XRPictureBox LogoEmpresa;
        private XRLabel Titulo;
        private XRPanel xrPanel1;
        private XRLabel xnombre;
        private XRLabel xnombre1;
        private XRLabel xgenero;
        private XRLabel xgenero1;
        private XRLabel xtipo;
        private XRLabel xtipo1;
        private XRLabel xfechanac;
        private XRLabel xfechanac1;
        private XRLabel xedad;
        private XRLabel xedad1;
        private XRLabel xdireccion;
        private XRLabel xdireccion1;
        private XRLabel xtelefono;
        private XRLabel xtelefono1;
        private XRLabel xentidad;
        private XRLabel xentidad1;
        private XRRichText RichEncabezado;
        private XRPictureBox ImFirma;
        private XRLabel Especialista;
        private XRLabel especialidad;
        private XRLabel CCRegProf;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;

        public ReporteEpicrisisTotal()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            long vPaciente;
            // A missing or non-numeric getid leaves the value labels empty instead of failing, the
            // same as a patient that is not found below.
            if (!long.TryParse(HttpContext.Current.Request.QueryString["getid"], out vPaciente)) return;

            // COALESCE turns each null name part into an empty string, because a null inside ||
            // would make the whole name null. The LEFT JOIN keeps a patient who has no entity.
            DataTable vTabla = Global_asax.Consulta("SELECT TRIM(COALESCE(U.NOMBRE1, '') || ' ' || COALESCE(U.NOMBRE2, '') || ' ' || COALESCE(U.APELL1, '')"
                + " || ' ' || COALESCE(U.APELL2, '')) NOMBRE, U.SEXO, U.TIPODOC, U.CEDULA, U.FECHANAC, U.EDAD, U.DIRECCION, U.TELEFONO, E.NOMBRE NOMENT"
                + " FROM USUAHOSP U LEFT JOIN ENTIDAD E ON (U.ENTID = E.ENTID) WHERE U.USUAHOSID = @p0", vPaciente);
            if (vTabla == null || vTabla.Rows.Count == 0) return;
            DataRow dr = vTabla.Rows[0];
            // An empty middle part leaves two spaces between the other parts. For example, with
            // NOMBRE2 null, "A  B C" becomes "A B C" here.
            xnombre1.Text = dr["NOMBRE"].ToString().Replace("  ", " ");
            xgenero1.Text = dr["SEXO"].ToString();
            xtipo1.Text = (dr["TIPODOC"].ToString() + " " + dr["CEDULA"].ToString()).Trim();
            xfechanac1.Text = Global_asax.Texto(dr["FECHANAC"]);
            // xfechanac1 is filled first because getEdad receives its formatted text, along with
            // the stored EDAD.
            xedad1.Text = Global_asax.getEdad(xfechanac1.Text, dr["EDAD"].ToString());
            xdireccion1.Text = dr["DIRECCION"].ToString();
            xtelefono1.Text = dr["TELEFONO"].ToString();
            xentidad1.Text = dr["NOMENT"].ToString();
        }

        /// <summary>
        /// Runs once per data row. Convert.ToString maps a null or DBNull column to an empty
        /// string, so a row that lacks a field prints it blank.
        /// </summary>
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            RichEncabezado.Html = Convert.ToString(GetCurrentColumnValue("contenido"));
            Especialista.Text = Convert.ToString(GetCurrentColumnValue("NombreProf"));
            especialidad.Text = Convert.ToString(GetCurrentColumnValue("especialidad"));
            CCRegProf.Text = Convert.ToString(GetCurrentColumnValue("CCRegProf"));
        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.Image = Global_asax.ImagenReporte("~/Images/Reportes/LogoReporte.png");
        }

        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            // The image is cleared before loading. When the current row's signature path fails and
            // the exception is swallowed, the previous row's signature is therefore not repeated.
            ImFirma.Image = null;
            try
            {
                ImFirma.Image = Global_asax.ImagenReporte(Convert.ToString(GetCurrentColumnValue("rutafirma")));
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.PageFooter = new PageFooterBand();
            this.LogoEmpresa = new XRPictureBox();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xnombre = new XRLabel();
            this.xnombre1 = new XRLabel();
            this.xgenero = new XRLabel();
            this.xgenero1 = new XRLabel();
            this.xtipo = new XRLabel();
            this.xtipo1 = new XRLabel();
            this.xfechanac = new XRLabel();
            this.xfechanac1 = new XRLabel();
            this.xedad = new XRLabel();
            this.xedad1 = new XRLabel();
            this.xdireccion = new XRLabel();
            this.xdireccion1 = new XRLabel();
            this.xtelefono = new XRLabel();
            this.xtelefono1 = new XRLabel();
            this.xentidad = new XRLabel();
            this.xentidad1 = new XRLabel();
            this.RichEncabezado = new XRRichText();
            this.ImFirma = new XRPictureBox();
            this.Especialista = new XRLabel();
            this.especialidad = new XRLabel();
            this.CCRegProf = new XRLabel();
            this.xrLine1 = new XRLine();
            this.xrPageInfo1 = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] { this.LogoEmpresa });
            this.TopMargin.HeightF = 133F;
            this.TopMargin.Name = "TopMargin";
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 13F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.SizeF = new SizeF(303F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.BeforePrint += new PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.Titulo, this.xrPanel1 });
            this.ReportHeader.HeightF = 130F;
            this.ReportHeader.Name = "ReportHeader";
            this.Titulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(82F, 3F);
            this.Titulo.Name = "Titulo";
            this.Titulo.SizeF = new SizeF(619F, 21F);
            this.Titulo.Text = "EPICRISIS";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                this.xnombre, this.xnombre1, this.xgenero, this.xgenero1,
                this.xtipo, this.xtipo1, this.xfechanac, this.xfechanac1,
                this.xedad, this.xedad1, this.xdireccion, this.xdireccion1,
                this.xtelefono, this.xtelefono1, this.xentidad, this.xentidad1 });
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new SizeF(800F, 95F);
            this.xrPanel1.Tag = "PACIENTE";
            Etiqueta(this.xnombre, "xnombre", "Nombre", 3F, 5F, 120F);
            Etiqueta(this.xnombre1, "xnombre1", "", 125F, 5F, 390F);
            Etiqueta(this.xgenero, "xgenero", "Género", 520F, 5F, 130F);
            Etiqueta(this.xgenero1, "xgenero1", "", 650F, 5F, 144F);
            Etiqueta(this.xtipo, "xtipo", "Identificación", 3F, 27F, 120F);
            Etiqueta(this.xtipo1, "xtipo1", "", 125F, 27F, 390F);
            Etiqueta(this.xfechanac, "xfechanac", "Fecha de Nacimiento", 520F, 27F, 130F);
            Etiqueta(this.xfechanac1, "xfechanac1", "", 650F, 27F, 144F);
            Etiqueta(this.xdireccion, "xdireccion", "Dirección", 3F, 49F, 120F);
            Etiqueta(this.xdireccion1, "xdireccion1", "", 125F, 49F, 390F);
            Etiqueta(this.xedad, "xedad", "Edad", 520F, 49F, 130F);
            Etiqueta(this.xedad1, "xedad1", "", 650F, 49F, 144F);
            Etiqueta(this.xentidad, "xentidad", "Entidad", 3F, 71F, 120F);
            Etiqueta(this.xentidad1, "xentidad1", "", 125F, 71F, 390F);
            Etiqueta(this.xtelefono, "xtelefono", "Teléfono", 520F, 71F, 130F);
            Etiqueta(this.xtelefono1, "xtelefono1", "", 650F, 71F, 144F);
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.RichEncabezado, this.ImFirma, this.Especialista, this.especialidad, this.CCRegProf, this.xrLine1 });
            this.Detail.HeightF = 166F;
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new PrintEventHandler(this.Detail_BeforePrint);
            this.RichEncabezado.Font = new Font("Arial", 12F);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SizeF = new SizeF(800F, 25F);
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(493F, 40F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new SizeF(294F, 70F);
            this.ImFirma.BeforePrint += new PrintEventHandler(this.ImFirma_BeforePrint);
            Etiqueta(this.Especialista, "Especialista", "", 493F, 110F, 296F);
            Etiqueta(this.CCRegProf, "CCRegProf", "", 493F, 125F, 296F);
            Etiqueta(this.especialidad, "especialidad", "", 493F, 140F, 296F);
            this.xrLine1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 157F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new SizeF(798F, 5F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1 });
            this.PageFooter.HeightF = 16F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.SizeF = new SizeF(100F, 13F);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReporteEpicrisisTotal
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageFooter, this.ReportHeader });
            this.Margins = new Margins(27, 23, 133, 39);
            this.Version = "17.1";
            this.BeforePrint += new PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Gives each label the same 8.3 pt Arial font and a height of 15. The patient block uses
        /// it in four rows 22 apart (y 5, 27, 49, 71), with captions at x 3 and 520 and their
        /// values beside them at 125 and 650.
        /// </summary>
        private static void Etiqueta(XRLabel etiqueta, string nombre, string texto, float x, float y, float ancho)
        {
            etiqueta.Font = new Font("Arial", 8.3F);
            etiqueta.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            etiqueta.Name = nombre;
            etiqueta.SizeF = new SizeF(ancho, 15F);
            etiqueta.Text = texto;
        }
    }
}
