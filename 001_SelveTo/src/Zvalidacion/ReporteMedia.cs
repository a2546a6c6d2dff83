/*
 * Fills this printable report for one clinical history, chosen by the "histoid" query-string
 * value. The report-level BeforePrint handler parses that id and queries the history joined with
 * the patient record, copying the columns into the header labels. It then queries the professional
 * and specialty for the resolved profid and fills the signature footer. Finally it hides or moves
 * the footer controls according to settings read through TNSBD.ZALTEMEX_LeeVar. The profid is kept
 * in vGProfId so that ImFirma_BeforePrint can load the signature image afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Data;
using DevExpress.XtraReports.UI;
using System.IO;
using DevExpress.XtraPrinting.Drawing;
using System.Net.Mail;
using SelveTo;
using ClassLibraryZALTEMEX;

namespace SelveTo.ZValidacion
{
    public partial class ReporteMedia : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Professional id shared between Reporte_BeforePrint, which sets it, and
        /// ImFirma_BeforePrint, which reads it to locate the signature file.
        /// </summary>
        private String vGProfId = "";
        public ReporteMedia()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Both ids default to "0", so without a "histoid" parameter the queries below run with
            // historiaid=0 and profid=0, and the rich-text header is left unset.
            String vlprofid = "0";
            String vlhistoid = "0";

            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";

            if (HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                vlhistoid = HttpContext.Current.Request.QueryString["histoid"].ToString();
                long vlnumhisto;
                // Any value that is not a valid long becomes "0", and a valid one is normalized.
                // For example, "0042" becomes "42" and "12a" becomes "0". This keeps only digits
                // in the concatenated SQL below.
                vlhistoid = long.TryParse(vlhistoid, out vlnumhisto) ? vlnumhisto.ToString() : "0";
                // Called with the history id and the names histoclinica, historiaid and profid;
                // the result is used as the professional id for the footer query.
                vlprofid = TNSBD.ZALTEMEX_Lockup(vlhistoid, "histoclinica", "historiaid", "profid");
                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vlhistoid);
            }
            Titulo.Text = Globales.vtituloReporte;
            DataTable cFillHist;
                // The column aliases (SEXO, TIPODOC, CEDULA, NOMENT, TIPOAFILIA, TIPOUSUA,
                // TELEFONO) must match the keys read in the loop below, so renaming one requires
                // renaming the other. The nested iif maps estadocivil codes 0 to 4 to text, and
                // any other code gives an empty string.
                cFillHist = TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE," +
                                                 "H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT," +
                                                 "H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',"+
                                                 "iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado','')))))" +
                                                 " estadocivil, U.ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,"+
                                                 "H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,"+
                                                 "H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.ESCOLARIDAD , U.email, U.emailacomp " +
                                                 "from histoclinica H INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid=" + vlhistoid);
   
                // If several rows match, the last one's values remain. If none match, the labels
                // keep their designer text, which is empty or "\r\n".
                foreach(DataRow drow in cFillHist.Rows)
                {
                    xnombre1.Text = drow["nombre"].ToString();    
                    xnhc1.Text = drow["CONSECUTIVO"].ToString();        
                    xgenero1.Text = drow["SEXO"].ToString();
                    xfechanac1.Text = drow["FECHANAC"].ToString();
                    xedad1.Text = drow["EDAD"].ToString();
                    xtipo1.Text = drow["TIPODOC"].ToString();               
                    xnumero1.Text = drow["CEDULA"].ToString();               
                    xdireccion1.Text = drow["DIRECCION"].ToString();               
                    xtelefono1.Text = drow["TELEFONO"].ToString();               
                    xentidad1.Text = drow["NOMENT"].ToString();               
                    xtipoafilia1.Text = drow["TIPOAFILIA"].ToString();               
                    xtipousua1.Text = drow["TIPOUSUA"].ToString();               
                    acompanante.Text = drow["RESPONSABLE"].ToString();               
                    telacompanante.Text = drow["TELRESPONSABLE"].ToString();               
                    parentesco.Text = drow["PARENTESCO"].ToString();                
                    estcivil.Text = drow["estadocivil"].ToString();               
                    ocupacion.Text = drow["ocupadesc"].ToString();                
                    xrescolaridad.Text = drow["ESCOLARIDAD"].ToString();               
                    ciudad.Text = drow["CIUDAD"].ToString();                
                    Email.Text = drow["EMAIL"].ToString();                
                    EmailAcomp.Text = drow["EMAILACOMP"].ToString();               
                }
                vGProfId = vlprofid;

                // An empty profid is replaced by "0", so the query still has a valid operand and
                // simply returns no rows.
                String vcSQL="select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid="+(String.IsNullOrEmpty(vlprofid) ? "0" : vlprofid);

                cFillHist.Clear();
                cFillHist = TNSBD.ZALTEMEX_QTConsulta(vcSQL);                
                
                // The "CC. " and "REG. " prefixes are added only when a row exists. With no
                // professional row, Especialista and especialidad keep their designer text
                // "Especialista".
                foreach(DataRow drow in cFillHist.Rows)
                {                    
                    Especialista.Text = drow["nombres"].ToString();   
                    cedula.Text = "CC. " + drow["cedula"].ToString();
                    Registro.Text = "REG. " + drow["regprof"].ToString();
                    ImFirma.ImageUrl = drow["rutafirma"].ToString();
                    especialidad.Text = drow["descripcion"].ToString();
                }
                // When this setting is "S", all five signature-block controls are hidden and
                // neither repositioning branch runs.
                if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S")
                {
                    Especialista.Visible = false;
                    cedula.Visible = false;
                    Registro.Visible = false;
                    ImFirma.Visible = false;
                    especialidad.Visible = false;
                    
                }
                else
                {
                    if (TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
                    {
                        float mover, posiX, mitad;
                        // PageWidth is an int, so the division truncates. With PageWidth 827,
                        // posiX = 413 - 10 = 403. Each control is then shifted left by half its
                        // width so that its centre lands on posiX. For example, Especialista with
                        // width 290 moves to X = 403 - 145 = 258.
                        posiX = this.PageWidth / 2 - 10;
                        float pX = Especialista.LocationF.X;
                        mitad = Especialista.WidthF / 2;
                        mover = posiX - mitad;
                        Especialista.LocationFloat = new DevExpress.Utils.PointFloat(mover, Especialista.LocationF.Y);

                        pX = cedula.LocationF.X;
                        // cedula and Registro are centred as one pair. The combined width is
                        // 103.5417 + 108.3333 = 211.875, so cedula moves to X = 403 - 105.9375 =
                        // 297.0625. Registro is then placed 1 unit after cedula's right edge, at
                        // 399.6042.
                        mitad = (cedula.WidthF  + Registro.WidthF) / 2;
                        mover = posiX - mitad;
                        cedula.LocationFloat = new DevExpress.Utils.PointFloat(mover, cedula.LocationF.Y);
                        Registro.LocationFloat = new DevExpress.Utils.PointFloat(mover + cedula.WidthF + 1, Registro.LocationF.Y);

                        pX = ImFirma.LocationF.X;
                        mitad = ImFirma.WidthF / 2;
                        mover = posiX - mitad;
                        ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(mover, ImFirma.LocationF.Y);
                        
                        pX = especialidad.LocationF.X;
                        mitad = especialidad.WidthF / 2;
                        mover = posiX - mitad;
                        especialidad.LocationFloat = new DevExpress.Utils.PointFloat(mover, especialidad.LocationF.Y);
                    }
                    // This runs after centering, so the X values chosen above are kept. It swaps
                    // rows: cedula and Registro take especialidad's Y (116.9999), and especialidad
                    // takes cedula's previous Y (98.1666).
                    if (TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
                    {
                        float escede = 0, esregis = 0;
                        esregis = especialidad.LocationF.Y;
                        escede = cedula.LocationF.Y;
                        cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, esregis);
                        Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, esregis);
                        especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, escede);
                    }
                }
        }

        private void Reporte_AfterPrint(object sender, EventArgs e)
        {
        }
      

        /// <summary>
        /// If the logo file exists under the mapped application path, the image is loaded from
        /// disk. Otherwise the ImageUrl assigned in Reporte_BeforePrint remains in effect.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String archivo = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                archivo = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }
            if (archivo != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(archivo);
            }
        }

        /// <summary>
        /// Treats the stored rutafirma first as a physical path and then as a virtual path mapped
        /// through the server. Any exception is caught, leaving ImFirma with whatever ImageUrl the
        /// report handler assigned from the rutafirma column.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String archivo = "";
            try
            {   
                if (File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    archivo = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else if (File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    archivo = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }
                
                if (archivo != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(archivo);
                }
            }
            catch
            {

            }
        }
    }
}
