/*
 * Models one pathology exam row of table EXAMEN and reads and writes it over Firebird.
 * InsertaPatologia and ActualizarPatologia each open their own connection and transaction. They
 * report the outcome through Session["ErrorTNSBD"] and do not return or throw it. Text columns are
 * written as quoted literals escaped by Comillas. Ids and age go through parameters via Valor,
 * which maps null or the text "NULL" to DBNull. The read methods return DataTables: one for an
 * existing exam, and one prefilled from the patient record for a new exam.
 */
using ClassLibraryZALTEMEX;
using System;
using System.Data;
using System.Web;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo
{
    public class Patologia
    {
        #region Atributos
        /// <summary>
        /// The constructor does not set this. InsertaPatologia fills it after the insert.
        /// </summary>
        public String examenid { get; set; }
        public String consecutivo { get; set; }
        public String usuahosid { get; set; }
        /// <summary>
        /// Only the date part of fecha ("MM/dd/yyyy") and the time part of hora ("HH:mm") are
        /// written.
        /// </summary>
        public DateTime fecha { get; set; }
        public DateTime hora { get; set; }
        public String edad { get; set; }
        public String tipoexamenid { get; set; }
        public String nombre { get; set; }
        public String genero { get; set; }
        /// <summary>
        /// A default DateTime here is written as SQL NULL through CreateDate.
        /// </summary>
        public DateTime fechanac { get; set; }
        public String ciudadnac { get; set; }
        public String tipoident { get; set; }
        public String numidentidad { get; set; }
        public String entidad { get; set; }
        public String direccion { get; set; }
        public String telefono { get; set; }
        public String ocupacion { get; set; }
        public String profid { get; set; }
        public String profadicid { get; set; }
        public String procedencia { get; set; }
        public String envia { get; set; }
        public String sitmuestra { get; set; }
        public String matenviado { get; set; }
        public String evoenferm { get; set; }
        public String diagclinico { get; set; }
        public String exameneslab { get; set; }
        public String tratant { get; set; }
        public String observacion { get; set; }
        public String contratoid { get; set; }
        public String sedeatencion { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies every argument into the matching property. Only examenid is left unset.
        /// </summary>
        public Patologia(String pconsecutivo, String pusuahosid, DateTime pfecha, DateTime phora, String pedad, String ptipoexamenid, String pnombre, String pgenero, DateTime pfechanac, String pciudadnac, String ptipoident, String pnumidentidad, String pentidad, String pdireccion, String ptelefono, String pocupacion, String pprofid, String pprofadicid, String pprocedencia, String penvia, String psitmuestra, String pmatenviado, String pevoenferm, String pdiagclinico,String pexameneslab, String ptratant, String pobservacion, String pcontratoid, String psedeatencion) {
            consecutivo = pconsecutivo;
            usuahosid = pusuahosid;
            fecha = pfecha;
            hora = phora;
            edad = pedad;
            tipoexamenid = ptipoexamenid;
            nombre = pnombre;
            genero = pgenero;
            fechanac = pfechanac;
            ciudadnac = pciudadnac;
            tipoident = ptipoident;
            numidentidad = pnumidentidad;
            entidad = pentidad;
            direccion = pdireccion;
            telefono = ptelefono;
            ocupacion = pocupacion;
            profid = pprofid;
            profadicid = pprofadicid;
            procedencia = pprocedencia;
            envia = penvia;
            sitmuestra = psitmuestra;
            matenviado = pmatenviado;
            evoenferm = pevoenferm;
            diagclinico = pdiagclinico;
            exameneslab = pexameneslab;
            tratant = ptratant;
            observacion = pobservacion;
            contratoid = pcontratoid;
            sedeatencion = psedeatencion;
        }

        /// <summary>
        /// Lets callers set only the properties a given operation reads. For example,
        /// ActualizarPatologia uses the clinical fields plus consecutivo, nombre and numidentidad
        /// for its log line.
        /// </summary>
        public Patologia()
        {
        }
        #endregion

        public void InsertaPatologia()
        {
            String estadodocumento, vquery;
            estadodocumento = "";
            vquery = "";

            FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            // Snapshot isolation is used, so the MAX read later in this transaction sees a stable
            // view plus this transaction's own insert.
            FbTransaction myTrans = myConnection.BeginTransaction(IsolationLevel.Snapshot);

            try
            {
                // Blocks a duplicate consecutive within exam type 2. Any non-empty result counts
                // as an existing record.
                estadodocumento = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXAMENID FROM EXAMEN WHERE TIPOEXAMENID=" + 2 + " AND CONSECUTIVO='" + Comillas(consecutivo) + "'");

                if (estadodocumento != "")
                {
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "El Registro ya Existe.");
                    // Returning here still runs the finally block, which closes the connection.
                    // Nothing has been written at this point.
                    return;
                }

                // TIPOEXAMENID is taken from the property here, while the duplicate check and the
                // MAX query use the literal 2.
                vquery = "INSERT INTO EXAMEN (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,TIPOEXAMENID,NOMBRE,GENERO,FECHANAC,CIUDADNAC,TIPOIDENT,DOCUMENTO,ENTIDAD,DIRECCION,TELEFONO,OCUPACION,PROFID,PROFADICID, CONTRATOID, PROCEDENCIA, UNIDADENVIA,SITMUESTRA,MATENVIADO,EVOENFERM,DIAGCLINICO,EXAMENESLAB,TRATANT,OBSERVACIONES, SEDEATENCION)VALUES('" + Comillas(consecutivo) + "',@USUAHOSID,'" + fecha.ToString("MM/dd/yyyy") + "','" + hora.ToString("HH:mm") + "',@EDAD,@TIPOEXAMENID,'" + Comillas(nombre) + "','" + Comillas(genero) + "'," + CreateDate(fechanac) + ",'" + Comillas(ciudadnac) + "','" + Comillas(tipoident) + "','" + Comillas(numidentidad) + "','" + Comillas(entidad) + "','" + Comillas(direccion) + "','" + Comillas(telefono) + "','" + Comillas(ocupacion) + "',@PROFID,@PROFADICID,@CONTRATOID,'" + Comillas(procedencia) + "','" + Comillas(envia) + "','" + Comillas(sitmuestra) + "','" + Comillas(matenviado) + "','" + Comillas(evoenferm) + "','" + Comillas(diagclinico) + "','" + Comillas(exameneslab) + "','" + Comillas(tratant) + "','" + Comillas(observacion) + "','" + Comillas(sedeatencion) + "')";

                using (FbCommand comando = new FbCommand())
                {
                    comando.Connection = myConnection;
                    comando.Transaction = myTrans;
                    comando.CommandText = vquery;
                    comando.Parameters.AddWithValue("@USUAHOSID", Valor(usuahosid));
                    comando.Parameters.AddWithValue("@EDAD", Valor(edad));
                    comando.Parameters.AddWithValue("@TIPOEXAMENID", Valor(tipoexamenid));
                    comando.Parameters.AddWithValue("@PROFID", Valor(profid));
                    comando.Parameters.AddWithValue("@PROFADICID", Valor(profadicid));
                    comando.Parameters.AddWithValue("@CONTRATOID", Valor(contratoid));
                    comando.ExecuteNonQuery();

                    // Runs on the same command and transaction, so the uncommitted new row is
                    // visible. It takes the largest EXAMENID of type 2 for this patient.
                    vquery = "SELECT MAX(EXAMENID) EXAMENID FROM EXAMEN WHERE TIPOEXAMENID=" + 2 + " AND USUAHOSID=@USUAHOSID";
                    comando.CommandText = vquery;
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@USUAHOSID", Valor(usuahosid));
                    FbDataReader dr3 = comando.ExecuteReader();

                    if (dr3.HasRows)
                    {
                        if (dr3.Read())
                        {
                            // A NULL MAX becomes "" through ToString.
                            examenid = dr3["EXAMENID"].ToString();
                        }
                    }
                    else { examenid = null; }
                    dr3.Close();
                }

                // The log entry and the stored GCONSECEXPAT value are written before Commit. If
                // either throws, the catch block rolls back the insert.
                TNSBD.AddLog("INS", "SE INSERTA EXAMEN DE PATOLOGIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION =" + numidentidad);
                TNSBD.ZALTEMEX_GrabaVar("GCONSECEXPAT", consecutivo);
                myTrans.Commit();

                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Insertado con Exito");

            }
            catch (System.Exception ex)
            {
                myTrans.Rollback();
                // The format string has only {0}, so the session gets the fixed message and the
                // exception text is not included.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                myConnection.Close();
                myConnection.Dispose();
            }
        }

        /// <summary>
        /// Updates only the referral and clinical fields; identity and demographic columns are left
        /// untouched. The examenid parameter hides the property of the same name. If no row matches
        /// both ids, nothing changes but success is still reported.
        /// </summary>
        public void ActualizarPatologia(String examenid, String tipoexid)
        {
            String vquery;
            vquery = "";

            FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            FbTransaction myTrans = myConnection.BeginTransaction();

            try
            {
                vquery = "UPDATE EXAMEN SET PROFADICID=@PROFADICID ,PROCEDENCIA='" + Comillas(procedencia) + "', UNIDADENVIA=@UNIDADENVIA, SITMUESTRA='" + Comillas(sitmuestra) + "', MATENVIADO='" + Comillas(matenviado) + "', EVOENFERM='" + Comillas(evoenferm) + "', DIAGCLINICO='" + Comillas(diagclinico) + "', EXAMENESLAB='" + Comillas(exameneslab) + "', TRATANT='" + Comillas(tratant) + "', OBSERVACIONES='" + Comillas(observacion) + "' WHERE EXAMENID=@EXAMENID AND TIPOEXAMENID=@TIPOEXAMENID";

                using (FbCommand comando = new FbCommand())
                {
                    comando.Connection = myConnection;
                    comando.Transaction = myTrans;
                    comando.CommandText = vquery;
                    comando.Parameters.AddWithValue("@PROFADICID", Valor(profadicid));
                    comando.Parameters.AddWithValue("@UNIDADENVIA", Valor(envia));
                    comando.Parameters.AddWithValue("@EXAMENID", Valor(examenid));
                    comando.Parameters.AddWithValue("@TIPOEXAMENID", Valor(tipoexid));
                    comando.ExecuteNonQuery();
                }

                // The log reuses the "INS" code and reads consecutivo, nombre and numidentidad
                // from the properties. Those show as empty unless the caller set them.
                TNSBD.AddLog("INS", "SE ACTUALIZA EXAMEN DE PATOLOGIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION =" + numidentidad);

                myTrans.Commit();

                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.");

            }
            catch (System.Exception ex)
            {
                myTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                myTrans.Dispose();
                myConnection.Close();
                myConnection.Dispose();
            }
        }

        /// <summary>
        /// FbDataAdapter.Fill opens and closes the connection itself. FECHA comes back as
        /// dd/MM/yyyy followed by HORA, and FECHANAC as dd/MM/yyyy with a trailing space. The inner
        /// join to PROFESIONAL returns no row for an exam whose PROFID has no match.
        /// </summary>
        public DataTable ReadPatologia(String vexamenid, String tipoexid)
        {
            String vquery = "SELECT E.CONSECUTIVO,E.USUAHOSID,E.HORA,E.EDAD,E.PROFID, E.PROFADICID REMITE,E.CONTRATOID,E.TIPOEXAMENID, LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA, E.NOMBRE, E.GENERO,E.TIPOIDENT, LPAD(EXTRACT(DAY FROM E.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHANAC)||' ' FECHANAC, E.DOCUMENTO,E.DIRECCION,E.TELEFONO,E.SEDEATENCION, ENTIDAD, OCUPACION, PROCEDENCIA, UNIDADENVIA, SITMUESTRA, MATENVIADO, EVOENFERM, DIAGCLINICO, EXAMENESLAB, TRATANT, OBSERVACIONES, P.CODIGO||' - '||P.NOMBRE||P.APELLIDOS PROFESIONAL, E.CIUDADNAC FROM EXAMEN E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID)  WHERE EXAMENID=@EXAMENID AND TIPOEXAMENID=@TIPOEXAMENID";

            using (FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString()))
            using (FbCommand comando = new FbCommand(vquery, myConnection))
            {
                comando.Parameters.AddWithValue("@EXAMENID", Valor(vexamenid));
                comando.Parameters.AddWithValue("@TIPOEXAMENID", Valor(tipoexid));

                DataTable tabla = new DataTable();
                using (FbDataAdapter adaptador = new FbDataAdapter(comando))
                {
                    adaptador.Fill(tabla);
                }
                return tabla;
            }
        }

        /// <summary>
        /// Computes the age in whole years. Example with birth 15/08/1990: on 10/03/2025 the
        /// current month 3 is before month 8, giving 2025-1990-1=34. On 20/08/2025 the month
        /// matches and day 20&gt;=15, giving 35. Any SEXO other than 'M' is shown as 'F
        /// (Femenino)'.
        /// </summary>
        public DataTable ReadNuevaPatologia(String vIdPaciente)
        {
            return ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, IIF(U.SEXO='M','M (Masculino)','F (Femenino)') GENERO, U.CEDULA DOCUMENTO, U.TIPODOC TIPOIDENT, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC, U.DIRECCION,U.TELEFONO ,E.NOMBRE ENTIDAD, O.DESCRIPCION OCUPACION, C.NOMBRE||' - '||C.DEPARTAMENTO CIUDADNAC FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN CIUDANE C ON (U.CIUDADNACID = C.CIUDANEID) WHERE U.USUAHOSID='" + Comillas(vIdPaciente) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
        }

        /// <summary>
        /// Returns an unquoted NULL for default(DateTime), whose text is "01/01/0001". Any other
        /// date comes back quoted, for example '03/10/2025'.
        /// </summary>
        public String CreateDate(DateTime fecha)
        {
            String sql = "NULL";

            if (fecha.ToString("MM/dd/yyyy") != "01/01/0001") { sql = "'" + fecha.ToString("MM/dd/yyyy") + "'"; }

            return sql;
        }

        /// <summary>
        /// Doubles single quotes, so "O'Neil" becomes "O''Neil". A null stays null, and string
        /// concatenation then inserts it as an empty literal ''.
        /// </summary>
        private static String Comillas(String valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Both null and the text "NULL" (checked trimmed and case-insensitively) become DBNull.
        /// Any other text, including "", is passed through as a string.
        /// </summary>
        private static object Valor(String valor)
        {
            if (valor != null && valor.Trim().ToUpper() == "NULL")
                return DBNull.Value;
            return (object)valor ?? DBNull.Value;
        }
    }
}
