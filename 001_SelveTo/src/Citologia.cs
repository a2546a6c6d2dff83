/*
 * Reads and writes cytology exam rows in the Firebird table EXAMENCITO, and copies part of a
 * result into the USUARES4505 table. Callers fill the public properties, either through the long
 * constructor or through setters, and then call InsertaCitologia or ActualizarCitologia, which
 * send those properties as command parameters. ActualizarResultadosCitologia, CambiarEstCitologia
 * and GeneraraRes4505 take their data from arguments or from the database instead. Each write
 * method opens its own connection and transaction and reports failures, and for most of them
 * success too, in the session key ErrorTNSBD. The two Read methods return DataTables from queries
 * run through ZALTEMEX_QTConsulta.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Net.Mail;
using System.Web.UI.HtmlControls;
using FirebirdSql.Data.FirebirdClient;
using System.Windows;

namespace SelveTo
{
    /// <summary>
    /// Holds one exam as plain auto-properties with no validation. Empty strings, nulls and default
    /// dates all reach ValorTexto, ValorDato and ValorFecha, and those helpers decide what is
    /// stored as NULL.
    /// </summary>
    public class Citologia
    {
        /// <summary>
        /// Set by InsertaCitologia from the largest EXAMENCITOID found for the patient after the
        /// insert, and null when none is found. ActualizarCitologia and
        /// ActualizarResultadosCitologia take a parameter of the same name that hides this
        /// property, so they never read it.
        /// </summary>
        public string examenid { get; set; }
        public string medicoord { get; set; }
        public string entidadord { get; set; }
        /// <summary>
        /// InsertaCitologia replaces whatever the caller puts here with the number it builds from
        /// the stored counter. The update methods use this value only in their log text.
        /// </summary>
        public string consecutivo { get; set; }
        public string usuahosid { get; set; }
        /// <summary>
        /// Only the date part is written. The time comes from hora, which is stored as HH:mm text,
        /// so seconds are lost.
        /// </summary>
        public DateTime fecha { get; set; }
        public DateTime hora { get; set; }
        public string edad { get; set; }
        public string profid { get; set; }
        public string contaid { get; set; }
        public string nombre { get; set; }
        public string genero { get; set; }
        /// <summary>
        /// Like every DateTime property here, the default DateTime.MinValue of a value that was
        /// never set is written as NULL by ValorFecha.
        /// </summary>
        public DateTime fechanac { get; set; }
        public string tipoident { get; set; }
        public string numidentidad { get; set; }
        public string entidad { get; set; }
        public string sedeatencion { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        /// <summary>
        /// Count and age fields are strings. ValorDato sends an empty value, or the text NULL, as a
        /// database NULL, and sends anything else as the string itself, so the database does the
        /// conversion.
        /// </summary>
        public string cantgestacion { get; set; }
        public string cantpartos { get; set; }
        public string cantcesareas { get; set; }
        public string cantabortos { get; set; }
        public string edadprimrelasex { get; set; }
        public string metodoplanif { get; set; }
        public string mesesplanif { get; set; }
        public string anosplanif { get; set; }
        public string embarazada { get; set; }
        public DateTime fecultimamestruacion { get; set; }
        public string citologiasprevias { get; set; }
        public DateTime fecultcitologia { get; set; }
        public string resultcitologia { get; set; }
        public string antanormalidad { get; set; }
        /// <summary>
        /// Flag-like fields go through ValorTexto, so an unset value is stored as an empty string
        /// rather than NULL. ReadCitologia reads this column back as 1 only when it equals 'S'.
        /// </summary>
        public string cautcuellouterino { get; set; }
        public DateTime feccautcuellouter { get; set; }
        public string conicuellouterino { get; set; }
        public DateTime fecconicuellouter { get; set; }
        public string histerectomia { get; set; }
        public DateTime fechisterectomia { get; set; }
        public string radioteruterina { get; set; }
        public DateTime fecradiouterina { get; set; }
        public string aspectocuello { get; set; }
        /// <summary>
        /// nomtomocito is written to NOMBRESTOMOCIT and apetomcito to APELLIDOSTOMOCIT;
        /// cargotomcito goes to NOMCARGO.
        /// </summary>
        public string nomtomocito { get; set; }
        public string apetomcito { get; set; }
        public string cargotomcito { get; set; }
        public DateTime fectomcito { get; set; }
        public string observacion { get; set; }

        /// <summary>
        /// Constructor sin parametros
        /// </summary>
        public Citologia()
        {

        }

        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        public Citologia(string pmedicoord, string pentidadord, string pconsecutivo, string pusuahosid, DateTime pfecha, DateTime phora, string pedad, string pprofid, string pcontaid, string pnombre, string pgenero, DateTime pfechanac, string ptipoident, string pnumidentidad, string pentidad, string psedeatencion, string pdireccion, string ptelefono, DateTime pfecultimamestruacion, string pcantgestacion, string pcantpartos, string pcantcesareas, string pcantabortos, string pedadprimrelasex, string pmetodoplanif, string pmesesplanif, string panosplanif, string pembarazada, string pcitologiasprevias, DateTime pfecultcitologia, string presultcitologia, string pantanormalidad, string pcautcuellouterino, DateTime pfeccautcuellouter, string pconicuellouterino, DateTime pfecconicuellouter, string phisterectomia, DateTime pfechisterectomia, string pradioteruterina, DateTime pfecradiouterina, string paspectocuello, string pnomtomocito, string papetomcito, string pcargotomcito, DateTime pfectomcito)
        {
            // Copies each argument into its property. examenid and observacion have no matching
            // argument and keep their defaults, and InsertaCitologia later overwrites consecutivo.
            medicoord = pmedicoord;
            entidadord = pentidadord;
            consecutivo = pconsecutivo;
            usuahosid = pusuahosid;
            fecha = pfecha;
            hora = phora;
            edad = pedad;
            contaid = pcontaid;
            profid = pprofid;
            nombre = pnombre;
            genero = pgenero;
            fechanac = pfechanac;
            tipoident = ptipoident;
            numidentidad = pnumidentidad;
            entidad = pentidad;
            sedeatencion = psedeatencion;
            direccion = pdireccion;
            telefono = ptelefono;
            fecultimamestruacion = pfecultimamestruacion;
            cantgestacion = pcantgestacion;
            cantpartos = pcantpartos;
            cantcesareas = pcantcesareas;
            cantabortos = pcantabortos;
            edadprimrelasex = pedadprimrelasex;
            metodoplanif = pmetodoplanif;
            mesesplanif = pmesesplanif;
            anosplanif = panosplanif;
            embarazada = pembarazada;
            citologiasprevias = pcitologiasprevias;
            fecultcitologia = pfecultcitologia;
            resultcitologia = presultcitologia;
            antanormalidad = pantanormalidad;
            cautcuellouterino = pcautcuellouterino;
            feccautcuellouter = pfeccautcuellouter;
            conicuellouterino = pconicuellouterino;
            fecconicuellouter = pfecconicuellouter;
            histerectomia = phisterectomia;
            fechisterectomia = pfechisterectomia;
            radioteruterina = pradioteruterina;
            fecradiouterina = pfecradiouterina;
            aspectocuello = paspectocuello;
            nomtomocito = pnomtomocito;
            apetomcito = papetomcito;
            cargotomcito = pcargotomcito;
            fectomcito = pfectomcito;
        }                

        /// <summary>
        /// Metodo para insertar un Examen de Citologia
        /// </summary>
        public void InsertaCitologia()
        {
            string query = "", insertar = "";
            string anoemp;

            // The connection is opened before the try block, so a failure to open it throws out of
            // the method instead of being written to the session.
            FbConnection conn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();

            // The insert and the MAX read-back at the end run in this one snapshot transaction, so
            // the read-back sees the row that has not yet been committed.
            FbTransaction transaction = conn.BeginTransaction(IsolationLevel.Snapshot);

            try
            {

                // Builds a two-character year suffix from the session. Substring(2, 2) keeps the
                // third and fourth characters, so 1234 gives 34. A missing key, or a value shorter
                // than four characters, throws and ends in the catch block.
                anoemp = HttpContext.Current.Session["AnoEmpresa"].ToString();
                anoemp = anoemp.Substring(2, 2);
                // Reads the last stored consecutive for that year from the variable GCONSECEXCIT
                // plus the suffix. It cuts the last three characters (the dash and suffix), passes
                // the rest to ZALTEMEX_Consec, and appends the dash and suffix again. Example with
                // suffix 34: stored 00041-34 becomes 00041, and the result is what ZALTEMEX_Consec
                // returns for 00041 followed by -34. A stored value shorter than three characters
                // makes Substring throw.
                string lastnumfact = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GCONSECEXCIT" + anoemp);
                lastnumfact = lastnumfact.Substring(0, lastnumfact.Length - 3);
                lastnumfact = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Consec(lastnumfact) + "-" + anoemp;
                consecutivo = lastnumfact;

                // Rejects the number when any row already carries it; any non-empty answer counts
                // as a match. The return still runs the finally block, which disposes the
                // transaction without a commit, and the counter is not saved.
                query = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXAMENCITOID FROM EXAMENCITO WHERE CONSECUTIVO='" + consecutivo + "'");
                if (query != "")
                {
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "El Registro ya Existe", "");
                    return;
                }

                // The column list and the VALUES list are matched by position, so a column added
                // to one must be added to the other at the same place. ESTADO is written as the
                // literal 1, the state every new exam starts in, and CambiarEstCitologia later
                // adds one to it.
                insertar = "INSERT INTO EXAMENCITO (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,CONTRATOID,PROFID,NOMBRE,GENERO,FECHANAC," +
                "TIPOIDENT,DOCUMENTO,ENTIDAD,SEDEATENCION,DIRECCION,TELEFONO,FECULTIMAMESTRUACION,CANTGESTACION,CANTPARTOS,CANTCESAREAS,CANTABORTOS," +
                "EDADPRIMRELASEX,METODOPLANIF,MESESPLANIF,ANOSPLANIF,EMBARAZADA,CITOLOGIASPREVIAS,FECULTCITOLOGIA,RESULTCITOLOGIA,ANTANORMAL," +
                "CAUTCUELLOUTERINO,FECCAUTCUELLOUTER,CONICUELLOUTERINO,FECCONICUELLOUTER,HISTERECTOMIA,FECHISTERECTOMIA,RADIOTERUTERINA,FECRADIOUTERINA," +
                "ASPECCUELLOUTE,APELLIDOSTOMOCIT,NOMBRESTOMOCIT,NOMCARGO,FECTOMACITOLOGIA, ESTADO, MEDICOORD, ENTIDADORD)VALUES(@CONSECUTIVO,@USUAHOSID,@FECHA,@HORA,@EDAD,@CONTRATOID,@PROFID,@NOMBRE,@GENERO,@FECHANAC," +
                "@TIPOIDENT,@DOCUMENTO,@ENTIDAD,@SEDEATENCION,@DIRECCION,@TELEFONO,@FECULTIMAMESTRUACION,@CANTGESTACION,@CANTPARTOS,@CANTCESAREAS,@CANTABORTOS," +
                "@EDADPRIMRELASEX,@METODOPLANIF,@MESESPLANIF,@ANOSPLANIF,@EMBARAZADA,@CITOLOGIASPREVIAS,@FECULTCITOLOGIA,@RESULTCITOLOGIA,@ANTANORMAL," +
                "@CAUTCUELLOUTERINO,@FECCAUTCUELLOUTER,@CONICUELLOUTERINO,@FECCONICUELLOUTER,@HISTERECTOMIA,@FECHISTERECTOMIA,@RADIOTERUTERINA,@FECRADIOUTERINA," +
                "@ASPECCUELLOUTE,@APELLIDOSTOMOCIT,@NOMBRESTOMOCIT,@NOMCARGO,@FECTOMACITOLOGIA,1,@MEDICOORD,@ENTIDADORD)";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;

                    cmd.CommandText = insertar;
                    // Every value passes through one of three helpers. ValorTexto handles text and
                    // turns null into an empty string. ValorDato handles ids and counts and turns
                    // null, empty or NULL into a database NULL. ValorFecha handles dates and turns
                    // DateTime.MinValue into a database NULL.
                    cmd.Parameters.AddWithValue("@CONSECUTIVO", ValorTexto(consecutivo));
                    cmd.Parameters.AddWithValue("@USUAHOSID", ValorDato(usuahosid));
                    cmd.Parameters.AddWithValue("@FECHA", fecha.Date);
                    // HORA receives text, not a time value, so 14:05:59 is stored as 14:05.
                    cmd.Parameters.AddWithValue("@HORA", hora.ToString("HH:mm"));
                    cmd.Parameters.AddWithValue("@EDAD", ValorDato(edad));
                    // The column is CONTRATOID while the property is contaid. GeneraraRes4505
                    // joins this column to CONTRATO.CONTAID.
                    cmd.Parameters.AddWithValue("@CONTRATOID", ValorDato(contaid));
                    cmd.Parameters.AddWithValue("@PROFID", ValorDato(profid));
                    cmd.Parameters.AddWithValue("@NOMBRE", ValorTexto(nombre));
                    cmd.Parameters.AddWithValue("@GENERO", ValorTexto(genero));
                    cmd.Parameters.AddWithValue("@FECHANAC", ValorFecha(fechanac));
                    cmd.Parameters.AddWithValue("@TIPOIDENT", ValorTexto(tipoident));
                    // DOCUMENTO receives numidentidad, and CambiarEstCitologia reads it back for
                    // its log line.
                    cmd.Parameters.AddWithValue("@DOCUMENTO", ValorTexto(numidentidad));
                    cmd.Parameters.AddWithValue("@ENTIDAD", ValorTexto(entidad));
                    cmd.Parameters.AddWithValue("@SEDEATENCION", ValorTexto(sedeatencion));
                    cmd.Parameters.AddWithValue("@DIRECCION", ValorTexto(direccion));
                    cmd.Parameters.AddWithValue("@TELEFONO", ValorTexto(telefono));
                    cmd.Parameters.AddWithValue("@FECULTIMAMESTRUACION", ValorFecha(fecultimamestruacion));
                    cmd.Parameters.AddWithValue("@CANTGESTACION", ValorDato(cantgestacion));
                    cmd.Parameters.AddWithValue("@CANTPARTOS", ValorDato(cantpartos));
                    cmd.Parameters.AddWithValue("@CANTCESAREAS", ValorDato(cantcesareas));
                    cmd.Parameters.AddWithValue("@CANTABORTOS", ValorDato(cantabortos));
                    cmd.Parameters.AddWithValue("@EDADPRIMRELASEX", ValorDato(edadprimrelasex));
                    cmd.Parameters.AddWithValue("@METODOPLANIF", ValorTexto(metodoplanif));
                    cmd.Parameters.AddWithValue("@MESESPLANIF", ValorDato(mesesplanif));
                    cmd.Parameters.AddWithValue("@ANOSPLANIF", ValorDato(anosplanif));
                    cmd.Parameters.AddWithValue("@EMBARAZADA", ValorTexto(embarazada));
                    cmd.Parameters.AddWithValue("@CITOLOGIASPREVIAS", ValorTexto(citologiasprevias));
                    cmd.Parameters.AddWithValue("@FECULTCITOLOGIA", ValorFecha(fecultcitologia));
                    cmd.Parameters.AddWithValue("@RESULTCITOLOGIA", ValorTexto(resultcitologia));
                    cmd.Parameters.AddWithValue("@ANTANORMAL", ValorTexto(antanormalidad));
                    cmd.Parameters.AddWithValue("@CAUTCUELLOUTERINO", ValorTexto(cautcuellouterino));
                    cmd.Parameters.AddWithValue("@FECCAUTCUELLOUTER", ValorFecha(feccautcuellouter));
                    cmd.Parameters.AddWithValue("@CONICUELLOUTERINO", ValorTexto(conicuellouterino));
                    cmd.Parameters.AddWithValue("@FECCONICUELLOUTER", ValorFecha(fecconicuellouter));
                    cmd.Parameters.AddWithValue("@HISTERECTOMIA", ValorTexto(histerectomia));
                    cmd.Parameters.AddWithValue("@FECHISTERECTOMIA", ValorFecha(fechisterectomia));
                    cmd.Parameters.AddWithValue("@RADIOTERUTERINA", ValorTexto(radioteruterina));
                    cmd.Parameters.AddWithValue("@FECRADIOUTERINA", ValorFecha(fecradiouterina));
                    cmd.Parameters.AddWithValue("@ASPECCUELLOUTE", ValorTexto(aspectocuello));
                    cmd.Parameters.AddWithValue("@APELLIDOSTOMOCIT", ValorTexto(apetomcito));
                    cmd.Parameters.AddWithValue("@NOMBRESTOMOCIT", ValorTexto(nomtomocito));
                    cmd.Parameters.AddWithValue("@NOMCARGO", ValorTexto(cargotomcito));
                    cmd.Parameters.AddWithValue("@FECTOMACITOLOGIA", ValorFecha(fectomcito));
                    cmd.Parameters.AddWithValue("@MEDICOORD", ValorTexto(medicoord));
                    cmd.Parameters.AddWithValue("@ENTIDADORD", ValorTexto(entidadord));
                    cmd.ExecuteNonQuery();

                    // Gets the new row's id by taking the largest EXAMENCITOID for this patient
                    // inside the same transaction, and treats that id as the row just inserted.
                    query = "SELECT MAX(EXAMENCITOID) EXAMENCITOID FROM EXAMENCITO WHERE USUAHOSID=@USUAHOSID";
                    cmd.CommandText = query;
                    // Clears the insert's parameters first; otherwise they would be sent along
                    // with this SELECT, which names only @USUAHOSID.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@USUAHOSID", ValorDato(usuahosid));
                    using (FbDataReader resultado = cmd.ExecuteReader())
                    {
                        // An aggregate query returns one row even when nothing matches, and that
                        // row holds NULL. DBNull.ToString() gives an empty string, which the check
                        // that follows treats the same as null.
                        if (resultado.HasRows == true)
                        {
                            if (resultado.Read())
                            {
                                examenid = resultado["EXAMENCITOID"].ToString();
                            }
                        }
                        else
                        {
                            examenid = null;
                        }
                    }

                }

                // Commits only when an id came back. Otherwise the insert is undone, an error
                // message is stored, and the counter is not saved.
                if (examenid != null && examenid != "")
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", "");
                    return;
                }

                // Recomputes the same year suffix as at the start, to use as the counter key.
                anoemp = HttpContext.Current.Session["AnoEmpresa"].ToString();
                anoemp = anoemp.Substring(2, 2);

                // Logging and saving the counter happen after the commit, outside the transaction.
                // The next insert builds its number from the consecutivo saved here under
                // GCONSECEXCIT plus the suffix.
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA EXAMEN DE CITOLOGIA N°. " + consecutivo + "  PACIENTE: " + nombre + " IDENTIFICACION: " + numidentidad);
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCIT" + anoemp, consecutivo);
                // Success and failure share the session key ErrorTNSBD, and callers read the text
                // to learn the outcome. The format string holds only {0}, so the extra argument
                // never appears.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Insertado con Exito.", "");

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                // ex.ToString() is passed as a second argument, but the format has only {0}, so
                // the stored text is just the fixed message.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                // Runs on every path, including the early return after the duplicate check. It
                // disposes the transaction first, then closes and disposes the connection.
                transaction.Dispose();
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }

        /// <summary>
        /// Metodo para Actualizar un Examen de Citologia
        /// </summary>
        public void ActualizarCitologia(string examenid)
        {
            // The examenid argument, not the property, selects the row. Only the clinical and
            // sampling fields plus MEDICOORD and ENTIDADORD are rewritten. Patient data,
            // CONSECUTIVO, FECHA, HORA and ESTADO keep their stored values.
            string consulta = "";

            // Opened outside the try block, as in InsertaCitologia, so connection errors throw to
            // the caller.
            FbConnection conn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();

            FbTransaction transaction = conn.BeginTransaction();

            try
            {
                consulta = "UPDATE EXAMENCITO SET FECULTIMAMESTRUACION=@FECULTIMAMESTRUACION,CANTGESTACION=@CANTGESTACION,CANTPARTOS=@CANTPARTOS," +
                "CANTCESAREAS=@CANTCESAREAS,CANTABORTOS=@CANTABORTOS,EDADPRIMRELASEX=@EDADPRIMRELASEX,METODOPLANIF=@METODOPLANIF," +
                "MESESPLANIF=@MESESPLANIF,ANOSPLANIF=@ANOSPLANIF,EMBARAZADA=@EMBARAZADA,CITOLOGIASPREVIAS=@CITOLOGIASPREVIAS,FECULTCITOLOGIA=@FECULTCITOLOGIA," +
                "RESULTCITOLOGIA=@RESULTCITOLOGIA,ANTANORMAL=@ANTANORMAL,CAUTCUELLOUTERINO=@CAUTCUELLOUTERINO,FECCAUTCUELLOUTER=@FECCAUTCUELLOUTER," +
                "CONICUELLOUTERINO=@CONICUELLOUTERINO,FECCONICUELLOUTER=@FECCONICUELLOUTER,HISTERECTOMIA=@HISTERECTOMIA,FECHISTERECTOMIA=@FECHISTERECTOMIA," +
                "RADIOTERUTERINA=@RADIOTERUTERINA,FECRADIOUTERINA=@FECRADIOUTERINA,ASPECCUELLOUTE=@ASPECCUELLOUTE,APELLIDOSTOMOCIT=@APELLIDOSTOMOCIT,NOMBRESTOMOCIT=@NOMBRESTOMOCIT,NOMCARGO=@NOMCARGO,FECTOMACITOLOGIA=@FECTOMACITOLOGIA, MEDICOORD=@MEDICOORD, ENTIDADORD=@ENTIDADORD WHERE EXAMENCITOID=@EXAMENCITOID";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;

                    cmd.CommandText = consulta;
                    cmd.Parameters.AddWithValue("@FECULTIMAMESTRUACION", ValorFecha(fecultimamestruacion));
                    cmd.Parameters.AddWithValue("@CANTGESTACION", ValorDato(cantgestacion));
                    cmd.Parameters.AddWithValue("@CANTPARTOS", ValorDato(cantpartos));
                    cmd.Parameters.AddWithValue("@CANTCESAREAS", ValorDato(cantcesareas));
                    cmd.Parameters.AddWithValue("@CANTABORTOS", ValorDato(cantabortos));
                    cmd.Parameters.AddWithValue("@EDADPRIMRELASEX", ValorDato(edadprimrelasex));
                    cmd.Parameters.AddWithValue("@METODOPLANIF", ValorTexto(metodoplanif));
                    cmd.Parameters.AddWithValue("@MESESPLANIF", ValorDato(mesesplanif));
                    cmd.Parameters.AddWithValue("@ANOSPLANIF", ValorDato(anosplanif));
                    cmd.Parameters.AddWithValue("@EMBARAZADA", ValorTexto(embarazada));
                    cmd.Parameters.AddWithValue("@CITOLOGIASPREVIAS", ValorTexto(citologiasprevias));
                    cmd.Parameters.AddWithValue("@FECULTCITOLOGIA", ValorFecha(fecultcitologia));
                    cmd.Parameters.AddWithValue("@RESULTCITOLOGIA", ValorTexto(resultcitologia));
                    cmd.Parameters.AddWithValue("@ANTANORMAL", ValorTexto(antanormalidad));
                    cmd.Parameters.AddWithValue("@CAUTCUELLOUTERINO", ValorTexto(cautcuellouterino));
                    cmd.Parameters.AddWithValue("@FECCAUTCUELLOUTER", ValorFecha(feccautcuellouter));
                    cmd.Parameters.AddWithValue("@CONICUELLOUTERINO", ValorTexto(conicuellouterino));
                    cmd.Parameters.AddWithValue("@FECCONICUELLOUTER", ValorFecha(fecconicuellouter));
                    cmd.Parameters.AddWithValue("@HISTERECTOMIA", ValorTexto(histerectomia));
                    cmd.Parameters.AddWithValue("@FECHISTERECTOMIA", ValorFecha(fechisterectomia));
                    cmd.Parameters.AddWithValue("@RADIOTERUTERINA", ValorTexto(radioteruterina));
                    cmd.Parameters.AddWithValue("@FECRADIOUTERINA", ValorFecha(fecradiouterina));
                    cmd.Parameters.AddWithValue("@ASPECCUELLOUTE", ValorTexto(aspectocuello));
                    cmd.Parameters.AddWithValue("@APELLIDOSTOMOCIT", ValorTexto(apetomcito));
                    cmd.Parameters.AddWithValue("@NOMBRESTOMOCIT", ValorTexto(nomtomocito));
                    cmd.Parameters.AddWithValue("@NOMCARGO", ValorTexto(cargotomcito));
                    cmd.Parameters.AddWithValue("@FECTOMACITOLOGIA", ValorFecha(fectomcito));
                    cmd.Parameters.AddWithValue("@MEDICOORD", ValorTexto(medicoord));
                    cmd.Parameters.AddWithValue("@ENTIDADORD", ValorTexto(entidadord));
                    // ValorDato turns an empty or null id into a database NULL. WHERE EXAMENCITOID
                    // = NULL matches no row, so nothing changes, yet the commit runs and the
                    // success message is still stored.
                    cmd.Parameters.AddWithValue("@EXAMENCITOID", ValorDato(examenid));
                    cmd.ExecuteNonQuery();
                }

                transaction.Commit();

                // The log text reads consecutivo, nombre and numidentidad from this instance, so
                // those parts come out empty when unset. The action code is INS, the same as for
                // inserts.
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE ACTUALIZA EXAMEN DE CITOLOGIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION: " + numidentidad);
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.", "");

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }

        /// <summary>
        /// Writes the reading of the sample into the row chosen by examenid, taking every value
        /// from the arguments rather than the properties. citologo goes to PROFADICID and patologo
        /// to PROFADIC2ID. Otroscatgen, Otrosmicro and Otrosinfla use ValorDato, so empty becomes
        /// NULL, while the other text arguments use ValorTexto and store empty strings. On success
        /// no message is written to ErrorTNSBD, unlike ActualizarCitologia and CambiarEstCitologia.
        /// </summary>
        public void ActualizarResultadosCitologia(string examenid, string cmbcalidadmuestra, string cmbcategorizaciongen, string Otroscatgen, string Tricho, string Hongos, string CambioFlora, string Consis, string Efec, string lactobacilus, string noflora, string Otros, string Otrosmicro, string CambioInf, string Otrosinfla, string CambioRad, string CambioCelu, string CelGlan, string Atro, string CeluEnd, string cmbanorescamosas, string cmbanorglandulares, string observaciones, string citologo, string patologo, DateTime fecsalida)
        {

            string consulta = "";
            // Reads UserId from the session before the connection opens, so a missing key throws
            // out of the method at this point.
            string userid = HttpContext.Current.Session["UserId"].ToString();
            DateTime today = DateTime.Now;

            FbConnection conn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();

            FbTransaction transaction = conn.BeginTransaction();

            try
            {
                consulta = "UPDATE EXAMENCITO SET CALIDADMUESTRA=@CALIDADMUESTRA,CATEGORIZACIONGEN=@CATEGORIZACIONGEN,OTROSCATEGOGEN=@OTROSCATEGOGEN,TRICHOMONA=@TRICHOMONA,HONGOS=@HONGOS," +
                "CAMBIOFLORA=@CAMBIOFLORA,CONSISTENTE=@CONSISTENTE,EFECTOSCITOPATICOS=@EFECTOSCITOPATICOS,LACTOBACILUSSP=@LACTOBACILUSSP,NOFLORAPATOGENA=@NOFLORAPATOGENA," +
                " OTROS=@OTROS,OTROSMICRO=@OTROSMICRO,CAMBIOSINFLAMACION=@CAMBIOSINFLAMACION,OTROSCAMBINFLAMA=@OTROSCAMBINFLAMA,CAMBIOSRADIACION=@CAMBIOSRADIACION," +
                "CAMBIOSCELULARES=@CAMBIOSCELULARES,CELULASGLANDULARES=@CELULASGLANDULARES,ATROFIA=@ATROFIA,CELULASENDOMETRIALES=@CELULASENDOMETRIALES, ANORESCAMOSAS=@ANORESCAMOSAS,ANORGLANDULARES=@ANORGLANDULARES," +
                "OBSERVACIONES=@OBSERVACIONES, PROFADICID=@PROFADICID,PROFADIC2ID=@PROFADIC2ID,FECSALIDA=@FECSALIDA WHERE EXAMENCITOID=@EXAMENCITOID";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;

                    cmd.CommandText = consulta;
                    cmd.Parameters.AddWithValue("@CALIDADMUESTRA", ValorTexto(cmbcalidadmuestra));
                    cmd.Parameters.AddWithValue("@CATEGORIZACIONGEN", ValorTexto(cmbcategorizaciongen));
                    cmd.Parameters.AddWithValue("@OTROSCATEGOGEN", ValorDato(Otroscatgen));
                    cmd.Parameters.AddWithValue("@TRICHOMONA", ValorTexto(Tricho));
                    cmd.Parameters.AddWithValue("@HONGOS", ValorTexto(Hongos));
                    cmd.Parameters.AddWithValue("@CAMBIOFLORA", ValorTexto(CambioFlora));
                    cmd.Parameters.AddWithValue("@CONSISTENTE", ValorTexto(Consis));
                    cmd.Parameters.AddWithValue("@EFECTOSCITOPATICOS", ValorTexto(Efec));
                    cmd.Parameters.AddWithValue("@LACTOBACILUSSP", ValorTexto(lactobacilus));
                    cmd.Parameters.AddWithValue("@NOFLORAPATOGENA", ValorTexto(noflora));
                    cmd.Parameters.AddWithValue("@OTROS", ValorTexto(Otros));
                    cmd.Parameters.AddWithValue("@OTROSMICRO", ValorDato(Otrosmicro));
                    cmd.Parameters.AddWithValue("@CAMBIOSINFLAMACION", ValorTexto(CambioInf));
                    cmd.Parameters.AddWithValue("@OTROSCAMBINFLAMA", ValorDato(Otrosinfla));
                    cmd.Parameters.AddWithValue("@CAMBIOSRADIACION", ValorTexto(CambioRad));
                    cmd.Parameters.AddWithValue("@CAMBIOSCELULARES", ValorTexto(CambioCelu));
                    cmd.Parameters.AddWithValue("@CELULASGLANDULARES", ValorTexto(CelGlan));
                    cmd.Parameters.AddWithValue("@ATROFIA", ValorTexto(Atro));
                    cmd.Parameters.AddWithValue("@CELULASENDOMETRIALES", ValorTexto(CeluEnd));
                    cmd.Parameters.AddWithValue("@ANORESCAMOSAS", ValorTexto(cmbanorescamosas));
                    cmd.Parameters.AddWithValue("@ANORGLANDULARES", ValorTexto(cmbanorglandulares));
                    cmd.Parameters.AddWithValue("@OBSERVACIONES", ValorTexto(observaciones));
                    cmd.Parameters.AddWithValue("@PROFADICID", ValorDato(citologo));
                    cmd.Parameters.AddWithValue("@PROFADIC2ID", ValorDato(patologo));
                    // A fecsalida equal to DateTime.MinValue is stored as NULL.
                    cmd.Parameters.AddWithValue("@FECSALIDA", ValorFecha(fecsalida));
                    // An empty examenid becomes NULL and matches no row, yet the commit and the
                    // log line still run.
                    cmd.Parameters.AddWithValue("@EXAMENCITOID", ValorDato(examenid));
                    cmd.ExecuteNonQuery();
                }


                transaction.Commit();

                // The log line takes consecutivo, nombre and numidentidad from the properties, not
                // from the row just updated.
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE ACTUALIZA RESULTADO EXAMEN DE CITOLOGIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION: " + numidentidad);

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }
        /// <summary>
        /// Metodo para Leer un Examen de Citologia
        /// </summary>
        /// <param name="examenid">Id del Examen de Citologia</param>
        /// <returns>Retorna un DataTable con los registros</returns>
        public DataTable ReadCitologia(string examenid)
        {
            // Builds one SELECT with the id embedded after Texto doubles its quotes. FECHA comes
            // back as dd/mm/yyyy text followed by HORA: day 5, month 3 and HORA 14:05 give 05/03/,
            // then the year, a space and 14:05. FECHANAC uses the same format plus a trailing
            // space. Flag columns return 1 when they equal 'S' and 0 for anything else, NULL
            // included. Because PROFESIONAL is joined with INNER JOIN, an exam whose PROFID has no
            // match returns no rows.
            return (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT E.MEDICOORD, E.ENTIDADORD, E.CONSECUTIVO,E.USUAHOSID,E.HORA,E.EDAD,E.PROFID,E.PROFADICID,E.PROFADIC2ID,E.CONTRATOID,E.ANTANORMAL, " +
                "LPAD(EXTRACT(DAY FROM E.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHA)||' '||E.HORA FECHA, E.NOMBRE, E.GENERO,E.TIPOIDENT,E.DOCUMENTO,E.DIRECCION,E.TELEFONO, " +
                "LPAD(EXTRACT(DAY FROM E.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHANAC)||' ' FECHANAC,  " +
                "E.ENTIDAD, E.OCUPACION,E.SEDEATENCION,E.FECULTIMAMESTRUACION, E.CANTGESTACION,E.CANTPARTOS,E.CANTCESAREAS,E.CANTABORTOS,E.EDADPRIMRELASEX," +
                "E.METODOPLANIF,E.MESESPLANIF,E.ANOSPLANIF,E.EMBARAZADA, E.CITOLOGIASPREVIAS, E.FECULTCITOLOGIA,E.RESULTCITOLOGIA,E.FECCAUTCUELLOUTER,E.ASPECCUELLOUTE,E.APELLIDOSTOMOCIT,E.NOMBRESTOMOCIT," +
                "E.NOMCARGO,E.FECTOMACITOLOGIA,E.CALIDADMUESTRA,E.CATEGORIZACIONGEN, IIF(E.CONICUELLOUTERINO = 'S', 1, 0) CONICUELLOUTERINO,  " +
                "IIF(E.CAUTCUELLOUTERINO = 'S', 1, 0) CAUTCUELLOUTERINO, IIF(E.RADIOTERUTERINA = 'S', 1, 0) RADIOTERUTERINA,  IIF(E.HISTERECTOMIA = 'S', 1, 0) HISTERECTOMIA, IIF(E.CONSISTENTE = 'S', 1, 0) CONSISTENTE,  " +
                "E.FECCONICUELLOUTER,E.FECHISTERECTOMIA,E.FECRADIOUTERINA,E.ANORESCAMOSAS,E.ANORGLANDULARES,E.OBSERVACIONES, P.CODIGO||' - '||P.NOMBRE||' '||P.APELLIDOS PROFESIONAL, E.OTROSCATEGOGEN, " +
                "E.OTROSMICRO, E.OTROSCAMBINFLAMA, E.FECSALIDA,  IIF(E.TRICHOMONA = 'S', 1, 0) TRICHOMONA, IIF(E.HONGOS = 'S', 1, 0) HONGOS, IIF(E.CAMBIOFLORA = 'S', 1, 0) CAMBIOFLORA, " +
                "IIF(E.CONSISTENTE = 'S', 1, 0) CONSISTENTE,  IIF(E.EFECTOSCITOPATICOS = 'S', 1, 0) EFECTOSCITOPATICOS, IIF(E.LACTOBACILUSSP = 'S', 1, 0) LACTOBACILUSSP, IIF(E.NOFLORAPATOGENA = 'S', 1, 0) NOFLORAPATOGENA, " +
                "IIF(E.OTROS = 'S', 1, 0) OTROS,  IIF(E.CAMBIOSINFLAMACION = 'S', 1, 0) CAMBIOSINFLAMACION, IIF(E.CAMBIOSRADIACION = 'S', 1, 0) CAMBIOSRADIACION, IIF(E.CAMBIOSCELULARES = 'S', 1, 0) CAMBIOSCELULARES,  " +
                "IIF(E.CELULASGLANDULARES = 'S', 1, 0) CELULASGLANDULARES, IIF(E.ATROFIA = 'S', 1, 0) ATROFIA, IIF(E.CELULASENDOMETRIALES = 'S', 1, 0) CELULASENDOMETRIALES  FROM EXAMENCITO E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) WHERE E.EXAMENCITOID='" + Texto(examenid) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString()));
        }

        /// <summary>
        /// Metodo para Leer un nuevo examen de Citologia
        /// </summary>
        /// <param name="vIdPaciente">Id del Paciente</param>
        /// <returns>Retorna un DataTable con los registros</returns>
        public DataTable ReadNuevaCitologia(string vIdPaciente)
        {
            // Builds one row for a new exam from the patient table, with FIRST 1 keeping a single
            // match. EDAD counts whole years: the year difference once the birth month has passed,
            // the same difference in the birth month if today's day is at least the birth day, and
            // one less otherwise. For example, born on the 20th of month 6 and checked on the 10th
            // of month 6 with a year gap of 30 gives 29. GENERO is M (Masculino) only for M, and F
            // (Femenino) for anything else, NULL included. Patients without a matching ENTIDAD
            // return no row.
            return (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, " +
            "IIF(U.SEXO='M','M (Masculino)','F (Femenino)') GENERO, U.CEDULA DOCUMENTO, U.TIPODOC TIPOIDENT, U.USUAHOSID,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
            "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), " +
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ," +
            "LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC, U.DIRECCION,U.TELEFONO, E.NOMBRE ENTIDAD, O.DESCRIPCION OCUPACION FROM USUAHOSP U INNER JOIN " +
            "ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + Texto(vIdPaciente) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString()));
        }

        /// <summary>
        /// Moves the exam one state forward. It reads ESTADO through ZALTEMEX_Lockup, treats an
        /// empty or null answer as 1, adds one and writes the result back, so 3 becomes 4 and a
        /// blank state becomes 2. The lookup and the conversion run before the try block, so a
        /// non-numeric state throws to the caller. After the commit, three more lookups fetch
        /// CONSECUTIVO, NOMBRE and DOCUMENTO for the log line.
        /// </summary>
        public void CambiarEstCitologia(string vexamenid)
        {
            string query = "";

            string teststado = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vexamenid, "EXAMENCITO", "EXAMENCITOID", "ESTADO");
            if (teststado == "" || teststado == null)
            {
                teststado = "1";
            }
            int estado = Convert.ToInt32(teststado) + 1;


            FbConnection conn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();

            FbTransaction transaction = conn.BeginTransaction();

            try
            {
                // Only ESTADO changes. The id goes through ValorDato, so an empty id matches no
                // row.
                query = "UPDATE EXAMENCITO SET ESTADO=@ESTADO WHERE EXAMENCITOID=@EXAMENCITOID";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;

                    cmd.CommandText = query;
                    // ESTADO is sent as the string form of the new number.
                    cmd.Parameters.AddWithValue("@ESTADO", estado.ToString());
                    cmd.Parameters.AddWithValue("@EXAMENCITOID", ValorDato(vexamenid));
                    cmd.ExecuteNonQuery();
                }


                transaction.Commit();

                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "CAMBIA DE ESTADO EXAMEN DE CITOLOGIA N°. " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vexamenid, "EXAMENCITO", "EXAMENCITOID", "CONSECUTIVO") + " PACIENTE: "
                + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vexamenid, "EXAMENCITO", "EXAMENCITOID", "NOMBRE") + "  IDENTIFICACION: " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vexamenid, "EXAMENCITO", "EXAMENCITOID", "DOCUMENTO"));
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.", "");

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }

        /// <summary>
        /// Copies a summary of one exam into the patient's USUARES4505 row. It reads the exam
        /// together with its patient, occupation and contract, maps the stored codes to numbers,
        /// finds the USUARESID to change, and runs one UPDATE built as text. Nothing is written
        /// back to EXAMENCITO, and no success message is set.
        /// </summary>
        public void GeneraraRes4505(string vexamenid)
        {

            // USUAHOSP is joined with INNER JOIN, so an exam without its patient row yields no
            // rows: every code keeps its starting value and the patient id stays 0. The LEFT JOINs
            // keep the row when occupation or contract is missing, leaving ENTID and TIPOCON as
            // NULL.
            DataTable dateconsulta = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT CONSECUTIVO, E.USUAHOSID, E.HORA, E.EDAD, E.PROFID, "
                + "E.CONTRATOID, LPAD(EXTRACT(DAY FROM E.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHA)||' '||E.HORA FECHA," +
                " E.IMPRESO, E.NOMBRE, E.GENERO, E.TIPOIDENT TIPODOC, E.FECHANAC, E.DOCUMENTO, E.DIRECCION, E.TELEFONO, E.ENTIDAD NOMENT, O.DESCRIPCION OCUPACION, " +
                "E.SEDEATENCION, E.FECULTIMAMESTRUACION, IIF(U.ESTADOCIVIL=0,'SOLTERO',IIF(U.ESTADOCIVIL=1,'CASADO',IIF(U.ESTADOCIVIL=2,'UNION LIBRE',IIF(U.ESTADOCIVIL=3,'VIUDO',IIF(U.ESTADOCIVIL=4,'SEPARADO',''))))) ESTADOCIVIL, " +
                "E.CANTGESTACION, E.CANTPARTOS, E.CANTCESAREAS, E.CANTABORTOS, E.EDADPRIMRELASEX, E.METODOPLANIF, E.MESESPLANIF, E.ANOSPLANIF, E.EMBARAZADA, " +
                "E.CITOLOGIASPREVIAS, E.FECULTCITOLOGIA, E.RESULTCITOLOGIA, E.FECCAUTCUELLOUTER, E.ASPECCUELLOUTE, E.APELLIDOSTOMOCIT, E.NOMBRESTOMOCIT, E.NOMCARGO, E.FECTOMACITOLOGIA, " +
                "E.CALIDADMUESTRA, E.CATEGORIZACIONGEN, E.FECCONICUELLOUTER, E.FECHISTERECTOMIA, E.FECRADIOUTERINA, E.ANORESCAMOSAS, E.ANORGLANDULARES, E.OBSERVACIONES, C.TIPOCON, C.ENTID " +
                "FROM EXAMENCITO E INNER JOIN USUAHOSP U ON(U.USUAHOSID=E.USUAHOSID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) LEFT JOIN CONTRATO C ON(E.CONTRATOID=C.CONTAID)  " +
                "WHERE E.EXAMENCITOID='" + Texto(vexamenid) + "'", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());

            string consulta = "";
            // citocer, citocer1 and cacumuecc start at 0, which is what the UPDATE receives when a
            // code matches none of the checks below. tamizaje is always 1.
            string citocer = "0", citocer1 = "0", tamizaje = "1";
            string cacumuecc = "0";
            string fcitocer = "";
            string usuaresid = "0";
            string pusuaid = "0";
            string contaid = "0";
            string entidad = "0";

            if (dateconsulta.Rows.Count > 0)
            {
                // The query asks for one id, but every returned row is processed and later rows
                // overwrite earlier values, so the last row decides everything.
                for (int i = 0; i < dateconsulta.Rows.Count; i++)
                {

                    // Maps the ANORESCAMOSAS code to a number: AA 1, AS 2, LB 3, L1 4, L2 5, CE 6.
                    // NA clears the value to empty, and any other code leaves 0.
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "AA")
                    {
                        citocer = "1";
                    }

                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "AS")
                    {
                        citocer = "2";
                    }
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "LB")
                    {
                        citocer = "3";
                    }
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "L1")
                    {
                        citocer = "4";
                    }
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "L2")
                    {
                        citocer = "5";
                    }
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "CE")
                    {
                        citocer = "6";
                    }
                    if (dateconsulta.Rows[i]["ANORESCAMOSAS"].ToString() == "NA")
                    {
                        citocer = "";
                    }



                    // Maps the ANORGLANDULARES code to a number: AG 7, AE 8, CE 10, CG 12, AS 13,
                    // A1 14, A2 15, OT 16. NA clears the value, and any other code leaves 0. The
                    // same letters give different numbers in the two columns; CE gives 6 for
                    // ANORESCAMOSAS but 10 here.
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "AG")
                    {
                        citocer1 = "7";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "AE")
                    {
                        citocer1 = "8";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "CE")
                    {
                        citocer1 = "10";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "CG")
                    {
                        citocer1 = "12";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "AS")
                    {
                        citocer1 = "13";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "A1")
                    {
                        citocer1 = "14";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "A2")
                    {
                        citocer1 = "15";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "OT")
                    {
                        citocer1 = "16";
                    }
                    if (dateconsulta.Rows[i]["ANORGLANDULARES"].ToString() == "NA")
                    {
                        citocer1 = "";
                    }




                    // Builds an SQL date literal. An empty value, which is how a database NULL
                    // reads through ToString, or the text NULL gives the bare word NULL. Otherwise
                    // the text is parsed with the current culture and written as a quoted
                    // MM/dd/yyyy string. This runs outside any try block, so an unparseable value
                    // throws to the caller.
                    if (dateconsulta.Rows[i]["FECTOMACITOLOGIA"].ToString() == "" || dateconsulta.Rows[i]["FECTOMACITOLOGIA"].ToString() == "NULL")
                    {
                        fcitocer = "NULL";
                    }
                    else
                    {
                        fcitocer = "'" + Convert.ToDateTime(dateconsulta.Rows[i]["FECTOMACITOLOGIA"].ToString()).ToString("MM/dd/yyyy") + "'";
                    }

                    // Maps the CALIDADMUESTRA code to a number: SP 1, SA 2, IN 3, RE 4. NA clears
                    // the value, which CreateData later sends as NULL, and any other code leaves
                    // 0.
                    if (dateconsulta.Rows[i]["CALIDADMUESTRA"].ToString() == "SP")
                    {
                        cacumuecc = "1";
                    }
                    if (dateconsulta.Rows[i]["CALIDADMUESTRA"].ToString() == "SA")
                    {
                        cacumuecc = "2";
                    }
                    if (dateconsulta.Rows[i]["CALIDADMUESTRA"].ToString() == "IN")
                    {
                        cacumuecc = "3";
                    }
                    if (dateconsulta.Rows[i]["CALIDADMUESTRA"].ToString() == "RE")
                    {
                        cacumuecc = "4";
                    }
                    if (dateconsulta.Rows[i]["CALIDADMUESTRA"].ToString() == "NA")
                    {
                        cacumuecc = "";
                    }


                    // These values select the USUARES4505 row further on. When the LEFT JOIN finds
                    // no contract, ENTID reads as an empty string.
                    entidad = dateconsulta.Rows[i]["ENTID"].ToString();
                    string tipoconv = dateconsulta.Rows[i]["TIPOCON"].ToString();
                    contaid = dateconsulta.Rows[i]["CONTRATOID"].ToString();
                    pusuaid = dateconsulta.Rows[i]["USUAHOSID"].ToString();

                }
            }
            // With no contract, the largest USUARESID for the patient is chosen; with a contract,
            // the search also requires the same ENTID and CONTAID. If the lookup gives an empty
            // string, CreateData turns it into NULL and the UPDATE matches no row.
            if (contaid == "")
            {
                usuaresid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT max(USUARESID) USUARESID FROM USUARES4505 WHERE USUAID='" + Texto(pusuaid) + "'");
            }
            else
            {
                usuaresid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT max(USUARESID) USUARESID FROM USUARES4505 WHERE USUAID='" + Texto(pusuaid) + "' AND ENTID='" + Texto(entidad) + "' AND CONTAID='" + Texto(contaid) + "'");

            }

            // ANORESCAMOSAS takes priority: the ANORGLANDULARES number fills CITOCER only when
            // ANORESCAMOSAS was NA and is therefore empty. L1 with AG gives 4, NA with AG gives 7,
            // and NA with NA gives NULL through CreateData. An unmatched ANORESCAMOSAS code keeps
            // 0, and the ANORGLANDULARES value is then not used.
            if (citocer == "")
            {
                // The values are written straight into the text. CreateData writes NULL for empty
                // strings, and fcitocer already carries its quotes or the word NULL.
                consulta = "UPDATE USUARES4505 SET TAMIZAJE=" + tamizaje + ", CITOCER=" + CreateData(citocer1) + ", FCITOCER=" + fcitocer + ", CALMUESTRACC=" + CreateData(cacumuecc) + " WHERE USUARESID=" + CreateData(usuaresid);
            }
            else
            {
                consulta = "UPDATE USUARES4505 SET TAMIZAJE=" + tamizaje + ", CITOCER=" + CreateData(citocer) + ", FCITOCER=" + fcitocer + ", CALMUESTRACC=" + CreateData(cacumuecc) + " WHERE USUARESID=" + CreateData(usuaresid);

            }
            // The connection opens only after all the reads and mapping, so the rollback below
            // covers only the UPDATE itself.
            FbConnection conn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            conn.Open();
            FbTransaction transaction = conn.BeginTransaction();

            try
            {

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;

                    cmd.CommandText = consulta;
                    cmd.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                // Unlike the other methods, this format has a {1}, so the stored message includes
                // the exception text.
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }

        /// <summary>
        /// Metodo para crear una cadena de fecha
        /// </summary>
        /// <param name="fecha">Fecha</param>
        /// <returns>Retorna la cadena de fecha</returns>
        public string CreateDate(DateTime fecha)
        {
            string fec;
            fec = "NULL";

            // Returns the SQL word NULL for the default DateTime, which formats as 01/01/0001. Any
            // other date comes back quoted, month first, so the 7th of March gives '03/07/
            // followed by the year and a closing quote. The slash in the format is the current
            // culture's date separator, so the text depends on the culture.
            if (fecha.ToString("MM/dd/yyyy") != "01/01/0001")
            {
                fec = "'" + fecha.ToString("MM/dd/yyyy") + "'";
            }
            return (fec);
        }

        /// <summary>
        /// Metodo para crear una cadena de informacion
        /// </summary>
        /// <param name="cadena">Cadena</param>
        /// <returns>Retorna la cadena de informacion</returns>
        public string CreateData(string cadena)
        {
            // Turns an empty string into the SQL word NULL and returns anything else unchanged,
            // null included. GeneraraRes4505 concatenates the result straight into its UPDATE.
            if (cadena != "")
            {
                return cadena;
            }
            else
            {
                return "NULL";
            }
        }

        /// <summary>
        /// Metodo para escapar las comillas de un texto dentro de una cadena SQL
        /// </summary>
        /// <param name="cadena">Texto</param>
        /// <returns>Retorna el texto con las comillas duplicadas</returns>
        private string Texto(string cadena)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, turning a'b
            // into a''b. A null stays null and concatenates as nothing.
            if (cadena == null)
            {
                return null;
            }
            return cadena.Replace("'", "''");
        }

        private static object ValorTexto(string cadena)
        {
            // Text parameters are never null: null becomes an empty string, and any other string,
            // empty included, is sent unchanged.
            return cadena ?? "";
        }

        private static object ValorDato(string cadena)
        {
            // null, empty, and NULL in any letter case with surrounding spaces all become
            // DBNull.Value. The trim applies only to the check, so a value with spaces around a
            // number is sent with its spaces.
            if (string.IsNullOrEmpty(cadena) || cadena.Trim().ToUpper() == "NULL")
            {
                return DBNull.Value;
            }
            return cadena;
        }

        private static object ValorFecha(DateTime fecha)
        {
            // Only the date part is compared and returned, so the time of day is dropped. Any time
            // on the day of DateTime.MinValue gives DBNull.Value.
            if (fecha.Date == DateTime.MinValue)
            {
                return DBNull.Value;
            }
            return fecha.Date;
        }
    }
}
