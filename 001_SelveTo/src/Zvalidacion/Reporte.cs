/*
 * Fills a patient-record report for the record named by the request's histoid query value. The
 * report-level BeforePrint loads the rich-text body and the patient and companion fields, then the
 * professional's name, ids, specialty and signature path, and finally hides or moves the signature
 * block according to three settings read through TNSBD. The professional id found there is kept in
 * vGProfId, because ImFirma_BeforePrint needs it to load the signature image from disk.
 * LogoEmpresa_BeforePrint loads the logo file in the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Services;
using System.IO;
using ClassLibraryZALTEMEX;

namespace SelveTo.ZValidacion
{
    public partial class Reporte : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Professional id saved by Reporte_BeforePrint. It stays empty until that handler sets it,
        /// and ImFirma_BeforePrint reads it to find the signature file.
        /// </summary>
        String vGProfId= "";
        public Reporte()
        {
            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String vLprofid = "";
            String vLhistoid = "";
            long vLhistoNum;
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";

            // When histoid is absent, vLhistoid stays empty here and neither the rich text nor the
            // professional id is set.
            if (System.Web.HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                vLhistoid = System.Web.HttpContext.Current.Request.QueryString["histoid"].ToString();
                // A non-numeric histoid, for example "12a", becomes "0". This means only whole
                // numbers reach the lookups and the SQL text below.
                if (!long.TryParse(vLhistoid, out vLhistoNum))
                {
                    vLhistoid = "0";
                }
                // The professional id is read from the histoclinica row whose historiaid matches,
                // using the same table, key and field arguments as shown.
                vLprofid = TNSBD.ZALTEMEX_Lockup(vLhistoid, "histoclinica", "historiaid", "profid");
                RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(vLhistoid);
            }

            Titulo.Text = Globales.vtituloReporte;
            // Repeats the numeric check to cover a missing histoid, where vLhistoid is still "" at
            // this point and would otherwise leave the WHERE clause with no value.
            if (!long.TryParse(vLhistoid, out vLhistoNum))
            {
                vLhistoid = "0";
            }
            // The iif chain maps estadocivil codes 0 to 4 to text and any other code to an empty
            // string. FECHA and HORA are joined into a single FECHA column.
            System.Data.DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, U.ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.ESCOLARIDAD , U.email, U.emailacomp from histoclinica H INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid=" + vLhistoid + "");
            // Each row overwrites the same labels, so with several rows the last one wins. With no
            // rows, the labels keep their designer text.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                xnombre1.Text = dr["nombre"].ToString();
                xnhc1.Text = dr["CONSECUTIVO"].ToString();
                xgenero1.Text = dr["SEXO"].ToString();
                xfechanac1.Text = dr["FECHANAC"].ToString();
                xedad1.Text = dr["EDAD"].ToString();
                xtipo1.Text = dr["TIPODOC"].ToString();
                xnumero1.Text = dr["CEDULA"].ToString();
                xdireccion1.Text = dr["DIRECCION"].ToString();
                xtelefono1.Text = dr["TELEFONO"].ToString();
                xentidad1.Text = dr["NOMENT"].ToString();
                xtipoafilia1.Text = dr["TIPOAFILIA"].ToString();
                xtipousua1.Text = dr["TIPOUSUA"].ToString();
                acompanante.Text = dr["RESPONSABLE"].ToString();
                telacompanante.Text = dr["TELRESPONSABLE"].ToString();
                parentesco.Text = dr["PARENTESCO"].ToString();
                estcivil.Text = dr["estadocivil"].ToString();
                ocupacion.Text = dr["ocupadesc"].ToString();
                xrescolaridad.Text = dr["ESCOLARIDAD"].ToString();
                ciudad.Text = dr["CIUDAD"].ToString();
                Email.Text = dr["EMAIL"].ToString();
                EmailAcomp.Text = dr["EMAILACOMP"].ToString();
            }

            // Saved for ImFirma_BeforePrint, which cannot see this local variable.
            vGProfId = vLprofid;

            // An empty professional id becomes 0, so the query is still complete and simply
            // matches nothing.
            String vLsql = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + (String.IsNullOrEmpty(vLprofid) ? "0" : vLprofid) + "";
            dt.Clear();
            dt = TNSBD.ZALTEMEX_QTConsulta(vLsql);
            // The "CC. " and "REG. " prefixes are applied only when a row is found. Otherwise the
            // footer labels keep their designer text.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                Especialista.Text = dr["nombres"].ToString();
                cedula.Text = "CC. " + dr["cedula"].ToString();
                Registro.Text = "REG. " + dr["regprof"].ToString();
                ImFirma.ImageUrl = dr["rutafirma"].ToString();
                especialidad.Text = dr["descripcion"].ToString();
            }

            //CONFIGURACIONES PROFESIONAL
            if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S")
            {
                // When this setting is "S", the whole signature block is hidden and the method
                // returns. The centering and row-swap settings below are then not applied.
                Especialista.Visible = false;
                cedula.Visible = false;
                Registro.Visible = false;
                ImFirma.Visible = false;
                especialidad.Visible = false;
                return;
            }

            if (TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
            {
                // Each footer item is centered on half the page width minus 10, using x = anchopag
                // - width / 2. For example, a PageWidth of 850 gives anchopag 415, and
                // Especialista (width 290) moves to x = 270.
                float anchopag = (this.PageWidth / 2) - 10;
                float posicion = 0;
                float tamaño = 0;

                float pos = Especialista.LocationF.X;
                tamaño = Especialista.WidthF / 2;
                posicion = anchopag - tamaño;

                Especialista.LocationFloat = new DevExpress.Utils.PointFloat(posicion, Especialista.LocationF.Y);

                //DatosProf
                pos = cedula.LocationF.X;
                // cedula and Registro are centered as one unit. Half their combined width,
                // (103.5417 + 108.3333) / 2 ≈ 105.94, is taken off the center, and Registro is
                // placed 1 unit after cedula's right edge.
                tamaño = (cedula.WidthF + Registro.WidthF) / 2;
                posicion = anchopag - tamaño;

                cedula.LocationFloat = new DevExpress.Utils.PointFloat(posicion, cedula.LocationF.Y);

                Registro.LocationFloat = new DevExpress.Utils.PointFloat(posicion + cedula.WidthF + 1, Registro.LocationF.Y);

                //Imagen
                pos = ImFirma.LocationF.X;
                tamaño = ImFirma.WidthF / 2;
                posicion = anchopag - tamaño;

                ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(posicion, ImFirma.LocationF.Y);


                //Datos Especialidad
                pos = especialidad.LocationF.X;
                tamaño = especialidad.WidthF / 2;
                posicion = anchopag - tamaño;

                especialidad.LocationFloat = new DevExpress.Utils.PointFloat(posicion, especialidad.LocationF.Y);
            }

            // Swaps two footer rows: cedula and Registro move to especialidad's Y, and
            // especialidad moves to cedula's old Y. Both Y values are read before anything moves,
            // so with the designer values 98.17 and 117.0 the two rows simply trade places. This
            // runs after any centering.
            if (TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
            {
                float locY1 = 0;
                float locY2 = 0;
                
                locY1 = especialidad.LocationF.Y;
                locY2 = cedula.LocationF.Y;

                cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, locY1);
                Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, locY1);
                especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, locY2);    
            }
        }

        private void Reporte_AfterPrint(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets Image from the site-relative logo file only when that file exists. Otherwise only
        /// the ImageUrl assigned in Reporte_BeforePrint remains.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String vlurl = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                vlurl = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }

            if (vlurl != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(vlurl);
            }
        }

        /// <summary>
        /// The rutafirma path for vGProfId is tried first as a direct file path, then mapped as a
        /// site-relative path. If neither file exists, no image is set. Any exception is swallowed,
        /// so ImFirma keeps whatever ImageUrl Reporte_BeforePrint gave it.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String vlFirma = "";

            try
            {
                if (System.IO.File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    vlFirma = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else
                {
                    if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                    {
                        vlFirma = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                    }
                }

                if (vlFirma != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(vlFirma);
                }
            }
            catch
            {
                 
            }
        }
    }
}
