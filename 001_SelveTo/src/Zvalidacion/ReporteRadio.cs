/*
 * Fills a printable report for one Radio 223 record whose id comes from the request's "histoid"
 * query string. The report-level BeforePrint handler parses that id, loads the body HTML, chooses
 * the title control and revocation labels by history type, queries the patient header and
 * contract, and then queries the treating and additional professionals. It stores the two
 * professional ids in fields, and the two signature-picture handlers read those fields when their
 * controls print, resolving each signature path on disk before loading the image. Every handler
 * reads HttpContext.Current, so the report only works while a web request is being served.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Web;
using DevExpress.XtraReports.UI;
using System.Data;
using System.Data.SqlClient;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;


namespace SelveTo.ZValidacion
{
    /// <summary>
    /// Report whose layout comes from InitializeComponent and whose data is filled in entirely by
    /// the BeforePrint handlers wired there.
    /// </summary>
    public class ReporteRadio : DevExpress.XtraReports.UI.XtraReport
    {
        private IContainer components;

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRRichText RichEncabezado;
        private XRPictureBox LogoEmpresa;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfo1;
        private PageHeaderBand PageHeader;
        /// <summary>
        /// Header labels come in pairs: the name without a trailing 1 holds the fixed caption, and
        /// the name ending in 1 receives the value from the history row.
        /// </summary>
        private XRLabel xnombre;
        private XRLabel xentidad1;
        private XRLabel xtelefono1;
        private XRLabel xdireccion1;
        private XRLabel xnumero1;
        private XRLabel xtipo1;
        private XRLabel xedad1;
        private XRLabel xfechanac1;
        private XRLabel xgenero1;
        private XRLabel xnhc1;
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
        private XRLabel xnhc;
        private XRLabel xtipousua;
        private XRLabel xtipousua1;
        private XRPanel xrPanel1;
        /// <summary>
        /// Titulo and TituloX occupy the same spot in the page header; the BeforePrint handler
        /// makes exactly one of them visible.
        /// </summary>
        private XRLabel Titulo;
        private XRLabel ocupacion;
        private XRLabel xrLabel5;
        private XRLabel estcivil;
        private XRLabel xrLabel2;
        private XRLabel xrLabel4;
        private XRLabel xrContrato;
        private XRControlStyle xrControlStyle1;
        private XRRichText TituloX;
        /// <summary>
        /// The controls ending in 2 show the additional professional, and the controls without the
        /// suffix show the treating professional.
        /// </summary>
        private XRLabel Especialista2;
        private XRLabel cedula2;
        private XRLabel Registro2;
        private XRPictureBox ImFirma2;
        private XRLabel especialidad2;
        private XRLabel Especialista;
        private XRLabel cedula;
        private XRLabel Registro;
        private XRPictureBox ImFirma;
        private XRLabel especialidad;
        private XRLabel xrrevocacion;
        private XRLabel xrrevocacion1;
        private ReportFooterBand ReportFooter;

        /// <summary>
        /// Professional ids copied from the BeforePrint locals at its end, so the signature
        /// handlers can look up the signature path for the same history.
        /// </summary>
        private string vGProfId = "";
        private string vGProfAdic = "";

        public ReporteRadio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point for filling the report; it returns early when the query-string id is absent
        /// or not a number, and then nothing below runs and both id fields stay empty.
        /// </summary>
        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // These locals shadow the fields of the same name; the fields only receive their
            // values at the assignments near the end.
            String vGProfId = "";
            String auxContra = "";
            string vGProfAdic = "";
            string vTipoHc = "";
            LogoEmpresa.ImageUrl = "~/Images/ASPxRoundPanel/765925968/LogoReporte.jpg";
            if (System.Web.HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                auxContra = System.Web.HttpContext.Current.Request.QueryString["histoid"].ToString();
                long auxHistoriaId;
                // Only a value that parses as a long goes on to the lookups and to the query built
                // from it; for example "abc" stops the whole fill here.
                if (!long.TryParse(auxContra, out auxHistoriaId))
                    return;
                // histoid is the RADIO223 record's id (WFRadio1, WFRadio2), which has no additional
                // professional; its type is the TIPOHISTOCLINICA row coded RADIO<TIPO>.
                vGProfId = TNSBD.ZALTEMEX_Lockup(auxContra, "RADIO223", "RADIO223ID", "PROFID");
                vTipoHc = TNSBD.ZALTEMEX_Lockup("RADIO" + TNSBD.ZALTEMEX_Lockup(auxContra, "RADIO223", "RADIO223ID", "TIPO"), "TIPOHISTOCLINICA", "CODTIPO", "TIPOHISTOCLINICAID");
                RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlReporteRadio223(auxContra);
                RichEncabezado.ResetTextAlignment();
            }
            else
                return;
            Titulo.Visible = true;
            TituloX.Visible = false;
            // History type 132 shows the revocation labels and swaps to the rich-text title, which
            // takes the title as HTML; any other type uses the plain label and hides the
            // revocation labels.
            if (vTipoHc == "132")
            {
                xrrevocacion.Visible = true;
                xrrevocacion1.Visible = true;
                Titulo.Visible = false;
                TituloX.Visible = true;
                TituloX.Html=Globales.vtituloReporte;
            }
            else
            {
                xrrevocacion.Visible = false;
                xrrevocacion1.Visible = false;
                Titulo.Text = Globales.vtituloReporte;
            }

            
            // The estadocivil codes 0 to 4 become text, and any other code gives an empty string;
            // for example 2 becomes "Union Libre". The record holds no contract, so CONTRATO is
            // empty, and the occupation comes through an INNER JOIN, so a user without a
            // matching occupation returns no row and the header keeps its designed text.
            string SqlHistoClinica = "SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, O.DESCRIPCION ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,'' CONTRATO "+
                                      " from RADIO223 H INNER JOIN USUAHOSP U ON (H.USUAHOSID= U.USUAHOSID) "+
                                      " INNER JOIN OCUPACION O ON (O.OCUPID= U.OCUPID) " +
                                      " where H.RADIO223ID=@p0";


            // History type 131 hides the whole page header (patient panel and title), whatever the
            // title branch above chose.
            if (vTipoHc == "131")
                PageHeader.Visible = false;
            else
                PageHeader.Visible = true;

            // This sets the revocation label visibility again from a second lookup of the history
            // type, with the same outcome as the branch above.
            if (vTipoHc == "132")
            {
                xrrevocacion.Visible = true;
                xrrevocacion1.Visible = true;
            }
            else
            {
                xrrevocacion.Visible = false;
                xrrevocacion1.Visible = false;
            }
            System.Data.DataTable DataHistoClinica = Global_asax.Consulta(SqlHistoClinica, auxContra);
            if (DataHistoClinica != null)
            {
                foreach (System.Data.DataRow fila in DataHistoClinica.Rows)
                {
                    // None of the assignments depend on the column, so each one repeats once per
                    // column; with several rows, the labels end up with the last row's values.
                    foreach (System.Data.DataColumn columna in DataHistoClinica.Columns)
                    {
                        xnombre1.Text = fila["nombre"].ToString();
                        xnhc1.Text = fila["CONSECUTIVO"].ToString();
                        xgenero1.Text = fila["SEXO"].ToString();
                        // Keeps only the first ten characters, so a value such as "15/03/1980
                        // 12:00:00 a.m." prints as "15/03/1980".
                        xfechanac1.Text = fila["FECHANAC"].ToString().Length > 10 ? fila["FECHANAC"].ToString().Substring(0, 10) : fila["FECHANAC"].ToString();
                        string VdmaFecha = "";
                        // DMA selects the age unit: "3" gives days, "2" gives months, and anything
                        // else, including an empty value, gives years. For example EDAD 8 with DMA
                        // 2 prints "8 Meses".
                        if (fila["DMA"].ToString() == "3")
                        {
                            VdmaFecha = "Dias";
                        }
                        else if (fila["DMA"].ToString() == "2")
                        {
                            VdmaFecha = "Meses";
                        }
                        else
                        {
                            VdmaFecha = "Años";
                        }
                        xedad1.Text = fila["EDAD"].ToString() + " " + VdmaFecha;
                        xtipo1.Text = fila["TIPODOC"].ToString();
                        xnumero1.Text = fila["CEDULA"].ToString();
                        xdireccion1.Text = fila["DIRECCION"].ToString();
                        xtelefono1.Text = fila["TELEFONO"].ToString();
                        xentidad1.Text = fila["NOMENT"].ToString();
                        xtipoafilia1.Text = fila["TIPOAFILIA"].ToString();
                        
                        xtipousua1.Text = fila["TIPOUSUA"].ToString();


                        estcivil.Text = fila["estadocivil"].ToString();
                        ocupacion.Text = fila["ocupadesc"].ToString();
                        string auxUsuaHosId = fila["USUAHOSID"].ToString();
                        // In Firebird, NUMERO||' '||DESCRIP is NULL when either part is NULL, and
                        // ToString turns that into an empty string. That empty string sends the
                        // code to the fallbacks: first the id from getIDContratoVigente passed to
                        // DescripContrato, then getNombrePrimerContratoVigente, and finally an
                        // empty label.
                        if(fila["CONTRATO"].ToString() !="")
                        {
                            xrContrato.Text = fila["CONTRATO"].ToString();
                        }
                        else
                        {
                            var vUltimoContratoUsuaHosID = Global_asax.getIDContratoVigente(auxUsuaHosId);
                            if (vUltimoContratoUsuaHosID != "")
                            {
                                xrContrato.Text = Global_asax.DescripContrato(vUltimoContratoUsuaHosID);
                            }
                            else
                            {
                                var vContratoDescip1 = Global_asax.getNombrePrimerContratoVigente(auxUsuaHosId);
                                if (vContratoDescip1!= "")
                                {
                                    xrContrato.Text = vContratoDescip1;
                                }
                                else
                                {
                                    xrContrato.Text = "";
                                }
                            }
                        }
                    }
                }
            }
            // These copies hand the ids to ImFirma_BeforePrint and ImFirma2_BeforePrint, which run
            // when their controls print and read only the fields.
            this.vGProfId = vGProfId;
            this.vGProfAdic = vGProfAdic;
            // Each professional query joins on the specialty, so a professional without a matching
            // specialty returns no row and the labels keep their designed text.
            string SqlProf = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + vGProfId;
            DataHistoClinica.Clear();
            DataHistoClinica = TNSBD.ZALTEMEX_QTConsulta(SqlProf);
            if (DataHistoClinica != null)
            {
                foreach (System.Data.DataRow fila in DataHistoClinica.Rows)
                {
                    foreach (System.Data.DataColumn columna in DataHistoClinica.Columns)
                    {
                        Especialista.Text = fila["nombres"].ToString();
                        cedula.Text = "CC. " + fila["cedula"].ToString();
                        Registro.Text = "REG. " + fila["regprof"].ToString();
                        ImFirma.ImageUrl = fila["rutafirma"].ToString();
                        especialidad.Text = fila["descripcion"].ToString();
                    }
                }
            }
            // The additional-professional block runs only when PROFADIC holds a value; otherwise
            // the second signature controls keep their design-time content.
            if (vGProfAdic != "" && vGProfAdic != null)
            {
                string SqlProf2 = "select p1.nombre||' '||p1.apellidos nombres,p1.cedula,p1.regprof,p1.rutafirma,e.descripcion from profesional p1, especialidad e where p1.espeid=e.espeid and p1.profid=" + vGProfAdic;
                DataHistoClinica.Clear();
                DataHistoClinica = TNSBD.ZALTEMEX_QTConsulta(SqlProf2);
                if (DataHistoClinica != null)
                {
                    foreach (System.Data.DataRow fila in DataHistoClinica.Rows)
                    {
                        foreach (System.Data.DataColumn columna in DataHistoClinica.Columns)
                        {
                            Especialista2.Text = fila["nombres"].ToString();
                            cedula2.Text = "CC. " + fila["cedula"].ToString();
                            Registro2.Text = "REG. " + fila["regprof"].ToString();
                            ImFirma2.ImageUrl = fila["rutafirma"].ToString();
                            especialidad2.Text = fila["descripcion"].ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the logo from its physical path only when the file exists; if it does not, the
        /// control keeps the ImageUrl that was set in the designer and again in
        /// Reporte_BeforePrint.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String auxRutaLogoEmpresa = "";            
            if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/Images/ASPxRoundPanel/765925968/LogoReporte.jpg")))
            {                
                auxRutaLogoEmpresa = System.Web.HttpContext.Current.Server.MapPath("~/Images/ASPxRoundPanel/765925968/LogoReporte.jpg");
            }
            if (auxRutaLogoEmpresa != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(auxRutaLogoEmpresa);
            }
            
        }
        /// <summary>
        /// Resolves the additional professional's signature path the same way ImFirma_BeforePrint
        /// does, and only when vGProfAdic is set.
        /// </summary>
        private void ImFirma2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String auxRutaFirma = "";
            if (vGProfAdic != "" && vGProfAdic != null)
            {
                try
                {
                    if (System.IO.File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfAdic, "profesional", "profid", "rutafirma")))
                    {
                        auxRutaFirma = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfAdic, "profesional", "profid", "rutafirma");
                    }
                    else if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfAdic, "profesional", "profid", "rutafirma"))))
                    {
                        auxRutaFirma = System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfAdic, "profesional", "profid", "rutafirma"));
                    }
                    if (auxRutaFirma != "")
                    {
                        ImFirma2.Image = Global_asax.CopiaImagen(auxRutaFirma);
                    }
                }
                catch (Exception E)
                { }
            }
        }

        /// <summary>
        /// Tries rutafirma first as a physical path and then as a virtual path through
        /// Server.MapPath, and loads the first one that exists. Any exception, such as MapPath
        /// rejecting the path or the image failing to load, is caught, and the picture stays as the
        /// ImageUrl from the main handler left it.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String auxRutaFirma = "";
             
            try
            {
                if (System.IO.File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    auxRutaFirma = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    auxRutaFirma = System.Web.HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                if (auxRutaFirma != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(auxRutaFirma);
                }
            }
            catch (Exception E)
            {
                 E.ToString();
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the report when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteRadio));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.TituloX = new DevExpress.XtraReports.UI.XRRichText();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrContrato = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.Especialista2 = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Registro2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.especialidad2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
            this.cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.Registro = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
            this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrrevocacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrrevocacion1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TituloX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.RichEncabezado});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 21.50002F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBorderDashStyle = false;
            this.Detail.StylePriority.UseFont = false;
            this.Detail.StylePriority.UseTextAlignment = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // RichEncabezado
            // 
            this.RichEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(25.625F, 0F);
            this.RichEncabezado.Name = "RichEncabezado";
            this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
            this.RichEncabezado.SizeF = new System.Drawing.SizeF(733.7292F, 21.50002F);
            this.RichEncabezado.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LogoEmpresa});
            this.TopMargin.HeightF = 127F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/ASPxRoundPanel/765925968/LogoReporte.jpg";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(256.4583F, 120F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 14.08335F;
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
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(530.7084F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2291F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.impresor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TituloX,
            this.Titulo,
            this.xrPanel1});
            this.PageHeader.HeightF = 182.2084F;
            this.PageHeader.Name = "PageHeader";
            // 
            // TituloX
            // 
            this.TituloX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TituloX.LocationFloat = new DevExpress.Utils.PointFloat(80.80204F, 3.000005F);
            this.TituloX.Name = "TituloX";
            this.TituloX.SerializableRtfString = resources.GetString("TituloX.SerializableRtfString");
            this.TituloX.SizeF = new System.Drawing.SizeF(657.1147F, 21F);
            this.TituloX.StylePriority.UseFont = false;
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(80.80204F, 3.000005F);
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(656.9062F, 21F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "Nombre";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.Titulo.Visible = false;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xrContrato,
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
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(3.843768F, 29.95834F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(783.7604F, 139.125F);
            this.xrPanel1.StylePriority.UseBorders = false;
            this.xrPanel1.Tag = "PACIENTE";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(346.2604F, 78.52084F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(109.7812F, 16.74999F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "Contrato";
            // 
            // xrContrato
            // 
            this.xrContrato.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrContrato.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrContrato.LocationFloat = new DevExpress.Utils.PointFloat(456.3021F, 97.27F);
            this.xrContrato.Multiline = true;
            this.xrContrato.Name = "xrContrato";
            this.xrContrato.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrContrato.SizeF = new System.Drawing.SizeF(321.3021F, 16.74998F);
            this.xrContrato.StylePriority.UseBorders = false;
            this.xrContrato.StylePriority.UseFont = false;
            this.xrContrato.Text = "\r\n";
            // 
            // ocupacion
            // 
            this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ocupacion.CanGrow = false;
            this.ocupacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(456.3021F, 115.3125F);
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
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(346.8438F, 115.3125F);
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
            this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(114.4793F, 115.3125F);
            this.estcivil.Name = "estcivil";
            this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.estcivil.SizeF = new System.Drawing.SizeF(229.4583F, 16.75F);
            this.estcivil.StylePriority.UseBorders = false;
            this.estcivil.StylePriority.UseFont = false;
            this.estcivil.Text = "\r\n";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(14.43754F, 116.0208F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(96.56245F, 16.74999F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "Estado Civil\r\n";
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 5.020809F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(406.625F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(545.4116F, 5.020809F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(125.7551F, 16.75F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.Text = "Historia Clínica No.";
            // 
            // xnhc1
            // 
            this.xnhc1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(671.1667F, 5.020809F);
            this.xnhc1.Name = "xnhc1";
            this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc1.SizeF = new System.Drawing.SizeF(88.1875F, 16.74999F);
            this.xnhc1.StylePriority.UseBorders = false;
            this.xnhc1.StylePriority.UseFont = false;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(671.1667F, 23.77087F);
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
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(545.4116F, 23.77087F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(85F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.Text = "Edad ";
            // 
            // xfechanac
            // 
            this.xfechanac.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(346.2603F, 23.77078F);
            this.xfechanac.Name = "xfechanac";
            this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac.SizeF = new System.Drawing.SizeF(108.9583F, 16.75F);
            this.xfechanac.StylePriority.UseBorders = false;
            this.xfechanac.StylePriority.UseFont = false;
            this.xfechanac.Text = "Fecha de Nac.";
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(455.2186F, 23.77088F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(84.58337F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            // 
            // xnumero
            // 
            this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(346.2604F, 43.77085F);
            this.xnumero.Name = "xnumero";
            this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero.SizeF = new System.Drawing.SizeF(66.23958F, 16.75F);
            this.xnumero.StylePriority.UseBorders = false;
            this.xnumero.StylePriority.UseFont = false;
            this.xnumero.Text = "Número";
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(456.0416F, 43.77F);
            this.xnumero1.Multiline = true;
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(83.76044F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.Text = "\r\n";
            // 
            // xtelefono
            // 
            this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(346.5209F, 61.77085F);
            this.xtelefono.Name = "xtelefono";
            this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtelefono.SizeF = new System.Drawing.SizeF(103.4583F, 16.75F);
            this.xtelefono.StylePriority.UseBorders = false;
            this.xtelefono.StylePriority.UseFont = false;
            this.xtelefono.Text = "Teléfono";
            // 
            // xtelefono1
            // 
            this.xtelefono1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtelefono1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(456.0416F, 61.77F);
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
            this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(456.3021F, 78.52F);
            this.xtipousua1.Multiline = true;
            this.xtipousua1.Name = "xtipousua1";
            this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua1.SizeF = new System.Drawing.SizeF(321.3021F, 16.74998F);
            this.xtipousua1.StylePriority.UseBorders = false;
            this.xtipousua1.StylePriority.UseFont = false;
            this.xtipousua1.Text = "\r\n";
            // 
            // xtipousua
            // 
            this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipousua.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(346.5209F, 97.27084F);
            this.xtipousua.Name = "xtipousua";
            this.xtipousua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipousua.SizeF = new System.Drawing.SizeF(109.7812F, 16.74999F);
            this.xtipousua.StylePriority.UseBorders = false;
            this.xtipousua.StylePriority.UseFont = false;
            this.xtipousua.Text = "Tipo de Usuario";
            // 
            // xtipoafilia1
            // 
            this.xtipoafilia1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(113.3021F, 97.27084F);
            this.xtipoafilia1.Multiline = true;
            this.xtipoafilia1.Name = "xtipoafilia1";
            this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia1.SizeF = new System.Drawing.SizeF(230.6355F, 16.74999F);
            this.xtipoafilia1.StylePriority.UseBorders = false;
            this.xtipoafilia1.StylePriority.UseFont = false;
            this.xtipoafilia1.Text = "\r\n";
            // 
            // xdireccion1
            // 
            this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion1.CanGrow = false;
            this.xdireccion1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 61.77085F);
            this.xdireccion1.Name = "xdireccion1";
            this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdireccion1.SizeF = new System.Drawing.SizeF(231.0417F, 16.74999F);
            this.xdireccion1.StylePriority.UseBorders = false;
            this.xdireccion1.StylePriority.UseFont = false;
            this.xdireccion1.Text = "\r\n";
            // 
            // xtipoafilia
            // 
            this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipoafilia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(15.35419F, 97.27084F);
            this.xtipoafilia.Name = "xtipoafilia";
            this.xtipoafilia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipoafilia.SizeF = new System.Drawing.SizeF(97.9479F, 16.74999F);
            this.xtipoafilia.StylePriority.UseBorders = false;
            this.xtipoafilia.StylePriority.UseFont = false;
            this.xtipoafilia.Text = "Tipo de Afiliado";
            // 
            // xentidad
            // 
            this.xentidad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xentidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(14.43754F, 79.27083F);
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
            this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 80.52082F);
            this.xentidad1.Name = "xentidad1";
            this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xentidad1.SizeF = new System.Drawing.SizeF(231.0417F, 16.75F);
            this.xentidad1.StylePriority.UseBorders = false;
            this.xentidad1.StylePriority.UseFont = false;
            this.xentidad1.Text = "\r\n";
            // 
            // xdireccion
            // 
            this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xdireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(14.43754F, 60.52082F);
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
            this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 23.77087F);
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
            this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(112.8959F, 40.52079F);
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
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(14.43756F, 41.52084F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.Text = "Tipo";
            // 
            // xgenero
            // 
            this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xgenero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(14.43754F, 23.77086F);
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
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(14.43754F, 5.020798F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(82.45835F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.Text = "Nombre vv";
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // Especialista2
            // 
            this.Especialista2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Especialista2.LocationFloat = new DevExpress.Utils.PointFloat(447.7083F, 83.49991F);
            this.Especialista2.Name = "Especialista2";
            this.Especialista2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista2.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista2.StylePriority.UseFont = false;
            this.Especialista2.StylePriority.UseTextAlignment = false;
            this.Especialista2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // cedula2
            // 
            this.cedula2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cedula2.LocationFloat = new DevExpress.Utils.PointFloat(447.7083F, 103.3333F);
            this.cedula2.Name = "cedula2";
            this.cedula2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedula2.SizeF = new System.Drawing.SizeF(133.7501F, 18.83334F);
            this.cedula2.StylePriority.UseFont = false;
            this.cedula2.StylePriority.UseTextAlignment = false;
            this.cedula2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // Registro2
            // 
            this.Registro2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Registro2.LocationFloat = new DevExpress.Utils.PointFloat(603.5418F, 102.3332F);
            this.Registro2.Name = "Registro2";
            this.Registro2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Registro2.SizeF = new System.Drawing.SizeF(134.375F, 18.83334F);
            this.Registro2.StylePriority.UseFont = false;
            this.Registro2.StylePriority.UseTextAlignment = false;
            this.Registro2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // ImFirma2
            // 
            this.ImFirma2.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma2.LocationFloat = new DevExpress.Utils.PointFloat(447.7084F, 0F);
            this.ImFirma2.Name = "ImFirma2";
            this.ImFirma2.SizeF = new System.Drawing.SizeF(290.2084F, 83.49991F);
            this.ImFirma2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma2_BeforePrint);
            // 
            // especialidad2
            // 
            this.especialidad2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.especialidad2.LocationFloat = new DevExpress.Utils.PointFloat(406.1666F, 123.2915F);
            this.especialidad2.Multiline = true;
            this.especialidad2.Name = "especialidad2";
            this.especialidad2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidad2.SizeF = new System.Drawing.SizeF(371.4376F, 22.83337F);
            this.especialidad2.StylePriority.UseFont = false;
            this.especialidad2.StylePriority.UseTextAlignment = false;
            this.especialidad2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // Especialista
            // 
            this.Especialista.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.Especialista.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(41.14571F, 83.49989F);
            this.Especialista.Name = "Especialista";
            this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
            this.Especialista.StylePriority.UseBorders = false;
            this.Especialista.StylePriority.UseFont = false;
            this.Especialista.StylePriority.UseTextAlignment = false;
            this.Especialista.Text = "Especialista";
            this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // cedula
            // 
            this.cedula.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(41.14571F, 102.3332F);
            this.cedula.Name = "cedula";
            this.cedula.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedula.SizeF = new System.Drawing.SizeF(134.7917F, 18.83334F);
            this.cedula.StylePriority.UseFont = false;
            this.cedula.StylePriority.UseTextAlignment = false;
            this.cedula.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // Registro
            // 
            this.Registro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(196.7707F, 103.3333F);
            this.Registro.Name = "Registro";
            this.Registro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Registro.SizeF = new System.Drawing.SizeF(134.375F, 18.83334F);
            this.Registro.StylePriority.UseFont = false;
            this.Registro.StylePriority.UseTextAlignment = false;
            this.Registro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // ImFirma
            // 
            this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(41.14571F, 0F);
            this.ImFirma.Name = "ImFirma";
            this.ImFirma.SizeF = new System.Drawing.SizeF(290F, 83.49991F);
            this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
            // 
            // especialidad
            // 
            this.especialidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(0F, 123.2915F);
            this.especialidad.Multiline = true;
            this.especialidad.Name = "especialidad";
            this.especialidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidad.SizeF = new System.Drawing.SizeF(369.7604F, 22.83337F);
            this.especialidad.StylePriority.UseFont = false;
            this.especialidad.StylePriority.UseTextAlignment = false;
            this.especialidad.Text = "Especialista";
            this.especialidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrrevocacion
            // 
            this.xrrevocacion.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrrevocacion.LocationFloat = new DevExpress.Utils.PointFloat(25.625F, 163.5417F);
            this.xrrevocacion.Multiline = true;
            this.xrrevocacion.Name = "xrrevocacion";
            this.xrrevocacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrrevocacion.SizeF = new System.Drawing.SizeF(733.7292F, 19.70837F);
            this.xrrevocacion.StylePriority.UseFont = false;
            this.xrrevocacion.StylePriority.UseTextAlignment = false;
            this.xrrevocacion.Text = "REVOCACION DEL CONSENTIMIENTO INFORMADO";
            this.xrrevocacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrrevocacion1
            // 
            this.xrrevocacion1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrrevocacion1.LocationFloat = new DevExpress.Utils.PointFloat(25.625F, 194.0417F);
            this.xrrevocacion1.Multiline = true;
            this.xrrevocacion1.Name = "xrrevocacion1";
            this.xrrevocacion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrrevocacion1.SizeF = new System.Drawing.SizeF(733.7292F, 72.95821F);
            this.xrrevocacion1.StylePriority.UseFont = false;
            this.xrrevocacion1.StylePriority.UseTextAlignment = false;
            this.xrrevocacion1.Text = resources.GetString("xrrevocacion1.Text");
            this.xrrevocacion1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrrevocacion1,
            this.xrrevocacion,
            this.especialidad,
            this.ImFirma,
            this.Registro,
            this.cedula,
            this.Especialista,
            this.especialidad2,
            this.ImFirma2,
            this.Registro2,
            this.cedula2,
            this.Especialista2});
            this.ReportFooter.HeightF = 272.2083F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.Visible = true;
            // 
            // ReporteRadio
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(29, 29, 127, 39);
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TituloX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
