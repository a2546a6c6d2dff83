/*
 * Patient search page that fills the master page's patient header. PreInit takes a numeric getid
 * from the query string. Page_Load loads up to 50 patients on every request and uses the first
 * row's id when none was given. It fills the master labels and photo through DatosUsuaHosp, binds
 * the grid, and on first load selects the requested patient. Any selected row's id is then copied
 * into the master, the contract and the responsible-party session values are cleared, and the
 * header is refreshed. BtBuscar_Click replaces the list with name or document matches and makes
 * the last match current.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Imaging;

using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Data;

using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public class UsuaHosp1 : System.Web.UI.Page
    {
        protected DevExpress.Web.ASPxTextBox Buscar;
        protected DevExpress.Web.ASPxButton BtBuscar;
        protected DevExpress.Web.ASPxGridView GVUsuaHosp;

        /// <summary>
        /// Casts the base master to RootMaster. A page set up with any other master throws
        /// InvalidCastException.
        /// </summary>
        public RootMaster Master
        {
            get { return (RootMaster)base.Master; }
        }
        /// <summary>
        /// Null unless getid parses as a long. Page_Load then defaults it to the first listed
        /// patient.
        /// </summary>
        private string vIdPaciente;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
           
            long vNumPaciente;
            if (Request.QueryString["getid"] != null && long.TryParse(Request.QueryString["getid"], out vNumPaciente))
            {
                vIdPaciente = Request.QueryString["getid"];
            }

            
        }

        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Usuarios Hospital";

                
            }

            System.Data.DataTable ds;
            // Without ORDER BY, the database decides which 50 rows come back. tipousua codes 0 to
            // 7 and tipoafilia letters C, B, A, F, O get labels, and anything else shows ''.
            // estadocivil is compared as a number here, and unknown codes show ''.
            ds = TNSBD.ZALTEMEX_QTConsulta("SELECT first 50 " +
                                          "u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula " +
                                          " nombre,u.cedula,u.edad," +
                                          " u.sexo," +
                                          " e.nombre noment, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "+
                " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                                          "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                                          "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil," +
                                          "u.ocupadesc, e.nombre noment " +
                                          "FROM usuahosp u " +
                                          "inner join entidad e on(u.entid = e.entid)");

            if (ds.Rows.Count > 0)
            {

                // Runs at most once and only when no id came from the query string, so a list
                // whose first row has id 42 makes 42 current. An empty list leaves the id null and
                // skips binding.
                for (int i = 0; i < 1 && vIdPaciente == null; i++)
                {
                    vIdPaciente = ds.Rows[i]["usuahosid"].ToString();

                }

                DatosUsuaHosp(vIdPaciente, true);
                GVUsuaHosp.DataSource = ds;
                GVUsuaHosp.DataBind();
            }
            
           



            foreach (GridViewColumn aux in GVUsuaHosp.Columns)
            {
                if (aux is GridViewDataColumn)
                {
                    ((GridViewDataColumn)aux).Settings.AutoFilterCondition = AutoFilterCondition.Contains;
                }
            }



            GVUsuaHosp.ClientSideEvents.SelectionChanged = "grid_SelectionChanged";

            // On the first load the requested patient is selected and focused. A patient who is
            // not among the loaded rows is not found by the key lookup.
            if (!IsPostBack)
            {
                if (vIdPaciente != null)
                {
                    GVUsuaHosp.Selection.SelectRow(GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente));
                    GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente);
                }
            }

            // Each selected key is unboxed as int, so the USUAHOSID value must arrive as an int.
            // Choosing a patient here clears the master's contract and the responsible-party
            // session values.
            foreach (int key in GVUsuaHosp.GetSelectedFieldValues("USUAHOSID"))
            {
                Master.IDusuario = key.ToString();
                Master.Contratoid = null ;
                Session["responsable"] = "";
                Session["telresponsable"] = "";
                Session["parentesco"] = "";
            }            

            // Runs even when nothing was selected, using whatever id the master returns, so the
            // header follows the current patient.
            DatosUsuaHosp(Master.IDusuario, true);
            GVUsuaHosp.Focus();


            if (Master.IDusuario != null)
            {
                GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(Master.IDusuario);
            }
        }

        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
          

        }



        /// <summary>
        /// Does nothing unless the id is a numeric string, so a null or invalid id leaves the
        /// master labels as they were. The query uses the parsed number rather than the raw text.
        /// When rows repeat, the last row's values win. ARCHIVO is coalesced to '', and an empty or
        /// missing image clears both binary images. The llenaCampos flag is not read.
        /// </summary>
        public void DatosUsuaHosp(string usuahosid, bool llenaCampos)
        {
            string vnomusuario = "";
            string vnoment = "";
            string vedad = "";
            string vestcivil = "";
            string vocupa = "";
            byte[] archivo = null;
            long vNumUsuario;
            if (usuahosid != null && usuahosid != "" && long.TryParse(usuahosid, out vNumUsuario))
            {

                System.Data.DataTable ds;
                ds = TNSBD.ZALTEMEX_QTConsulta("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') nomusuario,e.nombre noment," +
                                       "u.rutafoto ,u.edad, " +
                                       "iif(u.estadocivil='0','Soltero(a)',iif(u.estadocivil='1','Casado(a)',iif(u.estadocivil='2','Unión Libre',iif(u.estadocivil='3','Viudo(a)', iif(u.estadocivil='4','Separado(a)','Soltero(a)'))))) estadocivil, " +
                                       " u.ocupadesc,coalesce(I.ARCHIVO,'') archivo FROM usuahosp u " +
                                       " INNER JOIN entidad e ON (u.entid = e.entid) LEFT JOIN IMAGEN I ON (U.IMAGENID=I.IMAGENID) " +
                                        "WHERE "+ 
                                      " u.usuahosid=" + vNumUsuario.ToString());

                foreach (DataRow dr in ds.Rows)  //esta nos sirve para recorrer las filas de la tabla
                {
                    foreach (DataColumn dc in ds.Columns) //esta es el recorrido para la columna
                    {
                        vnomusuario = dr["nomusuario"].ToString();
                        vnoment = dr["noment"].ToString();
                        vedad = dr["edad"].ToString();
                        vestcivil = dr["estadocivil"].ToString();
                        vocupa = dr["ocupadesc"].ToString();
                        archivo = (System.Byte[])dr["ARCHIVO"];
                    }
                }

                Master.LblUsuNombre.Text = vnomusuario;
                Master.LblUsuEntidad.Text = vnoment;
                Master.LblUsuEdad.Text = vedad;
                Master.LblUsuEstCivil.Text = vestcivil;
                Master.LblUsuOcupa.Text = vocupa;

                if (archivo != null && archivo.Length != 0)
                {
                    Master.ASPxBinaryImage1.ContentBytes = archivo;
                    Master.ASPxBinaryImage2.ContentBytes = archivo;
                }
                else
                {
                    Master.ASPxBinaryImage1.ContentBytes = null;
                    Master.ASPxBinaryImage2.ContentBytes = null;
                }
            }

        }

        /// <summary>
        /// Event handlers run after Page_Load, so this rebinds the grid over the default list bound
        /// earlier in the same postback. The search text is uppercased, its quotes are doubled and
        /// it is wrapped in % for a LIKE over the same name-and-document string the grid shows.
        /// </summary>
        protected void BtBuscar_Click(object sender, EventArgs e)
        {
            System.Data.DataTable ds;
            ds = TNSBD.ZALTEMEX_QTConsulta("SELECT first 50 " +
                                      "u.usuahosid, coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula " +
                                      " nombre,u.cedula,u.edad," +
                                      " u.sexo," +
                                      " e.nombre noment, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "+
                " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                                      "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                                      "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil," +
                                      "u.ocupadesc, e.nombre noment " +
                                      "FROM usuahosp u " +
                                      "inner join entidad e on(u.entid = e.entid) " +
                                      " where coalesce(u.nombre1,'')||' '||coalesce(u.nombre2,'')||' '||coalesce(u.apell1,'')||' '||coalesce(u.apell2,'')||' '||u.tipodoc||' - '||u.cedula like'%" +
                                      Buscar.Text.ToUpper().Replace("'", "''") + "%'");

            if (ds.Rows.Count  > 0 )
            {

                // The loop leaves the last row's id, so with three matches the third becomes the
                // current patient. At most 50 matches come back.
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    vIdPaciente = ds.Rows[i]["usuahosid"].ToString();

                }
                Master.IDusuario = vIdPaciente;
                Master.Contratoid = null;   
                DatosUsuaHosp(vIdPaciente, true);
                GVUsuaHosp.DataSource = ds;
                GVUsuaHosp.DataBind();
                GVUsuaHosp.FocusedRowIndex = GVUsuaHosp.FindVisibleIndexByKeyValue(vIdPaciente);
               
            }
            else
            {
                // With no matches the grid keeps the default list that Page_Load bound.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Paciente no encontrado.') </script>", false);
            }
        }

        

        protected void GVUsuaHosp_SelectionChanged(object sender, EventArgs e)
        {
        }


        protected void GVUsuaHosp_FocusedRowChanged(object sender, EventArgs e)
        {
        }

    }
}
