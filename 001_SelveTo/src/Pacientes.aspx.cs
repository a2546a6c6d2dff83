/*
 * Runs the patient lookup page. A DevExpress grid lists at most 50 rows from usuahosp joined to
 * entidad, and a search box can narrow the list by a text match. Selecting or focusing a row
 * stores the patient id on the master page and caches that patient's details for five minutes. A
 * file uploaded for the selected patient is saved under Images/HCanterior, and the patient's
 * CONSEADJUNTOHC counter is raised by one. The fields below live only for one request: the query
 * string (in Page_PreInit) or a grid event (before the upload or menu handlers) fills them first.
 */
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Handlers;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.Xsl;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo
{
    public partial class Pacientes : System.Web.UI.Page
    {
        /// <summary>
        /// Resolved with MapPath relative to this page when the upload is saved. The archive copies
        /// in SavePostedFile are built from "~/Images/HCanterior/" instead.
        /// </summary>
        string UploadDirectory = "Images/HCanterior/";
        String vNombreArchivo = "HCAnterior_";
        /// <summary>
        /// The upload handler overwrites this with the uploaded file's own extension, so a file is
        /// saved with the extension it arrived with.
        /// </summary>
        String vExtension = ".pdf";
        String ThumbnailFileName;
        /// <summary>
        /// Patient id as text. It stays null unless the query string or a grid handler sets it
        /// during the current request.
        /// </summary>
        String vIdPaciente;
        /// <summary>
        /// Attachment counter read from usuahosp. Handlers fall back to "2" when the lookup gives
        /// an empty value.
        /// </summary>
        String vConsAdjunHc;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            long vIdConsulta;
            // Only a getid that parses as Int64 is kept, and the raw string is stored rather than
            // the parsed number. For example, "57" is kept, while "57x" leaves vIdPaciente null
            // and no row is preselected.
            if (Request.QueryString["getid"] != null && Int64.TryParse(Request.QueryString["getid"], out vIdConsulta))
            {
                vIdPaciente = Request.QueryString["getid"];
            }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The SqlDataSource gets its connection string from Session on every request, so it
            // must be set before any DataBind runs.
            FBDUsuaHosp.ConnectionString = Convert.ToString(Session["TNSBD_Conexion"]);
            FBDUsuaHosp.ProviderName = "FirebirdSql.Data.FirebirdClient ";
            TNSBD.ZALTEMEX_VerificarSesion();

            this.Page.Title = "VelvoLin - Usuarios Hospital";

            uplImage.ValidationSettings.MaxFileSize = Global_asax.ZALTEMEX_TamanoArchivos();

            // Obtengo la información de los Pacientes para visualizar la info del tipoidentst
            FBDUsuaHosp.SelectCommand = "SELECT first 50  u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula  nombre,u.cedula,u.edad,u.sexo,e.nombre noment, u.nombre1||' '||u.nombre2||' '||u.apell1||' '||u.apell2 nombrearchivo, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, e.nombre noment FROM usuahosp u inner join entidad e on(u.entid = e.entid)";

            // The grid is bound explicitly only on the first request. The SelectCommand set just
            // above is the unfiltered one, but Page_Load runs before control events, so
            // BtBuscar_Click can still replace it on the request where it fires.
            if (!IsPostBack)
            {
                GVUsuaHosp.DataBind();
            }

            // When the page was opened with a valid getid, that patient's row is both selected and
            // focused, as long as it is among the rows the grid shows.
            if (vIdPaciente != null)
            {
                GVUsuaHosp.Selection.SelectRow(GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente));
                GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente);
            }
        }

        /// <summary>
        /// Loads one patient's display data and stores it in HttpRuntime.Cache under "Datosp" + id
        /// as an ArrayList. Readers must index it in this order: name, entity, age, civil status,
        /// occupation, image bytes. A null or empty id caches nothing. An id with no matching row
        /// still caches empty strings and a null image.
        /// </summary>
        public static void DatosUsuaHosp(String usuahosid)
        {
            String nombreusua = "";
            String entidad = "";
            String edadusuario = "";
            String estadocivil = "";
            String ocupacion = "";
            Byte[] imagenarch = null;

            if (usuahosid != null && usuahosid != "")
            {
                DataTable ds1 = TNSBD.ZALTEMEX_QTConsulta("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') nomusuario,e.nombre noment,u.rutafoto ,u.edad, iif(u.estadocivil='0','Soltero(a)',iif(u.estadocivil='1','Casado(a)',iif(u.estadocivil='2','Unión Libre',iif(u.estadocivil='3','Viudo(a)', iif(u.estadocivil='4','Separado(a)','Soltero(a)'))))) estadocivil,u.ocupadesc,coalesce(I.ARCHIVO,'') archivo FROM usuahosp u INNER JOIN entidad e ON (u.entid = e.entid) LEFT JOIN IMAGEN I ON (U.IMAGENID=I.IMAGENID) WHERE  u.usuahosid=" + usuahosid);
                
                foreach (DataRow dr in ds1.Rows)
                {
                    // The assignments do not depend on the column, so the inner loop gives the
                    // same result as a single pass. If the query returns several rows, the last
                    // row's values win.
                    foreach (DataColumn column in ds1.Columns)
                    {
                        nombreusua = dr["nomusuario"].ToString();
                        entidad = dr["noment"].ToString();
                        edadusuario = dr["edad"].ToString();
                        estadocivil = dr["estadocivil"].ToString();
                        ocupacion = dr["ocupadesc"].ToString();
                        // coalesce turns a missing image into '', which is not a byte array. The
                        // cast then throws, and the image is stored as null.
                        try { imagenarch = (Byte[])(dr["ARCHIVO"]); } catch { imagenarch = null; }
                    }
                }

                ArrayList list = new ArrayList();
                list.Add(nombreusua);
                list.Add(entidad);
                list.Add(edadusuario);
                list.Add(estadocivil);
                list.Add(ocupacion);
                list.Add(imagenarch); //Nos retornan la imagen del Paciente
                // Uses a five-minute sliding expiration with no absolute expiry, so each cache
                // access within five minutes extends the entry's life.
                HttpRuntime.Cache.Insert("Datosp" + usuahosid, list, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0));

            }
        }
        

        /// <summary>
        /// Takes the patient from the grid's selected rows (the last one wins if several are
        /// selected), then sets the master page's IDusuario and clears its Contratoid. It builds
        /// the target file name, and on success sends that name back to the client as callback
        /// data.
        /// </summary>
        protected void uplImage_FileUploadComplete1(object sender, FileUploadCompleteEventArgs e)
        {
            String vnombre = "";

            foreach (object[] fields in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID", "NOMBREARCHIVO"))
            {
                this.Master.IDusuario = fields[0].ToString();
                vIdPaciente = fields[0].ToString();
                this.Master.Contratoid = null;
                vnombre = fields[1].ToString();

                // The lookup runs a second time to get the value when the first call returned
                // non-empty text.
                vConsAdjunHc = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") != "" ? TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") : "2";

            }

            // Also covers the case where no row is selected, which leaves vConsAdjunHc null.
            if (vConsAdjunHc == null || vConsAdjunHc.Trim() == "")
            {
                vConsAdjunHc = "2";
            }

            if (vIdPaciente != null)
            {
                // Example: NOMBREARCHIVO "ANA MARIA LOPEZ DIAZ", id 57 and upload "scan.pdf" give
                // "HCAnterior_ANA MARIA LOPEZ DIAZ57.pdf".
                vExtension = Path.GetExtension(e.UploadedFile.FileName.ToString());
                ThumbnailFileName = vNombreArchivo + vnombre + vIdPaciente + vExtension;
                e.CallbackData = SavePostedFile(e.UploadedFile, vConsAdjunHc, vnombre);

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Archivo Cargado con éxito.') </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Adjuntar la Imagen, debe seleccionar un paciente.') </script>", false);
            }

        }

        /// <summary>
        /// Requires ThumbnailFileName to be set beforehand. conse goes through Convert.ToInt32
        /// before the validity check, so non-numeric text throws even for an invalid upload. An
        /// invalid upload returns an empty string without touching the disk or the counter.
        /// </summary>
        string SavePostedFile(UploadedFile uploadedFile, String conse, String vnombre)
        {
            Int64 conseadjunto = Convert.ToInt32(conse);

            if (!uploadedFile.IsValid)
                return string.Empty;

            String origen = Server.MapPath("~/Images/HCanterior/HCAnterior_" + vnombre + vIdPaciente + ".pdf");
            // Example: conse "2" archives the current file as "...57-2.pdf", and the counter
            // becomes 3. The next upload then archives as "-3".
            String destino = Server.MapPath("~/Images/HCanterior/HCAnterior_" + vnombre + vIdPaciente + "-" + conse + ".pdf");

            //copiamos el archivo
            if (System.IO.File.Exists(origen))
            {
                // The existing file is copied aside before SaveAs overwrites it at the same name.
                // The overwrite only happens when the new upload's extension is also .pdf.
                System.IO.File.Copy(origen, destino, true);
            }

            string thumbnailFilePath = Path.Combine(MapPath(UploadDirectory), ThumbnailFileName);
            uploadedFile.SaveAs(thumbnailFilePath);

            conseadjunto = conseadjunto + 1;
            // The counter is written only after the file has been saved, so a failed SaveAs leaves
            // it unchanged.
            TNSBD.ZALTEMEX_QComando("UPDATE USUAHOSP SET CONSEADJUNTOHC=" + conseadjunto + " WHERE USUAHOSID=" + vIdPaciente);
                        
            return ThumbnailFileName;

        }

        /// <summary>
        /// Redirects the browser to the selected patient's .pdf when that file exists on disk;
        /// otherwise it does nothing.
        /// </summary>
        protected void PopupMenu_ItemClick(object source, MenuItemEventArgs e)
        {
            String vnombre = "";

            foreach (object[] fields in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID", "NOMBREARCHIVO"))
            {
                this.Master.IDusuario = fields[0].ToString();
                vIdPaciente = fields[0].ToString();
                this.Master.Contratoid = null;
                vnombre = fields[1].ToString();
            }

            if (System.IO.File.Exists(Server.MapPath("~/Images/HCanterior/HCAnterior_" + vnombre + vIdPaciente + ".pdf")))
            {
                Response.Redirect("Images/HCanterior/HCAnterior_" + vnombre + vIdPaciente + ".pdf");
            }
        }

        /// <summary>
        /// Filters by the same display string the grid shows (name, document type and number). The
        /// search text is uppercased, single quotes are doubled, and the result is wrapped in
        /// %...%, so "lópez" becomes "%LÓPEZ%".
        /// </summary>
        protected void BtBuscar_Click(object sender, EventArgs e)
        {
            FBDUsuaHosp.SelectCommand = "SELECT first 50  u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula  nombre,u.cedula,u.edad,u.sexo,e.nombre noment, u.nombre1||' '||u.nombre2||' '||u.apell1||' '||u.apell2 nombrearchivo, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, e.nombre noment FROM usuahosp u inner join entidad e on(u.entid = e.entid) where coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula like'%" + Buscar.Text.ToUpper().Replace("'", "''") + "%'";
            GVUsuaHosp.DataBind();
        }

        /// <summary>
        /// Casts Page.Master to MainSalud, so pages using a different master type throw
        /// InvalidCastException when this property is read.
        /// </summary>
        public MainSalud Master
        {
            get
            {
                return (MainSalud)Page.Master;
            }
        }

        /// <summary>
        /// The foreach unboxes each USUAHOSID value to int, so the grid value must be an Int32.
        /// With no selection, DatosUsuaHosp receives whatever IDusuario the master already holds.
        /// </summary>
        protected void GVUsuaHosp_SelectionChanged(object sender, EventArgs e)
        {
            foreach (int fields in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID"))
            {
                this.Master.IDusuario = fields.ToString();
                vIdPaciente = fields.ToString();
                this.Master.Contratoid = null;
                vConsAdjunHc = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") != "" ? TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") : "2";
            }

            DatosUsuaHosp(this.Master.IDusuario);
        }

        /// <summary>
        /// Reads the selected rows, not the focused row, so it behaves exactly like the selection
        /// handler.
        /// </summary>
        protected void GVUsuaHosp_FocusedRowChanged(object sender, EventArgs e)
        {
            foreach (int fields in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID"))
            {
                this.Master.IDusuario = fields.ToString();
                vIdPaciente = fields.ToString();
                this.Master.Contratoid = null;
                vConsAdjunHc = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") != "" ? TNSBD.ZALTEMEX_Lockup(vIdPaciente, "usuahosp", "usuahosid", "CONSEADJUNTOHC") : "2";
            }

            DatosUsuaHosp(this.Master.IDusuario);
        }

        /// <summary>
        /// A static page method for client script. It only writes the current time into Session,
        /// which gives a periodic client call a session access to make.
        /// </summary>
        [WebMethod]
        public static void Proc_Valida()
        {
            HttpContext.Current.Session["KeepSessionAlive"] = DateTime.Now;
        }
    }
}
