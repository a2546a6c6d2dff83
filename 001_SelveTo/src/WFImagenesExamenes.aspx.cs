/*
 * Lists the files attached to one exam and lets the user upload more. Page_PreInit reads the exam
 * id, patient id and exam type from the query string and picks the master page. On the first
 * request, Page_Load points the grid's data source at the exam table that matches the type. When
 * an upload completes, uplImage_FileUploadComplete builds a prefixed file name and checks that it
 * stays inside the upload folder and is not already recorded. It then saves the file through
 * SavePostedFile and inserts the IMAGEN row and its EXAMENIMAGEN link. Deleting a row removes the
 * physical file and the link row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class WFImagenesExamenes : System.Web.UI.Page
    {
        /// <summary>
        /// Patient id kept when the query string checks stop before getid is read.
        /// </summary>
        string vIdPaciente = "1";
        /// <summary>
        /// Set by uplImage_FileUploadComplete before it calls SavePostedFile, which reads it, so
        /// that order must hold.
        /// </summary>
        private string ThumbnailFileName;
        string vNombreArchivo = "Default";
        string vexamenid;
        /// <summary>
        /// Relative to the application root: MapPath turns it into a physical folder, and it is
        /// also prefixed to the RUTA value stored in the database.
        /// </summary>
        private String UploadDirectory = "Images/Imagenes_Adjuntas/";
        string vmaster;
        string vtype;
        string nuevo;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            long vNumero;

            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }

                nuevo = Request.QueryString["campo"];

                // The checks run in order, and any failure returns from the whole method, so later
                // fields keep their defaults and the theme below is not applied. For example, a
                // non-numeric Id leaves vexamenid and vtype null and vIdPaciente at "1".
                if (Request.QueryString["Id"] != null && long.TryParse(Request.QueryString["Id"], out vNumero))
                { vexamenid = Request.QueryString["Id"]; }
                else { return; }

                if (Request.QueryString["getid"] != null)
                { vIdPaciente = Request.QueryString["getid"]; }
                else { return; }

                if (Request.QueryString["type"] != null && long.TryParse(Request.QueryString["type"], out vNumero))
                { vtype = Request.QueryString["type"]; }
                else { return; }

            }

            // Reached only when no early return fired; the theme name is read per user id taken
            // from the session.
            if (Session["IdUsu"] != null) { DevExpress.Web.ASPxWebControl.GlobalTheme = TNSBD.ZALTEMEX_LeeVar("TEMA" + Session["IdUsu"]); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            String condicion = "";
            //Se hace una ultima confirmacion si el tamano del archivo es mayor al valor indicado  en la tabla parametro
            uplImage.ValidationSettings.MaxFileSize = Global_asax.ZALTEMEX_TamanoArchivos();

            if (!IsPostBack)
            {
                //Valida si la sesion esta ocijosa o perdida
                TNSBD.ZALTEMEX_VerificarSesion();

                this.Page.Title = "Portal ZALTEMEX - Archivos Adjuntos";
                if (vexamenid != null)
                {
                    if (vtype != null)
                    {
                        // Formats FECHA as day/month/year with the month padded to two digits and
                        // the day left unpadded, so 5 March 2021 becomes 5/03/2021.
                        condicion = "SELECT CONSECUTIVO, EXTRACT(DAY FROM FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM FECHA)) = 1, '0'||EXTRACT(MONTH FROM FECHA),EXTRACT(MONTH FROM FECHA))||'/'||EXTRACT(YEAR FROM FECHA) FECHA,NOMBRE ";
                        // Types 1 to 8 share the EXAMEN table, while 9 and 10 each read their own
                        // table keyed by its own id column.
                        if (vtype == "1" || vtype == "2" || vtype == "3" || vtype == "4" || vtype == "5" || vtype == "6" || vtype == "7" || vtype == "8")
                        {
                            condicion = condicion + " FROM EXAMEN WHERE EXAMENID=" + vexamenid;
                        }
                        else if (vtype == "9")
                        {
                            condicion = condicion + " FROM EXAMENCITO WHERE EXAMENCITOID=" + vexamenid;
                        }
                        else if (vtype == "10")
                        {
                            condicion = condicion + " FROM EXAMENCOLP WHERE EXAMENCOLPID=" + vexamenid;
                        }

                        // The select command is replaced only on the first request and only when
                        // vtype is set; otherwise the data source keeps its declared command.
                        FBData.SelectCommand = condicion;
                    }
                    GVImagenesExamen.DataBind();

                }
                // A campo value of N hides the upload form and leaves only the list of
                // attachments.
                if (nuevo == "N") { ASPxFormLayout1.Visible = false; }

            }
            else
            {
                // On postbacks the patient id goes to whichever master page Page_PreInit chose; a
                // null vmaster takes the MainSalud branch.
                if (vmaster != "1")
                {
                    var senderMaster = (MainSalud)Master;
                    senderMaster.IDusuario = vIdPaciente;
                }
                else
                {
                    var senderMaster = (Editar)Master;
                    senderMaster.IDusuario = vIdPaciente;
                }
            }
        }
        /// <summary>
        /// Returns the saved file name for the upload callback. It returns an empty string when the
        /// file failed the upload control's validation or the name would leave the upload folder;
        /// that folder check repeats the one the caller already made.
        /// </summary>
        private string SavePostedFile(DevExpress.Web.UploadedFile uploadedFile)
        {

            //Si esta Valido realiza las acciones para guardar el archivo
            if (!uploadedFile.IsValid)
            {
                return string.Empty;
            }

            if (!IsInsideUploadDirectory(ThumbnailFileName))
            {
                return string.Empty;
            }

            string thumbnailPath = System.IO.Path.Combine(MapPath(UploadDirectory), ThumbnailFileName);

            uploadedFile.SaveAs(thumbnailPath);

            return ThumbnailFileName;
        }
        private bool IsInsideUploadDirectory(string fileName)
        {
            // GetFullPath collapses segments such as .. in both paths before the prefix test
            // compares them.
            string baseDir = System.IO.Path.GetFullPath(MapPath(UploadDirectory));
            // The trailing separator keeps a sibling folder such as Imagenes_AdjuntasX from
            // passing the StartsWith test against Imagenes_Adjuntas.
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName));
            // The comparison ignores case, so paths that differ only in letter case count as
            // inside.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        protected string GetRowValue(DevExpress.Web.GridViewDataItemTemplateContainer container)
        {
            // Reads the RUTA column of the grid row identified by the container's key value, for
            // use in the row template.
            return container.Grid.GetRowValuesByKeyValue(container.KeyValue, "RUTA").ToString();
        }
        protected void uplImage_FileUploadComplete(object sender, DevExpress.Web.FileUploadCompleteEventArgs e)
        {
            DateTime vfecha;
            string vImagenID = "";
            string vExtension = "";

            if (vexamenid != null)
            {
                //Le asiga Valor al Nombre de la Imagen
                vNombreArchivo = System.IO.Path.GetFileName(e.UploadedFile.FileName.ToString());

                // For patient 12, exam 34 and file foto.jpg this gives UID12EID34foto.jpg;
                // GetFileName above has already removed any client folder path.
                ThumbnailFileName = "UID" + vIdPaciente + "EID" + vexamenid + vNombreArchivo;
                if (!IsInsideUploadDirectory(ThumbnailFileName))
                {
                    return;
                }
                // Keeps the last four characters, so foto.jpg gives .jpg but a.jpeg gives jpeg;
                // names shorter than four characters are stored whole.
                vExtension = vNombreArchivo.Length >= 4 ? vNombreArchivo.Substring(vNombreArchivo.Length - 4, 4) : vNombreArchivo;
                try
                {
                    //Busca si ya existe el Archivo que se va a Procesar
                    vImagenID = TNSBD.ZALTEMEX_QValor("SELECT IMAGENID FROM IMAGEN WHERE RUTA='" + (UploadDirectory + ThumbnailFileName).Replace("'", "''") + "'");
                    // A non-empty IMAGENID means the same RUTA is already recorded, so nothing is
                    // saved or inserted for this upload.
                    if (vImagenID != null && vImagenID != "")
                    {
                        //Se MuestraMensaje de que ya existe el Archivo y se sale del Proceso
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Existe un Archivo Adjunto con el mismo nombre.') </script>", false);
                        return;
                    }
                    else
                    {
                        //Guarda El Archivo Físico
                        e.CallbackData = SavePostedFile(e.UploadedFile);

                        // By this point the file is already on disk. The date text is parsed with
                        // the server's current culture and then written as MM/dd/yyyy both in the
                        // insert and in the lookup that finds the new IMAGENID.
                        vfecha = Convert.ToDateTime(fecha.Text);

                        //Inserta el registro de las Imagenes
                        TNSBD.ZALTEMEX_QComando("INSERT INTO IMAGEN(FECHA,NOMBRE,OBSERVA,EXTENSION,RUTA) VALUES ('" + vfecha.ToString("MM/dd/yyyy") + "','" + nombre.Text.Replace("'", "''") + "','" + observacion.Text.Replace("'", "''") + "','" + vExtension.Replace("'", "''") + "','" + (UploadDirectory + ThumbnailFileName).Replace("'", "''") + "')");
                        //Busca El Numero de la Imagenid
                        vImagenID = TNSBD.ZALTEMEX_QValor("SELECT IMAGENID FROM IMAGEN WHERE FECHA='" + vfecha.ToString("MM/dd/yyyy") + "' AND NOMBRE='" + nombre.Text.Replace("'", "''") + "' AND RUTA='" + (UploadDirectory + ThumbnailFileName).Replace("'", "''") + "'");
                        //Inserta el registro de la relacion entre Examen e Imagen
                        TNSBD.ZALTEMEX_QComando("INSERT INTO EXAMENIMAGEN(EXAMENID,IMAGENID,TIPOEXAMEN) VALUES (" + vexamenid + "," + vImagenID + "," + vtype + ")");
                    }

                }
                catch (Exception ex)
                {

                    // Any exception from the lookup, the save or the inserts ends here. The error
                    // text is kept in the session together with the session's connection value,
                    // and the user gets an alert.
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar Ruta del Adjunto en la Base de Datos. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }

            }
            else
            {
                //Se MuestraMensaje de que no hay un Examen Seleccionado y se sale del Proceso
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar un Examen para Adjuntar Archivos.') </script>", false);
                return;
            }

            // Reached only after the inserts succeed, since every other branch returns; it
            // refreshes the attached-file grid.
            Imagenes.DataBind();
        }
        protected void FBDataDetalle_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            // Without an exam id, both parameters keep whatever values the data source declares.
            if (vexamenid != null)
            {
                e.Command.Parameters["@examenid"].Value = vexamenid;
                e.Command.Parameters["@tipoexamen"].Value = vtype;
            }
        }
        protected void Imagenes_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            string rutaCompleta = "";
            string imagenid = "";


            // RUTA holds the app-relative path stored at upload time, and MapPath turns it back
            // into a physical path.
            rutaCompleta = Server.MapPath(e.Values["RUTA"].ToString());

            //Valida si existe el con la ruta del archivo obtenido de la base de datos
            if (System.IO.File.Exists(rutaCompleta) == true)
            {
                // The file is deleted before its EXAMENIMAGEN link row, and only IOException is
                // caught, so other failures propagate. If the file is not on disk, neither step
                // runs.
                try
                {
                    imagenid = e.Values["IMAGENID"].ToString();
                    System.IO.File.Delete(rutaCompleta);
                    //Se Borra De La Tabla EXAMENIMAGEN
                    TNSBD.ZALTEMEX_QComando("DELETE FROM EXAMENIMAGEN WHERE IMAGENID=" + imagenid);
                }
                catch (System.IO.IOException ex)
                {
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("Mensaje: {0} ", ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Borrar el Adjunto. Por favor comuniquese con el administrador del sistema.') </script>", false);
                }
            }
        }
    }
}
