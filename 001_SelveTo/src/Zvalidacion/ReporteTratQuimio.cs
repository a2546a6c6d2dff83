/*
 * Prints one chemotherapy protocol, whose id comes from the histoid query key. Reporte_BeforePrint
 * fetches the protocol's HTML body, consecutive number, patient and professional through
 * PROTOQUIMIO lookups and fills the header and footer labels. It also saves the signature path in
 * vGRutaFirma, which ImFirma_BeforePrint loads later. Etiqueta and Firma build the labels that
 * InitializeComponent places in the patient panel and the signature footer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;

namespace SelveTo.ZValidacion
{
    /// <summary>
    /// One chemotherapy protocol (viewer Historia/Reporte/ReportesTratQuimio.aspx, and the PDF of
    /// ReporteCorreo.aspx with codtipo PROT_TRATA_QUIMIO): the query key histoid is the
    /// PROTOQUIMIOID. The page header shows the title and the protocol's patient, the detail its
    /// body (Global_asax.ZALTEMEX_GenerarHtmlTratQuimio), the report footer its professional's
    /// signature block.
    /// </summary>
    public class ReporteTratQuimio : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private TopMarginBand TopMargin;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private PageFooterBand PageFooter;
        private BottomMarginBand BottomMargin;
        private XRPictureBox LogoEmpresa;
        private XRLabel Titulo;
        private XRPanel xrPanel1;
        private XRLabel xnombre1;
        private XRLabel xnhc1;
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
        private XRRichText RichEncabezado;
        private XRPictureBox ImFirma;
        private XRLabel Especialista;
        private XRLabel cedula;
        private XRLabel Registro;
        private XRLabel especialidad;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel1;
        /// <summary>
        /// Signature path of the protocol's professional; stays empty when no professional data is
        /// returned.
        /// </summary>
        private string vGRutaFirma = "";

        public ReporteTratQuimio()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            string protoquimioid = HttpContext.Current.Request.QueryString["histoid"];
            long numero;
            // A missing or non-numeric histoid becomes "0", so every lookup below runs with id 0.
            if (!long.TryParse(protoquimioid, out numero)) protoquimioid = "0";
            RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlTratQuimio(protoquimioid);
            Titulo.Text = Globales.vtituloReporte;
            // The Consecutivo label shows the protocol's CONSECUTIVO, not a patient number.
            xnhc1.Text = TNSBD.ZALTEMEX_Lockup(protoquimioid, "PROTOQUIMIO", "PROTOQUIMIOID", "CONSECUTIVO");

            // The patient is found through the protocol's USUAHOSID. Every key read below must
            // exist in the dictionary, or the indexer throws.
            Dictionary<string, string> paciente = Global_asax.ZALTEMEX_DatosPaciente(TNSBD.ZALTEMEX_Lockup(protoquimioid, "PROTOQUIMIO", "PROTOQUIMIOID", "USUAHOSID"));
            if (paciente != null)
            {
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

            // Same pattern for the professional, found through the protocol's PROFID. A null
            // result leaves the signature labels blank and vGRutaFirma empty.
            Dictionary<string, string> profesional = Global_asax.ZALTEMEX_DatosProfesional(TNSBD.ZALTEMEX_Lockup(protoquimioid, "PROTOQUIMIO", "PROTOQUIMIOID", "PROFID"));
            if (profesional != null)
            {
                Especialista.Text = profesional["NOMPROF"];
                cedula.Text = "CC. " + profesional["CEDULA"];
                Registro.Text = "REG. " + profesional["REGPROF"];
                especialidad.Text = profesional["ESPECIALIDAD"];
                vGRutaFirma = profesional["RUTAFIRMA"];
            }
        }

        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            // Clearing the image first means that when ImagenReporte throws, the footer prints
            // without a signature.
            ImFirma.Image = null;
            try
            {
                ImFirma.Image = Global_asax.ImagenReporte(vGRutaFirma);
            }
            catch
            {
            }
        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.Image = Global_asax.ImagenReporte("~/Images/Reportes/LogoReporte.png");
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is not null and Dispose was called from code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one patient-panel label in 12-pixel Arial, bold for captions and regular for
        /// values, with a fixed height of 16.75 and no growth. Rows sit 18 apart (y 5, 23, 41, 59,
        /// 77, 95). Captions sit at x 3, 343 and 560, with their values just to the right.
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
        /// Builds one centered 8.3-point signature label, 18.83 high.
        /// </summary>
        private static XRLabel Firma(string nombre, string texto, float x, float y, float ancho)
        {
            XRLabel etiqueta = new XRLabel();
            etiqueta.Name = nombre;
            etiqueta.Text = texto;
            etiqueta.Font = new Font("Arial", 8.3F);
            etiqueta.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            etiqueta.SizeF = new SizeF(ancho, 18.83337F);
            etiqueta.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            etiqueta.StylePriority.UseFont = false;
            etiqueta.StylePriority.UseTextAlignment = false;
            etiqueta.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            return etiqueta;
        }

        /// <summary>
        /// The 127-high top margin band matches the 127 top value of Margins. The signature block
        /// is placed in the report footer, so it prints once after the body.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.ReportFooter = new ReportFooterBand();
            this.PageFooter = new PageFooterBand();
            this.BottomMargin = new BottomMarginBand();
            this.LogoEmpresa = new XRPictureBox();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xnombre1 = Etiqueta("xnombre1", "", 86F, 5F, 470F, false);
            this.xnhc1 = Etiqueta("xnhc1", "", 663F, 5F, 115F, false);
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
            this.RichEncabezado = new XRRichText();
            this.ImFirma = new XRPictureBox();
            this.Especialista = Firma("Especialista", "", 407.8751F, 80F, 385.8333F);
            this.cedula = Firma("cedula", "", 407.8751F, 98.5F, 192F);
            this.Registro = Firma("Registro", "", 601.7084F, 98.5F, 192F);
            this.especialidad = Firma("especialidad", "", 407.8751F, 117F, 385.8333F);
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel1 = new XRLabel();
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
            this.LogoEmpresa.SizeF = new SizeF(256.4583F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.BeforePrint += new PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // PageHeader: the title and the patient
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] { this.Titulo, this.xrPanel1 });
            this.PageHeader.HeightF = 150F;
            this.PageHeader.Name = "PageHeader";
            this.Titulo.Font = new Font("Arial", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3F);
            this.Titulo.Name = "Titulo";
            this.Titulo.SizeF = new SizeF(801.0001F, 21F);
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                Etiqueta("xnombre", "Nombre", 3F, 5F, 82F, true), this.xnombre1,
                Etiqueta("xnhc", "Consecutivo", 560F, 5F, 102F, true), this.xnhc1,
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
            // Detail: the protocol
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.RichEncabezado });
            this.Detail.HeightF = 18.37502F;
            this.Detail.Name = "Detail";
            this.RichEncabezado.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SizeF = new SizeF(801.0001F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // ReportFooter: the professional's signature
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.especialidad, this.ImFirma, this.Registro, this.cedula, this.Especialista });
            this.ReportFooter.HeightF = 140.5416F;
            this.ReportFooter.Name = "ReportFooter";
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(468.7083F, 0F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new SizeF(270.2085F, 77.49993F);
            this.ImFirma.BeforePrint += new PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1, this.xrLabel1 });
            this.PageFooter.HeightF = 19.29169F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.SizeF = new SizeF(100F, 13F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7083F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.SizeF = new SizeF(258.2916F, 13F);
            this.xrLabel1.Text = "Impreso con www.proveedor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 15.89283F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReporteTratQuimio
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageFooter, this.ReportFooter, this.PageHeader });
            this.Margins = new Margins(26, 23, 127, 16);
            this.Version = "17.1";
            this.BeforePrint += new PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
