/*
 * Fills a referral report at print time from database rows selected by the request's query string.
 * The report-level BeforePrint handler reads factserid, looks up a professional id, and loads the
 * rich-text header. It then runs one query for the patient, insurance and referral fields and a
 * second for the professional's name, ID, registration, signature path and specialty, writing each
 * value into the designer's labels. It stores the professional id in a field that the signature
 * picture's BeforePrint handler later reads to load the image file. The logo handler loads a fixed
 * image from the site's Images folder.
 */
#region Using

using DevExpress.XtraReports.UI;
using System.IO;
using System.Web;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

#endregion

namespace SelveTo.ZValidacion
{
    public partial class ReporteReferencia : DevExpress.XtraReports.UI.XtraReport
    {

        /// <summary>
        /// Shared between handlers: it is set near the end of Reporte_BeforePrint and read by
        /// ImFirma_BeforePrint, so the signature lookup finds a professional only after the report
        /// handler has run; until then it is empty.
        /// </summary>
        private string vGProfId = "";

        public ReporteReferencia()
        {
            // Builds the bands and labels and attaches the three BeforePrint handlers defined
            // below.
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the report's own BeforePrint. Without both query string keys, factserid and
        /// profId stay empty and both queries below are built with empty ids.
        /// </summary>
        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            var profId = "";
            var factserid = "";

            // getid is only tested for presence; its value is never read.
            if (HttpContext.Current.Request.QueryString["factserid"] != null && HttpContext.Current.Request.QueryString["getid"] != null)
            {

                factserid = HttpContext.Current.Request.QueryString["factserid"].ToString();

                long factserNumero;
                // Text that does not parse as a long is replaced with an empty string before it
                // reaches the lookups and the query text; a valid value keeps its original text.
                if (!long.TryParse(factserid, out factserNumero))
                {
                    factserid = "";
                }

                // Called with the record id and the names FACTSERSELF, FACTSERID and PROFID; the
                // result becomes the professional id used by the second query and by the signature
                // lookup.
                profId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(factserid, "FACTSERSELF", "FACTSERID", "PROFID");

                // The header's HTML is replaced with markup produced from the same record id.
                this.RichEncabezado.Html = Global_asax.ZALTEMEX_GenerarHtmlReferencia(factserid, "REFERENCIA", false);

            }

            // Nombre Documento
            this.Titulo.Text = "REFERENCIA";

            //Datos Usuario
            DataTable tb = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 f.codcomp,f.codprefijo,f.numero,f.fecanulada ,f.fecasent, f.factserid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'') nombre, u.cedula, c.descrip,  u.sexo,u.FECHANAC,u.tipodoc,u.direccion,u.telefono "
                + ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC),"
                + " EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),"
                + " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),"
                + "     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
                + "         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),"
                + "     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD "
                + " ,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros',"
                + " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua"
                + " , iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia"
                + " , iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil "
                + " ,E.NOMBRE NOMENT , O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,M.NOMBRE CIUDAD "
                + ", p.codigo codprof,p.nombre||' '||coalesce(p.apellidos,'') nomprof, s.codigo codser, s.descripcion nomser, fs.* "
                + " FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) "
                + " ,contrato c, profesional p, defactser d, servicio s , ENTIDAD E "
                + " WHERE f.factserid = " + factserid + " and U.ENTID=E.ENTID "
                + " AND f.usuaxconid = uc.usuaxconid AND uc.usuahosid = u.usuahosid "
                + " and f.factserid=d.factserid and d.profela=p.profid and d.servicioid=s.servicioid"
                + " AND uc.contaid = c.contaid  and f.FECASENT is not null and f.FECANULADA is null ");

            // The query returns at most one row (first 1). Referral columns come from the
            // left-joined FactserSelf through fs.*, so they may be DBNull, which prints as empty
            // text.
            if (tb != null)
            {

                foreach (DataRow row in tb.Rows)
                {
                    foreach (DataColumn column in tb.Columns)
                    {
                        this.xnombre1.Text = row["nombre"].ToString();
                        this.xgenero1.Text = row["SEXO"].ToString();
                        // Text longer than 10 characters is cut to its first 10, dropping anything
                        // after the date part; shorter text is kept whole.
                        this.xfechanac1.Text = row["FECHANAC"] is System.DateTime ? ((System.DateTime)row["FECHANAC"]).ToShortDateString() : (row["FECHANAC"].ToString().Length > 10 ? row["FECHANAC"].ToString().Substring(0, 10) : row["FECHANAC"].ToString());
                        // EDAD is computed in SQL as the year difference, minus one when the birth
                        // month is still ahead, or when it is the same month and the birth day is
                        // still ahead. Example: a year difference of 34, birth day 15 and current
                        // day 10 in the same month gives 10 < 15, so 33.
                        this.xedad1.Text = row["EDAD"].ToString();
                        this.xtipo1.Text = row["TIPODOC"].ToString();
                        this.xnumero1.Text = row["CEDULA"].ToString();
                        this.xdireccion1.Text = row["DIRECCION"].ToString();
                        this.xtelefono1.Text = row["TELEFONO"].ToString();
                        this.xentidad1.Text = row["NOMENT"].ToString();
                        this.xtipoafilia1.Text = row["TIPOAFILIA"].ToString();
                        // TIPOUSUA, TIPOAFILIA and estadocivil arrive as text already mapped from
                        // codes by the query's IIF chains; an unmapped code gives an empty string.
                        this.xtipousua1.Text = row["TIPOUSUA"].ToString();
                        this.estcivil.Text = row["estadocivil"].ToString();
                        this.ocupacion.Text = row["OCUPACION"].ToString();
                        this.xrescolaridad.Text = row["ESCOLARIDAD"].ToString();
                        this.ciudad.Text = row["CIUDAD"].ToString();
                        this.xrnumeroref.Text = row["numremsal"].ToString();
                        this.xrfecharef.Text = row["fecharemsal"].ToString().Length > 10 ? row["fecharemsal"].ToString().Substring(0, 10) : row["fecharemsal"].ToString();
                        this.xrhoraref.Text = row["HORASAL"].ToString();
                        // ENTIDAD is looked up twice by entidsal, once for CODIGO and once for
                        // NOMBRE, and the two results are joined with a space.
                        this.xrentref.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(row["entidsal"].ToString(), "ENTIDAD", "ENTID", "CODIGO")
                        + " " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(row["entidsal"].ToString(), "ENTIDAD", "ENTID", "NOMBRE");

                        // Same pattern against SERVICIO keyed by REFSERVSOL, giving code and
                        // description.
                        this.xrservref.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(row["REFSERVSOL"].ToString(), "SERVICIO", "SERVICIOID", "CODIGO") + " " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(row["REFSERVSOL"].ToString(), "SERVICIO", "SERVICIOID", "DESCRIPCION");

                    }

                }
            }


            // Profesional

            vGProfId = profId;

            // profId comes from the FactserSelf lookup above, not from the profesional table
            // joined in the first query.
            string Datos = "select"
            + " p.nombre||' '||coalesce(p.apellidos,'') nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion"
            + " from profesional p, especialidad e where p.espeid=e.espeid and p.profid=" + profId;

            // tb is reused: it is cleared, then replaced by the second query's result.
            if (tb != null) tb.Clear();
            tb = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(Datos);

            if (tb != null)
            {
                foreach (DataRow row in tb.Rows)
                {
                    foreach (DataColumn column in tb.Columns)
                    {
                        this.Especialista.Text = row["nombres"].ToString();
                        // The prefixes "CC. " and "REG. " are added to the ID and registration
                        // values.
                        this.cedula.Text = "CC. " + row["cedula"].ToString();
                        this.Registro.Text = "REG. " + row["regprof"].ToString();
                        // The signature path is set as ImageUrl here; ImFirma_BeforePrint later
                        // tries to load the same path as a file and, when it finds one, sets Image
                        // directly.
                        this.ImFirma.ImageUrl = row["rutafirma"].ToString();
                        this.especialidad.Text = row["descripcion"].ToString();

                    }
                }
            }

        }

        /// <summary>
        /// Maps the fixed logo path to disk; if the file is missing, Image is left unset and the
        /// designer's ImageUrl for the same path stays in effect.
        /// </summary>
        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {

            string strImg = "";
            if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                strImg = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }

            if (strImg != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(strImg);
            }
        }

        /// <summary>
        /// Tries rutafirma first as a physical path, then as an application-relative path through
        /// MapPath; the lookup runs again for each check and for the load.
        /// </summary>
        private void ImFirma_BeforePrint(object sender, PrintEventArgs e)
        {

            string strImg = "";

            // Any exception from the lookups, MapPath or image loading is swallowed, leaving the
            // picture box with whatever the report handler set.
            try
            {
                if (File.Exists(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
                {
                    strImg = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                }
                else if (File.Exists(HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                {
                    strImg = HttpContext.Current.Server.MapPath(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
                }

                // An empty strImg means neither form of the path existed.
                if (strImg != "")
                {
                    ImFirma.Image = Global_asax.CopiaImagen(strImg);
                }
            }
            catch
            {
            }

        }

    }
}
