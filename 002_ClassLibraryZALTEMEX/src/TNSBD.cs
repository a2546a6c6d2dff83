/*
 * Static data-access and session helper for an ASP.NET web application that uses Firebird
 * databases and a secondary MySQL database. Connection strings are built from .inf configuration
 * files and optional key files, then kept in Session entries, chiefly "TNSBD_Conexion", which the
 * query helpers that take no connection argument read through ZALTEMEX_GetSetConexionString. Login
 * runs through ZALTEMEX_VerificaConectarAEmpresa and then ZALTEMEX_VerificarUsuario. The first
 * points the session at an administration database and then at the chosen company's database. The
 * second checks a numeric password checksum and writes the session entries and remember-me
 * cookies. The remaining helpers run SELECTs, lookups and commands, read and write VARIOS
 * variables, compute document sequence numbers, check permissions and customer credit, and write
 * an audit log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.IO;
using System.Threading;
using System.Web.Configuration;
using DevExpress.Web;
using MySql.Data.MySqlClient;

using System.Web;

namespace ClassLibraryZALTEMEX
{
    public class TNSBD
    {
        /// <summary>
        /// Static, so one builder is shared by every request and session of the application rather
        /// than held per user; the connection strings the methods below actually use are kept in
        /// Session instead.
        /// </summary>
        public static FbConnectionStringBuilder TNSBD_ConexionBuilder = new FbConnectionStringBuilder("");
        /// <summary>
        /// Like the builder above, a static value shared by all sessions, not a per-user setting.
        /// </summary>
        public static string TNSBD_MySql_Conexion = "";
        public static MySqlConnectionStringBuilder TNSBD_MySql_ConexionBuilder = new MySqlConnectionStringBuilder("");
        /// <summary>
        /// Builds a Firebird connection string with the fixed SYSDBA user and pooling enabled,
        /// stores it as Session["TNSBD_Conexion"] and returns it; every later helper that reads
        /// that entry then talks to this database. For example server "srv1" and path
        /// "C:/data/EMP.GDB" give "data source=srv1;initial catalog=C:/data/EMP.GDB;user
        /// id=SYSDBA;password=..." with the given password and the pooling flag appended.
        /// </summary>
        public static string ZALTEMEX_SetConexionString(string pServer, string pRuta, string vPass)
        {

            HttpContext.Current.Session["TNSBD_Conexion"] = "data source=" + pServer + ";initial catalog=" + pRuta + ";user id=SYSDBA;password=" + vPass + "; pooling='true'";
            return HttpContext.Current.Session["TNSBD_Conexion"].ToString();
        }

        /// <summary>
        /// Returns the current Firebird connection string, or an empty string when none is set. As
        /// a side effect it refreshes Session["TNSBD_ConexionLOG"] with every "GDB" replaced by
        /// "LOG", so a catalog ending in ".GDB" maps to a sibling ".LOG" database. AddLog reads
        /// that entry without a null check, so this method must have run at least once in the
        /// session before logging.
        /// </summary>
        public static string ZALTEMEX_GetSetConexionString()
        {

            if (HttpContext.Current.Session["TNSBD_Conexion"] != null)
            {
                // Replace is case-sensitive and affects every occurrence, e.g. "initial
                // catalog=C:/DATA/EMP.GDB" becomes "initial catalog=C:/DATA/EMP.LOG", while a
                // lower-case ".gdb" path is left unchanged.
                HttpContext.Current.Session["TNSBD_ConexionLOG"] = HttpContext.Current.Session["TNSBD_Conexion"].ToString().Replace("GDB", "LOG");
                HttpContext.Current.Session["TNSBD_ConexionLOG"].ToString();

                return HttpContext.Current.Session["TNSBD_Conexion"].ToString();
            }
            else
            {
                return "";
            }

        }
        /// <summary>
        /// Builds the MySQL connection string from five VARIOS variables read through
        /// ZALTEMEX_LeeVar. That call queries whatever Firebird database Session["TNSBD_Conexion"]
        /// names at that moment. ZALTEMEX_VerificaConectarAEmpresa calls this only after switching
        /// that entry to the company database, so the variables come from there. A missing variable
        /// yields an empty part in the string rather than an error.
        /// </summary>
        public static string ZALTEMEX_SetConexionStringMySQL()
        {
            string vServidorMySql = ZALTEMEX_LeeVar("PortalOCServidor");
            string vPuertoMySql = ZALTEMEX_LeeVar("PortalOCPuerto");
            string vUsuarioMySql = ZALTEMEX_LeeVar("PortalOCUsuarioId");
            string vDataBaseMySql = ZALTEMEX_LeeVar("PortalOCBD");
            string vPasswordMySql = ZALTEMEX_LeeVar("PortalOCClave");

            // The parts are joined as literal "key = value" text separated by semicolons, so the
            // stored string is exactly this concatenation, with no escaping of the values.
            HttpContext.Current.Session["TNSBD_ConexionMySQL"] = "server = " + vServidorMySql + "; port = " + vPuertoMySql + "; Uid = " + vUsuarioMySql + "; Pwd = " + vPasswordMySql + "; database = " + vDataBaseMySql + "";
            return HttpContext.Current.Session["TNSBD_ConexionMySQL"].ToString();
        }

        /// <summary>
        /// Returns the MySQL string stored by ZALTEMEX_SetConexionStringMySQL, or an empty string
        /// if that has not run in this session; the MySQL helpers below open their connections with
        /// this value.
        /// </summary>
        public static string ZALTEMEX_GetConexionStringMySQL()
        {

            if (HttpContext.Current.Session["TNSBD_ConexionMySQL"] != null)
            {
                return HttpContext.Current.Session["TNSBD_ConexionMySQL"].ToString();
            }
            else
            {
                return "";
            }

        }
        /// <summary>
        /// Points a SqlDataSource at the session's current Firebird database by copying the
        /// connection string and setting the Firebird ADO.NET provider name, so declarative data
        /// binding uses the same database as the helper methods.
        /// </summary>
        public static void SetConexionDataSource(ref System.Web.UI.WebControls.SqlDataSource pDataSource)
        {
            pDataSource.ConnectionString = ZALTEMEX_GetSetConexionString();
            pDataSource.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }

        /// <summary>
        /// Loads the administration-database settings into Session. It first sets defaults: a
        /// database path, server "LOCALHOST", default flag "N", an empty company code and a
        /// built-in default password. These are then overridden from ADMINBD.inf, looked for first
        /// in App_Data and then at a fixed path on drive C. When neither file exists the defaults
        /// stay. A RUTACLBD line names a key file whose contents replace the password through
        /// ZALTEMEX_LeerArchivoClaveServer.
        /// </summary>
        public static void ZALTEMEX_LeerADMINBD_Inf()
        {
            string vArchivoDat = "";
            HttpContext.Current.Session["ConfigRutaBD"] = "C:/Visual ZALTEMEX/ADMIN.GDB";
            HttpContext.Current.Session["ConfigServidor"] = "LOCALHOST";
            HttpContext.Current.Session["ConfigPredeterminado"] = "N";
            HttpContext.Current.Session["CodEmpresa"] = "";

            HttpContext.Current.Session["PassFirebird"] = "masterkey";
            string vRutaArchivo = "";
            string vTexto = "";

            // The App_Data copy wins when both files exist; the fixed path is only a fallback.
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/App_Data/ADMINBD.inf")))
            {
                vRutaArchivo = HttpContext.Current.Server.MapPath("~/App_Data/ADMINBD.inf");
            }
            else if (System.IO.File.Exists(@"C:/Visual ZALTEMEX/ADMINBD.inf"))
            {
                vRutaArchivo = @"C:/Visual ZALTEMEX/ADMINBD.inf";
            }

            if (vRutaArchivo != "")
            {
                System.IO.StreamReader SInfo = new System.IO.StreamReader(vRutaArchivo);

                // Each line is tested against every key in turn. A match strips everything up to
                // and including the first '=' from vTexto itself, so later tests in the same pass
                // see only the value; "SERVIDOR=srv1", for example, leaves "srv1". Keys are found
                // anywhere in the line by a case-sensitive search, and a key repeated on a later
                // line overwrites the earlier value.
                while ((vTexto = SInfo.ReadLine()) != null)
                {

                    if (vTexto.IndexOf("RUTABD=", 0) != -1)
                    {
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        HttpContext.Current.Session["ConfigRutaBD"] = vTexto;

                    }
                    if (vTexto.IndexOf("SERVIDOR=", 0) != -1)
                    {
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        HttpContext.Current.Session["ConfigServidor"] = vTexto;

                    }
                    if (vTexto.IndexOf("PREDETERMINADO=", 0) != -1)
                    {
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        HttpContext.Current.Session["ConfigPredeterminado"] = vTexto;

                    }
                    if (vTexto.IndexOf("EMPRESA=", 0) != -1)
                    {
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        HttpContext.Current.Session["CodEmpresa"] = vTexto;
                    }

                    //Lee Ruta del Archivo de Claves para Firebird
                    if (vTexto.IndexOf("RUTACLBD", 0) != -1)
                    {
                        // The RUTACLBD test above has no '=' in its key, so any line containing
                        // that text matches; the value kept is whatever follows the first '='.
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        vArchivoDat = vTexto;
                    }

                }//end while
                SInfo.Close();
            }
            vRutaArchivo = "";

            //Leer Archivo .dat de ruta de claves
            if (vArchivoDat != "" && vArchivoDat != null)
            {
                // The key file is read only after the .inf file is closed and only when a RUTACLBD
                // line supplied a non-empty path; otherwise the default password set at the top
                // stays in Session["PassFirebird"].
                ZALTEMEX_LeerArchivoClaveServer(vArchivoDat);
            }
        }
        /// <summary>
        /// Reads ADMINBDN.inf (App_Data first, then a fixed path on drive C). When both RUTABD and
        /// SERVIDOR are present, it stores a Firebird connection string in
        /// Session["ConexionZALTEMEXNominaEmpresas"]. It returns false only when no file is found;
        /// a file lacking either key still returns true but leaves that entry untouched. Unlike
        /// ZALTEMEX_LeerADMINBD_Inf, a match here does not modify the line, so each key is
        /// extracted from the original text.
        /// </summary>
        public static bool ZALTEMEX_LeerADMINBDN_Inf()
        {
            #region lectura ADMINBDN

            // Lectura del archivo ADMINBDN.inf

            //contraseña por defecto para NOMINA si no se encuentra el archivo ADMINBDN
            HttpContext.Current.Session["PassFirebirdNom"] = "masterkey";
            string vrutadb = "";
            string vservidor = "";
            string vRutaArchivo = "";
            string vTexto = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/App_Data/ADMINBDN.inf")))
            {
                vRutaArchivo = HttpContext.Current.Server.MapPath("~/App_Data/ADMINBDN.inf");
            }
            else if (System.IO.File.Exists(@"C:/Visual ZALTEMEX/Nomina/ADMINBDN.inf"))
            {
                vRutaArchivo = @"C:/Visual ZALTEMEX/Nomina/ADMINBDN.inf";
            }
            else
            {
                return false;
            }

            if (vRutaArchivo != "")
            {
                System.IO.StreamReader SInfo = new System.IO.StreamReader(vRutaArchivo);

                while ((vTexto = SInfo.ReadLine()) != null)
                {

                    if (vTexto.IndexOf("RUTABD=", 0) != -1)
                    {
                        vrutadb = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                    }
                    if (vTexto.IndexOf("SERVIDOR=", 0) != -1)
                    {
                        vservidor = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                    }
                }//end while
                SInfo.Close();
            }
            if (vrutadb != "" && vrutadb != null && vservidor != "" && vservidor != null)
            {
                // The password is taken from Session["PassFirebird"], not from the PassFirebirdNom
                // entry set above. PassFirebird must therefore already exist, set by
                // ZALTEMEX_LeerADMINBD_Inf or a key file, or this ToString call throws.
                HttpContext.Current.Session["ConexionZALTEMEXNominaEmpresas"] = "data source=" + vservidor + ";initial catalog=" + vrutadb + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            }
            #endregion


            return true;
        }
        /// <summary>
        /// Builds Session["ConexionCRM"] from App_Data/ConexionCRM.inf, using the same RUTABD,
        /// SERVIDOR and RUTACLBD keys. It resets Session["PassFirebird"] to the default before
        /// reading, so only a key file named by RUTACLBD can supply a different password. That
        /// password also stays in the session for later callers. Returns false only when the file
        /// is missing, and true even if the connection string could not be formed.
        /// </summary>
        public static bool ZALTEMEX_LeerConexionCRM_Inf()
        {

            string vrutadb = "";
            string vservidor = "";
            string vArchivoDat = "";
            HttpContext.Current.Session["PassFirebird"] = "masterkey";
            // Lectura del archivo ConexionCRM.inf
            string vRutaArchivo = "";
            string vTexto = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/App_Data/ConexionCRM.inf")))
            {
                vRutaArchivo = HttpContext.Current.Server.MapPath("~/App_Data/ConexionCRM.inf");
            }
            else
            {
                return false;
            }

            if (vRutaArchivo != "")
            {
                System.IO.StreamReader SInfo = new System.IO.StreamReader(vRutaArchivo);

                while ((vTexto = SInfo.ReadLine()) != null)
                {

                    if (vTexto.IndexOf("RUTABD=", 0) != -1)
                    {
                        vrutadb = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                    }
                    if (vTexto.IndexOf("SERVIDOR=", 0) != -1)
                    {
                        vservidor = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                    }
                    //Lee Ruta del Archivo de Claves para Firebird
                    if (vTexto.IndexOf("RUTACLBD", 0) != -1)
                    {
                        vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        vArchivoDat = vTexto;
                    }
                }//end while
                SInfo.Close();
            }
            vRutaArchivo = "";

            //Leer Archivo .dat de ruta de claves
            if (vArchivoDat != "" && vArchivoDat != null)
            {
                ZALTEMEX_LeerArchivoClaveServer(vArchivoDat);
            }
            if (vrutadb != "" && vrutadb != null && vservidor != "" && vservidor != null)
            {
                HttpContext.Current.Session["ConexionCRM"] = "data source=" + vservidor + ";initial catalog=" + vrutadb + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            }
            return true;
        }

        /// <summary>
        /// Same procedure as ZALTEMEX_LeerConexionCRM_Inf, but for App_Data/ConexionPedidos.inf and
        /// Session["ConexionPedidos"], with one extra rule: lines containing an asterisk are
        /// ignored entirely.
        /// </summary>
        public static bool ZALTEMEX_LeerConexionPedidos_Inf()
        {

            string vrutadb = "";
            string vservidor = "";
            string vArchivoDat = "";
            HttpContext.Current.Session["PassFirebird"] = "masterkey";
            // Lectura del archivo ConexionPedidos.inf
            string vRutaArchivo = "";
            string vTexto = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/App_Data/ConexionPedidos.inf")))
            {
                vRutaArchivo = HttpContext.Current.Server.MapPath("~/App_Data/ConexionPedidos.inf");
            }
            else
            {
                return false;
            }

            if (vRutaArchivo != "")
            {
                System.IO.StreamReader SInfo = new System.IO.StreamReader(vRutaArchivo);

                while ((vTexto = SInfo.ReadLine()) != null)
                {
                    // The asterisk is searched anywhere in the line, not only at its start, so a
                    // value that itself contains '*' also causes its line to be skipped.
                    if (vTexto.IndexOf("*", 0) == -1)
                    {
                        if (vTexto.IndexOf("RUTABD=", 0) != -1)
                        {
                            vrutadb = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        }
                        if (vTexto.IndexOf("SERVIDOR=", 0) != -1)
                        {
                            vservidor = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                        }
                        //Lee Ruta del Archivo de Claves para Firebird
                        if (vTexto.IndexOf("RUTACLBD", 0) != -1)
                        {
                            vTexto = vTexto.Remove(0, vTexto.IndexOf("=", 0) + 1);
                            vArchivoDat = vTexto;
                        }
                    }
                }//end while
                SInfo.Close();
            }
            vRutaArchivo = "";

            //Leer Archivo .dat de ruta de claves
            if (vArchivoDat != "" && vArchivoDat != null)
            {
                ZALTEMEX_LeerArchivoClaveServer(vArchivoDat);
            }
            if (vrutadb != "" && vrutadb != null && vservidor != "" && vservidor != null)
            {
                HttpContext.Current.Session["ConexionPedidos"] = "data source=" + vservidor + ";initial catalog=" + vrutadb + ";user id=SYSDBA;password=" + HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";

            }

            return true;
        }
        /// <summary>
        /// Sets Session["PassFirebird"] from a key file. Only the file-name part of vrutaPass is
        /// used, and the file is looked for in App_Data, so "D:/keys/claves.dat" reads
        /// App_Data/claves.dat. Each line overwrites the entry, so the last line of the file
        /// becomes the password. An empty file, a missing file or an empty argument leaves the
        /// default that is set on entry.
        /// </summary>
        public static void ZALTEMEX_LeerArchivoClaveServer(string vrutaPass)
        {
            string vArchivoDat = "";
            string vTexto = "";
            string vRutaArchivo = "";
            HttpContext.Current.Session["PassFirebird"] = "masterkey";

            if (vrutaPass != "" && vrutaPass != null)
            {
                vArchivoDat = Path.GetFileName(vrutaPass);
                if (vArchivoDat != "")
                {
                    if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/App_Data/" + vArchivoDat)))
                    {
                        vRutaArchivo = HttpContext.Current.Server.MapPath("~/App_Data/" + vArchivoDat);
                    }

                    if (vRutaArchivo != "")
                    {
                        System.IO.StreamReader SInfo = new System.IO.StreamReader(vRutaArchivo);
                        while ((vTexto = SInfo.ReadLine()) != null)
                        {

                            HttpContext.Current.Session["PassFirebird"] = vTexto;
                        }//end while
                        SInfo.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Gatekeeper for protected pages. When the session has no UserId, it tries a silent
        /// re-login from the remember-me cookies and, on success, registers the user in the
        /// application-wide list. A valid session then loads configuration variables and copies
        /// TNSBD_Conexion into Conexion_Empresa. An invalid one is redirected to the mobile or
        /// desktop login page. Every path that reaches the end returns true, so callers learn of
        /// failure through the redirect, not the return value.
        /// </summary>
        public static bool ZALTEMEX_VerificarSesion()
        {
            string vCodEmpresa = "";
            string vUserId = "";
            string vClave = "";
            vCodEmpresa = ZALTEMEX_LeerCookie("CodEmpresa");
            vUserId = ZALTEMEX_LeerCookie("Usuario");
            vClave = ZALTEMEX_LeerClave();
            bool sesionValida = true;
            // Only a session without UserId is re-checked; a signed-in session skips straight to
            // the configuration step below.
            if (HttpContext.Current.Session["UserId"] == null)
            {
                sesionValida = false;
                // '&' binds tighter than '&&', so the four null tests are evaluated together and
                // the cookie's Expression subkey is read only when they all pass.
                // ZALTEMEX_LeerCookie and ZALTEMEX_LeerClave return empty strings rather than
                // null, so the three value tests pass whenever the NoCerrarSesion cookie exists.
                if (HttpContext.Current.Request.Cookies["NoCerrarSesion"] != null & vCodEmpresa != null & vUserId != null & vClave != null && HttpContext.Current.Request.Cookies["NoCerrarSesion"]["Expression"] == "True")
                {
                    if (vCodEmpresa != null)
                    {
                        // The single '&' runs both calls left to right. The company connection is
                        // set up first, and only then is the user checked through the connection
                        // string that call left in the session. On success the check sets
                        // Session["UserId"] and SessionStart, which are read just below.
                        if (ZALTEMEX_VerificaConectarAEmpresa(vCodEmpresa) & ZALTEMEX_VerificarUsuario(vUserId, vClave, vCodEmpresa))
                        {
                            sesionValida = true;
                        }
                    }
                    if (sesionValida)
                    {
                        string nameUsuario = HttpContext.Current.Session["UserId"].ToString();
                        HttpContext.Current.Session["IP"] = GetUserIP();
                        string IP = HttpContext.Current.Session["IP"].ToString();

                        // Application["UsuariosLogueados"] holds one "user-description-start-IP"
                        // string per signed-in session. ZALTEMEX_CerrarSession rebuilds that exact
                        // format to remove the entry, so any change here must be mirrored there.
                        // The Contains test keeps the same session from being listed twice when it
                        // re-validates.
                        if (HttpContext.Current.Application["UsuariosLogueados"] == null)
                        {
                            System.Collections.ArrayList arreUsuariosLogueados = new System.Collections.ArrayList();
                            arreUsuariosLogueados.Add(nameUsuario + "-" + ZALTEMEX_Lockup(nameUsuario, "USUARIOS", "NOMBRE", "DESCRIPCION") + "-" + HttpContext.Current.Session["SessionStart"].ToString() + "-" + IP);
                            HttpContext.Current.Application["UsuariosLogueados"] = arreUsuariosLogueados;
                        }
                        else
                        {
                            ArrayList arreUsuariosLogueados = (ArrayList)HttpContext.Current.Application["UsuariosLogueados"];
                            if (!arreUsuariosLogueados.Contains(nameUsuario + "-" + ZALTEMEX_Lockup(nameUsuario, "USUARIOS", "NOMBRE", "DESCRIPCION") + "-" + HttpContext.Current.Session["SessionStart"].ToString() + "-" + IP))
                            {
                                arreUsuariosLogueados.Add(nameUsuario + "-" + ZALTEMEX_Lockup(nameUsuario, "USUARIOS", "NOMBRE", "DESCRIPCION") + "-" + HttpContext.Current.Session["SessionStart"].ToString() + "-" + IP);
                            }

                            HttpContext.Current.Application["UsuariosLogueados"] = arreUsuariosLogueados;
                        }

                    }

                }

            }
            if (sesionValida)
            {
                // Only the "PS" project is handled by CargarVariablesConfiguracion, which copies
                // one VARIOS variable into the session.
                CargarVariablesConfiguracion("PS");
                #region Aqui se le asigna los valores de conexión del usuario

                //La variable queda con el Ruta y nombre del servidor y bd a conectarse
                object oConexion = HttpContext.Current.Session["TNSBD_Conexion"];
                // Conexion_Empresa keeps a copy of the company connection string.
                // ZALTEMEX_VerificarUsuario and ZALTEMEX_CerrarSession read that copy, while the
                // generic query helpers read TNSBD_Conexion.
                HttpContext.Current.Session["Conexion_Empresa"] = oConexion;
                #endregion
            }



            if (sesionValida == false)
            {
                // Response.Redirect with the default endResponse ends the request by throwing
                // ThreadAbortException, so the final return is only reached for valid sessions.
                if (HttpContext.Current.Request.Browser.IsMobileDevice)
                {
                    HttpContext.Current.Response.Redirect("/Movil/MLogin/MLogin.aspx");
                }

                else
                {
                    HttpContext.Current.Response.Redirect("~/Login.aspx");
                }
            }
            return true;
        }

        /// <summary>
        /// Metodo para Verificar si la Sesión del usuario se cerró,
        /// Con datos desde la Cookies de Login
        /// </summary>
        /// <returns></returns>
        public static bool ZALTEMEX_VerificarSesionLogin()
        {
            // Used on the login page when the remember-me cookie is present and set to "True": the
            // stored company, user and password are tried, and a successful login redirects to the
            // default page configured in Application. Unless the name is ADMIN, the user must hold
            // the operation code checked below. Without Conexion_Empresa the count stays 0, so
            // only ADMIN can go on. Returns false only when that check fails; a missing cookie or
            // a failed login attempt returns true.
            if (HttpContext.Current.Request.Cookies["NoCerrarSesion"] != null && HttpContext.Current.Request.Cookies["NoCerrarSesion"].Value != "" && HttpContext.Current.Request.Cookies["NoCerrarSesion"]["Expression"] != null && HttpContext.Current.Request.Cookies["NoCerrarSesion"]["Expression"] == "True")
            {
                string vCodEmpresa = "";
                string vUserId = "";
                string vClave = "";
                vCodEmpresa = ZALTEMEX_LeerCookie("CodEmpresa");
                vUserId = ZALTEMEX_LeerCookie("Usuario");
                vClave = ZALTEMEX_LeerClave();
                // The default here is PS1, switching to PG3 when Portal is set to anything other
                // than "S". ZALTEMEX_VerificarUsuario defaults to PG3 and uses PS1 only for "S",
                // so with Portal unset the two methods check different codes.
                string vTipoOperacion = "PS1";

                if (HttpContext.Current.Session["Portal"] != null)
                {
                    if (HttpContext.Current.Session["Portal"].ToString() != "S")
                    {
                        vTipoOperacion = "PG3";
                    }
                }
                int vCuentaUsuario = 0;
                if (HttpContext.Current.Session["Conexion_Empresa"] != null)
                {
                    // Single quotes in the user name are doubled before it is placed in the SQL
                    // literal, so O'NEIL becomes O''NEIL. The query runs against the connection
                    // saved in Conexion_Empresa.
                    vCuentaUsuario = Convert.ToInt32(ZALTEMEX_QValorStr("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUserId.Replace("'", "''") + "' and d.codigo='" + vTipoOperacion + "'", HttpContext.Current.Session["Conexion_Empresa"].ToString()));
                }
                //Valida sobre el servidor predeterminado
                if ((vCuentaUsuario > 0 || vUserId == "ADMIN"))
                {
                    // '&' runs both calls even when the company connection fails, so
                    // ZALTEMEX_VerificarUsuario still executes and, if it rejects the user, calls
                    // ZALTEMEX_CerrarSession.
                    if (ZALTEMEX_VerificaConectarAEmpresa(vCodEmpresa) & ZALTEMEX_VerificarUsuario(vUserId, vClave, vCodEmpresa))
                    {
                        if (HttpContext.Current.Request.Browser.IsMobileDevice)
                        {
                            HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultMovilLogin"].ToString());
                        }

                        else
                        {

                            HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultLogin"].ToString());
                        }

                    }
                }
                else
                {
                    return false;

                }
            }

            return true;
        }
        /// <summary>
        /// Funcion para conectar a empresa que se desea, Asigna los valores a las sesiones
        /// </summary>
        /// <param name="pEmpresaID"> Se refiere al código de la empresa que se desea conectar</param>
        /// <returns></returns>
        public static bool ZALTEMEX_VerificaConectarAEmpresa(string pEmpresaID)
        {
            // Connects the session to a company in two phases. First TNSBD_Conexion points at the
            // administration database from ADMINBD.inf so the EMPRESAS row for pEmpresaID can be
            // read. Then it is rebuilt for that company's server and database file. The EMPRESAS
            // lookups must therefore stay between the two ZALTEMEX_SetConexionString calls. A null
            // id returns false at once, and an unknown id makes every lookup return an empty
            // string.
            if (pEmpresaID == null)
            {
                return false;
            }
            string vServidor = "";
            string vRutaBD = "";

            ZALTEMEX_LeerADMINBD_Inf();
            vServidor = (HttpContext.Current.Session["ConfigServidor"] != null ? HttpContext.Current.Session["ConfigServidor"].ToString() : "");
            vRutaBD = (HttpContext.Current.Session["ConfigRutaBD"] != null ? HttpContext.Current.Session["ConfigRutaBD"].ToString() : "");
            string vPass = (HttpContext.Current.Session["PassFirebird"] != null ? HttpContext.Current.Session["PassFirebird"].ToString() : "");
            ZALTEMEX_SetConexionString(vServidor, vRutaBD, vPass);

            // When the .inf file marks the configuration as default ("S"), the administration
            // server is reused for the company. Otherwise the server name is read from the
            // company's RUTALOGO column, falling back to the administration server when that is
            // empty.
            if (HttpContext.Current.Session["ConfigPredeterminado"] != null && HttpContext.Current.Session["ConfigPredeterminado"].ToString() == "S")
            {
                vServidor = (HttpContext.Current.Session["ConfigServidor"] != null ? HttpContext.Current.Session["ConfigServidor"].ToString() : "");
            }
            else
            {
                vServidor = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "RUTALOGO");
            }
            if (vServidor == "")
            {
                vServidor = (HttpContext.Current.Session["ConfigServidor"] != null ? HttpContext.Current.Session["ConfigServidor"].ToString() : "");
            }

            // ARCHIVO holds the company's database path. NOMBRE is stored twice, as NomEmpresa and
            // NomPuestoAtencion, and ANOFIS is stored as AnoEmpresa.
            vRutaBD = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "ARCHIVO");


            HttpContext.Current.Session["NomEmpresa"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "NOMBRE");
            HttpContext.Current.Session["AnoEmpresa"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "ANOFIS");

            HttpContext.Current.Session["NomPuestoAtencion"] = ZALTEMEX_Lockup(pEmpresaID, "EMPRESAS", "EMPRESAID", "NOMBRE");

            // From here on TNSBD_Conexion names the company database. Every helper that reads it,
            // including the ZALTEMEX_LeeVar calls inside ZALTEMEX_SetConexionStringMySQL, works on
            // that database.
            ZALTEMEX_SetConexionString(vServidor, vRutaBD, HttpContext.Current.Session["PassFirebird"].ToString());
            //La variable queda con el Ruta y nombre del Servidor y bd a conectarse
            object oConexion = HttpContext.Current.Session["TNSBD_Conexion"];
            HttpContext.Current.Session["Conexion_Empresa"] = oConexion;


            //Conecta a MYSQL
            ZALTEMEX_SetConexionStringMySQL();
            // This count runs on the company Firebird database through ZALTEMEX_QValor, not on
            // MySQL. A working connection always yields a row with a count, so a non-empty result
            // means success; any error makes ZALTEMEX_QValor return an empty string and this
            // method return false.
            string vvalor = ZALTEMEX_QValor("SELECT  Count(*) AS resultado1 FROM usuarios");
            if (vvalor != "")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Funcion para activar cuentas de usuarios
        /// </summary>
        /// <param name="pUserName"></param>
        /// <param name="pPassword"></param>
        /// <param name="pEmpresaID"></param>
        /// <returns></returns>
        public static bool ZALTEMEX_VerificarUsuario(string pUserName, string pPassword, string pEmpresaID)
        {
            // Authenticates a user against the company database. Name and password are upper-cased
            // first, so both are case-insensitive, and a null argument throws here. The user must
            // exist and pass the checksum test below. Unless named ADMIN, the user must also hold
            // the portal's operation code: PS1 when Session["Portal"] is "S", otherwise PG3.
            // Success sets UserId and SessionStart, increments the UsersLogged counter and writes
            // 180-day cookies. Every failure calls ZALTEMEX_CerrarSession, which abandons the
            // session.
            pUserName = pUserName.ToUpper();
            pPassword = pPassword.ToUpper();

            // Se verifica que el USUARIOS.nombre exista.
            HttpContext.Current.Session["MensajeUsuario"] = "";
            #region Aqui se le asigna los valores de conexión del usuario

            // Sucid is fixed to "1" here. ZALTEMEX_consecutivo, ZALTEMEX_consecutivoCartera and
            // ZALTEMEX_ActConsecutivo filter sequence numbers by this value.
            HttpContext.Current.Session["Sucid"] = "1";

            #endregion

            // ZALTEMEX_Buscar counts matches through TNSBD_Conexion, which
            // ZALTEMEX_VerificaConectarAEmpresa must already have pointed at the company database;
            // with no connection string it returns false and the login fails.
            if (!ZALTEMEX_Buscar(pUserName, "usuarios", "nombre"))
            {
                ZALTEMEX_CerrarSession();
                return false;
            }
            int sumaUsuario = 0;
            int xValor;
            int largoUsuario;

            string vTipoOperacion = "PG3";
            if (HttpContext.Current.Session["Portal"] != null)
            {
                if (HttpContext.Current.Session["Portal"].ToString() == "S")
                {
                    vTipoOperacion = "PS1";
                }
            }

            // Counts DEUSUARIOS rows linking this user to the operation code, against
            // Conexion_Empresa. ADMIN bypasses the count but still needs a matching checksum. If
            // the query fails, ZALTEMEX_QValorStr returns an empty string and Convert.ToInt32 then
            // throws FormatException.
            if ((Convert.ToInt32(ZALTEMEX_QValorStr("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + pUserName.Replace("'", "''") + "' and d.codigo='" + vTipoOperacion + "'", HttpContext.Current.Session["Conexion_Empresa"].ToString())) > 0 || pUserName == "ADMIN"))
            {
                //se optiene los datos que se requieren para la clave
                string strClave = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "clave");
                string strVUsId = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "usuid");
                string strPassword = pPassword;
                // Logica para validar que las claves sean iguales dependiendo de los cálculos anteriores deben ser iguales     
                sumaUsuario = 0;

                // The stored clave is a checksum. Each character code is multiplied by its 1-based
                // position and the products are summed. When the VARIOS variable "NV"+usuid has
                // content, the usuid, that number and the password length are added. For password
                // "AB", usuid 5 and NV value 300: 65*1 + 66*2 = 197, plus 5 + 300 + 2 = 504, which
                // must equal USUARIOS.clave. CambiarPass writes values with the same formula.
                largoUsuario = strPassword.Length;
                for (int i = 0; i < largoUsuario; i++)
                {
                    sumaUsuario = sumaUsuario + ((int)(strPassword.Substring(i, 1).ToCharArray()[0]) * (i + 1));
                }
                string vContenido = ZALTEMEX_Lockup("NV" + strVUsId, "varios", "variab", "contenido");
                if (vContenido != "")
                {
                    // Convert.ToInt32 on the usuid or the NV value here, and on clave below,
                    // throws for non-numeric text; no handler in this method catches it.
                    sumaUsuario = sumaUsuario + Convert.ToInt32(strVUsId) + Convert.ToInt32(vContenido) + largoUsuario;
                }


                xValor = 0;
                if (!String.IsNullOrEmpty(strClave))
                {
                    xValor = Convert.ToInt32(strClave);
                }

                // On a mismatch, as when the operation code is missing, the session is closed and
                // false returned; the only message handling is the clearing of MensajeUsuario.
                if (xValor == sumaUsuario)
                {

                    HttpContext.Current.Session["UserId"] = pUserName;
                    HttpContext.Current.Session["SessionStart"] = DateTime.Now.ToString("dd/MMM/yyyy H:mm");

                    // Application.Lock serialises the read-increment-write of UsersLogged across
                    // concurrent requests; ZALTEMEX_CerrarSession decrements the same counter.
                    HttpContext.Current.Application.Lock();

                    if (HttpContext.Current.Application["UsersLogged"] == null)
                    {
                        HttpContext.Current.Application["UsersLogged"] = 1;
                    }
                    else
                    {
                        HttpContext.Current.Application["UsersLogged"] = (int)HttpContext.Current.Application["UsersLogged"] + 1;
                    }

                    HttpContext.Current.Application.UnLock();
                    if (pUserName != "")
                    {
                        // These cookies feed the silent re-login in ZALTEMEX_VerificarSesion and
                        // ZALTEMEX_VerificarSesionLogin. The name is stored as given, the password
                        // protected by ZALTEMEX_CifrarClave, and the company code only when one
                        // was supplied.
                        HttpContext.Current.Response.Cookies["Usuario"]["Expression"] = pUserName;
                        HttpContext.Current.Response.Cookies["Usuario"].Expires = DateTime.Now.AddDays(180);
                        HttpContext.Current.Response.Cookies["Clave"]["Expression"] = ZALTEMEX_CifrarClave(pPassword);
                        HttpContext.Current.Response.Cookies["Clave"].Expires = DateTime.Now.AddDays(180);

                    }
                    if (pEmpresaID != "" && pEmpresaID != null)
                    {
                        HttpContext.Current.Response.Cookies["CodEmpresa"]["Expression"] = pEmpresaID;
                        HttpContext.Current.Response.Cookies["CodEmpresa"].Expires = DateTime.Now.AddDays(180);
                    }
                    return true;
                }
                //invalid username or password;
                ZALTEMEX_CerrarSession();
                return false;
            }
            ZALTEMEX_CerrarSession();
            return false;
        }
        /// <summary>
        /// Cierra la sesion del Usuario.
        /// </summary>
        public static void ZALTEMEX_CerrarSession()
        {
            // Logs the user out. For portal "P" sessions, it removes the entry
            // ZALTEMEX_VerificarSesion added to UsuariosLogueados. It rebuilds the same
            // "user-description-start-IP" string, with the description looked up on
            // Conexion_Empresa. If any part differs from the stored one, Contains fails and the
            // entry stays. Then the UsersLogged counter is decremented for a signed-in user and
            // the session is abandoned.
            if (HttpContext.Current.Session["Portal"] != null)
            {
                if (HttpContext.Current.Session["Portal"].ToString() == "P")
                {
                    if (HttpContext.Current.Session["UserId"] != null)
                    {
                        string vConexionActual = (HttpContext.Current.Session["Conexion_Empresa"] != null ? HttpContext.Current.Session["Conexion_Empresa"].ToString() : "");
                        string vIP = (HttpContext.Current.Session["IP"] != null ? HttpContext.Current.Session["IP"].ToString() : "");
                        ArrayList arreUsuariosLogueados = (ArrayList)HttpContext.Current.Application["UsuariosLogueados"];
                        string nameUsuario = HttpContext.Current.Session["UserId"] != null ? HttpContext.Current.Session["UserId"].ToString() : "";
                        string sUsuario = nameUsuario + "-" + ZALTEMEX_Lockup(nameUsuario, "USUARIOS", "NOMBRE", "DESCRIPCION", vConexionActual) + "-" + (HttpContext.Current.Session["SessionStart"] != null ? HttpContext.Current.Session["SessionStart"].ToString() : "") + "-" + vIP + "";
                        if (arreUsuariosLogueados.Contains(sUsuario))
                        {
                            arreUsuariosLogueados.Remove(sUsuario);
                        }

                        HttpContext.Current.Application["UsuariosLogueados"] = arreUsuariosLogueados;
                    }
                }
            }
            // The decrement happens only when UserId is set, matching the increment in
            // ZALTEMEX_VerificarUsuario; UserId is set to null further down, so a second logout
            // call in the same request does not decrement again.
            if (HttpContext.Current.Session["UserId"] != null)
            {
                if (HttpContext.Current.Application["UsersLogged"] != null)
                {
                    HttpContext.Current.Application["UsersLogged"] = (int)HttpContext.Current.Application["UsersLogged"] - 1;
                }
            }
            // Abandon takes effect when the request ends, so the entries set below still apply for
            // the rest of this request. The password cookie keeps its name but its Expression
            // value is blanked.
            HttpContext.Current.Session.Abandon();
            HttpContext.Current.Session["UserId"] = null;
            HttpContext.Current.Session["NomEmpresa"] = "";
            HttpContext.Current.Session["AnoEmpresa"] = "";
            HttpContext.Current.Session["TNSBD_Conexion"] = "";
            HttpContext.Current.Session["ErrorTNSBD"] = "";
            HttpContext.Current.Response.Cookies["Clave"]["Expression"] = "";
            HttpContext.Current.Session["MensajeUsuario"] = "";
            HttpContext.Current.Session["Movil"] = "False";
            HttpContext.Current.Session["TipoModulo"] = "";
        }
        /// <summary>
        /// Clave para la cookie "Clave": cifrada y firmada con la llave de la máquina, nunca en claro.
        /// </summary>
        public static string ZALTEMEX_CifrarClave(string pClave)
        {
            // MachineKey.Protect encrypts and signs the UTF-8 bytes with the application's machine
            // key under the purpose "Clave", and UrlTokenEncode makes the bytes fit for a cookie
            // value. ZALTEMEX_LeerClave reverses this with the same purpose. Changing the purpose
            // string or the machine key makes existing cookies fail to decode.
            return HttpServerUtility.UrlTokenEncode(System.Web.Security.MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(pClave), "Clave"));
        }
        /// <summary>
        /// Lee la clave de la cookie "Clave"; una cookie escrita antes en claro se lee como está.
        /// </summary>
        public static string ZALTEMEX_LeerClave()
        {
            // Every exception is caught, so an empty or missing cookie, a tampered value, or one
            // protected under a different machine key comes back as the raw cookie text. The
            // caller always gets a string, possibly empty.
            string vClave = ZALTEMEX_LeerCookie("Clave");
            try
            {
                return System.Text.Encoding.UTF8.GetString(System.Web.Security.MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(vClave), "Clave"));
            }
            catch (Exception)
            {
                return vClave;
            }
        }
        /// <summary>
        /// Lee Cookies enviada.
        /// </summary>
        /// <param name="vCookie">Parametro String con nombre de cookies</param>
        /// <returns></returns>
        public static string ZALTEMEX_LeerCookie(string vCookie)
        {
            // Cookies written by this class keep their value in the "Expression" subkey; the
            // result is the empty string, never null, when either the cookie or the subkey is
            // missing.
            if (HttpContext.Current.Request.Cookies[vCookie] != null)
            {
                if (HttpContext.Current.Request.Cookies[vCookie]["Expression"] != null)
                {
                    return HttpContext.Current.Request.Cookies[vCookie]["Expression"].ToString();
                }
            }

            return "";
        }
        /// <summary>
        /// Verifica que el usuario tiene permiso para la operación.
        /// </summary>
        /// <param name="pOperacion">Código de la operación.</param>
        /// <returns></returns>
        public static bool ZALTEMEX_Permiso(string pOperacion, System.Boolean pTipoPagina)
        {
            // ADMIN is granted everything. For other users two ids are resolved: sVRolUsuario is
            // the user's own usuid, and sVCodigoUsuario is the usuid of the USUARIOS row named by
            // this user's rol. When that second id exists, the role's permission rows are counted;
            // otherwise the user's own. Success sets MensajeUsuario to a single space. Failure,
            // including having no UserId, stores a message with the operation's description and
            // returns false.
            object vConexion = HttpContext.Current.Session["TNSBD_Conexion"];
            HttpContext.Current.Session["MensajeUsuario"] = "";
            if (HttpContext.Current.Session["UserId"] != null) // El usuario se logueo al programa 
            {
                string vUsuario = HttpContext.Current.Session["UserId"].ToString();
                //Si es el usuario administrador entonces no toca revisar los permisos
                if (vUsuario == "ADMIN")
                {
                    return true;
                }
                string sVRolUsuario;
                string sVCodigoUsuario;
                string sVScript;
                sVRolUsuario = ZALTEMEX_Lockup(vUsuario, "usuarios", "nombre", "usuid");
                // An empty rol makes the outer lookup return an empty string, because
                // ZALTEMEX_Lockup blanks results for an empty search value, and that selects the
                // no-role query.
                sVCodigoUsuario = ZALTEMEX_Lockup(ZALTEMEX_Lockup(vUsuario, "usuarios", "nombre", "rol"), "usuarios", "nombre", "usuid");
                //El Rol es el repositorio donde estan los permisos por defecto
                if (sVCodigoUsuario != "")
                {
                    sVScript = "SELECT COUNT(*) AS permisos FROM DEUSUARIOS WHERE usuid='" + sVCodigoUsuario + "' and CODIGO='" + pOperacion + "'";
                }
                else
                {
                    //El usuario no tiene rol
                    sVScript = "SELECT 100 as cien, COUNT(*) AS permisos FROM DEUSUARIOS WHERE usuid='" + sVRolUsuario + "' and CODIGO='" + pOperacion + "'";
                }

                // The first row's permisos value decides the result: the inner loop returns or
                // continues on its first pass, so the number of columns does not matter. The
                // no-role query's extra constant column is ignored.
                DataTable nDataSet = TNSBD.ZALTEMEX_QTConsulta(sVScript);

                foreach (DataRow nDataRow in nDataSet.Rows)
                {
                    foreach (DataColumn nDataColumn in nDataSet.Columns)
                    {
                        if (Convert.ToInt32(nDataRow["permisos"].ToString()) > 0)
                        {
                            HttpContext.Current.Session["MensajeUsuario"] = " ";
                            return true;
                        }
                    }
                }

            }
            //Si no hay usuario logueado entonces no debe tener acceso al site.
            HttpContext.Current.Session["MensajeUsuario"] = "No tiene permiso para esta opción " + ZALTEMEX_Lockup(pOperacion, "OPERACION", "CODIGO", "DESCRIPCION") + "!";

            return false;
        }
        /// <summary>
        /// Función para fijar por defecto el tema.
        /// </summary>
        public static void ZALTEMEX_FijarTema()
        {
            // Applies the DevExpress theme stored per user in VARIOS: "TEMAMOVIL" plus usuid for
            // browsers reported as mobile, "TEMA" plus usuid otherwise, so a usuid of 0006 reads
            // TEMA0006. A variable that does not exist yields an empty theme name.
            if (HttpContext.Current.Session["UserId"] != null) //El usuario se logueo al programa
            {
                string sUsuId = ZALTEMEX_Lockup(HttpContext.Current.Session["UserId"].ToString(), "usuarios", "nombre", "usuid");
                if (sUsuId != null)
                {
                    if (HttpContext.Current.Request.Browser.IsMobileDevice)
                    {
                        DevExpress.Web.ASPxWebControl.GlobalTheme = ZALTEMEX_LeeVar("TEMAMOVIL" + sUsuId);
                    }
                    else
                    {
                        DevExpress.Web.ASPxWebControl.GlobalTheme = ZALTEMEX_LeeVar("TEMA" + sUsuId);
                    }
                }
            }

        }
        public static void ZALTEMEX_Debug(string pMensaje)
        {
        }

        /// <summary>
        /// Graba tema seleccionado por el usuario en la variable "tema&&&&"
        /// donde &&&& es el código de usuario.
        /// por ejemplo: "tema0006"
        /// donde 0006 es el código de usuario
        /// 
        /// </summary>
        /// <param name="pTema"></param>
        public static void ZALTEMEX_GrabarTema(string pTema)
        {
            // Stores pTema under "TEMA"+usuid through ZALTEMEX_GrabaVar, which creates the
            // variable if needed and then updates it; ZALTEMEX_FijarTema reads it back. Without a
            // signed-in user nothing is saved.
            if (HttpContext.Current.Session["UserId"] != null)
            {
                string sUsuId = ZALTEMEX_Lockup(HttpContext.Current.Session["UserId"].ToString(), "usuarios", "nombre", "usuid");
                ZALTEMEX_GrabaVar("TEMA" + sUsuId, pTema);
            }


        }
        /// <summary>
        /// Graba tema seleccionado por el usuario en la variable "temamovil&&&&"
        /// donde &&&& es el código de usuario.
        /// por ejemplo: "temamovil0006"
        /// donde 0006 es el código de usuario
        /// </summary>
        /// <param name="pTema"></param>
        public static void ZALTEMEX_GrabarTemaMovil(string pTema)
        {
            // Mobile counterpart: it writes "TEMAMOVIL"+usuid, the variable ZALTEMEX_FijarTema
            // reads when the browser reports a mobile device.
            if (HttpContext.Current.Session["UserId"] != null)
            {
                string sUsuId = ZALTEMEX_Lockup(HttpContext.Current.Session["UserId"].ToString(), "usuarios", "nombre", "usuid");
                ZALTEMEX_GrabaVar("TEMAMOVIL" + sUsuId, pTema);
            }
        }
        /// <summary>
        /// Returns true when at least one row of pTabla has pCampo equal to pValor in the
        /// TNSBD_Conexion database. Table and column names are inserted into the SQL text, while
        /// the value is a parameter, with null sent as an empty string. An empty connection string
        /// returns false without querying. Any error, including a failed open, is recorded in
        /// Session["ErrorTNSBD"] and also gives false.
        /// </summary>
        public static bool ZALTEMEX_Buscar(string pValor, string pTabla, string pCampo)
        {

            const bool encontrado = false;
            if (ZALTEMEX_GetSetConexionString() == "")
            {
                return encontrado;
            }
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());

            try
            {
                xConexion.Open();
                FbCommand argComando = new FbCommand("SELECT  Count(*) AS existe FROM " + pTabla + " WHERE " + pCampo + "=@pValor", xConexion);
                argComando.Parameters.AddWithValue("@pValor", pValor ?? "");
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    if (Convert.ToInt32(argReader["existe"].ToString()) > 0)
                    {
                        return true;
                    }
                }
                argReader.Close();

                return encontrado;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return encontrado;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }

        }
        /// <summary>
        /// puntero a datos pero no se puede cerrar la conexion
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static FbDataReader ZALTEMEX_QfConsulta(string pSelect)
        {
            // Returns an open reader on the session's Firebird database.
            // CommandBehavior.CloseConnection ties the connection to the reader, so the caller
            // must close or dispose the reader to release it. Text not starting with SELECT
            // becomes an empty command, which fails and returns null. No Trim is applied, so
            // leading spaces cause that rejection too. pSelect needs at least six characters,
            // since Substring(0, 6) otherwise throws before the try.
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());
            if (!pSelect.ToUpper().Substring(0, 6).Equals("SELECT"))
            {
                pSelect = "";
            }
            FbCommand argComando = new FbCommand(pSelect, xConexion);
            try
            {
                xConexion.Open();
                return argComando.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                xConexion.Close();
                xConexion.Dispose();
            }
            return null;
        }
        /// <summary>
        /// DataTable
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static DataTable ZALTEMEX_QTConsulta(string pSelect, params FbParameter[] pParametros)
        {

            // Runs a SELECT on the session database and loads the whole result into a DataTable.
            // The connection is closed in finally, so the table stays usable after return.
            // Optional FbParameters are attached to the command. The SELECT test ignores case and
            // surrounding whitespace, but the original text is executed. Errors are recorded in
            // Session["ErrorTNSBD"] and give null, which callers must check.
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());
            xConexion.ConnectionString = ZALTEMEX_GetSetConexionString();

            if (!pSelect.ToUpper().Trim().Substring(0, 6).Equals("SELECT"))
            {
                pSelect = "";
            }
            FbCommand argComando = new FbCommand(pSelect, xConexion);
            argComando.Parameters.AddRange(pParametros);
            try
            {
                xConexion.Open();
                System.Data.DataTable data = new DataTable();
                data.Load(argComando.ExecuteReader());
                return data;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
            return null;
        }

        /// <summary>
        /// DataTable con Cadena de Conexion
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static DataTable ZALTEMEX_QTConsulta(string pSelect, string vCadconexion)
        {
            // Same as the parameter overload but on a caller-supplied connection string and
            // without parameters; text that is not a SELECT returns null without opening a
            // connection.
            FbConnection xConexion = new FbConnection(vCadconexion);


            if (!pSelect.ToUpper().Trim().Substring(0, 6).Equals("SELECT"))
            {
                pSelect = "";
            }
            if (pSelect != "" && pSelect != null)
            {
                FbCommand argComando = new FbCommand(pSelect, xConexion);
                try
                {
                    xConexion.Open();
                    System.Data.DataTable data = new DataTable();
                    data.Load(argComando.ExecuteReader());
                    return data;
                }
                catch (System.Exception xPregunta)
                {
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vCadconexion, xPregunta.ToString());
                }
                finally
                {
                    xConexion.Close();
                    xConexion.Dispose();
                }
            }
            return null;
        }

        /// <summary>
        /// DataTable
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static DataTable ZALTEMEX_QTConsulta(string pSelect, FbConnection vConexion)
        {
            // Uses a connection the caller owns and has already opened; it is neither opened nor
            // closed here, so the caller keeps control of its lifetime. Errors give null and leave
            // the connection as it was.
            if (!pSelect.ToUpper().Substring(0, 6).Equals("SELECT"))
            {
                pSelect = "";
            }
            FbCommand argComando = new FbCommand(pSelect, vConexion);
            try
            {
                System.Data.DataTable data = new DataTable();
                data.Load(argComando.ExecuteReader());
                return data;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n ", xPregunta.ToString());
            }
            return null;
        }
        /// <summary>
        /// puntero a datos pero no se puede cerrar la conexion
        /// </summary>
        /// <param name="vCommand"></param>
        /// <returns></returns>
        public static FbDataReader ZALTEMEX_QConsultaTr(FbCommand vCommand)
        {
            // Executes a command the caller fully prepared, including connection, parameters and
            // any transaction, and returns its reader; closing reader and connection is the
            // caller's job. Errors give null with the message in Session["ErrorTNSBD"].
            try
            {
                return vCommand.ExecuteReader();
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
            }
            return null;
        }
        /// <summary>
        /// Modificar, insertar, eliminar
        /// </summary>
        /// <param name="pComando"></param>
        /// <returns></returns>
        public static int ZALTEMEX_QComando(string pComando)
        {
            // Runs an INSERT, UPDATE, DELETE or other non-query on the session database and
            // returns the affected row count. Any error is recorded in Session["ErrorTNSBD"] and
            // returns -1, and the connection is closed in finally either way. A result of 0
            // therefore means the statement succeeded but matched no rows, which differs from
            // failure.
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());

            try
            {
                FbCommand argComando = new FbCommand(pComando, xConexion);
                xConexion.Open();
                int cantreg = argComando.ExecuteNonQuery();
                return cantreg;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return -1;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }

        }
        /// <summary>
        /// Modificar, insertar, eliminar
        /// </summary>
        /// <param name="pComando"></param>
        /// <returns></returns>
        public static int ZALTEMEX_QComandoStr(string pComando, string conexion)
        {
            // Same as ZALTEMEX_QComando, but the statement runs on the connection string passed
            // in, with the same count-or-minus-one result.
            FbConnection xConexion = new FbConnection(conexion);

            try
            {
                FbCommand argComando = new FbCommand(pComando, xConexion);
                xConexion.Open();
                int cantreg = argComando.ExecuteNonQuery();
                return cantreg;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return -1;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }

        }
        /// <summary>
        /// Devuelve un texto que normalmente es el único campo seleccionado
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static string ZALTEMEX_QValor(string pSelect, params FbParameter[] pParametros)
        {
            // Returns the first column of the first row as text. No rows, a NULL value and an
            // error all give an empty string, so only Session["ErrorTNSBD"] tells a failure apart.
            // ZALTEMEX_VerificaConectarAEmpresa relies on this to test a new connection.
            string vRetorna = "";
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());
            try
            {
                FbCommand argComando = new FbCommand(pSelect, xConexion);
                argComando.Parameters.AddRange(pParametros);
                xConexion.Open();
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[0].ToString();
                }
                argReader.Close();
                return vRetorna;

            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return vRetorna;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }

        /// <summary>
        /// Devuelve un texto que normalmente es el único campo seleccionado,
        /// con Cadena de Conexion
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static string ZALTEMEX_QValorStr(string pSelect, string conexion)
        {
            // Variant of ZALTEMEX_QValor on an explicit connection string and without parameters,
            // with the same empty-string result for no rows, NULL or error.
            string vRetorna = "";
            FbConnection xConexion = new FbConnection(conexion);
            try
            {
                FbCommand argComando = new FbCommand(pSelect, xConexion);
                xConexion.Open();
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[0].ToString();
                }
                argReader.Close();
                return vRetorna;

            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return vRetorna;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }
        /// <summary>
        /// puntero a datos pero no se puede cerrar la conexion - Base de datos Portal Ofertas Combustibles MYSQL
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static MySqlDataReader ZALTEMEX_MySql_QConsulta(string pSelect)
        {
            // MySQL counterpart of ZALTEMEX_QfConsulta, using the string from
            // ZALTEMEX_GetConexionStringMySQL; the reader owns the connection through
            // CloseConnection, so the caller must close it. The SELECT test sits inside the try,
            // so short text or a failed open returns null instead of throwing.
            try
            {
                MySqlConnection xConexion = new MySqlConnection(ZALTEMEX_GetConexionStringMySQL());
                if (!pSelect.ToUpper().Substring(0, 6).Equals("SELECT"))
                {
                    pSelect = "";
                }
                MySqlCommand argComando = new MySqlCommand(pSelect, xConexion);

                xConexion.Open();
                return argComando.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetConexionStringMySQL(), xPregunta.ToString());
            }
            return null;
        }

        /// <summary>
        /// puntero a datos pero no se puede cerrar la conexion
        /// </summary>
        /// <param name="vCommand"></param>
        /// <returns></returns>
        public static MySqlDataReader ZALTEMEX_MySql_QConsultaTr(MySqlCommand vCommand)
        {
            // Executes a caller-built MySQL command and returns its reader, or null after
            // recording the error; the caller closes both reader and connection.
            try
            {
                return vCommand.ExecuteReader();
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetConexionStringMySQL(), xPregunta.ToString());
            }
            return null;
        }
        /// <summary>
        /// DataTable
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static DataTable ZALTEMEX_MySql_QTConsulta(string pSelect)
        {

            // Loads a MySQL SELECT into a DataTable and closes the connection in finally. The
            // SELECT test is outside the try, so text shorter than six characters throws to the
            // caller. Text that is not a SELECT becomes an empty command that fails and returns
            // null.
            MySqlConnection xConexion = new MySqlConnection(ZALTEMEX_GetConexionStringMySQL());
            xConexion.ConnectionString = ZALTEMEX_GetConexionStringMySQL();

            if (!pSelect.ToUpper().Substring(0, 6).Equals("SELECT"))
            {
                pSelect = "";

            }

            MySqlCommand argComando = new MySqlCommand(pSelect, xConexion);
            try
            {
                xConexion.Open();
                System.Data.DataTable data = new DataTable();
                data.Load(argComando.ExecuteReader());
                return data;

            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Modificar, insertar, eliminar. con Base de datos Portal Ofertas Combustibles
        /// </summary>
        /// <param name="pComando"></param>
        /// <returns></returns>
        public static int ZALTEMEX_MySql_QComando(string pComando)
        {
            // Runs a non-query on the MySQL database and returns the affected row count, or -1
            // after recording the error in Session["ErrorTNSBD"].
            MySqlConnection xConexion = new MySqlConnection(ZALTEMEX_GetConexionStringMySQL());

            try
            {
                MySqlCommand argComando = new MySqlCommand(pComando, xConexion);
                xConexion.Open();
                int cantreg = argComando.ExecuteNonQuery();
                return cantreg;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetConexionStringMySQL(), xPregunta.ToString());
                return -1;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }

        }

        /// <summary>
        /// Modificar, insertar, eliminar
        /// </summary>
        /// <param name="pComando"></param>
        /// <returns></returns>
        public static int ZALTEMEX_QComandoT(string pComando, FbConnection pConexion, FbTransaction pTransaccion)
        {
            // Runs a non-query inside the caller's transaction. The connection is opened only if
            // it is not already open and is never closed, so several calls can share one
            // transaction that the caller commits or rolls back. Exceptions are not caught, so a
            // failure reaches the caller, which can then roll back.
            FbCommand argComando = new FbCommand(pComando, pConexion);
            argComando.Transaction = pTransaccion;
            if (pConexion.State != ConnectionState.Open)
            {
                pConexion.Open();
            }
            int cantreg = argComando.ExecuteNonQuery();
            return cantreg;
        }
        /// <summary>
        /// Agrega un parametro al datasource
        /// </summary>
        /// <param name="vName"></param>
        /// <param name="vControlID"></param>
        /// <param name="vPropertyName"></param>
        /// <param name="vType"></param>
        /// <param name="vDataSource"></param>
        /// <returns></returns>
        public static System.Web.UI.WebControls.ControlParameter CreaControlParameter(string vName, string vControlID, string vPropertyName, System.TypeCode vType, System.Web.UI.WebControls.SqlDataSource vDataSource)
        {

            // Builds a ControlParameter bound to a control's property and adds the same instance
            // to both UpdateParameters and InsertParameters, so one call serves both commands; the
            // parameter is also returned for further setup.
            System.Web.UI.WebControls.ControlParameter sQlModelo;

            sQlModelo = new System.Web.UI.WebControls.ControlParameter();

            sQlModelo.Name = vName;
            sQlModelo.ControlID = vControlID;
            sQlModelo.PropertyName = vPropertyName;
            sQlModelo.Type = vType;

            vDataSource.UpdateParameters.Add(sQlModelo);
            vDataSource.InsertParameters.Add(sQlModelo);


            return sQlModelo;
        }
        public static void validaingresoxruta(string idpaciente, string idtipoHC)
        {
            // Sends the user to the default page configured in Application (mobile or desktop)
            // when either id is null or empty, and otherwise does nothing; the redirect ends the
            // request.
            if (idpaciente == null || idpaciente == "" || idtipoHC == null || idtipoHC == "")
            {
                if (HttpContext.Current.Request.Browser.IsMobileDevice)
                {
                    HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultMovilLogin"].ToString());
                }

                else
                {
                    HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultLogin"].ToString());

                }
            }
        }

        public static string SavePostedFile(UploadedFile uploadedFile, string vNombreImagen, string vRuta)
        {
            // Saves a DevExpress uploaded file in the mapped virtual folder under the given name.
            // Returns that name, or an empty string without saving when the upload failed its
            // validation.
            if (!uploadedFile.IsValid)
                return string.Empty;
            string savedFileName = Path.Combine(HttpContext.Current.Server.MapPath(vRuta), vNombreImagen);
            uploadedFile.SaveAs(savedFileName);
            return vNombreImagen;
        }

        /// <summary>
        /// Función para obtener los Valor de configuración de la tabla de VARIOS.
        /// </summary>
        /// <param name="vProyecto"></param>
        public static void CargarVariablesConfiguracion(string vProyecto)
        {

            // Only project code "PS" is handled. It copies variable PSMSNABANDONARPAG into
            // Session["PSMNSABANDONARPAG"], so readers must use the session key exactly as written
            // here.
            if (vProyecto == "PS")
            {
                HttpContext.Current.Session["PSMNSABANDONARPAG"] = ZALTEMEX_LeeVar("PSMSNABANDONARPAG");
            }

        }
        //funcion Lockup de combo box
        /// <summary>
        /// retorna valor de consulta conectando a CONEXION
        /// </summary>
        /// <param name="pValorBuscar"></param>
        /// <param name="pTabla"></param>
        /// <param name="pCampo"></param>
        /// <param name="pRetorna"></param>
        /// <returns></returns>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna)
        {
            // Generic single-value lookup on the session database. It returns column pRetorna of
            // the first row where pCampo equals pValorBuscar. No match, a NULL value or an error
            // gives an empty string. Table and column names are placed in the SQL text, while the
            // search value is a parameter. The connection is opened and closed within the call.
            string vRetorna = "";
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());
            try
            {
                FbCommand argComando = new FbCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=@pValorBuscar", xConexion);
                argComando.Parameters.AddWithValue("@pValorBuscar", pValorBuscar ?? "");
                xConexion.Open();
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[pRetorna].ToString();
                }
                // The empty-value rule is applied after reading, so the query still runs, but an
                // empty search value always returns an empty string even when a row matches.
                if (pValorBuscar == "")
                {
                    vRetorna = "";
                }
                argReader.Close();
                return vRetorna;

            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return vRetorna;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }
        /// <summary>
        /// retorna valor de consulta conectando a CONEXION c/s conexion
        /// retorna valor de consulta conectando a CRM
        /// </summary>
        /// <param name="pValorBuscar"></param>
        /// <param name="pTabla"></param>
        /// <param name="pCampo"></param>
        /// <param name="pRetorna"></param>
        /// <returns></returns>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna, string pConexion)
        {
            // Same lookup on a caller-supplied connection string, opened and closed here, for
            // databases other than the session's.
            string vRetorna = "";
            FbConnection xConexion = new FbConnection(pConexion);
            try
            {
                FbCommand argComando = new FbCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=@pValorBuscar", xConexion);
                argComando.Parameters.AddWithValue("@pValorBuscar", pValorBuscar ?? "");
                xConexion.Open();
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[pRetorna].ToString();
                }
                if (pValorBuscar == "")
                {
                    vRetorna = "";
                }
                argReader.Close();
                return vRetorna;

            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return vRetorna;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }
        /// <summary>
        /// retorna valor de consulta a través de conexión a CONEXION CON PUNTERO
        /// cierre de conexión debe de incluirse en la funcion que llama ZALTEMEX_Lockup
        /// </summary>
        /// <param name="pValorBuscar"></param>
        /// <param name="pTabla"></param>
        /// <param name="pCampo"></param>
        /// <param name="pRetorna"></param>
        /// <param name="pFBConexion"></param>
        /// <returns></returns>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna, FbConnection pFBConexion)
        {
            // Same lookup on an open connection that the caller owns and must open beforehand and
            // close afterwards. The reader is closed before returning, leaving the connection free
            // for the next command.
            string vRetorna = "";
            try
            {
                FbCommand argComando = new FbCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=@pValorBuscar", pFBConexion);
                argComando.Parameters.AddWithValue("@pValorBuscar", pValorBuscar ?? "");
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[pRetorna].ToString();
                }
                if (pValorBuscar == "")
                {
                    vRetorna = "";
                }
                argReader.Close();
            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
            }
        return vRetorna;
        }

        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna, FbConnection pFBConexion, FbTransaction pFbTran)
        {
            // Transactional variant: the command is enlisted in pFbTran, so it reads within the
            // caller's transaction on pFBConexion, which must be open. Neither the connection nor
            // the transaction is ended here.
            string vRetorna = "";
            try
            {
                FbCommand argComando = new FbCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=@pValorBuscar", pFBConexion);
                argComando.Parameters.AddWithValue("@pValorBuscar", pValorBuscar ?? "");
                argComando.Transaction = pFbTran;
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[pRetorna].ToString();
                }
                if (pValorBuscar == "")
                {
                    vRetorna = "";
                }
            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
            }
            return vRetorna;
        }

       


        /// <summary>
        /// Devuelve variable global
        /// </summary>
        /// <param name="pVariable"></param>
        /// <returns></returns>
        public static string ZALTEMEX_LeeVar(string pVariable)
        {
            // VARIOS works as a key-value store, with VARIAB as the name and CONTENIDO as the
            // value. An absent variable and an empty one both come back as an empty string.
            return ZALTEMEX_Lockup(pVariable, "varios", "variab", "contenido");
        }
        /// <summary>
        /// graba variable global
        /// </summary>
        /// <param name="nomvar"></param>
        /// <param name="valor"></param>
        public static void ZALTEMEX_GrabaVar(string nomvar, string valor)
        {
            // Upsert on VARIOS: a variable that reads as empty gets an INSERT of its name, then
            // the UPDATE sets the value. One that exists with empty content also takes the INSERT
            // path. If that insert fails, ZALTEMEX_QComandoVar records the error, returns -1, and
            // the UPDATE still runs. A null value is saved as an empty string.
            if (ZALTEMEX_LeeVar(nomvar) == "")
            {
                ZALTEMEX_QComandoVar("INSERT INTO Varios(Variab) VALUES(@nomvar)", nomvar, null);
            }
            ZALTEMEX_QComandoVar("UPDATE Varios SET Contenido=@valor WHERE variab=@nomvar", nomvar, valor ?? "");
        }

        private static int ZALTEMEX_QComandoVar(string pComando, string nomvar, string valor)
        {
            // Runs one parameterised VARIOS command. @valor is attached only when a value is
            // given, which matches the INSERT text that uses just @nomvar. Returns rows affected,
            // or -1 on error.
            FbConnection xConexion = new FbConnection(ZALTEMEX_GetSetConexionString());
            try
            {
                FbCommand argComando = new FbCommand(pComando, xConexion);
                argComando.Parameters.AddWithValue("@nomvar", nomvar ?? "");
                if (valor != null)
                {
                    argComando.Parameters.AddWithValue("@valor", valor);
                }
                xConexion.Open();
                return argComando.ExecuteNonQuery();
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return -1;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }
        /// <summary>
        /// devuelve como texto el mes seleccionado
        /// </summary>
        /// <param name="pMes"></param>
        /// <returns></returns>
        public static string ZALTEMEX_NombreMes(string pMes)
        {
            string vMes;

            // Maps a period code to its Spanish name. Codes 1 to 9 are accepted with or without a
            // leading zero, 0/00 is the opening period and 13 the closing one. Input is matched
            // exactly, so "1 " or null falls to the default text, which is returned rather than
            // thrown.
            switch (pMes)
            {
                case "00":
                case "0":
                    vMes = "Inicial";
                    break;
                case "01":
                case "1":
                    vMes = "Enero";
                    break;
                case "02":
                case "2":
                    vMes = "Febrero";
                    break;
                case "03":
                case "3":
                    vMes = "Marzo";
                    break;
                case "04":
                case "4":
                    vMes = "Abril";
                    break;
                case "05":
                case "5":
                    vMes = "Mayo";
                    break;
                case "06":
                case "6":
                    vMes = "Junio";
                    break;
                case "07":
                case "7":
                    vMes = "Julio";
                    break;
                case "08":
                case "8":
                    vMes = "Agosto";
                    break;
                case "09":
                case "9":
                    vMes = "Septiembre";
                    break;
                case "10":
                    vMes = "Octubre";
                    break;
                case "11":
                    vMes = "Noviembre";
                    break;
                case "12":
                    vMes = "Diciembre";
                    break;
                case "13":
                    vMes = "Cierre";
                    break;

                default:
                    vMes = "Mes debe ser 0 o 00, 1 o 01  a 12/13";
                    break;
            }
            return vMes;
        }

        /// <summary>
        /// Devuelve el número que es igual al mes seleccionado
        /// </summary>
        /// <param name="pNombreMes"></param>
        /// <returns></returns>
        public static string ZALTEMEX_Periodo(string pNombreMes)
        {
            string vMes;

            // Inverse of ZALTEMEX_NombreMes. It accepts full names, three-letter abbreviations or
            // numbers, compared after ToUpper, and returns a two-digit period. A bare "0" is not
            // listed and, like any unknown text, returns "-1". A null argument throws on ToUpper.
            switch (pNombreMes.ToUpper())
            {
                case "INICIAL":
                case "00":
                    vMes = "00";
                    break;
                case "ENE":
                case "ENERO":
                case "01":
                case "1":
                    vMes = "01";
                    break;
                case "FEB":
                case "FEBRERO":
                case "02":
                case "2":
                    vMes = "02";
                    break;
                case "MAR":
                case "MARZO":
                case "03":
                case "3":
                    vMes = "03";
                    break;
                case "ABR":
                case "ABRIL":
                case "04":
                case "4":
                    vMes = "04";
                    break;
                case "MAY":
                case "MAYO":
                case "05":
                case "5":
                    vMes = "05";
                    break;
                case "JUN":
                case "JUNIO":
                case "06":
                case "6":
                    vMes = "06";
                    break;
                case "JUL":
                case "JULIO":
                case "07":
                case "7":
                    vMes = "07";
                    break;
                case "AGO":
                case "AGOSTO":
                case "08":
                case "8":
                    vMes = "08";
                    break;
                case "SEP":
                case "SEPTIEMBRE":
                case "09":
                case "9":
                    vMes = "09";
                    break;
                case "OCT":
                case "OCTUBRE":
                case "10":
                    vMes = "10";
                    break;
                case "NOV":
                case "NOVIEMBRE":
                case "11":
                    vMes = "11";
                    break;
                case "DIC":
                case "DICIEMBRE":
                case "12":
                    vMes = "12";
                    break;
                case "CIERRE":
                case "13":
                    vMes = "13";
                    break;

                default:
                    vMes = "-1";
                    break;
            }
            return vMes;
        }
        /// <summary>
        /// Retorna la fecha del último día del mes seleccionado
        /// </summary>
        /// <param name="vAno"></param>
        /// <param name="vMes"></param>
        /// <returns></returns>
        public static DateTime? ZALTEMEX_FechaUltimoDIa(string vAno, string vMes)
        {
            // Returns the last day of the month by taking the 1st, adding one month and
            // subtracting one day. Month 2 of a leap year yields the 29th, and month 12 rolls into
            // the next year before stepping back. Non-numeric input, month 0 or 13, or a year
            // outside DateTime's range makes a conversion or constructor throw, and the method
            // returns null.
            DateTime ufdia;
            try
            {
                int numano = Convert.ToInt16(vAno);
                int nummes = Convert.ToInt16(vMes);
                ufdia = new DateTime(numano, nummes, 1);
                ufdia = ufdia.AddMonths(1);
                ufdia = ufdia.AddDays(-1);
                return ufdia;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Definir una fecha a partir del valor integer
        /// </summary>
        /// <param name="vNumDias"></param>
        /// <returns></returns>
        public static DateTime? ZALTEMEX_NuevaFechaInteger(int vNumDias)
        {
            //busca el número de días desde la fecha dada
            DateTime vFechainicio = new DateTime(1899, 12, 31);
            // Converts a day serial into a date counted from the base date above: a value of 1
            // gives the base date itself and 2 the following day. A result outside DateTime's
            // range makes AddDays throw, which returns null.
            try
            {
                DateTime vFechaCal = vFechainicio.AddDays(vNumDias - 1);
                return vFechaCal;
            }
            catch
            {
                return null;
            }
        }
                
        public static FbConnection ZALTEMEX_CrearConexion()
        {
            // Returns a new, unopened connection to the session database; opening, closing and
            // disposing it are the caller's job, for example when using the connection-taking
            // helpers above.
            return new FbConnection(ZALTEMEX_GetSetConexionString());
        }

        /// <summary>
        /// busca consecutivo siguiente, cadconexion tiene la base de datos de donde se obtiene la información
        /// </summary>
        /// <param name="vcodcomp"></param>
        /// <param name="vcodpref"></param>
        /// <param name="vcadconexion"></param>
        /// <returns></returns>
        public static string ZALTEMEX_consecutivo(string vcodcomp, string vcodpref, string vcadconexion)
        {
            // Finds the last document number for this branch, voucher type and prefix in KARDEX
            // and returns the next one through ZALTEMEX_Consec. With no rows, the base "000"
            // becomes "001". On error vConsec is empty, and ZALTEMEX_Consec turns that into "001"
            // as well.
            string vConsec = "";
            string vRet = "000";
            FbConnection xConexion = new FbConnection(vcadconexion);
            try
            {
                xConexion.Open();
                FbCommand xComando = new FbCommand("SELECT FIRST 1 MAX(KARDEXID) K,NUMERO FROM KARDEX WHERE SUCID=@sucid AND CODCOMP=@codcomp AND CODPREFIJO=@codpref GROUP BY 2 ORDER BY K DESC", xConexion);
                xComando.Parameters.AddWithValue("@sucid", HttpContext.Current.Session["Sucid"].ToString());
                xComando.Parameters.AddWithValue("@codcomp", vcodcomp ?? "");
                xComando.Parameters.AddWithValue("@codpref", vcodpref ?? "");
                DataTable resultado = new DataTable();
                resultado.Load(xComando.ExecuteReader());

                // Only the first row is used. The query groups by NUMERO and orders by the group's
                // highest KARDEXID descending, so FIRST 1 yields the number carried by the newest
                // KARDEX record.
                if (resultado.Rows.Count > 0)
                {

                    vRet = resultado.Rows[0]["NUMERO"].ToString();
                }
                vConsec= vRet;
            }
            catch (System.Exception xPregunta)
            {
                vConsec = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vcadconexion, xPregunta.ToString());

            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();

            }
            return ZALTEMEX_Consec(vConsec);

        }
        /// <summary>
        /// Increments the trailing digits of a document number, keeping its prefix and zero-padded
        /// width. The loop walks back from the end until a non-digit, leaving xI at the start of
        /// the numeric tail. "FV009" gives xI=2, tail "009", n=10, format D3 and "FV010". "999"
        /// gives "1000", because the width grows to fit. With no numeric tail, as for "" or "ABC",
        /// Convert throws, num becomes 0 with width 3, and the result is "001" or "ABC001".
        /// </summary>
        public static string ZALTEMEX_Consec(string pConsec)
        {
            int xI, xLargo;
            String xCadena, xNCadena;
            int xLargoNum;
            String vAlf;
            vAlf = "0123456789";
            xNCadena = pConsec;
            xLargo = xNCadena.Length;

            for (xI = xLargo; xI > 0; xI--)
            {
                xCadena = xNCadena[xI - 1].ToString();
                if (vAlf.Contains(xCadena) == false)
                {
                    break;
                }
            }
            int num;
            try
            {
                num = Convert.ToInt32(xNCadena.Substring(xI, xLargo - xI));
                xLargoNum = xLargo - xI;
            }
            catch
            {
                num = 0;
                xLargoNum = 3;
            }

            int n = num;
            n = n + 1;
            int largonum2 = Convert.ToString(n).Length;
            if (largonum2 > xLargoNum)
            {
                xLargoNum = largonum2;
            }
            string strN = "D" + xLargoNum.ToString();
            // The prefix is everything before xI, and the "D" format pads n with zeros to the kept
            // width.
            return xNCadena.Substring(0, xI) + n.ToString(strN);
        }

        /// <summary>
        /// busca consecutivo siguiente en cartera, cadconexion tiene la base de datos de donde se obtiene la información
        /// En la tabla cosecutivos existe
        /// </summary>
        /// <param name="vcodcomp"></param>
        /// <param name="vcodpref"></param>
        /// <param name="vcadconexion"></param>
        /// <returns></returns>
        public static string ZALTEMEX_consecutivoCartera(string vcodcomp, string vcodpref, string vcadconexion)
        {
            // Reads the current number for this branch, voucher type and prefix from the
            // consecutivo table and returns the next one. When the row is missing or its value is
            // empty, the row is created or reset to "000", and "001" is returned. The stored value
            // is not advanced here; ZALTEMEX_ActConsecutivo is the method that writes a new value
            // back.
            string vConsec = "";
            string vsql = "";
            FbConnection xConexion = new FbConnection(vcadconexion);
            try
            {
                xConexion.Open();
                vsql = "SELECT consecutivo FROM consecutivo WHERE sucid=@sucid AND codcomp=@codcomp AND codprefijo=@codpref";
                FbCommand xComando = new FbCommand(vsql, xConexion);
                xComando.Parameters.AddWithValue("@sucid", HttpContext.Current.Session["Sucid"].ToString());
                xComando.Parameters.AddWithValue("@codcomp", vcodcomp ?? "");
                xComando.Parameters.AddWithValue("@codpref", vcodpref ?? "");
                FbDataReader xReader = xComando.ExecuteReader();
                // Read comes first in the && chain, so the column is only accessed when a row
                // exists.
                if (xReader.Read() && xReader["consecutivo"].ToString() != "" && xReader["consecutivo"] != null)
                {

                    vConsec = xReader["consecutivo"].ToString();
                    xReader.Close();
                }
                else
                {
                    xReader.Close();
                    // Reusing xComando keeps the @sucid, @codcomp and @codpref parameters
                    // attached, so the COUNT and the INSERT or UPDATE below act on the same key.
                    xComando.CommandText = "SELECT COUNT(*) FROM CONSECUTIVO WHERE SUCID=@sucid AND CODCOMP=@codcomp AND CODPREFIJO=@codpref";
                    if (Convert.ToInt32(xComando.ExecuteScalar()) <= 0)
                    {
                        vsql = "INSERT INTO consecutivo (SUCID,CODCOMP,CODPREFIJO,CONSECUTIVO) VALUES(@sucid,@codcomp,@codpref,'000')";
                    }
                    else
                    {
                        vsql = "UPDATE CONSECUTIVO SET CONSECUTIVO='000' WHERE SUCID=@sucid AND CODCOMP=@codcomp AND CODPREFIJO=@codpref";

                    }
                    xComando.CommandText = vsql;
                    xComando.ExecuteNonQuery();
                    vConsec = "000";
                }
            }
            catch (System.Exception xPregunta)
            {
                vConsec = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vcadconexion, xPregunta.ToString());

            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();

            }
            return ZALTEMEX_ConsecCartera(vConsec);

        }
        /// <summary>
        /// Same increment as ZALTEMEX_Consec, but the digits are gathered into xStrNumero while
        /// scanning. "CR0099" yields "0099", n=100, width 4 and "CR0100". An empty or digit-free
        /// value restarts at "001" after any prefix.
        /// </summary>
        public static string ZALTEMEX_ConsecCartera(string pConsec)
        {
            int xI, xLargo;
            String xCadena, xNCadena, xStrNumero;
            int xLargoNum;
            String vAlf;
            vAlf = "0123456789";
            xNCadena = pConsec;
            xLargo = xNCadena.Length;
            xStrNumero = "";
            for (xI = xLargo; xI > 0; xI--)
            {
                xCadena = xNCadena[xI - 1].ToString();
                if (vAlf.Contains(xCadena) == false)
                {
                    break;
                }
                else
                {
                    //busca el numero inicial de la cadena
                    xStrNumero = xCadena + xStrNumero;
                }
            }
            int num;
            try
            {
                num = Convert.ToInt32(xStrNumero);
                xLargoNum = xLargo - xI;
            }
            catch
            {
                num = 0;
                xLargoNum = 3;
            }
            int n = num;
            n = n + 1;
            int largonum2 = Convert.ToString(n).Length;
            if (largonum2 > xLargoNum)
            {
                xLargoNum = largonum2;
            }
            string strN = "D" + xLargoNum.ToString();
            return xNCadena.Substring(0, xI) + n.ToString(strN);
        }

        /// <summary>
        /// actualiza consecutivo en prefijos, cadconexion tiene la base de datos de donde se obtiene la información
        /// </summary>
        /// <param name="vcodcomp"></param>
        /// <param name="vcodpref"></param>
        /// <param name="vcadconexion"></param>
        public static void ZALTEMEX_ActConsecutivo(string vcodcomp, string vcodpref, string vconsec, string vcadconexion)
        {
            // Stores vconsec as the current number for this branch, voucher type and prefix. Only
            // an existing row is updated, so nothing is written when none matches. Any error is
            // swallowed without a message, and the caller cannot tell success from failure.
            FbConnection xConexion = new FbConnection(vcadconexion);
            try
            {
                xConexion.Open();
                FbCommand xComando = new FbCommand("update consecutivo set consecutivo=@consec where sucid=@sucid AND codcomp=@codcomp AND codprefijo=@codpref", xConexion);
                xComando.Parameters.AddWithValue("@consec", vconsec ?? "");
                xComando.Parameters.AddWithValue("@sucid", HttpContext.Current.Session["Sucid"].ToString());
                xComando.Parameters.AddWithValue("@codcomp", vcodcomp ?? "");
                xComando.Parameters.AddWithValue("@codpref", vcodpref ?? "");
                xComando.ExecuteNonQuery();
                return;
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();

            }

        }

        /// <summary>
        /// Permission check on an explicit connection string. ADMIN always passes. For other users,
        /// the count is taken for the usuid of the user named in this user's rol column when that
        /// exists, and otherwise for the user's own usuid. On failure, Session["Error"] gets a
        /// message with the operation description. Session["UserId"] must be set, and database
        /// errors here are not caught.
        /// </summary>
        public static bool ZALTEMEX_permisos(string voperacion, string vCadConexion)
        {
            string sVCodigoUsuario;
            string sVScript;
            int nPermisos = 0;
            HttpContext.Current.Session["Error"] = "";
            if (HttpContext.Current.Session["UserId"].ToString() == "ADMIN")
            {
                return true;
            }
            // Nested lookup: the inner call reads this user's rol name and the outer turns that
            // name into a usuid. An empty rol gives an empty id, which selects the else branch.
            sVCodigoUsuario = ZALTEMEX_Lockup(ZALTEMEX_Lockup(HttpContext.Current.Session["UserId"].ToString(), "usuarios", "nombre", "rol", vCadConexion), "usuarios", "nombre", "usuid", vCadConexion);
            //Abre la conexión
            FbConnection xConexion = new FbConnection(vCadConexion);
            xConexion.Open();
            FbCommand argComando = new FbCommand();
            argComando.Connection = xConexion;
            if (sVCodigoUsuario != "")
            {
                sVScript = "SELECT COUNT(*) permisos FROM DEUSUARIOS WHERE usuid=@usuid and CODIGO=@codigo";
                argComando.CommandText = sVScript;
                argComando.Parameters.AddWithValue("@usuid", sVCodigoUsuario);
                argComando.Parameters.AddWithValue("@codigo", voperacion ?? "");
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    nPermisos = Convert.ToInt32(argReader["permisos"].ToString());
                }
                argReader.Close();
            }
            else
            {
                sVScript = "SELECT COUNT(*)  permisos FROM DEUSUARIOS WHERE DEUSUARIOS.usuid=@usuid and CODIGO=@codigo";
                argComando.CommandText = sVScript;
                argComando.Parameters.AddWithValue("@usuid", ZALTEMEX_Lockup(HttpContext.Current.Session["UserId"].ToString(), "usuarios", "nombre", "usuid", vCadConexion));
                argComando.Parameters.AddWithValue("@codigo", voperacion ?? "");
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    nPermisos = Convert.ToInt32(argReader["permisos"].ToString());
                }
                argReader.Close();
            }
            xConexion.Close();
            xConexion.Dispose();
            if (nPermisos > 0)
            {
                return true;
            }
            HttpContext.Current.Session["Error"] = "Operación de " + ZALTEMEX_Lockup(voperacion, "operacion", "codigo", "descripcion", vCadConexion) + " No Válida para el Usuario";
            return false;

        }
        /// <summary>
        /// Restricts document prefixes per user. The VARIOS variable "GAD_PREFPR_" plus the user
        /// name holds a comma-separated list. An empty or missing variable allows every prefix;
        /// otherwise membership is decided by ZALTEMEX_Lib.ZaltemexExisteValor.
        /// </summary>
        public static bool PrefijoPermitidoSistema(string vCodPrefijo, string vCadConexion)
        {
            //“0##”: para indicar que cada usuario tiene acceso a unos prefijos específicos, en la variable "GAD_PREFPR_" seguida del nombre del usuario
            string vCodigos = "";
            // The variable is read twice, once to test for emptiness and once to keep the list for
            // the membership check.
            if (ZALTEMEX_Lockup("GAD_PREFPR_" + HttpContext.Current.Session["UserId"].ToString(), "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "")
            {
                return true;
            }
            vCodigos = ZALTEMEX_Lockup("GAD_PREFPR_" + HttpContext.Current.Session["UserId"].ToString(), "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (ZALTEMEX_Lib.ZaltemexExisteValor(vCodPrefijo, vCodigos, ','))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// primer elemento string con datos de deuda
        /// </summary>
        /// <param name="vTerid"></param>
        /// <param name="vCadConexion"></param>
        /// <returns></returns>
        public static string[] ZaltemexSaldoCartera(string vTerid, string vCadConexion)
        {
            // Builds a credit summary for a customer and returns three strings. [0] is a readable
            // message about available credit and overdue invoices. [1] depends on VARIOS
            // GCONTROLMAXPEDIDO: with "S" it is the available credit as a number, with "N" it is
            // "0" when no limit is assigned and "1" otherwise, and with anything else it is empty.
            // [2] is the customer's maxplazo, "0" when absent. An empty vTerid skips all queries
            // and returns three empty strings.
            string vRet = "";
            string strsql = "";
            string strDocs = "";
            string vMaxPlazo = "";
            string sauxiliar;
            double valMaxCredCxC = 0;
            double valMaxCredDias = 0;
            double valfac = 0;
            double valPedPend = 0;
            int vdiasMax = 0;
            string[] vvalores = new string[3];
            string vPedidosPend = "";
            if (vTerid != "")
            {
                //valida valores de pedidos
                FbConnection xConexion = new FbConnection(vCadConexion);
                xConexion.Open();
                FbCommand argComando1 = new FbCommand();
                argComando1.Connection = xConexion;
                argComando1.Parameters.AddWithValue("@terid", vTerid);
                strsql = "SELECT MAXCREDCXC,MAXCREDDIAS FROM TERCEROS WHERE TERID=@terid";

                argComando1.CommandText = strsql;
                FbDataReader xReader1 = argComando1.ExecuteReader();
                if (xReader1.Read())
                {
                    valMaxCredCxC = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["MAXCREDCXC"].ToString());
                    valMaxCredDias = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["MAXCREDDIAS"].ToString());
                }

                xReader1.Close();
                // Available credit is MAXCREDCXC minus the absolute sum of posted income-document
                // balances, plus pending credit orders when GPEDPENDFACT is "S". With limit 10000,
                // debt 4000 and pending orders 1000, the message shows 5,000.00, formatted for the
                // current culture. One command is reused for every query, with @terid attached
                // throughout.
                if (valMaxCredCxC > 0)
                {

                    strsql = "SELECT SUM(saldo) deuda " +
                       " FROM documento WHERE fecasent IS NOT NULL  AND tipoie='I' AND terid=@terid";
                    argComando1.CommandText = strsql;
                    xReader1 = argComando1.ExecuteReader();
                    if (xReader1.Read())
                    {
                        valfac = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["deuda"].ToString());
                    }
                    xReader1.Close();
                    // suma los valores de los pedidos pendientes
                    if (TNSBD2.ZALTEMEX_LeeVar("GPEDPENDFACT", vCadConexion) == "S")
                    {
                        // The pending-order value is the unbilled quantity (canmat minus
                        // remtotfac) times net price divided by the material's factor. It covers
                        // this customer's posted PV credit orders (CR) with no emission date and
                        // no linked order in dekardexself, restricted to the session's SucId.
                        strsql = "SELECT sum((dk.canmat-dk.remtotfac)*(dk.precioneto/m.factor)) as pedpendientes " +
                        "FROM kardex k LEFT JOIN motivodev mt on k.motivocierre= mt.motivodevid, dekardex dk LEFT JOIN dekardexself dks  ON dk.dekardexid = dks.dekardexid," +
                        "terceros t,material m ,terceros v, grupmat g  ,terceros d " +
                        "WHERE k.cliente = t.terid " +
                        "AND k.sucid = " + HttpContext.Current.Session["SucId"].ToString() + " AND m.matid = dk.matid AND k.vendedor=v.terid and k.despachar_a=d.terid " +
                        " AND k.fecasentad IS NOT NULL " +
                        "AND k.kardexid = dk.kardexid " +
                        " AND m.grupmatid=g.grupmatid " +
                        " AND dks.pedidoid is null " +
                        "AND k.codcomp = 'PV' and k.cliente = @terid AND K.FORMAPAGO='CR' AND k.fecemi is NULL  ";

                        argComando1.CommandText = strsql;
                        xReader1 = argComando1.ExecuteReader();
                        if (xReader1.Read())
                        {
                            valPedPend = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["pedpendientes"].ToString());
                        }
                        xReader1.Close();
                    }
                    vRet = vRet + "  Cupo Disponible: " + string.Format("{0:n}", (valMaxCredCxC - Math.Abs(valfac + valPedPend))) + ".";
                }
                else
                {
                    vRet = vRet + "  Cliente No tiene Cupo Asignado. ";
                }
                //Validación de los días máximos de crédito
                if (valMaxCredDias > 0)
                {
                    // Lists posted income documents with a positive balance whose days past
                    // fecvence exceed MAXCREDDIAS. vdiasMax ends holding the DIAS of the last row,
                    // so the overdue message appears when that last row has a positive count. Each
                    // invoice is shown as its prefix and number joined together.
                    strsql = "select d.codprefijo||d.numero numero,d.saldo,coalesce((current_timestamp-fecvence),0) DIAS from documento d where (current_timestamp-fecvence)>" + valMaxCredDias + " AND d.saldo>0 and d.fecasent IS NOT NULL AND d.tipoie='I' AND d.terid=@terid";
                    argComando1.CommandText = strsql;
                    DataTable xDatos = new DataTable();
                    xDatos.Load(argComando1.ExecuteReader());

                    for (int i = 0; i < xDatos.Rows.Count; i++)
                    {

                        vdiasMax = ZALTEMEX_Lib.ZaltemexInt(xDatos.Rows[i]["DIAS"].ToString());
                        if (ZALTEMEX_Lib.ZaltemexInt(xDatos.Rows[i]["DIAS"].ToString()) > 0)
                        {

                            strDocs = strDocs + " Factura N: " + xDatos.Rows[i]["numero"].ToString() + " por " + vdiasMax.ToString() + " dias.";
                        }

                    }
                    xDatos.Clear();
                    if (vdiasMax > 0)
                    {
                        vRet = vRet + "  Cliente sobrepasa el plazo permitido de " + valMaxCredDias.ToString() + " días después de la fecha de pago en las facturas " + strDocs + ".";
                    }
                    else
                    {
                        vRet = vRet + " Dias de Cartera 0. ";
                    }
                }
                else
                {
                    vRet = vRet + "  Cliente No tiene Máximo de Dias permitidos en cartera.";
                }

                //Máximo plazo de pago al vender
                strsql = "SELECT maxplazo FROM tercerosself WHERE terid=@terid";
                argComando1.CommandText = strsql;
                xReader1 = argComando1.ExecuteReader();
                if (xReader1.Read())
                {
                    vMaxPlazo = xReader1["maxplazo"].ToString();
                }
                if (vMaxPlazo == "")
                    vMaxPlazo = "0";
                // GCONTROLMAXPEDIDO is read after the message is complete, because the "N" case
                // searches the message for the no-limit text.
                sauxiliar = ZALTEMEX_Lockup("GCONTROLMAXPEDIDO", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
                if (sauxiliar == "S")
                    vPedidosPend = (valMaxCredCxC - Math.Abs(valfac + valPedPend)).ToString();
                else if (sauxiliar == "N")
                {
                    if (vRet.Contains("  Cliente No tiene Cupo Asignado. "))
                        vPedidosPend = "0";
                    else
                        vPedidosPend = "1";
                }

                xReader1.Close();
                xConexion.Close();
                xConexion.Dispose();
            }//fin de valida terid
            vvalores[0] = vRet;
            vvalores[1] = vPedidosPend;
            vvalores[2] = vMaxPlazo;
            return vvalores;
        }
        /// <summary>
        /// retorna true cuando se puede facturar
        /// </summary>
        /// <param name="vTerid"></param>
        /// <param name="vCadConexion"></param>
        /// <returns></returns>
        public static bool ZaltemexCupoCartera(string vTerid, double vvalor, string vCadConexion)
        {
            // Decides whether a new sale of vvalor can be billed to the customer. It fails when
            // posted debt plus vvalor exceeds a positive MAXCREDCXC: limit 10000, debt 8000 and
            // sale 3000 give 11000, and the message shows 2,000.00 available. A limit of 0 means
            // no cap. It also fails when MAXCREDDIAS is positive and the last overdue document
            // found has a positive day count. Failures put their message in Session["Error"], and
            // database errors are not caught.
            string strsql = "";
            string strDocs = "";
            double valMaxCredCxC = 0;
            double valMaxCredDias = 0;
            double valfac = 0;
            int vdiasMax = 0;
            //valida valores de cupo
            FbConnection xConexion = new FbConnection(vCadConexion);
            xConexion.Open();
            FbCommand argComando1 = new FbCommand();
            argComando1.Connection = xConexion;
            argComando1.Parameters.AddWithValue("@terid", vTerid);
            strsql = "SELECT MAXCREDCXC,MAXCREDDIAS FROM TERCEROS WHERE TERID=@terid";

            argComando1.CommandText = strsql;
            FbDataReader xReader1 = argComando1.ExecuteReader();
            if (xReader1.Read())
            {
                valMaxCredCxC = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["MAXCREDCXC"].ToString());
                valMaxCredDias = ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["MAXCREDDIAS"].ToString());


            }
            xReader1.Close();
            strsql = "SELECT SUM(saldo) deuda " +
               " FROM documento WHERE fecasent IS NOT NULL  AND tipoie='I' AND terid=@terid";
            argComando1.CommandText = strsql;
            xReader1 = argComando1.ExecuteReader();
            if (xReader1.Read())
            {
                // vvalor is added only when the debt query returns a row; the message below
                // subtracts it again to show the credit left before this sale.
                valfac = vvalor + ZALTEMEX_Lib.ZALTEMEX_Double(xReader1["deuda"].ToString());

            }
            xReader1.Close();
            if (valfac > valMaxCredCxC && valMaxCredCxC > 0)
            {

                HttpContext.Current.Session["Error"] = "Cliente sobrepasa el máximo crédito permitido. Cupo Disponible: " + string.Format("{0:n}", (valMaxCredCxC - (valfac - vvalor)));
                xConexion.Close();
                xConexion.Dispose();

                return false;
            }
            //Validación de los días máximos de crédito
            if (valMaxCredDias > 0)
            {
                // Days overdue are the difference between the current timestamp and fecvence as
                // computed by Firebird, and the threshold is inserted into the SQL text as a
                // number.
                strsql = "select d.codprefijo||d.numero numero,d.saldo,coalesce((current_timestamp-fecvence),0) DIAS from documento d where (current_timestamp-fecvence)>" + valMaxCredDias + " AND d.saldo>0 and d.fecasent IS NOT NULL AND d.tipoie='I' AND d.terid=@terid";
                argComando1.CommandText = strsql;
                DataTable xDatos = new DataTable();
                xDatos.Load(argComando1.ExecuteReader());

                for (int i = 0; i < xDatos.Rows.Count; i++)
                {

                    vdiasMax = ZALTEMEX_Lib.ZaltemexInt(xDatos.Rows[i]["DIAS"].ToString());
                    strDocs = strDocs + "\n\r" + "  Factura N: " + xDatos.Rows[i]["numero"].ToString() + " por " + vdiasMax.ToString() + " dias.";
                }
                xDatos.Clear();
                if (vdiasMax > 0)
                {
                    HttpContext.Current.Session["Error"] = "Cliente sobrepasa el plazo permitido de " + valMaxCredDias.ToString() + " días después de la fecha de pago en las facturas ";

                    xConexion.Close();
                    xConexion.Dispose();

                    return false;
                }
            }
            xConexion.Close();
            xConexion.Dispose();
            return true;
        }
        public static void AddLog(string vOpera, string vDocumento)
        {
            // Writes an audit row to LOGAUDI in the log database, whose connection string is
            // TNSBD_ConexionLOG. The text is cut to 120 characters, so a 150-character entry keeps
            // its first 120, and double quotes become spaces. The terminal column stores
            // "host//IP", built from the client address and its reverse DNS name. Failures after
            // the connection object is created are swallowed, so the caller is not interrupted.
            int vlargo = 120;
            if (vDocumento.Length <= 120)
            {
                vlargo = vDocumento.Length;
            }
            vDocumento = vDocumento.Substring(0, vlargo);//trunca el campo
            vDocumento = vDocumento.Replace('"', ' ');
            // This line is outside the try, so a missing TNSBD_ConexionLOG entry throws
            // NullReferenceException to the caller. The extra Replace changes nothing in a value
            // that ZALTEMEX_GetSetConexionString already converted.
            FbConnection xConexion = new FbConnection(HttpContext.Current.Session["TNSBD_ConexionLOG"].ToString().Replace("GDB", "LOG"));
            try
            {
                xConexion.Open();
                HttpContext.Current.Session["IP"] = GetUserIPN();
                string IP = HttpContext.Current.Session["IP"].ToString();
                
                string strHostName = IP;
                try
                {
                    // A failed reverse lookup leaves the IP as the host name. The "::1" loopback
                    // check runs after this lookup, so only the IP half of the terminal value is
                    // replaced by the server address from GetUserIP.
                    strHostName = System.Net.Dns.GetHostEntry(IP).HostName;
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
                if (IP == "::1")
                {
                    IP = GetUserIP();
                }
                FbCommand argComando = new FbCommand("INSERT INTO LOGAUDI (USUARIO,DOCUMENTO,TERMINAL) VALUES (@usuario,@documento,@terminal)", xConexion);
                argComando.Parameters.AddWithValue("@usuario", HttpContext.Current.Session["UserId"].ToString());
                argComando.Parameters.AddWithValue("@documento", vDocumento);
                argComando.Parameters.AddWithValue("@terminal", strHostName + "//" + IP);
                argComando.ExecuteNonQuery();
                return;
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }

        /// <summary>
        /// Cambiar password de usuario
        /// </summary>
        /// <param name="usuario"></param>
        /// <param name="pass"></param>
        /// <param name="passAnterior"></param>
        /// <param name="vCadConexion"></param>
        /// <returns></returns>
        public static bool CambiarPass(string usuario, string pass, string passAnterior, string vCadConexion)
        {
            // Changes a user's password after ZALTEMEX_VerificarUsuarioPass confirms the old one.
            // A fresh random number is stored in VARIOS "NV"+usuid, and USUARIOS.clave receives
            // the checksum built with the formula ZALTEMEX_VerificarUsuario checks. For new
            // password "AB", usuid 5 and random 300: 65*1 + 66*2 + 5 + 300 + 2 = 504. The change
            // date goes to "GFECACTCONT"+usuid as MM/dd/yyyy. An unknown user, a wrong old
            // password or a database error returns false.
            string strClave, varVarios, strCodUsuario;
            string sStsql;
            int sumaCalc, largoCalc;
            int clave;
            System.DateTime DateAndTime = DateTime.Today;
            Boolean Valida = false;
            Random generador = new Random();
            strCodUsuario = ZALTEMEX_Lockup(usuario, "usuarios", "nombre", "usuid", vCadConexion);



            if (!String.IsNullOrEmpty(strCodUsuario))
            {

                // se verifica que Usuario y Clave anterior coincidan
                if (ZALTEMEX_VerificarUsuarioPass(usuario, passAnterior, vCadConexion) == true)
                {

                    //aqui se guarda la contraseña
                    varVarios = "NV" + strCodUsuario;

                    // Random.Next(0, 1000) returns 0 to 999. The same number is both stored as the
                    // NV value and added into the checksum, so clave and NV must be written
                    // together to stay consistent.
                    clave = generador.Next(0, 1000);

                    strClave = pass.ToUpper();
                    largoCalc = strClave.Length;

                    sumaCalc = 0;

                    int i = 0;

                    for (i = 0; i < largoCalc; i++)
                    {
                        sumaCalc = sumaCalc + ((int)(strClave.Substring(i, 1).ToCharArray()[0]) * (i + 1));
                    }
                    sumaCalc = sumaCalc + Convert.ToInt32(strCodUsuario) + clave + largoCalc;

                    //se abre la conexión con la base de datos firebird
                    FbConnection argConexion = new FbConnection(vCadConexion);
                    argConexion.Open();
                    FbCommand argComando = new FbCommand();

                    argComando.Connection = argConexion;

                    try
                    {
                        // se guarda la contraseña del usuario en la tabla de usuarios
                        sStsql = "update usuarios SET clave='" + sumaCalc.ToString() + "' WHERE usuid='" + strCodUsuario + "'";
                        argComando.CommandText = sStsql;

                        argComando.ExecuteNonQuery();
                        sStsql = "UPDATE varios SET contenido='" + clave.ToString() + "' WHERE variab='" + varVarios + "'";
                        argComando.CommandText = sStsql;
                        // ExecuteNonQuery returns the number of rows changed, so 0 means the
                        // variable did not exist yet and is inserted instead; the date variable
                        // below follows the same pattern.
                        if (argComando.ExecuteNonQuery() <= 0)
                        {
                            sStsql = "INSERT INTO VARIOS(variab,contenido) VALUES('" + varVarios + "','" + clave.ToString() + "')";
                            argComando.CommandText = sStsql;
                            argComando.ExecuteNonQuery();
                        }
                        sStsql = "UPDATE varios SET contenido='" + DateAndTime.ToString("MM/dd/yyyy") + "' WHERE variab='GFECACTCONT" + strCodUsuario + "'";
                        argComando.CommandText = sStsql;
                        if (argComando.ExecuteNonQuery() <= 0)
                        {
                            sStsql = "INSERT INTO VARIOS(variab,contenido) VALUES('GFECACTCONT" + strCodUsuario + "','" + DateAndTime.ToString("MM/dd/yyyy") + "')";
                            argComando.CommandText = sStsql;
                            argComando.ExecuteNonQuery();
                        }
                        Valida = true;


                    }
                    catch
                    {

                        Valida = false;
                    }
                    finally
                    {
                        argConexion.Close();
                        argConexion.Dispose();
                    }

                }
                else { Valida = false; }

            }
            return Valida;
        }
        /// <summary>
        /// Checks a user name and password against an explicit connection string, using the same
        /// checksum as ZALTEMEX_VerificarUsuario but without signing the user in on success. Both
        /// values are upper-cased, so null input throws. An unknown user sets ErrorLogin and calls
        /// ZALTEMEX_CerrarSession, which abandons the current session. A wrong password only sets
        /// ErrorLogin and returns false.
        /// </summary>
        public static bool ZALTEMEX_VerificarUsuarioPass(String pUserName, String pPassword, String vConexion)
        {
            pUserName = pUserName.ToUpper();
            pPassword = pPassword.ToUpper();

            // Se verifica que el USUARIOS.nombre exista.
           HttpContext.Current.Session["ErrorLogin"] = "";

            // The TNSBD2 helpers are called with vConexion, so existence and the lookups below run
            // against that database rather than TNSBD_Conexion.
            if (TNSBD2.ZALTEMEX_Buscar(pUserName, "usuarios", "nombre", vConexion) == false)
            {
               HttpContext.Current.Session["ErrorLogin"] = "Usuario no existe!";

                ZALTEMEX_CerrarSession();
                return false;
            }
            int sumaUsuario = 0;
            int xValor;
            int largoUsuario;

            //se optiene los datos que se requieren para la clave
            string strClave = TNSBD2.ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "clave", vConexion);
            string strVUsId = TNSBD2.ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "usuid", vConexion);
            string strPassword = pPassword;
            // Logica para validar que las claves sean iguales dependiendo de los cálculos anteriores deben ser iguales     
            sumaUsuario = 0;

            largoUsuario = strPassword.Length;
            for (int i = 0; i < largoUsuario; i++)
            {
                sumaUsuario = sumaUsuario + ((int)(strPassword.Substring(i, 1).ToCharArray()[0]) * (i + 1));
            }
            string vContenido = TNSBD2.ZALTEMEX_Lockup("NV" + strVUsId, "varios", "variab", "contenido", vConexion);
            // When the NV variable is empty, only the weighted character sum is compared, so a
            // clave written without an NV value must equal that sum alone.
            if (vContenido != "")
            {
                sumaUsuario = sumaUsuario + Convert.ToInt32(strVUsId) + Convert.ToInt32(vContenido) + largoUsuario;
            }


            xValor = 0;
            if (!String.IsNullOrEmpty(strClave))
            {
                xValor = Convert.ToInt32(strClave);
            }

            if (xValor == sumaUsuario)
            {
                return true;
            }
            HttpContext.Current.Session["ErrorLogin"] = "Usuario y Clave Anterior no Coinciden, Favor Digitar Usuario y Clave Anterior";
            return false;
        }
        /// <summary>
        /// Retorna true cuando cumple con la fecha limite o el parámetro de ingreso está activo
        /// </summary>
        /// <param name="vCadconexion"></param>
        /// <returns></returns>
        public static bool ZALTEMEX_VerificarLicenciaPedidos(string vCadconexion)
        {
            // Returns true whenever today's month is 1 to 4, whatever the configuration. In any
            // other month it returns true only when a specific VARIOS variable, read through
            // TNSBD2.ZALTEMEX_LeeVar on vCadconexion, holds a specific value.
            string mesActual = "";
            System.DateTime mfecha;
            mfecha = System.DateTime.Today;
            mesActual = mfecha.Month.ToString();
            mesActual = mesActual.PadLeft(2, '0');
            // The month is zero-padded first, so month 3 becomes "03" and matches these literals.
            if (mesActual == "01" || mesActual == "02" || mesActual == "03" || mesActual == "04" )
            {
                return true;
            }
            if (TNSBD2.ZALTEMEX_LeeVar("W19022015", vCadconexion) == "1101")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns an address of the machine running this code, not of the client. With two or more
        /// addresses it returns the second in the list, with one the only one, and with none an
        /// empty string. GetUserIPN gives the client's address instead.
        /// </summary>
        public static string GetUserIP()
        {
            string ipaux = "";
            string domain = string.Empty;

            IPAddress[] addrlist = Dns.GetHostAddresses(Dns.GetHostName());
            for (int i = 0; i < addrlist.Length; i++)
            {
                ipaux = addrlist[i].ToString();
                if (i == 1)
                    break;
            }
            return ipaux;
        }
        public static string GetUserIPN()
        {
            // The remote address of the request as seen by the web server, which is what AddLog
            // records as the terminal address.
            return HttpContext.Current.Request.UserHostAddress;
        }

        public static bool ZALTEMEX_InsertarOActualizar(string pComando)
        {
            // Executes a command on the CRM database, whose connection string comes from
            // TNSBD2.GetConnectionStringByNameCRM, and returns true only when at least one row was
            // affected. Errors go to Session["ErrorInsertOUpdate"], not ErrorTNSBD, and also give
            // false.
            FbConnection xConexion = new FbConnection(ClassLibraryZALTEMEX.TNSBD2.GetConnectionStringByNameCRM());

            try
            {
                FbCommand argComando = new FbCommand(pComando, xConexion);
                xConexion.Open();
                int cantReg = argComando.ExecuteNonQuery();
                if (cantReg > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception xPregunta)
            {
                HttpContext.Current.Session["ErrorInsertOUpdate"] = xPregunta.ToString();
                return false;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }
        /// <summary>
        /// Devuelve un texto que normalmente es el único campo seleccionado, en la base de datos CRM
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public static string ZALTEMEX_SeleccionarUnValor(string pSelect)
        {
            // Returns the first column of the first row from the CRM database. No rows, a NULL
            // value or an error gives an empty string, and the error is recorded in
            // Session["ErrorTNSBD"].
            string vRetorna = "";
            FbConnection xConexion = new FbConnection(ClassLibraryZALTEMEX.TNSBD2.GetConnectionStringByNameCRM());
            try
            {
                FbCommand argComando = new FbCommand(pSelect, xConexion);
                xConexion.Open();
                FbDataReader argReader = argComando.ExecuteReader();
                if (argReader.Read())
                {
                    vRetorna = argReader[0].ToString();
                }
                argReader.Close();
                return vRetorna;

            }
            catch (System.Exception xPregunta)
            {
                vRetorna = "";
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ZALTEMEX_GetSetConexionString(), xPregunta.ToString());
                return vRetorna;
            }
            finally
            {
                xConexion.Close();
                xConexion.Dispose();
            }
        }


    }

}
