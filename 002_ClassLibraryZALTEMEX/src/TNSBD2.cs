/*
 * Static helpers for the Firebird databases behind the site: resolving connection strings through
 * the expression builders, single-value and table queries, varios variables, login and session
 * checks, and upkeep of order prefixes and counters. Each query helper opens its own FbConnection,
 * catches exceptions from opening and executing, closes the connection in finally, and reports
 * failure through its return value ("", false, null or -1) with the exception text in
 * Session["ErrorTNSBD"]. Login state is shared through Session (TipoModulo, UserId, Sucid), the
 * Application UsersLogged counter and the Usuario and Clave cookies. ZALTEMEX_VerificarUsuario
 * needs TipoModulo set and sets Sucid, which the prefix and counter methods read.
 */
namespace ClassLibraryZALTEMEX
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;
    using FirebirdSql.Data.FirebirdClient;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.Compilation;
    using System.Web.UI;
    using System.CodeDom;
    using System.Web.UI.HtmlControls;
    using ClassLibraryZALTEMEX;


    public class TNSBD2
    {
        /// <summary>
        /// Calls the expression builder's method directly, outside markup, and caches the result in
        /// Session["TNSBD_ConexionLOG"]; when the connection is missing, the cached value is the
        /// empty string.
        /// </summary>
        public static string GetConnectionStringByNamePedidos()
        {
            string cadConn = null;
            cadConn = RepConnectionStringExpressionBuilder.GetConnectionString("getConnection");
            HttpContext.Current.Session["TNSBD_ConexionLOG"] = cadConn;
            return cadConn;
        }

        public static string GetConnectionStringByNameCRM()
        {
            string cadConn = null;
            cadConn = RepConnectionStringExpressionBuilderCRM.GetConnectionStringCRM("getConnectionCRM");
            HttpContext.Current.Session["TNSBD_ConexionLOGCRM"] = cadConn;
            return cadConn;
        }

        public static string GetConnectionStringByNameNomina()
        {
            string cadConn = null;
            cadConn = RepConnectionStringExpressionBuilderNomina.GetConnectionStringNomina("getConnectionNominaEmpresas");
            HttpContext.Current.Session["TNSBD_ConexionLOGNomina"] = cadConn;
            return cadConn;
        }

        /// <summary>
        /// Points a SqlDataSource at the CRM database using the Firebird ADO.NET provider's
        /// invariant name, so the control builds its connections through that provider instead of
        /// SqlClient.
        /// </summary>
        public static void SetConexionDataSourceCRM(ref SqlDataSource pDataSource)
        {
            pDataSource.ConnectionString = TNSBD2.GetConnectionStringByNameCRM();
            pDataSource.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null gives the empty string.
        /// </summary>
        private static string ZALTEMEX_EscaparComillas(string pValor)
        {
            if (pValor == null)
                return "";
            return pValor.Replace("'", "''");
        }


        /// <summary>
        /// Reports whether at least one row of pTabla has pCampo equal to pValor, using COUNT(*);
        /// two matches give existe = 2 and true. An empty connection string returns false without
        /// touching the database, and any failure returns false with the message, including the
        /// connection string, in Session["ErrorTNSBD"].
        /// </summary>
        public static bool ZALTEMEX_Buscar(string pValor, string pTabla, string pCampo, string vcadConexion)
        {
            bool b = false;
            if (vcadConexion == "")
                return b;
            FbConnection cnn = new FbConnection(vcadConexion);
            try
            {
                cnn.Open();
                FbCommand sqlComm = new FbCommand("SELECT  Count(*) AS existe FROM " + pTabla + " WHERE " + pCampo + "=@valor", cnn);
                sqlComm.Parameters.AddWithValue("@valor", pValor ?? "");
                FbDataReader dtr = sqlComm.ExecuteReader();
                if (dtr.Read())
                    if (Convert.ToInt32(dtr["existe"].ToString()) > 0)
                        b = true;
                dtr.Close();
            }
            catch (Exception ex)
            {
                b = false;
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir la Base de Datos: BD {0} \n\n Mensaje: {1} ", vcadConexion, ex.ToString());
            }
            finally
            {
                cnn.Close(); cnn.Dispose();
            }

            return b;

        }

        /// <summary>
        /// Checks a login against the usuarios table and, on success, starts the session. Every
        /// rejection sets Session["ErrorLogin"], calls TNSBD.ZALTEMEX_CerrarSession and returns
        /// false. Session["TipoModulo"] must already be set, as ZALTEMEX_VerificarSesion does,
        /// because the success path calls ToString on it.
        /// </summary>
        public static bool ZALTEMEX_VerificarUsuario(string pUserName, string pPassword, string vCadconexion)
        {
            // Both values are upper-cased before the lookup and the checksum, so neither the user
            // name nor the password is case-sensitive.
            pUserName = pUserName.ToUpper();
            pPassword = pPassword.ToUpper();
            HttpContext.Current.Session["MensajeUsuario"] = "";
            if (!ZALTEMEX_Buscar(pUserName, "usuarios", "nombre", vCadconexion))
            {
                HttpContext.Current.Session["ErrorLogin"] = "Usuario no existe!";
                TNSBD.ZALTEMEX_CerrarSession();
                return false;
            }
            string sClaveDB = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "clave", vCadconexion);
            string sUsr = ZALTEMEX_Lockup(pUserName, "usuarios", "nombre", "usuid", vCadconexion);
            int iClave = 0, iAcum, iLength;
            string sTmp;
            string sClave = pPassword;
            iLength = sClave.Length;
            // The checksum adds each character code times its 1-based position: "AB" gives 65*1 +
            // 66*2 = 197.
            for (iAcum = 0; iAcum < iLength; iAcum++)
                iClave += sClave[iAcum] * (iAcum + 1);
            sTmp = ZALTEMEX_Lockup("NV" + sUsr, "varios", "variab", "contenido", vCadconexion);
            // When varios holds an NV<usuid> entry, the user id, that entry and the password
            // length are added too: with usuid 3, entry 10 and "AB", 197+3+10+2 = 212. The total
            // must equal the stored clave, which counts as 0 when empty.
            if (sTmp != "")
                iClave = iClave + Convert.ToInt32(sUsr) + Convert.ToInt32(sTmp) + iLength;
            int iResultado = 0;
            if (!string.IsNullOrEmpty(sClaveDB))
                iResultado = Convert.ToInt32(sClaveDB);
            if (iResultado == iClave)
            {
                // Module "P" requires the varios entry GVENDEPV<user> to name a NIT present in
                // TERCEROS; module "A" does the same with GTERUSU<user>. ADMIN skips both checks.
                if (HttpContext.Current.Session["TipoModulo"].ToString() == "P" && ZALTEMEX_Lockup(ZALTEMEX_LeeVar("GVENDEPV" + pUserName, vCadconexion), "TERCEROS", "NIT", "TERID", vCadconexion) == "" && (pUserName != "ADMIN"))
                {
                    HttpContext.Current.Session["ErrorLogin"] = "El Usuario no tiene o no existe el vendedor asignado, configurarlo en Parametros de Usuario.";
                    TNSBD.ZALTEMEX_CerrarSession();
                    return false;
                }
                if (HttpContext.Current.Session["TipoModulo"].ToString() == "A" && ZALTEMEX_Lockup(ZALTEMEX_LeeVar("GTERUSU" + pUserName, vCadconexion), "TERCEROS", "NIT", "TERID", vCadconexion) == "" && (pUserName != "ADMIN"))
                {
                    HttpContext.Current.Session["ErrorLogin"] = "El Usuario no tiene o no existe el Asesor asignado, configurarlo en Parametros de Usuario.";
                    TNSBD.ZALTEMEX_CerrarSession();
                    return false;
                }
                HttpContext.Current.Session["UserId"] = pUserName;
                HttpContext.Current.Session["SessionStart"] = System.DateTime.Now.ToString("dd/MMM/yyyy H:mm");
                HttpContext.Current.Session["Sucid"] = "1";
                // The lock keeps concurrent logins from losing increments to the application-wide
                // UsersLogged counter; the first login creates it with the value 1.
                HttpContext.Current.Application.Lock();
                if (HttpContext.Current.Application["UsersLogged"] == null)
                    HttpContext.Current.Application["UsersLogged"] = 1;
                else
                    HttpContext.Current.Application["UsersLogged"] = (int)HttpContext.Current.Application["UsersLogged"] + 1;
                HttpContext.Current.Application.UnLock();
                if (pUserName != "")
                {
                    // Both cookies expire after 180 days; the password reaches the Clave cookie
                    // only after passing through TNSBD.ZALTEMEX_CifrarClave.
                    HttpContext.Current.Response.Cookies["Usuario"]["Expression"] = pUserName;
                    HttpContext.Current.Response.Cookies["Usuario"].Expires = System.DateTime.Now.AddDays(180.0);
                    HttpContext.Current.Response.Cookies["Clave"]["Expression"] = TNSBD.ZALTEMEX_CifrarClave(pPassword);
                    HttpContext.Current.Response.Cookies["Clave"].Expires = System.DateTime.Now.AddDays(180.0);
                }
                return true;
            }
            HttpContext.Current.Session["ErrorLogin"] = "Usuario o Password no validos!";
            TNSBD.ZALTEMEX_CerrarSession();
            return false;
        }


        /// <summary>
        /// Returns column pRetorna of the first row whose pCampo equals pValorBuscar, as a string.
        /// The result is "" when no row matches, when the search value is empty (even if a row
        /// matched), or when anything fails, in which case the exception text goes to
        /// Session["ErrorTNSBD"].
        /// </summary>
        public static string ZALTEMEX_Lockup(string pValorBuscar, string pTabla, string pCampo, string pRetorna, string vcadConexion)
        {
            string sLockup = "";
            FbConnection cnn = new FbConnection(vcadConexion);
            try
            {
                FbCommand sqlComm = new FbCommand("SELECT " + pRetorna + " FROM " + pTabla + " WHERE " + pCampo + "=@valor", cnn);
                sqlComm.Parameters.AddWithValue("@valor", pValorBuscar ?? "");
                cnn.Open();
                FbDataReader dtr = sqlComm.ExecuteReader();
                if (dtr.Read())
                    sLockup = dtr[pRetorna].ToString();
                if (pValorBuscar == "")
                    sLockup = "";
                dtr.Close();
            }
            catch (Exception ex)
            {
                sLockup = "";
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", @"", ex.ToString());
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
            return sLockup;
        }


        /// <summary>
        /// Ensures the request has a logged-in user. Without Session["UserId"], it logs in again
        /// from cookies only when the NoCerrarSesion cookie says "True"; otherwise it redirects to
        /// the login page. On success it loads configuration through
        /// TNSBD.CargarVariablesConfiguracion("PS"). Every path that returns yields true.
        /// </summary>
        public static bool ZALTEMEX_VerificarSesion(string pTipoModulo, string vCadconexion)
        {
            string pUserName = "";
            string pPassword = "";
            // Stored before any login attempt because ZALTEMEX_VerificarUsuario reads it on its
            // success path.
            HttpContext.Current.Session["TipoModulo"] = pTipoModulo;
            pUserName = TNSBD.ZALTEMEX_LeerCookie("Usuario");
            pPassword = TNSBD.ZALTEMEX_LeerClave();
            bool b = true;
            if (HttpContext.Current.Session["UserId"] == null)
            {
                b = false;
                // The single & between the last two calls evaluates both, so the user check runs
                // even when the connection check fails.
                if (((HttpContext.Current.Request.Cookies["NoCerrarSesion"] != null) & (pUserName != null) & (pPassword != null)) && (HttpContext.Current.Request.Cookies["NoCerrarSesion"]["Expression"] == "True" && ZALTEMEX_VerificaConectarAEmpresa(vCadconexion) & ZALTEMEX_VerificarUsuario(pUserName, pPassword, vCadconexion)))
                    b = true;
            }
            if (b)
            {
                TNSBD.CargarVariablesConfiguracion("PS");
            }
            else
            {
                HttpContext.Current.Response.Redirect("~/Account/Login.aspx");
            }
            return true;
        }


        /// <summary>
        /// Treats the database as reachable when the count query yields any value. COUNT(*) returns
        /// a row even for an empty usuarios table, so zero users still gives true, while a failed
        /// open gives "" and false.
        /// </summary>
        public static bool ZALTEMEX_VerificaConectarAEmpresa(string vcadConexion)
        {
            if (ZALTEMEX_QValor("SELECT  Count(*) AS resultado1 FROM usuarios", vcadConexion) != "")
                return true;
            return false;
        }


        /// <summary>
        /// Runs any query and returns the first column of its first row as a string, or "" when
        /// there is no row or the query fails. The return inside try still passes through finally,
        /// so the connection is closed either way.
        /// </summary>
        public static string ZALTEMEX_QValor(string pSelect, string vCadconexion)
        {
            string sLockup = "";
            FbConnection cnn = new FbConnection(vCadconexion);
            try
            {
                FbCommand sqlComm = new FbCommand(pSelect, cnn);
                cnn.Open();
                FbDataReader dtr = sqlComm.ExecuteReader();
                if (dtr.Read())
                    sLockup = dtr[0].ToString();
                dtr.Close();
                return sLockup;
            }
            catch (Exception ex)
            {
                sLockup = "";
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vCadconexion, ex.ToString());
            }
            finally
            {
                cnn.Close(); cnn.Dispose();
            }

            return sLockup;
        }

    
        /// <summary>
        /// Loads a whole result set into a DataTable, returning null for an empty connection string
        /// or on any failure. Text not starting with SELECT (in any case, with no leading spaces)
        /// is replaced by an empty command, which fails and so yields null. pSelect needs at least
        /// six characters, since Substring runs outside the try.
        /// </summary>
        public static DataTable ZALTEMEX_QTConsulta(string pSelect, string vCadconexion)
        {
            if (vCadconexion == "")
                return null;
            FbConnection cnn = new FbConnection(vCadconexion);

            if (!(pSelect.ToUpper().Substring(0, 6).Equals("SELECT")))
                pSelect = "";
            FbCommand sqlComm = new FbCommand(pSelect, cnn);

            try
            {
                cnn.Open();
                DataTable dt = new DataTable();
                // The table is filled before finally closes the connection, so the returned
                // DataTable stays usable afterwards.
                dt.Load(sqlComm.ExecuteReader());
                return dt;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vCadconexion, ex.ToString());
            }
            finally
            {
                cnn.Close(); cnn.Dispose();
            }

            return null;
        }


        /// <summary>
        /// Reads the contenido of the varios row whose variab is pVariable, or "" when the row is
        /// absent or the query fails.
        /// </summary>
        public static string ZALTEMEX_LeeVar(string pVariable, string vCadconexion)
        {
            ZALTEMEX_Lockup(pVariable, "varios", "variab", "contenido", vCadconexion);
            return ZALTEMEX_Lockup(pVariable, "varios", "variab", "contenido", vCadconexion);
        }

        /// <summary>
        /// Inserts the name when reading it gives "", then updates contenido in every case, so the
        /// row ends holding valor whether it was new or not.
        /// </summary>
        public static void ZALTEMEX_GrabaVar(string nomvar, string valor, string vConexion)
        {
            if (ZALTEMEX_LeeVar(nomvar, vConexion) == "")
                ZALTEMEX_QComando("INSERT INTO Varios(Variab) VALUES('" + ZALTEMEX_EscaparComillas(nomvar) + "')", vConexion);
            ZALTEMEX_QComando("UPDATE Varios SET Contenido='" + ZALTEMEX_EscaparComillas(valor) + "' WHERE variab='" + ZALTEMEX_EscaparComillas(nomvar) + "'", vConexion);
        }


        /// <summary>
        /// Executes a non-query and returns the affected row count, or -1 with the message in
        /// Session["ErrorTNSBD"] on failure.
        /// </summary>
        public static int ZALTEMEX_QComando(string pComando, string vCadConexion)
        {
            FbConnection cnn = new FbConnection(vCadConexion);
            try
            {
                FbCommand sqlComm = new FbCommand(pComando, cnn);
                cnn.Open();
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", vCadConexion, ex.ToString());
                return -1;
            }
            finally
            {
                cnn.Close(); cnn.Dispose();
            }

        }

        /// <summary>
        /// Used on the login page. When the NoCerrarSesion cookie says "True", the CodEmpresa
        /// cookie value is passed as the connection to TNSBD's checks, and a successful login
        /// redirects to the mobile or desktop start page named in application state. Otherwise it
        /// returns true and the page stays.
        /// </summary>
        public static bool ZALTEMEX_VerificarSesionLogin(string vCadConexion)
        {
            if ((HttpContext.Current.Request.Cookies["NoCerrarSesion"] != null) && (HttpContext.Current.Request.Cookies["NoCerrarSesion"]["Expression"] == "True"))
            {
                string vCodEmpresa = "";
                string pUserName = "";
                string pPassword = "";
                vCodEmpresa = TNSBD.ZALTEMEX_LeerCookie("CodEmpresa");
                pUserName = TNSBD.ZALTEMEX_LeerCookie("Usuario");
                pPassword = TNSBD.ZALTEMEX_LeerClave();
                if (TNSBD.ZALTEMEX_VerificaConectarAEmpresa(vCodEmpresa) & TNSBD.ZALTEMEX_VerificarUsuario(pUserName, pPassword, vCodEmpresa))
                {
                    if (HttpContext.Current.Request.Browser.IsMobileDevice)
                        HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultMovilLogin"].ToString());
                    else
                        HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultLogin"].ToString());
                }
            }
            return true;
        }


        /// <summary>
        /// Stores the sales-order number for the prefix in GPREFIJOPVPORTALPED ("00" when unset)
        /// and the branch in Session["Sucid"], which must be set. A failed count returns -1. With
        /// no row, the count is "0", the lookup returns "" and a row is inserted; with a row, it is
        /// updated. Both writes return TNSBD.ZALTEMEX_QComandoStr's result.
        /// </summary>
        public static int ZALTEMEX_GuardarConsecutivoPedidosVenta(string prefijoPV, string consecutivo, string conexion)
        {
            string prefPV = ZALTEMEX_LeeVar("GPREFIJOPVPORTALPED", conexion);
            string pre = "00";
            if (prefPV != "")
                pre = prefPV;
            string preSql = ZALTEMEX_EscaparComillas(pre);
            string consecutivoSql = ZALTEMEX_EscaparComillas(consecutivo);

            string cuenta = ZALTEMEX_QValor("select count(*) from consecutivo where codcomp='PV' and codprefijo='" + preSql + "' and sucid=" + HttpContext.Current.Session["Sucid"].ToString(), conexion);
            if (cuenta == "")
                return -1;
            if ((Convert.ToInt16(cuenta) == 0))
            {
                string dd = ZALTEMEX_QValor("select consecutivo from consecutivo where codcomp='PV' and codprefijo='" + preSql + "' and sucid=" + HttpContext.Current.Session["Sucid"].ToString(), conexion);
                if ((dd == "") || (dd == null))
                {
                    return TNSBD.ZALTEMEX_QComandoStr("INSERT INTO CONSECUTIVO(SUCID,CODCOMP,CODPREFIJO,CONSECUTIVO) VALUES(" + HttpContext.Current.Session["Sucid"].ToString() + ",'PV','" + preSql + "','" + consecutivoSql + "')", conexion);
                }
            }
            return TNSBD.ZALTEMEX_QComandoStr("UPDATE CONSECUTIVO SET CONSECUTIVO='" + consecutivoSql + "' WHERE CODCOMP='PV' AND CODPREFIJO='" + preSql + "' AND SUCID=" + HttpContext.Current.Session["Sucid"].ToString(), conexion);
        }


        /// <summary>
        /// Saves prefijoPV as GPREFIJOPVPORTALPED and adds it to PREFIJO when no row has that code
        /// and the value is non-empty. Returns 1 after an insert, 0 when nothing was inserted, or
        /// -1 if the insert failed.
        /// </summary>
        public static int ZALTEMEX_GuardarPrefijoPedidosVenta(string prefijoPV, string vConexion)
        {
            if (prefijoPV != null)
                ZALTEMEX_GrabaVar("GPREFIJOPVPORTALPED", prefijoPV, vConexion);

            int afectados = 0;
            if (prefijoPV != null)
                ZALTEMEX_GrabaVar("GPREFIJOPVPORTALPED", prefijoPV, vConexion);
            string prefijoSql = ZALTEMEX_EscaparComillas(prefijoPV);
            if (((Convert.ToInt16(ZALTEMEX_QValor("SELECT COUNT(*) FROM PREFIJO WHERE CODPREFIJO='" + prefijoSql + "'", vConexion)) <= 0)) && !string.IsNullOrEmpty(prefijoPV))
            {
                afectados = ZALTEMEX_QComando("INSERT INTO PREFIJO (CODPREFIJO,DESPREFIJO) VALUES('" + prefijoSql + "','PREFIJO PEDIDOS DE VENTA PORTAL PEDIDOS')", vConexion);
            }
            return afectados;
        }


        /// <summary>
        /// Gives a new prefix its own CONSECUTIVO row for the session branch, seeded with the
        /// number of the prefix GPREFIJOPVPORTALPED holds when this runs. If it holds "00" with
        /// consecutivo 57 and "PP" has no row, a PP row with 57 is inserted. The seed is "000" when
        /// the variable is empty. Returns the affected row count.
        /// </summary>
        public static int ZALTEMEX_GuardarPrefijoEnTablaConsecutivos(string prefijoPV, string vConexion)
        {
            string prefPV = ZALTEMEX_LeeVar("GPREFIJOPVPORTALPED", vConexion);
            string consecutivo = "000";
            if (prefPV != "")
                consecutivo = ZALTEMEX_QValor("select consecutivo from consecutivo where codcomp='PV' and codprefijo='" + ZALTEMEX_EscaparComillas(prefPV) + "' and sucid=" + HttpContext.Current.Session["Sucid"].ToString(), vConexion);

            int afectados = 0;
            string prefijoSql = ZALTEMEX_EscaparComillas(prefijoPV);
            if ((Convert.ToInt16(ZALTEMEX_QValor("SELECT COUNT(*) FROM CONSECUTIVO WHERE CODCOMP='PV' AND CODPREFIJO='" + prefijoSql + "' AND SUCID=" + HttpContext.Current.Session["SucId"].ToString(), vConexion)) <= 0) && (prefijoPV != ""))
            {
                afectados = ZALTEMEX_QComando("INSERT INTO CONSECUTIVO (SUCID, CODCOMP, CODPREFIJO, CONSECUTIVO) VALUES(" + HttpContext.Current.Session["SucId"].ToString() + ",'PV', '" + prefijoSql + "','" + ZALTEMEX_EscaparComillas(consecutivo) + "')", vConexion);
            }
            return afectados;
        }

    }


}
