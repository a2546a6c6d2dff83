/*
 * Fills the shared page header from session and application state and reads and writes vaccination
 * exam records. RootMaster.Page_Load sets the user, visitor, company and branch labels on each
 * request. It can register a prompt before leaving the page, and it hides the configuration menu
 * when the permission check fails. Vacunacion holds one exam. InsertaVacunacion and
 * ActualizarVacunacion open their own Firebird connection from
 * TNSBD.ZALTEMEX_GetSetConexionString, write to EXAMEN inside a transaction and report the result
 * as text in Session["ErrorTNSBD"] instead of throwing. ReadVacunacion and ReadNuevaVacunacion
 * return DataTables through TNSBD.ZALTEMEX_QTConsulta, with ids quoted by Literal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using DevExpress.Web;
using System.Web;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class RootMaster : System.Web.UI.MasterPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            // The leave-page prompt is added only when the session flag exists and equals exactly
            // "S"; any other value, or no flag, adds nothing.
            if (Session["PSMNSABANDONARPAG"] != null)
            {
                if (Session["PSMNSABANDONARPAG"].ToString() == "S")
                {
                    // The last argument is false, so the script text must carry its own script
                    // tags. The browser shows the returned string when the user tries to leave.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> window.onbeforeunload = confirmasalir; function confirmasalir() { return '¿Desea Abandonar esta Página?'; } </script>", false);
                }
            }
            
            if (Session["UserId"] != null)
            {
                ASPxLabelUser.Text = Session["UserId"].ToString(); 
            }
            else
            {
                ASPxLabelUser.Text = "Usuario No Validado! ";
            }
            // Both application counters are read with ToString and no null check, so the entries
            // must be set before any page using this master loads.
            ASPxLabelVisitors.Text = Application["OnlineUsers"].ToString();
            ASPxLabelUsuarios.Text = Application["UsersLogged"].ToString();
            if (Session["NomEmpresa"] != null)
            {
                LblEmpresaAct.Text = Session["NomEmpresa"].ToString();
            }
            else
            {
                LblEmpresaAct.Text = "";
            }
            
            if (Session["Sucid"] != null)
            {
                // Passes the branch id, plus table and column names, to TNSBD.ZALTEMEX_Lockup and
                // shows the text it returns.
                ASPxLabelSucursal.Text = TNSBD.ZALTEMEX_Lockup(HttpContext.Current.Session["Sucid"].ToString(), "SUCURSAL", "SUCID", "NOMSUC");
            }
            else
            {
                ASPxLabelSucursal.Text = "";
            }
            
            ImgLogoEmp.ImageUrl = "/Content/Images/Logo.jpg";

            // The menu check runs only when user, company, branch and company connection are all
            // in session. Otherwise MenuConfig keeps whatever visibility the markup gives it.
            if ((Session["UserId"] != null) && (Session["NomEmpresa"] != null) && (Session["Sucid"] != null)
                && (HttpContext.Current.Session["Conexion_Empresa"] != null))
            {
                // MenuConfig is hidden only when the "PS9" permission check returns false and the
                // user id is not "ADMIN", so "ADMIN" always sees it.
                if ((TNSBD.ZALTEMEX_permisos("PS9", HttpContext.Current.Session["Conexion_Empresa"].ToString()) == false)
                    && (HttpContext.Current.Session["UserId"].ToString() != "ADMIN"))
                    ASPxMenu1.Items.FindByName("MenuConfig").Visible = false;
                else
                    ASPxMenu1.Items.FindByName("MenuConfig").Visible = true;

            }                
        }
    }

    /// <summary>
    /// Holds one vaccination exam: patient data, professionals, vaccine details and dates. The same
    /// fields feed the INSERT, the UPDATE and the parameters.
    /// </summary>
    public class Vacunacion
    {
        /// <summary>
        /// The constructors never set this. InsertaVacunacion fills it after a successful insert
        /// and sets it to null when the insert fails.
        /// </summary>
        public String examenid { get; set; }
        public String consecutivo { get; set; }
        public String usuahosid { get; set; }
        public DateTime fecha { get; set; }
        /// <summary>
        /// Only hour and minute are written to the database, formatted HH:mm.
        /// </summary>
        public DateTime hora { get; set; }
        public String edad { get; set; }
        public String tipoexamenid { get; set; }
        public String nombre { get; set; }
        public String genero { get; set; }
        /// <summary>
        /// A default DateTime (DateTime.MinValue) is stored as NULL through CreateDate; any other
        /// value is stored as a month-first date.
        /// </summary>
        public DateTime fechanac { get; set; }
        public String tipoident { get; set; }
        public String numidentidad { get; set; }
        public String entidad { get; set; }
        public String direccion { get; set; }
        public String telefono { get; set; }
        public String ocupacion { get; set; }
        public String profid { get; set; }
        public String profadicid { get; set; }
        public String biologico { get; set; }
        public String dosis { get; set; }
        public String dosificacion { get; set; }
        public String presentacion { get; set; }
        public String viadmon { get; set; }
        public String lote { get; set; }
        /// <summary>
        /// Handled like fechanac: a default value becomes NULL in both the insert and the update.
        /// </summary>
        public DateTime fecvencim { get; set; }
        public String observaciones { get; set; }
        public String recomendaciones { get; set; }
        public String contratoid { get; set; }
        public String sedeatencion { get; set; }

        /// <summary>
        /// Copies every argument into its property; examenid is left unset.
        /// </summary>
        public Vacunacion(String pconsecutivo, String pusuahosid, DateTime pfecha, DateTime phora, String pedad, 
            String ptipoexamenid, String pnombre, String pgenero, DateTime pfechanac, String ptipoident, String pnumidentidad,
            String pentidad, String pdireccion, String ptelefono, String pocupacion, String pprofid, String pprofadicid, 
            String pbiologico, String pdosis, String pdosificacion, String ppresentacion, String pviadmon, String plote, 
            DateTime pfecvencim, String pobservaciones, String precomendaciones, String pcontratoid, String psedeatencion)
        {
            this.consecutivo = pconsecutivo;
            this.usuahosid = pusuahosid;
            this.fecha = pfecha;
            this.hora = phora;
            this.edad = pedad;
            this.tipoexamenid = ptipoexamenid;
            this.nombre = pnombre;
            this.genero = pgenero;
            this.fechanac = pfechanac;
            this.tipoident = ptipoident;
            this.numidentidad = pnumidentidad;
            this.entidad = pentidad;
            this.direccion = pdireccion;
            this.telefono = ptelefono;
            this.ocupacion = pocupacion;
            this.profid = pprofid;
            this.profadicid = pprofadicid;
            this.biologico = pbiologico;
            this.dosis = pdosis;
            this.dosificacion = pdosificacion;
            this.presentacion = ppresentacion;
            this.viadmon = pviadmon;
            this.lote = plote;
            this.fecvencim = pfecvencim;
            this.observaciones = pobservaciones;
            this.recomendaciones = precomendaciones;
            this.contratoid = pcontratoid;
            this.sedeatencion = psedeatencion;
        }

        /// <summary>
        /// Leaves strings null and dates at DateTime.MinValue. When written, null text becomes ""
        /// through ValorTexto and the two optional dates become NULL through CreateDate.
        /// </summary>
        public Vacunacion()
        {
        }

        /// <summary>
        /// Opening the connection and starting the transaction happen outside the try block, so
        /// failures there reach the caller. Failures after that are caught, rolled back and
        /// reported only through Session["ErrorTNSBD"] and a null examenid.
        /// </summary>
        public void InsertaVacunacion()
        {
            string strsql2 = "";
            string strsql = "";
            FbConnection objConexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            objConexion.Open();
            FbTransaction objTransaccion = objConexion.BeginTransaction();
            try
            {
                // fecha and hora are built into the SQL as quoted literals rather than parameters.
                // Day 5 of month 3 is written month first as 03/05/ followed by the year.
                // numidentidad goes into the DOCUMENTO column.
                strsql = "INSERT INTO EXAMEN (" +
                "CONSECUTIVO," +
                "USUAHOSID," +
                "FECHA," +
                "HORA," +
                "EDAD," +
                "TIPOEXAMENID," +
                "NOMBRE," +
                "GENERO," +
                "FECHANAC," +
                "TIPOIDENT," +
                "DOCUMENTO," +
                "ENTIDAD," +
                "DIRECCION," +
                "TELEFONO," +
                "OCUPACION," +
                "PROFID," +
                "PROFADICID," +
                "CONTRATOID," +
                "OBSERVACIONES," +
                "RECOMENDACIONES," +
                "BIOLOGICO,"+
                "DOSIS," +
                "DOSIFICACION," +
                "PRESENTACION," +
                "VIADMON," +
                "LOTE," +
                "FECVENCIM," +
                "SEDEATENCION)" +
                  "VALUES(" +
                "@consecutivo," +
                "@usuahosid," +
                "'" + fecha.ToString("MM/dd/yyyy") + "'," +
                "'" + hora.ToString("HH:mm") + "'," +
                "@edad," +
                "@tipoexamenid," +
                "@nombre," +
                "@genero," +
                CreateDate(fechanac) + "," +
                "@tipoident," +
                "@numidentidad," +
                "@entidad," +
                "@direccion," +
                "@telefono," +
                "@ocupacion," +
                "@profid," +
                "@profadicid," +
                "@contratoid," +
                "@observaciones," +
                "@recomendaciones," +
                "@biologico," +
                "@dosis," +
                "@dosificacion," +
                "@presentacion," +
                "@viadmon," +
                "@lote," +
                CreateDate(fecvencim) + "," +
                "@sedeatencion)";


                using (FbCommand objcomando = new FbCommand())
                {
                    objcomando.Connection = objConexion;
                    objcomando.Transaction = objTransaccion;
                    objcomando.CommandText = strsql;
                    // ValorTexto sends a null text property as an empty string, not as a database
                    // NULL.
                    objcomando.Parameters.AddWithValue("@consecutivo", ValorTexto(consecutivo));
                    // ValorNumerico turns the text "NULL" into DBNull. Other values pass through
                    // as strings for the database to convert.
                    objcomando.Parameters.AddWithValue("@usuahosid", ValorNumerico(usuahosid));
                    objcomando.Parameters.AddWithValue("@edad", ValorNumerico(edad));
                    objcomando.Parameters.AddWithValue("@tipoexamenid", ValorNumerico(tipoexamenid));
                    objcomando.Parameters.AddWithValue("@nombre", ValorTexto(nombre));
                    objcomando.Parameters.AddWithValue("@genero", ValorTexto(genero));
                    objcomando.Parameters.AddWithValue("@tipoident", ValorTexto(tipoident));
                    objcomando.Parameters.AddWithValue("@numidentidad", ValorTexto(numidentidad));
                    objcomando.Parameters.AddWithValue("@entidad", ValorTexto(entidad));
                    objcomando.Parameters.AddWithValue("@direccion", ValorTexto(direccion));
                    objcomando.Parameters.AddWithValue("@telefono", ValorTexto(telefono));
                    objcomando.Parameters.AddWithValue("@ocupacion", ValorTexto(ocupacion));
                    objcomando.Parameters.AddWithValue("@profid", ValorNumerico(profid));
                    objcomando.Parameters.AddWithValue("@profadicid", ValorNumerico(profadicid));
                    objcomando.Parameters.AddWithValue("@contratoid", ValorNumerico(contratoid));
                    objcomando.Parameters.AddWithValue("@observaciones", ValorTexto(observaciones));
                    objcomando.Parameters.AddWithValue("@recomendaciones", ValorTexto(recomendaciones));
                    objcomando.Parameters.AddWithValue("@biologico", ValorTexto(biologico));
                    objcomando.Parameters.AddWithValue("@dosis", ValorTexto(dosis));
                    objcomando.Parameters.AddWithValue("@dosificacion", ValorTexto(dosificacion));
                    objcomando.Parameters.AddWithValue("@presentacion", ValorTexto(presentacion));
                    objcomando.Parameters.AddWithValue("@viadmon", ValorTexto(viadmon));
                    objcomando.Parameters.AddWithValue("@lote", ValorTexto(lote));
                    objcomando.Parameters.AddWithValue("@sedeatencion", ValorTexto(sedeatencion));

                    objcomando.ExecuteNonQuery();

                    // Reads back the new id with the same command and transaction, so the
                    // uncommitted row is visible. The filter is fixed at TIPOEXAMENID=1 and takes
                    // the highest EXAMENID for this patient.
                    strsql2 = "SELECT MAX(EXAMENID) EXAMENID FROM EXAMEN WHERE TIPOEXAMENID=1 AND USUAHOSID=@usuahosid";
                    objcomando.CommandText = strsql2;
                    // Clears the insert parameters so only @usuahosid is bound to the SELECT.
                    objcomando.Parameters.Clear();
                    objcomando.Parameters.AddWithValue("@usuahosid", ValorNumerico(usuahosid));

                    FbDataReader con2 = objcomando.ExecuteReader();
                    // MAX always returns one row. If nothing matches, EXAMENID is DBNull and
                    // examenid becomes an empty string.
                    if (con2.HasRows == true)
                    {
                        if (con2.Read())
                        {
                            this.examenid = con2["EXAMENID"].ToString();
                        }
                    }
                    else
                    {
                        this.examenid = null;
                    }
                }

                // The log call runs before Commit, so an exception from it rolls the insert back
                // through the catch.
                TNSBD.AddLog("INS", "SE INSERTA EXAMEN DE VACUNACION PACIENTE: " + nombre + " IDENTIFICACION ="+numidentidad);

                objTransaccion.Commit();
                // The format string has only {0}, so the extra argument is ignored and the fixed
                // message is stored.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Insertado con Exito.", "");
            }
            catch (Exception e)
            {
                // Sets examenid to null so the caller can tell the insert failed. The exception
                // text passed to Format does not appear in the stored message.
                objTransaccion.Rollback();
                this.examenid = null;
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema."
                    + "", e.ToString());
            }
            finally
            {
                // Runs on both success and failure, so the connection is always closed after a
                // call that got past Open.
                objTransaccion.Dispose();
                objConexion.Close();
                objConexion.Dispose();
            }
        }


        /// <summary>
        /// Updates only the vaccine, dose, expiry, notes and additional-professional columns of the
        /// row matching both ids. The examenid parameter hides the property of the same name.
        /// Patient fields are never changed here.
        /// </summary>
        public void ActualizarVacunacion(String examenid, String tipoexid)
        {
            string strsql = "";
            FbConnection objConexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            objConexion.Open();
            FbTransaction objTransaccion = objConexion.BeginTransaction();
            try
            {

                // FECVENCIM is built into the SQL through CreateDate, so a default fecvencim
                // clears the stored expiry to NULL.
                strsql = "UPDATE EXAMEN SET " + 
                    "PROFADICID=@profadicid," +
                    "BIOLOGICO=@biologico," +
                    "DOSIS=@dosis," +
                    "DOSIFICACION=@dosificacion," +
                    "PRESENTACION=@presentacion," +
                    "VIADMON=@viadmon," +
                    "LOTE=@lote," +
                    "FECVENCIM=" + CreateDate(fecvencim) + "," +
                    "OBSERVACIONES=@observaciones," +
                    "RECOMENDACIONES=@recomendaciones" +
                    " WHERE EXAMENID=@examenid AND TIPOEXAMENID=@tipoexid";

                using (FbCommand objcomando = new FbCommand())
                {
                    objcomando.Connection = objConexion;
                    objcomando.Transaction = objTransaccion;
                    objcomando.CommandText = strsql;
                    objcomando.Parameters.AddWithValue("@profadicid", ValorNumerico(profadicid));
                    objcomando.Parameters.AddWithValue("@biologico", ValorTexto(biologico));
                    objcomando.Parameters.AddWithValue("@dosis", ValorTexto(dosis));
                    objcomando.Parameters.AddWithValue("@dosificacion", ValorTexto(dosificacion));
                    objcomando.Parameters.AddWithValue("@presentacion", ValorTexto(presentacion));
                    objcomando.Parameters.AddWithValue("@viadmon", ValorTexto(viadmon));
                    objcomando.Parameters.AddWithValue("@lote", ValorTexto(lote));
                    objcomando.Parameters.AddWithValue("@observaciones", ValorTexto(observaciones));
                    objcomando.Parameters.AddWithValue("@recomendaciones", ValorTexto(recomendaciones));
                    objcomando.Parameters.AddWithValue("@examenid", ValorNumerico(examenid));
                    objcomando.Parameters.AddWithValue("@tipoexid", ValorNumerico(tipoexid));
                    // The affected-row count is not checked, so ids matching no row still end in
                    // the success message.
                    objcomando.ExecuteNonQuery();
                }

                // Commit comes before the log, so a failure while logging cannot undo the update.
                objTransaccion.Commit();
                TNSBD.AddLog("INS", "SE ACTUALIZA EXAMEN DE VACUNACION PACIENTE: " + nombre + "  IDENTIFICACION ="+ numidentidad);

                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.", "");
            }
            catch (Exception e)
            {
                objTransaccion.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema."
                    + "", e.ToString());
            }
            finally
            {
                objTransaccion.Dispose();
                objConexion.Close();
                objConexion.Dispose();
            }
        }

        /// <summary>
        /// The ids are built into the SQL through Literal. The INNER JOIN on PROFESIONAL returns no
        /// row when the exam's PROFID has no professional. FECHA comes back as dd/mm/yyyy followed
        /// by a space and HORA.
        /// </summary>
        public DataTable ReadVacunacion(String vexamenid, String tipoexid)
        {
            DataTable objTable2;

            // PROFESIONAL joins code, " - ", name and surname with no space between the last two.
            // Code 12, name A and surname B give "12 - AB".
            objTable2 = TNSBD.ZALTEMEX_QTConsulta("SELECT " +
                "E.CONSECUTIVO,E.USUAHOSID,E.HORA,E.EDAD,E.PROFID, E.PROFADICID, E.CONTRATOID, E.TIPOEXAMENID, " +
                "LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA, " +
                "E.NOMBRE, E.GENERO,E.TIPOIDENT,E.DOCUMENTO,E.DIRECCION,E.TELEFONO, " +
                "LPAD(EXTRACT(DAY FROM FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM FECHANAC)||' ' FECHANAC, " +
                "ENTIDAD, OCUPACION, BIOLOGICO, DOSIS, DOSIFICACION, PRESENTACION, VIADMON, LOTE, FECVENCIM, OBSERVACIONES, RECOMENDACIONES, " +
                "P.CODIGO||' - '||P.NOMBRE||P.APELLIDOS PROFESIONAL, SEDEATENCION " +
                "FROM EXAMEN E " +
                "INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) " +
                " WHERE EXAMENID=" + Literal(vexamenid) + " AND TIPOEXAMENID=" + Literal(tipoexid)
                , TNSBD.ZALTEMEX_GetSetConexionString());

            return objTable2;
        }

        /// <summary>
        /// Returns at most one row of patient data for a new exam. A patient whose ENTID has no
        /// ENTIDAD row gives an empty table. A missing occupation only leaves OCUPACION null.
        /// </summary>
        public DataTable ReadNuevaVacunacion(String vIdPaciente)
        {
            DataTable objTable2;
            // Missing name parts become '' and still leave their separating spaces. GENERO is 'F
            // (Femenino)' for any SEXO other than 'M', including NULL.
            objTable2 = TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 " +
                "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE," +
                "IIF(U.SEXO='M','M (Masculino)','F (Femenino)') GENERO," +
                "U.CEDULA DOCUMENTO," +
                "U.TIPODOC TIPOIDENT," +
                "U.USUAHOSID " +
                ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
                " EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), " +
                "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                "        EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ) " +
                ",EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1 ))EDAD " +
                ",LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC," +
                "U.DIRECCION,U.TELEFONO ,E.NOMBRE ENTIDAD, O.DESCRIPCION OCUPACION, U.ESCOLARIDAD  " +
                "FROM USUAHOSP U " +
                "INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) " +
                "LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) " +
                "WHERE U.USUAHOSID=" + Literal(vIdPaciente), TNSBD.ZALTEMEX_GetSetConexionString());
            return objTable2;
        }

        /// <summary>
        /// Returns a quoted month-first date for use inside SQL text. DateTime.MinValue formats as
        /// "01/01/0001" and returns the unquoted word NULL.
        /// </summary>
        public string CreateDate(DateTime fecha)
        {
            string fecha_final = "NULL";

            if(fecha.ToString("MM/dd/yyyy") != "01/01/0001")
                fecha_final = "'" + fecha.ToString("MM/dd/yyyy") + "'";

            return fecha_final;
        }

        /// <summary>
        /// Turns null into "" so text columns receive an empty string.
        /// </summary>
        private static object ValorTexto(string valor)
        {
            return valor ?? "";
        }

        /// <summary>
        /// " null " or "Null" become DBNull after trimming and upper-casing. Null, "" and any other
        /// text are returned unchanged.
        /// </summary>
        private static object ValorNumerico(string valor)
        {
            if (valor != null && valor.Trim().ToUpper() == "NULL")
                return DBNull.Value;
            return valor;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles embedded quotes, so O'X becomes 'O''X';
        /// null becomes ''.
        /// </summary>
        private static string Literal(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }

    }
}
