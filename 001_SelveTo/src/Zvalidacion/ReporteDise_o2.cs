/*
 * A DevExpress report that prints one clinical-history record and a signature block for the
 * professional linked to it. Before printing, the report reads "histoid" from the current web
 * request. It fills the rich-text header with HTML for that record, then queries the professional
 * and specialty tables to fill the footer labels. Stored flags read through ZALTEMEX_LeeVar can
 * hide that footer block, center it on the page, or swap its rows. The professional id is kept in
 * vGProfId so that the picture box's own BeforePrint handler can later load the signature file
 * from disk.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Web;
using DevExpress.XtraReports.UI;
using System.Drawing;
namespace SelveTo.ZValidacion
{
    public class ReporteDiseño2 : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel Especialista;
        private DevExpress.XtraReports.UI.XRLabel Registro;
        private DevExpress.XtraReports.UI.XRLabel cedula;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
        private DevExpress.XtraReports.UI.XRLabel especialidad;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Professional id found for the current record, set by Reporte_BeforePrint and read by
        /// ImFirma_BeforePrint; it stays empty when no histoid is given or the lookup finds
        /// nothing.
        /// </summary>
        private string vGProfId = "";
        public ReporteDiseño2()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vProfid = "";
            string vHistoId = "";
            // Without histoid, both ids stay empty, the header keeps its designer RTF, and both
            // queries are built with NULL in their where clause.
            if (HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                vHistoId = HttpContext.Current.Request.QueryString["histoid"].ToString();
                long vHistoNum;
                // A non-numeric value such as "12a" is blanked, so the query below gets NULL in
                // place of that text; the lookup and header calls still run with the empty string.
                if (!long.TryParse(vHistoId.Trim(), out vHistoNum))
                {
                    vHistoId = "";
                }
                vProfid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vHistoId, "histoclinica", "historiaid", "profid");

                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vHistoId);
            }
            string Inssql = "SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA," +
                "H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA," +
                "H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, " +
                "U.ocupadesc, H.TIPOUSUARIO TIPOUSUA," +
                "H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE," +
                "H.TELRESPONSABLE,H.PARENTESCO,H.ESCOLARIDAD " +
                "from histoclinica H INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid=" + (vHistoId == "" ? "NULL" : vHistoId);
            DataTable dtDatos = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(Inssql);
            // The where clause uses "profid=NULL" when no professional was found, and in SQL that
            // comparison matches no row, so the footer labels keep their designer text.
            string q12 = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + (vProfid == "" ? "NULL" : vProfid);
            dtDatos.Clear();
            dtDatos = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(q12);
            vGProfId = vProfid;
            // Every row writes the same five controls, so with several rows the last one is what
            // prints; the inner loop repeats identical assignments once per column.
            foreach (DataRow dr in dtDatos.Rows)
            {
                foreach (DataColumn dc in dtDatos.Columns)
                {
                    DataColumn dcField = dc;

                    Especialista.Text = dr["nombres"].ToString();
                    cedula.Text = "CC. " + dr["cedula"].ToString();
                    Registro.Text = "REG. " + dr["regprof"].ToString();
                    // ImageUrl is only the initial source; ImFirma_BeforePrint replaces Image when
                    // it can resolve the path to a local file.
                    ImFirma.ImageUrl = dr["rutafirma"].ToString();
                    especialidad.Text = dr["descripcion"].ToString();
                }
            }

            // "S" here hides the whole signature block and skips both layout options in the else
            // branch.
            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF")=="S")
            {
                Especialista.Visible=false;
                cedula.Visible = false;
                Registro.Visible = false;
                ImFirma.Visible = false;
                especialidad.Visible = false;
            }
            else
            {
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
                {
                    // Centering puts each control's middle on this x: new X = center − width / 2.
                    // For a PageWidth of 850, center = 415, and Especialista (width 290) moves to
                    // 415 − 145 = 270.
                    float lsiAnchoPag = this.PageWidth / 2 - 10; // Margenes son -10
                    float lsiPos = 0;
                    float lsiTam = 0;
                    // The X read here is overwritten two lines down; only the width affects the
                    // result.
                    lsiPos = Especialista.LocationF.X;
                    lsiTam = Especialista.WidthF / 2;
                    lsiPos = lsiAnchoPag - lsiTam;
                    Especialista.LocationFloat = new DevExpress.Utils.PointFloat(lsiPos, Especialista.LocationF.Y);
                    lsiPos = cedula.LocationF.X;
                    // cedula and Registro share a row, so they are centered as a pair using their
                    // combined width. With center 415 the widths 103.5417 + 108.3333 give a half
                    // of 105.9375, so cedula goes to 309.0625 and Registro to 309.0625 + 103.5417
                    // + 1 = 413.6042.
                    lsiTam = (cedula.WidthF + Registro.WidthF) / 2;
                    lsiPos = lsiAnchoPag - lsiTam;
                    cedula.LocationFloat = new DevExpress.Utils.PointFloat(lsiPos, cedula.LocationF.Y);
                    Registro.LocationFloat = new DevExpress.Utils.PointFloat((lsiPos + cedula.WidthF) + 1, Registro.LocationF.Y);

                    lsiPos = ImFirma.LocationF.X;
                    lsiTam = ImFirma.WidthF / 2;
                    lsiPos = lsiAnchoPag - lsiTam;
                    ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(lsiPos, ImFirma.LocationF.Y);

                    lsiPos = especialidad.LocationF.X;
                    lsiTam = especialidad.WidthF / 2;
                    lsiPos = lsiAnchoPag - lsiTam;
                    especialidad.LocationFloat = new DevExpress.Utils.PointFloat(lsiPos, especialidad.LocationF.Y);
                    
                } //PSIMPFIRMAPROFCENT

                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
                {
                    // Both Y values are captured before anything moves, because cedula's Y changes
                    // first. At the designer positions, the ID row moves from 106.8749 to 125.7082
                    // and the specialty line takes 106.8749, so the specialty prints above the ID
                    // and registration. Only Y changes, so any centering done above is kept.
                    float lsiprog = 0;
                    float lsiregced = 0;
                    lsiprog=especialidad.LocationF.Y;
                    lsiregced = cedula.LocationF.Y;
                    
                    cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, lsiprog);
                    Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, lsiprog);
                    especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, lsiregced);

                } //PSIMPREGCEDPROFULT

            } // PSNOIMPFIRMAPROF

        }

        /// <summary>
        /// Tries the stored signature path as given, then as a site-relative path through
        /// Server.MapPath. If neither file exists, Image is left unset and the ImageUrl source
        /// stays. Exceptions from the lookups or the copy are swallowed, so a missing signature
        /// never stops the report.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vLocalFile = "";

            try
            {
                if (File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    vLocalFile = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else
                {
                    if (File.Exists(HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                    {
                        vLocalFile = HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                    }
                }

                if (vLocalFile != "")
                {


                    ImFirma.Image = Global_asax.CopiaImagen(vLocalFile);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose, not during finalization,
        /// and then lets the base report free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: Detail holds the rich-text header, ReportFooter holds the signature
        /// block printed after the detail, and PageHeader and PageFooter hold the per-page labels
        /// and page number. It also attaches both BeforePrint handlers above; without that wiring,
        /// none of the data loading runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteDiseño2));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.RichEncabezado});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 18.37502F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // RichEncabezado
            // 
            this.RichEncabezado.Font = new System.Drawing.Font("Arial Narrow", 9.75F);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(817F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 2F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(747.5057F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(34.49445F, 9.534878F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ImFirma,
            this.especialidad,
            this.Registro,
            this.cedula,
            this.Especialista});
            this.ReportFooter.HeightF = 153.0416F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // ImFirma
            // 
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(477.2972F, 21.70833F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(270.2085F, 64.49991F);
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // especialidad
            // 
            this.especialidad.Font = new System.Drawing.Font("Arial", 8.3F);
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(409.464F, 125.7082F);
            this.especialidad.Multiline = true;
            this.especialidad.Name = "especialidad";
            this.especialidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidad.SizeF = new System.Drawing.SizeF(385.8333F, 18.83337F);
            this.especialidad.StylePriority.UseFont = false;
            this.especialidad.StylePriority.UseTextAlignment = false;
            this.especialidad.Text = "\r\n";
            this.especialidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // Registro
            // 
            this.Registro.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(598.3389F, 106.8749F);
            this.Registro.Name = "Registro";
            this.Registro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Registro.SizeF = new System.Drawing.SizeF(108.3333F, 18.83334F);
            this.Registro.StylePriority.UseFont = false;
            this.Registro.StylePriority.UseTextAlignment = false;
            this.Registro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // cedula
            // 
            this.cedula.Font = new System.Drawing.Font("Arial", 8.3F);
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(494.7972F, 106.8749F);
            this.cedula.Name = "cedula";
            this.cedula.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedula.SizeF = new System.Drawing.SizeF(103.5417F, 18.83334F);
            this.cedula.StylePriority.UseFont = false;
            this.cedula.StylePriority.UseTextAlignment = false;
            this.cedula.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // Especialista
            // 
            this.Especialista.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(457.2972F, 86.20825F);
            this.Especialista.Multiline = true;
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "\r\n";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2,
            this.xrLabel6,
            this.xrPageInfo1});
            this.PageHeader.HeightF = 15.78487F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180.396F, 9.534878F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Impreso con www.proveedor.example";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(723.2258F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(24.27991F, 9.534878F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Pág.";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.PageFooter.HeightF = 9.534878F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(529.3124F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(287.6876F, 9.534878F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.proveedor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReporteDiseño2
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportFooter,
            this.PageHeader,
            this.PageFooter});
            this.Margins = new System.Drawing.Printing.Margins(17, 16, 2, 39);
            this.PageHeight = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
