/*
 * Lists a patient's exam history in a DevExpress grid and lets a user delete one exam.
 * Page_PreInit picks the master page and reads the patient id from the getid query value into
 * vIdPaciente. Page_Load passes that id to the master page and to a Firebird query that merges
 * three exam tables into one list. Each row's EXAMENID carries a one-letter suffix (A, B or C)
 * that names its source table. BtnEliminar_Click strips that suffix from the id in AnularHistoid
 * to choose the table to delete from, runs the delete in a transaction, and then redirects back to
 * this page. Both loading and deleting check a permission code against the session connection
 * first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Rendering;
using DevExpress.XtraReports.UI;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public class HistoExamenes : System.Web.UI.Page
    {

        /// <summary>
        /// Patient id from the getid query value, set in Page_PreInit on each request. It stays
        /// null when master or getid is missing.
        /// </summary>
        private string vIdPaciente;

        protected DevExpress.Web.ASPxSplitter SplitHistoExamenes;
        protected DevExpress.Web.ASPxGridView GVHistoExamenesDetalle;
        protected DevExpress.Web.ASPxPopupMenu PopupMenu;
        protected System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected DevExpress.Web.ASPxPopupControl PopAnular;
        protected DevExpress.Web.ASPxTextBox AnularHistoid;
        protected DevExpress.Web.ASPxButton ASPxButton2;
        protected DevExpress.Web.ASPxButton ASPxButton3;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();

            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX -  Histórico de Exámenes";

            }

            // Checks the session on postbacks as well, because the permission check on the next
            // line calls ToString on this session value and would throw if it were null.
            if (Session["TNSBD_Conexion"] == null) TNSBD.ZALTEMEX_VerificarSesion();
            if (TNSBD.ZALTEMEX_permisos("PS6", Session["TNSBD_Conexion"].ToString()) == false)
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Acceso Denegado para el Usuario.') </script>", false);

                // Response.Redirect with this overload ends the request, so a denied user never
                // reaches the master page selection below.
                Response.Redirect("~/Pacientes.aspx");
            }

            // master=1 selects the Editar master and any other value that is present selects
            // MainSalud. Without a master parameter, MasterPageFile is left unchanged and
            // vIdPaciente stays null.
            if (Request.QueryString["master"] != null)
            {
                if (Request.QueryString["master"] == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }


                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                else
                {
                    return;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            string strcommand = "";
            string strcommand2 = "";
            string vtype = "";

            // The patient id reaches the master page only on postbacks. The cast must match the
            // master chosen in Page_PreInit from the same value: master=1 maps to Editar, and
            // anything else, including a missing value, maps to MainSalud.
            if (IsPostBack)
            {
                if (Request.QueryString["master"] != "1")
                {
                    MainSalud aMaster = (MainSalud)Master;
                    aMaster.IDusuario = vIdPaciente;
                }
                else
                {
                    Editar aMaster2 = (Editar)Master;
                    aMaster2.IDusuario = vIdPaciente;
                }
            }

            if (Request.QueryString["type"] != null)
            {
                vtype = Request.QueryString["type"].ToString();
            }

            // A non-empty type filters the outer union on its computed TIPO column, whose values
            // '1' to '5' are assigned in the query below. For example, type=4 keeps only the
            // EXAMENCITO rows.
            if (vtype != "")
            {
                strcommand = " WHERE TIPO = @TIPO";
            }
            else
            {
                strcommand = "";

            }

            // GetDataRow(0) returning null is taken to mean the grid has no data yet. Once a first
            // row exists on a later request, the query is not rebuilt or rebound.
            if (GVHistoExamenesDetalle.GetDataRow(0) == null)
            {

                // Three branches are merged. EXAMEN rows get suffix A and a TIPO derived from the
                // code (VAC_01 gives '1', PAT_01 gives '2', ECO_% gives '3', anything else gives
                // empty). EXAMENCITO rows get B with TIPO '4', and EXAMENCOLP rows get C with TIPO
                // '5'. Each branch counts linked EXAMENIMAGEN rows as ADJUNTOS through a LEFT JOIN
                // and groups by every other column, since column 11 is the count. For example,
                // exam 57 from EXAMEN becomes '57A'.
                strcommand2 =
                  " SELECT * "+
                  " FROM ( SELECT E.EXAMENID||'A' EXAMENID,E.CONSECUTIVO,E.FECHA,E.HORA,TE.CODIGO CODTIPOEXAMEN,TE.TIPOEXAMENID,TE.ENLACE,P.CODIGO||' - '||P.NOMBRE||' '||P.APELLIDOS PROFESIONAL, E.USUAHOSID,E.CONTRATOID CONTAID,COUNT(EI.IMAGENID) ADJUNTOS,"+
                  "           IIF(TE.CODIGO='VAC_01','1',IIF(TE.CODIGO='PAT_01','2',IIF(TE.CODIGO LIKE 'ECO_%','3','')))  TIPO, TE.DESCRIPCION "+
                  "           FROM EXAMEN E INNER JOIN TIPOEXAMEN TE ON (E.TIPOEXAMENID=TE.TIPOEXAMENID) "+
                  "               INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) "+
                  "                LEFT JOIN EXAMENIMAGEN EI ON (E.EXAMENID=EI.EXAMENID AND E.TIPOEXAMENID=EI.TIPOEXAMEN) "+
                  "           WHERE USUAHOSID=@USUAHOSID "+
                  "           GROUP BY 1,2,3,4,5,6,7,8,9,10,12,13 "+
                  "           UNION ALL "+
                  "           SELECT E.EXAMENCITOID||'B' EXAMENID,E.CONSECUTIVO,E.FECHA,E.HORA,'CIT_01' CODTIPOEXAMEN,9 TIPOEXAMENID,'WFExamenCitologia.aspx' ENLACE,P.CODIGO||' - '||P.NOMBRE||' '||P.APELLIDOS PROFESIONAL,"+ 
                  "                  E.USUAHOSID,E.CONTRATOID CONTAID, COUNT(EI.IMAGENID) ADJUNTOS, '4' TIPO, 'CITOLOGIA' DESCRIPCION "+
                  "           FROM EXAMENCITO E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) " +
                  "           LEFT JOIN EXAMENIMAGEN EI ON (E.EXAMENCITOID=EI.EXAMENID AND EI.TIPOEXAMEN=(SELECT TIPOEXAMENID FROM TIPOEXAMEN WHERE CODIGO='CIT_01')) " +
                  "           WHERE USUAHOSID=@USUAHOSID "+
                  "           GROUP BY 1,2,3,4,5,6,7,8,9,10,12,13 "+ 
                  "           UNION ALL "+
                  "           SELECT E.EXAMENCOLPID||'C' EXAMENID,E.CONSECUTIVO,E.FECHA,E.HORA,'COL_01' CODTIPOEXAMEN,10 TIPOEXAMENID,'WFExamenColposcopia.aspx' ENLACE,P.CODIGO||' - '||P.NOMBRE||' '||P.APELLIDOS PROFESIONAL,"+ 
                  "                  E.USUAHOSID,E.CONTRATOID CONTAID,COUNT(EI.IMAGENID) ADJUNTOS, '5' TIPO, 'COLPOSCOPIA' DESCRIPCION "+ 
                  "              FROM EXAMENCOLP E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) " +
                  "              LEFT JOIN EXAMENIMAGEN EI ON (E.EXAMENCOLPID=EI.EXAMENID AND EI.TIPOEXAMEN=(SELECT TIPOEXAMENID FROM TIPOEXAMEN WHERE CODIGO='COL_01')) " +
                  "              WHERE USUAHOSID=@USUAHOSID "+ 
                  "              GROUP BY 1,2,3,4,5,6,7,8,9,10,12,13 "+ 
                  "     ) " + strcommand +
                  " ORDER BY FECHA DESC, HORA DESC";

                FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
                FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
                FBDataSource1.SelectCommand = strcommand2;
                // Clearing first keeps a repeated load from adding USUAHOSID twice. TIPO is added
                // only when the WHERE clause above references it, which keeps the parameters and
                // the SQL in step.
                FBDataSource1.SelectParameters.Clear();
                FBDataSource1.SelectParameters.Add("USUAHOSID", vIdPaciente);
                if (vtype != "")
                {
                    FBDataSource1.SelectParameters.Add("TIPO", vtype);
                }

                GVHistoExamenesDetalle.DataBind();
                ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroEncabSelecUno(GVHistoExamenesDetalle);
                GVHistoExamenesDetalle.Focus();

            }
        }
        /// <summary>
        /// Deletes the exam whose suffixed id is in AnularHistoid and writes a log entry. Without
        /// permission PS8 it only shows an alert and does not redirect.
        /// </summary>
        protected void BtnEliminar_Click(object sender, EventArgs e)
        {
            string sql = "";
            string str = "";
            string vid = "";
            string vtipo = "";
            string vconsec = "";
            string vcedula = "";
            string vpacienteci = "";

            if (TNSBD.ZALTEMEX_permisos("PS8", Session["TNSBD_Conexion"].ToString()) == true)
            {
                FbConnection conexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());

                ((System.Data.Common.DbConnection)conexion).Open();

                FbTransaction LocalTransaction = conexion.BeginTransaction();

                try
                {
                    // Splits the suffixed id back into number and source letter: '57A' gives vid
                    // '57' and vtipo 'A'. Empty text makes Substring throw, which is handled by
                    // the catch below and rolls back.
                    vid = AnularHistoid.Text.Substring(0, AnularHistoid.Text.Length - 1);
                    vtipo = AnularHistoid.Text.Substring(vid.Length, 1);

                    // The patient's identification and four name parts are read with
                    // ZALTEMEX_Lockup from USUAHOSP, keyed by the getid query value. The parts are
                    // joined with single spaces for the log line.
                    vcedula = TNSBD.ZALTEMEX_Lockup(Request.QueryString["getid"], "USUAHOSP", "USUAHOSID", "CEDULA");

                    vpacienteci = TNSBD.ZALTEMEX_Lockup(Request.QueryString["getid"], "USUAHOSP", "USUAHOSID", "NOMBRE1");
                    vpacienteci = vpacienteci + " " + TNSBD.ZALTEMEX_Lockup(Request.QueryString["getid"], "USUAHOSP", "USUAHOSID", "NOMBRE2");
                    vpacienteci = vpacienteci + " " + TNSBD.ZALTEMEX_Lockup(Request.QueryString["getid"], "USUAHOSP", "USUAHOSID", "APELL1");
                    vpacienteci = vpacienteci + " " + TNSBD.ZALTEMEX_Lockup(Request.QueryString["getid"], "USUAHOSP", "USUAHOSID", "APELL2");


                    // vtipo is reused here. After the letter picks the table, vtipo is overwritten
                    // with the exam type description: for A through the row's stored TIPOEXAMENID,
                    // and for B and C through the fixed codes CIT_01 and COL_01.
                    if (vtipo == "A")
                    {
                        sql = "DELETE FROM EXAMEN WHERE EXAMENID=@ID";
                        vconsec = TNSBD.ZALTEMEX_Lockup(vid, "EXAMEN", "EXAMENID", "CONSECUTIVO");
                        vtipo = TNSBD.ZALTEMEX_Lockup(vid, "EXAMEN", "EXAMENID", "TIPOEXAMENID");
                        vtipo = TNSBD.ZALTEMEX_Lockup(vtipo, "TIPOEXAMEN", "TIPOEXAMENID", "DESCRIPCION");
                    }
                    else if (vtipo == "B")
                    {
                        sql = "DELETE FROM EXAMENCITO WHERE EXAMENCITOID=@ID";
                        vconsec = TNSBD.ZALTEMEX_Lockup(vid, "EXAMENCITO", "EXAMENCITOID", "CONSECUTIVO");
                        vtipo = TNSBD.ZALTEMEX_Lockup("CIT_01", "TIPOEXAMEN", "CODIGO", "DESCRIPCION");
                    }
                    else if (vtipo == "C")
                    {
                        sql = "DELETE FROM EXAMENCOLP WHERE EXAMENCOLPID=@ID";
                        vconsec = TNSBD.ZALTEMEX_Lockup(vid, "EXAMENCOLP", "EXAMENCOLPID", "CONSECUTIVO");
                        vtipo = TNSBD.ZALTEMEX_Lockup("COL_01", "TIPOEXAMEN", "CODIGO", "DESCRIPCION");
                    }

                    using (FbCommand Prepcommand = new FbCommand())
                    {

                        Prepcommand.Connection = conexion;
                        Prepcommand.Transaction = LocalTransaction;

                        Prepcommand.CommandText = sql;
                        Prepcommand.Parameters.AddWithValue("@ID", vid);

                        ((System.Data.Common.DbCommand)Prepcommand).ExecuteNonQuery();

                    }

                    // The log entry and success alert follow the commit, so an exception from the
                    // delete skips both and the catch rolls back instead.
                    LocalTransaction.Commit();
                    TNSBD.AddLog("DEL","SE ELIMINA EXAMEN DE " + vtipo + " N°. " + vconsec + " PACIENTE: " + vpacienteci + "  IDENTIFICACION: " + vcedula);
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Eliminado con Exito.') </script>", false);

                }
                catch (Exception)
                {
                    LocalTransaction.Rollback();
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Eliminar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);

                }
                finally
                {
                    ((System.Data.Common.DbTransaction)LocalTransaction).Dispose();
                    conexion.Close();
                    ((System.ComponentModel.Component)conexion).Dispose();
                }


                // Runs after every attempt, whether it succeeded or failed. It reloads the page
                // with master=2, which selects MainSalud, and an empty type, so the grid comes
                // back unfiltered.
                str = "~/Historia/HistoExamenes.aspx?master=2&&getid=" + Request.QueryString["getid"] + "&&type=";
                Response.Redirect(str);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El Usuario No Tiene Permiso de Realizar este Proceso.') </script>", false);
            }
        }
        /// <summary>
        /// Maps a grid value to an icon path. A value that converts to a positive integer, such as
        /// 2, returns the image path. Zero, negative values, and values that fail conversion return
        /// an empty string.
        /// </summary>
        protected string GetImageName(object datavalue)
        {
            int datatype;

            try
            {
                datatype = Convert.ToInt32(datavalue);
            }
            catch { datatype = 0; }


            if (datatype > 0)
            {
                return ("~/Images/256.png");
            }
            else
            {
                return "";
            }
        }
    }
}
