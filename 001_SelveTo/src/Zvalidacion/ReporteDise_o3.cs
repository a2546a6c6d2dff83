/*
 * Builds and fills a printed clinical-record report for one record id taken from the request's
 * histoid query value. The report-level BeforePrint handler runs two queries, one for the record
 * with its patient and professional and one for the professional's specialty and signature data,
 * and copies their columns into the header and footer labels. Settings flags then hide the footer
 * signature block, center it, or swap its rows. The professional id found for the record is kept
 * in a field so that the signature picture's own BeforePrint handler can load the image file
 * later. The logo picture loads its file from disk in a separate handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Web.UI;

namespace SelveTo.ZValidacion
{
    /// <summary>
    /// Report class whose layout comes from InitializeComponent and whose data is filled in at
    /// print time by the BeforePrint handlers rather than by a bound data source.
    /// </summary>
    public class ReporteDiseño3 : DevExpress.XtraReports.UI.XtraReport
    {
        public ReporteDiseño3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Professional id for the current record, written by Reporte_BeforePrint and read by
        /// ImFirma_BeforePrint. It must be set before the footer prints, or the signature lookup
        /// runs with an empty id.
        /// </summary>
        private string vGProfId = "";

        /// <summary>
        /// Runs once before the report prints. It fills every header and footer control, so any
        /// control added to the layout must also be given its value here.
        /// </summary>
        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vrutafirma = "";
            string vgHistoriaID = "0";

            // Resets the logo URL on every print. xrPictureBox2_BeforePrint may then replace it
            // with an image loaded from disk.
            xrPictureBox2.ImageUrl = "~/Images/Reportes/LogoReporte.png";

            if (System.Web.HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                vgHistoriaID = System.Web.HttpContext.Current.Request.QueryString["histoid"].ToString();
                long vhistoriaNum;
                // A histoid that is not a whole number becomes "0", so only digits reach the SQL
                // text built below.
                if (!long.TryParse(vgHistoriaID, out vhistoriaNum))
                {
                    vgHistoriaID = "0";
                }
                // The value returned here is spliced into the footer query as p.profid and stored
                // in vGProfId, so it serves as the professional id despite the variable's name.
                vrutafirma = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vgHistoriaID, "histoclinica", "historiaid", "profid");

                // The formatted body for this record is set as HTML and replaces the RTF
                // placeholder loaded from resources in InitializeComponent.
                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vgHistoriaID);
            }

            // One title value gets a fixed replacement; every other value of
            // Globales.vtituloReporte is printed as it is.
            if (Globales.vtituloReporte == "SERVICIOS SOLICITADOS")
            {
                Titulo.Text = "ORDEN MÉDICA";
            }
            else
            {
                Titulo.Text = Globales.vtituloReporte;
            }

            // METODO PARA COLOCAR FIRMAS
            string vconsulta = "";
            // FECHA is built as day/month/year with only the month zero-padded. For example, day 5
            // of month 3 gives '5/03/' followed by the year. Civil-status codes 0 to 4 become
            // text, and any other code gives an empty string. Both joins are inner joins, so a
            // record without a matching professional or patient returns no row, and the labels
            // keep their design-time text.
            vconsulta = "SELECT H.CONSECUTIVO,H.USUAHOSID,EXTRACT(DAY FROM H.FECHA)||'/'|| "
            + "iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, "
            + "'0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)  FECHA,"
            + "H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,"
            + "H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, U.ocupadesc, "
            + "H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,"
            + "H.PARENTESCO,H.ESCOLARIDAD,P.NOMBRE||' '||P.APELLIDOS PROFESIONAL" + "  , U.email, H.responsable, H.telresponsable, H.parentesco, U.emailacomp "

            + "from histoclinica H INNER JOIN PROFESIONAL P ON(H.PROFID=P.PROFID) INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid=" + vgHistoriaID;

            DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(vconsulta);

            // If the query returns several rows, the last row's values are the ones left on the
            // labels.
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn c in dt.Columns)
                {
                    if (xnombre1 != null)
                    {
                        xnombre1.Text = dr["nombre"].ToString();
                    }
                    if (xnhc1 != null)
                    {
                        xnhc1.Text = dr["CONSECUTIVO"].ToString();
                    }
                    if (xgenero1 != null)
                    {
                        xgenero1.Text = dr["SEXO"].ToString();
                    }
                    if (xfechanac1 != null)
                    {
                        xfechanac1.Text = dr["FECHANAC"].ToString();
                    }
                    if (xedad1 != null)
                    {
                        xedad1.Text = dr["EDAD"].ToString();
                    }
                    if (xtipo1 != null)
                    {
                        xtipo1.Text = dr["TIPODOC"].ToString();
                    }
                    if (xnumero1 != null)
                    {
                        xnumero1.Text = dr["CEDULA"].ToString();
                    }
                    if (xdireccion1 != null)
                    {
                        xdireccion1.Text = dr["DIRECCION"].ToString();
                    }
                    if (xtelefono1 != null)
                    {
                        xtelefono1.Text = dr["TELEFONO"].ToString();
                    }
                    if (xentidad1 != null)
                    {
                        xentidad1.Text = dr["NOMENT"].ToString();
                    }
                    if (xtipoafilia1 != null)
                    {
                        xtipoafilia1.Text = dr["TIPOAFILIA"].ToString();
                    }
                    if (xtipousua1 != null)
                    {
                        xtipousua1.Text = dr["TIPOUSUA"].ToString();
                    }
                    if (fechaatencion != null)
                    {
                        fechaatencion.Text = dr["FECHA"].ToString();
                    }
                    if (profesional != null)
                    {
                        profesional.Text = dr["PROFESIONAL"].ToString();
                    }
                    if (sedeatencion != null)
                    {
                        sedeatencion.Text = dr["SEDEATENCION"].ToString();
                    }
                    if (estcivil != null)
                    {
                        estcivil.Text = dr["estadocivil"].ToString();
                    }
                    if (ocupacion != null)
                    {
                        ocupacion.Text = dr["ocupadesc"].ToString();
                    }
                    if (xrescolaridad != null)
                    {
                        xrescolaridad.Text = dr["ESCOLARIDAD"].ToString();
                    }
                    if (Email != null)
                    {
                        Email.Text = dr["EMAIL"].ToString();
                    }
                    if (acompanante != null)
                    {
                        acompanante.Text = dr["RESPONSABLE"].ToString();
                    }
                    if (telacompanante != null)
                    {
                        telacompanante.Text = dr["TELRESPONSABLE"].ToString();
                    }
                    if (parentesco != null)
                    {
                        parentesco.Text = dr["PARENTESCO"].ToString();
                    }
                    if (EmailAcomp != null)
                    {
                        EmailAcomp.Text = dr["EMAILACOMP"].ToString();
                    }
                }
            }

            // Stored for ImFirma_BeforePrint, which looks up the signature file path again from
            // this id.
            vGProfId = vrutafirma;

            // The professional and specialty tables are joined in the WHERE clause. A professional
            // without a matching specialty returns no row, and the footer labels then keep their
            // design-time text.
            string vconsulta1 = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,"
                + "p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid"
                + " and p.profid=" + (String.IsNullOrEmpty(vrutafirma) ? "0" : vrutafirma);

            dt.Clear();
            dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(vconsulta1);

            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn c in dt.Columns)
                {
                    if (Especialista != null)
                    {
                        Especialista.Text = dr["nombres"].ToString();
                    }
                    if (cedula != null)
                    {
                        // The ID and registration numbers get the prefixes "CC. " and "REG. ". The
                        // centering code below uses these two labels' combined width.
                        cedula.Text = "CC. " + dr["cedula"].ToString();
                    }
                    if (Registro != null)
                    {
                        Registro.Text = "REG. " + dr["regprof"].ToString();
                    }
                    if (ImFirma != null)
                    {
                        // Uses the stored signature path as an image URL first.
                        // ImFirma_BeforePrint may then overwrite this with an image loaded from a
                        // file.
                        ImFirma.ImageUrl = dr["rutafirma"].ToString();
                    }
                    if (especialidad != null)
                    {
                        especialidad.Text = dr["descripcion"].ToString();
                    }
                }
            }

            // EL VALOR DE LA VARIABLE PSNOIMPFIRMAPROF DEBE SER S PARA QUE NO SE VUELVA A IMPRIMIR LA FIRMA EN LA HISTORIA;
            // GENERALMENTE LA VARIABLE DEBE ESTAR VACIA EN EL SIHOS.

            if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S")
            {
                // Only visibility changes, and the queried values stay on the controls. This
                // branch also skips the centering and row-swap settings.
                Especialista.Visible = false;
                cedula.Visible = false;
                Registro.Visible = false;
                ImFirma.Visible = false;
                especialidad.Visible = false;
            }
            else
            {
                // Centering uses half the page width minus 10 as the target midpoint. With a Legal
                // page width of 850 the midpoint is 415, so Especialista (width 290) moves to X =
                // 415 − 145 = 270.
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
                {
                    float vTAMHOJA, vCENTRAR;
                    float vLOCre;

                    vTAMHOJA = PageWidth / 2 - 10;
                    vCENTRAR = 0;
                    vLOCre = 0;

                    // COLOCAR EN EL CENTRO LA FIRMA DEL PROFESIONAL
                    vLOCre = Especialista.LocationF.X;
                    vLOCre = Especialista.WidthF / 2;
                    vCENTRAR = vTAMHOJA - vLOCre;
                    Especialista.LocationFloat = new DevExpress.Utils.PointFloat(vCENTRAR, Especialista.LocationF.Y);

                    // COLOCAR EN EL CENTRO LA CEDULA Y EL REGISTRO DEL PROFESIONAL
                    vLOCre = cedula.LocationF.X;
                    // ID and registration are centered as one pair. Their widths are 103.5417 +
                    // 108.3333 = 211.875, so cedula starts at 415 − 105.9375 = 309.0625.
                    vLOCre = cedula.WidthF + Registro.WidthF;
                    vLOCre = vLOCre / 2;
                    vCENTRAR = vTAMHOJA - vLOCre;
                    cedula.LocationFloat = new DevExpress.Utils.PointFloat(vCENTRAR, cedula.LocationF.Y);

                    // Registro is placed right after cedula with a 1-unit gap. In the example
                    // above that gives 309.0625 + 103.5417 + 1 = 413.6042.
                    Registro.LocationFloat = new DevExpress.Utils.PointFloat(vCENTRAR + cedula.WidthF + 1, Registro.LocationF.Y);

                    // COLOCAR EN EL CENTRO LA IMAGEN DE LA FIRMA DEL PROFESIONAL
                    vLOCre = ImFirma.LocationF.X;
                    // The signature image (width 270.2085) is centered the same way and starts at
                    // about 279.90.
                    vLOCre = ImFirma.WidthF / 2;
                    vCENTRAR = vTAMHOJA - vLOCre;
                    ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(vCENTRAR, ImFirma.LocationF.Y);

                    // COLOCAR EN EL CENTRO LA ESPECIALIDAD DEL PROFESIONAL
                    vLOCre = especialidad.LocationF.X;
                    // The specialty label (width 385.8333) is centered the same way and starts at
                    // about 222.08.
                    vLOCre = especialidad.WidthF / 2;
                    vCENTRAR = vTAMHOJA - vLOCre;
                    especialidad.LocationFloat = new DevExpress.Utils.PointFloat(vCENTRAR, especialidad.LocationF.Y);
                }

                // Only the Y positions are exchanged, so any centered X positions from the block
                // above are kept. With the design layout, cedula and Registro move from 112.0833
                // down to 130.9166, and especialidad moves up to 112.0833. The specialty then
                // prints above the ID row.
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
                {
                    float VSUBIR, VBAJAR;

                    VSUBIR = 0;
                    VBAJAR = 0;

                    // VALOR DE LA PRIMERA POSICION
                    VSUBIR = especialidad.LocationF.Y;

                    // VALOR DE LA ULTIMA POSICION
                    VBAJAR = cedula.LocationF.Y;

                    //SE ESTABLECEN LOS NUEVOS PUNTOS
                    cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, VSUBIR);
                    Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, VSUBIR);
                    especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, VBAJAR);
                }
            }
        }

        /// <summary>
        /// Runs when the signature picture prints, which is after the report-level handler has set
        /// vGProfId.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vimagenfirma = "";

            try
            {
                // The looked-up path is first tried as a file path as it stands. If no file is
                // found there, it is tried as a site-relative path mapped through Server.MapPath.
                // If neither file exists, the image URL set in Reporte_BeforePrint is left in
                // place.
                if (System.IO.File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    vimagenfirma = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    vimagenfirma = System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }

                if (vimagenfirma != "")
                {
                    // Any failure while mapping the path or loading the image is caught by the
                    // empty catch. The report still prints, with or without the signature.
                    ImFirma.Image = Global_asax.CopiaImagen(vimagenfirma);
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the logo from the site's fixed image path when that file exists. Otherwise the
        /// ImageUrl set earlier is left as it is.
        /// </summary>
        private void xrPictureBox2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vimagenfirma = "";
            if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                vimagenfirma = System.Web.HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }

            if (vimagenfirma != "")
            {
                xrPictureBox2.Image = Global_asax.CopiaImagen(vimagenfirma);
            }
        }

        /// <summary>
        /// Disposes the designer component container when one exists, and then the base report.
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
        /// Builds the layout. The report header holds the bordered patient panel with the logo, and
        /// the detail band holds only the rich-text body. The report footer holds the signature
        /// block, which prints once after the body. It also attaches the three BeforePrint handlers
        /// that fill the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteDiseño3));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.EmailAcomp = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.parentesco = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.acompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.telacompanante = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.Email = new DevExpress.XtraReports.UI.XRLabel();
            this.xrescolaridad = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xentidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipoafilia1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipousua1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.estcivil = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.ocupacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.fechaatencion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.profesional = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.sedeatencion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.RichEncabezado.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(805.0001F, 15.75F);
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
            this.BottomMargin.HeightF = 40.61432F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(526.6078F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(275.6877F, 9.534878F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.portal-clinico.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ImFirma,
            this.especialidad,
            this.Registro,
            this.cedula,
            this.Especialista});
            this.ReportFooter.HeightF = 156.1666F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // ImFirma
            // 
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(467.8502F, 26.91666F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(270.2085F, 64.49991F);
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // especialidad
            // 
            this.especialidad.Font = new System.Drawing.Font("Arial", 8.3F);
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(400.0169F, 130.9166F);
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
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(588.8919F, 112.0833F);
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
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(485.3502F, 112.0833F);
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
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(447.8502F, 91.41658F);
            this.Especialista.Multiline = true;
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "\r\n";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.xrPanel1,
            this.xrLabel6});
            this.ReportHeader.HeightF = 215.8333F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(747.5056F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(34.49445F, 9.534878F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.Visible = false;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel13,
            this.EmailAcomp,
            this.xrLabel11,
            this.parentesco,
            this.xrLabel9,
            this.acompanante,
            this.xrLabel10,
            this.telacompanante,
            this.xrLabel7,
            this.Email,
            this.xrescolaridad,
            this.xnhc,
            this.xnhc1,
            this.xfechanac,
            this.xgenero1,
            this.xgenero,
            this.xfechanac1,
            this.xedad,
            this.xedad1,
            this.xtipo,
            this.xtipo1,
            this.xnumero,
            this.xnumero1,
            this.xdireccion,
            this.xdireccion1,
            this.xtelefono,
            this.xtelefono1,
            this.xentidad1,
            this.xentidad,
            this.xtipoafilia,
            this.xtipoafilia1,
            this.xtipousua,
            this.xtipousua1,
            this.xrLabel2,
            this.estcivil,
            this.xrLabel5,
            this.ocupacion,
            this.xrLabel4,
            this.xnombre,
            this.xnombre1,
            this.Titulo,
            this.fechaatencion,
            this.xrLabel12,
            this.xrLabel8,
            this.profesional,
            this.xrLabel3,
            this.sedeatencion,
            this.xrPictureBox2});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00002F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(805.0001F, 203.125F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(512.2656F, 150.6545F);
            this.xrLabel13.Multiline = true;
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(63.21887F, 16.74998F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.Text = "Email";
            // 
            // EmailAcomp
            // 
            this.EmailAcomp.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.EmailAcomp.CanGrow = false;
            this.EmailAcomp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EmailAcomp.LocationFloat = new DevExpress.Utils.PointFloat(588.3541F, 151.6545F);
            this.EmailAcomp.Name = "EmailAcomp";
            this.EmailAcomp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.EmailAcomp.SizeF = new System.Drawing.SizeF(199.6458F, 16.75F);
            this.EmailAcomp.StylePriority.UseBorders = false;
            this.EmailAcomp.StylePriority.UseFont = false;
            this.EmailAcomp.Text = "\r\n";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(188.5F, 150.6545F);
            this.xrLabel11.Multiline = true;
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(86.21881F, 16.74998F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "Parentesco";
            // 
            // parentesco
            // 
            this.parentesco.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.parentesco.CanGrow = false;
            this.parentesco.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parentesco.LocationFloat = new DevExpress.Utils.PointFloat(276.7187F, 150.6545F);
            this.parentesco.Name = "parentesco";
            this.parentesco.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.parentesco.SizeF = new System.Drawing.SizeF(177.5209F, 16.75F);
            this.parentesco.StylePriority.UseBorders = false;
            this.parentesco.StylePriority.UseFont = false;
            this.parentesco.Text = "\r\n";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(188.5F, 131.9045F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(109.0521F, 16.74999F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "Acompañante";
            // 
            // acompanante
            // 
            this.acompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.acompanante.CanGrow = false;
            this.acompanante.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acompanante.LocationFloat = new DevExpress.Utils.PointFloat(297.9583F, 131.9046F);
            this.acompanante.Name = "acompanante";
            this.acompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.acompanante.SizeF = new System.Drawing.SizeF(213.3073F, 16.75F);
            this.acompanante.StylePriority.UseBorders = false;
            this.acompanante.StylePriority.UseFont = false;
            this.acompanante.Text = "\r\n";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(512.2656F, 131.9046F);
            this.xrLabel10.Multiline = true;
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(63.21881F, 16.74998F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "Teléfono";
            // 
            // telacompanante
            // 
            this.telacompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.telacompanante.CanGrow = false;
            this.telacompanante.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.telacompanante.LocationFloat = new DevExpress.Utils.PointFloat(588.3541F, 131.9046F);
            this.telacompanante.Name = "telacompanante";
            this.telacompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.telacompanante.SizeF = new System.Drawing.SizeF(112.7083F, 16.75F);
            this.telacompanante.StylePriority.UseBorders = false;
            this.telacompanante.StylePriority.UseFont = false;
            this.telacompanante.Text = "\r\n";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(188.5F, 116.9045F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "Email";
            // 
            // Email
            // 
            this.Email.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Email.CanGrow = false;
            this.Email.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Email.LocationFloat = new DevExpress.Utils.PointFloat(280.7453F, 116.9045F);
            this.Email.Name = "Email";
            this.Email.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Email.SizeF = new System.Drawing.SizeF(231.5203F, 13.00001F);
            this.Email.StylePriority.UseBorders = false;
            this.Email.StylePriority.UseFont = false;
            this.Email.Text = "\r\n";
            // 
            // xrescolaridad
            // 
            this.xrescolaridad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrescolaridad.CanGrow = false;
            this.xrescolaridad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrescolaridad.LocationFloat = new DevExpress.Utils.PointFloat(588.3541F, 101.9045F);
            this.xrescolaridad.Name = "xrescolaridad";
            this.xrescolaridad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrescolaridad.SizeF = new System.Drawing.SizeF(199.2499F, 13.02094F);
            this.xrescolaridad.StylePriority.UseBorders = false;
            this.xrescolaridad.StylePriority.UseFont = false;
            this.xrescolaridad.Text = "\r\n";
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 19.15454F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(114F, 14F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.Text = "Historia Clínica No.";
            // 
            // xnhc1
            // 
            this.xnhc1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 19.15454F);
            this.xnhc1.Name = "xnhc1";
            this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc1.SizeF = new System.Drawing.SizeF(112.0842F, 13.99999F);
            this.xnhc1.StylePriority.UseBorders = false;
            this.xnhc1.StylePriority.UseFont = false;
            // 
            // xfechanac
            // 
            this.xfechanac.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 33.90453F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(129.1666F, 13F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nacimiento";
            // 
            // xgenero1
            // 
            this.xgenero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(241.3975F, 33.90453F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(33.00002F, 13F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            // 
            // xgenero
            // 
            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 33.90451F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(52.89751F, 13F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.Text = "Género";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(409.9119F, 33.90459F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(148.8813F, 12.99992F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 33.90459F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.Text = "Edad (Años)";
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 33.90467F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(112.0844F, 12.99984F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.Text = "\r\n";
            // 
            // xtipo
            // 
            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 47.65451F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(85.89749F, 13F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.Text = "Tipo Ident.";
            // 
            // xtipo1
            // 
            this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 47.65451F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(61.45831F, 13F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            this.xtipo1.Text = "\r\n";
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 47.65462F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.Text = "Número";
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 47.9045F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(112.0844F, 12.99994F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.Text = "\r\n";
            // 
            // xdireccion
            // 
            this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 61.40451F);
            this.xdireccion.Name = "xdireccion";
            this.xdireccion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion.SizeF = new System.Drawing.SizeF(85.89752F, 13F);
            this.xdireccion.StylePriority.UseBorders = false;
            this.xdireccion.StylePriority.UseFont = false;
            this.xdireccion.Text = "Dirección";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 61.40452F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(279.0479F, 13F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(559.1251F, 60.65454F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.Text = "Teléfono";
            // 
            // xtelefono1
            // 
            this.xtelefono1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 61.40448F);
            this.xtelefono1.Multiline = true;
            this.xtelefono1.Name = "xtelefono1";
            this.xtelefono1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono1.SizeF = new System.Drawing.SizeF(112.0844F, 13.00002F);
            this.xtelefono1.StylePriority.UseBorders = false;
            this.xtelefono1.StylePriority.UseFont = false;
            this.xtelefono1.Text = "\r\n";
            // 
            // xentidad1
            // 
            this.xentidad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad1.CanGrow = false;
            this.xentidad1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 75.15451F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(507.8587F, 13F);
            this.xentidad1.StylePriority.UseBorders = false;
            this.xentidad1.StylePriority.UseFont = false;
            this.xentidad1.Text = "\r\n";
            // 
            // xentidad
            // 
            this.xentidad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 75.15452F);
            this.xentidad.Name = "xentidad";
            this.xentidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
            this.xentidad.StylePriority.UseBorders = false;
            this.xentidad.StylePriority.UseFont = false;
            this.xentidad.Text = "Entidad";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 88.90452F);
            this.xtipoafilia.Name = "xtipoafilia";
            this.xtipoafilia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
            this.xtipoafilia.StylePriority.UseBorders = false;
            this.xtipoafilia.StylePriority.UseFont = false;
            this.xtipoafilia.Text = "Tipo Afiliado";
            // 
            // xtipoafilia1
            // 
            this.xtipoafilia1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 88.90452F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(86.33463F, 13.00001F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(368.4346F, 88.90451F);
            this.xtipousua.Name = "xtipousua";
            this.xtipousua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua.SizeF = new System.Drawing.SizeF(98.41556F, 13F);
            this.xtipousua.StylePriority.UseBorders = false;
            this.xtipousua.StylePriority.UseFont = false;
            this.xtipousua.Text = "Tipo de Usuario";
            // 
            // xtipousua1
            // 
            this.xtipousua1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(467.8502F, 88.90452F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(90.94308F, 13.00001F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(559.1251F, 88.90452F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(113.9999F, 13.00001F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Estado Civil\r\n";
            // 
            // estcivil
            // 
            this.estcivil.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.estcivil.CanGrow = false;
            this.estcivil.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 88.90452F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(112.0842F, 13.00001F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 101.9045F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Ocupación";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 101.9045F);
            this.ocupacion.Name = "ocupacion";
            this.ocupacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ocupacion.SizeF = new System.Drawing.SizeF(231.5203F, 13.00001F);
            this.ocupacion.StylePriority.UseBorders = false;
            this.ocupacion.StylePriority.UseFont = false;
            this.ocupacion.Text = "\r\n";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(512.2656F, 101.9045F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(75.0885F, 13F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "Escolaridad";
            // 
            // xnombre
            // 
            this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 19.15454F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(52.89752F, 14F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre";
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(241.3975F, 19.1546F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(317.3957F, 14F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 1.999999F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(600.1041F, 16F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fechaatencion
            // 
            this.fechaatencion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.fechaatencion.CanGrow = false;
            this.fechaatencion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.fechaatencion.LocationFloat = new DevExpress.Utils.PointFloat(698.2253F, 185.5F);
            this.fechaatencion.Name = "fechaatencion";
            this.fechaatencion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fechaatencion.SizeF = new System.Drawing.SizeF(91.00616F, 12.99997F);
            this.fechaatencion.StylePriority.UseBorders = false;
            this.fechaatencion.StylePriority.UseFont = false;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel12.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(597.8629F, 185.5F);
            this.xrLabel12.Multiline = true;
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(100.3624F, 12.99998F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "Fecha Atención";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(188.5F, 170.4951F);
            this.xrLabel8.Multiline = true;
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(82.20837F, 12.99998F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "Atendido por";
            // 
            // profesional
            // 
            this.profesional.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.profesional.CanGrow = false;
            this.profesional.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.profesional.LocationFloat = new DevExpress.Utils.PointFloat(280.7453F, 170.4951F);
            this.profesional.Name = "profesional";
            this.profesional.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.profesional.SizeF = new System.Drawing.SizeF(508.4861F, 13.00002F);
            this.profesional.StylePriority.UseBorders = false;
            this.profesional.StylePriority.UseFont = false;
            this.profesional.Text = "\r\n";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(188.5F, 185.5F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(95F, 13F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "sede antención";
            // 
            // sedeatencion
            // 
            this.sedeatencion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.sedeatencion.CanGrow = false;
            this.sedeatencion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sedeatencion.LocationFloat = new DevExpress.Utils.PointFloat(290.8277F, 185.5F);
            this.sedeatencion.Name = "sedeatencion";
            this.sedeatencion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.sedeatencion.SizeF = new System.Drawing.SizeF(268.9656F, 13F);
            this.sedeatencion.StylePriority.UseBorders = false;
            this.sedeatencion.StylePriority.UseFont = false;
            this.sedeatencion.Text = "\r\n";
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox2.BorderWidth = 0F;
            this.xrPictureBox2.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(5.999994F, 8.999984F);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.SizeF = new System.Drawing.SizeF(176.6667F, 120.9045F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox2.StylePriority.UseBorders = false;
            this.xrPictureBox2.StylePriority.UseBorderWidth = false;
            this.xrPictureBox2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox2_BeforePrint);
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
            this.xrLabel6.Visible = false;
            // 
            // ReporteDiseño3
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.ReportHeader});
            this.Margins = new System.Drawing.Printing.Margins(22, 23, 2, 41);
            this.PageHeight = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// These five footer controls are the ones hidden, centered or reordered at print time, so
        /// renaming or removing one breaks Reporte_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel Especialista;
        private DevExpress.XtraReports.UI.XRLabel Registro;
        private DevExpress.XtraReports.UI.XRLabel cedula;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
        private DevExpress.XtraReports.UI.XRLabel especialidad;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel xrescolaridad;
        private DevExpress.XtraReports.UI.XRLabel xnhc;
        private DevExpress.XtraReports.UI.XRLabel xnhc1;
        private DevExpress.XtraReports.UI.XRLabel xfechanac;
        private DevExpress.XtraReports.UI.XRLabel xgenero1;
        private DevExpress.XtraReports.UI.XRLabel xgenero;
        private DevExpress.XtraReports.UI.XRLabel xfechanac1;
        private DevExpress.XtraReports.UI.XRLabel xedad;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xtipo;
        private DevExpress.XtraReports.UI.XRLabel xtipo1;
        private DevExpress.XtraReports.UI.XRLabel xnumero;
        private DevExpress.XtraReports.UI.XRLabel xnumero1;
        private DevExpress.XtraReports.UI.XRLabel xdireccion;
        private DevExpress.XtraReports.UI.XRLabel xdireccion1;
        private DevExpress.XtraReports.UI.XRLabel xtelefono;
        private DevExpress.XtraReports.UI.XRLabel xtelefono1;
        private DevExpress.XtraReports.UI.XRLabel xentidad1;
        private DevExpress.XtraReports.UI.XRLabel xentidad;
        private DevExpress.XtraReports.UI.XRLabel xtipoafilia;
        private DevExpress.XtraReports.UI.XRLabel xtipoafilia1;
        private DevExpress.XtraReports.UI.XRLabel xtipousua;
        private DevExpress.XtraReports.UI.XRLabel xtipousua1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel estcivil;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel ocupacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xnombre;
        private DevExpress.XtraReports.UI.XRLabel xnombre1;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        private DevExpress.XtraReports.UI.XRLabel fechaatencion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel profesional;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel sedeatencion;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel Email;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel acompanante;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel telacompanante;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel parentesco;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel EmailAcomp;
    }
}
