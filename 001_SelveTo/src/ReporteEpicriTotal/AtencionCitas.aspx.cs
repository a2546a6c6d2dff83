/*
 * Shows today's appointments in a grid and passes the selected one to the master page. On every
 * request, Page_Load builds the appointment query from two stored settings: a per-user default
 * professional and a flag that keeps only appointments with posted 'PS' billing. It binds the grid
 * and sets up filtering on the first load only. It then copies the selected row's patient,
 * contract and appointment ids into the master, loads that patient's data and saves the grid
 * layout in session. A request that carries a Photo parameter is handled by PostImage instead,
 * which writes a JPEG and ends the response. Proc_Valida is a page method that client script can
 * call to write a timestamp into the session.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;

using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Data;

using ClassLibraryZALTEMEX;


namespace SelveTo.ReporteEpicriTotal
{
    public class AtencionCitas : System.Web.UI.Page
    {
        protected DevExpress.Web.ASPxFormLayout ASPxFormLayout1;
        protected DevExpress.Web.ASPxLabel ASPxFormLayout1_E1;
        protected DevExpress.Web.ASPxGridView GVAtenCitas;
        protected DevExpress.Web.ASPxFormLayout ASPxFormLayout2;
        protected DevExpress.Web.ASPxBinaryImage ASPxBinaryImage2;
        protected DevExpress.Web.ASPxImage DetailImage;
        protected DevExpress.Web.ASPxLabel LblTitUsuNombre;
        protected DevExpress.Web.ASPxLabel LblUsuNombre1;
        protected DevExpress.Web.ASPxLabel LblTitUsuEntidad;
        protected DevExpress.Web.ASPxLabel LblUsuEntidad;
        protected DevExpress.Web.ASPxLabel LblTitUsuEdad;
        protected DevExpress.Web.ASPxLabel LblUsuEdad;
        protected DevExpress.Web.ASPxLabel LblTitUsuEstCivil;
        protected DevExpress.Web.ASPxLabel LblUsuEstCivil;
        protected DevExpress.Web.ASPxLabel LblTitUsuOcupa;
        protected DevExpress.Web.ASPxLabel LblUsuOcupa;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource2;

        /// <summary>
        /// Casts the base master to MainMaster. A page set up with a different master throws
        /// InvalidCastException here.
        /// </summary>
        public MainMaster Master
        {
            get { return (MainMaster)base.Master; }
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
        }
        

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime FHoy = DateTime.Today;
            string vWhere = "";

            // Professional filter used when no per-user default is stored. It is replaced below
            // when the stored value is non-empty.
            string vCondProf = "profid=1";

            string xprofid;

            string vId = "", vCitaId = "";
            string vsolatendcump = "";
            string cumpps = "";
            string vCondCump = "";

            // For image requests PostImage ends the response through Response.End, so none of the
            // grid code below runs.
            if (!string.IsNullOrEmpty(Request.Params["Photo"]))
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                PostImage(Request.Params["Photo"]);
            }

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin Salud - Atención Citas";

             
                // Restores the filter and sort layout that the end of an earlier load saved, so
                // returning to the page keeps the user's grid state.
                if (Session["AtencionCitasLayout"] != null)
                {
                    
                    GVAtenCitas.LoadClientLayout(Session["AtencionCitasLayout"].ToString());

                }
            }

            //Filtro para que quede preestablecido segun lo escogido por el master
            xprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF"+Session["UserId"]);
            // For a stored value such as "7", vWhere compares the appointment's PROFCITA, or its
            // profid when PROFCITA is null, with 7. vCondProf becomes " profid=7", so the
            // professional list shows only that row.
            if (xprofid != "")
            {
                vWhere = " and (select iif(cc.PROFCITA is null,cc.profid,cc.PROFCITA) from cita cc where cc.citaid=c.citaid) ="+xprofid;
                vCondProf = " profid=" + xprofid;
            }

            vsolatendcump = TNSBD.ZALTEMEX_LeeVar("GHSOLOATENCITCUMPPS");
            cumpps = "";
            
            // With the flag set to "S", the inner join on factser drops appointments that have no
            // billing row. The extra conditions also keep only appointments in state 'A' whose
            // 'PS' billing row is posted (fecasent set) and not cancelled.
            if (vsolatendcump == "S")
            {   
                cumpps = " inner join factser f on (c.citaid=f.citaid) ";
                
                vCondCump = " and c.estado='A' and f.codcomp='PS' and f.fecasent is not null and f.fecanulada is null ";
            }


            // The select command is rebuilt on every request so grid callbacks re-query with the
            // same filters. The date literal is today in MM/dd/yyyy form. In the estadocivil
            // mapping, codes '0' to '4' get labels and any other value falls back to Soltero(a).
            TNSBD.SetConexionDataSource(ref FBDataSource1);
            FBDataSource1.SelectCommand = " SELECT c.citaid,us.usuahosid,us.contaid,c.horaini, c.horallegada,c.HORATEN,c.fecaten, " +
                                          " coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'')||' - '||u.tipodoc||' '||u.cedula nomusuario,c.documento,s.descripcion, " +
                                          "  c.RESPONSABLE,c.TELRESPONSABLE,c.PARENTESCO,c.SERVICIOID, " +
                                          " iif(u.estadocivil='0','Soltero(a)',iif(u.estadocivil='1','Casado(a)',iif(u.estadocivil='2','Unión Libre',iif(u.estadocivil='3','Viudo(a)', iif(u.estadocivil='4','Separado(a)','Soltero(a)'))))) estadocivil,e.nombre noment,u.ocupadesc,u.edad " +
                                          " FROM cita c  " +
                                          " inner join servicio s on(c.servicioid=s.servicioid) " +
                                          " inner join usuaxcon us on (c.usuaxconid=us.usuaxconid) " +
                                          " inner join usuahosp u on(us.usuahosid=u.usuahosid) " +
                                          " INNER JOIN entidad e ON (u.entid = e.entid)" +
                                           cumpps +
                                          " WHERE " +
                                          " c.fecha='" + FHoy.ToString("MM/dd/yyyy") + "'" + vWhere + vCondCump+
                                          " ORDER BY c.fecha, c.horaini ";

            // On the first load only, the grid is bound and every data column's auto-filter is
            // switched to a Contains match.
            if (!IsPostBack)
            {
                GVAtenCitas.DataBind();

                foreach (GridViewColumn aux in GVAtenCitas.Columns)
                {
                    if (aux is GridViewDataColumn)
                    {
                        ((GridViewDataColumn)aux).Settings.AutoFilterCondition = AutoFilterCondition.Contains;
                    }
                }

            }

            TNSBD.SetConexionDataSource(ref FBDataSource2);
            FBDataSource2.SelectCommand = "SELECT profid,codigo,nombre FROM profesional where " + vCondProf;

            ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroFilaSelecUno(GVAtenCitas);
            



            GVAtenCitas.ClientSideEvents.SelectionChanged = "grid_SelectionChanged";

            // Preselects the first visible row so the loop below finds a selection the first time
            // the page is shown.
            if (!IsPostBack)
            {
                GVAtenCitas.Selection.SelectRow(0);
            }

            // Field order fixes the key indexes: 0 patient, 1 contract, 2 appointment. If several
            // rows were selected, the last one's values stay in the master.
            foreach (Object[] key in GVAtenCitas.GetSelectedFieldValues("USUAHOSID", "CONTAID", "CITAID", "RESPONSABLE", "TELRESPONSABLE", "PARENTESCO", "SERVICIOID"))
            {
                Master.IDusuario = key[0].ToString();
                vId = key[0].ToString();
                Master.Contratoid = key[1].ToString();
                vCitaId = key[2].ToString();
                Master.IDCita = vCitaId;
               

                string vres = key[3].ToString();
                string vtelres = key[4].ToString();
                string vparen = key[5].ToString();

                string vservid = key[6].ToString();
            }

            // Runs only when a row was selected. The patient data is loaded and the current grid
            // layout is stored for the restore step on a later first load.
            if (vId != "")
            {
                UsuaHosp Usu = new UsuaHosp();
                Usu.DatosUsuaHosp(vId, false);
                
                GVAtenCitas.Focus();

                Session["AtencionCitasLayout"] = GVAtenCitas.SaveClientLayout();

            }
        }

        /// <summary>
        /// The id "N" means the master's current patient. Any other id is looked up as given.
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
        /// Decodes the stored bytes and re-encodes them as JPEG whatever their original format. The
        /// MemoryStream stays open until Save, because GDI+ needs the stream for the image's
        /// lifetime. Bytes that are not an image make FromStream throw. A null image writes no
        /// body, but the response still ends.
        /// </summary>
        private void WriteBinaryImage(byte[] image)
        {
            if (image != null)
            {
                Response.ContentType = "image/jpg";
                using (MemoryStream ms = new MemoryStream(image))
                {
                    using (Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(ms))
                    {
                        bitmap.Save(Response.OutputStream, ImageFormat.Jpeg);
                    }
                }
            }


            Response.End();
        }

        /// <summary>
        /// A non-numeric id such as "abc" returns the default photo file. A numeric id with no
        /// linked IMAGEN row also returns it. A linked row whose ARCHIVO is not a byte array yields
        /// null through the as cast.
        /// </summary>
        private byte[] FindImage(string id)
        {
            DataTable ds;
            string path = Server.MapPath("~/Images/ASPxRoundPanel/765925968/DefatultFotoPaciente.jpg");

            long vNumId;
            // The parse check keeps the id numeric before it is concatenated into the query below.
            if (!long.TryParse(id, out vNumId))
            {
                return File.ReadAllBytes(path);
            }

            ds = TNSBD.ZALTEMEX_QTConsulta("SELECT I.ARCHIVO FROM usuahosp u " +
                                      "inner JOIN IMAGEN I ON (U.IMAGENID=I.IMAGENID) where u.usuahosid=" + id);

            if (ds.Rows.Count > 0)
            {
                
                return ds.Rows[0]["archivo"] as byte[];


            
            }
            else
            {
                return File.ReadAllBytes(path);
            }

            
        }
        /// <summary>
        /// A static page method, so it runs without a page instance and reaches the session only
        /// through HttpContext.Current.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static void Proc_Valida()
        {
            HttpContext.Current.Session["KeepSessionAlive"] = DateTime.Now;
        }

    }
}
