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

        /// <summary>The first value of a query on the company database (see Consulta); "" when
        /// there is no row or the query fails.</summary>
        private static string Valor(string sql, params object[] valores)
        {
            System.Data.DataTable tabla = Consulta(sql, valores);
            return tabla == null || tabla.Rows.Count == 0 ? "" : tabla.Rows[0][0].ToString();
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
        /// <summary>The sections of a history's printout: HISTOCLINICA column and caption.</summary>
        private static readonly string[,] SeccionesHistoria =
        {
            { "MOTIVO", "Motivo de consulta" }, { "MOTIVOCONSULTA", "Motivo de consulta" },
            { "ENFERMEDAD", "Enfermedad actual" }, { "ANTECEDENTES", "Antecedentes" },
            { "PATOLOGICOS", "Antecedentes patológicos" }, { "HOSPITALARIOS", "Antecedentes hospitalarios" },
            { "ALERGICOS", "Antecedentes alérgicos" }, { "FARMACOLOGICOS", "Antecedentes farmacológicos" },
            { "QUIRURGICOS", "Antecedentes quirúrgicos" }, { "TRAUMATICOS", "Antecedentes traumáticos" },
            { "PERINATALES", "Antecedentes perinatales" }, { "INMUNOLOGICOS", "Antecedentes inmunológicos" },
            { "ALIMENTARIOS", "Antecedentes alimentarios" }, { "FAMILIARES", "Antecedentes familiares" },
            { "REVISION", "Revisión por sistemas" }, { "SIGNOS", "Signos vitales" },
            { "ADICSIGNOSV", "Otros signos vitales" }, { "EXAMENFISICO", "Examen físico" },
            { "DESCRIP", "Descripción" }, { "CAMPOS", "Hallazgos" }, { "OPINION", "Opinión" },
            { "DIAGNOSTICO", "Diagnóstico" }, { "TRATAMIENTO", "Plan de manejo" },
            { "FORMUMEDI", "Fórmula médica" }, { "SERVICIOS", "Servicios" }, { "RECOMENDACION", "Recomendaciones" }
        };

        private static readonly string[,] SignosVitales =
        {
            { "TENSIONART", "T.A." }, { "FRECCARDIACA", "F.C." }, { "FRECRESP", "F.R." }, { "TEMPERATURA", "Temp." },
            { "PESO", "Peso" }, { "TALLA", "Talla" }, { "IMC", "IMC" }, { "PC", "P.C." }, { "SRO", "SRO" },
            { "GLASGOW", "Glasgow" }, { "TRIAGE", "Triage" }
        };

        /// <summary>A stored field as HTML: the forms' editors store HTML, other fields plain text.</summary>
        public static string ZALTEMEX_TextoHtml(string valor)
        {
            if (valor.Contains("<") && valor.Contains(">")) return valor;
            return HttpUtility.HtmlEncode(valor).Replace("\n", "<br />");
        }

        /// <summary>The body of a history's printout as HTML: each filled clinical section of
        /// HISTOCLINICA under its caption. Sets Globales.vtituloReporte to the history's title (the
        /// form's template title, else its type), left blank when VARIOS PSNOIMPTITULO is S.</summary>
        public static string ZALTEMEX_ImprimirFormato(string historiaid)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(historiaid, out id)) return "";
            System.Data.DataTable tabla = Consulta("SELECT H.*, TH.DESCRIP TIPODESCRIP FROM HISTOCLINICA H"
                + " LEFT JOIN TIPOHISTOCLINICA TH ON (H.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID) WHERE H.HISTORIAID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            System.Data.DataRow fila = tabla.Rows[0];
            string titulo = fila["TITULOPLANTILLA"].ToString().Trim();
            Globales.vtituloReporte = TNSBD.ZALTEMEX_LeeVar("PSNOIMPTITULO") == "S" ? "" : (titulo != "" ? titulo : fila["TIPODESCRIP"].ToString());

            var html = new System.Text.StringBuilder();
            for (int i = 0; i < SeccionesHistoria.GetLength(0); i++)
            {
                string valor = SeccionesHistoria[i, 0] == "SIGNOS" ? Signos(fila) : fila[SeccionesHistoria[i, 0]].ToString().Trim();
                if (valor == "") continue;
                html.Append("<p><b>").Append(HttpUtility.HtmlEncode(SeccionesHistoria[i, 1])).Append(":</b></p>");
                html.Append("<div>").Append(SeccionesHistoria[i, 0] == "SIGNOS" ? valor : ZALTEMEX_TextoHtml(valor)).Append("</div>");
            }
            if (fila["FECANULADO"] != DBNull.Value)
                html.Append("<p><b>HISTORIA ANULADA: ").Append(((DateTime)fila["FECANULADO"]).ToString("dd/MM/yyyy")).Append("</b></p>");
            return html.ToString();
        }

        private static string Signos(System.Data.DataRow fila)
        {
            var signos = new System.Collections.Generic.List<string>();
            for (int i = 0; i < SignosVitales.GetLength(0); i++)
            {
                string valor = fila[SignosVitales[i, 0]].ToString().Trim();
                if (valor != "") signos.Add(SignosVitales[i, 1] + ": " + HttpUtility.HtmlEncode(valor));
            }
            return string.Join(" &nbsp; ", signos);
        }

        /// <summary>A query on the company database with @p0, @p1... as the given values; null
        /// when it fails (the error goes to ErrorTNSBD).</summary>
        private static System.Data.DataTable Consulta(string sql, params object[] valores)
        {
            try
            {
                using (FbConnection conexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
                using (FbCommand comando = new FbCommand(sql, conexion))
                {
                    conexion.Open();
                    for (int i = 0; i < valores.Length; i++) comando.Parameters.AddWithValue("@p" + i, valores[i]);
                    var tabla = new System.Data.DataTable();
                    using (FbDataReader lector = comando.ExecuteReader()) tabla.Load(lector);
                    return tabla;
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = ex.Message;
                return null;
            }
        }
    }
}
