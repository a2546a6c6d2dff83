/*
 * Builds a printable pathology report for one exam, filling it from a single database row chosen
 * by the "id" query-string value of the current web request. The report-level BeforePrint handler
 * runs the query, writes patient, referral, sample and signing-doctor fields into labels, and
 * stores the signing doctor's id in a field. The logo and signature picture boxes then load their
 * images from disk in their own BeforePrint handlers, and the signature handler relies on that
 * stored id. The layout comes from InitializeComponent, which also wires these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Web;


namespace SelveTo.ZValidacion {
    /// <summary>
    /// Needs a live HttpContext with Request, Session and Server, because every handler reads them
    /// directly.
    /// </summary>
    public class ReportePatologia : DevExpress.XtraReports.UI.XtraReport {

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private XRLabel xrLabel1;
        private XRLabel xrLabel16;
        private XRLabel xrLabel17;
        private XRLabel xespmedico;
        private XRLabel xccmedico;
        private XRLabel xregmedico;
        private XRLabel xmedico;
        private XRPictureBox ImFirma;
        private XRLabel xrLabel2;
        private XRLabel Titulo;
        private XRLabel xnhc;
        private XRLabel xconsecutivo;
        private XRLabel xrEmpresa;
        private XRPanel xrPanel1;
        private XRLabel xobservacion;
        private XRLabel xexamenlab;
        private XRLabel xtratant;
        private XRLabel xdiagclinico;
        private XRLabel xevoenferm;
        private XRLabel xmatenviado;
        private XRLabel xrLabel5;
        private XRLabel xsitiomuestra;
        private XRLabel xunidadenvia;
        private XRLabel xrLabel7;
        private XRLabel xmedicoremite;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel fecha;
        private XRLabel xnombre1;
        private XRLabel xedad1;
        private XRLabel xedad;
        private XRLabel xnumero;
        private XRLabel xnumero1;
        private XRLabel xtelefono;
        private XRLabel xprocedencia;
        private XRLabel xnatural;
        private XRLabel xdireccion;
        private XRLabel xgenero1;
        private XRLabel xtipo1;
        private XRLabel xtipo;
        private XRLabel xgenero;
        private XRLabel xnombre;
        /// <summary>
        /// Set by Reporte_BeforePrint and read by ImFirma_BeforePrint; it stays empty if the query
        /// returns no row.
        /// </summary>
        private String vGProfId = "";

        public ReportePatologia() {
            InitializeComponent();
        }


        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {

            string vLaboratorioId = "";
            String vFecha = "";

           
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";


            // A missing id leaves the value empty, which the parse below turns into "0".
            if (System.Web.HttpContext.Current.Request.QueryString["id"] != null)
            {
                vLaboratorioId = System.Web.HttpContext.Current.Request.QueryString["id"].ToString();
            }

            long vIdNumerico;
            // Only a valid long reaches the SQL text. For example, "42" stays "42", " 42" parses
            // to "42", and "12a" or an empty value becomes "0".
            vLaboratorioId = long.TryParse(vLaboratorioId, out vIdNumerico) ? vIdNumerico.ToString() : "0";

            // LEFT JOINs keep the exam row even when its signing doctor, referring doctor or
            // sending unit is absent; those columns then come back null.
            DataTable vTabla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA,H.HORA,H.EDAD,H.NOMBRE,"
                + "H.CIUDADNAC,H.TIPOIDENT,H.DOCUMENTO, H.PROCEDENCIA, H.SITMUESTRA, H.MATENVIADO, H.EVOENFERM, H.DIAGCLINICO, H.EXAMENESLAB,"
                + " H.TRATANT, H.OBSERVACIONES,H.GENERO, P1.NOMBRE||' '||P1.APELLIDOS REMITE, P1.CODIGO CODREMITE, EN.CODIGO CODUNIDAD, EN.NOMBRE NOMUNIDAD,"
                + " P.PROFID,P.NOMBRE||' '||P.APELLIDOS MEDICO, P.CEDULA CCMEDICO, P.REGPROF REGMEDICO, P.RUTAFIRMA FIRMAMEDICO, P.ESPEID"
                + " FROM EXAMEN H"
                + " LEFT JOIN PROFESIONAL P ON (H.PROFID=P.PROFID) "
                + " LEFT JOIN PROFESIONAL P1 ON (H.PROFADICID=P1.PROFID) "
                + " LEFT JOIN ENTIDAD EN ON (H.UNIDADENVIA=EN.ENTID)"
                + " WHERE H.EXAMENID=" + vLaboratorioId);
            // A missing "NomEmpresa" session value prints a blank company name.
            xrEmpresa.Text = System.Web.HttpContext.Current.Session["NomEmpresa"] != null ? System.Web.HttpContext.Current.Session["NomEmpresa"].ToString() : ""; 
            // With no row, the labels keep their design-time text; with several rows, the last
            // row's values win, including vGProfId.
            foreach (DataRow dr in vTabla.Rows)

                {

                    xconsecutivo.Text = dr["CONSECUTIVO"].ToString();
                    // Assumes FECHA's text starts with a 10-character date. A null FECHA gives an
                    // empty string, and Substring then throws.
                    vFecha = dr["FECHA"].ToString().Substring(0, 10);
                    // The month name comes from the current culture, and the next line uppercases
                    // its first letter, so "marzo" becomes "Marzo".
                    vFecha = Convert.ToDateTime(vFecha).ToString("MMMM d' de 'yyyy");
                    vFecha = vFecha.Substring(0, 1).ToUpper() + vFecha.Substring(1, vFecha.Length - 1);
                    fecha.Text = vFecha + " - " + dr["HORA"].ToString();
                    xnombre1.Text = dr["NOMBRE"].ToString();
                    xgenero1.Text = dr["GENERO"].ToString();
                    xedad1.Text = dr["EDAD"].ToString();
                    xtipo1.Text = dr["TIPOIDENT"].ToString();
                    xnumero1.Text = dr["DOCUMENTO"].ToString();
                    xnatural.Text = dr["CIUDADNAC"].ToString();
                    xprocedencia.Text = dr["PROCEDENCIA"].ToString();

                    // When the referring doctor or unit is missing, its null columns print as
                    // empty text, leaving only " - ".
                    xmedicoremite.Text = dr["CODREMITE"].ToString() + " - " + dr["REMITE"].ToString();
                    xunidadenvia.Text = dr["CODUNIDAD"].ToString() + " - " + dr["NOMUNIDAD"].ToString();

                    xsitiomuestra.Text = dr["SITMUESTRA"].ToString();
                    // A database null converts to an empty string, so only the caption prints.
                    xmatenviado.Text = "Material Enviado: " + (dr["MATENVIADO"] != null ? dr["MATENVIADO"].ToString() : "");
                    xevoenferm.Text = "Evolución de la enfermedad: " + (dr["EVOENFERM"] != null ? dr["EVOENFERM"].ToString() : "");
                    xdiagclinico.Text = "Diagnostico Clínico: " + (dr["DIAGCLINICO"] != null ? dr["DIAGCLINICO"].ToString() : "");
                    xtratant.Text = "Tratamientos anteriores (médicos,Quirúrgicos, Hormonales, etc.): " + (dr["TRATANT"] != null ? dr["TRATANT"].ToString() : "");
                    xexamenlab.Text = "Exámenes de laboratorio: " + (dr["EXAMENESLAB"] != null ? dr["EXAMENESLAB"].ToString() : "");
                    xobservacion.Text = "Observaciones: " + (dr["OBSERVACIONES"] != null ? dr["OBSERVACIONES"].ToString() : "");

                    // The signature is also loaded from disk in ImFirma_BeforePrint, which uses
                    // vGProfId set below.
                    ImFirma.ImageUrl = dr["FIRMAMEDICO"].ToString();
                    xmedico.Text = dr["MEDICO"].ToString();
                    xccmedico.Text = "CC. " + dr["CCMEDICO"].ToString();
                    xregmedico.Text = "REG. " + dr["REGMEDICO"].ToString();
                    xespmedico.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["ESPEID"].ToString(), "ESPECIALIDAD", "ESPEID", "DESCRIPCION");
                    vGProfId = dr["PROFID"].ToString();
                }

        }

        /// <summary>
        /// Replaces the URL image with the file from the web root when that file exists, and
        /// otherwise leaves the ImageUrl in place.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {

            string vRutaLogo = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                vRutaLogo = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }

            if (vRutaLogo != "") {

                LogoEmpresa.Image = Global_asax.CopiaImagen(vRutaLogo);
            }
        }

        /// <summary>
        /// Reads the signature path again through vGProfId, so the report BeforePrint must run
        /// first. It tries the value as a physical path, then as an application path through
        /// Server.MapPath. Any exception here, such as a bad path or an unreadable image, is
        /// caught, and the box keeps whatever image it had.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {


            string vRutaLogo = "";

            try
            {

                if (File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    vRutaLogo = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }else if (File.Exists(HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    vRutaLogo = HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                
                
                if (vRutaLogo != "")
                {

                    ImFirma.Image = Global_asax.CopiaImagen(vRutaLogo);
                }


            }
            catch { }
        }


        /// <summary>
        /// components is disposed only when it is non-null, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                if (LogoEmpresa != null && LogoEmpresa.Image != null) {
                    LogoEmpresa.Image.Dispose();
                }
                if (ImFirma != null && ImFirma.Image != null) {
                    ImFirma.Image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the report and wires its handlers. The header and the whole patient panel sit
        /// in TopMargin, whose 877.67 height matches the 878 top margin, so they repeat on every
        /// page. Detail has zero height, and the signature block is in ReportFooter, which prints
        /// once at the end.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrEmpresa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xconsecutivo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xobservacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xexamenlab = new DevExpress.XtraReports.UI.XRLabel();
            this.xtratant = new DevExpress.XtraReports.UI.XRLabel();
            this.xdiagclinico = new DevExpress.XtraReports.UI.XRLabel();
            this.xevoenferm = new DevExpress.XtraReports.UI.XRLabel();
            this.xmatenviado = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xsitiomuestra = new DevExpress.XtraReports.UI.XRLabel();
            this.xunidadenvia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xmedicoremite = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.fecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtelefono = new DevExpress.XtraReports.UI.XRLabel();
            this.xprocedencia = new DevExpress.XtraReports.UI.XRLabel();
            this.xnatural = new DevExpress.XtraReports.UI.XRLabel();
            this.xdireccion = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xespmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xccmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xregmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xmedico = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrEmpresa,
                this.xrLabel2,
                this.Titulo,
                this.xnhc,
                this.xconsecutivo,
                this.xrPanel1,
                this.LogoEmpresa});
            this.TopMargin.HeightF = 877.6731F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xrEmpresa.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrEmpresa.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(209.034F, 32.29165F);
            this.xrEmpresa.Multiline = true;
            this.xrEmpresa.Name = "xrEmpresa";
            this.xrEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmpresa.SizeF = new System.Drawing.SizeF(382.6646F, 24.08332F);
            this.xrEmpresa.StylePriority.UseBorders = false;
            this.xrEmpresa.StylePriority.UseFont = false;
            this.xrEmpresa.StylePriority.UseTextAlignment = false;
            this.xrEmpresa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 85.78545F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(761.4166F, 24.08332F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "DEPARTAMENTO DE PATOLOGIA";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 109.8688F);
            this.Titulo.Multiline = true;
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(761.4166F, 24.08333F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "INFORME DE PATOLOGIA";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xnhc.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(542.9026F, 138.9521F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(48.79596F, 27.99998F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.StylePriority.UseTextAlignment = false;
            this.xnhc.Text = "No.";
            this.xnhc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xconsecutivo.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xconsecutivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xconsecutivo.LocationFloat = new DevExpress.Utils.PointFloat(591.6987F, 138.9521F);
            this.xconsecutivo.Name = "xconsecutivo";
            this.xconsecutivo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xconsecutivo.SizeF = new System.Drawing.SizeF(161.3013F, 27.99998F);
            this.xconsecutivo.StylePriority.UseBorders = false;
            this.xconsecutivo.StylePriority.UseFont = false;
            this.xconsecutivo.StylePriority.UseTextAlignment = false;
            this.xconsecutivo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xobservacion,
                this.xexamenlab,
                this.xtratant,
                this.xdiagclinico,
                this.xevoenferm,
                this.xmatenviado,
                this.xrLabel5,
                this.xsitiomuestra,
                this.xunidadenvia,
                this.xrLabel7,
                this.xmedicoremite,
                this.xrLabel3,
                this.xrLabel4,
                this.fecha,
                this.xnombre1,
                this.xedad1,
                this.xedad,
                this.xnumero,
                this.xnumero1,
                this.xtelefono,
                this.xprocedencia,
                this.xnatural,
                this.xdireccion,
                this.xgenero1,
                this.xtipo1,
                this.xtipo,
                this.xgenero,
                this.xnombre});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(1.583459F, 173.8688F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(761.4164F, 703.8043F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";

            this.xobservacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xobservacion.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xobservacion.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 343.4801F);
            this.xobservacion.Multiline = true;
            this.xobservacion.Name = "xobservacion";
            this.xobservacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xobservacion.SizeF = new System.Drawing.SizeF(742.257F, 16.75003F);
            this.xobservacion.StylePriority.UseBorders = false;
            this.xobservacion.StylePriority.UseFont = false;
            this.xobservacion.StylePriority.UseTextAlignment = false;
            this.xobservacion.Text = "\r\n";
            this.xobservacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xexamenlab.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xexamenlab.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xexamenlab.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 310.8843F);
            this.xexamenlab.Multiline = true;
            this.xexamenlab.Name = "xexamenlab";
            this.xexamenlab.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xexamenlab.SizeF = new System.Drawing.SizeF(742.257F, 16.75003F);
            this.xexamenlab.StylePriority.UseBorders = false;
            this.xexamenlab.StylePriority.UseFont = false;
            this.xexamenlab.StylePriority.UseTextAlignment = false;
            this.xexamenlab.Text = "\r\n";
            this.xexamenlab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xtratant.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtratant.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xtratant.LocationFloat = new DevExpress.Utils.PointFloat(10.74F, 273.3842F);
            this.xtratant.Multiline = true;
            this.xtratant.Name = "xtratant";
            this.xtratant.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtratant.SizeF = new System.Drawing.SizeF(742.257F, 27.16669F);
            this.xtratant.StylePriority.UseBorders = false;
            this.xtratant.StylePriority.UseFont = false;
            this.xtratant.StylePriority.UseTextAlignment = false;
            this.xtratant.Text = "\r\n";
            this.xtratant.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xdiagclinico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdiagclinico.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xdiagclinico.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 245.2593F);
            this.xdiagclinico.Multiline = true;
            this.xdiagclinico.Name = "xdiagclinico";
            this.xdiagclinico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdiagclinico.SizeF = new System.Drawing.SizeF(742.257F, 16.75003F);
            this.xdiagclinico.StylePriority.UseBorders = false;
            this.xdiagclinico.StylePriority.UseFont = false;
            this.xdiagclinico.StylePriority.UseTextAlignment = false;
            this.xdiagclinico.Text = "\r\n";
            this.xdiagclinico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xevoenferm.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xevoenferm.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xevoenferm.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 218.176F);
            this.xevoenferm.Multiline = true;
            this.xevoenferm.Name = "xevoenferm";
            this.xevoenferm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xevoenferm.SizeF = new System.Drawing.SizeF(742.257F, 16.75003F);
            this.xevoenferm.StylePriority.UseBorders = false;
            this.xevoenferm.StylePriority.UseFont = false;
            this.xevoenferm.StylePriority.UseTextAlignment = false;
            this.xevoenferm.Text = "\r\n";
            this.xevoenferm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xmatenviado.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xmatenviado.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xmatenviado.LocationFloat = new DevExpress.Utils.PointFloat(10.74305F, 189.4723F);
            this.xmatenviado.Multiline = true;
            this.xmatenviado.Name = "xmatenviado";
            this.xmatenviado.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmatenviado.SizeF = new System.Drawing.SizeF(742.257F, 16.75003F);
            this.xmatenviado.StylePriority.UseBorders = false;
            this.xmatenviado.StylePriority.UseFont = false;
            this.xmatenviado.StylePriority.UseTextAlignment = false;
            this.xmatenviado.Text = "\r\n";
            this.xmatenviado.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(10.74295F, 163.6939F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(219.3674F, 16.75006F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Sitio de toma de la Muestra:";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xsitiomuestra.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xsitiomuestra.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xsitiomuestra.LocationFloat = new DevExpress.Utils.PointFloat(233.2215F, 163.6939F);
            this.xsitiomuestra.Multiline = true;
            this.xsitiomuestra.Name = "xsitiomuestra";
            this.xsitiomuestra.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xsitiomuestra.SizeF = new System.Drawing.SizeF(519.7784F, 16.75F);
            this.xsitiomuestra.StylePriority.UseBorders = false;
            this.xsitiomuestra.StylePriority.UseFont = false;
            this.xsitiomuestra.StylePriority.UseTextAlignment = false;
            this.xsitiomuestra.Text = "\r\n";
            this.xsitiomuestra.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xunidadenvia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xunidadenvia.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xunidadenvia.LocationFloat = new DevExpress.Utils.PointFloat(302.8822F, 139.6521F);
            this.xunidadenvia.Multiline = true;
            this.xunidadenvia.Name = "xunidadenvia";
            this.xunidadenvia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xunidadenvia.SizeF = new System.Drawing.SizeF(450.1178F, 16.74997F);
            this.xunidadenvia.StylePriority.UseBorders = false;
            this.xunidadenvia.StylePriority.UseFont = false;
            this.xunidadenvia.StylePriority.UseTextAlignment = false;
            this.xunidadenvia.Text = "\r\n";
            this.xunidadenvia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(10.74295F, 139.6522F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(282.1043F, 16.75F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Unidad de donde se envia el examen :";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xmedicoremite.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xmedicoremite.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xmedicoremite.LocationFloat = new DevExpress.Utils.PointFloat(172.8533F, 114.6667F);
            this.xmedicoremite.Multiline = true;
            this.xmedicoremite.Name = "xmedicoremite";
            this.xmedicoremite.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmedicoremite.SizeF = new System.Drawing.SizeF(580.1467F, 16.75002F);
            this.xmedicoremite.StylePriority.UseBorders = false;
            this.xmedicoremite.StylePriority.UseFont = false;
            this.xmedicoremite.StylePriority.UseTextAlignment = false;
            this.xmedicoremite.Text = "\r\n";
            this.xmedicoremite.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 114.6667F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(146.5409F, 16.75F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Médico remitente:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(381.1488F, 5.99997F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(70.20892F, 16.75003F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Fecha:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.fecha.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.fecha.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fecha.LocationFloat = new DevExpress.Utils.PointFloat(462.697F, 6.00001F);
            this.fecha.Name = "fecha";
            this.fecha.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecha.SizeF = new System.Drawing.SizeF(290.303F, 16.74999F);
            this.fecha.StylePriority.UseBorders = false;
            this.fecha.StylePriority.UseFont = false;
            this.fecha.StylePriority.UseTextAlignment = false;
            this.fecha.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(95.26282F, 33.21147F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(313.1667F, 16.75003F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            this.xnombre1.StylePriority.UseTextAlignment = false;
            this.xnombre1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.xnombre1.WordWrap = false;

            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(521.6948F, 33.21151F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(32.73523F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.StylePriority.UseTextAlignment = false;
            this.xedad1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.xedad1.WordWrap = false;

            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(411.5867F, 33.21148F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(110.1081F, 16.75002F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.StylePriority.UseTextAlignment = false;
            this.xedad.Text = "Edad (Años):";
            this.xedad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 60.76268F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(81.89658F, 16.75F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.StylePriority.UseTextAlignment = false;
            this.xnumero.Text = "Numero:";
            this.xnumero.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(96.78439F, 60.76267F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(105.5065F, 16.75001F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.StylePriority.UseTextAlignment = false;
            this.xnumero1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(420.43F, 87.71149F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(133.972F, 16.75F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.StylePriority.UseTextAlignment = false;
            this.xtelefono.Text = "Procedencia de:";
            this.xtelefono.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xprocedencia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xprocedencia.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xprocedencia.LocationFloat = new DevExpress.Utils.PointFloat(554.402F, 87.71149F);
            this.xprocedencia.Multiline = true;
            this.xprocedencia.Name = "xprocedencia";
            this.xprocedencia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xprocedencia.SizeF = new System.Drawing.SizeF(198.5979F, 16.75002F);
            this.xprocedencia.StylePriority.UseBorders = false;
            this.xprocedencia.StylePriority.UseFont = false;
            this.xprocedencia.StylePriority.UseTextAlignment = false;
            this.xprocedencia.Text = "\r\n";
            this.xprocedencia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xnatural.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnatural.CanGrow = false;
            this.xnatural.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xnatural.LocationFloat = new DevExpress.Utils.PointFloat(107.201F, 86.71152F);
            this.xnatural.Name = "xnatural";
            this.xnatural.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnatural.SizeF = new System.Drawing.SizeF(301.2285F, 16.75005F);
            this.xnatural.StylePriority.UseBorders = false;
            this.xnatural.StylePriority.UseFont = false;
            this.xnatural.StylePriority.UseTextAlignment = false;
            this.xnatural.Text = "\r\n";
            this.xnatural.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 86.71152F);
            this.xdireccion.Name = "xdireccion";
            this.xdireccion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion.SizeF = new System.Drawing.SizeF(96.45805F, 16.75003F);
            this.xdireccion.StylePriority.UseBorders = false;
            this.xdireccion.StylePriority.UseFont = false;
            this.xdireccion.StylePriority.UseTextAlignment = false;
            this.xdireccion.Text = "Natural de:";
            this.xdireccion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xgenero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(644.7266F, 33.21147F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(108.2734F, 16.75F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            this.xgenero1.StylePriority.UseTextAlignment = false;
            this.xgenero1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(411.5867F, 60.76268F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(39.77106F, 16.75F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            this.xtipo1.StylePriority.UseTextAlignment = false;
            this.xtipo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;

            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(233.2215F, 60.76265F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(175.208F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.StylePriority.UseTextAlignment = false;
            this.xtipo.Text = "Tipo de Identificación:";
            this.xtipo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(567.8237F, 33.21151F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(76.90283F, 16.75F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.StylePriority.UseTextAlignment = false;
            this.xgenero.Text = "Genero:";
            this.xgenero.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(10.74294F, 33.21147F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(81.89657F, 16.75003F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.StylePriority.UseTextAlignment = false;
            this.xnombre.Text = "Nombre:";
            this.xnombre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(6.999996F, 8.440167F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(168.9264F, 76.55984F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);

            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";

            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);

            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrLabel1,
                this.xrLabel16,
                this.xrLabel17,
                this.xespmedico,
                this.xccmedico,
                this.xregmedico,
                this.xmedico,
                this.ImFirma});
            this.ReportFooter.HeightF = 209.5948F;
            this.ReportFooter.Name = "ReportFooter";

            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(491.243F, 196.5948F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.software-salud.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

            this.xrLabel16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(13.46545F, 160.4003F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.SizeF = new System.Drawing.SizeF(39.4758F, 16.75F);
            this.xrLabel16.StylePriority.UseBorders = false;
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            this.xrLabel16.Text = "NOTA:";
            this.xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(57.7953F, 160.4004F);
            this.xrLabel17.Multiline = true;
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(691.739F, 36.1944F);
            this.xrLabel17.StylePriority.UseBorders = false;
            this.xrLabel17.StylePriority.UseFont = false;
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.Text = "1. Para dar curso al examen solicitado, es indispensable, que se llenen todos los datos requeridos en esta hoja.\r\n2. Los especimenes deben ser enviados en formol.\r\n3. Favor escribir con letra legible.";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;

            this.xespmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xespmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xespmedico.LocationFloat = new DevExpress.Utils.PointFloat(526.4866F, 119.0623F);
            this.xespmedico.Name = "xespmedico";
            this.xespmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xespmedico.SizeF = new System.Drawing.SizeF(223.0477F, 16.75009F);
            this.xespmedico.StylePriority.UseBorders = false;
            this.xespmedico.StylePriority.UseFont = false;
            this.xespmedico.StylePriority.UseTextAlignment = false;
            this.xespmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.xccmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xccmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xccmedico.LocationFloat = new DevExpress.Utils.PointFloat(526.4866F, 100.3123F);
            this.xccmedico.Name = "xccmedico";
            this.xccmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xccmedico.SizeF = new System.Drawing.SizeF(103.0762F, 16.75F);
            this.xccmedico.StylePriority.UseBorders = false;
            this.xccmedico.StylePriority.UseFont = false;
            this.xccmedico.StylePriority.UseTextAlignment = false;
            this.xccmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.xregmedico.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xregmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xregmedico.LocationFloat = new DevExpress.Utils.PointFloat(646.4583F, 100.3123F);
            this.xregmedico.Name = "xregmedico";
            this.xregmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xregmedico.SizeF = new System.Drawing.SizeF(103.0762F, 16.75F);
            this.xregmedico.StylePriority.UseBorders = false;
            this.xregmedico.StylePriority.UseFont = false;
            this.xregmedico.StylePriority.UseTextAlignment = false;
            this.xregmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.xmedico.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xmedico.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xmedico.LocationFloat = new DevExpress.Utils.PointFloat(526.4866F, 82.56219F);
            this.xmedico.Name = "xmedico";
            this.xmedico.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmedico.SizeF = new System.Drawing.SizeF(223.0477F, 16.75009F);
            this.xmedico.StylePriority.UseBorders = false;
            this.xmedico.StylePriority.UseFont = false;
            this.xmedico.StylePriority.UseTextAlignment = false;
            this.xmedico.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.ImFirma.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(542.0418F, 9.946892F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(197.5205F, 67.6153F);
            this.ImFirma.StylePriority.UseBorders = false;
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);

            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin,
                this.PageFooter,
                this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(44, 43, 878, 0);
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
                this.xrControlStyle1});
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
