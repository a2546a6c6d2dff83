/*
 * Fills a DevExpress vaccination report from one EXAMEN row when printing starts.
 * Reporte_BeforePrint reads the exam id from the request's query string and runs one joined query.
 * It copies the row into the patient labels, builds the vaccine section as HTML through Dato for
 * the rich-text control, and fills the signing professional's labels. It also stores the signature
 * path in vGRutaFirma, which ImFirma_BeforePrint later loads as the picture, so that handler
 * relies on the report-level handler having run first. InitializeComponent builds the whole layout
 * in code, with Etiqueta giving every label the same font and height.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Web;
using DevExpress.XtraReports.UI;

namespace SelveTo.ZValidacion
{
    /// <summary>A vaccination exam (EXAMEN row whose id is the query string's id, as the class
    /// Vacunacion writes it): patient, vaccine data, observations and recommendations, signature.</summary>
    public class ReporteVacunacion : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRPictureBox LogoEmpresa;
        private XRLabel xrEmpresa;
        private XRLabel Titulo;
        private XRPanel xrPanel1;
        private XRLabel xnhc;
        private XRLabel xconsecutivo;
        private XRLabel xfecha;
        private XRLabel fecha;
        private XRLabel xnombre;
        private XRLabel xnombre1;
        private XRLabel xgenero;
        private XRLabel xgenero1;
        private XRLabel xnumero;
        private XRLabel xnumero1;
        private XRLabel xedad;
        private XRLabel xedad1;
        private XRLabel xfechanac;
        private XRLabel xfechanac1;
        private XRLabel xdireccion;
        private XRLabel xdireccion1;
        private XRLabel xtelefono;
        private XRLabel xtelefono1;
        private XRLabel xentidad;
        private XRLabel xentidad1;
        private XRLabel xocupacion;
        private XRLabel ocupacion;
        private XRLabel xsede;
        private XRLabel sedeatencion;
        private XRRichText RichEncabezado;
        private XRPictureBox ImFirma;
        private XRLabel xmedico;
        private XRLabel xccmedico;
        private XRLabel xregmedico;
        private XRLabel xespmedico;
        private XRPageInfo xrPageInfo1;
        /// <summary>
        /// Set from FIRMAMEDICO in Reporte_BeforePrint and read in ImFirma_BeforePrint; it stays ""
        /// when the id is not a number or no exam row is found.
        /// </summary>
        private string vGRutaFirma = "";

        public ReporteVacunacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attached to the report's BeforePrint at the end of InitializeComponent. Each early
        /// return below leaves the labels with their design-time texts, which are "" for every
        /// value label, but the logo and company name are already set.
        /// </summary>
        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            // A missing NomEmpresa session value gives an empty company name instead of an
            // exception.
            xrEmpresa.Text = HttpContext.Current.Session["NomEmpresa"] != null ? HttpContext.Current.Session["NomEmpresa"].ToString() : "";
            long vExamenId;
            // An id that is absent or not a whole number, such as "abc", stops the fill here.
            if (!long.TryParse(HttpContext.Current.Request.QueryString["id"], out vExamenId)) return;

            // The LEFT JOINs keep the exam row even when its type, professional, specialty or
            // additional professional is missing. Those columns then come back as DBNull, and
            // DBNull.ToString() yields "". COALESCE and TRIM turn a missing first or last name
            // into "" or a single name, rather than NULL.
            DataTable vTabla = Global_asax.Consulta("SELECT E.CONSECUTIVO, E.FECHA, E.HORA, E.EDAD, E.NOMBRE, E.GENERO, E.FECHANAC, E.TIPOIDENT, E.DOCUMENTO,"
                + " E.ENTIDAD, E.DIRECCION, E.TELEFONO, E.OCUPACION, E.SEDEATENCION, E.BIOLOGICO, E.DOSIS, E.DOSIFICACION, E.PRESENTACION,"
                + " E.VIADMON, E.LOTE, E.FECVENCIM, E.OBSERVACIONES, E.RECOMENDACIONES, T.DESCRIPCION TIPOEXAMEN,"
                + " TRIM(COALESCE(P.NOMBRE, '') || ' ' || COALESCE(P.APELLIDOS, '')) MEDICO, P.CEDULA CCMEDICO, P.REGPROF REGMEDICO,"
                + " P.RUTAFIRMA FIRMAMEDICO, ES.DESCRIPCION ESPMEDICO, TRIM(COALESCE(P1.NOMBRE, '') || ' ' || COALESCE(P1.APELLIDOS, '')) PROFADIC"
                + " FROM EXAMEN E LEFT JOIN TIPOEXAMEN T ON (E.TIPOEXAMENID = T.TIPOEXAMENID)"
                + " LEFT JOIN PROFESIONAL P ON (E.PROFID = P.PROFID) LEFT JOIN ESPECIALIDAD ES ON (P.ESPEID = ES.ESPEID)"
                + " LEFT JOIN PROFESIONAL P1 ON (E.PROFADICID = P1.PROFID)"
                + " WHERE E.EXAMENID = @p0", vExamenId);
            // Only the first row is used; an empty or null result leaves the report without
            // patient data.
            if (vTabla == null || vTabla.Rows.Count == 0) return;
            DataRow dr = vTabla.Rows[0];

            // When the exam has no matching type, the title reads just "INFORME DE ".
            Titulo.Text = "INFORME DE " + dr["TIPOEXAMEN"].ToString();
            xconsecutivo.Text = dr["CONSECUTIVO"].ToString();
            // Trim removes the joining space when either part is empty: an empty date and an hour
            // of "08:30" give "08:30".
            fecha.Text = (Global_asax.Texto(dr["FECHA"]) + " " + dr["HORA"].ToString()).Trim();
            xnombre1.Text = dr["NOMBRE"].ToString();
            xgenero1.Text = dr["GENERO"].ToString();
            // Same pattern as the date: an identification type with an empty document shows the
            // type alone, with no trailing space.
            xnumero1.Text = (dr["TIPOIDENT"].ToString() + " " + dr["DOCUMENTO"].ToString()).Trim();
            xedad1.Text = dr["EDAD"].ToString();
            xfechanac1.Text = Global_asax.Texto(dr["FECHANAC"]);
            xdireccion1.Text = dr["DIRECCION"].ToString();
            xtelefono1.Text = dr["TELEFONO"].ToString();
            xentidad1.Text = dr["ENTIDAD"].ToString();
            ocupacion.Text = dr["OCUPACION"].ToString();
            sedeatencion.Text = dr["SEDEATENCION"].ToString();

            // The vaccine fields are appended in this fixed order, and Dato drops each one that is
            // blank, so only filled fields appear.
            StringBuilder vHtml = new StringBuilder();
            Dato(vHtml, "Biológico", dr["BIOLOGICO"].ToString());
            Dato(vHtml, "Dosis", dr["DOSIS"].ToString());
            Dato(vHtml, "Dosificación", dr["DOSIFICACION"].ToString());
            Dato(vHtml, "Presentación", dr["PRESENTACION"].ToString());
            Dato(vHtml, "Vía de administración", dr["VIADMON"].ToString());
            Dato(vHtml, "Lote", dr["LOTE"].ToString());
            Dato(vHtml, "Fecha de vencimiento", Global_asax.Texto(dr["FECVENCIM"]));
            Dato(vHtml, "Profesional adicional", dr["PROFADIC"].ToString());
            // Observations and recommendations are added only when they are non-blank after
            // trimming, each as a bold heading followed by a div of converted text.
            if (dr["OBSERVACIONES"].ToString().Trim() != "")
                vHtml.Append("<p><b>Observaciones:</b></p><div>").Append(Global_asax.ZALTEMEX_TextoHtml(dr["OBSERVACIONES"].ToString())).Append("</div>");
            if (dr["RECOMENDACIONES"].ToString().Trim() != "")
                vHtml.Append("<p><b>Recomendaciones:</b></p><div>").Append(Global_asax.ZALTEMEX_TextoHtml(dr["RECOMENDACIONES"].ToString())).Append("</div>");
            // If every field is blank, Html is "" and the Detail band prints an empty rich-text
            // control.
            RichEncabezado.Html = vHtml.ToString();

            xmedico.Text = dr["MEDICO"].ToString();
            // The prefixes are always written, so with no professional these read "CC " and "RM ".
            xccmedico.Text = "CC " + dr["CCMEDICO"].ToString();
            xregmedico.Text = "RM " + dr["REGMEDICO"].ToString();
            xespmedico.Text = dr["ESPMEDICO"].ToString();
            vGRutaFirma = dr["FIRMAMEDICO"].ToString();
            // The same path is kept in vGRutaFirma for ImFirma_BeforePrint, which replaces this
            // URL-based image with a loaded one.
            ImFirma.ImageUrl = vGRutaFirma;
        }

        /// <summary>
        /// Loads the same logo path that ImageUrl points to into Image when the picture box prints.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.Image = Global_asax.ImagenReporte("~/Images/Reportes/LogoReporte.png");
        }

        /// <summary>
        /// Image is cleared before loading, so if ImagenReporte throws, the empty catch swallows
        /// the exception and Image stays null.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            ImFirma.Image = null;
            try
            {
                ImFirma.Image = Global_asax.ImagenReporte(vGRutaFirma);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one "&lt;p&gt;&lt;b&gt;title:&lt;/b&gt; value&lt;/p&gt;" paragraph with both
        /// parts HTML-encoded and the value trimmed. For example, ("Lote", " A1 ") gives
        /// &lt;p&gt;&lt;b&gt;Lote:&lt;/b&gt; A1&lt;/p&gt;. A blank or whitespace value appends
        /// nothing, and valor must not be null because it is trimmed.
        /// </summary>
        private static void Dato(StringBuilder html, string titulo, string valor)
        {
            if (valor.Trim() == "") return;
            html.Append("<p><b>").Append(HttpUtility.HtmlEncode(titulo)).Append(":</b> ").Append(HttpUtility.HtmlEncode(valor.Trim())).Append("</p>");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Margins(24, 24, 82, 8) are left, right, top and bottom, so the top and bottom match the
        /// TopMargin (82) and BottomMargin (8) band heights. The patient panel holds six rows of
        /// 17-high labels placed 22 apart, at y = 5, 27, …, 115. The last row therefore ends at
        /// 132, inside the 145-high panel. The report's BeforePrint is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.LogoEmpresa = new XRPictureBox();
            this.xrEmpresa = new XRLabel();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xnhc = new XRLabel();
            this.xconsecutivo = new XRLabel();
            this.xfecha = new XRLabel();
            this.fecha = new XRLabel();
            this.xnombre = new XRLabel();
            this.xnombre1 = new XRLabel();
            this.xgenero = new XRLabel();
            this.xgenero1 = new XRLabel();
            this.xnumero = new XRLabel();
            this.xnumero1 = new XRLabel();
            this.xedad = new XRLabel();
            this.xedad1 = new XRLabel();
            this.xfechanac = new XRLabel();
            this.xfechanac1 = new XRLabel();
            this.xdireccion = new XRLabel();
            this.xdireccion1 = new XRLabel();
            this.xtelefono = new XRLabel();
            this.xtelefono1 = new XRLabel();
            this.xentidad = new XRLabel();
            this.xentidad1 = new XRLabel();
            this.xocupacion = new XRLabel();
            this.ocupacion = new XRLabel();
            this.xsede = new XRLabel();
            this.sedeatencion = new XRLabel();
            this.RichEncabezado = new XRRichText();
            this.ImFirma = new XRPictureBox();
            this.xmedico = new XRLabel();
            this.xccmedico = new XRLabel();
            this.xregmedico = new XRLabel();
            this.xespmedico = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] { this.xrEmpresa, this.LogoEmpresa });
            this.TopMargin.HeightF = 82F;
            this.TopMargin.Name = "TopMargin";
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.SizeF = new SizeF(169F, 77F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.BeforePrint += new PrintEventHandler(this.LogoEmpresa_BeforePrint);
            this.xrEmpresa.Font = new Font("Arial", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.xrEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(209F, 30F);
            this.xrEmpresa.Name = "xrEmpresa";
            this.xrEmpresa.SizeF = new SizeF(383F, 24F);
            this.xrEmpresa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] { this.Titulo, this.xrPanel1 });
            this.PageHeader.HeightF = 180F;
            this.PageHeader.Name = "PageHeader";
            this.Titulo.Font = new Font("Arial", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.Titulo.Name = "Titulo";
            this.Titulo.SizeF = new SizeF(800F, 24F);
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                this.xnhc, this.xconsecutivo, this.xfecha, this.fecha,
                this.xnombre, this.xnombre1, this.xgenero, this.xgenero1,
                this.xnumero, this.xnumero1, this.xedad, this.xedad1,
                this.xfechanac, this.xfechanac1, this.xtelefono, this.xtelefono1,
                this.xdireccion, this.xdireccion1, this.xentidad, this.xentidad1,
                this.xocupacion, this.ocupacion, this.xsede, this.sedeatencion });
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new SizeF(800F, 145F);
            this.xrPanel1.Tag = "PACIENTE";
            Etiqueta(this.xnhc, "xnhc", "No.", 5F, 5F, 110F);
            Etiqueta(this.xconsecutivo, "xconsecutivo", "", 120F, 5F, 270F);
            Etiqueta(this.xfecha, "xfecha", "Fecha:", 410F, 5F, 120F);
            Etiqueta(this.fecha, "fecha", "", 535F, 5F, 260F);
            Etiqueta(this.xnombre, "xnombre", "Nombre:", 5F, 27F, 110F);
            Etiqueta(this.xnombre1, "xnombre1", "", 120F, 27F, 285F);
            Etiqueta(this.xgenero, "xgenero", "Género:", 410F, 27F, 120F);
            Etiqueta(this.xgenero1, "xgenero1", "", 535F, 27F, 260F);
            Etiqueta(this.xnumero, "xnumero", "Identificación:", 5F, 49F, 110F);
            Etiqueta(this.xnumero1, "xnumero1", "", 120F, 49F, 285F);
            Etiqueta(this.xedad, "xedad", "Edad (Años):", 410F, 49F, 120F);
            Etiqueta(this.xedad1, "xedad1", "", 535F, 49F, 260F);
            Etiqueta(this.xfechanac, "xfechanac", "Fecha de Nacimiento:", 5F, 71F, 110F);
            Etiqueta(this.xfechanac1, "xfechanac1", "", 120F, 71F, 285F);
            Etiqueta(this.xtelefono, "xtelefono", "Teléfono:", 410F, 71F, 120F);
            Etiqueta(this.xtelefono1, "xtelefono1", "", 535F, 71F, 260F);
            Etiqueta(this.xdireccion, "xdireccion", "Dirección:", 5F, 93F, 110F);
            Etiqueta(this.xdireccion1, "xdireccion1", "", 120F, 93F, 285F);
            Etiqueta(this.xentidad, "xentidad", "Entidad:", 410F, 93F, 120F);
            Etiqueta(this.xentidad1, "xentidad1", "", 535F, 93F, 260F);
            Etiqueta(this.xocupacion, "xocupacion", "Ocupación:", 5F, 115F, 110F);
            Etiqueta(this.ocupacion, "ocupacion", "", 120F, 115F, 285F);
            Etiqueta(this.xsede, "xsede", "Sede de atención:", 410F, 115F, 120F);
            Etiqueta(this.sedeatencion, "sedeatencion", "", 535F, 115F, 260F);
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.RichEncabezado });
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            this.RichEncabezado.Font = new Font("Arial", 12F);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SizeF = new SizeF(800F, 23F);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.ImFirma, this.xmedico, this.xccmedico, this.xregmedico, this.xespmedico });
            this.ReportFooter.HeightF = 140F;
            this.ReportFooter.Name = "ReportFooter";
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(540F, 5F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new SizeF(200F, 68F);
            this.ImFirma.BeforePrint += new PrintEventHandler(this.ImFirma_BeforePrint);
            Etiqueta(this.xmedico, "xmedico", "", 520F, 80F, 230F);
            Etiqueta(this.xccmedico, "xccmedico", "", 520F, 98F, 110F);
            Etiqueta(this.xregmedico, "xregmedico", "", 640F, 98F, 110F);
            Etiqueta(this.xespmedico, "xespmedico", "", 520F, 116F, 230F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1 });
            this.PageFooter.HeightF = 17F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.SizeF = new SizeF(100F, 13F);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 8F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReporteVacunacion
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageHeader, this.ReportFooter, this.PageFooter });
            this.Margins = new Margins(24, 24, 82, 8);
            this.Version = "17.1";
            this.BeforePrint += new PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Gives each label Arial 9 and a fixed height of 17, with only position, width, name and
        /// text varying. In the patient panel, captions sit at x = 5 (width 110) and x = 410 (width
        /// 120), and their values at x = 120 and x = 535.
        /// </summary>
        private static void Etiqueta(XRLabel etiqueta, string nombre, string texto, float x, float y, float ancho)
        {
            etiqueta.Font = new Font("Arial", 9F);
            etiqueta.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            etiqueta.Name = nombre;
            etiqueta.SizeF = new SizeF(ancho, 17F);
            etiqueta.Text = texto;
        }
    }
}
