using System;
using System.Web;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo
{
    public partial class Global_asax : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["RutaDefaultLogin"] = "~/Default.aspx";
            Application["RutaDefaultMovilLogin"] = "~/Default.aspx";
            Application["OnlineUsers"] = 0;
            Application["UsersLogged"] = 0;
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_LeerADMINBD_Inf();
            Application.Lock();
            Application["OnlineUsers"] = (int)Application["OnlineUsers"] + 1;
            Application.UnLock();
        }

        protected void Session_End(object sender, EventArgs e)
        {
            Application.Lock();
            Application["OnlineUsers"] = (int)Application["OnlineUsers"] - 1;
            Application.UnLock();
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception error = Server.GetLastError();
            Globales.vMensajeError = error == null ? "" : error.GetBaseException().Message;
        }

        /// <summary>One value of a query on the company database, with @p0, @p1... as the given
        /// values; "" when there is no row or the query fails (the error goes to ErrorTNSBD).</summary>
        private static string Valor(string sql, params object[] valores)
        {
            try
            {
                using (FbConnection conexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
                using (FbCommand comando = new FbCommand(sql, conexion))
                {
                    conexion.Open();
                    for (int i = 0; i < valores.Length; i++) comando.Parameters.AddWithValue("@p" + i, valores[i]);
                    object valor = comando.ExecuteScalar();
                    return valor == null || valor is DBNull ? "" : valor.ToString();
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = ex.Message;
                return "";
            }
        }

        /// <summary>Largest upload in bytes: VARIOS PSTAMANOARCHIVOSS holds megabytes; 0 (no
        /// limit) when it is not set.</summary>
        public static long ZALTEMEX_TamanoArchivos()
        {
            double megas;
            double.TryParse(TNSBD.ZALTEMEX_LeeVar("PSTAMANOARCHIVOSS"), out megas);
            return (long)(megas * 1024 * 1024);
        }

        /// <summary>The first of the patient's contracts that is in force today, or "".</summary>
        public static string getIDContratoVigente(string usuahosid)
        {
            if (string.IsNullOrEmpty(usuahosid)) return "";
            return Valor("SELECT FIRST 1 C.CONTAID FROM USUAXCON UC INNER JOIN CONTRATO C ON (UC.CONTAID = C.CONTAID)"
                + " WHERE UC.USUAHOSID = @p0 AND COALESCE(C.FECHAINI, CURRENT_DATE) <= CURRENT_DATE"
                + " AND COALESCE(C.FECHAFIN, CURRENT_DATE) >= CURRENT_DATE ORDER BY UC.USUAXCONID", usuahosid);
        }

        /// <summary>The first contract the patient was given, in force or not, or "".</summary>
        public static string getIDPrimerContratoVigente(string usuahosid)
        {
            if (string.IsNullOrEmpty(usuahosid)) return "";
            return Valor("SELECT FIRST 1 CONTAID FROM USUAXCON WHERE USUAHOSID = @p0 ORDER BY USUAXCONID", usuahosid);
        }

        public static string getNombrePrimerContratoVigente(string usuahosid)
        {
            return DescripContrato(getIDPrimerContratoVigente(usuahosid));
        }

        /// <summary>A contract as the printouts show it: its number and description.</summary>
        public static string DescripContrato(string contaid)
        {
            if (string.IsNullOrEmpty(contaid)) return "";
            return Valor("SELECT TRIM(COALESCE(NUMERO, '') || ' ' || COALESCE(DESCRIP, '')) FROM CONTRATO WHERE CONTAID = @p0", contaid);
        }

        /// <summary>The entity that pays the patient's contract, or "" when the patient is not in it.</summary>
        public static string getEntidad(string usuahosid, string contaid)
        {
            if (string.IsNullOrEmpty(usuahosid) || string.IsNullOrEmpty(contaid)) return "";
            return Valor("SELECT FIRST 1 E.NOMBRE FROM USUAXCON UC INNER JOIN CONTRATO C ON (UC.CONTAID = C.CONTAID)"
                + " INNER JOIN ENTIDAD E ON (C.ENTID = E.ENTID) WHERE UC.USUAHOSID = @p0 AND UC.CONTAID = @p1", usuahosid, contaid);
        }

        /// <summary>The age today of someone born on fechanac (d/MM/yyyy): years, or months or days
        /// under a year; the given age when the date cannot be read.</summary>
        public static string getEdad(string fechanac, string edad)
        {
            DateTime nacimiento;
            if (!DateTime.TryParseExact(fechanac, new[] { "d/MM/yyyy", "dd/MM/yyyy", "d/M/yyyy" },
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out nacimiento)
                || nacimiento > DateTime.Today)
                return edad;
            DateTime hoy = DateTime.Today;
            int meses = (hoy.Year - nacimiento.Year) * 12 + hoy.Month - nacimiento.Month - (hoy.Day < nacimiento.Day ? 1 : 0);
            if (meses >= 12) return (meses / 12) + " Años";
            if (meses >= 1) return meses + " Meses";
            return (hoy - nacimiento).Days + " Dias";
        }

        /// <summary>Marks a history as annulled today and records it in the audit log; returns ""
        /// or the error.</summary>
        public static string ZALTEMEX_AnularHistoriaClinica(string historiaid, string fechahistoria, string consecutivo)
        {
            try
            {
                using (FbConnection conexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
                using (FbCommand comando = new FbCommand("UPDATE HISTOCLINICA SET FECANULADO = CURRENT_TIMESTAMP WHERE HISTORIAID = @p0", conexion))
                {
                    conexion.Open();
                    comando.Parameters.AddWithValue("@p0", historiaid);
                    comando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            TNSBD.AddLog("ANU", "SE ANULA HISTORIA CLINICA N°. " + consecutivo + " DEL " + fechahistoria);
            return "";
        }
    }
}
