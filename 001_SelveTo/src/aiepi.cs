/*
 * Stores one child consultation in the histoclinica table through Firebird and reads it back. The
 * constructor takes the clinical values from the caller, but takes the user and the attending
 * professional from the HTTP session. InsertaAIEPI inserts a row in a transaction and then finds
 * the new historiaid by patient, date and minute. ActualizarAIEPI rewrites the clinical fields of
 * an existing row. ReadAIEPI joins that row with the patient, insurer and occupation tables.
 * ActualizarRip copies the diagnosis codes into a billing table. Each method opens its own
 * connection, and the write methods report their outcome through Session["ErrorTNSBD"] instead of
 * throwing.
 */
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Web;
using System.Data;

namespace SelveTo
{
    public class Aiepi
    {
        /// <summary>
        /// Written to the CONSECUTIVO column and quoted as IDENTIFICACION in the insert and update
        /// log lines.
        /// </summary>
        public string consecutivo { get; set; }
        public string usuahosid { get; set; }
        /// <summary>
        /// Only the date part is used: the insert writes it as an MM/dd/yyyy literal, and the same
        /// text is used again to find the inserted row.
        /// </summary>
        public DateTime fecha { get; set; }
        /// <summary>
        /// Only hours and minutes are kept, so 14:05:59 is stored and searched as '14:05'.
        /// </summary>
        public DateTime hora { get; set; }
        public string edad { get; set; }
        public string talla { get; set; }
        public string peso { get; set; }
        public string temperatura { get; set; }
        public string freccardiaca { get; set; }
        public string frecresp { get; set; }
        /// <summary>
        /// Persisted in the EXAMENFISICO column; ReadAIEPI refills it from there.
        /// </summary>
        public string plantilla { get; set; }
        /// <summary>
        /// diagid through diagid3 go through ValorSql, so blank or "null" codes become SQL NULL.
        /// ActualizarRip writes diagid3 only to the consultation billing table.
        /// </summary>
        public string diagid { get; set; }
        public string diagid1 { get; set; }
        public string diagid2 { get; set; }
        public string diagid3 { get; set; }
        public string contaid { get; set; }
        /// <summary>
        /// Never taken from a constructor argument: the full constructor reads it from
        /// Session["UserId"].
        /// </summary>
        public string usuario { get; set; }
        /// <summary>
        /// Must be non-null before either write method runs, because Replace is called on it
        /// directly; a null surfaces as the caught failure message.
        /// </summary>
        public string imc { get; set; }
        public string tipohistoclinicaid { get; set; }
        public string motivoconsulta { get; set; }
        public string responsable { get; set; }
        public string telresponsable { get; set; }
        public string parentesco { get; set; }
        public string impreso { get; set; }
        /// <summary>
        /// Filled from the ZALTEMEX variable "GHPROFDEF" plus the session user id, so it follows whoever
        /// is logged in rather than the caller.
        /// </summary>
        public string profid { get; set; }
        /// <summary>
        /// Set by InsertaAIEPI after the insert; it stays null when the read-back finds no row.
        /// </summary>
        public string historiaid { get; set; }
        public string pc { get; set; }
        /// <summary>
        /// Set by ReadAIEPI to the consultation date as day/month/year, followed by the stored HORA
        /// text.
        /// </summary>
        public string vfechaaux { get; set; }

        /// <summary>
        /// Requires an HTTP session with UserId set, because Session["UserId"].ToString() throws
        /// when the key is missing.
        /// </summary>
        public Aiepi(
            string pconsecutivo,
            string pusuahosid,
            DateTime pfecha,
            DateTime phora,
            string pedad,
            string DMA,
            string ptalla,
            string ppeso,
            string ptemperatura,
            string pfreccardiaca,
            string pfrecresp,
            string pplantilla,
            string pdiagid,
            string pdiagid1,
            string pdiagid2,
            string pdiagid3,
            string pcontaid,
            string pimc,
            string ptipohistoclinicaid,
            string pmotivoconsulta,
            string presponsable,
            string ptelresponsable,
            string pparentesco,
            string pimpreso,
            string pc
            )
        {
            this.consecutivo = pconsecutivo;
            this.usuahosid = pusuahosid;
            this.fecha = pfecha;
            this.hora = phora;
            this.edad = pedad;
            this.talla = ptalla;
            this.peso = ppeso;
            this.temperatura = ptemperatura;
            this.freccardiaca = pfreccardiaca;
            this.frecresp = pfrecresp;
            this.plantilla = pplantilla;
            this.diagid = pdiagid;
            this.diagid1 = pdiagid1;
            this.diagid2 = pdiagid2;
            this.diagid3 = pdiagid3;
            this.contaid = pcontaid;
            this.usuario = HttpContext.Current.Session["UserId"].ToString();
            this.imc = pimc;
            this.tipohistoclinicaid = ptipohistoclinicaid;
            this.motivoconsulta = pmotivoconsulta;
            this.responsable = presponsable;
            this.telresponsable = ptelresponsable;
            this.parentesco = pparentesco;
            this.impreso = pimpreso;
            //Se trae el profesional de ghprofdef de Usuario en session
            this.profid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + HttpContext.Current.Session["UserId"]);  //  se trae el profesional conectado
            this.pc = pc;
        }
        /// <summary>
        /// Leaves every property null. The write methods then send empty strings for the ?? ""
        /// fields and NULL for the ValorSql fields, and imc still has to be assigned.
        /// </summary>
        public Aiepi() { }

        /// <summary>
        /// Maps null, empty or the word null (any case, surrounding spaces ignored) to DBNull, so
        /// the column receives SQL NULL. " NULL " gives DBNull, but "  " trims to "" rather than
        /// "null" and is returned unchanged.
        /// </summary>
        protected static object ValorSql(string valor)
        {
            if (string.IsNullOrEmpty(valor) || valor.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
                return DBNull.Value;
            return valor;
        }

        /// <summary>
        /// Builds the name from four parts joined by single spaces, with missing parts turned into
        /// '' first, so a patient with no NOMBRE2 gets two adjacent spaces. It runs outside any
        /// transaction on the connection it is given.
        /// </summary>
        private string NombrePaciente(FbConnection connection)
        {
            using (FbCommand Command = new FbCommand("SELECT coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE " +
                                                     "FROM  USUAHOSP U " +
                                                     "WHERE U.USUAHOSID=@USUAHOSID", connection))
            {
                Command.Parameters.Add("@USUAHOSID", ValorSql(this.usuahosid));
                object valor = Command.ExecuteScalar();
                // ExecuteScalar yields null when no USUAHOSP row matches, which becomes an empty
                // name in the log text.
                return valor == null ? "" : valor.ToString();
            }
        }

        // Metodo para Crear Registro
        public void InsertaAIEPI()
        {
            string qHistClinica = "";
            string qYaExiste = "";
            string vNombre = "";

            //Abrir conexion
            FbConnection connection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            // abrir la conexion
            connection.Open();
            // empezar la transaccion
            FbTransaction Transaction = connection.BeginTransaction();
            // Any exception from building, inserting or reading back rolls the transaction back
            // and puts the message plus e.ToString() in the session. Nothing is rethrown, so
            // callers must read Session["ErrorTNSBD"] to learn the result.
            try
            {
                // sql si el registro no existe
                qHistClinica = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,PROFID,CONTAID,USUARIO,"
                            + "TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,MOTIVOCONSULTA,"
                            + "diagid,diagid1,diagid2,diagid3,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,EXAMENFISICO,PC)"
                            + "VALUES(@CONSECUTIVO,@USUAHOSID,'" + fecha.ToString("MM/dd/yyyy") + "',"
                            + "'" + hora.ToString("HH:mm") + "',@EDAD,null,@PROFID,@CONTAID,@USUARIO,@TIPOHISTOCLINICAID,"
                            + "@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,"
                            + "@MOTIVOCONSULTA,@DIAGID,@DIAGID1,@DIAGID2,@DIAGID3,"
                            + "@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP"
                            + ",@IMC,@EXAMENFISICO,@PC)";
                // Normalises a decimal comma to a point, so "16,5" is saved as "16.5"; ValorSql
                // then turns an empty value into NULL.
                string vImc = this.imc.Replace(",", ".");
                // si el registro no existe se inserta
                using (FbCommand Command = new FbCommand())
                {
                    Command.Connection = connection;
                    Command.Transaction = Transaction;
                    Command.CommandText = qHistClinica;
                    Command.Parameters.Add("@CONSECUTIVO", this.consecutivo ?? "");
                    Command.Parameters.Add("@USUAHOSID", ValorSql(this.usuahosid));
                    Command.Parameters.Add("@EDAD", this.edad ?? "");
                    Command.Parameters.Add("@PROFID", ValorSql(this.profid));
                    Command.Parameters.Add("@CONTAID", ValorSql(this.contaid));
                    Command.Parameters.Add("@USUARIO", this.usuario ?? "");
                    Command.Parameters.Add("@TIPOHISTOCLINICAID", ValorSql(this.tipohistoclinicaid));
                    Command.Parameters.Add("@DIAGID", ValorSql(this.diagid));
                    Command.Parameters.Add("@DIAGID1", ValorSql(this.diagid1));
                    Command.Parameters.Add("@DIAGID2", ValorSql(this.diagid2));
                    Command.Parameters.Add("@DIAGID3", ValorSql(this.diagid3));
                    Command.Parameters.Add("@IMC", ValorSql(vImc));
                    Command.Parameters.Add("@RESPONSABLE", this.responsable ?? "");
                    Command.Parameters.Add("@TELRESPONSABLE", this.telresponsable ?? "");
                    Command.Parameters.Add("@PARENTESCO", this.parentesco ?? "");
                    Command.Parameters.Add("@MOTIVOCONSULTA", this.motivoconsulta ?? "");
                    Command.Parameters.Add("@TALLA", this.talla ?? "");
                    Command.Parameters.Add("@PESO", this.peso ?? "");
                    Command.Parameters.Add("@TEMPERATURA", this.temperatura ?? "");
                    Command.Parameters.Add("@FRECCARDIACA", this.freccardiaca ?? "");
                    Command.Parameters.Add("@FRECRESP", this.frecresp ?? "");
                    Command.Parameters.Add("@EXAMENFISICO", this.plantilla ?? "");
                    Command.Parameters.Add("@PC", this.pc ?? "");
                    Command.ExecuteNonQuery();
                    // para obtener el idhistoria
                    qYaExiste = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where " +
                        " usuahosid=@USUAHOSID and fecha='" + fecha.ToString("MM/dd/yyyy") + "' and hora='" + hora.ToString("HH:mm") + "'" +
                        "  group by 2,3";
                    // The insert parameters are cleared because the select binds only @USUAHOSID.
                    // The command keeps its connection and transaction.
                    Command.Parameters.Clear();
                    Command.CommandText = qYaExiste;
                    Command.Parameters.Add("@USUAHOSID", ValorSql(this.usuahosid));
                    using (FbDataReader Histclinica1 = Command.ExecuteReader())
                    // Only the first row is read. When nothing matches, historiaid is reset to
                    // null instead of keeping an older value.
                    if (Histclinica1.HasRows)
                    {
                        if (Histclinica1.Read())
                        {
                            this.historiaid = Histclinica1["histoid"].ToString();
                        }
                    }
                    else
                    {
                        this.historiaid = null;
                    }

                }
                // commitear
                Transaction.Commit();
                // The name lookup and the log entry run after the commit and still use the open
                // connection, which the finally block closes afterwards.
                vNombre = NombrePaciente(connection);
                TNSBD.AddLog("INS", "SE INSERTA REGISTRO AIEPI 2 MESES A 5 AÑOS DEL PACIENTE: " + vNombre + "  IDENTIFICACION =" + this.consecutivo);
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "Registro Insertado con Exito.", "");
            }
            catch (Exception e)
            {
                Transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", e.ToString());
            }
            finally
            {
                // Runs on success and failure alike, releasing the transaction and connection that
                // this method opened.
                Transaction.Dispose();
                connection.Close();
                connection.Dispose();
            }
        }
        // Metodo para Modificar Registro
        public void ActualizarAIEPI(
            string historiaid
            )
        {
            string qSQLUpdate = "";
            string vNombre = "";

            //Abrir conexion
            FbConnection connection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            // abrir la conexion
            connection.Open();

            FbTransaction Transaction = connection.BeginTransaction();

            try
            {
                qSQLUpdate =
                "UPDATE histoclinica SET " +
                "MOTIVOCONSULTA=@MOTIVOCONSULTA,diagid=@DIAGID,diagid1=@DIAGID1,diagid2=@DIAGID2,diagid3=@DIAGID3," +
                "TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA," +
                "FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,imc=@IMC,EXAMENFISICO=@EXAMENFISICO,PC=@PC" +
                " where historiaid=@HISTORIAID";
                // Same comma-to-point conversion as the insert, and the same requirement that imc
                // is non-null.
                string vImc = this.imc.Replace(",", ".");
                using (FbCommand Command = new FbCommand())
                {
                    Command.Connection = connection;
                    Command.Transaction = Transaction;
                    Command.CommandText = qSQLUpdate;
                    Command.Parameters.Add("@MOTIVOCONSULTA", this.motivoconsulta ?? "");
                    Command.Parameters.Add("@TALLA", this.talla ?? "");
                    Command.Parameters.Add("@PESO", this.peso ?? "");
                    Command.Parameters.Add("@TEMPERATURA", this.temperatura ?? "");
                    Command.Parameters.Add("@FRECCARDIACA", this.freccardiaca ?? "");
                    Command.Parameters.Add("@FRECRESP", this.frecresp ?? "");
                    Command.Parameters.Add("@EXAMENFISICO", this.plantilla ?? "");
                    Command.Parameters.Add("@PC", this.pc ?? "");
                    Command.Parameters.Add("@DIAGID", ValorSql(this.diagid));
                    Command.Parameters.Add("@DIAGID1", ValorSql(this.diagid1));
                    Command.Parameters.Add("@DIAGID2", ValorSql(this.diagid2));
                    Command.Parameters.Add("@DIAGID3", ValorSql(this.diagid3));
                    Command.Parameters.Add("@IMC", ValorSql(vImc));
                    Command.Parameters.Add("@HISTORIAID", ValorSql(historiaid));
                    Command.ExecuteNonQuery();
                }
                // commitear
                Transaction.Commit();
                // Runs after the commit. It looks the name up by the usuahosid property, which is
                // independent of the historiaid argument.
                vNombre = NombrePaciente(connection);
                TNSBD.AddLog("INS", "SE ACTUALIZA REGISTRO AIEPI 2 MESES A 5 AÑOS DEL PACIENTE: " + vNombre + "  IDENTIFICACION =" + this.consecutivo);
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "Registro Actualizado con Exito.", "");
            }
            catch (Exception e)
            {
                Transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", e.ToString());
            }
            finally
            {
                Transaction.Dispose();
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Clears the command and binds every property under fixed names: the first eleven carry a
        /// PE prefix and the rest use plain column names. Values are bound as they stand, with no
        /// null mapping. fecha uses the current culture's short date pattern ("d"), and DMA is
        /// always an empty string.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", this.consecutivo);
            Vcomand.Parameters.Add("PEUSUAHOSID", this.usuahosid);
            Vcomand.Parameters.Add("PEFECHA", fecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", hora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", this.edad);
            Vcomand.Parameters.Add("PEDMA", "");
            Vcomand.Parameters.Add("PEPROFID", this.profid);
            Vcomand.Parameters.Add("PECONTAID", this.contaid);
            Vcomand.Parameters.Add("PEUSUARIO", this.usuario);
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", this.tipohistoclinicaid);
            Vcomand.Parameters.Add("RESPONSABLE", this.responsable);
            Vcomand.Parameters.Add("TELRESPONSABLE", this.telresponsable);
            Vcomand.Parameters.Add("PARENTESCO", this.parentesco);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", this.motivoconsulta);
            Vcomand.Parameters.Add("diagid", this.diagid);
            Vcomand.Parameters.Add("diagid1", this.diagid1);
            Vcomand.Parameters.Add("diagid2", this.diagid2);
            Vcomand.Parameters.Add("diagid3", this.diagid3);
            Vcomand.Parameters.Add("TALLA", this.talla);
            Vcomand.Parameters.Add("PESO", this.peso);
            Vcomand.Parameters.Add("TEMPERATURA", this.temperatura);
            Vcomand.Parameters.Add("FRECCARDIACA", this.freccardiaca);
            Vcomand.Parameters.Add("FRECRESP", this.frecresp);
            Vcomand.Parameters.Add("imc", this.imc);
        }
        public DataTable ReadAIEPI(string vHistoriaid)
        {
            string sql;
            DataTable myrsDatos;
            // The inner join on ENTIDAD drops a consultation whose patient has no matching entity,
            // while the left join keeps it when OCUPACION is missing. The iif chains turn the
            // tipousua, tipoafilia and estadocivil codes into labels, and any code not listed
            // becomes ''. Dates come back as zero-padded day/month/year text.
            sql =
            "SELECT H.CONSECUTIVO,H.USUAHOSID,H.HORA,H.EDAD,H.DMA,H.PROFID,H.CONTAID,H.USUARIO," +
            "H.TIPOHISTOCLINICAID,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.MOTIVOCONSULTA," +
            "h.EXAMENFISICO,H.PC,h.tensionart,h.hemoclasificacion,h.coombs,h.fecultimamestruacion fecultmestrua, " +
            "h.fecprobableparto FecprobParto,h.edadgestacional EdadGestacional, " +
            "LPAD(EXTRACT(DAY FROM h.FECHA),2,'0')||'/'||" +
            " LPAD(EXTRACT(MONTH FROM h.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM h.FECHA)||' '||H.HORA FECHA,H.IMPRESO, H.diagid,H.diagid1,H.diagid2,H.diagid3,H.TALLA,H.PESO,H.TEMPERATURA,H.FRECCARDIACA,H.FRECRESP,H.imc," +
            "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  " +
            ",LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'||" +
            " LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
            " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
            "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
            "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
            "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
            ",E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD " +
            " FROM USUAHOSP U" +
            " INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID)" +
            " LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID)" +
            " INNER JOIN HISTOCLINICA H ON(H.USUAHOSID=U.USUAHOSID)" +
            " WHERE HISTORIAID=@HISTORIAID";
            // retorna un datatable
            myrsDatos = new DataTable();
            // The connection is never opened explicitly; Fill opens the closed connection and
            // closes it again after loading the table.
            using (FbConnection connection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
            using (FbDataAdapter adapter = new FbDataAdapter(sql, connection))
            {
                // A blank or "null" id binds as NULL, which matches no row and yields an empty
                // table.
                adapter.SelectCommand.Parameters.Add("@HISTORIAID", ValorSql(vHistoriaid));
                adapter.Fill(myrsDatos);
            }
            // si existen registros
            if (myrsDatos.Rows.Count > 0)
            {
                // recorriendo los registros para llenar las propiedades
                for (int i = 0; i < myrsDatos.Rows.Count; i++)
                {
                    // Every returned row overwrites these three properties, so the values of the
                    // last row are the ones that remain.
                    this.plantilla = myrsDatos.Rows[i]["EXAMENFISICO"].ToString();
                    this.vfechaaux = myrsDatos.Rows[i]["FECHA"].ToString();
                    this.impreso = myrsDatos.Rows[i]["IMPRESO"].ToString();
                }
            }
            return myrsDatos;
        }
        /// <summary>
        /// The diagnosis values written come from the diagid to diagid3 properties. Rows are
        /// matched by service, patient and FACTSERID together. The statement runs without a
        /// transaction or a try block.
        /// </summary>
        public void ActualizarRip(string vdiagid, string vdiagid1, string vdiagid2, string vdiagid3, string vtiporip, string vservicioid, string vFactserid)
        {
            FbCommand Command = new FbCommand();
            //Abrir conexion
            FbConnection connection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            // abrir la conexion
            connection.Open();
            try
            {
            Command.Connection = connection;
            // Any vtiporip other than "1" or "2" runs no statement, and the connection is simply
            // closed.
            switch (vtiporip)
            {
                // Writes to RIPPROC, which takes three codes: diagid as DIAGP, diagid1 as DIAGREL
                // and diagid2 as DIAGCOMP.
                case "2":
                    Command.CommandText = "UPDATE RIPPROC SET DIAGP=@DIAGP" +
                                                         ", DIAGREL=@DIAGREL" +
                                                         ", DIAGCOMP=@DIAGCOMP" +
                                          " WHERE SERVICIOID=@SERVICIOID AND USUAHOSID=@USUAHOSID AND FACTSERID=@FACTSERID";
                    Command.Parameters.Add("@DIAGP", ValorSql(this.diagid));
                    Command.Parameters.Add("@DIAGREL", ValorSql(this.diagid1));
                    Command.Parameters.Add("@DIAGCOMP", ValorSql(this.diagid2));
                    Command.Parameters.Add("@SERVICIOID", ValorSql(vservicioid));
                    Command.Parameters.Add("@USUAHOSID", ValorSql(this.usuahosid));
                    Command.Parameters.Add("@FACTSERID", ValorSql(vFactserid));
                    Command.ExecuteNonQuery();
                    break;
                // Writes to RIPCONSUL, which takes the principal code and all three related codes.
                case "1":
                    Command.CommandText = "UPDATE RIPCONSUL SET DIAGP=@DIAGP" +
                                                         ", DIAGR1=@DIAGR1" +
                                                         ", DIAGR2=@DIAGR2" +
                                                         ", DIAGR3=@DIAGR3" +
                                          " WHERE SERVICIOID=@SERVICIOID AND USUAHOSID=@USUAHOSID AND FACTSERID=@FACTSERID";
                    Command.Parameters.Add("@DIAGP", ValorSql(this.diagid));
                    Command.Parameters.Add("@DIAGR1", ValorSql(this.diagid1));
                    Command.Parameters.Add("@DIAGR2", ValorSql(this.diagid2));
                    Command.Parameters.Add("@DIAGR3", ValorSql(this.diagid3));
                    Command.Parameters.Add("@SERVICIOID", ValorSql(vservicioid));
                    Command.Parameters.Add("@USUAHOSID", ValorSql(this.usuahosid));
                    Command.Parameters.Add("@FACTSERID", ValorSql(vFactserid));
                    Command.ExecuteNonQuery();
                    break;
            }
            }
            finally
            {
                // Runs whether or not the statement throws, releasing the command and the connection.
                Command.Dispose();
                connection.Close();
                connection.Dispose();
            }
        }
    } 
}
