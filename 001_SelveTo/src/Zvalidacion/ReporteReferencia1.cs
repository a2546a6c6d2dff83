/*
 * Builds a DevExpress referral report for a web request. Reporte_BeforePrint reads the factserid
 * and getid query-string values. It fills the header with generated HTML and looks up the
 * professional tied to that record. It then fills the footer labels from the professional row.
 * ImFirma_BeforePrint later reuses the stored professional id to resolve a signature file on disk
 * and load it into the picture box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;

namespace SelveTo.ZValidacion
{
    /// <summary>
    /// Report whose layout is built in InitializeComponent; its data comes only from the
    /// BeforePrint handlers, not from a bound data source.
    /// </summary>
    public class ReporteReferencia1 : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel Especialista;
        private DevExpress.XtraReports.UI.XRLabel Registro;
        private DevExpress.XtraReports.UI.XRLabel cedula;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
        private DevExpress.XtraReports.UI.XRLabel especialidad;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;

        /// <summary>
        /// Professional id copied here by Reporte_BeforePrint so that ImFirma_BeforePrint can read
        /// it; it stays empty until that handler has run.
        /// </summary>
        string vGProfId = "";
        public ReporteReferencia1()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vgProfId = "";
            string codcomp = "";
            // Both parameters must be present, but only factserid is read; without them codcomp
            // and vgProfId stay empty and the header keeps its designer content.
            if ((System.Web.HttpContext.Current.Request.QueryString["factserid"] != null) && (System.Web.HttpContext.Current.Request.QueryString["getid"] != null))
            {
                codcomp = System.Web.HttpContext.Current.Request.QueryString["factserid"].ToString();
                long factSerId;
                // Parsing as long keeps only numeric ids before the value is put into SQL text:
                // "123" stays "123", while "12a" becomes "".
                codcomp = long.TryParse(codcomp, out factSerId) ? factSerId.ToString() : "";
                vgProfId = TNSBD.ZALTEMEX_Lockup(codcomp, "FACTSERSELF", "FACTSERID", "PROFID");
                this.RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlReferencia(codcomp, "REFERENCIA", false);
            }

            // The EDAD expression subtracts one year when today's month, or today's day within the
            // same month, comes before the birth date: born 15 June, queried 10 June, gives year
            // difference minus 1.
            System.Data.DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 f.codcomp,f.codprefijo,f.numero,f.fecanulada ,f.fecasent, f.factserid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'') nombre, u.cedula, c.descrip,  u.sexo,u.FECHANAC,u.tipodoc,u.direccion,u.telefono ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT , O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,M.NOMBRE CIUDAD,  p.codigo codprof,p.nombre||' '||coalesce(p.apellidos,'') nomprof, s.codigo codser, s.descripcion nomser, fs.*  FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) ,contrato c, profesional p, defactser d, servicio s , ENTIDAD E  WHERE f.factserid = " + codcomp + " and U.ENTID=E.ENTID  AND f.usuaxconid = uc.usuaxconid AND uc.usuahosid = u.usuahosid  and f.factserid=d.factserid and d.profela=p.profid and d.servicioid=s.servicioid AND uc.contaid = c.contaid and f.FECASENT is not null and f.FECANULADA is null ");

            vGProfId = vgProfId;
            // The profid is concatenated directly into the query, so this lookup depends on the
            // value ZALTEMEX_Lockup returned above.
            string msgSQL = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + vgProfId + "";
            dt.Clear();
            dt = TNSBD.ZALTEMEX_QTConsulta(msgSQL);
            if (dt != null)
            {
                // The inner column loop repeats the same assignments once per column, so each
                // row's values are written several times and the last row read decides the footer
                // text.
                foreach (System.Data.DataRow dr in dt.Rows)
                    foreach (System.Data.DataColumn dc in dt.Columns)
                    {
                        Especialista.Text = dr["nombres"].ToString();
                        cedula.Text = "CC. " + dr["cedula"].ToString();
                        Registro.Text = "REG. " + dr["regprof"].ToString();
                        // Sets a URL from the stored path; ImFirma_BeforePrint may replace this
                        // with a loaded Image once it resolves the file.
                        this.ImFirma.ImageUrl = dr["rutafirma"].ToString();
                        especialidad.Text = dr["descripcion"].ToString();
                    }
            }
        }

        /// <summary>
        /// Tries the stored signature path as an absolute file first, then as an
        /// application-relative path through Server.MapPath. If neither file exists, ruta stays
        /// empty and Image is left untouched.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string ruta="";
            try
            {
                if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    ruta = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    ruta = System.Web.HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                if (ruta != "")
                {
                    this.ImFirma.Image = Global_asax.CopiaImagen(ruta);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Standard designer disposal: releases the component container only when called from
        /// Dispose, then lets XtraReport release its own resources.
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
        /// Creates the bands and controls, sets their positions and fonts, and hooks both
        /// BeforePrint handlers. Margins (23, 23, 3, 39) match the top margin band height of about
        /// 3 and the bottom margin band height of 39.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteReferencia1));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(804F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 3.041665F;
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
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 19.29169F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 13F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7083F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.portal-vendor.example";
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
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(596.7501F, 88.33328F);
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
            this.Especialista.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(455.7083F, 68.49991F);
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "Especialista";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo2,
            this.xrLabel6,
            this.xrLabel2});
            this.PageHeader.HeightF = 21.47226F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(758.5056F, 4F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(34.49445F, 9.534878F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(734.2258F, 4F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(24.27991F, 9.534878F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Pág.";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(10.99994F, 4F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(180.396F, 9.534878F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Impreso con www.portal-vendor.example";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReporteReferencia1
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(23, 23, 3, 39);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
