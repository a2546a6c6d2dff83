/*
 * Fills a clinical-history report for one patient, where each row of the report's data source is a
 * note with a title, HTML body and signing professional. Reporte_BeforePrint reads the patient id
 * from the getid query key, queries the patient's details once for the header, and copies the
 * current row's note fields. Detail_BeforePrint refreshes those fields for every row. Both
 * handlers save the row's Profid in vGProfId, which xrPictureBox1_BeforePrint uses as a second
 * source for the signature image.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Web;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Compression;
using ClassLibraryZALTEMEX;


using DevExpress.DataAccess.Sql;
using DevExpress.XtraPrinting;

namespace SelveTo.Zvalidacion
{
    partial class ReporteFechas : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Profid of the row last handled by Reporte_BeforePrint or Detail_BeforePrint; empty until
        /// one of them runs.
        /// </summary>
        String vGProfId = "";

        private void Reporte_BeforePrint(object sender, PrintEventArgs e)
        {
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            String vLvGetId = "";
            // Without a getid key the handler returns before the title, patient query and note
            // fields are set.
            if (HttpContext.Current.Request.QueryString["getid"] != null)
            {
                vLvGetId = HttpContext.Current.Request.QueryString["getid"].ToString();
            }
            else
            {
                return;
            }
            Titulo.Text = "HISTORIA CLINICA";

            // The id sits inside a string literal, with any single quote doubled so the literal
            // stays closed. FIRST 1 returns at most one patient joined with its entity. EDAD is
            // the year difference, minus one when the birthday is still ahead: for someone born on
            // month 6 day 15, on month 6 day 10 the day test fails and one is subtracted, while in
            // month 7 the full difference is used. The IIF chains turn codes into Spanish labels,
            // and unknown codes give an empty string.
            System.Data.DataTable datatable = TNSBD.ZALTEMEX_QTConsulta
            (@"SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),
     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),
         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),
     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD

,U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,u.ocupadesc,
iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros',
iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado',''))))))))
 tipousua,
iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro','')))))
 tipoafilia,
iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT
 FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID='" + vLvGetId.Replace("'", "''") + "'");
            if (datatable != null)
            {
                // The same labels are assigned once per column with identical values, so only the
                // row matters, and FIRST 1 allows at most one row.
                foreach (System.Data.DataRow drr in datatable.Rows)
                {
                    // Loop thru all of the columns
                    foreach (System.Data.DataColumn dc in datatable.Columns)
                    {
                        System.Data.DataColumn column = dc;

                        //Agregar Datos Propios al Reporte

                        xnombre1.Text = drr["nombre"].ToString();
                        xnhc1.Text = drr["CEDULA"].ToString();
                        xgenero1.Text = drr["SEXO"].ToString();
                        // Keeps the first 10 characters of the birth-date text and drops anything
                        // after them, such as a time part.
                        xfechanac1.Text = drr["FECHANAC"].ToString().Length > 10 ? drr["FECHANAC"].ToString().Substring(0, 10) : drr["FECHANAC"].ToString();
                        xedad1.Text = drr["EDAD"].ToString();
                        xtipo1.Text = drr["TIPODOC"].ToString();
                        xnumero1.Text = drr["CEDULA"].ToString();
                        xdireccion1.Text = drr["DIRECCION"].ToString();
                        xtelefono1.Text = drr["TELEFONO"].ToString();
                        xentidad1.Text = drr["NOMENT"].ToString();
                        xtipoafilia1.Text = drr["TIPOAFILIA"].ToString();
                        xtipousua1.Text = drr["TIPOUSUA"].ToString();

                        estcivil.Text = drr["estadocivil"].ToString();
                        ocupacion.Text = drr["ocupadesc"].ToString();
                    }
                }
                //Ajusto la edad del paciente
                xedad1.Text = Global_asax.getEdad(xfechanac1.Text.Trim(), xedad1.Text.Trim());
                // GetCurrentColumnValue reads the report's own data-source row, so these values
                // come from the current note and not from the patient query.
                xrLabel6.Text = Convert.ToString(GetCurrentColumnValue("titulo"));
                RichEncabezado.Html = Convert.ToString(GetCurrentColumnValue("contenido"));
                xrLabel4.Text = Convert.ToString(GetCurrentColumnValue("NombreProf"));
                xrLabel3.Text = Convert.ToString(GetCurrentColumnValue("especialidad"));
                vGProfId = Convert.ToString(GetCurrentColumnValue("Profid"));
            }
        }

        private void xrPictureBox1_BeforePrint(object sender, PrintEventArgs e)
        {
            String DatosImagen = "";
            try
            {
                // Tries the stored path first as given, then mapped under the site root; if
                // neither file exists, no image is set. A null rutafirma makes ToString throw,
                // which sends control to the catch.
                if (System.IO.File.Exists(GetCurrentColumnValue("rutafirma").ToString()))
                {
                    DatosImagen = GetCurrentColumnValue("rutafirma").ToString();
                }
                else if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(GetCurrentColumnValue("rutafirma").ToString())))
                {
                    DatosImagen = HttpContext.Current.Server.MapPath(GetCurrentColumnValue("rutafirma").ToString());
                }

                if (DatosImagen != "")
                {
                    xrPictureBox1.Image = Global_asax.CopiaImagen(DatosImagen);
                }
            }
            catch (Exception exx)
            {
                try
                {
                    // After any exception, looks up rutafirma in the profesional table by
                    // vGProfId, using the same two-step path check. A second failure is swallowed.
                    String lvGGetDatas = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
                    if (System.IO.File.Exists(lvGGetDatas))
                    {
                        DatosImagen = lvGGetDatas;
                    }
                    else if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(lvGGetDatas)))
                    {
                        DatosImagen = HttpContext.Current.Server.MapPath(lvGGetDatas);
                    }
                    if (DatosImagen != "")
                        xrPictureBox1.Image = Global_asax.CopiaImagen(DatosImagen);
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            {
                xrLabel6.Text = Convert.ToString(GetCurrentColumnValue("titulo"));
                RichEncabezado.Html = Convert.ToString(GetCurrentColumnValue("contenido"));
                xrLabel4.Text = Convert.ToString(GetCurrentColumnValue("NombreProf"));
                xrLabel3.Text = Convert.ToString(GetCurrentColumnValue("especialidad"));
                xrLabel7.Text = Convert.ToString(GetCurrentColumnValue("CCRegProf"));
                vGProfId = Convert.ToString(GetCurrentColumnValue("Profid"));

            }
        }

        private void LogoEmpresa_BeforePrint(object sender, PrintEventArgs e)
        {
            String DatosImagen="";
            // Replaces the ImageUrl set earlier with an image loaded through
            // Global_asax.CopiaImagen, but only when the logo file exists.
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
            {
                DatosImagen = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
            }
            if(DatosImagen!="")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(DatosImagen);
            }
        }
    }
}
