/*
 * Builds a printable clinical-history report with DevExpress XtraReports for the history id passed
 * in the web request's "histoid" query-string value. Reporte_BeforePrint does the data work. It
 * loads the rich-text body from Global_asax.ZALTEMEX_ImprimirFormato, fills the patient and
 * companion labels from a histoclinica/USUAHOSP query, then fills the professional's signature
 * block. Configuration flags can then hide that block, centre it, or swap its rows. The
 * per-control BeforePrint handlers load logo, footer and signature images from disk through
 * Global_asax.CopiaImagen. ImFirma_BeforePrint relies on vGProfId, which Reporte_BeforePrint sets
 * earlier. PageHeader_BeforePrint uses a page counter to swap which logo control is visible.
 */
namespace SelveTo.ZValidacion
{
    using ClassLibraryZALTEMEX;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Web;

    /// <summary>
    /// Summary description for ReporteDiseño4.
    /// </summary>
    public class ReporteDiseño4 : XtraReport
    {
        #region Declaraciones
        /// <summary>
        /// Static, so every instance shares one value, and each constructor call resets it to 1.
        /// </summary>
        public static int pagina;    

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRRichText RichEncabezado;                  
        private PageFooterBand PageFooter;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfo1;
        private ReportFooterBand ReportFooter;
        private XRLabel Registro;
        private XRLabel cedula;
        private XRPictureBox ImFirma;
        private XRLabel especialidad;
        private PageHeaderBand PageHeader;
        internal XRLabel Especialista;
        private XRPictureBox LogoEmpresa;
        private ReportHeaderBand ReportHeader;
        private XRPanel xrPanel1;
        private XRLabel Email;
        private XRLabel xrLabel9;
        private XRLabel ciudad;
        private XRLabel xrLabel6;
        private XRLabel xrescolaridad;
        private XRLabel xrLabel4;
        private XRLabel ocupacion;
        private XRLabel xrLabel5;
        private XRLabel estcivil;
        private XRLabel xrLabel2;
        private XRLabel xnombre1;
        private XRLabel xnhc;
        private XRLabel xnhc1;
        private XRLabel xedad1;
        private XRLabel xedad;
        private XRLabel xfechanac;
        private XRLabel xfechanac1;
        private XRLabel xnumero;
        private XRLabel xnumero1;
        private XRLabel xtelefono;
        private XRLabel xtelefono1;
        private XRLabel xtipousua1;
        private XRLabel xtipousua;
        private XRLabel xtipoafilia1;
        private XRLabel xdireccion1;
        private XRLabel xtipoafilia;
        private XRLabel xentidad;
        private XRLabel xentidad1;
        private XRLabel xdireccion;
        private XRLabel xgenero1;
        private XRLabel xtipo1;
        private XRLabel xtipo;
        private XRLabel xgenero;
        private XRLabel xnombre;
        private XRLabel Titulo;
        private XRPanel xrPanel2;
        private XRLabel xrLabel7;
        private XRLabel EmailAcomp;
        private XRLabel xrLabel3;
        private XRLabel parentesco;
        private XRLabel telacompanante;
        private XRLabel xrLabel8;
        private XRLabel acompanante;
        private XRLabel xrLabel12;
        private XRPictureBox LogoEmpresa1;
        private XRPictureBox xrPictureBox1;
        /// <summary>
        /// Professional id found in Reporte_BeforePrint, reused by ImFirma_BeforePrint to look up
        /// the signature path. It stays empty if no histoid was supplied.
        /// </summary>
        private string vGProfId = "";
        /// <summary>
        /// Counts page-header prints starting at 1. It is per instance, unlike pagina.
        /// </summary>
        private int vPaginaActual = 1;

        #endregion
        #region Metodos

        public ReporteDiseño4()
        {
            pagina = 1;
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            string vlprofid = "";
            string vlhistoid = "";
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";

            // Without histoid, vlhistoid and vlprofid stay empty, both queries below are skipped,
            // and the labels keep their designer text.
            if (HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                vlhistoid = HttpContext.Current.Request.QueryString["histoid"].ToString();
                long vlhistoNum;
                // Only a value that parses as a long is kept; for example "12a" becomes "", which
                // makes the history query below fall back to an empty table.
                if (!long.TryParse(vlhistoid, out vlhistoNum))
                {
                    vlhistoid = "";
                }
                // Reads the professional id stored on this history row; it drives the second query
                // and the signature image.
                vlprofid = TNSBD.ZALTEMEX_Lockup(vlhistoid, "histoclinica", "historiaid", "profid");

                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vlhistoid);
            }
            Titulo.Text = Globales.vtituloReporte;

            // The id is appended directly to the SQL, so only the long-checked value above reaches
            // it. The nested iif turns estadocivil codes 0 to 4 into text, and any other code
            // yields an empty string.
            var txtQuery = "SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, U.ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.ESCOLARIDAD , U.email, U.emailacomp from histoclinica H INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid="+vlhistoid;
            // An empty id yields an empty DataTable, so the loops below assign nothing.
            var data = vlhistoid != "" ? TNSBD.ZALTEMEX_QTConsulta(txtQuery) : new System.Data.DataTable();
            foreach (System.Data.DataRow iRow in data.Rows)
            {
                // The inner loop repeats the same assignments once per column, so the outcome
                // equals one pass per row; with several rows the last row's values remain.
                foreach (System.Data.DataColumn iCol in data.Columns)
                {
                    this.xnombre1.Text = iRow["nombre"].ToString();
                    xnhc1.Text = iRow["CONSECUTIVO"].ToString();
                    xgenero1.Text = iRow["SEXO"].ToString();
                    xfechanac1.Text = iRow["FECHANAC"].ToString();
                    xedad1.Text = iRow["EDAD"].ToString();
                    xtipo1.Text = iRow["TIPODOC"].ToString();
                    xnumero1.Text = iRow["CEDULA"].ToString();
                    xdireccion1.Text = iRow["DIRECCION"].ToString();
                    xtelefono1.Text = iRow["TELEFONO"].ToString();
                    xentidad1.Text = iRow["NOMENT"].ToString();
                    xtipoafilia1.Text = iRow["TIPOAFILIA"].ToString();
                    xtipousua1.Text = iRow["TIPOUSUA"].ToString();
                    this.acompanante.Text = iRow["RESPONSABLE"].ToString();
                    telacompanante.Text = iRow["TELRESPONSABLE"].ToString();
                    parentesco.Text = iRow["PARENTESCO"].ToString();
                    estcivil.Text = iRow["estadocivil"].ToString();
                    ocupacion.Text = iRow["ocupadesc"].ToString();
                    xrescolaridad.Text = iRow["ESCOLARIDAD"].ToString();
                    ciudad.Text = iRow["CIUDAD"].ToString();
                    Email.Text = iRow["EMAIL"].ToString();
                    EmailAcomp.Text = iRow["EMAILACOMP"].ToString();
                }
            }


            // Saved for ImFirma_BeforePrint, which runs later when the signature picture is
            // printed.
            vGProfId = vlprofid;
            txtQuery = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + vlprofid;
            // Clear drops the history rows; if vlprofid is empty the cleared table is kept, so the
            // loop below does nothing.
            data.Clear();
            data = !string.IsNullOrEmpty(vlprofid) ? TNSBD.ZALTEMEX_QTConsulta(txtQuery) : data;
            foreach (System.Data.DataRow iRow in data.Rows)
            {
                foreach (System.Data.DataColumn iCol in data.Columns)
                {
                    Especialista.Text = iRow["nombres"].ToString();
                    cedula.Text = "CC. " + iRow["cedula"].ToString();
                    Registro.Text = "REG. " + iRow["regprof"].ToString();
                    // Sets the URL from rutafirma; ImFirma_BeforePrint separately tries to load
                    // the same path as an image file.
                    ImFirma.ImageUrl = iRow["rutafirma"].ToString();
                    especialidad.Text = iRow["descripcion"].ToString();

                }
            }

            // With PSNOIMPFIRMAPROF = "S" the whole signature block is hidden and the method
            // returns, so neither the centring nor the row swap below runs.
            if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S")
            {
                Especialista.Visible = false;
                cedula.Visible = false;
                Registro.Visible = false;
                ImFirma.Visible = false;
                especialidad.Visible = false;
                return;
            }
            else
            {
                // Centres each signature control on xt = PageWidth / 2 - 10. For example, if
                // PageWidth were 850, xt = 415 and Especialista (width 290) moves to x = 415 - 145
                // = 270. cedula and Registro are centred as one pair: half of 103.5417 + 108.3333
                // is 105.9375, so cedula goes to 309.0625 and Registro sits 1 unit after cedula's
                // right edge. Only X changes; every Y stays as designed.
                if (TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
                {
                    float xt = PageWidth / 2 - 10;
                    float nwt = 0;
                    float xx = 0;
                    xx = Especialista.LocationF.X;
                    nwt = Especialista.WidthF / 2;
                    nwt = xt - nwt;
                    Especialista.LocationFloat = new DevExpress.Utils.PointFloat(nwt, Especialista.LocationF.Y);


                    xx = cedula.LocationF.X;
                    nwt = (cedula.WidthF + Registro.WidthF) / 2;
                    nwt = xt - nwt;
                    cedula.LocationFloat = new DevExpress.Utils.PointFloat(nwt, cedula.LocationF.Y);
                    Registro.LocationFloat = new DevExpress.Utils.PointFloat(nwt + cedula.WidthF + 1, Registro.LocationF.Y);

                    xx = ImFirma.LocationF.X;
                    nwt = ImFirma.WidthF / 2;
                    nwt = xt - nwt;
                    ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(nwt, ImFirma.LocationF.Y);

                    xx = especialidad.LocationF.X;
                    nwt = especialidad.WidthF / 2;
                    nwt = xt - nwt;
                    especialidad.LocationFloat = new DevExpress.Utils.PointFloat(nwt, especialidad.LocationF.Y);
                }
            }

            // Swaps rows: cedula and Registro move to especialidad's Y, and especialidad takes
            // cedula's old Y. With the designer values (108 and 89.17) the specialty line ends up
            // above the id and registration line. Registro is assumed to share cedula's row, since
            // only cedula's Y is saved. The swap runs after any centring and keeps the X values
            // that centring set.
            if (TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
            {
                float kr = 0;
                float ks = 0;
                kr = especialidad.LocationF.Y;
                ks = cedula.LocationF.Y;
                cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, kr);
                Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, kr);
                especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, ks);
            }
        }

        private void Reporte_AfterPrint(object sender, EventArgs e)
        {

        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            string imgPata = "";
            // The logo is loaded only when the file exists and no image is set yet, so later
            // page-header prints reuse the image loaded the first time.
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                imgPata = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }
            if (imgPata != "" && LogoEmpresa.Image == null)
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(imgPata);
            }
        }

        /// <summary>
        /// On the first print the counter is 1 and visibility is left as designed. From the second
        /// print on, the report-header logo is hidden and the page-header logo, hidden in the
        /// designer, is shown.
        /// </summary>
        private void PageHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            if (vPaginaActual > 1)
            {
                LogoEmpresa1.Visible = false;
                LogoEmpresa.Visible = true;
            }
            vPaginaActual = vPaginaActual + 1;
        }

        /// <summary>
        /// Unlike LogoEmpresa, this reloads the file on every print because there is no null check.
        /// </summary>
        private void LogoEmpresa1_BeforePrint(object sender, PrintEventArgs e)
        {
            string imgPata = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                imgPata = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }
            if (imgPata != "")
            {
                LogoEmpresa1.Image = Global_asax.CopiaImagen(imgPata);
            }
        }

        /// <summary>
        /// Loads the footer picture once, only if the file exists; otherwise the designer's
        /// ImageUrl is left as is.
        /// </summary>
        private void xrPictureBox1_BeforePrint(object sender, PrintEventArgs e)
        {
            string imgPata = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png")))
            {
                imgPata = HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png");
            }
            if (imgPata != "" && xrPictureBox1.Image == null)
            {
                xrPictureBox1.Image = Global_asax.CopiaImagen(imgPata);
            }
        }

        /// <summary>
        /// Tries rutafirma first as a physical path, then as a virtual path through MapPath. Any
        /// exception is swallowed, so the report still prints and ImFirma keeps whatever was set
        /// before.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            string imgPata = "";
            try
            {
                if (File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    imgPata = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else
                {
                    if (File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                    {
                        imgPata = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                    }
                }

                if (imgPata != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(imgPata);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose, then the base report releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteDiseño4));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.Email = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.ciudad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrescolaridad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.ocupacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.estcivil = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.EmailAcomp = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.parentesco = new DevExpress.XtraReports.UI.XRLabel();
            this.telacompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.acompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoEmpresa1 = new DevExpress.XtraReports.UI.XRPictureBox();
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
            this.RichEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(801.0001F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 21.79166F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 15.89283F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 82.83335F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageUrl = "~/Images/Reportes/Pie_pagina.png";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(4F, 2.5F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(791.9999F, 60.2626F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox1_BeforePrint);
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 62.9584F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 13F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(538.8544F, 62.76258F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.reportes-salud.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.especialidad,
            this.ImFirma,
            this.Registro,
            this.cedula,
            this.Especialista});
            this.ReportFooter.HeightF = 130.1249F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // especialidad
            // 
            this.especialidad.Font = new System.Drawing.Font("Arial", 8.3F);
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(407.8751F, 107.9999F);
            this.especialidad.Multiline = true;
            this.especialidad.Name = "especialidad";
            this.especialidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidad.SizeF = new System.Drawing.SizeF(385.8333F, 18.83337F);
            this.especialidad.StylePriority.UseFont = false;
            this.especialidad.StylePriority.UseTextAlignment = false;
            this.especialidad.Text = "Especialista";
            this.especialidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ImFirma
            // 
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(468.7083F, 3.999996F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(270.2085F, 64.49991F);
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // Registro
            // 
            this.Registro.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(596.75F, 89.1666F);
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
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(493.2083F, 89.1666F);
            this.cedula.Name = "cedula";
            this.cedula.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedula.SizeF = new System.Drawing.SizeF(103.5417F, 18.83334F);
            this.cedula.StylePriority.UseFont = false;
            this.cedula.StylePriority.UseTextAlignment = false;
            this.cedula.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // Especialista
            // 
            this.Especialista.BackColor = System.Drawing.Color.Transparent;
            this.Especialista.BorderColor = System.Drawing.Color.Black;
            this.Especialista.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(455.7083F, 68.49991F);
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseBackColor = false;
            this.Especialista.StylePriority.UseBorderColor = false;
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "Especialista";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LogoEmpresa});
            this.PageHeader.HeightF = 131.1667F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PageHeader_BeforePrint);
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 4.000007F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(793.7084F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.Visible = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1,
            this.Titulo,
            this.xrPanel2,
            this.LogoEmpresa1});
            this.ReportHeader.HeightF = 340.7014F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Email,
            this.xrLabel9,
            this.ciudad,
            this.xrLabel6,
            this.xrescolaridad,
            this.xrLabel4,
            this.ocupacion,
            this.xrLabel5,
            this.estcivil,
            this.xrLabel2,
            this.xnombre1,
            this.xnhc,
            this.xnhc1,
            this.xedad1,
            this.xedad,
            this.xfechanac,
            this.xfechanac1,
            this.xnumero,
            this.xnumero1,
            this.xtelefono,
            this.xtelefono1,
            this.xtipousua1,
            this.xtipousua,
            this.xtipoafilia1,
            this.xdireccion1,
            this.xtipoafilia,
            this.xentidad,
            this.xentidad1,
            this.xdireccion,
            this.xgenero1,
            this.xtipo1,
            this.xtipo,
            this.xgenero,
            this.xnombre});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 126.0625F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(801.0001F, 159.0833F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // Email
            // 
            this.Email.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Email.CanGrow = false;
            this.Email.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Email.LocationFloat = new DevExpress.Utils.PointFloat(126.3021F, 135.7917F);
            this.Email.Name = "Email";
            this.Email.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Email.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.Email.StylePriority.UseBorders = false;
            this.Email.StylePriority.UseFont = false;
            this.Email.Text = "\r\n";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(4.843768F, 135.7917F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(109.4583F, 16.74998F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "Email";
            // 
            // ciudad
            // 
            this.ciudad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ciudad.CanGrow = false;
            this.ciudad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ciudad.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 115.7917F);
            this.ciudad.Name = "ciudad";
            this.ciudad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ciudad.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.ciudad.StylePriority.UseBorders = false;
            this.ciudad.StylePriority.UseFont = false;
            this.ciudad.Text = "\r\n";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(3.437566F, 115.7917F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(109.4583F, 16.74998F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "Ciudad";
            // 
            // xrescolaridad
            // 
            this.xrescolaridad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrescolaridad.CanGrow = false;
            this.xrescolaridad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrescolaridad.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 115.7917F);
            this.xrescolaridad.Name = "xrescolaridad";
            this.xrescolaridad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrescolaridad.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xrescolaridad.StylePriority.UseBorders = false;
            this.xrescolaridad.StylePriority.UseFont = false;
            this.xrescolaridad.Text = "\r\n";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 115.7917F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "Escolaridad";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 97.31253F);
            this.ocupacion.Name = "ocupacion";
            this.ocupacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ocupacion.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.ocupacion.StylePriority.UseBorders = false;
            this.ocupacion.StylePriority.UseFont = false;
            this.ocupacion.Text = "\r\n";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(3.437545F, 97.31255F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Ocupación";
            // 
            // estcivil
            // 
            this.estcivil.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.estcivil.CanGrow = false;
            this.estcivil.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 60.52085F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 60.52084F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Estado Civil\r\n";
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 5.020863F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 5.020802F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(130F, 16.75F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.Text = "Historia Clínica No.";
            // 
            // xnhc1
            // 
            this.xnhc1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 5.020863F);
            this.xnhc1.Name = "xnhc1";
            this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc1.SizeF = new System.Drawing.SizeF(144.1876F, 16.74999F);
            this.xnhc1.StylePriority.UseBorders = false;
            this.xnhc1.StylePriority.UseFont = false;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(649.8541F, 23.77087F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.Text = "\r\n";
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 23.7708F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.Text = "Edad (Años)";
            // 
            // xfechanac
            // 
            this.xfechanac.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(258.243F, 23.7708F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(129.1666F, 16.75F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nacimiento";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(394.7187F, 23.7708F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(88.51398F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(258.243F, 41.52084F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(61.45834F, 16.75F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.Text = "Número";
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(394.7187F, 41.52083F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(88.51401F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 41.52084F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(62.45831F, 16.75F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.Text = "Teléfono";
            // 
            // xtelefono1
            // 
            this.xtelefono1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 41.52083F);
            this.xtelefono1.Multiline = true;
            this.xtelefono1.Name = "xtelefono1";
            this.xtelefono1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono1.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xtelefono1.StylePriority.UseBorders = false;
            this.xtelefono1.StylePriority.UseFont = false;
            this.xtelefono1.Text = "\r\n";
            // 
            // xtipousua1
            // 
            this.xtipousua1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(649.8541F, 79.27084F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(143.8542F, 16.74998F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 79.27084F);
            this.xtipousua.Name = "xtipousua";
            this.xtipousua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua.SizeF = new System.Drawing.SizeF(120.375F, 16.75F);
            this.xtipousua.StylePriority.UseBorders = false;
            this.xtipousua.StylePriority.UseFont = false;
            this.xtipousua.Text = "Tipo de Usuario";
            // 
            // xtipoafilia1
            // 
            this.xtipoafilia1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 97.31253F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 60.52082F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 97.31254F);
            this.xtipoafilia.Name = "xtipoafilia";
            this.xtipoafilia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia.SizeF = new System.Drawing.SizeF(120.8333F, 16.75F);
            this.xtipoafilia.StylePriority.UseBorders = false;
            this.xtipoafilia.StylePriority.UseFont = false;
            this.xtipoafilia.Text = "Tipo de Afiliado";
            // 
            // xentidad
            // 
            this.xentidad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 79.27083F);
            this.xentidad.Name = "xentidad";
            this.xentidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad.SizeF = new System.Drawing.SizeF(82.45835F, 16.74999F);
            this.xentidad.StylePriority.UseBorders = false;
            this.xentidad.StylePriority.UseFont = false;
            this.xentidad.Text = "Entidad";
            // 
            // xentidad1
            // 
            this.xentidad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad1.CanGrow = false;
            this.xentidad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 79.27084F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75001F);
            this.xentidad1.StylePriority.UseBorders = false;
            this.xentidad1.StylePriority.UseFont = false;
            this.xentidad1.Text = "\r\n";
            // 
            // xdireccion
            // 
            this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 60.52082F);
            this.xdireccion.Name = "xdireccion";
            this.xdireccion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion.SizeF = new System.Drawing.SizeF(82.45837F, 16.75002F);
            this.xdireccion.StylePriority.UseBorders = false;
            this.xdireccion.StylePriority.UseFont = false;
            this.xdireccion.Text = "Dirección";
            // 
            // xgenero1
            // 
            this.xgenero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 23.7708F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(32.29164F, 16.75F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            // 
            // xtipo1
            // 
            this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 41.52083F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(32.29163F, 16.75F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            // 
            // xtipo
            // 
            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(3.437561F, 41.52082F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(118F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.Text = "Tipo Identificación";
            // 
            // xgenero
            // 
            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 23.77086F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(82.45837F, 16.75F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.Text = "Género";
            // 
            // xnombre
            // 
            this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 5.020798F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre";
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(801.0001F, 5F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Titulo.Visible = false;
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel7,
            this.EmailAcomp,
            this.xrLabel3,
            this.parentesco,
            this.telacompanante,
            this.xrLabel8,
            this.acompanante,
            this.xrLabel12});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 290.6042F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(800.9999F, 47.74997F);
            this.xrPanel2.StylePriority.UseBorders = false;
            this.xrPanel2.Tag = "PACIENTE";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 25.25F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(109.4583F, 16.74998F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "Email";
            // 
            // EmailAcomp
            // 
            this.EmailAcomp.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.EmailAcomp.CanGrow = false;
            this.EmailAcomp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EmailAcomp.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 25.24997F);
            this.EmailAcomp.Name = "EmailAcomp";
            this.EmailAcomp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.EmailAcomp.SizeF = new System.Drawing.SizeF(256.8645F, 16.75F);
            this.EmailAcomp.StylePriority.UseBorders = false;
            this.EmailAcomp.StylePriority.UseFont = false;
            this.EmailAcomp.Text = "\r\n";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(563.3021F, 4.999987F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(86.21881F, 16.74998F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "Parentesco";
            // 
            // parentesco
            // 
            this.parentesco.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.parentesco.CanGrow = false;
            this.parentesco.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parentesco.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 4.999969F);
            this.parentesco.Name = "parentesco";
            this.parentesco.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.parentesco.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.parentesco.StylePriority.UseBorders = false;
            this.parentesco.StylePriority.UseFont = false;
            this.parentesco.Text = "\r\n";
            // 
            // telacompanante
            // 
            this.telacompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.telacompanante.CanGrow = false;
            this.telacompanante.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.telacompanante.LocationFloat = new DevExpress.Utils.PointFloat(442.0626F, 5.000007F);
            this.telacompanante.Name = "telacompanante";
            this.telacompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.telacompanante.SizeF = new System.Drawing.SizeF(112.7083F, 16.75F);
            this.telacompanante.StylePriority.UseBorders = false;
            this.telacompanante.StylePriority.UseFont = false;
            this.telacompanante.Text = "\r\n";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(378.8438F, 5.000007F);
            this.xrLabel8.Multiline = true;
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(63.21881F, 16.74998F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "Teléfono";
            // 
            // acompanante
            // 
            this.acompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.acompanante.CanGrow = false;
            this.acompanante.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acompanante.LocationFloat = new DevExpress.Utils.PointFloat(113.3021F, 5.000007F);
            this.acompanante.Name = "acompanante";
            this.acompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.acompanante.SizeF = new System.Drawing.SizeF(256.4583F, 16.75F);
            this.acompanante.StylePriority.UseBorders = false;
            this.acompanante.StylePriority.UseFont = false;
            this.acompanante.Text = "\r\n";
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(3.843768F, 5.000007F);
            this.xrLabel12.Multiline = true;
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(109.0521F, 16.74999F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "Acompañante";
            // 
            // LogoEmpresa1
            // 
            this.LogoEmpresa1.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa1.Name = "LogoEmpresa1";
            this.LogoEmpresa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa1.SizeF = new System.Drawing.SizeF(797.146F, 120F);
            this.LogoEmpresa1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa1.StylePriority.UsePadding = false;
            this.LogoEmpresa1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa1_BeforePrint);
            // 
            // ReporteDiseño4
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader,
            this.ReportHeader});
            this.Margins = new System.Drawing.Printing.Margins(26, 23, 22, 16);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            this.AfterPrint += new System.EventHandler(this.Reporte_AfterPrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion
    }
}
