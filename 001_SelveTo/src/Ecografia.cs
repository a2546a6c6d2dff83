/*
 * Stores and reads ultrasound exam rows in the EXAMEN table of a Firebird database. An Ecografia
 * instance carries one exam's patient data, findings and four recommendation texts.
 * InsertaEcografia writes all of them and then reads the new EXAMENID back into the instance,
 * while ActualizarEcografia rewrites only the findings and recommendations of an existing row.
 * Both write methods open their own connection and transaction, write an audit entry through
 * TNSBD.AddLog, and report the outcome in Session["ErrorTNSBD"] instead of throwing. The read
 * methods build parameterized queries and pass them to ConsultaParametrizada, which fills a
 * DataTable over a fresh connection.
 */
namespace SelveTo
{
    using System;
    using System.Data;
    using FirebirdSql.Data.FirebirdClient;
    using ClassLibraryZALTEMEX;
    using System.Web;

    /// <summary>
    /// The properties are exactly what the write methods send, so callers set them before calling
    /// InsertaEcografia or ActualizarEcografia.
    /// </summary>
    public class Ecografia
    {
        /// <summary>
        /// Filled by InsertaEcografia after the insert; it is never part of the INSERT itself.
        /// </summary>
        public string examenid {get;set;}
        public string consecutivo { get; set; }
        public string usuahosid { get; set; }
        public DateTime fecha { get; set; }
        public DateTime hora { get; set; }
        public string edad { get; set; }
        public string tipoexamenid { get; set; }
        public string nombre { get; set; }
        public string genero { get; set; }
        public DateTime fechanac { get; set; }
        public string tipoident { get; set; }
        public string numidentidad { get; set; }
        public string entidad { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string ocupacion { get; set; }
        public string profid { get; set; }
        public string observaciones { get; set; }
        public string recomendaciones { get; set; }
        public string recomendaciones2 { get; set; }
        public string recomendaciones3 { get; set; }
        public string recomendaciones4 { get; set; }
        public string contratoid { get; set; }
        public string sedeatencion { get; set; }

        /// <summary>
        /// Sets every property except examenid, which only the insert fills.
        /// </summary>
        public Ecografia(string pconsecutivo, string pusuahosid, DateTime pfecha, DateTime phora, string pedad, string ptipoexamenid, string pnombre, string pgenero, DateTime pfechanac, string ptipoident, string pnumidentidad, string pentidad, string pdireccion, string ptelefono, string pocupacion, string pprofid, string pobservaciones, string precomendaciones, string precomendaciones2, string precomendaciones3, string precomendaciones4, string pcontratoid, string psedeatencion)
        {
            consecutivo = pconsecutivo;
            usuahosid = pusuahosid;
            fecha = pfecha;
            hora = phora;
            edad = pedad;
            tipoexamenid = ptipoexamenid;
            nombre = pnombre;
            genero = pgenero;
            fechanac = pfechanac;
            tipoident = ptipoident;
            numidentidad = pnumidentidad;
            entidad = pentidad;
            direccion = pdireccion;
            telefono = ptelefono;
            ocupacion = pocupacion;
            profid = pprofid;
            observaciones = pobservaciones;
            recomendaciones = precomendaciones;
            recomendaciones2 = precomendaciones2;
            recomendaciones3 = precomendaciones3;
            recomendaciones4 = precomendaciones4;
            contratoid = pcontratoid;
            sedeatencion = psedeatencion;
        }

        /// <summary>
        /// Leaves strings null and dates at DateTime's minimum; the insert then sends empty
        /// strings, a NULL birth date, and 01/01/0001 for fecha.
        /// </summary>
        public Ecografia()
        {

        }

        /// <summary>
        /// The insert and the id lookup share one connection and one transaction, so the rollback
        /// undoes the insert if any later step fails.
        /// </summary>
        public void InsertaEcografia()
        {
            string consul = "";
            string cInsert = "";
            // Open and BeginTransaction run before the try, so a failure there reaches the caller
            // and sets no session message.
            FbConnection con = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            con.Open();
            FbTransaction trans = con.BeginTransaction(IsolationLevel.Snapshot);
            try
            {
                cInsert = "INSERT INTO EXAMEN (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,TIPOEXAMENID,NOMBRE,GENERO,FECHANAC,TIPOIDENT,DOCUMENTO,ENTIDAD,DIRECCION,TELEFONO,OCUPACION,PROFID, CONTRATOID, OBSERVACIONES, RECOMENDACIONES, RECOMENDACIONES2,RECOMENDACIONES3, RECOMENDACIONES4, SEDEATENCION)" +
                    "VALUES(@CONSECUTIVO,@USUAHOSID,@FECHA,@HORA,@EDAD,@TIPOEXAMENID,@NOMBRE,@GENERO,@FECHANAC,@TIPOIDENT,@DOCUMENTO,@ENTIDAD,@DIRECCION,@TELEFONO,@OCUPACION,@PROFID,@CONTRATOID,@OBSERVACIONES,@RECOMENDACIONES,@RECOMENDACIONES2,@RECOMENDACIONES3,@RECOMENDACIONES4,@SEDEATENCION)";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    cmd.CommandText = cInsert;
                    // Null text fields become empty strings; usuahosid, edad, tipoexamenid and
                    // profid are passed as they are, and contratoid too unless it is the page's
                    // "null" for no contract, which is stored as NULL.
                    cmd.Parameters.AddWithValue("@CONSECUTIVO", consecutivo ?? "");
                    cmd.Parameters.AddWithValue("@USUAHOSID", usuahosid);
                    // Only the date part of fecha and the hours and minutes of hora are sent, the
                    // hour as text; 9:05 in the evening goes as 21:05.
                    cmd.Parameters.AddWithValue("@FECHA", fecha.Date);
                    cmd.Parameters.AddWithValue("@HORA", hora.ToString("HH:mm"));
                    cmd.Parameters.AddWithValue("@EDAD", edad);
                    cmd.Parameters.AddWithValue("@TIPOEXAMENID", tipoexamenid);
                    cmd.Parameters.AddWithValue("@NOMBRE", nombre ?? "");
                    cmd.Parameters.AddWithValue("@GENERO", genero ?? "");
                    // DateTime's default value formats as 01/01/0001, which is stored as DBNull;
                    // any other birth date is sent as a date.
                    cmd.Parameters.AddWithValue("@FECHANAC", fechanac.ToString("MM/dd/yyyy") != "01/01/0001" ? (object)fechanac.Date : DBNull.Value);
                    cmd.Parameters.AddWithValue("@TIPOIDENT", tipoident ?? "");
                    cmd.Parameters.AddWithValue("@DOCUMENTO", numidentidad ?? "");
                    cmd.Parameters.AddWithValue("@ENTIDAD", entidad ?? "");
                    cmd.Parameters.AddWithValue("@DIRECCION", direccion ?? "");
                    cmd.Parameters.AddWithValue("@TELEFONO", telefono ?? "");
                    cmd.Parameters.AddWithValue("@OCUPACION", ocupacion ?? "");
                    cmd.Parameters.AddWithValue("@PROFID", profid);
                    cmd.Parameters.AddWithValue("@CONTRATOID", string.Equals(contratoid, "null", StringComparison.OrdinalIgnoreCase) ? (object)DBNull.Value : contratoid);
                    cmd.Parameters.AddWithValue("@OBSERVACIONES", observaciones ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES", recomendaciones ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES2", recomendaciones2 ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES3", recomendaciones3 ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES4", recomendaciones4 ?? "");
                    cmd.Parameters.AddWithValue("@SEDEATENCION", sedeatencion ?? "");
                    cmd.ExecuteNonQuery();

                    // Takes the largest EXAMENID for this exam type and patient as the id of the
                    // new row; it runs in the same transaction, so it sees the uncommitted insert.
                    consul = "SELECT MAX(EXAMENID) EXAMENID FROM EXAMEN WHERE TIPOEXAMENID=@TIPOEXAMENID AND USUAHOSID=@USUAHOSID";

                    cmd.CommandText = consul;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@TIPOEXAMENID", tipoexamenid);
                    cmd.Parameters.AddWithValue("@USUAHOSID", usuahosid);

                    using (FbDataReader drConsul = cmd.ExecuteReader())
                    {
                    // MAX always returns one row; when nothing matches, EXAMENID is NULL and
                    // ToString gives an empty string.
                    if (drConsul.HasRows)
                    {
                        if (drConsul.Read())
                        {
                            examenid = drConsul["EXAMENID"].ToString();
                        }
                    }
                    else
                    {
                        examenid = null;
                        
                    }
                    }
                }

                // The audit entry is written before Commit, so if it throws, the catch also rolls
                // back the insert, though examenid already holds the looked-up id.
                TNSBD.AddLog("INS", "SE INSERTA EXAMEN DE " + TNSBD.ZALTEMEX_Lockup(tipoexamenid, "TIPOEXAMEN", "TIPOEXAMENID", "DESCRIPCION") + " PACIENTE: " + nombre + "  IDENTIFICACION =" + numidentidad ); //se guarda auditoria de la acciona realizada

                trans.Commit();
                // Success and failure messages both go to the same session key and replace any
                // earlier message.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Insertado con Exito.", ""); //mensaje
            }
            catch (Exception e)
            {
                trans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", e.ToString());
            }
            finally
            {
                trans.Dispose();
                con.Close();
                con.Dispose();
            }
        }

        /// <summary>
        /// Only the row matching both ids is changed. The parameter examenid hides the property of
        /// the same name, so the WHERE clause uses the argument. The audit text reads tipoexamenid,
        /// nombre and numidentidad from the instance and shows whatever they hold.
        /// </summary>
        public void ActualizarEcografia(string examenid,string tipoexid)
        {
            string consul = "";
            FbConnection con = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            con.Open();
            FbTransaction trans = con.BeginTransaction();
            try
            {
                consul = "UPDATE EXAMEN " +
                            "SET OBSERVACIONES=@OBSERVACIONES, " +
                            "RECOMENDACIONES=@RECOMENDACIONES, " +
                            "RECOMENDACIONES2=@RECOMENDACIONES2, " +
                            "RECOMENDACIONES3=@RECOMENDACIONES3, " +
                            "RECOMENDACIONES4=@RECOMENDACIONES4 " +
                            "WHERE EXAMENID=@EXAMENID AND TIPOEXAMENID=@TIPOEXAMENID";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    cmd.CommandText = consul;
                    cmd.Parameters.AddWithValue("@OBSERVACIONES", observaciones ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES", recomendaciones ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES2", recomendaciones2 ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES3", recomendaciones3 ?? "");
                    cmd.Parameters.AddWithValue("@RECOMENDACIONES4", recomendaciones4 ?? "");
                    cmd.Parameters.AddWithValue("@EXAMENID", examenid);
                    cmd.Parameters.AddWithValue("@TIPOEXAMENID", tipoexid);
                    // If no row matches, ExecuteNonQuery affects zero rows and the success message
                    // is still set.
                    cmd.ExecuteNonQuery();
                }

                TNSBD.AddLog("INS", "SE ACTUALIZA EXAMEN  DE" + TNSBD.ZALTEMEX_Lockup(tipoexamenid, "TIPOEXAMEN", "TIPOEXAMENID", "DESCRIPCION") + " PACIENTE: " + nombre + "  IDENTIFICACION =" + numidentidad); //se guarda auditoria de la acciona realizada

                trans.Commit();

                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.", ""); //mensaje
            }
            catch (Exception e)
            {
                trans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", e.ToString());
            }
            finally
            {
                trans.Dispose();
                con.Close();
                con.Dispose();
            }
        }

        /// <summary>
        /// Because of the inner join, an exam whose PROFID has no row in PROFESIONAL returns an
        /// empty table.
        /// </summary>
        public DataTable ReadEcografia(string vexamenid, string tipoexid)
        {

            // LPAD pads day and month to two digits, so day 5 of month 3 becomes 05/03/ followed
            // by the year; FECHA also gets HORA after a space, and a NULL date makes the whole
            // text NULL.
            string qrys = "SELECT E.CONSECUTIVO,E.USUAHOSID,E.EDAD,E.PROFID, E.PROFADICID, E.CONTRATOID, E.TIPOEXAMENID, " +
                "LPAD(EXTRACT(DAY FROM FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHA),2,'0')||'/'||EXTRACT(YEAR FROM FECHA)||' '||HORA FECHA, " +
                "E.NOMBRE, E.GENERO,E.TIPOIDENT,E.DOCUMENTO,E.DIRECCION,E.TELEFONO,  " +
                "LPAD(EXTRACT(DAY FROM FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM FECHANAC)||' ' FECHANAC, " +
                "ENTIDAD, OCUPACION, OBSERVACIONES, RECOMENDACIONES, RECOMENDACIONES2, RECOMENDACIONES3, RECOMENDACIONES4, " +
                "P.CODIGO||' - '||P.NOMBRE||P.APELLIDOS PROFESIONAL, SEDEATENCION " +
                "FROM EXAMEN E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID)  " +
                "WHERE EXAMENID=@EXAMENID AND TIPOEXAMENID=@TIPOEXAMENID";

            using (FbCommand cmd = new FbCommand(qrys))
            {
                cmd.Parameters.AddWithValue("@EXAMENID", vexamenid);
                cmd.Parameters.AddWithValue("@TIPOEXAMENID", tipoexid);
                return ConsultaParametrizada(cmd);
            }

        }

        /// <summary>
        /// Fill opens the closed connection and closes it again. The using blocks dispose the
        /// connection and the adapter, and the caller's using disposes the command.
        /// </summary>
        private DataTable ConsultaParametrizada(FbCommand cmd)
        {
            using (FbConnection con = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
            using (FbDataAdapter da = new FbDataAdapter(cmd))
            {
                cmd.Connection = con;
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Prefills a new exam from the patient record; FIRST 1 caps the result at one row. A
        /// patient with no matching ENTIDAD returns no row, and a missing occupation leaves
        /// OCUPACION NULL.
        /// </summary>
        public DataTable ReadNuevaEcografia(string vIdPaciente)
        {
            // Name parts are coalesced, so a missing part leaves extra spaces instead of a NULL
            // name; any SEXO other than M, NULL included, shows as F (Femenino). EDAD counts the
            // year difference only once this year's birthday month and day are reached: for birth
            // month 6, day 20, day 10 of month 6 subtracts one, while day 20 of month 6 and any
            // day of month 7 do not.
            string qrys = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, " +
                          "IIF(U.SEXO='M','M (Masculino)','F (Femenino)') GENERO, U.CEDULA DOCUMENTO, U.TIPODOC TIPOIDENT, U.USUAHOSID  " +
                          ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
                          "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                          "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),  " +
                          "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
                          "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), "+
                          "(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 "+
                          "),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1)) " +
                          "EDAD " +
                          ",LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC, " +
                          "U.DIRECCION,U.TELEFONO ,E.NOMBRE ENTIDAD, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U  " +
                          "INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID)  LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)" +
                          " WHERE U.USUAHOSID=@USUAHOSID ";
            using (FbCommand cmd = new FbCommand(qrys))
            {
                cmd.Parameters.AddWithValue("@USUAHOSID", vIdPaciente);
                return ConsultaParametrizada(cmd);
            }
        }

        /// <summary>
        /// Gives a quoted MM/dd/yyyy SQL literal, or the bare word NULL for DateTime's default
        /// value, by the same test as the birth date on insert.
        /// </summary>
        public string CreateDate(DateTime fecha)
        {
            string vfecha = "NULL";
            if (fecha.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                vfecha = "'" + fecha.ToString("MM/dd/yyyy") + "'";
            }
            return vfecha;
        }
    }
}
