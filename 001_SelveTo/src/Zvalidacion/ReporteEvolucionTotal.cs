/*
 * Fills a one-time header with the report title and patient data, then prints one detail row per
 * data-source item. Reporte_BeforePrint runs once and reads the getid query key through
 * HttpContext.Current, so it needs a live web request. Detail_BeforePrint and ImFirma_BeforePrint
 * run for each row and read its columns by name, so every item must expose titulo, contenido,
 * NombreProf, CCRegProf, especialidad and rutafirma.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using DevExpress.XtraReports.UI;

namespace SelveTo.ZValidacion
{
    /// <summary>
    /// Every evolution note of a history, or of the patient between two dates (viewer
    /// Historia/Reporte/ReportesEvolucionTotal.aspx): its DataSource is the list of SelveTo.Reportes
    /// that Global_asax.ZALTEMEX_GenerarEvol returns, one per note, printed by the detail band with
    /// the note's professional and signature. The header shows the patient of the query key getid.
    /// </summary>
    public class ReporteEvolucionTotal : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private PageFooterBand PageFooter;
        private BottomMarginBand BottomMargin;
        private XRPictureBox LogoEmpresa;
        private XRLabel Titulo;
        private XRPanel xrPanel1;
        private XRLabel xnombre1;
        private XRLabel xgenero1;
        private XRLabel xfechanac1;
        private XRLabel xedad1;
        private XRLabel xtipo1;
        private XRLabel xnumero1;
        private XRLabel xtelefono1;
        private XRLabel xdireccion1;
        private XRLabel ciudad;
        private XRLabel xentidad1;
        private XRLabel xtipoafilia1;
        private XRLabel xtipousua1;
        private XRLabel estcivil;
        private XRLabel ocupacion;
        private XRLabel TituloFila;
        private XRRichText RichEncabezado;
        private XRPictureBox ImFirma;
        private XRLabel Especialista;
        private XRLabel CCRegProf;
        private XRLabel especialidad;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel1;

        public ReporteEvolucionTotal()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            // The title is set before the patient lookup, so it still prints when no patient is
            // found.
            Titulo.Text = Globales.vtituloReporte;
            Dictionary<string, string> paciente = Global_asax.ZALTEMEX_DatosPaciente(HttpContext.Current.Request.QueryString["getid"]);
            // With no patient the handler returns early, and every value label keeps its empty
            // designed text. Each key read below must exist, since the Dictionary indexer throws
            // on a missing key.
            if (paciente == null) return;
            xnombre1.Text = paciente["NOMBRE"];
            xgenero1.Text = paciente["SEXO"];
            xfechanac1.Text = paciente["FECHANAC"];
            xedad1.Text = paciente["EDAD"];
            xtipo1.Text = paciente["TIPODOC"];
            xnumero1.Text = paciente["CEDULA"];
            xtelefono1.Text = paciente["TELEFONO"];
            xdireccion1.Text = paciente["DIRECCION"];
            ciudad.Text = paciente["CIUDAD"];
            xentidad1.Text = paciente["ENTIDAD"];
            xtipoafilia1.Text = paciente["TIPOAFILIADO"];
            xtipousua1.Text = paciente["TIPOUSUARIO"];
            estcivil.Text = paciente["ESTADOCIVIL"];
            ocupacion.Text = paciente["OCUPACION"];
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            // Convert.ToString turns a null or DBNull column value into "", so a missing field
            // prints blank instead of failing.
            TituloFila.Text = Convert.ToString(GetCurrentColumnValue("titulo"));
            RichEncabezado.Html = Convert.ToString(GetCurrentColumnValue("contenido"));
            Especialista.Text = Convert.ToString(GetCurrentColumnValue("NombreProf"));
            CCRegProf.Text = Convert.ToString(GetCurrentColumnValue("CCRegProf"));
            especialidad.Text = Convert.ToString(GetCurrentColumnValue("especialidad"));
        }

        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            // The control prints once per row, so it is cleared first. Otherwise a row whose
            // signature fails to load would show the previous row's image.
            ImFirma.Image = null;
            try
            {
                ImFirma.Image = Global_asax.ImagenReporte(Convert.ToString(GetCurrentColumnValue("rutafirma")));
            }
            catch
            {
            }
        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            // This runs at print time and replaces whatever the design-time ImageUrl loaded.
            LogoEmpresa.Image = Global_asax.ImagenReporte("~/Images/Reportes/LogoReporte.png");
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
        /// Builds a label 16.75 high with a 12-pixel Arial font and CanGrow off, so long values are
        /// clipped and the header rows keep their height. The StylePriority flags let the label's
        /// own font and borders take precedence. Bold is for captions and regular is for value
        /// labels. For example, a caption at x 3 with width 82 ends at 85, and its value label
        /// starts at 86.
        /// </summary>
        private static XRLabel Etiqueta(string nombre, string texto, float x, float y, float ancho, bool negrita)
        {
            XRLabel etiqueta = new XRLabel();
            etiqueta.Name = nombre;
            etiqueta.Text = texto;
            etiqueta.Font = new Font("Arial", 12F, negrita ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
            etiqueta.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            etiqueta.SizeF = new SizeF(ancho, 16.75F);
            etiqueta.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            etiqueta.Borders = DevExpress.XtraPrinting.BorderSide.None;
            etiqueta.CanGrow = false;
            etiqueta.StylePriority.UseFont = false;
            etiqueta.StylePriority.UseBorders = false;
            return etiqueta;
        }

        /// <summary>
        /// Value labels are stored in fields so the header handler can set them. Caption labels are
        /// built inline in the panel and kept nowhere else, so their text is fixed. Header rows
        /// step down by 18 units, from y 5 to y 95.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.Detail = new DetailBand();
            this.PageFooter = new PageFooterBand();
            this.BottomMargin = new BottomMarginBand();
            this.LogoEmpresa = new XRPictureBox();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xnombre1 = Etiqueta("xnombre1", "", 86F, 5F, 690F, false);
            this.xgenero1 = Etiqueta("xgenero1", "", 86F, 23F, 250F, false);
            this.xfechanac1 = Etiqueta("xfechanac1", "", 437F, 23F, 120F, false);
            this.xedad1 = Etiqueta("xedad1", "", 663F, 23F, 115F, false);
            this.xtipo1 = Etiqueta("xtipo1", "", 86F, 41F, 250F, false);
            this.xnumero1 = Etiqueta("xnumero1", "", 437F, 41F, 120F, false);
            this.xtelefono1 = Etiqueta("xtelefono1", "", 663F, 41F, 115F, false);
            this.xdireccion1 = Etiqueta("xdireccion1", "", 86F, 59F, 250F, false);
            this.ciudad = Etiqueta("ciudad", "", 437F, 59F, 340F, false);
            this.xentidad1 = Etiqueta("xentidad1", "", 86F, 77F, 250F, false);
            this.xtipoafilia1 = Etiqueta("xtipoafilia1", "", 437F, 77F, 120F, false);
            this.xtipousua1 = Etiqueta("xtipousua1", "", 663F, 77F, 115F, false);
            this.estcivil = Etiqueta("estcivil", "", 86F, 95F, 250F, false);
            this.ocupacion = Etiqueta("ocupacion", "", 437F, 95F, 340F, false);
            this.TituloFila = new XRLabel();
            this.RichEncabezado = new XRRichText();
            this.ImFirma = new XRPictureBox();
            this.Especialista = new XRLabel();
            this.CCRegProf = new XRLabel();
            this.especialidad = new XRLabel();
            this.xrLine1 = new XRLine();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel1 = new XRLabel();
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
            this.LogoEmpresa.SizeF = new SizeF(303.3333F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.BeforePrint += new PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // ReportHeader: the title and the patient
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.Titulo, this.xrPanel1 });
            this.ReportHeader.HeightF = 150F;
            this.ReportHeader.Name = "ReportHeader";
            this.Titulo.Font = new Font("Arial", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(81.72922F, 3F);
            this.Titulo.Name = "Titulo";
            this.Titulo.SizeF = new SizeF(619.4583F, 21F);
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                Etiqueta("xnombre", "Nombre", 3F, 5F, 82F, true), this.xnombre1,
                Etiqueta("xgenero", "Género", 3F, 23F, 82F, true), this.xgenero1,
                Etiqueta("xfechanac", "Fecha Nac.", 343F, 23F, 93F, true), this.xfechanac1,
                Etiqueta("xedad", "Edad", 560F, 23F, 102F, true), this.xedad1,
                Etiqueta("xtipo", "Tipo", 3F, 41F, 82F, true), this.xtipo1,
                Etiqueta("xnumero", "Número", 343F, 41F, 93F, true), this.xnumero1,
                Etiqueta("xtelefono", "Teléfono", 560F, 41F, 102F, true), this.xtelefono1,
                Etiqueta("xdireccion", "Dirección", 3F, 59F, 82F, true), this.xdireccion1,
                Etiqueta("xciudad", "Ciudad", 343F, 59F, 93F, true), this.ciudad,
                Etiqueta("xentidad", "Entidad", 3F, 77F, 82F, true), this.xentidad1,
                Etiqueta("xtipoafilia", "Tipo Afiliado", 343F, 77F, 93F, true), this.xtipoafilia1,
                Etiqueta("xtipousua", "Tipo de Usuario", 560F, 77F, 102F, true), this.xtipousua1,
                Etiqueta("xestcivil", "Estado Civil", 3F, 95F, 82F, true), this.estcivil,
                Etiqueta("xocupacion", "Ocupación", 343F, 95F, 93F, true), this.ocupacion });
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new SizeF(787.6042F, 118F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // Detail: one row (a note, or a protocol in ReporteTQFechas), its professional and signature
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
                this.TituloFila, this.RichEncabezado, this.ImFirma, this.Especialista, this.CCRegProf, this.especialidad, this.xrLine1 });
            this.Detail.HeightF = 185F;
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new PrintEventHandler(this.Detail_BeforePrint);
            this.TituloFila.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.TituloFila.LocationFloat = new DevExpress.Utils.PointFloat(4F, 2F);
            this.TituloFila.Name = "TituloFila";
            this.TituloFila.SizeF = new SizeF(783.3333F, 20F);
            this.TituloFila.StylePriority.UseFont = false;
            this.RichEncabezado.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SizeF = new SizeF(800F, 25F);
            this.RichEncabezado.StylePriority.UseFont = false;
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(493.4583F, 55F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new SizeF(294.1459F, 70.29165F);
            this.ImFirma.BeforePrint += new PrintEventHandler(this.ImFirma_BeforePrint);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(492.6251F, 127F);
            this.Especialista.Name = "Especialista";
            this.Especialista.SizeF = new SizeF(296.3748F, 15F);
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.CCRegProf.LocationFloat = new DevExpress.Utils.PointFloat(492.6251F, 142F);
            this.CCRegProf.Name = "CCRegProf";
            this.CCRegProf.SizeF = new SizeF(296.3748F, 15F);
            this.CCRegProf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(492.6251F, 157F);
            this.especialidad.Name = "especialidad";
            this.especialidad.SizeF = new SizeF(296.3748F, 15F);
            this.especialidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLine1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 176F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new SizeF(798F, 5.208344F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1, this.xrLabel1 });
            this.PageFooter.HeightF = 16.16669F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.SizeF = new SizeF(100F, 13F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7083F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.SizeF = new SizeF(258.29F, 15F);
            this.xrLabel1.Text = "Impreso con www.proveedor-software.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReporteEvolucionTotal
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageFooter, this.ReportHeader });
            this.Margins = new Margins(27, 23, 133, 39);
            this.Version = "17.1";
            this.BeforePrint += new PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
