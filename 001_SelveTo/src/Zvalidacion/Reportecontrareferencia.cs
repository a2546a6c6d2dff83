/*
 * Prints a counter-referral sheet for one service record, chosen by the "factserid" query-string
 * value of the current web request. The report's BeforePrint handler runs one single-row query
 * that joins patient, entity, occupation, city, professional and service data. It copies the
 * columns into the header and footer labels and saves a professional id in vGProfId. The signature
 * picture's own BeforePrint handler reads vGProfId later to find a signature image, and the logo
 * handler loads a fixed application image. Dispose releases both loaded images.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using ClassLibraryZALTEMEX;
using System.Data.SqlClient;
namespace SelveTo.ZValidacion
{
    /// <summary>
    /// DevExpress report whose layout is built in InitializeComponent and whose content is filled
    /// only at print time by the three BeforePrint handlers.
    /// </summary>
    public class Reportecontrareferencia : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;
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
        private DevExpress.XtraReports.UI.XRLabel xnombre;
        private DevExpress.XtraReports.UI.XRLabel xentidad1;
        private DevExpress.XtraReports.UI.XRLabel xtelefono1;
        private DevExpress.XtraReports.UI.XRLabel xdireccion1;
        private DevExpress.XtraReports.UI.XRLabel xnumero1;
        private DevExpress.XtraReports.UI.XRLabel xtipo1;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xfechanac1;
        private DevExpress.XtraReports.UI.XRLabel xgenero1;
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
        private DevExpress.XtraReports.UI.XRLabel xtipousua;
        private DevExpress.XtraReports.UI.XRLabel xtipousua1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        private DevExpress.XtraReports.UI.XRLabel ocupacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel estcivil;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xrescolaridad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel ciudad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrhoraref;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrfecharef;
        private DevExpress.XtraReports.UI.XRLabel xrnumeroref;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrentref;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrservref;

        public Reportecontrareferencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the report just before the document is built, so it runs ahead of the ImFirma
        /// handler that needs vGProfId.
        /// </summary>
        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            // Both stay empty when the query-string keys are missing, so no header HTML is set and
            // no signature professional is known.
            string idprofeli = "";
            string id = "";
            // "getid" must be present for this branch, but only the value of "factserid" is read.
            if (System.Web.HttpContext.Current.Request.QueryString["factserid"] != null && System.Web.HttpContext.Current.Request.QueryString["getid"] != null)
            {
                id = System.Web.HttpContext.Current.Request.QueryString["factserid"].ToString();
                // The looked-up value is kept in idprofeli and is later handed to the signature
                // lookup through vGProfId.
                idprofeli = TNSBD.ZALTEMEX_Lockup(id, "FACTSERSELF", "FACTSERID", "PROFID");
                RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlContrareferencia(id, "REFERENCIA", false);
            }
            Titulo.Text = "CONTRAREFERENCIA";
            long factserNum;
            // A missing or non-numeric id leaves factserNum at 0, so the query then filters on
            // factserid = 0.
            long.TryParse(id, out factserNum);
            // Comma-listed tables are inner joins, so a record with no matching patient, contract,
            // professional, detail, service or entity row returns nothing. Only posted (FECASENT
            // set), non-cancelled records qualify. EDAD is whole years, with one subtracted if the
            // birthday has not yet come this year. For example, birth 15 Aug 1990 and today 10 Aug
            // 2024 give equal months and day 10 < 15, so 34 - 1 = 33. Unlisted tipousua,
            // tipoafilia or estadocivil codes map to empty text. fs.* supplies the
            // counter-referral columns read below.
            DataTable dtp = TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 f.codcomp,f.codprefijo,f.numero,f.fecanulada "
                + ",f.fecasent, f.factserid, "
                + "coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'') nombre, u.cedula, "
                + "c.descrip,  "
                + "u.sexo,u.FECHANAC,u.tipodoc,u.direccion,u.telefono "
                + ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "
                + "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), "
                + "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                + "        EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "
                + "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD "
                + " ,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "
                + "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, "
                + "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia,  "
                + "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil "
                + ",E.NOMBRE NOMENT , O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,M.NOMBRE CIUDAD, "
                + " p.codigo codprof,p.nombre||' '||coalesce(p.apellidos,'') nomprof, s.codigo codser, s.descripcion nomser, fs.* "
                + " FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u "
                + " LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) "
                + " LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) ,contrato c, profesional p, defactser d, servicio s , ENTIDAD E "
                + " WHERE f.factserid = " + factserNum + " and U.ENTID=E.ENTID"
                + " AND f.usuaxconid = uc.usuaxconid "
                + " AND uc.usuahosid = u.usuahosid "
                + " and f.factserid=d.factserid "
                + " and d.profela=p.profid and d.servicioid=s.servicioid"
                + " AND uc.contaid = c.contaid "
                + " and f.FECASENT is not null and f.FECANULADA is null ");
            // With a null or empty table, the labels keep their designer text, either blank or
            // "\r\n".
            if (dtp != null)
            {
                // "first 1" limits the result to at most one row.
                foreach (DataRow dr in dtp.Rows)
                {
                    foreach (DataColumn dc in dtp.Columns)
                    {
                        xnombre1.Text = dr["nombre"].ToString();
                        xgenero1.Text = dr["SEXO"].ToString();
                        // Keeps only the first 10 characters so a date-time string loses its time
                        // part. For example, "15/08/1990 12:00:00" becomes "15/08/1990".
                        xfechanac1.Text = dr["FECHANAC"].ToString().Length > 10 ? dr["FECHANAC"].ToString().Substring(0, 10) : dr["FECHANAC"].ToString();
                        xedad1.Text = dr["EDAD"].ToString();
                        xtipo1.Text = dr["TIPODOC"].ToString();
                        xnumero1.Text = dr["CEDULA"].ToString();
                        xdireccion1.Text = dr["DIRECCION"].ToString();
                        xtelefono1.Text = dr["TELEFONO"].ToString();
                        xentidad1.Text = dr["NOMENT"].ToString();
                        xtipoafilia1.Text = dr["TIPOAFILIA"].ToString();
                        xtipousua1.Text = dr["TIPOUSUA"].ToString();
                        estcivil.Text = dr["estadocivil"].ToString();
                        ocupacion.Text = dr["OCUPACION"].ToString();
                        xrescolaridad.Text = dr["ESCOLARIDAD"].ToString();
                        ciudad.Text = dr["CIUDAD"].ToString();
                        // These columns come from the left-joined FactserSelf row; when that row
                        // is absent they are DBNull and print as empty text.
                        xrnumeroref.Text = dr["NUMREMENT"].ToString();
                        xrfecharef.Text = dr["fecharement"].ToString().Length > 10 ? dr["fecharement"].ToString().Substring(0, 10) : dr["fecharement"].ToString();
                        xrhoraref.Text = dr["HORAINGIPS"].ToString();
                        // Two lookups on the same entity id give its code and its name, joined by
                        // a single space.
                        xrentref.Text = TNSBD.ZALTEMEX_Lockup(dr["entident"].ToString(), "ENTIDAD", "ENTID", "CODIGO") + " " + TNSBD.ZALTEMEX_Lockup(dr["entident"].ToString(), "ENTIDAD", "ENTID", "NOMBRE");
                        xrservref.Text = dr["CREFNOMSER"] != null ? dr["CREFNOMSER"].ToString() : "";
                        Especialista.Text = dr["CREFNOMPROF"] != null ? dr["CREFNOMPROF"].ToString() : "";
                        Registro.Text = dr["CREFTELPROF"] != null ? dr["CREFTELPROF"].ToString() : "";
                    }
                }
            }

            // Hands the professional id to ImFirma_BeforePrint; if the query keys were missing it
            // is empty.
            vGProfId = idprofeli;
            // Hides the footer caption under the signature whatever the query returned.
            especialidad.Visible = false;
        }

        /// <summary>
        /// Shared state written by Reporte_BeforePrint and read by ImFirma_BeforePrint.
        /// </summary>
        string vGProfId = "";
        /// <summary>
        /// Tries the stored signature path first as a physical file, then as an
        /// application-relative path through MapPath. If neither exists, the picture stays empty.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {
            string rutac = "";
            try
            {
                if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    rutac = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else
                    if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    rutac = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                // An empty rutac means neither lookup found a file, so the picture is left unset.
                if (rutac != "")
                {
                    // The image assigned here is released in Dispose.
                    ImFirma.Image = Global_asax.CopiaImagen(rutac);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the designer's ImageUrl with an image loaded from the mapped physical path, but
        /// only when that file exists.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            string logoc = "";
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(@"~/Images/Reportes/LogoReporte.png")))
            {
                logoc = HttpContext.Current.Server.MapPath(@"~/Images/Reportes/LogoReporte.png");
            }
            if (logoc != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(logoc);
            }
        }


        /// <summary>
        /// Besides the designer components, disposes the images assigned by the BeforePrint
        /// handlers. Those are the only places in this class that set them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (ImFirma != null && ImFirma.Image != null)
                {
                    ImFirma.Image.Dispose();
                }
                if (LogoEmpresa != null && LogoEmpresa.Image != null)
                {
                    LogoEmpresa.Image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: margins hold the logo, the page header holds the title and two
        /// bordered panels of caption/value label pairs, the detail holds the rich-text header, and
        /// the report footer holds the signature block. It also wires the three BeforePrint
        /// handlers. The Margins values 127 and 39 match the TopMargin and BottomMargin band
        /// heights. The RTF loaded from resources is replaced by Html at print time when the query
        /// keys are present.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reportecontrareferencia));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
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
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrservref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrentref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrhoraref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrfecharef = new DevExpress.XtraReports.UI.XRLabel();
            this.xrnumeroref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.ciudad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrescolaridad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.ocupacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.estcivil = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.RichEncabezado.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(806F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LogoEmpresa});
            this.TopMargin.HeightF = 127F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(256.4583F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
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
            this.xrLabel1.Text = "Impreso con www.proveedor-salud.example";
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
            this.xrPanel2,
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 236.0556F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrservref,
            this.xrLabel8,
            this.xrentref,
            this.xrLabel9,
            this.xrhoraref,
            this.xrLabel7,
            this.xrfecharef,
            this.xrnumeroref,
            this.xrLabel3});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0.000222524F, 167.5F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(800.9999F, 64.80562F);
            this.xrPanel2.StylePriority.UseBorders = false;
            this.xrPanel2.Tag = "PACIENTE";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(3.437567F, 46.25005F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(207.2499F, 16.74998F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "Servicio que Contrarefiere";
            // 
            // xrservref
            // 
            this.xrservref.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrservref.CanGrow = false;
            this.xrservref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrservref.LocationFloat = new DevExpress.Utils.PointFloat(227.5831F, 46.25003F);
            this.xrservref.Name = "xrservref";
            this.xrservref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrservref.SizeF = new System.Drawing.SizeF(300.3751F, 16.75002F);
            this.xrservref.StylePriority.UseBorders = false;
            this.xrservref.StylePriority.UseFont = false;
            this.xrservref.Text = "\r\n";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(3.437567F, 24.2501F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(82.45835F, 16.74999F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "Entidad";
            // 
            // xrentref
            // 
            this.xrentref.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrentref.CanGrow = false;
            this.xrentref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrentref.LocationFloat = new DevExpress.Utils.PointFloat(99.60423F, 24.25011F);
            this.xrentref.Name = "xrentref";
            this.xrentref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrentref.SizeF = new System.Drawing.SizeF(300F, 16.75002F);
            this.xrentref.StylePriority.UseBorders = false;
            this.xrentref.StylePriority.UseFont = false;
            this.xrentref.Text = "\r\n";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(577.6875F, 3.999979F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(55.83334F, 16.75002F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "Hora\r\n";
            // 
            // xrhoraref
            // 
            this.xrhoraref.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrhoraref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrhoraref.LocationFloat = new DevExpress.Utils.PointFloat(650.729F, 3.999979F);
            this.xrhoraref.Multiline = true;
            this.xrhoraref.Name = "xrhoraref";
            this.xrhoraref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrhoraref.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xrhoraref.StylePriority.UseBorders = false;
            this.xrhoraref.StylePriority.UseFont = false;
            this.xrhoraref.Text = "\r\n";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(398.9167F, 4.000031F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(55.83334F, 16.75002F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "Fecha";
            // 
            // xrfecharef
            // 
            this.xrfecharef.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrfecharef.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrfecharef.LocationFloat = new DevExpress.Utils.PointFloat(471.9582F, 4.000042F);
            this.xrfecharef.Multiline = true;
            this.xrfecharef.Name = "xrfecharef";
            this.xrfecharef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrfecharef.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xrfecharef.StylePriority.UseBorders = false;
            this.xrfecharef.StylePriority.UseFont = false;
            this.xrfecharef.Text = "\r\n";
            // 
            // xrnumeroref
            // 
            this.xrnumeroref.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrnumeroref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrnumeroref.LocationFloat = new DevExpress.Utils.PointFloat(196.9443F, 4.000031F);
            this.xrnumeroref.Name = "xrnumeroref";
            this.xrnumeroref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrnumeroref.SizeF = new System.Drawing.SizeF(182.264F, 16.75F);
            this.xrnumeroref.StylePriority.UseBorders = false;
            this.xrnumeroref.StylePriority.UseFont = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(3.437567F, 4.000015F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(181.875F, 16.75F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "Numero de Contrareferencia";
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(801.0001F, 21F);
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
            this.ciudad,
            this.xrLabel6,
            this.xrescolaridad,
            this.xrLabel4,
            this.ocupacion,
            this.xrLabel5,
            this.estcivil,
            this.xrLabel2,
            this.xnombre1,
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
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.95834F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(801.0001F, 134.08F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // ciudad
            // 
            this.ciudad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ciudad.CanGrow = false;
            this.ciudad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xrescolaridad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.estcivil.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xnombre1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 5.020844F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(664.1041F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xedad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xfechanac.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xnumero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xentidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xentidad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xdireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xgenero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xtipo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xgenero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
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
            this.xnombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 5.020798F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre";
            // 
            // Reportecontrareferencia
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(21, 23, 127, 39);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
