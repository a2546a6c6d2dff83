/*
 * Lists one patient's clinical history entries and lets permitted users annul them. PreInit picks
 * the master page from the "master" query value ("1" for Edita, anything else for Main) and reads
 * the patient and contract ids into fields. Page_Load copies those ids into the chosen master on
 * postbacks, rebuilds and binds the history query, and shows the popup menu only to users with
 * code 'PS4' or named ADMIN. ASPxButton1_Click redirects to WFEpicrisis with a date range and
 * procedure filter. AnularHisto_Click checks code 'PS7' or ADMIN before calling the shared annul
 * routine.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Drawing.Imaging;

using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Data;

using ClassLibraryZALTEMEX;

namespace SelveTo.ReporteEpicriTotal
{
    public class HistoClinicaDetalle : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the query string in PreInit on each request, because the page object is
        /// recreated every time. The patient id stays "" when there is no "master" parameter or
        /// when getid is not numeric.
        /// </summary>
        private string vIdPaciente = "", vContaid;
        public string vurl = "~/Historia/plantillahisto.aspx";

        protected DevExpress.Web.ASPxSplitter SplitHistoDet;
        protected DevExpress.Web.ASPxGridView GVHistoCliDetalle;
        protected DevExpress.Web.ASPxPopupMenu PopupMenu;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected DevExpress.Web.ASPxPopupControl PopFramingham;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxTextBox TxProcedimiento;
        protected DevExpress.Web.ASPxButton ASPxButton1;
        protected DevExpress.Web.ASPxPopupControl PopAnular;
        protected DevExpress.Web.ASPxTextBox AnularHistoid;
        protected DevExpress.Web.ASPxButton ASPxButton2;
        protected DevExpress.Web.ASPxButton ASPxButton3;

        
        protected void Page_PreInit(object sender, EventArgs e)
        {
            
            TNSBD.ZALTEMEX_FijarTema();

            // MasterPageFile can only be changed in PreInit; setting it later throws
            // InvalidOperationException.
            if (Request.QueryString["master"] != null)
            {
                if (Request.QueryString["master"] == "1")
                {
                    MasterPageFile = "~/Edita.Master";
                    
                              
                }
                else
                {
                    MasterPageFile = "~/Main.Master";
                                      
                }

                long vNumPaciente;
                // getid is accepted only when it parses as a long, because it is later
                // concatenated into SQL.
                if (Request.QueryString["getid"] != null && long.TryParse(Request.QueryString["getid"], out vNumPaciente))
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] !="")
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Historia Clinica";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The master test mirrors PreInit's choice, so each cast matches the master that was
            // actually loaded.
            if (IsPostBack)
            {

                if (Request.QueryString["master"] != "1")
                {
                    MainMaster Mas = (MainMaster)this.Master;
                    Mas.IDusuario = vIdPaciente;
                    Mas.Contratoid = vContaid;
                }
                else 
                {
                    Edita Mas2 = (Edita)this.Master;
                    Mas2.IDusuario = vIdPaciente;
                    Mas2.Contratoid = vContaid;
                }
            }



            // If the session has no TNSBD_Conexion entry, ToString throws NullReferenceException.
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // The left join with COUNT gives each entry its number of attached images, with 0 when
            // there are none. GROUP BY positions 1 to 9 and 11 cover every plain column and skip
            // position 10, which is the count. The title is TITULOPLANTILLA, or CODTIPO when that
            // is null. The newest entries come first.
            FBDataSource1.SelectCommand = "SELECT H.HISTORIAID,FECHA,HORA,IIF(H.TITULOPLANTILLA IS NULL,TH.CODTIPO,H.TITULOPLANTILLA) CODTIPO, " +
                        " ENLACE,H.TIPOHISTOCLINICAID,P.NOMBRE,H.USUAHOSID,H.CONTAID " +
                        " ,COUNT(HI.IMAGENID)ADJUNTOS  ,H.FECANULADO  " +
                        " FROM HISTOCLINICA h INNER JOIN TIPOHISTOCLINICA TH  ON(H.TIPOHISTOCLINICAID=TH.TIPOHISTOCLINICAID)  " +
                        " INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID) " +
                        " LEFT JOIN HCIMAGEN HI ON(H.HISTORIAID=HI.HISTORIAID)  " +
                        " WHERE USUAHOSID=" + vIdPaciente + "and H.TIPOHISTOCLINICAID<>121 " +
                        " GROUP BY 1,2,3,4,5,6,7,8,9,11 " +
                        " ORDER BY FECHA DESC, HORA DESC ";
            GVHistoCliDetalle.DataBind();

            ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroEncabSelecUno(GVHistoCliDetalle);
            GVHistoCliDetalle.Focus();


            Session["ModoHC_Master"] = "1";

            // The user name is uppercased and its quotes are doubled inside the SQL literal. A
            // positive 'PS4' count or the name ADMIN shows the menu.
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
      
            if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS4'"))>0 || vusuario == "ADMIN")
            {
                PopupMenu.Visible = true;
            }
            else
            {
                PopupMenu.Visible = false;
            }


        }

      

        protected void PopupMenu_ItemClick(object source, DevExpress.Web.MenuItemEventArgs e)
        {
           
        }

        /// <summary>
        /// Both dates must parse, or the click does nothing. The procedure text is URL-encoded and
        /// the patient id from PreInit is passed on as getid.
        /// </summary>
        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            DateTime vFechaIni, vFechaFin;
            if (!DateTime.TryParse(ASPxDateEdit1.Text, out vFechaIni) || !DateTime.TryParse(ASPxDateEdit2.Text, out vFechaFin)) return;
            Response.Redirect("WFEpicrisis.aspx?fechaini=" + vFechaIni.ToString("MM/dd/yyyy") + 
                "&&fechafin=" + vFechaFin.ToString("MM/dd/yyyy") + "&&codtipo=" + HttpUtility.UrlEncode(TxProcedimiento.Text) + "&&getid=" + vIdPaciente);
        }

        /// <summary>
        /// The history id comes from a text box and must parse as a long. The user then needs code
        /// 'PS7' or the name ADMIN.
        /// </summary>
        protected void AnularHisto_Click(object sender, EventArgs e)
        {
            
            string vhistoriaid = AnularHistoid.Text;

            long vNumHistoria;
            if (vhistoriaid != "" && vhistoriaid !=null && long.TryParse(vhistoriaid, out vNumHistoria))
            { 
                string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";

                if (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS7'")) > 0 || vusuario == "ADMIN")
                {
                    // Builds the entry's date as day/month/year plus HORA. The day is not padded
                    // and the month is padded to two digits, so month 3 becomes '03' while 11
                    // stays '11'.
                    string vfechaanu = TNSBD.ZALTEMEX_QValor("SELECT (EXTRACT(DAY FROM FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM FECHA)) = 1, '0'||EXTRACT(MONTH FROM FECHA),EXTRACT(MONTH FROM FECHA))||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA) fe" +
                    " FROM HISTOCLINICA WHERE HISTORIAID=" + vhistoriaid);

                    string vconsecutivo = TNSBD.ZALTEMEX_QValor("SELECT CONSECUTIVO FROM HISTOCLINICA WHERE HISTORIAID=" + vhistoriaid);

                    string vResultado = Global_asax.ZALTEMEX_AnularHistoriaClinica(vhistoriaid, vfechaanu, vconsecutivo);
                    vResult = vResultado;
                    // Redirect ends the request, so on success the lines after it, including the
                    // Dispose below, are not reached. The reload shows the list again after the
                    // annulment.
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Anular el Registro. No tiene el permiso.') </script>", false);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Anular el Registro. Por favor Seleccionelo de nuevo.') </script>", false);
            }
            // Reached only after one of the two alert paths.
            PopAnular.Dispose();
        }

        private string vResult = "";

        /// <summary>
        /// Convert.ToInt32 gives 0 for null. A failing conversion, for example DBNull, is caught
        /// and also leaves 0. A value of 3 returns the icon path, and 0 or less returns "".
        /// </summary>
        protected string GetImageName(object datavalue)
        {

            int value = 0;
            try
            {
                value = Convert.ToInt32(datavalue);
            }
            catch
            {
            }
            if (value > 0)
            {

                return "~/Images/256.png";
            }
            else
            {
                return "";
            }

        }

    }

}
