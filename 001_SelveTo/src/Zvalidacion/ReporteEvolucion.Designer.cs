namespace SelveTo.ZValidacion
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Web;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using ClassLibraryZALTEMEX;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Native;

    public class ReporteEvolucion : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRRichText RichEncabezado;
        private XRPictureBox LogoEmpresa;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfo1;
        private ReportFooterBand ReportFooter;
        private XRLabel Especialista;
        private XRLabel Registro;
        private XRLabel cedula;
        private XRPictureBox ImFirma;
        private XRLabel especialidad;
        private PageHeaderBand PageHeader;
        private XRLabel xnombre;
        private XRLabel xentidad1;
        private XRLabel xtelefono1;
        private XRLabel xdireccion1;
        private XRLabel xnumero1;
        private XRLabel xtipo1;
        private XRLabel xedad1;
        private XRLabel xfechanac1;
        private XRLabel xgenero1;
        private XRLabel xnombre1;
        private XRLabel xtipoafilia1;
        private XRLabel xtipoafilia;
        private XRLabel xentidad;
        private XRLabel xtelefono;
        private XRLabel xdireccion;
        private XRLabel xnumero;
        private XRLabel xtipo;
        private XRLabel xedad;
        private XRLabel xfechanac;
        private XRLabel xgenero;
        private XRLabel xtipousua;
        private XRLabel xtipousua1;
        private XRPanel xrPanel1;
        private XRLabel Titulo;
        private XRLabel ocupacion;
        private XRLabel xrLabel5;
        private XRLabel estcivil;
        private XRLabel xrLabel2;
        private XRPanel xrPanel2;
        private XRLabel xrescolaridad;
        private XRLabel xrLabel4;
        private XRLabel xrLabel6;
        private XRLabel ciudad;
        private XRLabel xrLabel3;
        private XRLabel xrLabel9;
        private XRLabel xrhoraref;
        private XRLabel xrLabel7;
        private XRLabel xrfecharef;
        private XRLabel xrprofesional;
        private XRLabel xrConsecutivo;
        private XRLabel xrLabel10;
        private XRLabel xrLabel8;
        string vGProfId = "";

        public ReporteEvolucion()
        {
            InitializeComponent();
        }
        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
			///PAsar al documento el parámetro de entrada ficha de evolucion            
            string vAUxProfId = "";
            string vAux = "";            
            if (System.Web.HttpContext.Current.Request.QueryString["evolucionid"] != null && System.Web.HttpContext.Current.Request.QueryString["getid"] != null)
            {
                vAux = System.Web.HttpContext.Current.Request.QueryString["evolucionid"].ToString();
                vAUxProfId = TNSBD.ZALTEMEX_Lockup(vAux, "EVOLUCION", "EVOLUCIONID", "PROFID");
                RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlEvolucion(vAux, "EVOLUCION", false);
            }
			///Titulos
            Titulo.Text = "EVOLUCION DE LA HISTORIA CLINICA";			
			DataTable rs = TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 E.EVOLUCIONID,E.HISTORIAID,E.FECHA,E.HORA,E.DESCRIP,E.PROFID,E.RIPCID,E.DIAGID,E.RIPPID,E.PLANTILLA,H.CONTAID,H.CONSECUTIVO, coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,T.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,M.NOMBRE CIUDAD  FROM EVOLUCION E INNER JOIN HISTOCLINICA H ON (E.HISTORIAID=H.HISTORIAID)  INNER JOIN USUAHOSP U ON (U.USUAHOSID=H.USUAHOSID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID)  INNER JOIN ENTIDAD T ON(U.ENTID=T.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)  WHERE E.EVOLUCIONID='" + vAux.Replace("'", "''") + "'");
            if (rs != null)
            {
                foreach (DataRow r in rs.Rows)
                {
                    foreach (DataColumn cl in rs.Columns)
                    {
                        xrConsecutivo.Text = r["CONSECUTIVO"].ToString();
                        xnombre1.Text = r["nombre"].ToString();
                        xgenero1.Text = r["SEXO"].ToString();
                        xfechanac1.Text = r["FECHANAC"].ToString().Length > 10 ? r["FECHANAC"].ToString().Substring(0, 10) : r["FECHANAC"].ToString();
                        xedad1.Text = r["EDAD"].ToString();
                        xtipo1.Text = r["TIPODOC"].ToString();
                        xnumero1.Text = r["CEDULA"].ToString();
                        xdireccion1.Text = r["DIRECCION"].ToString();
                        xtelefono1.Text = r["TELEFONO"].ToString();
                        xentidad1.Text = r["NOMENT"].ToString();
                        xtipoafilia1.Text = r["TIPOAFILIA"].ToString();
                        xtipousua1.Text = r["TIPOUSUA"].ToString();
                        estcivil.Text = r["estadocivil"].ToString();

                        ocupacion.Text = r["OCUPACION"].ToString();
                        xrescolaridad.Text = r["ESCOLARIDAD"].ToString();
                        ciudad.Text = r["CIUDAD"].ToString();

                        xrfecharef.Text = r["FECHA"].ToString().Length > 10 ? r["FECHA"].ToString().Substring(0, 10) : r["FECHA"].ToString();
                        xrhoraref.Text = r["HORA"].ToString();
                    }
                }
            }
            vGProfId = vAUxProfId;
            string atenprofid = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid='" + (vAUxProfId ?? "").Replace("'", "''") + "'";
            if (rs != null)
                rs.Clear();
            rs = TNSBD.ZALTEMEX_QTConsulta(atenprofid);
            if (rs != null)
            {
                foreach (DataRow r in rs.Rows)
                {
                    foreach (DataColumn cl in rs.Columns)
                    {
                        xrprofesional.Text = r["nombres"].ToString();
                        Especialista.Text = r["nombres"].ToString();
                        cedula.Text = "CC. " + r["cedula"].ToString();
                        Registro.Text = "REG. " + r["regprof"].ToString();
                        ImFirma.ImageUrl = r["rutafirma"].ToString();
                        especialidad.Text = r["descripcion"].ToString();
                    }
                }
            }
        }
        
        private void RichEncabezado_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {    
        }

        private void ApplyRTFModification(RichEditDocumentServer server)
        {
            server.Document.DefaultCharacterProperties.FontName = "Arial";
            server.Document.DefaultCharacterProperties.FontSize = 9f;
            server.Document.DefaultCharacterProperties.ForeColor = Color.FromArgb(120, 120, 120);
            server.Document.DefaultParagraphProperties.Alignment = ParagraphAlignment.Justify;

            DocumentRange[] ranges = server.Document.FindAll(".", SearchOptions.None);
            DocumentPosition startPosition = ranges[ranges.Length - 1].End;
            // Remove the text that should not be exported. 
            server.Document.Delete(server.Document.CreateRange(startPosition, server.Document.Range.End.ToInt() - startPosition.ToInt()));

            // Insert new text. 
            DocumentRange newTextRange = server.Document.InsertText(server.Document.Range.End, " [Approved]");
            CharacterProperties cp = server.Document.BeginUpdateCharacters(newTextRange);
            cp.FontName = "Courier New";
            cp.FontSize = 10;
            cp.ForeColor = Color.Red;
            cp.Underline = UnderlineType.Single;
            cp.UnderlineColor = Color.Red;
            server.Document.EndUpdateCharacters(cp);
        }
        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string vPto = "";
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
                vPto = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            if (vPto != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(vPto);
            }
        }
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
           //firma profesional                       
           string vPto = "";

           try
			{
			if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
				vPto = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
			else if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
				vPto = System.Web.HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
			if (vPto != "")
            {
                    ImFirma.Image = Global_asax.CopiaImagen(vPto);
            }
             }catch(Exception ersg)
             {}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteEvolucion));
            this.Detail = new DetailBand();
            this.RichEncabezado = new XRRichText();
            this.TopMargin = new TopMarginBand();
            this.LogoEmpresa = new XRPictureBox();
            this.BottomMargin = new BottomMarginBand();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel1 = new XRLabel();
            this.ReportFooter = new ReportFooterBand();
            this.especialidad = new XRLabel();
            this.ImFirma = new XRPictureBox();
            this.Registro = new XRLabel();
            this.cedula = new XRLabel();
            this.Especialista = new XRLabel();
            this.PageHeader = new PageHeaderBand();
            this.xrLabel8 = new XRLabel();
            this.xrPanel2 = new XRPanel();
            this.xrLabel9 = new XRLabel();
            this.xrhoraref = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrfecharef = new XRLabel();
            this.xrprofesional = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.Titulo = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xrConsecutivo = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.ciudad = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrescolaridad = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.ocupacion = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.estcivil = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xnombre1 = new XRLabel();
            this.xedad1 = new XRLabel();
            this.xedad = new XRLabel();
            this.xfechanac = new XRLabel();
            this.xfechanac1 = new XRLabel();
            this.xnumero = new XRLabel();
            this.xnumero1 = new XRLabel();
            this.xtelefono = new XRLabel();
            this.xtelefono1 = new XRLabel();
            this.xtipousua1 = new XRLabel();
            this.xtipousua = new XRLabel();
            this.xtipoafilia1 = new XRLabel();
            this.xdireccion1 = new XRLabel();
            this.xtipoafilia = new XRLabel();
            this.xentidad = new XRLabel();
            this.xentidad1 = new XRLabel();
            this.xdireccion = new XRLabel();
            this.xgenero1 = new XRLabel();
            this.xtipo1 = new XRLabel();
            this.xtipo = new XRLabel();
            this.xgenero = new XRLabel();
            this.xnombre = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.RichEncabezado});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 18.37502F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // RichEncabezado
            // 
            this.RichEncabezado.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(803F, 15.75F);
            this.RichEncabezado.StylePriority.UseFont = false;
            this.RichEncabezado.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.RichEncabezado_BeforePrint);
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.LogoEmpresa});
            this.TopMargin.HeightF = 127F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(256.4583F, 120F);
            this.LogoEmpresa.Sizing = ImageSizeMode.StretchImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 19.29169F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 13F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7083F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.reportes-clinicos.example";
            this.xrLabel1.TextAlignment = TextAlignment.MiddleRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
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
            this.especialidad.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidad.SizeF = new System.Drawing.SizeF(385.8333F, 18.83337F);
            this.especialidad.StylePriority.UseFont = false;
            this.especialidad.StylePriority.UseTextAlignment = false;
            this.especialidad.Text = "Especialista";
            this.especialidad.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // ImFirma
            // 
            this.ImFirma.ImageAlignment = ImageAlignment.MiddleCenter;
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
            this.Registro.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.Registro.SizeF = new System.Drawing.SizeF(108.3333F, 18.83334F);
            this.Registro.StylePriority.UseFont = false;
            this.Registro.StylePriority.UseTextAlignment = false;
            this.Registro.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // cedula
            // 
            this.cedula.Font = new System.Drawing.Font("Arial", 8.3F);
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(493.2083F, 89.1666F);
            this.cedula.Name = "cedula";
            this.cedula.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.cedula.SizeF = new System.Drawing.SizeF(103.5417F, 18.83334F);
            this.cedula.StylePriority.UseFont = false;
            this.cedula.StylePriority.UseTextAlignment = false;
            this.cedula.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // Especialista
            // 
            this.Especialista.Font = new System.Drawing.Font("Arial", 8.3F);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(455.7083F, 68.49991F);
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "Especialista";
            this.Especialista.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.xrLabel8,
            this.xrPanel2,
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 226.0556F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = BorderSide.None;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5384F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(121.4376F, 20.99998F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "EVOLUCION";
            this.xrLabel8.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = BorderSide.All;
            this.xrPanel2.Controls.AddRange(new XRControl[] {
            this.xrLabel9,
            this.xrhoraref,
            this.xrLabel7,
            this.xrfecharef,
            this.xrprofesional,
            this.xrLabel3});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0.000222524F, 196.5384F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(801F, 29.51724F);
            this.xrPanel2.StylePriority.UseBorders = false;
            this.xrPanel2.Tag = "PACIENTE";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = BorderSide.None;
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(577.6875F, 5.999979F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(55.83334F, 16.75002F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "Hora\r\n";
            // 
            // xrhoraref
            // 
            this.xrhoraref.Borders = BorderSide.None;
            this.xrhoraref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrhoraref.LocationFloat = new DevExpress.Utils.PointFloat(650.729F, 5.999979F);
            this.xrhoraref.Multiline = true;
            this.xrhoraref.Name = "xrhoraref";
            this.xrhoraref.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrhoraref.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xrhoraref.StylePriority.UseBorders = false;
            this.xrhoraref.StylePriority.UseFont = false;
            this.xrhoraref.Text = "\r\n";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = BorderSide.None;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(398.9167F, 6.000031F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(55.83334F, 16.75002F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "Fecha";
            // 
            // xrfecharef
            // 
            this.xrfecharef.Borders = BorderSide.None;
            this.xrfecharef.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrfecharef.LocationFloat = new DevExpress.Utils.PointFloat(471.9582F, 6.000042F);
            this.xrfecharef.Multiline = true;
            this.xrfecharef.Name = "xrfecharef";
            this.xrfecharef.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrfecharef.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xrfecharef.StylePriority.UseBorders = false;
            this.xrfecharef.StylePriority.UseFont = false;
            this.xrfecharef.Text = "\r\n";
            // 
            // xrprofesional
            // 
            this.xrprofesional.Borders = BorderSide.None;
            this.xrprofesional.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrprofesional.LocationFloat = new DevExpress.Utils.PointFloat(124.8957F, 6.000015F);
            this.xrprofesional.Name = "xrprofesional";
            this.xrprofesional.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrprofesional.SizeF = new System.Drawing.SizeF(254.3126F, 16.75F);
            this.xrprofesional.StylePriority.UseBorders = false;
            this.xrprofesional.StylePriority.UseFont = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = BorderSide.None;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(3.437567F, 6.000015F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(109.4581F, 16.75F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "Profesional";
            // 
            // Titulo
            // 
            this.Titulo.Borders = BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(801.0001F, 21F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
            this.xrConsecutivo,
            this.xrLabel10,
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
            // xrConsecutivo
            // 
            this.xrConsecutivo.Borders = BorderSide.None;
            this.xrConsecutivo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrConsecutivo.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 5.020813F);
            this.xrConsecutivo.Multiline = true;
            this.xrConsecutivo.Name = "xrConsecutivo";
            this.xrConsecutivo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrConsecutivo.SizeF = new System.Drawing.SizeF(139.4791F, 16.75F);
            this.xrConsecutivo.StylePriority.UseBorders = false;
            this.xrConsecutivo.StylePriority.UseFont = false;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = BorderSide.None;
            this.xrLabel10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 5.020813F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(120.8332F, 16.75F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "Número Historia";
            // 
            // ciudad
            // 
            this.ciudad.Borders = BorderSide.None;
            this.ciudad.CanGrow = false;
            this.ciudad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.ciudad.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 115.7917F);
            this.ciudad.Name = "ciudad";
            this.ciudad.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.ciudad.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.ciudad.StylePriority.UseBorders = false;
            this.ciudad.StylePriority.UseFont = false;
            this.ciudad.Text = "\r\n";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = BorderSide.None;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(3.437566F, 115.7917F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(109.4583F, 16.74998F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "Ciudad";
            // 
            // xrescolaridad
            // 
            this.xrescolaridad.Borders = BorderSide.None;
            this.xrescolaridad.CanGrow = false;
            this.xrescolaridad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrescolaridad.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 115.7917F);
            this.xrescolaridad.Name = "xrescolaridad";
            this.xrescolaridad.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrescolaridad.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xrescolaridad.StylePriority.UseBorders = false;
            this.xrescolaridad.StylePriority.UseFont = false;
            this.xrescolaridad.Text = "\r\n";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 115.7917F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "Escolaridad";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 97.31253F);
            this.ocupacion.Name = "ocupacion";
            this.ocupacion.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.ocupacion.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.ocupacion.StylePriority.UseBorders = false;
            this.ocupacion.StylePriority.UseFont = false;
            this.ocupacion.Text = "\r\n";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = BorderSide.None;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(3.437545F, 97.31255F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Ocupación";
            // 
            // estcivil
            // 
            this.estcivil.Borders = BorderSide.None;
            this.estcivil.CanGrow = false;
            this.estcivil.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 60.52085F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 60.52084F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(109.4583F, 16.74999F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Estado Civil\r\n";
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 5.020844F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // xedad1
            // 
            this.xedad1.Borders = BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(649.8541F, 23.77087F);
            this.xedad1.Multiline = true;
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.Text = "\r\n";
            // 
            // xedad
            // 
            this.xedad.Borders = BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 23.7708F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.Text = "Edad (Años)";
            // 
            // xfechanac
            // 
            this.xfechanac.Borders = BorderSide.None;
            this.xfechanac.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(258.243F, 23.7708F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(129.1666F, 16.75F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nacimiento";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(394.7187F, 23.7708F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(88.51398F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xnumero
            // 
            this.xnumero.Borders = BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(258.243F, 41.52084F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(61.45834F, 16.75F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.Text = "Número";
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(394.7187F, 41.52083F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(88.51401F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 41.52084F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(62.45831F, 16.75F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.Text = "Teléfono";
            // 
            // xtelefono1
            // 
            this.xtelefono1.Borders = BorderSide.None;
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 41.52083F);
            this.xtelefono1.Multiline = true;
            this.xtelefono1.Name = "xtelefono1";
            this.xtelefono1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono1.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xtelefono1.StylePriority.UseBorders = false;
            this.xtelefono1.StylePriority.UseFont = false;
            this.xtelefono1.Text = "\r\n";
            // 
            // xtipousua1
            // 
            this.xtipousua1.Borders = BorderSide.None;
            this.xtipousua1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(649.8541F, 79.27084F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(143.8542F, 16.74998F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 79.27084F);
            this.xtipousua.Name = "xtipousua";
            this.xtipousua.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua.SizeF = new System.Drawing.SizeF(120.375F, 16.75F);
            this.xtipousua.StylePriority.UseBorders = false;
            this.xtipousua.StylePriority.UseFont = false;
            this.xtipousua.Text = "Tipo de Usuario";
            // 
            // xtipoafilia1
            // 
            this.xtipoafilia1.Borders = BorderSide.None;
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(649.5208F, 97.31253F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(144.1876F, 16.75F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 60.52082F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(519.5209F, 97.31254F);
            this.xtipoafilia.Name = "xtipoafilia";
            this.xtipoafilia.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia.SizeF = new System.Drawing.SizeF(120.8333F, 16.75F);
            this.xtipoafilia.StylePriority.UseBorders = false;
            this.xtipoafilia.StylePriority.UseFont = false;
            this.xtipoafilia.Text = "Tipo de Afiliado";
            // 
            // xentidad
            // 
            this.xentidad.Borders = BorderSide.None;
            this.xentidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 79.27083F);
            this.xentidad.Name = "xentidad";
            this.xentidad.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad.SizeF = new System.Drawing.SizeF(82.45835F, 16.74999F);
            this.xentidad.StylePriority.UseBorders = false;
            this.xentidad.StylePriority.UseFont = false;
            this.xentidad.Text = "Entidad";
            // 
            // xentidad1
            // 
            this.xentidad1.Borders = BorderSide.None;
            this.xentidad1.CanGrow = false;
            this.xentidad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 79.27084F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(358.7084F, 16.75001F);
            this.xentidad1.StylePriority.UseBorders = false;
            this.xentidad1.StylePriority.UseFont = false;
            this.xentidad1.Text = "\r\n";
            // 
            // xdireccion
            // 
            this.xdireccion.Borders = BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 60.52082F);
            this.xdireccion.Name = "xdireccion";
            this.xdireccion.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion.SizeF = new System.Drawing.SizeF(82.45837F, 16.75002F);
            this.xdireccion.StylePriority.UseBorders = false;
            this.xdireccion.StylePriority.UseFont = false;
            this.xdireccion.Text = "Dirección";
            // 
            // xgenero1
            // 
            this.xgenero1.Borders = BorderSide.None;
            this.xgenero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 23.7708F);
            this.xgenero1.Name = "xgenero1";
            this.xgenero1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero1.SizeF = new System.Drawing.SizeF(32.29164F, 16.75F);
            this.xgenero1.StylePriority.UseBorders = false;
            this.xgenero1.StylePriority.UseFont = false;
            // 
            // xtipo1
            // 
            this.xtipo1.Borders = BorderSide.None;
            this.xtipo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(124.8959F, 41.52083F);
            this.xtipo1.Multiline = true;
            this.xtipo1.Name = "xtipo1";
            this.xtipo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo1.SizeF = new System.Drawing.SizeF(32.29163F, 16.75F);
            this.xtipo1.StylePriority.UseBorders = false;
            this.xtipo1.StylePriority.UseFont = false;
            // 
            // xtipo
            // 
            this.xtipo.Borders = BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(3.437561F, 41.52082F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(118F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.Text = "Tipo Identificación";
            // 
            // xgenero
            // 
            this.xgenero.Borders = BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 23.77086F);
            this.xgenero.Name = "xgenero";
            this.xgenero.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xgenero.SizeF = new System.Drawing.SizeF(82.45837F, 16.75F);
            this.xgenero.StylePriority.UseBorders = false;
            this.xgenero.StylePriority.UseFont = false;
            this.xgenero.Text = "Género";
            // 
            // xnombre
            // 
            this.xnombre.Borders = BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(3.437543F, 5.020798F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre";
            // 
            // ReporteEvolucion
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(24, 23, 127, 39);
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
	}
}
