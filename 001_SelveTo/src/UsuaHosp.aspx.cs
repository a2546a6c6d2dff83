/*
 * Lists hospital patients in a grid, with an optional name or document search, and tracks which
 * one is current for the MainMaster page. Page_PreInit takes a patient id from the getid query
 * parameter and clears Session["IdCita"]. Page_Load fills the grid, falls back to the first row's
 * id, and pushes the selected id to the master while clearing its contract id. DatosUsuaHosp
 * caches a patient's header data for MainMaster to read. A request carrying a Photo parameter is
 * answered with image bytes alone.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;


using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class UsuaHosp : System.Web.UI.Page
    {
        /// <summary>
        /// The patient to preselect: the getid query value, or the first listed row when that value
        /// is absent.
        /// </summary>
        private string vIdPaciente;




        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["getid"] != null)
            {
                vIdPaciente = Request.QueryString["getid"];                
            }

            // Cleared on every request, so no appointment id carries over from earlier pages.
            Session["IdCita"] = null;
        }

        

        
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxBinaryImage2.Visible = false; 
            // Photo requests are answered by PostImage, which ends the response, so nothing below
            // runs for them.
            if (!String.IsNullOrEmpty(Request.Params["Photo"]))
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                PostImage(Request.Params["Photo"]);
            }

            DataTable vCon;
            string vSql = "";

              if (!IsPostBack)
              {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Usuarios Hospital";
              }
            
            // The search text is upper-cased, its quotes are doubled, and it is matched anywhere
            // in the joined name, document type and number. Both queries return at most 50 rows.
            if (Buscar.Text.Trim() != "")
            {
                vSql = "SELECT first 50  u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula  nombre,u.cedula,u.edad,u.sexo,e.nombre noment, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil,u.ocupadesc, e.nombre noment FROM usuahosp u inner join entidad e on(u.entid = e.entid) where coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula like'%" + Buscar.Text.ToUpper().Replace("'", "''") + "%'";
            }
            else
            {
                vSql = "SELECT first 50 u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula  nombre,u.cedula,u.edad,u.sexo,e.nombre noment, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil,u.ocupadesc, e.nombre noment FROM usuahosp u inner join entidad e on(u.entid = e.entid) ";

            }
            vCon = TNSBD.ZALTEMEX_QTConsulta(vSql);

            if (vCon.Rows.Count > 0)
            {
                // Runs at most once, and only when no id came from the query string; it takes row
                // 0's usuahosid.
                for (int i = 0; i < 1 && vIdPaciente == null; i++)
                {
                    vIdPaciente = vCon.Rows[i]["usuahosid"].ToString();
                }

                // Warms the header cache for the preselected patient.
                DatosUsuaHosp(vIdPaciente, true);
            }

            GVUsuaHosp.DataSource = vCon;
            GVUsuaHosp.DataBind();

            // Each data column filters by substring.
            foreach (GridViewColumn column in GVUsuaHosp.Columns)
            {
                GridViewDataColumn dataColumn = column as GridViewDataColumn;
                if (dataColumn != null)
                {
                    dataColumn.Settings.AutoFilterCondition = AutoFilterCondition.Contains;
                }
            }
           
            // The grid's client selection event calls the script function grid_SelectionChanged.
            GVUsuaHosp.ClientSideEvents.SelectionChanged = "grid_SelectionChanged";




            // On first load only, the preselected patient's row is selected and focused.
            if (!IsPostBack && vIdPaciente != null)
            {
                GVUsuaHosp.Selection.SelectRow(GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente));
                GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente);
            }

            // Selected keys are read as Int32. Each one overwrites the master's patient id, so the
            // last selected row wins, and the contract id and responsible-party session values are
            // reset.
            foreach (Int32 iDCONT in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID"))
            {
                this.Master.IDusuario = iDCONT.ToString();
                this.Master.Contratoid = null;
                this.Session["responsable"] = "";
                this.Session["telresponsable"] = "";
                this.Session["parentesco"] = "";
            }

            // Refreshes the cache for whatever patient the master now holds; an empty or null id
            // caches nothing.
            DatosUsuaHosp(this.Master.IDusuario, true);
            GVUsuaHosp.Focus();
            if (this.Master.IDusuario != null)
            {
                GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(this.Master.IDusuario);
            }

        }

        protected void ASPxButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the header list read by MainMaster: name, entity, age, civil status, occupation
        /// and photo bytes, in that order. The values come from the last row of the query, since
        /// the column loop assigns the same fields on each pass. With no rows the strings stay
        /// empty and the photo stays null. The list is stored under Datosp plus the id, with a
        /// five-minute sliding expiration.
        /// </summary>
        public void DatosUsuaHosp(string usuahosid, Boolean llenaCampos)
        {
            string vUsuNombre = "";
            string vEntidad = "";
            string vEdad = "";
            string vEstCivil = "";
            string vOcupa = "";

            byte[] varFoto = null;


            if (usuahosid != null && usuahosid != "")
            {
                // Civil status codes 0 to 4 map to labels, and any other value maps to Soltero(a).
                // The left join keeps patients that have no image.
                DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') nomusuario,e.nombre noment,u.rutafoto ,u.edad, iif(u.estadocivil='0','Soltero(a)',iif(u.estadocivil='1','Casado(a)',iif(u.estadocivil='2','Unión Libre',iif(u.estadocivil='3','Viudo(a)', iif(u.estadocivil='4','Separado(a)','Soltero(a)'))))) estadocivil,u.ocupadesc,coalesce(I.ARCHIVO,'') archivo FROM usuahosp u INNER JOIN entidad e ON (u.entid = e.entid) LEFT JOIN IMAGEN I ON (U.IMAGENID=I.IMAGENID) WHERE  u.usuahosid='" + usuahosid.Replace("'", "''") + "'");


                foreach (DataRow row in dt.Rows)
                {
                    foreach (var item in dt.Columns)
                    {
                        DataColumn col = (DataColumn)item;

                        vUsuNombre = row["nomusuario"].ToString();
                        vEntidad = row["noment"].ToString();
                        vEdad = row["edad"].ToString();
                        vEstCivil = row["estadocivil"].ToString();
                        vOcupa = row["ocupadesc"].ToString();
                        varFoto = (byte[])row["ARCHIVO"];
                    }
                }

                ArrayList ListDatos = new ArrayList();

                ListDatos.Add(vUsuNombre);
                ListDatos.Add(vEntidad);
                ListDatos.Add(vEdad);
                ListDatos.Add(vEstCivil);
                ListDatos.Add(vOcupa);
                ListDatos.Add(varFoto);

                //Guardar Cache para cada usuario seleccionado
                HttpRuntime.Cache.Insert("Datosp" + usuahosid, ListDatos, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0));
            }
        }


        protected void GVUsuaHosp_SelectionChanged(object sender, EventArgs e)
        {

        }

        protected void GVUsuaHosp_FocusedRowChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The id N stands for the master's current patient; any other value is used directly as
        /// the patient id.
        /// </summary>
        private void PostImage(string id)
        {
            byte[] image;
            if (id == "N")
            {
                id = Master.IDusuario;
                image = FindImage(id);
                WriteBinaryImage(image);
            }
            else
            {
                image = FindImage(id);
                WriteBinaryImage(image);
            }
        }

        /// <summary>
        /// Decodes the bytes as a bitmap and re-encodes them as JPEG into the response. The
        /// response is ended even when there are no bytes, which leaves an empty body.
        /// </summary>
        private void WriteBinaryImage(byte[] image)
        {
            if (image != null)
            {
                Response.ContentType = "image/jpg";
                using (MemoryStream ms = new MemoryStream(image))
                {
                    using (Bitmap bmp = (Bitmap)Bitmap.FromStream(ms))
                    {
                        bmp.Save(Response.OutputStream, ImageFormat.Jpeg);
                    }
                }
            }
            Response.End();
        }

        /// <summary>
        /// The inner join means a patient without an image yields no row, and then the default
        /// photo file is read from disk. A row whose ARCHIVO is not a byte array yields null
        /// through the as cast.
        /// </summary>
        private byte[] FindImage(string id)
        {
            DataTable vCon;

        
            string vSql="SELECT I.ARCHIVO FROM usuahosp u inner JOIN IMAGEN I ON (U.IMAGENID=I.IMAGENID) WHERE  u.usuahosid='" + (id ?? "").Replace("'", "''") + "'";
            string vfile = Server.MapPath("~/Images/ASPxRoundPanel/765925968/DefatultFotoPaciente.jpg");

            vCon = TNSBD.ZALTEMEX_QTConsulta(vSql);

            if (vCon.Rows.Count > 0)
            {
                return (vCon.Rows[0]["archivo"] as byte[]);
            }
            else
            {
                return (File.ReadAllBytes(vfile));
            }
        }

        /// <summary>
        /// A typed view of the page's master; the cast throws InvalidCastException when the master
        /// is not MainMaster.
        /// </summary>
        public new MainMaster Master
        {
            get { return (MainMaster)base.Master; }
        }
    }

}
