/*
 * Builds a printable clinical-history report for the record whose `histoid` comes from the current
 * web request's query string. The report-level BeforePrint handler checks that id, loads the
 * patient row and the professional row through TNSBD queries, and fills the header labels, the
 * rich-text body and the signature footer. It also stores the professional id in a field, which
 * the signature picture's handler later uses to find the signature file. The header, footer and
 * signature images are loaded through CargarImagen, which records each one so Dispose can release
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing.Printing;

using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;
using System.Web;

namespace SelveTo.Historia.Reporte
{
    /// <summary>
    /// An XtraReport whose bands are built in InitializeComponent and whose contents are set at
    /// print time by BeforePrint handlers, not through the bound data source.
    /// </summary>
    public class ReporteCorreo : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Professional id handed from Reporte_BeforePrint to ImFirma_BeforePrint; it stays empty
        /// when the request has no usable histoid.
        /// </summary>
        String vGProfId = "";
        /// <summary>
        /// Every image assigned by CargarImagen is kept here until Dispose, which disposes each one
        /// and then clears the list.
        /// </summary>
        private List<System.Drawing.Image> imagenesCargadas = new List<System.Drawing.Image>();
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        
        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel Especialista;
        private DevExpress.XtraReports.UI.XRLabel Registro;
        private DevExpress.XtraReports.UI.XRLabel cedula;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
        private DevExpress.XtraReports.UI.XRLabel especialidad;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xnombre;
        private DevExpress.XtraReports.UI.XRLabel xentidad1;
        private DevExpress.XtraReports.UI.XRLabel xtelefono1;
        private DevExpress.XtraReports.UI.XRLabel xdireccion1;
        private DevExpress.XtraReports.UI.XRLabel xnumero1;
        private DevExpress.XtraReports.UI.XRLabel xtipo1;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xfechanac1;
        private DevExpress.XtraReports.UI.XRLabel xgenero1;
        private DevExpress.XtraReports.UI.XRLabel xnhc1;
        private DevExpress.XtraReports.UI.XRLabel xnombre1;
        private DevExpress.XtraReports.UI.XRLabel xtipoafilia1;
        private DevExpress.XtraReports.UI.XRLabel xtipoafilia;
        private DevExpress.XtraReports.UI.XRLabel xentidad;
        private DevExpress.XtraReports.UI.XRLabel xtelefono;
        private DevExpress.XtraReports.UI.XRLabel xdireccion;
        private DevExpress.XtraReports.UI.XRLabel xnumero;
        private DevExpress.XtraReports.UI.XRLabel xtipo;
        private DevExpress.XtraReports.UI.XRLabel xedad;
        private DevExpress.XtraReports.UI.XRLabel xfechanac;
        private DevExpress.XtraReports.UI.XRLabel xgenero;
        private DevExpress.XtraReports.UI.XRLabel xnhc;
        private DevExpress.XtraReports.UI.XRLabel xtipousua;
        private DevExpress.XtraReports.UI.XRLabel xtipousua1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        private DevExpress.XtraReports.UI.XRLabel ocupacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel estcivil;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel parentesco;
        private DevExpress.XtraReports.UI.XRLabel telacompanante;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel acompanante;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrescolaridad;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;

        public ReporteCorreo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the image from Global_asax.CopiaImagen and records it before returning it, so
        /// images assigned to picture boxes are disposed together with the report.
        /// </summary>
        private System.Drawing.Image CargarImagen(String ruta)
        {
            System.Drawing.Image copia = Global_asax.CopiaImagen(ruta);
            imagenesCargadas.Add(copia);
            return copia;
        }
        /// <summary>
        /// Replaces the header picture with Encabezado.png only when that file exists under the
        /// mapped application path; otherwise the box is left as the designer set it.
        /// </summary>
        private void xrPictureBox2_BeforePrint(object sender, PrintEventArgs e)
        {
            String rutaFoto = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Encabezado.png")))
            {
                rutaFoto = HttpContext.Current.Server.MapPath("~/Images/Reportes/Encabezado.png");
            }

            if (rutaFoto != "")
            {
                xrPictureBox2.Image = CargarImagen(rutaFoto);
            }

        }

        /// <summary>
        /// Depends on the vGProfId field set by Reporte_BeforePrint. The stored rutafirma value is
        /// tried first as a path that exists as given, then as a virtual path mapped through the
        /// server.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            String rutaFirma = "";

            try
            {
                if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {

                    rutaFirma = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");

                }
                else
                {
                    // Runs only when the stored value does not exist as given. It is mapped with
                    // Server.MapPath and checked again before use.
                    if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                    {
                        rutaFirma = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                    }
                }

                if (rutaFirma != "")
                {
                    ImFirma.Image = CargarImagen(rutaFirma);
                }

            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the header picture, but uses Pie_pagina.png for the page footer.
        /// </summary>
        private void xrPictureBox1_BeforePrint(object sender, PrintEventArgs e)
        {
            String rutaFoto = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png")))
            {
                rutaFoto = HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png");
            }

            if (rutaFoto != "")
            {
                xrPictureBox1.Image = CargarImagen(rutaFoto);
            }
        }

        /// <summary>
        /// Reads histoid from the query string, fills the patient fields, then the professional
        /// fields. It returns before any query when the parameter is absent or not numeric, so
        /// labels keep their design-time text.
        /// </summary>
        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {

            DataTable Data = new DataTable();
            String vGProfId = "", histoid = "";

            if (HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                histoid = HttpContext.Current.Request.QueryString["histoid"].ToString();
                long histoidNum;
                // Only values that parse as a long are used, for example "1024"; a value such as
                // "12a" fails here and stops the handler.
                if (!long.TryParse(histoid, out histoidNum))
                {
                    return;
                }
                vGProfId = TNSBD.ZALTEMEX_Lockup(histoid, "histoclinica", "historiaid", "profid");
                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(histoid);
            }
            else
            {
                return;
            }
            Titulo.Text = Globales.vtituloReporte;
            // The iif chain maps estadocivil codes 0 to 4 to text, so 2 becomes 'Union Libre', and
            // any other code becomes an empty string. The contract is left-joined, so a history
            // without one still returns a row.
            Data = TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, U.ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO, H.ESCOLARIDAD from histoclinica H INNER JOIN USUAHOSP U ON (H.USUAHOSID= U.USUAHOSID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) where historiaid=" + histoid);
            foreach (DataRow Row in Data.Rows)
            {
                // Each pass over the columns writes the same labels from the same row. If the
                // query returns several rows, the last row's values are the ones that remain.
                foreach (DataColumn col in Data.Columns)
                {
                    
                    xnombre1.Text = Row["nombre"].ToString();
                    xnhc1.Text = Row["CONSECUTIVO"].ToString(); //REFERENCIA
                    xgenero1.Text = Row["SEXO"].ToString();
                    xfechanac1.Text = Row["FECHANAC"].ToString();
                    xedad1.Text = Row["EDAD"].ToString();
                    xtipo1.Text = Row["TIPODOC"].ToString();
                    xnumero1.Text = Row["CEDULA"].ToString();
                    xdireccion1.Text = Row["DIRECCION"].ToString();
                    xtelefono1.Text = Row["TELEFONO"].ToString();
                    xentidad1.Text = Row["NOMENT"].ToString();
                    xtipoafilia1.Text = Row["TIPOAFILIA"].ToString();
                    xtipousua1.Text = Row["TIPOUSUA"].ToString();
                  
                    acompanante.Text = Row["RESPONSABLE"].ToString();
                    telacompanante.Text = Row["TELRESPONSABLE"].ToString();
                    parentesco.Text = Row["PARENTESCO"].ToString();
                    estcivil.Text = Row["estadocivil"].ToString();
                    ocupacion.Text = Row["ocupadesc"].ToString();
                    xrescolaridad.Text = Row["ESCOLARIDAD"].ToString();
                    
                }
            }

            // Copies the local id into the field so the signature handler, which runs later, can
            // look up the file for the same professional.
            this.vGProfId = vGProfId;
            // An empty professional id is replaced with 0 so the statement stays well formed. For
            // example, vGProfId "" produces "...p.profid=0".
            String SQL = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + (String.IsNullOrEmpty(vGProfId) ? "0" : vGProfId);
            Data.Clear();
            Data = TNSBD.ZALTEMEX_QTConsulta(SQL);
            foreach (DataRow Row in Data.Rows)
            {
                foreach (DataColumn col in Data.Columns)
                {
                    Especialista.Text = Row["nombres"].ToString();
                    // Prefixes the stored values as printed, so cedula 123 prints as "CC. 123" and
                    // regprof 45 as "REG. 45".
                    cedula.Text = "CC. " + Row["cedula"].ToString();
                    Registro.Text = "REG. " + Row["regprof"].ToString();
                    ImFirma.ImageUrl = Row["rutafirma"].ToString();
                    especialidad.Text = Row["descripcion"].ToString();
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteCorreo));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.parentesco = new DevExpress.XtraReports.UI.XRLabel();
            this.telacompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.acompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrescolaridad = new DevExpress.XtraReports.UI.XRLabel();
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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.RichEncabezado});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 19F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // RichEncabezado
            // 
            this.RichEncabezado.Font = new System.Drawing.Font("Arial", 12F);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(791.9999F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 7F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1});
            this.PageFooter.HeightF = 56F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageUrl = "~/Images/Reportes/Pie_pagina.png";
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(792F, 56.45835F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox1_BeforePrint);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.especialidad,
            this.ImFirma,
            this.Registro,
            this.cedula,
            this.Especialista});
            this.ReportFooter.HeightF = 145.625F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // especialidad
            // 
            this.especialidad.Font = new System.Drawing.Font("Arial", 8.3F);
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(399.8751F, 120.9999F);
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
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(467.7083F, 0F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(270.2085F, 81.49992F);
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // Registro
            // 
            this.Registro.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(588.7501F, 101.3333F);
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
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(485.2083F, 102.1666F);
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
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(447.7083F, 81.49991F);
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(289.9999F, 18.83337F);
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "Especialista";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox2,
            this.xrPanel2,
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 344.9167F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.ImageUrl = "~/Images/Reportes/Encabezado.png";
            this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 10.00001F);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.SizeF = new System.Drawing.SizeF(784.1666F, 125F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox2_BeforePrint);
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.parentesco,
            this.telacompanante,
            this.xrLabel8,
            this.acompanante,
            this.xrLabel12});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 306.5F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(787.6042F, 26.62506F);
            this.xrPanel2.StylePriority.UseBorders = false;
            this.xrPanel2.Tag = "PACIENTE";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(549.8386F, 5.000007F);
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
            this.parentesco.Font = new System.Drawing.Font("Arial Narrow", 12F);
            this.parentesco.LocationFloat = new DevExpress.Utils.PointFloat(636.0574F, 5.000007F);
            this.parentesco.Name = "parentesco";
            this.parentesco.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.parentesco.SizeF = new System.Drawing.SizeF(112.7083F, 16.75F);
            this.parentesco.StylePriority.UseBorders = false;
            this.parentesco.StylePriority.UseFont = false;
            this.parentesco.Text = "\r\n";
            // 
            // telacompanante
            // 
            this.telacompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.telacompanante.CanGrow = false;
            this.telacompanante.Font = new System.Drawing.Font("Arial Narrow", 12F);
            this.telacompanante.LocationFloat = new DevExpress.Utils.PointFloat(434.0626F, 5.000007F);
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
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(370.8438F, 5.000007F);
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
            this.acompanante.Font = new System.Drawing.Font("Arial Narrow", 12F);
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
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(85.89589F, 135F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(619.4583F, 21F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrescolaridad,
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
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 161.9583F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(787.6042F, 139.1251F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(3.437567F, 116.7708F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(109.4583F, 16.74998F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "Escolaridad";
            // 
            // xrescolaridad
            // 
            this.xrescolaridad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrescolaridad.CanGrow = false;
            this.xrescolaridad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrescolaridad.LocationFloat = new DevExpress.Utils.PointFloat(122.896F, 116.7708F);
            this.xrescolaridad.Name = "xrescolaridad";
            this.xrescolaridad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrescolaridad.SizeF = new System.Drawing.SizeF(219.4583F, 16.75F);
            this.xrescolaridad.StylePriority.UseBorders = false;
            this.xrescolaridad.StylePriority.UseFont = false;
            this.xrescolaridad.Text = "\r\n";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(456.3021F, 97.31253F);
            this.ocupacion.Name = "ocupacion";
            this.ocupacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ocupacion.SizeF = new System.Drawing.SizeF(321.3021F, 16.75F);
            this.ocupacion.StylePriority.UseBorders = false;
            this.ocupacion.StylePriority.UseFont = false;
            this.ocupacion.Text = "\r\n";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(346.8438F, 97.31252F);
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
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 98.02083F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(219.4583F, 16.75F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 98.02083F);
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
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 5.020798F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(385.5833F, 16.75F);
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
            this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 5.020866F);
            this.xnhc1.Name = "xnhc1";
            this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc1.SizeF = new System.Drawing.SizeF(122.1458F, 16.74999F);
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
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(161.3542F, 23.77087F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(150F, 16.75F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nacimiento";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(311.3542F, 23.77087F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(144.5834F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(318.3542F, 41.52084F);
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
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(380.8125F, 41.52084F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(103.7918F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.Text = "\r\n";
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(560.5209F, 59.27088F);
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
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(622.9792F, 59.27082F);
            this.xtelefono1.Multiline = true;
            this.xtelefono1.Name = "xtelefono1";
            this.xtelefono1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono1.SizeF = new System.Drawing.SizeF(148.9583F, 16.74999F);
            this.xtelefono1.StylePriority.UseBorders = false;
            this.xtelefono1.StylePriority.UseFont = false;
            this.xtelefono1.Text = "\r\n";
            // 
            // xtipousua1
            // 
            this.xtipousua1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(679.8959F, 79.02084F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(102.9583F, 16.74999F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(559.5209F, 79.27084F);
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
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(464.1876F, 79.27084F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(92.75003F, 16.75F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 60.52083F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(412.625F, 16.75002F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(343.3542F, 79.27084F);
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
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 79.27083F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(219.4583F, 16.74997F);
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
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 23.7708F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(32.99999F, 16.75F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            // 
            // xtipo1
            // 
            this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(122.8959F, 41.52084F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(61.45834F, 16.75F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            this.xtipo1.Text = "\r\n";
            // 
            // xtipo
            // 
            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(3.437559F, 41.52083F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(119.4583F, 16.75F);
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
            // ReporteCorreo
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.DataSource = this.bindingSource1;
            this.Margins = new System.Drawing.Printing.Margins(29, 29, 7, 12);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Disposes the designer container and the base report first. Only on a disposing call does
        /// it also dispose every image recorded by CargarImagen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                foreach (System.Drawing.Image img in imagenesCargadas)
                {
                    img.Dispose();
                }
                // Emptying the list means a second Dispose call finds nothing left to dispose
                // again.
                imagenesCargadas.Clear();
            }
        }
    }
}
