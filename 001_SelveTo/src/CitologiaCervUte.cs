/*
 * Persists a cervical cytology exam in two tables: a clinical-record row in histoclinica and a
 * matching HCSELF row keyed by the same historiaid. A page fills the properties through the long
 * constructor and calls InsertaCitologia, which finds the new historiaid and then calls
 * InsertaCitologiaSelf. Later calls to ActualizarCitologia2, 3 and 4 store the later stages,
 * CambioDeEstadoCitologia or FinalizarCitologia move ESTADOCITOLOGIA, and GeneraraRes4505 copies
 * result codes into USUARES4505. Every write method opens its own Firebird connection and
 * transaction, so no two methods share one. Errors inside the try blocks are caught, rolled back
 * and reported through the ErrorTNSBD session value, which the success paths also set.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo
{
    /// <summary>
    /// Holds one exam's values as public properties. The insert and the full update read these
    /// properties rather than taking arguments, while the stage methods receive their values as
    /// parameters together with the historiaid.
    /// </summary>
    public class CitologiaCervUte
    {
        /// <summary>
        /// Not set by either constructor. InsertaCitologia fills it with the id it finds after its
        /// insert, and InsertaCitologiaSelf binds this field rather than its own parameter.
        /// </summary>
        public string historiaid { get; set; }
        public string consecutivo { get; set; }
        public string usuahosid { get; set; }
        /// <summary>
        /// Only the date part is written, formatted MM/dd/yyyy; the time comes from hora instead.
        /// </summary>
        public DateTime fecha { get; set; }
        /// <summary>
        /// Only HH:mm is written, so seconds are dropped. Two exams for one patient in the same
        /// minute therefore share the date and time used to find the new historiaid.
        /// </summary>
        public DateTime hora { get; set; }
        public string edad { get; set; }
        public string dma { get; set; }
        /// <summary>
        /// Filled by the constructor from ZALTEMEX_LeeVar, not from a constructor argument.
        /// </summary>
        public string profid { get; set; }
        public string diagid { get; set; }
        public string diagid1 { get; set; }
        public string diagid2 { get; set; }
        public string diagid3 { get; set; }
        public string contaid { get; set; }
        /// <summary>
        /// Set from the UserId session value, not from an argument, and written as text to both
        /// histoclinica and HCSELF.
        /// </summary>
        public string usuario { get; set; }
        public string tipohistoclinicaid { get; set; }
        public string nombre { get; set; }
        public string genero { get; set; }
        public string fechanac { get; set; }
        public string tipoident { get; set; }
        public string numidentidad { get; set; }
        public string entidad { get; set; }
        public string tipoafiliado { get; set; }
        public string tipousuario { get; set; }
        public string sedeatencion { get; set; }
        public string direccion { get; set; }
        public string ciudad { get; set; }
        public string telefonos { get; set; }
        public string responsable { get; set; }
        public string telresponsable { get; set; }
        public string parentesco { get; set; }
        /// <summary>
        /// Written as given on insert, and overwritten by ReadCitologia with the value read back.
        /// </summary>
        public string impreso { get; set; }
        public string fecultimamestruacion { get; set; }
        public string cantgestacion { get; set; }
        public string cantpartos { get; set; }
        public string cantcesareas { get; set; }
        public string cantabortos { get; set; }
        public string edadprimrelasex { get; set; }
        public string metodoplanif { get; set; }
        public string mesesplanif { get; set; }
        public string anosplanif { get; set; }
        public string embarazada { get; set; }
        public string citologiasprevias { get; set; }
        /// <summary>
        /// The DateTime properties are value types, so one left unset holds default(DateTime). That
        /// formats as 01/01/0001, which the HCSELF insert and update write as SQL NULL.
        /// </summary>
        public DateTime fecultcitologia { get; set; }
        public string resultcitologia { get; set; }
        public string cautcuellouterino { get; set; }
        public DateTime feccautcuellouter { get; set; }
        public string conicuellouterino { get; set; }
        public DateTime fecconicuellouter { get; set; }
        public string histerectomia { get; set; }
        public DateTime fechisterectomia { get; set; }
        public string radioteruterina { get; set; }
        public DateTime fecradiouterina { get; set; }

        /// <summary>
        /// Written to histoclinica on insert and by ActualizarCitologia as a quoted literal escaped
        /// by SqlTexto.
        /// </summary>
        public string diagnostico { get; set; }

        /// <summary>
        /// Copies each argument into the property of the same name, except usuario and profid,
        /// which come from the session; historiaid stays null until InsertaCitologia runs. Requires
        /// an active HttpContext with a UserId session value, since both session reads call
        /// ToString on it.
        /// </summary>
        public CitologiaCervUte(string pconsecutivo,
            string pusuahosid,
            DateTime pfecha,
            DateTime phora,
            string pedad,
            string pdma,
            string pdiagnostico,
            string pdiagid,
            string pdiagid1,
            string pdiagid2,
            string pdiagid3,
            string pcontaid,
            string ptipohistoclinicaid,
            string pnombre,
            string pgenero,
            string pfechanac,
            string ptipoident,
            string pnumidentidad,
            string pentidad,
            string ptipoafiliado,
            string ptipousuario,
            string psedeatencion,
            string pdireccion,
            string pciudad,
            string ptelefonos,
            string presponsable,
            string ptelresponsable,
            string pparentesco,
            string pimpreso,
            string pfecultimamestruacion,
            string pcantgestacion,
            string pcantpartos,
            string pcantcesareas,
            string pcantabortos,
            string pedadprimrelasex,
            string pmetodoplanif,
            string pmesesplanif,
            string panosplanif,
            string pembarazada,
            string pcitologiasprevias,
            DateTime pfecultcitologia,
            string presultcitologia,
            string pcautcuellouterino,
            DateTime pfeccautcuellouter,
            string pconicuellouterino,
            DateTime pfecconicuellouter,
            string phisterectomia,
            DateTime pfechisterectomia,
            string pradioteruterina,
            DateTime pfecradiouterina)
        {
            this.consecutivo = pconsecutivo;
            this.usuahosid = pusuahosid;
            this.fecha = pfecha;
            this.hora = phora;
            this.edad = pedad;
            this.dma = pdma;
            this.diagnostico = pdiagnostico;
            this.diagid = pdiagid;
            this.diagid1 = pdiagid1;
            this.diagid2 = pdiagid2;
            this.diagid3 = pdiagid3;
            this.contaid = pcontaid;
            // A missing UserId session entry makes this throw a NullReferenceException while the
            // object is being built.
            this.usuario = HttpContext.Current.Session["UserId"].ToString(); ;
            this.tipohistoclinicaid = ptipohistoclinicaid;
            this.nombre = pnombre;
            this.genero = pgenero;
            this.fechanac = pfechanac;
            this.tipoident = ptipoident;
            this.numidentidad = pnumidentidad;
            this.entidad = pentidad;
            this.tipoafiliado = ptipoafiliado;
            this.tipousuario = ptipousuario;
            this.sedeatencion = psedeatencion;
            this.direccion = pdireccion;
            this.ciudad = pciudad;
            this.telefonos = ptelefonos;
            this.responsable = presponsable;
            this.telresponsable = ptelresponsable;
            this.parentesco = pparentesco;
            this.impreso = pimpreso;
            // The variable name is the fixed prefix GHPROFDEF followed by the user id, so each
            // user has a separate value.
            this.profid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + HttpContext.Current.Session["UserId"]);

            this.cantgestacion = pcantgestacion;
            this.cantpartos = pcantpartos;
            this.cantcesareas = pcantcesareas;
            this.cantabortos = pcantabortos;
            this.edadprimrelasex = pedadprimrelasex;
            this.metodoplanif = pmetodoplanif;
            this.mesesplanif = pmesesplanif;
            this.anosplanif = panosplanif;
            this.embarazada = pembarazada;
            this.citologiasprevias = pcitologiasprevias;
            this.fecultcitologia = pfecultcitologia;
            this.resultcitologia = presultcitologia;
            this.cautcuellouterino = pcautcuellouterino;
            this.feccautcuellouter = pfeccautcuellouter;
            this.conicuellouterino = pconicuellouterino;
            this.fecconicuellouter = pfecconicuellouter;
            this.histerectomia = phisterectomia;
            this.fechisterectomia = pfechisterectomia;
            this.radioteruterina = pradioteruterina;
            this.fecradiouterina = pfecradiouterina;
            this.fecultimamestruacion = pfecultimamestruacion;

        }

        /// <summary>
        /// Leaves every property at its default. This suits ReadCitologia, ReadNuevaCitologia and
        /// the stage methods that take historiaid as an argument; the insert and the full update
        /// need the populated constructor.
        /// </summary>
        public CitologiaCervUte()
        { }

        /// <summary>
        /// Writes the histoclinica row, looks up its historiaid inside the same transaction, and
        /// commits. Only then does it write the HCSELF row through InsertaCitologiaSelf on a second
        /// connection, log the event and set the session message.
        /// </summary>
        public void InsertaCitologia()
        {
            string vSql = "";
            string vSqlA = "";
            string LogEvento;
            
            bool confirmado = false;
            // Opened outside the try, so a connection failure reaches the caller instead of the
            // session message.
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // Text columns are embedded as quoted literals escaped by SqlTexto, and the
                // numeric columns use the named parameters bound below. fecha and hora become
                // MM/dd/yyyy and HH:mm literals, and so do the birth and last menstruation dates,
                // which the form shows day first (SqlFecha).
                vSql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID"
                        + ",RESPONSABLE,TELRESPONSABLE,PARENTESCO,diagid,diagid1,diagid2,diagid3,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD"
                        + ",TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,IMPRESO,FECULTIMAMESTRUACION,DIAGNOSTICO)"
                        + "VALUES('" + SqlTexto(consecutivo) + "',@usuahosid,'" + fecha.ToString("MM/dd/yyyy") + "','" + hora.ToString("HH:mm")
                        + "',@edad,'" + SqlTexto(dma) + "',@profid,@contaid,'" + SqlTexto(usuario) + "',@tipohistoclinicaid"
                        + ",'" + SqlTexto(responsable) + "','" + SqlTexto(telresponsable) + "','" + SqlTexto(parentesco) + "',@diagid,@diagid1,@diagid2,@diagid3,'" + SqlTexto(nombre)
                        + "','" + SqlTexto(genero) + "'," + SqlFecha(fechanac) + ",'" + SqlTexto(tipoident) + "','" + SqlTexto(numidentidad) + "','" + SqlTexto(entidad)
                        + "','" + SqlTexto(tipoafiliado) + "', '" + SqlTexto(tipousuario) + "','" + SqlTexto(sedeatencion) + "','" + SqlTexto(direccion) + "','" + SqlTexto(ciudad)
                        + "','" + SqlTexto(telefonos) + "','" + SqlTexto(impreso) + "'," + SqlFecha(fecultimamestruacion)+",'"+SqlTexto(diagnostico)+"')";
                
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    // SqlNumero turns null or the text NULL into DBNull, so an absent id or age is
                    // stored as SQL NULL rather than as text.
                    cmd.Parameters.AddWithValue("@usuahosid", SqlNumero(usuahosid));
                    cmd.Parameters.AddWithValue("@edad", SqlNumero(edad));
                    cmd.Parameters.AddWithValue("@profid", SqlNumero(profid));
                    cmd.Parameters.AddWithValue("@contaid", SqlNumero(contaid));
                    cmd.Parameters.AddWithValue("@tipohistoclinicaid", SqlNumero(tipohistoclinicaid));
                    cmd.Parameters.AddWithValue("@diagid", SqlNumero(diagid));
                    cmd.Parameters.AddWithValue("@diagid1", SqlNumero(diagid1));
                    cmd.Parameters.AddWithValue("@diagid2", SqlNumero(diagid2));
                    cmd.Parameters.AddWithValue("@diagid3", SqlNumero(diagid3));
                    cmd.ExecuteNonQuery();

                    // The new row's id is recovered by searching for the patient, date and time
                    // just written. When several exams share them, max picks the highest
                    // historiaid: ids 40 and 41 recorded in the same minute yield 41. Running on
                    // the same transaction lets this query see the uncommitted insert.
                    vSqlA = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=@usuahosid and fecha='"+fecha.ToString("MM/dd/yyyy")+"' and hora='"+hora.ToString("HH:mm")+"'  group by 2,3";

                    cmd.CommandText = vSqlA;
                    // The insert's parameters must be cleared first, because the lookup text uses
                    // only @usuahosid.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@usuahosid", SqlNumero(usuahosid));
                    // With no rows historiaid becomes null; otherwise the first row's histoid is
                    // taken.
                    FbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            historiaid = dr["histoid"].ToString();
                        }
                    }
                    else
                    {
                        historiaid = null;
                    }

                }
                // Without an id, the transaction is rolled back and the error is reported.
                if (historiaid != null && historiaid != "")
                {
                    myTrans.Commit();
                    confirmado = true;
                    // Called after Commit because it runs on its own connection and transaction,
                    // which could not see an uncommitted histoclinica row. It catches its own
                    // errors, so control returns here even if the HCSELF insert fails.
                    HttpContext.Current.Session["ErrorTNSBD"] = null;
                    this.InsertaCitologiaSelf(historiaid);
                    if (HttpContext.Current.Session["ErrorTNSBD"] != null)
                    {
                        BorrarHistoclinica(conn, historiaid);
                        historiaid = null;
                        return;
                    }
                }
                else
                {
                    myTrans.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", "");
                    return;
                }

                // The full name is built from four name parts with coalesce, so a null part
                // becomes an empty string instead of making the whole concatenation null.
                LogEvento = TNSBD.ZALTEMEX_QValor("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE FROM  USUAHOSP U WHERE USUAHOSID='" + SqlTexto(usuahosid) + "'");
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA REGISTRO INICIAL DE CITOLOGIA: " + LogEvento + "  IDENTIFICACION =" + consecutivo);
                // This runs whenever a historiaid was found, no exception occurred and the HCSELF
                // insert did not fail.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "Registro Insertado con Exito.", "");
            }
            catch (Exception ex)
            {
                // Undoes the uncommitted histoclinica insert and stores the full exception text in
                // the session for the page to show.
                if (!confirmado)
                    myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                // The transaction is disposed before the connection is closed, whichever path was
                // taken.
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Inserts the HCSELF row for an existing histoclinica row, starting ESTADOCITOLOGIA at 1.
        /// When historiaid is null or empty nothing is written, and the empty transaction is still
        /// committed.
        /// </summary>
        public void InsertaCitologiaSelf(string historiaid)
        {
            string vSqlA = "";
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                if (historiaid != null && historiaid != "")
                {
                    // NULL is the default text, so an unset date becomes an SQL NULL literal. A
                    // set date replaces it with a quoted MM/dd/yyyy literal, while
                    // default(DateTime) formats as 01/01/0001 and keeps NULL.
                    string vFecultcitologia = "NULL";
                    string vFeccautcuellouter = "NULL";
                    string vFecconicuellouter = "NULL";
                    string vFechisterectomia = "NULL";
                    string vFecradiouterina = "NULL";

                    if (fecultcitologia.ToString("MM/dd/yyyy") != "01/01/0001")
                    {
                        vFecultcitologia = "'"+fecultcitologia.ToString("MM/dd/yyyy")+"'";
                    }

                    if (feccautcuellouter.ToString("MM/dd/yyyy") != "01/01/0001")
                    {
                        vFeccautcuellouter = "'" + feccautcuellouter.ToString("MM/dd/yyyy") + "'";
                    }

                    if (fecconicuellouter.ToString("MM/dd/yyyy") != "01/01/0001")
                    {
                        vFecconicuellouter = "'" + fecconicuellouter.ToString("MM/dd/yyyy") + "'";
                    }

                    if (fechisterectomia.ToString("MM/dd/yyyy") != "01/01/0001")
                    {
                        vFechisterectomia = "'" + fechisterectomia.ToString("MM/dd/yyyy") + "'";
                    }

                    if (fecradiouterina.ToString("MM/dd/yyyy") != "01/01/0001")
                    {
                        vFecradiouterina = "'" + fecradiouterina.ToString("MM/dd/yyyy") + "'";
                    }

                    // The status column starts at the literal 1; CambioDeEstadoCitologia later
                    // adds one to it and FinalizarCitologia sets it to 5. Counts and ages are
                    // bound through SqlNumero, the remaining text goes through SqlTexto, and the
                    // five dates are spliced in as NULL or quoted literals.
                    vSqlA = "INSERT INTO HCSELF (HISTORIAID,ESTADOCITOLOGIA,CANTGESTACION,CANTPARTOS,CANTCESAREAS,CANTABORTOS,EDADPRIMRELASEX,METODOPLANIF,MESESPLANIF"
                            + ",ANOSPLANIF,EMBARAZADA,CITOLOGIASPREVIAS,FECULTCITOLOGIA,RESULTCITOLOGIA,CAUTCUELLOUTERINO,FECCAUTCUELLOUTER,CONICUELLOUTERINO"
                            + ",FECCONICUELLOUTER,HISTERECTOMIA,FECHISTERECTOMIA,RADIOTERUTERINA,FECRADIOUTERINA,USUARIO)"
                            + "VALUES(@historiaid,'1',@cantgestacion,@cantpartos,@cantcesareas,@cantabortos,@edadprimrelasex,'"+SqlTexto(metodoplanif)
                            +"',@mesesplanif,@anosplanif,'"+SqlTexto(embarazada)+"','"+SqlTexto(citologiasprevias)+"',"+vFecultcitologia+",'"+SqlTexto(resultcitologia)+"','"+SqlTexto(cautcuellouterino)+"',"+vFeccautcuellouter
                            +",'"+SqlTexto(conicuellouterino)+"',"+vFecconicuellouter+",'"+SqlTexto(histerectomia)+"',"+vFechisterectomia+",'"+SqlTexto(radioteruterina)+"',"+vFecradiouterina+",'"+SqlTexto(usuario)+"')";
                    
                    using (FbCommand cmd = new FbCommand())
                    {
                        cmd.Connection = conn;
                        cmd.Transaction = myTrans;
                        cmd.CommandText = vSqlA;
                        // Binds the historiaid field, not the method's parameter. InsertaCitologia
                        // sets the field to the same value before calling, so a direct caller must
                        // set both.
                        cmd.Parameters.AddWithValue("@historiaid", SqlNumero(this.historiaid));
                        cmd.Parameters.AddWithValue("@cantgestacion", SqlNumero(cantgestacion));
                        cmd.Parameters.AddWithValue("@cantpartos", SqlNumero(cantpartos));
                        cmd.Parameters.AddWithValue("@cantcesareas", SqlNumero(cantcesareas));
                        cmd.Parameters.AddWithValue("@cantabortos", SqlNumero(cantabortos));
                        cmd.Parameters.AddWithValue("@edadprimrelasex", SqlNumero(edadprimrelasex));
                        cmd.Parameters.AddWithValue("@mesesplanif", SqlNumero(mesesplanif));
                        cmd.Parameters.AddWithValue("@anosplanif", SqlNumero(anosplanif));
                        cmd.ExecuteNonQuery();
                    }
                }
                // Commits even when the guard skipped the insert.
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                // The error goes only to the session; the caller gets no exception or return value
                // that tells it the insert failed.
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Updates the diagnosis fields in histoclinica, then the gynecological history in HCSELF
        /// through ActualizarCitologiaSelf. It then commits, logs the event and sets a success
        /// message.
        /// </summary>
        public void ActualizarCitologia(string historiaid)
        {
            string vSql = "";
            string LogEvento;
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // Only the diagnosis text and the four diagnosis ids change; the patient and visit
                // columns written at insert are left as they are.
                vSql = "UPDATE histoclinica SET DIAGNOSTICO='"+SqlTexto(diagnostico)+"',diagid=@diagid,diagid1=@diagid1,diagid2=@diagid2,diagid3=@diagid3"
                       +" where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@diagid", SqlNumero(diagid));
                    cmd.Parameters.AddWithValue("@diagid1", SqlNumero(diagid1));
                    cmd.Parameters.AddWithValue("@diagid2", SqlNumero(diagid2));
                    cmd.Parameters.AddWithValue("@diagid3", SqlNumero(diagid3));
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                // ActualizarCitologiaSelf uses its own connection and commits on its own. Its
                // HCSELF update is therefore committed before this method commits, and a rollback
                // here does not undo it. It catches its own errors and reports them in the
                // session, so a failure there rolls back this update and keeps its message.
                HttpContext.Current.Session["ErrorTNSBD"] = null;
                this.ActualizarCitologiaSelf(historiaid);
                if (HttpContext.Current.Session["ErrorTNSBD"] != null)
                {
                    myTrans.Rollback();
                    return;
                }
                // Commits only the histoclinica update; the log and the message below run after
                // it.
                myTrans.Commit();
                // The same name lookup as in InsertaCitologia, used only in the log text.
                LogEvento = TNSBD.ZALTEMEX_QValor("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE FROM  USUAHOSP U WHERE USUAHOSID='" + SqlTexto(usuahosid) + "'");
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE ACTUALIZA REGISTRO INICIAL DE CITOLOGIA: " + LogEvento + "  IDENTIFICACION =" + consecutivo);
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "Registro Actualizado con Exito.", "");
            }
            catch (Exception ex)
            {
                // Rolls back the histoclinica update and stores the full exception text in the
                // session.
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Overwrites the history columns of the HCSELF row with the current properties. The stage
        /// columns, the status and USUARIO are not touched.
        /// </summary>
        public void ActualizarCitologiaSelf(string historiaid)
        {
            string vSql = "";
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();

            // Built before the try, as in InsertaCitologiaSelf. A property left at
            // default(DateTime) clears the stored date to NULL, so callers must supply every date
            // again to keep it.
            string vFecultcitologia = "NULL";
            string vFeccautcuellouter = "NULL";
            string vFecconicuellouter = "NULL";
            string vFechisterectomia = "NULL";
            string vFecradiouterina = "NULL";

            if (fecultcitologia.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vFecultcitologia = "'" + fecultcitologia.ToString("MM/dd/yyyy") + "'";
            }

            if (feccautcuellouter.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vFeccautcuellouter = "'" + feccautcuellouter.ToString("MM/dd/yyyy") + "'";
            }

            if (fecconicuellouter.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vFecconicuellouter = "'" + fecconicuellouter.ToString("MM/dd/yyyy") + "'";
            }

            if (fechisterectomia.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vFechisterectomia = "'" + fechisterectomia.ToString("MM/dd/yyyy") + "'";
            }

            if (fecradiouterina.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vFecradiouterina = "'" + fecradiouterina.ToString("MM/dd/yyyy") + "'";
            }

            try
            {
                // An update that matches no HCSELF row changes nothing and raises no error.
                vSql = "UPDATE HCSELF SET CANTGESTACION=@cantgestacion,CANTPARTOS=@cantpartos,CANTCESAREAS=@cantcesareas" 
                        + ",CANTABORTOS=@cantabortos,EDADPRIMRELASEX=@edadprimrelasex,METODOPLANIF='" + SqlTexto(metodoplanif) 
                        + "',MESESPLANIF=@mesesplanif,ANOSPLANIF=@anosplanif,EMBARAZADA='" + SqlTexto(embarazada) + "',CITOLOGIASPREVIAS='" 
                        + SqlTexto(citologiasprevias) + "',FECULTCITOLOGIA=" + vFecultcitologia + ",RESULTCITOLOGIA='" + SqlTexto(resultcitologia) + "',CAUTCUELLOUTERINO='" 
                        + SqlTexto(cautcuellouterino) + "',FECCAUTCUELLOUTER=" + vFeccautcuellouter + ",CONICUELLOUTERINO='" + SqlTexto(conicuellouterino) + "',FECCONICUELLOUTER=" 
                        + vFecconicuellouter + ",HISTERECTOMIA='" + SqlTexto(histerectomia) + "',FECHISTERECTOMIA=" + vFechisterectomia 
                        + ",RADIOTERUTERINA='" + SqlTexto(radioteruterina) + "',FECRADIOUTERINA=" + vFecradiouterina +" where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@cantgestacion", SqlNumero(cantgestacion));
                    cmd.Parameters.AddWithValue("@cantpartos", SqlNumero(cantpartos));
                    cmd.Parameters.AddWithValue("@cantcesareas", SqlNumero(cantcesareas));
                    cmd.Parameters.AddWithValue("@cantabortos", SqlNumero(cantabortos));
                    cmd.Parameters.AddWithValue("@edadprimrelasex", SqlNumero(edadprimrelasex));
                    cmd.Parameters.AddWithValue("@mesesplanif", SqlNumero(mesesplanif));
                    cmd.Parameters.AddWithValue("@anosplanif", SqlNumero(anosplanif));
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }
        /// <summary>
        /// Stores the sampling stage: the cervix aspect, the sampler's names and role, and the
        /// sampling date. It stamps the current user in USUARIO2 and today's date in FECHAREG2.
        /// </summary>
        public void ActualizarCitologia2(string historiaid,string aspccuelloute,string apellidostomocit,string nombrestomocit,string nomcargo,DateTime fectomacitologia)
        {
            string vSql = "";
            // Read before the try, so a missing UserId session value throws to the caller.
            string vUSUARIO2 = HttpContext.Current.Session["UserId"].ToString();
            DateTime vFECHAREG2 = DateTime.Now;
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();

            // An unset fectomacitologia, default(DateTime), is written as NULL; any other value
            // becomes a quoted MM/dd/yyyy literal.
            string vfectomacitologia = "NULL";
            if (fectomacitologia.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vfectomacitologia = "'" + fectomacitologia.ToString("MM/dd/yyyy") + "'";
            }

            try
            {
                // FECHAREG2 keeps only the date part of DateTime.Now.
                vSql = "UPDATE HCSELF SET ASPECCUELLOUTE='" + SqlTexto(aspccuelloute) + "',APELLIDOSTOMOCIT='" + SqlTexto(apellidostomocit) + "',NOMBRESTOMOCIT='"
                        + SqlTexto(nombrestomocit) + "',NOMCARGO='" + SqlTexto(nomcargo) + "',USUARIO2='" + SqlTexto(vUSUARIO2) + "',FECHAREG2='" + vFECHAREG2.ToString("MM/dd/yyyy")
                        + "',FECTOMACITOLOGIA=" + vfectomacitologia 
                        + " where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Stores the lab reading stage: sample quality, general category and the finding flags.
        /// Each is written as escaped text with no check on its value, plus USUARIO3 and today's
        /// date in FECHAREG3.
        /// </summary>
        public void ActualizarCitologia3(string historiaid, string cmbcalidadmuestra, string cmbcategorizaciongen,string Tricho,string Hongos,string CambioFlora,string Consis,string Efec, string Otros,string CambioInf,string CambioRad,string CambioCelu,string CelGlan,string Atro,string CeluEnd)
        {
            string vSql = "";
            string vUSUARIO3 = HttpContext.Current.Session["UserId"].ToString();
            DateTime vFECHAREG3 = DateTime.Now;
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // GeneraraRes4505 reads CALIDADMUESTRA back and maps SP, SA, IN and RE to 1
                // through 4. Any other value leaves that code at 0.
                vSql = "UPDATE HCSELF SET CALIDADMUESTRA='"+SqlTexto(cmbcalidadmuestra)+"',CATEGORIZACIONGEN='"+SqlTexto(cmbcategorizaciongen)+"',TRICHOMONA='"+SqlTexto(Tricho)
                       +"',HONGOS='"+SqlTexto(Hongos)+"',CAMBIOFLORA='"+SqlTexto(CambioFlora)+"',CONSISTENTE='"+SqlTexto(Consis)+"',EFECTOSCITOPATICOS='"+SqlTexto(Efec)+"',OTROS='"+SqlTexto(Otros)
                       +"',CAMBIOSINFLAMACION='"+SqlTexto(CambioInf)+"',CAMBIOSRADIACION='"+SqlTexto(CambioRad)+"',CAMBIOSCELULARES='"+SqlTexto(CambioCelu)+"',CELULASGLANDULARES='"
                       +SqlTexto(CelGlan)+"',ATROFIA='"+SqlTexto(Atro)+"',CELULASENDOMETRIALES='"+SqlTexto(CeluEnd)+"',USUARIO3='"+SqlTexto(vUSUARIO3)+"',FECHAREG3='"+vFECHAREG3.ToString("MM/dd/yyyy")+"'"  
                       + " where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Stores the result stage: the squamous and glandular abnormality codes and the
        /// observations, with USUARIO4 and today's date in FECHAREG4.
        /// </summary>
        public void ActualizarCitologia4(string historiaid, string cmbanorescamosas, string cmbanorglandulares, string observaciones)
        {
            string vSql = "";
            string vUSUARIO4 = HttpContext.Current.Session["UserId"].ToString();
            DateTime vFECHAREG4 = DateTime.Now;
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // GeneraraRes4505 turns ANORESCAMOSAS and ANORGLANDULARES into the CITOCER value
                // by exact comparison, so their text must match the codes it checks.
                vSql = "UPDATE HCSELF SET ANORESCAMOSAS='" + SqlTexto(cmbanorescamosas) + "',ANORGLANDULARES='" + SqlTexto(cmbanorglandulares) + "',USUARIO4='" + SqlTexto(vUSUARIO4) 
                       + "',FECHAREG4='" + vFECHAREG4.ToString("MM/dd/yyyy") + "',OBSERVACIONES='"+SqlTexto(observaciones)+"'" 
                       + " where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Moves ESTADOCITOLOGIA forward by one from its current value, with no upper limit.
        /// </summary>
        public void CambioDeEstadoCitologia(string historiaid)
        {
            string vSql = "";
            // The current status is whatever ZALTEMEX_Lockup returns for this historiaid, with the
            // HCSELF table and its key and status columns as arguments. An empty or null answer is
            // treated as 1, so the new status becomes 2.
            string estado=ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(historiaid,"HCSELF","HISTORIAID","ESTADOCITOLOGIA");
            if(estado=="" || estado==null){
                estado="1";
            }
            // For example, a stored 3 becomes 4. This conversion runs before the try, so a
            // non-numeric status throws a FormatException to the caller.
            int estadoCitologia=Convert.ToInt32(estado) + 1;
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // The status is written as a quoted text literal, the same form the insert uses.
                vSql = "UPDATE HCSELF SET ESTADOCITOLOGIA='"+estadoCitologia.ToString()+"' where historiaid=@historiaid";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Sets the status straight to 5 whatever its current value, unlike
        /// CambioDeEstadoCitologia, which adds one.
        /// </summary>
        public void FinalizarCitologia(string historiaid)
        {
            string vSql = "";
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // Updates at most the row with this historiaid; if no HCSELF row exists, nothing
                // changes and no error is raised.
                vSql = "UPDATE HCSELF SET ESTADOCITOLOGIA='5' where historiaid=@historiaid";
                    
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vSql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Reads the exam with its patient and contract, and turns the stored codes into numbers.
        /// It then finds the patient's USUARES4505 row and writes those numbers and the historiaid
        /// into its screening columns. The reads run outside any transaction; only the final update
        /// runs inside one.
        /// </summary>
        public void GeneraraRes4505(string historiaid)
        {
            DataTable tabla;
            string vIsql = "";
            // Stays 0 unless a glandular code matches. That 0 is what decides below whether
            // CITOCER comes from the squamous or the glandular code.
            string vTipoDato = "0";
            // TAMIZAJE is always written as 1.
            string vResultado = "1";
            // Stays 0 when ANORESCAMOSAS matches none of the six squamous codes.
            string vCitocer = "0";
            string vFCitocer = "";
            string vCodigoMuestra = "0";
            string vContaId = "0";
            string vUsuaHosId = "0";
            string vEntid = "0";
            String vUsuaResId = "0";

            // The same exam query as ReadCitologia, plus a left join to CONTRATO for TIPOCON and
            // ENTID. With no contract those columns come back as DBNull and read as empty strings.
            tabla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.HORA,H.EDAD,H.DMA,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO"
                + ", LPAD(EXTRACT(DAY FROM h.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM h.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM h.FECHA)||' '||H.HORA FECHA"
                + ",H.IMPRESO, H.diagid,H.diagid1,H.diagid2,H.diagid3,H.NOMBRE, H.GENERO SEXO,H.TIPOIDENT TIPODOC,H.FECHANAC,H.NUMIDENTIDAD CEDULA,H.DIRECCION"
                + ",H.TELEFONOS TELEFONO,  H.TIPOUSUARIO tipousua,H.TIPOAFILIADO tipoafilia,H.ENTIDAD NOMENT, O.DESCRIPCION OCUPACION,H.ESCOLARIDAD"
                + ",H.CIUDAD,H.SEDEATENCION,H.FECULTIMAMESTRUACION"
                + ",  iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil"
                +", F.CANTGESTACION,F.CANTPARTOS,F.CANTCESAREAS,F.CANTABORTOS,F.EDADPRIMRELASEX,F.METODOPLANIF,F.MESESPLANIF,F.ANOSPLANIF,F.EMBARAZADA,F.CITOLOGIASPREVIAS"
                + ", F.FECULTCITOLOGIA,F.RESULTCITOLOGIA,F.FECCAUTCUELLOUTER,F.ASPECCUELLOUTE,F.APELLIDOSTOMOCIT,F.NOMBRESTOMOCIT,F.NOMCARGO,F.FECTOMACITOLOGIA"
                +",F.CALIDADMUESTRA,F.CATEGORIZACIONGEN, F.FECCONICUELLOUTER,F.FECHISTERECTOMIA,F.FECRADIOUTERINA"
                + ",F.ANORESCAMOSAS,F.ANORGLANDULARES,F.OBSERVACIONES,C.TIPOCON,C.ENTID FROM HISTOCLINICA H INNER JOIN HCSELF F ON H.HISTORIAID=F.HISTORIAID "
                +" INNER JOIN USUAHOSP U ON(U.USUAHOSID=h.USUAHOSID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN CONTRATO C ON(H.CONTAID=C.CONTAID)"
                +"  WHERE H.HISTORIAID='"+ SqlTexto(historiaid) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            // An empty result skips the loop and leaves every default above in place.
            if (tabla.Rows.Count > 0)
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {

                    // Each comparison is exact and case-sensitive. L2 sets vCitocer to 5, while a
                    // lowercase l2 leaves it at 0.
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "AA") { vCitocer = "1"; }
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "AS") { vCitocer = "2"; }
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "LB") { vCitocer = "3"; }
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "L1") { vCitocer = "4"; }
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "L2") { vCitocer = "5";}
                    if (tabla.Rows[i]["ANORESCAMOSAS"].ToString() == "CE") { vCitocer = "6"; }
                   
                    // The glandular list reuses CE and AS with different numbers: CE gives 10 here
                    // against 6 above. Example: ANORESCAMOSAS L1 with ANORGLANDULARES AG sets
                    // vCitocer to 4 and vTipoDato to 7, and the update later writes CITOCER 7.
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "AG") { vTipoDato = "7"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "AE") { vTipoDato = "8"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "CE") { vTipoDato = "10"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "CG") { vTipoDato = "12"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "AS") { vTipoDato = "13"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "A1") { vTipoDato = "14"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "A2") { vTipoDato = "15"; }
                    if (tabla.Rows[i]["ANORGLANDULARES"].ToString() == "OT") { vTipoDato = "16"; }

                    // A null date reads as an empty string through ToString on the DataRow value,
                    // which selects the NULL literal.
                    if (tabla.Rows[i]["FECTOMACITOLOGIA"].ToString() == "" || tabla.Rows[i]["FECTOMACITOLOGIA"].ToString()== "NULL")
                    {
                        vFCitocer = "NULL";
                    }
                    else
                    {
                        // The stored date is reparsed from its string form with the current
                        // culture and rewritten as a quoted MM/dd/yyyy literal.
                        vFCitocer = "'" + Convert.ToDateTime(tabla.Rows[i]["FECTOMACITOLOGIA"].ToString()).ToString("MM/dd/yyyy") + "'";
                    }

                    // The same exact-match rule applies: an unmatched quality leaves CALMUESTRACC
                    // at 0.
                    if (tabla.Rows[i]["CALIDADMUESTRA"].ToString() == "SP") { vCodigoMuestra = "1"; }
                    if (tabla.Rows[i]["CALIDADMUESTRA"].ToString() == "SA") { vCodigoMuestra = "2"; }
                    if (tabla.Rows[i]["CALIDADMUESTRA"].ToString() == "IN") { vCodigoMuestra = "3"; }
                    if (tabla.Rows[i]["CALIDADMUESTRA"].ToString() == "RE") { vCodigoMuestra = "4"; }

                    
                    // When the query returns several rows, the values from the last row are the
                    // ones kept.
                    vEntid = tabla.Rows[i]["ENTID"].ToString();

                    vContaId = tabla.Rows[i]["CONTAID"].ToString();

                    vUsuaHosId = tabla.Rows[i]["USUAHOSID"].ToString();

                }
            }
            // An empty CONTAID, as happens when the exam has no contract, searches by patient
            // only. Otherwise the patient, entity and contract must all match. In both cases max
            // returns the highest USUARESID.
            if (vContaId == "")
            {
                vUsuaResId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT max(USUARESID) USUARESID FROM USUARES4505 WHERE USUAID='"+SqlTexto(vUsuaHosId)+"'");
            }
            else
            {
                vUsuaResId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT max(USUARESID) USUARESID FROM USUARES4505 WHERE USUAID='" + SqlTexto(vUsuaHosId) + "' AND ENTID='" + SqlTexto(vEntid) + "' AND CONTAID='" + SqlTexto(vContaId) + "'");
            }
            // CITOCER takes the glandular number whenever one was found, otherwise the squamous
            // number. Both are spliced in unquoted, while FCITOCER is NULL or a quoted date.
            if (vTipoDato == "0")
            {
                vIsql = "UPDATE USUARES4505 SET TAMIZAJE=" + vResultado + ",CITOCER=" + vCitocer + ",FCITOCER=" + vFCitocer + ",CALMUESTRACC=" + vCodigoMuestra 
                    +",HISTORIAID=@historiaid WHERE USUARESID=@usuaresid";
            }
            else
            {
                vIsql = "UPDATE USUARES4505 SET TAMIZAJE=" + vResultado + ",CITOCER=" + vTipoDato + ",FCITOCER=" + vFCitocer + ",CALMUESTRACC=" + vCodigoMuestra 
                    +",HISTORIAID=@historiaid WHERE USUARESID=@usuaresid";
            }


            // The connection is opened only after the reads and the lookup through the TNSBD
            // helpers have finished.
            FbConnection conn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction myTrans = conn.BeginTransaction();

            try
            {
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = myTrans;
                    cmd.CommandText = vIsql;
                    cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                    // When the lookup yields null, SqlNumero binds DBNull. A comparison with NULL
                    // matches no row, so nothing is updated and no error is raised.
                    cmd.Parameters.AddWithValue("@usuaresid", SqlNumero(vUsuaResId));
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();

            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Returns the exam joined with its HCSELF row, patient and occupation for display, and
        /// records the IMPRESO value on this instance.
        /// </summary>
        public DataTable ReadCitologia(string vHistoriaid)
        {
            // The visit date is rebuilt in SQL as dd/MM/yyyy with zero-padded day and month,
            // followed by the HORA text. estadocivil codes 0 to 4 become labels, and any other
            // value becomes an empty string.
            DataTable tabla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.HORA,H.EDAD,H.DMA,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO"
                + ", LPAD(EXTRACT(DAY FROM h.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM h.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM h.FECHA)||' '||H.HORA FECHA"
                + ",H.IMPRESO, H.diagid,H.diagid1,H.diagid2,H.diagid3,H.NOMBRE, H.GENERO SEXO,H.TIPOIDENT TIPODOC,H.FECHANAC,H.NUMIDENTIDAD CEDULA,H.DIRECCION"
                + ",H.TELEFONOS TELEFONO,  H.TIPOUSUARIO tipousua,H.TIPOAFILIADO tipoafilia,H.ENTIDAD NOMENT, O.DESCRIPCION OCUPACION,H.ESCOLARIDAD"
                + ",H.CIUDAD,H.SEDEATENCION,H.FECULTIMAMESTRUACION"
                + ",  iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil"
                + ", F.CANTGESTACION,F.CANTPARTOS,F.CANTCESAREAS,F.CANTABORTOS,F.EDADPRIMRELASEX,F.METODOPLANIF,F.MESESPLANIF,F.ANOSPLANIF,F.EMBARAZADA,F.CITOLOGIASPREVIAS"
                + ", F.FECULTCITOLOGIA,F.RESULTCITOLOGIA,F.FECCAUTCUELLOUTER,F.ASPECCUELLOUTE,F.APELLIDOSTOMOCIT,F.NOMBRESTOMOCIT,F.NOMCARGO,F.FECTOMACITOLOGIA"
                + ",F.CALIDADMUESTRA,F.CATEGORIZACIONGEN, F.FECCONICUELLOUTER,F.FECHISTERECTOMIA,F.FECRADIOUTERINA"
                + ",F.ANORESCAMOSAS,F.ANORGLANDULARES,F.OBSERVACIONES FROM HISTOCLINICA H INNER JOIN HCSELF F ON H.HISTORIAID=F.HISTORIAID "
                + " INNER JOIN USUAHOSP U ON(U.USUAHOSID=h.USUAHOSID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)"
                + "  WHERE H.HISTORIAID='" + SqlTexto(vHistoriaid) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            if (tabla.Rows.Count > 0)
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {
                    // With several rows the last row's value is kept; with none, impreso is left
                    // as it was.
                    this.impreso = tabla.Rows[i]["IMPRESO"].ToString();
                }
            }
            return tabla;
        }

        /// <summary>
        /// Gathers the data for a new exam from the patient record, with labels in place of codes,
        /// so the form can be filled before InsertaCitologia.
        /// </summary>
        public DataTable ReadNuevaCitologia(string vIdPaciente)
        {
            // EDAD is whole years. It is the year difference when the current month is past the
            // birth month, or is the birth month with the birth day reached; otherwise it is one
            // less. Example: birth month 6 day 15 with current month 6 day 10 gives the year
            // difference minus one. RESPONSABLE is PADRE, or MADRE when PADRE is null. PARENTESCO
            // is PARENT1 unless PADRE and PARENT1 are both null, then PARENT2 unless MADRE and
            // PARENT2 are both null, then empty. FIRST 1 keeps one row.
            return ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID"
                + "  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "
                + "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),  "
                + "   IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    "
                + "     EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),  "
                + "   (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 "

                + "),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD "
                + ",LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC"
                + ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,U.TELEFACOMP TELRESPONSABLE,U.DMA,M.NOMBRE CIUDAD"

                + ", iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "
                + "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua"
                + ", iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia"
                + ", iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil "


                + ", IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  "
                + ",E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  "
                + "FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) "
                + "LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) "
                + "LEFT JOIN MUNICIPIO M ON(U.MUNID=M.MUNID) WHERE U.USUAHOSID='" + SqlTexto(vIdPaciente) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// a'b becomes a''b. Null becomes an empty string, so a null field is stored as empty text
        /// rather than NULL.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// A date the form shows day first (25/03/1990, from a label or a date editor) as the quoted
        /// MM/dd/yyyy literal the other dates of this class use; NULL when it is empty or no date.
        /// </summary>
        private static string SqlFecha(string valor)
        {
            DateTime fecha;
            return DateTime.TryParse(valor, out fecha) ? "'" + fecha.ToString("MM/dd/yyyy") + "'" : "NULL";
        }

        /// <summary>
        /// Returns DBNull for null, or for the word NULL in any letter case with surrounding
        /// spaces, such as " null ". Any other value, including an empty string, is returned
        /// unchanged as a string for the provider to convert to the column type.
        /// </summary>
        private static object SqlNumero(string valor)
        {
            return valor == null || string.Equals(valor.Trim(), "NULL", StringComparison.OrdinalIgnoreCase) ? (object)DBNull.Value : valor;
        }

        private static void BorrarHistoclinica(FbConnection conn, string historiaid)
        {
            using (FbTransaction trans = conn.BeginTransaction())
            using (FbCommand cmd = new FbCommand("DELETE FROM histoclinica WHERE historiaid=@historiaid", conn, trans))
            {
                cmd.Parameters.AddWithValue("@historiaid", SqlNumero(historiaid));
                cmd.ExecuteNonQuery();
                trans.Commit();
            }
        }
    }

   
}
