/*
 * Attaches uploaded files to a clinical history record. Page_PreInit reads the query string on
 * every request to choose the master page and set the history and patient ids the other handlers
 * rely on. The upload handler saves the file under UploadDirectory, then inserts an IMAGEN row,
 * reads its id back and links it in HCIMAGEN. Deleting a grid row removes the stored file from
 * disk.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using DevExpress.Web;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Text;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class WFImagenes : System.Web.UI.Page
    {
        /// <summary>
        /// Used both for MapPath when saving and as the prefix stored in RUTA, which
        /// Imagenes_RowDeleting later passes to Server.MapPath.
        /// </summary>
        String UploadDirectory = "Images/Imagenes_Adjuntas/";
        String ThumbnailFileName;
        String VHistoriaid;
        String vmaster;
        String nuevo;
        String vIdPaciente = "1";
        String vNombreArchivo = "Default";

        /// <summary>
        /// MasterPageFile can only be set in PreInit, so the query string is read here. A missing
        /// Id or getid returns early, which also skips the theme line.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                { MasterPageFile = "~/Editar.Master"; }
                else { MasterPageFile = "~/MainSalud.Master"; }
                nuevo = Request.QueryString["campo"];
                if (Request.QueryString["Id"] != null)
                { VHistoriaid = Request.QueryString["Id"]; }
                else { return; }
                if (Request.QueryString["getid"] != null)
                { vIdPaciente = Request.QueryString["getid"]; }
                else { return; }
            }
            if (Session["IdUsu"] != null) { DevExpress.Web.ASPxWebControl.GlobalTheme = TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request so the upload control always validates against the configured
            // size.
            uplImage.ValidationSettings.MaxFileSize = Global_asax.ZALTEMEX_TamanoArchivos();
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Archivos Adjuntos";

                if (VHistoriaid != null)
                {
                    FBData.SelectCommand = "SELECT H.CONSECUTIVO,EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM  H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)  FECHA,H.NOMBRE from histoclinica H  where H.HISTORIAID='" + Escapar(VHistoriaid) + "'";
                    GVHistoclinica.DataBind();
                }
                // "N" in the campo parameter hides the upload form, leaving only the history
                // header and grid.
                if (nuevo == "N")
                { ASPxFormLayout1.Visible = false; }
            }
            else
            {
                // The cast must match the master chosen in Page_PreInit from the same vmaster
                // value.
                if (vmaster != "1")
                {
                    ((MainSalud)Master).IDusuario = vIdPaciente;
                }
                else
                {
                    ((Editar)Master).IDusuario = vIdPaciente;
                }
            }
        }

        /// <summary>
        /// Returns the saved name, or an empty string when the upload is invalid or the resolved
        /// path leaves the upload folder. ThumbnailFileName must be set first.
        /// </summary>
        private string SavePostedFile(UploadedFile uploadedfile)
        {
            if (!uploadedfile.IsValid)
                return String.Empty;
            // The trailing separator stops a sibling folder such as Imagenes_Adjuntas2 from
            // passing the prefix check.
            string uploadRoot = System.IO.Path.GetFullPath(MapPath(UploadDirectory)).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            string savePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(uploadRoot, ThumbnailFileName));
            if (!savePath.StartsWith(uploadRoot, StringComparison.OrdinalIgnoreCase))
                return String.Empty;
            uploadedfile.SaveAs(savePath);
            return (ThumbnailFileName);
        }
        protected string GetRowValue(GridViewDataItemTemplateContainer container)
        {
            return container.Grid.GetRowValuesByKeyValue(container.KeyValue, "RUTA").ToString();
        }

        protected void uplImage_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            if (VHistoriaid != null)
            {
                // GetFileName drops any folder part the browser sent with the name.
                vNombreArchivo = System.IO.Path.GetFileName(e.UploadedFile.FileName.ToString());

                // The stored name is the lookup result, then the history id, then the original
                // file name.
                ThumbnailFileName = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "cedula", "usuahosid") + VHistoriaid + vNombreArchivo;

                e.CallbackData = SavePostedFile(e.UploadedFile);
                DateTime fechaValida2;
                String idimagen1 = "";
                try
                {
                    // The date edit text is converted first; a bad date jumps to the catch and
                    // nothing is inserted.
                    fechaValida2 = Convert.ToDateTime(fecha.Text);

                    //Nuevo imagen
                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("INSERT INTO IMAGEN(fecha,nombre,observa,extension,ruta) VALUES('" + fechaValida2.ToString("MM/dd/yyyy") + "','" + Escapar(nombre.Text) + "','" + Escapar(observacion.Text) + "','','" + Escapar(UploadDirectory + ThumbnailFileName) + "')");
                    // The insert does not return the new id, so it is found again by date, name
                    // and stored path.
                    idimagen1 = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT IMAGENID FROM IMAGEN WHERE FECHA='" + fechaValida2.ToString("MM/dd/yyyy") + "' AND NOMBRE='" + Escapar(nombre.Text) + "' AND RUTA='" + Escapar(UploadDirectory + ThumbnailFileName) + "'");
                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando("INSERT INTO HCIMAGEN(HISTORIAID,IMAGENID) VALUES('" + Escapar(VHistoriaid) + "','" + Escapar(idimagen1) + "')");
                }
                catch (Exception ex)
                {
                    // Returns before Imagenes.DataBind, so the grid is not refreshed after a
                    // failure.
                    Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar Ruta de Imagen en la Base de Datos. Por favor comuniquese con el administrador del sistema.') </script>", false);
                        return;
                    }
                }
            }
            else
            {
                // Without a history id, no file is saved and no row is written.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Grabar imagen, es necesario seleccionar un Procedimiento en Editar Historia.') </script>", false);
                return;
            }
            Imagenes.DataBind();

        }

        /// <summary>
        /// The parameter is set only when a history id is known; otherwise it keeps the value the
        /// data source already has.
        /// </summary>
        protected void FBDataDetalle_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            if (VHistoriaid != null)
            { e.Command.Parameters["@histoclinica"].Value = VHistoriaid; }
        }

        /// <summary>
        /// Removes the file only when it exists. An IOException is reported, but e.Cancel is never
        /// set, so the row deletion goes ahead.
        /// </summary>
        protected void Imagenes_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            string dir = "";
            dir = Server.MapPath(e.Values["RUTA"].ToString());
            if (File.Exists(dir))
            {
                try
                {
                    File.Delete(dir);
                }
                catch (IOException er)
                {
                    Session["ErrorTNSBD"] = string.Format("Mensaje: {0} ", er.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Borrar la Imagen. Por favor comuniquese con el administrador del sistema.') </script>", false);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted SQL literals; null becomes "".
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
    }
}
