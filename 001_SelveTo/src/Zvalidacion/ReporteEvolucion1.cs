/*
 * Fills a DevExpress report with one clinical evolution for the current web request. The
 * report-level BeforePrint reads the evolution id from the query string, renders that evolution's
 * HTML into the rich text band, and writes the signing professional's name, ID number,
 * registration and specialty into the footer labels. It keeps the professional id in a field, so
 * the signature picture's own BeforePrint can find the image file and load it.
 * ApplyRTFModification is a separate helper that restyles a RichEditDocumentServer document.
 */
using System;
using System.Drawing;
using System.Web;
using System.Data;
using System.IO;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using System.Drawing.Printing;
using ClassLibraryZALTEMEX;

using System.Windows.Forms;
using SelveTo;
namespace SelveTo.ZValidacion
{
    public partial class ReporteEvolucion1 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Professional id shared between the two BeforePrint handlers: Reporte_BeforePrint writes
        /// it and ImFirma_BeforePrint reads it, so the picture handler only sees a real id after
        /// the report handler has run.
        /// </summary>
        string vGProfId = "";

        public ReporteEvolucion1()
        {

            InitializeComponent();
        }

        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // This local hides the field of the same name; the field gets its value only from the
            // later assignment to this.vGProfId.
            string vGProfId = "0";
            string cnf = "0";

             /*
             * Ajustes Nuevo componente de Texto RichEdit
             */
              if(HttpContext.Current.Request.QueryString["evolucionid"]!=null && 
                  HttpContext.Current.Request.QueryString["getid"]!=null)
              { 
                 // Both evolucionid and getid must be present; if either is missing, cnf stays "0"
                 // and the queries below run against evolution 0.
                 cnf = HttpContext.Current.Request.QueryString["evolucionid"].ToString();
                 long vlEvolucionId;
                 // The id is parsed as a number before it is concatenated into SQL text, so cnf
                 // holds only digits: "0042" becomes "42", and "12a" falls back to "0".
                 cnf = long.TryParse(cnf, out vlEvolucionId) ? vlEvolucionId.ToString() : "0";
                 // Looks up the PROFID column of the EVOLUCION row whose EVOLUCIONID equals cnf.
                 // This gives the professional whose data fills the footer.
                 vGProfId =  TNSBD.ZALTEMEX_Lockup(cnf,"EVOLUCION","EVOLUCIONID","PROFID");

                

                   // The evolution body goes into the rich text control as HTML, replacing the RTF
                   // placed there by InitializeComponent.
                   RichEncabezado.Html=Global_asax.ZALTEMEX_GenerarHtmlEvolucion(cnf, "EVOLUCION", false);
                 
             }
             
            


             DataTable dv = null;
             
            // EDAD is the age in whole years. The year difference is reduced by one unless the
            // birth month has passed, or it is the birth month and the day has been reached. For
            // example, born 15/08/1990 and printed 10/08/2024 gives 33. FECHANAC is built as
            // day/two-digit month/year, with the day not padded, for example 5/03/1990.
            dv = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 E.EVOLUCIONID,E.HISTORIAID,E.FECHA, E.HORA,E.DESCRIP, E.PROFID,E.RIPCID,  E.DIAGID,E.RIPPID,E.PLANTILLA,H.CONTAID,H.CONSECUTIVO , "+
			        " coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, " +
                    " U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  "+
			         " ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), "+
				     " EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "+
				     " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),    "+
					 "	 IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "+  
						 "	      EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),"+  
                         "	     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 "+  
					 "	),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD "+
			         " ,EXTRACT(DAY FROM U.FECHANAC)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1,  "+
			         " '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC))||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, "+  
			         " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros',iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado',''))))))))  "+
			         " tipousua, "+
                     " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro','')))))  tipoafilia, "+ 
                     " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil , "+ 
                     "U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE, "+  
			         " IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,T.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD,M.NOMBRE CIUDAD "+  
			         " from EVOLUCION E INNER JOIN HISTOCLINICA H ON (E.HISTORIAID=H.HISTORIAID) " +
                  " INNER JOIN USUAHOSP U ON (U.USUAHOSID=H.USUAHOSID) " +
					"	LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) " +
                 "INNER JOIN ENTIDAD T ON(U.ENTID=T.ENTID) " +
                  "	LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE E.EVOLUCIONID="+ cnf  );


          
            //DATOS DE LOS PROFESIOANLES
            //Obtenemos Codigos de profesionales para traer su informacion
            this.vGProfId = vGProfId;

            dv.Clear();
            // vGProfId comes from the lookup above and is concatenated directly into the WHERE
            // clause. The inner join with especialidad drops a professional whose espeid has no
            // match.
            dv = TNSBD.ZALTEMEX_QTConsulta("select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid ="+vGProfId);
            if (dv != null)
            {
                // Each row overwrites the same labels, so if several rows come back, the last one
                // is what prints.
                foreach (DataRow a in dv.Rows)
                {
                    foreach (DataColumn DataCol in dv.Columns)
                    {

                        Especialista.Text = a["nombres"].ToString();
                        cedula.Text = "CC. "+a["cedula"] .ToString();
                        Registro.Text = "REG. "+a["regprof"] .ToString();

                        // Sets the signature source from the stored path. ImFirma_BeforePrint
                        // later tries to load the file itself and assign Image.
                        ImFirma.ImageUrl = a["rutafirma"] .ToString();

                        especialidad.Text = a["descripcion"] .ToString();

                    }
                }
            }

        }


        /// <summary>
        /// This handler is wired to the rich text control in InitializeComponent but does nothing.
        /// The control prints the Html assigned in Reporte_BeforePrint.
        /// </summary>
        private void RichEncabezado_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void ApplyRTFModification(RichEditDocumentServer server)
        {
            // Set the default font name and size for all the text in the document.
            server.Document.DefaultCharacterProperties.FontName = "Arial";
            server.Document.DefaultCharacterProperties.FontSize = 9;
            server.Document.DefaultCharacterProperties.ForeColor = Color.FromArgb(120, 120, 120);

            // Align this RichEdit pages to justify.
            server.Document.DefaultParagraphProperties.Alignment = DevExpress.XtraRichEdit.API.Native.ParagraphAlignment.Justify;

            // Find the last "." in the document and delete the text after it.
            DevExpress.XtraRichEdit.API.Native.DocumentRange[] ranges = server.Document.FindAll(".", DevExpress.XtraRichEdit.API.Native.SearchOptions.None);
            // Takes the end of the last "." match; everything from there to the document end is
            // deleted. For example, "Texto. fin" becomes "Texto." and then "Texto. [Approved]"
            // after the insert below.
            DevExpress.XtraRichEdit.API.Native.DocumentPosition start = ranges[ranges.Length - 1].End;
            server.Document.Delete(server.Document.CreateRange(start, server.Document.Range.End.ToInt() - start.ToInt()));

            // Format the last inserted text fragment.
            DevExpress.XtraRichEdit.API.Native.DocumentRange range = server.Document.InsertText(server.Document.Range.End, " [Approved]");
            // Character formatting changes go between BeginUpdateCharacters and
            // EndUpdateCharacters, and they apply only to the range just inserted.
            DevExpress.XtraRichEdit.API.Native.CharacterProperties textCharacterProperties = server.Document.BeginUpdateCharacters(range);
            textCharacterProperties.FontName = "Courier New";
            textCharacterProperties.FontSize = 10;
            textCharacterProperties.ForeColor = Color.Red;
            textCharacterProperties.Underline = DevExpress.XtraRichEdit.API.Native.UnderlineType.Single;
            textCharacterProperties.UnderlineColor = Color.Red;
            server.Document.EndUpdateCharacters(textCharacterProperties);
        }

        private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
             string VGurlIMG = "";
            
             try
             {


                 // The stored signature path is first tried as a file system path as it stands. If
                 // that fails, it is mapped through Server.MapPath as a site-relative path.
                 if (File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))

                     VGurlIMG = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                 else
                 {
                     if (File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
                         VGurlIMG = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));

                 }

                 // If neither path exists, VGurlIMG stays empty and Image is left unchanged. Any
                 // exception from the lookup, the mapping or the copy is swallowed, so printing
                 // continues without a loaded image.
                 if (VGurlIMG != "")
                     ImFirma.Image = Global_asax.CopiaImagen(VGurlIMG);
             }
             catch (Exception)
             { 
             
             }
        }

    }
}
