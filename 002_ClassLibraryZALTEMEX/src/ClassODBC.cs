/*
 * Keeps database access for an ASP.NET site in session state. It reads server, path and key
 * settings from ADMINBD.inf and a key file, builds a Firebird ODBC connection string and a MySQL
 * one, and runs lookups, counts and queries over ODBC. Methods without a connection-string
 * parameter use the string stored under TNSBD_Conexion, so ZALTEMEX_VerificaConectarAEmpresa or
 * ZALTEMEX_SetConexionString must run before them. Sign-in compares a weighted character sum of
 * the upper-cased password, plus a per-user random number from the varios table, against the
 * number stored in usuarios, and CambiarPass writes that number back. Database errors in the query
 * helpers are caught and turned into empty, false or null results, with the message stored under
 * ErrorTNSBD.
 */
using System;
using System.Web;
using System.Data.Odbc;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Web.SessionState;
using System.IO;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using DevExpress.Web;
using DevExpress.Web.Localization;


namespace ClassLibraryZALTEMEX
{
    class ClassZALTEMEXParametros {

    }

    /// <summary>
    /// All members are static and the class has no fields. Shared state lives in the ASP.NET
    /// Session (connection strings, configuration, user and company data) and in one Application
    /// counter. Every call works on the current request's HttpContext, so none of it can run
    /// outside a request.
    /// </summary>
    public class ODBC
    {

        /// <summary>
        /// Fills the session with configuration in three steps: defaults, then values from
        /// ADMINBD.inf, then the Firebird key from a separate file if the .inf names one. The file
        /// is taken from the site's App_Data folder, or else from a fixed folder on the C: drive.
        /// Callers read ConfigServidor, ConfigRutaBD, ConfigPredeterminado and PassFirebird right
        /// after this, so each of those keys is set even when no file exists.
        /// </summary>
        public static void ZALTEMEX_LeerADMINBD_Inf()
        {
            // Holds the RUTACLBD value. It stays empty unless the file has that key, and the key
            // file is read only after all lines are done.
            string VRUTACLBD = "";

            //Configuracion Inicial Directo
            System.Web.HttpContext.Current.Session["ConfigRutaBD"] = "C:/Visual ZALTEMEX/ADMIN.GDB";
            // These defaults are replaced only by keys the file actually contains.
            System.Web.HttpContext.Current.Session["ConfigServidor"] = "LOCALHOST";
            System.Web.HttpContext.Current.Session["ConfigPredeterminado"] = "N";
            System.Web.HttpContext.Current.Session["CodEmpresa"] = "";
            System.Web.HttpContext.Current.Session["PassFirebird"] = "masterkey";

            //Configuracion por Archivo ADMINBD.inf
            string varchivo = "";
            string LineaLeida = "";

            // App_Data takes precedence over the fixed path. If neither file exists, the defaults
            // above stay in force.
            if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/App_Data/ADMINBD.inf")))
                varchivo = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/ADMINBD.inf");
            else
                if (System.IO.File.Exists("C:/Visual ZALTEMEX/ADMINBD.inf"))
                    varchivo = "C:/Visual ZALTEMEX/ADMINBD.inf";

            if (varchivo != "")
            {
                StreamReader objLector = new StreamReader(varchivo);
                // Each key is found anywhere in the line, and its value is everything after the
                // first '='. For example 'SERVIDOR=LOCALHOST' sets ConfigServidor to 'LOCALHOST'.
                // The checks run in sequence on the same variable, so once a key is stripped, the
                // remaining value text is also tested against the later keys. A key repeated on a
                // later line overrides the earlier one.
                while ((LineaLeida = objLector.ReadLine()) != null)
                {
                    if (LineaLeida.IndexOf("RUTABD=", 0) != -1)
                    {
                        LineaLeida = LineaLeida.Remove(0, LineaLeida.IndexOf("=", 0) + 1);
                        System.Web.HttpContext.Current.Session["ConfigRutaBD"] = LineaLeida;
                    }
                    if (LineaLeida.IndexOf("SERVIDOR=", 0) != -1)
                    {
                        LineaLeida = LineaLeida.Remove(0, LineaLeida.IndexOf("=", 0) + 1);
                        System.Web.HttpContext.Current.Session["ConfigServidor"] = LineaLeida;
                    }
                    if (LineaLeida.IndexOf("PREDETERMINADO=", 0) != -1)
                    {
                        LineaLeida = LineaLeida.Remove(0, LineaLeida.IndexOf("=", 0) + 1);
                        System.Web.HttpContext.Current.Session["ConfigPredeterminado"] = LineaLeida;
                    }
                    if (LineaLeida.IndexOf("EMPRESA=", 0) != -1)
                    {
                        LineaLeida = LineaLeida.Remove(0, LineaLeida.IndexOf("=", 0) + 1);
                        System.Web.HttpContext.Current.Session["CodEmpresa"] = LineaLeida;
                    }
                    //Aqui pregunta si esta asignada la ruta del archivo de clave para el conectarse a la BD ADMIN 19022016
                    if (LineaLeida.IndexOf("RUTACLBD", 0) != -1)
                    {
                        // This key is matched without '=', so any line containing RUTACLBD
                        // qualifies. Its value is only remembered here and is used after the file
                        // is closed.
                        LineaLeida = LineaLeida.Remove(0, LineaLeida.IndexOf("=", 0) + 1);
                        VRUTACLBD = LineaLeida;
                    }
                }
                objLector.Close();
            }
            varchivo = ""; //limpiar la variable en memoria para consumir menos recursos
            //Fin Configuracion por Archivo ADMINBD.inf

            //Si se ecnontro la ruta del Archivo de clave utilizado para leer la clave del Firebird Server
            if (VRUTACLBD != "" && VRUTACLBD != null)
            {
                // Runs after the .inf is fully read, so the PassFirebird written by this call
                // replaces the default set above.
                ZALTEMEX_LeerArchivoClaveServer(VRUTACLBD);
            }
        }

        /// <summary>
        /// Sets PassFirebird from a key file. Only the file name of vrutaPass is kept and looked up
        /// in App_Data, and the last line of that file becomes the value. The default is written
        /// first, so an empty or null path, a path without a name, a missing file or an empty file
        /// all leave the default in place.
        /// </summary>
        public static void ZALTEMEX_LeerArchivoClaveServer(string vrutaPass)
        {
            string varchivo = "";
            string vnombre = "";
            string LineaLeida = "";

            System.Web.HttpContext.Current.Session["PassFirebird"] = "masterkey";		//se coloca ante dde asignar del servidor

            if (vrutaPass != "" && vrutaPass != null)
            {
                // Drops the directory part, so 'D:/x/clave.txt' gives 'clave.txt' and the folder
                // in the configured path is ignored.
                vnombre = System.IO.Path.GetFileName(vrutaPass);
                if (vnombre != "")
                {
                    if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/App_Data/" + vnombre)))
                        varchivo = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/" + vnombre);

                    if (varchivo != "")
                    {
                        StreamReader objLector = new StreamReader(varchivo);
                        // Every line overwrites the session value, so only the last one is kept. A
                        // file ending in a blank line leaves an empty value.
                        while ((LineaLeida = objLector.ReadLine()) != null)
                        {
                            System.Web.HttpContext.Current.Session["PassFirebird"] = LineaLeida;
                        }
                        objLector.Close();
                    }
                    varchivo = ""; //limpiar la variable en memoria para consumir menos recursos
                }
            }
        }


        /// <summary>
        /// Builds the Firebird ODBC connection string with user SYSDBA, the given key, and DBNAME
        /// written as 'server:path'. It stores the string under TNSBD_Conexion and returns it.
        /// Every later call without an explicit connection string uses whatever was stored last.
        /// Example: pServer 'LOCALHOST' and pRuta 'C:/Datos/EMP.GDB' give
        /// DBNAME=LOCALHOST:C:/Datos/EMP.GDB.
        /// </summary>
        public static string ZALTEMEX_SetConexionString(string pServer, string pRuta, string vPass)
        {
            System.Web.HttpContext.Current.Session["TNSBD_Conexion"] = "DRIVER=Firebird/InterBase(r) driver;UID=SYSDBA;PWD=" + vPass + ";DBNAME=" + pServer + ":" + pRuta;
            return System.Web.HttpContext.Current.Session["TNSBD_Conexion"].ToString();
        }

        /// <summary>
        /// Returns the stored connection string, or "" when none is stored. As a side effect it
        /// stores TNSBD_ConexionLOG, a copy with every 'GDB' replaced by 'LOG', so a DBNAME ending
        /// in EMP.GDB becomes EMP.LOG. After ZALTEMEX_CerrarSession the stored value is "" rather
        /// than null, and this method returns "" either way.
        /// </summary>
        public static string ZALTEMEX_GetSetConexionString()
        {
            if (System.Web.HttpContext.Current.Session["TNSBD_Conexion"] != null)
            {
                System.Web.HttpContext.Current.Session["TNSBD_ConexionLOG"] = System.Web.HttpContext.Current.Session["TNSBD_Conexion"].ToString().Replace("GDB", "LOG");
                return System.Web.HttpContext.Current.Session["TNSBD_Conexion"].ToString();
            }
            else
                return "";
        }

        /// <summary>
        /// Runs a SELECT on the stored connection and returns all rows as a DataTable. On failure
        /// it stores the error under ErrorTNSBD and returns null.
        /// </summary>
        public static System.Data.DataTable ZALTEMEX_QTConsulta(string pSelect)
        {
            // Create connection to the data source
            OdbcConnection connection = new OdbcConnection(ZALTEMEX_GetSetConexionString());
            connection.ConnectionString = ZALTEMEX_GetSetConexionString();

            // Validar instruccion select por cualquier eventualidad
            if (!pSelect.ToUpper().Substring(0, 6).Equals("SELECT"))
                pSelect = "";

            // Text not starting with SELECT, in any letter case, was blanked above, so the command
            // has no text, fails inside the try, and the method returns null. pSelect must have at
            // least six characters: the Substring call sits before the try, so shorter or null
            // text throws to the caller.
            OdbcCommand select = new OdbcCommand(pSelect, connection);

            // Open the connection
            try
            {
                connection.Open();

                // Read the data using the DataReader 
                System.Data.DataTable _Busqueda = new System.Data.DataTable();
                // DataTable.Load reads the whole reader before returning, so closing the
                // connection in finally loses no rows.
                _Busqueda.Load(select.ExecuteReader());
                return _Busqueda;
            }
            catch (Exception ex)
            {
                // The stored message holds the connection string and the full exception text.
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), ex.ToString());
                return null;
            }

            finally
            {
                // Close the connection
                connection.Close();
                connection.Dispose();
            }

        }


        /// <summary>
        /// Builds the MySQL connection string from five entries of the varios table, read through
        /// the current Firebird connection. It stores the string under TNSBD_ConexionMySQL and
        /// returns it. A missing entry or a failed lookup leaves that position empty, but the
        /// string is still built.
        /// </summary>
        public static String ZALTEMEX_SetConexionStringMySQL()
        {

            string vIP = ZALTEMEX_LeeVar("PortalOCServidor");
            string vPort = ZALTEMEX_LeeVar("PortalOCPuerto");
            string vUId = ZALTEMEX_LeeVar("PortalOCUsuarioId");
            string vBD = ZALTEMEX_LeeVar("PortalOCBD");
            string vPass = ZALTEMEX_LeeVar("PortalOCClave");

            System.Web.HttpContext.Current.Session["TNSBD_ConexionMySQL"] = "server = " + vIP + "; port = " + vPort + "; Uid = " + vUId + "; Pwd = " + vPass + "; database = " + vBD;

            return System.Web.HttpContext.Current.Session["TNSBD_ConexionMySQL"].ToString();
        }


        /// <summary>
        /// Reads one setting: the contenido of the varios row whose variab equals pVariable, or ""
        /// when there is no such row.
        /// </summary>
        public static string ZALTEMEX_LeeVar(string pVariable)
        {
            return ZALTEMEX_Lockup(pVariable, "varios", "variab", "contenido");
        }


        /// <summary>
        /// Returns the pRetorna column of the first row in pTabla whose pCampo equals pValorBuscar,
        /// using the stored connection. Only the value is a parameter; table and column names go
        /// into the SQL text as given, and pRetorna is also the name used to read the reader.
        /// Returns "" when there is no row, when the search value is empty, or on any error.
        /// </summary>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna)
        {
            string Resultado = "";

            OdbcConnection _Conectar = new OdbcConnection(ZALTEMEX_GetSetConexionString());

            try
            {
                OdbcCommand _Consulta = new OdbcCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=?", _Conectar);
                // A null search value is sent as an empty string.
                _Consulta.Parameters.AddWithValue("?", pValorBuscar ?? "");
                _Conectar.Open();
                OdbcDataReader _dr = _Consulta.ExecuteReader();
                // Only the first matching row is read, so with duplicate pCampo values the
                // database's row order decides the result. A NULL column value gives "".
                if (_dr.Read())
                    Resultado = _dr[pRetorna].ToString();

                // An empty (not null) search value always yields "", even if a row with an empty
                // key exists.
                if (pValorBuscar == "")
                    Resultado = "";

                _dr.Close();

            }

            catch (Exception ex)
            {
                Resultado = "";
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), ex.ToString());
                // Error Conexion Catch                
            }

            finally
            {
                // Close the connection
                _Conectar.Close();
                _Conectar.Dispose();

            }

            return Resultado;
        }

        /// <summary>
        /// Connects the session to one company. It reads the configuration, points the connection
        /// at the ADMIN database, looks the company up in EMPRESAS, then switches the stored
        /// connection to that company's database and builds the MySQL string from it. Returns true
        /// only if a test query on usuarios returns a value. A null company ID returns false
        /// without touching the session.
        /// </summary>
        public static bool ZALTEMEX_VerificaConectarAEmpresa(string pEmpresaID)
        {
            if (pEmpresaID == null)
                return false;

            // Leer el archivo ADMINBD.INF para Servidor / Ruta Base de Datos Predeterminado
            ZALTEMEX_LeerADMINBD_Inf();

            string Servidor = "";
            string RutaBD = "";
            // Se conecta a la BD Admin para capturar los datos de Conexion de la empresa
            ZALTEMEX_SetConexionString(System.Web.HttpContext.Current.Session["ConfigServidor"].ToString(), System.Web.HttpContext.Current.Session["ConfigRutaBD"].ToString(), System.Web.HttpContext.Current.Session["PassFirebird"].ToString());

            // With ConfigPredeterminado 'S' the configured server is used. Otherwise the server
            // comes from the company's RUTALOGO column, and an empty result (missing row or error)
            // falls back to the configured server.
            if (System.Web.HttpContext.Current.Session["ConfigPredeterminado"].ToString() == "S")
                Servidor = System.Web.HttpContext.Current.Session["ConfigServidor"].ToString();
            else
                Servidor = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "RUTALOGO");

            //Predeterminados
            if (Servidor == "")
                Servidor = System.Web.HttpContext.Current.Session["ConfigServidor"].ToString();

            // The database path has no fallback. If ARCHIVO is empty, the company connection
            // string ends in 'server:' with no path.
            RutaBD = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "ARCHIVO");

            // These lookups still run on the ADMIN connection, because the switch to the company
            // database happens only below. NomPuestoAtencion gets the same NOMBRE value as
            // NomEmpresa.
            System.Web.HttpContext.Current.Session["NomEmpresa"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "NOMBRE"); ;
            System.Web.HttpContext.Current.Session["AnoEmpresa"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "ANOFIS"); ;
            System.Web.HttpContext.Current.Session["NomPuestoAtencion"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "NOMBRE"); ;
            

            // From here on the stored connection points to the company database, so the MySQL
            // settings below come from that company's varios table, not from ADMIN's. The final
            // check depends on ZALTEMEX_QValor returning "" only on error or when there is no row.
            // Count(*) yields a row such as '0' even for an empty usuarios table, so a reachable
            // database with no users still returns true.
            ZALTEMEX_SetConexionString(Servidor, RutaBD, System.Web.HttpContext.Current.Session["PassFirebird"].ToString());
            // se coloca para la conexion a MySQL***************************
            ZALTEMEX_SetConexionStringMySQL();

            // Se efectua Un query cualquiera a la configuracion definitiva de la Empresa
            if (ZALTEMEX_QValor("SELECT  Count(*) AS resultado1 FROM usuarios") != "")
                return true;
            else
                return false;

        }


        /// <summary>
        /// Runs any SQL on the stored connection and returns the first column of the first row as
        /// text. No rows, a NULL value or an error all give "", and an error is stored under
        /// ErrorTNSBD. Unlike ZALTEMEX_QTConsulta, the text is not checked for SELECT.
        /// </summary>
        public static string ZALTEMEX_QValor(string pSelect)
        {
            string Resultado = "";

            // Create connection to the data source
            System.Data.Odbc.OdbcConnection connection = new System.Data.Odbc.OdbcConnection(ZALTEMEX_GetSetConexionString());

            try
            {
                System.Data.Odbc.OdbcCommand _Cmd = new System.Data.Odbc.OdbcCommand(pSelect, connection);

                // Open the connection
                connection.Open();

                System.Data.Odbc.OdbcDataReader _dr = _Cmd.ExecuteReader();

                if (_dr.Read())
                    Resultado = _dr[0].ToString();

                _dr.Close();

                return Resultado;
            }


            catch (Exception ex)
            {
                Resultado = "";
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), ex.ToString());

                // Error Conexion Catch
                return Resultado;
            }

            finally
            {
                // Close the connection
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Signs a user in against the stored connection. Name and password are upper-cased, so
        /// both compare without regard to case. The password check recomputes the number kept in
        /// usuarios.clave. On success it records the user in the session, raises the
        /// Application-wide UsersLogged count and writes 180-day cookies. Any failed check ends the
        /// session through ZALTEMEX_CerrarSession and returns false.
        /// </summary>
        public static bool ZALTEMEX_VerificarUsuario(string pUserName, string pPassword, string pEmpresaID)
        {
            pUserName = pUserName.ToUpper();
            pPassword = pPassword.ToUpper();

            System.Web.HttpContext.Current.Session["MensajeUsuario"] = "";
            System.Web.HttpContext.Current.Session["Sucid"] = "1"; // Captura el Punto de Venta Actual

            // A missing user, an unset connection and a query error all come back as false here.
            if (ZALTEMEX_Buscar(pUserName, "usuarios", "nombre") == false)
            {
                ZALTEMEX_CerrarSession();
                return false;
            }

            string ClaveEncriptada = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "clave");
            string CodUsuario = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "usuid");

            // Weighted sum: each character code times its 1-based position, so 'AB' gives 65*1 +
            // 66*2 = 197. If the varios row NV<usuid> exists, the user ID, that random number and
            // the length are added. With usuid 5 and random 300 that is 197 + 5 + 300 + 2 = 504,
            // which must equal the stored clave. Without that row, only the weighted sum is
            // compared.
            string cadena = pPassword;
            int num = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                num = num + cadena[i] * (i + 1);
            }

            string valoraleatorio = ZALTEMEX_Lockup("NV" + CodUsuario, "varios", "variab", "contenido");
            if (valoraleatorio != "")
            {
                // Convert.ToInt32 throws on a non-numeric usuid or contenido. No try surrounds
                // these calls, so such data makes the sign-in throw instead of returning false.
                num = num + Convert.ToInt32(CodUsuario) + Convert.ToInt32(valoraleatorio) + cadena.Length;
            }

            int ClaveEnc = 0;

            if (!string.IsNullOrEmpty(ClaveEncriptada))
            {
                // An empty or missing stored clave counts as 0; a non-numeric one throws.
                ClaveEnc = Convert.ToInt32(ClaveEncriptada);
            }

            if (ClaveEnc == num)
            {
                // Aqui Arranca la session para saber cuantos usuarios estan conectados
                System.Web.HttpContext.Current.Session["UserId"] = pUserName;
                System.Web.HttpContext.Current.Session["SessionStart"] = DateTime.Now.ToString("dd/MMM/yyyy H:mm");




                // Counter static variable increases every time a new session has started
                System.Web.HttpContext.Current.Application.Lock();

                // Lock and UnLock around this read-modify-write keep two concurrent sign-ins from
                // reading the same count. The first sign-in creates the counter at 1.
                if (System.Web.HttpContext.Current.Application["UsersLogged"] == null)
                {
                    System.Web.HttpContext.Current.Application["UsersLogged"] = 1;
                }
                else
                {
                    System.Web.HttpContext.Current.Application["UsersLogged"] = (int)System.Web.HttpContext.Current.Application["UsersLogged"] + 1;
                }

                System.Web.HttpContext.Current.Application.UnLock();

                // Graba el Login a las Cookies
                if (pUserName != "")
                {
                    // The cookies store the upper-cased name and, for the key, the result of
                    // TNSBD.ZALTEMEX_CifrarClave on the upper-cased password. Both expire 180 days
                    // after this sign-in.
                    System.Web.HttpContext.Current.Response.Cookies["Usuario"]["Expression"] = pUserName;
                    System.Web.HttpContext.Current.Response.Cookies["Usuario"].Expires = DateTime.Now.AddDays(180);

                    System.Web.HttpContext.Current.Response.Cookies["Clave"]["Expression"] = TNSBD.ZALTEMEX_CifrarClave(pPassword);
                    System.Web.HttpContext.Current.Response.Cookies["Clave"].Expires = DateTime.Now.AddDays(180);
                }
                // The company cookie is written only for a non-empty, non-null ID; otherwise this
                // response leaves that cookie untouched.
                if (pEmpresaID != "" && pEmpresaID != null)
                {
                    System.Web.HttpContext.Current.Response.Cookies["CodEmpresa"]["Expression"] = pEmpresaID;
                    System.Web.HttpContext.Current.Response.Cookies["CodEmpresa"].Expires = DateTime.Now.AddDays(180);
                }
                return true;
            }
            else
            {
                ZALTEMEX_CerrarSession();
                return false;
            }

        }

        /// <summary>
        /// Counts rows in pTabla whose pCampo equals pValor on the stored connection, and returns
        /// true when the count is above zero. It returns false without querying when no connection
        /// string is stored. Any error also gives false, with the message kept under ErrorTNSBD.
        /// </summary>
        public static bool ZALTEMEX_Buscar(string pValor, string pTabla, string pCampo)
        {
            bool Resultado = false;
            if (ZALTEMEX_GetSetConexionString() == "")
                return Resultado;



            // Create connection to the data source
            System.Data.Odbc.OdbcConnection connection = new System.Data.Odbc.OdbcConnection(ZALTEMEX_GetSetConexionString());

            // Open the connection
            try
            {


                connection.Open();
                // Create SQL Select statement and instance of a DataReader
                System.Data.Odbc.OdbcCommand _Consulta = new System.Data.Odbc.OdbcCommand("SELECT  Count(*) AS existe FROM " + pTabla + " WHERE " + pCampo + "=?", connection);
                _Consulta.Parameters.AddWithValue("?", pValor ?? "");

                // Read the data using the DataReader 
                System.Data.Odbc.OdbcDataReader _dr = _Consulta.ExecuteReader();

                // 'existe' is the alias given to Count(*) in the query, so the two names must stay
                // in step.
                if (_dr.Read())
                    if (Convert.ToInt32(_dr["existe"].ToString()) > 0)
                        Resultado = true;

                _dr.Close();

            }

            catch (Exception ex)
            {
                Resultado = false;
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), ex.ToString());
                // Error Conexion Catch                
            }

            finally
            {
                // Close the connection
                connection.Close();
                connection.Dispose();

            }

            return Resultado;
        }

        /// <summary>
        /// Ends the user's session and blanks the keys other methods test. Session.Abandon takes
        /// effect only when the request finishes, so the assignments after it still affect code
        /// running later in this request; for example, ZALTEMEX_GetSetConexionString then returns
        /// "". Only the value of the Clave cookie is cleared; its expiry is not changed here.
        /// </summary>
        public static void ZALTEMEX_CerrarSession()
        {
            System.Web.HttpContext.Current.Session.Abandon();
            System.Web.HttpContext.Current.Session["UserId"] = null;
            System.Web.HttpContext.Current.Session["NomEmpresa"] = "";
            System.Web.HttpContext.Current.Session["AnoEmpresa"] = "";
            System.Web.HttpContext.Current.Session["TNSBD_Conexion"] = "";
            System.Web.HttpContext.Current.Session["ErrorTNSBD"] = "";
            System.Web.HttpContext.Current.Response.Cookies["Clave"]["Expression"] = "";
            System.Web.HttpContext.Current.Session["MensajeUsuario"] = "";
            System.Web.HttpContext.Current.Session["Movil"] = "False";
            System.Web.HttpContext.Current.Session["TipoModulo"] = "";
        }

        /// <summary>
        /// Changes a user's password on the database given by vCadConexion, not on the session
        /// connection. The old password must pass ZALTEMEX_VerificarUsuarioPass. Then a fresh
        /// random number from 0 to 999 is drawn, the new clave is computed with the weighted sum
        /// used at sign-in, and usuarios.clave, the NV&lt;usuid&gt; row and the
        /// GFECACTCONT&lt;usuid&gt; date row are written. Returns false for an unknown user, a
        /// wrong old password or a database error.
        /// </summary>
        public static bool CambiarPass(string usuario, string pass, string passAnterior, string vCadConexion)
        {
            string varclaveUsuario;
            string usuid;
            string esevar = "";
            int esevarrand;
            int ClaveEncriptada;
            string sql;
            DateTime Fecha = DateTime.Today;
            string Fechatrx;
            bool resultado = false;

            //number generador
            RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();

            usuid = ODBC.ZALTEMEX_Lockup(usuario, "usuarios", "nombre", "usuid", vCadConexion);
            if (!string.IsNullOrEmpty(usuid))
            {
                if (ZALTEMEX_VerificarUsuarioPass(usuario, passAnterior, vCadConexion))
                {
                    esevar = "NV" + usuid;

                    byte[] bytesAleatorios = new byte[4];
                    rnd.GetBytes(bytesAleatorios);
                    // The modulo maps a random unsigned 32-bit value to 0–999; for example 1234567
                    // % 1000 = 567.
                    esevarrand = (int)(BitConverter.ToUInt32(bytesAleatorios, 0) % 1000);
                    varclaveUsuario = pass.ToUpper();
                    int cont = varclaveUsuario.Length;
                    ClaveEncriptada = 0;

                    for (int i = 0; i < cont; i++)
                    {
                        ClaveEncriptada += varclaveUsuario[i] * (i + 1);
                    }

                    // Same formula the sign-in check applies. New password 'ab' becomes 'AB' with
                    // weighted sum 197, and with usuid 5 and random 300 the stored clave is 197 +
                    // 5 + 300 + 2 = 504. usuid must be numeric, or Convert.ToInt32 throws outside
                    // the try.
                    ClaveEncriptada = ClaveEncriptada + Convert.ToInt32(usuid) + Convert.ToInt32(esevarrand) + cont;
                    OdbcConnection connection = new OdbcConnection(vCadConexion);


                    OdbcCommand cmd;
                    cmd = new OdbcCommand();
                    cmd.Connection = connection;

                    try
                    {
                        connection.Open();
                        sql = "update usuarios SET clave=? WHERE usuid=?";
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", ClaveEncriptada.ToString());
                        cmd.Parameters.AddWithValue("?", usuid);
                        cmd.ExecuteNonQuery();

                        sql = "UPDATE varios SET contenido=? WHERE variab=?";
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", esevarrand.ToString());
                        cmd.Parameters.AddWithValue("?", esevar);

                        // When the UPDATE affects no row, the NV<usuid> entry does not exist yet
                        // and is inserted. The sign-in check needs this entry to add the random
                        // part.
                        if (cmd.ExecuteNonQuery() <= 0)
                        {
                            sql = "INSERT INTO VARIOS(variab,contenido) VALUES(?,?)";
                            cmd.CommandText = sql;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", esevar);
                            cmd.Parameters.AddWithValue("?", esevarrand.ToString());
                            cmd.ExecuteNonQuery();
                        }

                        sql = "UPDATE varios SET contenido=? WHERE variab=?";
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        // The change date is stored as month/day/year text under
                        // GFECACTCONT<usuid>, using the same update-then-insert pattern. The '/'
                        // in the format is the current culture's date separator.
                        cmd.Parameters.AddWithValue("?", Fecha.ToString("MM/dd/yyyy"));
                        cmd.Parameters.AddWithValue("?", "GFECACTCONT" + usuid);

                        if (cmd.ExecuteNonQuery() <= 0)
                        {
                            sql = "INSERT INTO VARIOS(variab,contenido) VALUES(?,?)";
                            cmd.CommandText = sql;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", "GFECACTCONT" + usuid);
                            cmd.Parameters.AddWithValue("?", Fecha.ToString("MM/dd/yyyy"));
                            cmd.ExecuteNonQuery();
                        }
                        resultado = true;
                    }
                    catch (Exception)
                    {
                        // The error is not recorded in the session here, so the caller sees only
                        // false.
                        resultado = false;
                    } finally
                    {
                        cmd.Dispose();
                        connection.Close();
                        connection.Dispose();
                    }
                }
                else
                {
                    resultado = false;
                }
            }
           
            return resultado;
        }
       
        /// <summary>
        /// Same lookup as the four-argument ZALTEMEX_Lockup, but on the connection string passed
        /// in, so it does not depend on the session connection. On error it returns "" and records
        /// a message under ErrorTNSBD.
        /// </summary>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna, string pConexion)
        {
            string Resultado = "";

            OdbcConnection connection = new OdbcConnection(pConexion);

            try
            {
                OdbcCommand _Consulta = new OdbcCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=?", connection);
                _Consulta.Parameters.AddWithValue("?", pValorBuscar ?? "");

                // Open the connection
                connection.Open();

                OdbcDataReader _dr = _Consulta.ExecuteReader();

                if (_dr.Read())
                    Resultado = _dr[pRetorna].ToString();

                if (pValorBuscar == "")
                    Resultado = "";

                _dr.Close();

            }


            catch (Exception ex)
            {
                Resultado = "";
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), ex.ToString());
                // Error Conexion Catch                
            }

            finally
            {
                // Close the connection
                connection.Close();
                connection.Dispose();

            }

            return Resultado;
        }

        /// <summary>
        /// Checks a name and password against the database at vConexion with the same weighted-sum
        /// formula as ZALTEMEX_VerificarUsuario, but touches no counters or cookies. It sets
        /// ErrorLogin to a message for the user. An unknown name also ends the session, while a
        /// wrong password only returns false. A non-numeric usuid, random value or clave makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public static bool ZALTEMEX_VerificarUsuarioPass(string pUserName, string pPassword, string vConexion)
        {

            pUserName = pUserName.ToUpper();
            pPassword = pPassword.ToUpper();
            System.Web.HttpContext.Current.Session["ErrorLogin"] = "";

            if (ZALTEMEX_Buscar(pUserName, "usuarios", "nombre", vConexion) == false)
            {
                System.Web.HttpContext.Current.Session["ErrorLogin"] = "Usuario no existe!";
                ZALTEMEX_CerrarSession();
                return false;
            }


            string ClaveEncriptada = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "clave",vConexion);
            string CodUsuario = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "usuid", vConexion);

            string cadena = pPassword;
            int num = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                num = num + cadena[i] * (i + 1);
            }

            // The random part comes from the NV<usuid> row that CambiarPass writes. Without that
            // row, only the weighted sum is compared.
            string valoraleatorio = ZALTEMEX_Lockup("NV" + CodUsuario, "varios", "variab", "contenido", vConexion);
            if (valoraleatorio != "")
            {
                num = num + Convert.ToInt32(CodUsuario) + Convert.ToInt32(valoraleatorio) + cadena.Length;
            }

            int ClaveEnc = 0;

            if (!string.IsNullOrEmpty(ClaveEncriptada))
            {
                ClaveEnc = Convert.ToInt32(ClaveEncriptada);
            }

            if (ClaveEnc == num)
            {
                return true;
            }
            else
            {
                System.Web.HttpContext.Current.Session["ErrorLogin"] = "Usuario y Clave Anterior no Coinciden, Favor Digitar Usuario y Clave Anterior";
                return false;
            }

        }

        /// <summary>
        /// Connection-string version of ZALTEMEX_Buscar. It returns false without querying for an
        /// empty string, and false on error, with a message under ErrorTNSBD naming vcadConexion.
        /// It returns true when Count(*) is above zero.
        /// </summary>
        public static bool ZALTEMEX_Buscar(string pValor, string pTabla, string pCampo, string vcadConexion)
        {
            bool Resultado = false;
            if (vcadConexion == "")
                return Resultado;

            // Create connection to the data source
            System.Data.Odbc.OdbcConnection connection = new System.Data.Odbc.OdbcConnection(vcadConexion);

            // Open the connection
            try
            {
                connection.Open();
                // Create SQL Select statement and instance of a DataReader
                System.Data.Odbc.OdbcCommand _Consulta = new System.Data.Odbc.OdbcCommand("SELECT  Count(*) AS existe FROM " + pTabla + " WHERE " + pCampo + "=?", connection);
                _Consulta.Parameters.AddWithValue("?", pValor ?? "");

                // Read the data using the DataReader 
                System.Data.Odbc.OdbcDataReader _dr = _Consulta.ExecuteReader();

                if (_dr.Read())
                    if (Convert.ToInt32(_dr["existe"].ToString()) > 0)
                        Resultado = true;

                _dr.Close();

            }

            catch (Exception ex)
            {
                Resultado = false;
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir la Base de Datos: BD {0} \n\n Mensaje: {1} ", vcadConexion, ex.ToString());
                // Error Conexion Catch                
            }

            finally
            {
                // Close the connection
                connection.Close();
                connection.Dispose();

            }

            return Resultado;
        }
    }
}
