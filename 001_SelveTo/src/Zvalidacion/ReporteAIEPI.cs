/*
 * Prints one AIEPI history as a DevExpress report. Reporte_BeforePrint reads histoid from the
 * query string, loads a single row that joins the patient, entity, municipality, professional and
 * specialty, and copies its columns into the header and footer labels. The rich-text body comes
 * from Global_asax.ZALTEMEX_ImprimirFormato. The signature path is kept in vGRutaFirma so that
 * ImFirma_BeforePrint can load the image when the footer prints. InitializeComponent builds the
 * layout and uses Etiqueta to give every label the same font and height.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Web;
using DevExpress.XtraReports.UI;

namespace SelveTo.ZValidacion
{
    /// <summary>An AIEPI history (HISTOCLINICA row whose id is the query string's histoid, as the
    /// AIEPI forms save it): patient and companion, the history's printout, signature.</summary>
    public class ReporteAIEPI : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Stays null in this class, so Dispose skips it unless something assigns a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private XRPictureBox LogoEmpresa;
        private XRLabel Titulo;
        private XRPanel xrPanel1;
        private XRLabel xnombre;
        private XRLabel xnombre1;
        private XRLabel xnhc;
        private XRLabel xnhc1;
        private XRLabel xgenero;
        private XRLabel xgenero1;
        private XRLabel xedad;
        private XRLabel xedad1;
        private XRLabel xtipo;
        private XRLabel xtipo1;
        private XRLabel xfechanac;
        private XRLabel xfechanac1;
        private XRLabel xdireccion;
        private XRLabel xdireccion1;
        private XRLabel xtelefono;
        private XRLabel xtelefono1;
        private XRLabel xentidad;
        private XRLabel xentidad1;
        private XRLabel xtipousua;
        private XRLabel xtipousua1;
        private XRLabel xciudad;
        private XRLabel ciudad;
        private XRLabel xfecha;
        private XRLabel fecha;
        private XRPanel xrPanel2;
        private XRLabel xacompanante;
        private XRLabel acompanante;
        private XRLabel xtelacompanante;
        private XRLabel telacompanante;
        private XRLabel xparentesco;
        private XRLabel parentesco;
        private XRRichText RichEncabezado;
        private XRPictureBox ImFirma;
        private XRLabel Especialista;
        private XRLabel cedula;
        private XRLabel Registro;
        private XRLabel especialidad;
        private XRPageInfo xrPageInfo1;
        /// <summary>
        /// Filled by Reporte_BeforePrint and read by ImFirma_BeforePrint. It stays empty when
        /// histoid is invalid or no row is found.
        /// </summary>
        private string vGRutaFirma = "";

        public ReporteAIEPI()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            long vHistoriaId;
            // A missing or non-numeric histoid returns here, before the title and data labels are
            // set, so they print with their design-time text, which is mostly empty.
            if (!long.TryParse(HttpContext.Current.Request.QueryString["histoid"], out vHistoriaId)) return;
            // The invariant culture keeps the id as plain digits with no group separators.
            RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vHistoriaId.ToString(CultureInfo.InvariantCulture));
            Titulo.Text = Globales.vtituloReporte;

            // COALESCE keeps one null name part from nulling the whole concatenation. The LEFT
            // JOINs keep the row when the entity, municipality, professional or specialty is
            // missing. The IIF chain maps TIPOUSUA codes 0 to 7 to names, and any other code gives
            // an empty string.
            DataTable vTabla = Global_asax.Consulta("SELECT H.CONSECUTIVO, H.FECHA, H.HORA, H.EDAD, H.RESPONSABLE, H.TELRESPONSABLE, H.PARENTESCO,"
                + " TRIM(COALESCE(U.NOMBRE1, '') || ' ' || COALESCE(U.NOMBRE2, '') || ' ' || COALESCE(U.APELL1, '') || ' ' || COALESCE(U.APELL2, '')) NOMBRE,"
                + " U.SEXO, U.TIPODOC, U.CEDULA, U.FECHANAC, U.DIRECCION, U.TELEFONO, EN.NOMBRE NOMENT, M.NOMBRE CIUDAD,"
                + " IIF(U.TIPOUSUA = 0, 'Contributivo', IIF(U.TIPOUSUA = 1, 'Subsidiado', IIF(U.TIPOUSUA = 2, 'Vinculado', IIF(U.TIPOUSUA = 3, 'Particular',"
                + " IIF(U.TIPOUSUA = 4, 'Otros', IIF(U.TIPOUSUA = 5, 'Desplazado Afil. Reg. Cont.', IIF(U.TIPOUSUA = 6, 'Desplazado Afil. Reg. Sub.',"
                + " IIF(U.TIPOUSUA = 7, 'Desplazado no Asegurado', '')))))))) TIPOUSUA,"
                + " TRIM(COALESCE(P.NOMBRE, '') || ' ' || COALESCE(P.APELLIDOS, '')) MEDICO, P.CEDULA CCMEDICO, P.REGPROF REGMEDICO,"
                + " P.RUTAFIRMA FIRMAMEDICO, ES.DESCRIPCION ESPMEDICO"
                + " FROM HISTOCLINICA H INNER JOIN USUAHOSP U ON (H.USUAHOSID = U.USUAHOSID)"
                + " LEFT JOIN ENTIDAD EN ON (U.ENTID = EN.ENTID) LEFT JOIN MUNICIPIO M ON (U.MUNID = M.MUNID)"
                + " LEFT JOIN PROFESIONAL P ON (H.PROFID = P.PROFID) LEFT JOIN ESPECIALIDAD ES ON (P.ESPEID = ES.ESPEID)"
                + " WHERE H.HISTORIAID = @p0", vHistoriaId);
            // With no row, the data labels keep their design-time text and vGRutaFirma stays
            // empty.
            if (vTabla == null || vTabla.Rows.Count == 0) return;
            DataRow dr = vTabla.Rows[0];

            // Collapses the double space left by one empty name part, for example "ANA" + " " + ""
            // + " " + "PEREZ" becomes "ANA PEREZ".
            xnombre1.Text = dr["NOMBRE"].ToString().Replace("  ", " ");
            xnhc1.Text = dr["CONSECUTIVO"].ToString();
            // Trim drops the separator space when either the date or the hour is empty.
            fecha.Text = (Global_asax.Texto(dr["FECHA"]) + " " + dr["HORA"].ToString()).Trim();
            xgenero1.Text = dr["SEXO"].ToString();
            xtipo1.Text = (dr["TIPODOC"].ToString() + " " + dr["CEDULA"].ToString()).Trim();
            xfechanac1.Text = Global_asax.Texto(dr["FECHANAC"]);
            // Falls back to the stored EDAD when a date is missing or the birth date is after the
            // visit.
            xedad1.Text = Edad(dr["FECHANAC"], dr["FECHA"], dr["EDAD"].ToString());
            xdireccion1.Text = dr["DIRECCION"].ToString();
            xtelefono1.Text = dr["TELEFONO"].ToString();
            xentidad1.Text = dr["NOMENT"].ToString();
            xtipousua1.Text = dr["TIPOUSUA"].ToString();
            ciudad.Text = dr["CIUDAD"].ToString();
            acompanante.Text = dr["RESPONSABLE"].ToString();
            telacompanante.Text = dr["TELRESPONSABLE"].ToString();
            parentesco.Text = dr["PARENTESCO"].ToString();

            Especialista.Text = dr["MEDICO"].ToString();
            // The prefixes are printed even when the professional columns are null, which gives
            // "CC. " and "REG. ".
            cedula.Text = "CC. " + dr["CCMEDICO"].ToString();
            Registro.Text = "REG. " + dr["REGMEDICO"].ToString();
            especialidad.Text = dr["ESPMEDICO"].ToString();
            vGRutaFirma = dr["FIRMAMEDICO"].ToString();
            ImFirma.ImageUrl = vGRutaFirma;
        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.Image = Global_asax.ImagenReporte("~/Images/Reportes/LogoReporte.png");
        }

        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            // Clearing first means a failed load leaves the box blank rather than holding an
            // earlier image.
            ImFirma.Image = null;
            try
            {
                // The empty catch lets an unreadable or missing signature print as blank space
                // instead of stopping the report.
                ImFirma.Image = Global_asax.ImagenReporte(vGRutaFirma);
            }
            catch
            {
            }
        }

        /// <summary>The age on the day of the history: years, or months or days under a year; the
        /// stored age when a date is missing.</summary>
        private static string Edad(object fechanac, object fecha, string edad)
        {
            // DBNull values fail the DateTime checks, so either a null date or a birth date after
            // the visit falls back to the stored age.
            if (!(fechanac is DateTime) || !(fecha is DateTime) || (DateTime)fechanac > (DateTime)fecha) return edad;
            return Global_asax.EdadEn((DateTime)fechanac, (DateTime)fecha);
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
            this.PageHeader = new PageHeaderBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.LogoEmpresa = new XRPictureBox();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xnombre = new XRLabel();
            this.xnombre1 = new XRLabel();
            this.xnhc = new XRLabel();
            this.xnhc1 = new XRLabel();
            this.xgenero = new XRLabel();
            this.xgenero1 = new XRLabel();
            this.xedad = new XRLabel();
            this.xedad1 = new XRLabel();
            this.xtipo = new XRLabel();
            this.xtipo1 = new XRLabel();
            this.xfechanac = new XRLabel();
            this.xfechanac1 = new XRLabel();
            this.xdireccion = new XRLabel();
            this.xdireccion1 = new XRLabel();
            this.xtelefono = new XRLabel();
            this.xtelefono1 = new XRLabel();
            this.xentidad = new XRLabel();
            this.xentidad1 = new XRLabel();
            this.xtipousua = new XRLabel();
            this.xtipousua1 = new XRLabel();
            this.xciudad = new XRLabel();
            this.ciudad = new XRLabel();
            this.xfecha = new XRLabel();
            this.fecha = new XRLabel();
            this.xrPanel2 = new XRPanel();
            this.xacompanante = new XRLabel();
            this.acompanante = new XRLabel();
            this.xtelacompanante = new XRLabel();
            this.telacompanante = new XRLabel();
            this.xparentesco = new XRLabel();
            this.parentesco = new XRLabel();
            this.RichEncabezado = new XRRichText();
            this.ImFirma = new XRPictureBox();
            this.Especialista = new XRLabel();
            this.cedula = new XRLabel();
            this.Registro = new XRLabel();
            this.especialidad = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] { this.LogoEmpresa });
            this.TopMargin.HeightF = 127F;
            this.TopMargin.Name = "TopMargin";
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.SizeF = new SizeF(256F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.BeforePrint += new PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] { this.Titulo, this.xrPanel1, this.xrPanel2 });
            this.PageHeader.HeightF = 215F;
            this.PageHeader.Name = "PageHeader";
            this.Titulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3F);
            this.Titulo.Name = "Titulo";
            this.Titulo.SizeF = new SizeF(801F, 21F);
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                this.xnombre, this.xnombre1, this.xnhc, this.xnhc1,
                this.xgenero, this.xgenero1, this.xedad, this.xedad1,
                this.xtipo, this.xtipo1, this.xfechanac, this.xfechanac1,
                this.xdireccion, this.xdireccion1, this.xtelefono, this.xtelefono1,
                this.xentidad, this.xentidad1, this.xtipousua, this.xtipousua1,
                this.xciudad, this.ciudad, this.xfecha, this.fecha });
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new SizeF(801F, 135F);
            this.xrPanel1.Tag = "PACIENTE";
            Etiqueta(this.xnombre, "xnombre", "Nombre", 3F, 5F, 120F);
            Etiqueta(this.xnombre1, "xnombre1", "", 125F, 5F, 390F);
            Etiqueta(this.xnhc, "xnhc", "Historia Clínica No.", 520F, 5F, 130F);
            Etiqueta(this.xnhc1, "xnhc1", "", 650F, 5F, 144F);
            Etiqueta(this.xgenero, "xgenero", "Género", 3F, 27F, 120F);
            Etiqueta(this.xgenero1, "xgenero1", "", 125F, 27F, 390F);
            Etiqueta(this.xedad, "xedad", "Edad", 520F, 27F, 130F);
            Etiqueta(this.xedad1, "xedad1", "", 650F, 27F, 144F);
            Etiqueta(this.xtipo, "xtipo", "Identificación", 3F, 49F, 120F);
            Etiqueta(this.xtipo1, "xtipo1", "", 125F, 49F, 390F);
            Etiqueta(this.xfechanac, "xfechanac", "Fecha de Nacimiento", 520F, 49F, 130F);
            Etiqueta(this.xfechanac1, "xfechanac1", "", 650F, 49F, 144F);
            Etiqueta(this.xdireccion, "xdireccion", "Dirección", 3F, 71F, 120F);
            Etiqueta(this.xdireccion1, "xdireccion1", "", 125F, 71F, 390F);
            Etiqueta(this.xtelefono, "xtelefono", "Teléfono", 520F, 71F, 130F);
            Etiqueta(this.xtelefono1, "xtelefono1", "", 650F, 71F, 144F);
            Etiqueta(this.xentidad, "xentidad", "Entidad", 3F, 93F, 120F);
            Etiqueta(this.xentidad1, "xentidad1", "", 125F, 93F, 390F);
            Etiqueta(this.xtipousua, "xtipousua", "Tipo de Usuario", 520F, 93F, 130F);
            Etiqueta(this.xtipousua1, "xtipousua1", "", 650F, 93F, 144F);
            Etiqueta(this.xciudad, "xciudad", "Ciudad", 3F, 115F, 120F);
            Etiqueta(this.ciudad, "ciudad", "", 125F, 115F, 390F);
            Etiqueta(this.xfecha, "xfecha", "Fecha", 520F, 115F, 130F);
            Etiqueta(this.fecha, "fecha", "", 650F, 115F, 144F);
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.Controls.AddRange(new XRControl[] {
                this.xacompanante, this.acompanante, this.xtelacompanante, this.telacompanante, this.xparentesco, this.parentesco });
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 170F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new SizeF(801F, 27F);
            this.xrPanel2.Tag = "PACIENTE";
            Etiqueta(this.xacompanante, "xacompanante", "Acompañante", 3F, 5F, 110F);
            Etiqueta(this.acompanante, "acompanante", "", 113F, 5F, 256F);
            Etiqueta(this.xtelacompanante, "xtelacompanante", "Teléfono", 379F, 5F, 63F);
            Etiqueta(this.telacompanante, "telacompanante", "", 442F, 5F, 113F);
            Etiqueta(this.xparentesco, "xparentesco", "Parentesco", 563F, 5F, 86F);
            Etiqueta(this.parentesco, "parentesco", "", 650F, 5F, 144F);
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.RichEncabezado });
            this.Detail.HeightF = 18F;
            this.Detail.Name = "Detail";
            this.RichEncabezado.Font = new Font("Arial", 12F);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SizeF = new SizeF(801F, 16F);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.ImFirma, this.Especialista, this.cedula, this.Registro, this.especialidad });
            this.ReportFooter.HeightF = 140F;
            this.ReportFooter.Name = "ReportFooter";
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(469F, 0F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new SizeF(270F, 77F);
            this.ImFirma.BeforePrint += new PrintEventHandler(this.ImFirma_BeforePrint);
            Etiqueta(this.Especialista, "Especialista", "", 456F, 78F, 290F);
            Etiqueta(this.cedula, "cedula", "", 493F, 98F, 103F);
            Etiqueta(this.Registro, "Registro", "", 597F, 98F, 108F);
            Etiqueta(this.especialidad, "especialidad", "", 408F, 117F, 386F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1 });
            this.PageFooter.HeightF = 19F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.SizeF = new SizeF(100F, 13F);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 16F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReporteAIEPI
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageFooter, this.ReportFooter, this.PageHeader });
            this.Margins = new Margins(26, 23, 127, 16);
            this.Version = "17.1";
            this.BeforePrint += new PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Gives every label Arial 8.3 and a height of 17. x and y are measured from the label's
        /// parent panel or band, not from the page.
        /// </summary>
        private static void Etiqueta(XRLabel etiqueta, string nombre, string texto, float x, float y, float ancho)
        {
            etiqueta.Font = new Font("Arial", 8.3F);
            etiqueta.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            etiqueta.Name = nombre;
            etiqueta.SizeF = new SizeF(ancho, 17F);
            etiqueta.Text = texto;
        }
    }
}
