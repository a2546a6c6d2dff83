using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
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
            TNSBD.ZALTEMEX_SetConexionString(Session["ConfigServidor"].ToString(), Session["ConfigRutaBD"].ToString(), Session["PassFirebird"].ToString());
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
            return EdadEn(nacimiento, DateTime.Today);
        }

        /// <summary>The age on dia of someone born on nacimiento: years, or months or days under a year.</summary>
        internal static string EdadEn(DateTime nacimiento, DateTime dia)
        {
            int meses = (dia.Year - nacimiento.Year) * 12 + dia.Month - nacimiento.Month - (dia.Day < nacimiento.Day ? 1 : 0);
            if (meses >= 12) return (meses / 12) + " Años";
            if (meses >= 1) return meses + " Meses";
            return (dia - nacimiento).Days + " Dias";
        }

        /// <summary>Marks a history as annulled today and records it in the audit log; returns ""
        /// or the error.</summary>
        public static string ZALTEMEX_AnularHistoriaClinica(string historiaid, string fechahistoria, string consecutivo)
        {
            if (Consulta("UPDATE HISTOCLINICA SET FECANULADO = CURRENT_TIMESTAMP WHERE HISTORIAID = @p0", historiaid) == null)
                return HttpContext.Current.Session["ErrorTNSBD"].ToString();
            TNSBD.AddLog("ANU", "SE ANULA HISTORIA CLINICA N°. " + consecutivo + " DEL " + fechahistoria);
            return "";
        }
        /// <summary>A history can be changed on the day it was made (fecha, day first, with or
        /// without the time) while it has not been printed.</summary>
        public static bool ZALTEMEX_PermiteEditarHC(string fecha, string impreso)
        {
            DateTime dia;
            return (impreso ?? "").Trim() != "S" && DateTime.TryParse((fecha ?? "").Trim().Split(' ')[0], out dia) && dia.Date == DateTime.Today;
        }

        /// <summary>The same rule for an exam.</summary>
        public static bool ZALTEMEX_PermiteEditarExamen(string fecha, string impreso)
        {
            return ZALTEMEX_PermiteEditarHC(fecha, impreso);
        }

        public static void AsignarImpreso(string historiaid)
        {
            Marcar("UPDATE HISTOCLINICA SET IMPRESO = 'S' WHERE HISTORIAID = @p0", historiaid);
        }

        /// <summary>Marks an exam printed: tipo 1 an EXAMEN, 2 an EXAMENCITO.</summary>
        public static void AsignarImpresoEC(string examenid, int tipo)
        {
            Marcar(tipo == 2 ? "UPDATE EXAMENCITO SET IMPRESO = 'S' WHERE EXAMENCITOID = @p0" : "UPDATE EXAMEN SET IMPRESO = 'S' WHERE EXAMENID = @p0", examenid);
        }

        public static void AsignarImpresoTQ(string protoquimioid)
        {
            Marcar("UPDATE PROTOQUIMIO SET IMPRESO = 'S' WHERE PROTOQUIMIOID = @p0", protoquimioid);
        }

        private static void Marcar(string sql, string id)
        {
            long numero;
            if (long.TryParse(id, out numero)) Consulta(sql, numero);
        }

        /// <summary>The statement that adds a line to the history's change log (HCSELF.LOGHC: date,
        /// time and user of the change), run by the caller in its own transaction before it saves the
        /// change; "" for an id that is not a number.</summary>
        public static string CrearLog(string historiaid)
        {
            long id;
            if (!long.TryParse(historiaid, out id)) return "";
            string usuario = (HttpContext.Current.Session["UserId"] ?? "").ToString();
            string linea = "<p>" + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + " - MODIFICADA POR " + HttpUtility.HtmlEncode(usuario) + "</p>";
            string texto = "'" + linea.Replace("'", "''") + "'";
            return "MERGE INTO HCSELF S USING (SELECT HISTORIAID FROM HISTOCLINICA WHERE HISTORIAID = " + id + ") H ON (S.HISTORIAID = H.HISTORIAID)"
                + " WHEN MATCHED THEN UPDATE SET LOGHC = COALESCE(S.LOGHC, '') || " + texto
                + " WHEN NOT MATCHED THEN INSERT (HISTORIAID, LOGHC) VALUES (H.HISTORIAID, " + texto + ")";
        }

        /// <summary>Signs a history: stores in FIRMADIG the SHA-256 of its type and of every column
        /// of its row but the signature, print and annulment marks.</summary>
        public static void GenFirmaDigitalHC(string historiaid, string tipohc)
        {
            string firma = FirmaHistoria(historiaid, tipohc);
            if (firma != "") Consulta("UPDATE HISTOCLINICA SET FIRMADIG = @p0 WHERE HISTORIAID = @p1", firma, long.Parse(historiaid));
        }

        /// <summary>True when the history still has the content its signature firmadig was made of.</summary>
        public static bool VerifFirmaDigitalHC(string historiaid, string tipohc, string firmadig)
        {
            string firma = FirmaHistoria(historiaid, tipohc);
            return firma != "" && firma == (firmadig ?? "").Trim();
        }

        private static string FirmaHistoria(string historiaid, string tipohc)
        {
            long id;
            if (!long.TryParse(historiaid, out id)) return "";
            DataTable tabla = Consulta("SELECT * FROM HISTOCLINICA WHERE HISTORIAID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            var contenido = new StringBuilder(tipohc ?? "");
            foreach (DataColumn columna in tabla.Columns)
                if (columna.ColumnName != "FIRMADIG" && columna.ColumnName != "IMPRESO" && columna.ColumnName != "FECANULADO")
                    contenido.Append('|').Append(columna.ColumnName).Append('=').Append(Convert.ToString(tabla.Rows[0][columna], CultureInfo.InvariantCulture));
            using (var sha = System.Security.Cryptography.SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(contenido.ToString()))).Replace("-", "");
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

        /// <summary>The sections of the forms that give HISTOCLINICA columns a meaning of their own, by
        /// their page (TIPOHISTOCLINICA.ENLACE): the prescription keeps its validity in SRO and its
        /// instructions in MOTIVO; the consent's text is its template's (TEXTOPLANTILLA, no caption).</summary>
        private static readonly Dictionary<string, string[,]> SeccionesFormulario = new Dictionary<string, string[,]>(StringComparer.OrdinalIgnoreCase)
        {
            { "WFFormulaMedica.aspx", new[,] { { "SRO", "Vigencia de la prescripción (días)" }, { "MOTIVO", "Juicio de la prescripción" } } },
            { "WFConsentimientoInf.aspx", new[,] { { "TEXTOPLANTILLA", "" } } }
        };

        /// <summary>The detail lines the forms save with a history, as their grids show them: caption,
        /// query (@p0 the history), then each column and its caption.</summary>
        private static readonly Tuple<string, string, string[,]>[] LineasHistoria =
        {
            Tuple.Create("Medicamentos", "SELECT M.DESCRIP, H.MEDICAMENTO, M.CONCENTRACION, M.PRESENTACION, H.FORMULACION, H.CANTIDAD, H.CANTIDADLETRAS, H.APLICACION, H.DURACION"
                + " FROM HISTOFORMULA H LEFT JOIN MATERIAL M ON (H.MATID = M.MATID) WHERE H.HISTORIAID = @p0 ORDER BY H.HISTOFORMULAID", new[,] {
                { "DESCRIP", "Medicamento" }, { "MEDICAMENTO", "Nombre comercial" }, { "CONCENTRACION", "Concentración" }, { "PRESENTACION", "Presentación" },
                { "FORMULACION", "Formulación" }, { "CANTIDAD", "Cantidad" }, { "CANTIDADLETRAS", "Cantidad en letras" }, { "APLICACION", "Aplicación" }, { "DURACION", "Duración" } }),
            Tuple.Create("Servicios", "SELECT S.DESCRIPCION, D.CANTIDAD, D.OBSERVACION FROM HCSERVICIOS D INNER JOIN SERVICIO S ON (D.SERVICIOID = S.SERVICIOID)"
                + " WHERE D.HISTORIAID = @p0 ORDER BY D.HCSERVICIOID", new[,] { { "DESCRIPCION", "Servicio" }, { "CANTIDAD", "Cantidad" }, { "OBSERVACION", "Observación" } }),
            Tuple.Create("Exámenes por diagnóstico", "SELECT D.DESCRIPCION NOMDIAGNOSTICO, COALESCE(H.MES, '-') || '/' || COALESCE(H.ANO, '-') FECHA, IIF(H.CONTROLADO = 'S', 'SI', 'NO') CONTROLADO,"
                + " E.DESCRIPCION NOMEXAMEN, H.RESULTADOS FROM HCDIAGEXAMENES H INNER JOIN DIAGNOSTICO D ON (H.DIAGNOSTICOID = D.DIAGID) INNER JOIN EXAMENES E ON (H.EXAID = E.EXAID)"
                + " WHERE H.HISTORIAID = @p0 ORDER BY H.HCDIAGEXAID", new[,] {
                { "NOMDIAGNOSTICO", "Diagnóstico" }, { "FECHA", "Mes/Año" }, { "CONTROLADO", "Controlado" }, { "NOMEXAMEN", "Examen" }, { "RESULTADOS", "Resultados" } }),
            Tuple.Create("Exámenes", "SELECT E.DESCRIPCION NOMEXAMEN, COALESCE(H.MES, '-') || '/' || COALESCE(H.ANO, '-') FECHA, H.RESULTADOS FROM HCEXAMENES H"
                + " INNER JOIN EXAMENES E ON (H.EXAID = E.EXAID) WHERE H.HISTORIAID = @p0 ORDER BY H.HCEXAID", new[,] {
                { "NOMEXAMEN", "Examen" }, { "FECHA", "Mes/Año" }, { "RESULTADOS", "Resultados" } })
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
        /// HISTOCLINICA under its caption (the form's own where SeccionesFormulario names it), then the
        /// report of a cardiology procedure or study form (ZALTEMEX_ImprimirDetalleCardio) and the
        /// detail lines its form saved (LineasHistoria). Sets Globales.vtituloReporte to the history's title (the
        /// form's template title, else its type), left blank when VARIOS PSNOIMPTITULO is S.</summary>
        public static string ZALTEMEX_ImprimirFormato(string historiaid)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(historiaid, out id)) return "";
            System.Data.DataTable tabla = Consulta("SELECT H.*, TH.DESCRIP TIPODESCRIP, TH.ENLACE, PP.LAYOUT TEXTOPLANTILLA FROM HISTOCLINICA H"
                + " LEFT JOIN TIPOHISTOCLINICA TH ON (H.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID)"
                + " LEFT JOIN PLANTILLASPORTAL PP ON (PP.PLANILLAID = H.PLANILLAID) WHERE H.HISTORIAID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            System.Data.DataRow fila = tabla.Rows[0];
            string titulo = fila["TITULOPLANTILLA"].ToString().Trim();
            TituloImpresion(titulo != "" ? titulo : fila["TIPODESCRIP"].ToString());

            var html = new StringBuilder();
            string[,] secciones;
            if (!SeccionesFormulario.TryGetValue(Texto(fila["ENLACE"]), out secciones)) secciones = SeccionesHistoria;
            for (int i = 0; i < secciones.GetLength(0); i++)
            {
                string columna = secciones[i, 0];
                Seccion(html, secciones[i, 1], columna == "SIGNOS" ? Renglones(fila, SignosVitales, " &nbsp; ") : ZALTEMEX_TextoHtml(Texto(fila[columna])));
            }
            html.Append(ZALTEMEX_ImprimirDetalleCardio(id));
            foreach (Tuple<string, string, string[,]> lineas in LineasHistoria)
                Seccion(html, lineas.Item1, TablaImpresion(Consulta(lineas.Item2, id), lineas.Item3));
            if (fila["FECANULADO"] != DBNull.Value)
                html.Append("<p><b>HISTORIA ANULADA: ").Append(((DateTime)fila["FECANULADO"]).ToString("dd/MM/yyyy")).Append("</b></p>");
            return html.ToString();
        }

        /// <summary>A query on the company database with @p0, @p1... as the given values; null
        /// when it fails (the error goes to ErrorTNSBD).</summary>
        internal static System.Data.DataTable Consulta(string sql, params object[] valores)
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

        /// <summary>The rows of ReporteFechas: the patient's histories from fechaini to fechafin
        /// (MM/dd/yyyy; an empty date leaves that end open), only those whose type code or template
        /// title is codtipo when it is given; each row's contenido is the history's printout.</summary>
        public static List<Reportes> ZALTEMEX_GenerarHCFechas(string idpaciente, string fechaini, string fechafin, string codtipo)
        {
            return HistoriasPaciente(idpaciente, fechaini, fechafin, codtipo);
        }

        /// <summary>The rows of ReporteFechas for the change log (HCSELF.LOGHC) of the patient's
        /// histories dated fecha (MM/dd/yyyy); histories without a log are left out.</summary>
        public static List<Reportes> ZALTEMEX_GenerarLog(string idpaciente, string fecha)
        {
            var filas = new List<Reportes>();
            long paciente;
            DateTime? dia = FechaMDA(fecha);
            if (!long.TryParse(idpaciente, out paciente) || dia == null) return filas;
            DataTable tabla = Consulta("SELECT H.HISTORIAID, H.FECHA, H.HORA, H.PROFID, S.LOGHC,"
                + " COALESCE(NULLIF(TRIM(H.TITULOPLANTILLA), ''), TH.DESCRIP) TITULO, " + CamposProfesional
                + " FROM HISTOCLINICA H INNER JOIN HCSELF S ON (S.HISTORIAID = H.HISTORIAID)"
                + " LEFT JOIN TIPOHISTOCLINICA TH ON (H.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID)" + JoinProfesional
                + " WHERE H.USUAHOSID = @p0 AND H.FECHA = @p1 ORDER BY H.HORA, H.HISTORIAID", paciente, dia.Value);
            if (tabla == null) return filas;
            foreach (DataRow fila in tabla.Rows)
            {
                string log = fila["LOGHC"].ToString().Trim();
                if (log == "") continue;
                filas.Add(FilaReporte(fila, fila["TITULO"].ToString().Trim(), ZALTEMEX_TextoHtml(log)));
            }
            return filas;
        }

        /// <summary>The patient's whole epicrisis as HTML: every history with its printout and professional.</summary>
        public static string ZALTEMEX_GenerarHtmlEpicrisisTotal(string idpaciente)
        {
            return HtmlEpicrisis(idpaciente, ZALTEMEX_GenerarHtmlEpicrisisTotalDet(idpaciente));
        }

        /// <summary>The epicrisis as HTML of the histories that ZALTEMEX_GenerarHCFechas selects
        /// (dates as MM/dd/yyyy, codtipo a type code or template title, or empty).</summary>
        public static string ZALTEMEX_GenerarHtmlEpicrisisTotal(string idpaciente, string fechaini, string fechafin, string codtipo)
        {
            return HtmlEpicrisis(idpaciente, ZALTEMEX_GenerarHCFechas(idpaciente, fechaini, fechafin, codtipo));
        }

        /// <summary>The rows of the epicrisis report: all the patient's histories, oldest first.</summary>
        public static List<Reportes> ZALTEMEX_GenerarHtmlEpicrisisTotalDet(string idpaciente)
        {
            return HistoriasPaciente(idpaciente, null, null, "");
        }

        /// <summary>The body of a Radio 223 record's printout (RADIO223 row histoid, as WFRadio1 and
        /// WFRadio2 write it). Sets Globales.vtituloReporte to its type (TIPOHISTOCLINICA RADIO1/RADIO2).</summary>
        public static string ZALTEMEX_GenerarHtmlReporteRadio223(string histoid)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(histoid, out id)) return "";
            DataTable tabla = Consulta("SELECT R.*, TH.DESCRIP TIPODESCRIP FROM RADIO223 R"
                + " LEFT JOIN TIPOHISTOCLINICA TH ON (TH.CODTIPO = 'RADIO' || TRIM(R.TIPO)) WHERE R.RADIO223ID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            DataRow fila = tabla.Rows[0];
            TituloImpresion(fila["TIPODESCRIP"].ToString());

            var html = new StringBuilder();
            Seccion(html, "Fecha", HttpUtility.HtmlEncode((Texto(fila["FECHA"]) + " " + Texto(fila["HORA"])).Trim()));
            for (int i = 0; i < SeccionesRadio.GetLength(0); i++)
                Seccion(html, SeccionesRadio[i, 1], ZALTEMEX_TextoHtml(Texto(fila[SeccionesRadio[i, 0]])));
            Seccion(html, "Signos vitales", Renglones(fila, SignosRadio, " &nbsp; "));
            var imagenes = new List<string>();
            for (int i = 0; i < ImagenesRadio.GetLength(0); i++)
            {
                string realizado = Texto(fila[ImagenesRadio[i, 0]]);
                string fecha = Texto(fila["FECHA" + ImagenesRadio[i, 0]]);
                string resultado = Texto(fila["RESULTADO" + ImagenesRadio[i, 0]]);
                if (realizado == "" && fecha == "" && resultado == "") continue;
                imagenes.Add(HttpUtility.HtmlEncode(ImagenesRadio[i, 1] + ": " + (realizado == "S" || realizado == "True" ? "Sí" : realizado == "N" || realizado == "False" ? "No" : realizado)
                    + (fecha != "" ? " - " + fecha : "") + (resultado != "" ? " - " + resultado : "")));
            }
            Seccion(html, "Imágenes diagnósticas", string.Join("<br />", imagenes));
            Seccion(html, "Laboratorios", Renglones(fila, LaboratoriosRadio, "<br />"));
            Seccion(html, "Estado del tratamiento", ZALTEMEX_TextoHtml(Texto(fila["ESTADOTRATAMIENTO"])));
            Seccion(html, "Dosis", HttpUtility.HtmlEncode(Texto(fila["DOSIS"])));
            if (Texto(fila["TIPO"]) == "2") Seccion(html, "Número de dosis", HttpUtility.HtmlEncode(Texto(fila["TIPODOSIS"])));
            Seccion(html, "Fecha próxima dosis", HttpUtility.HtmlEncode(Texto(fila["FECHAPROXDOSIS"])));
            Seccion(html, "Estado", ZALTEMEX_TextoHtml(Texto(fila["ESTADOTEXT"])));
            return html.ToString();
        }

        /// <summary>A gammagraphy report as HTML from the first row of select (a SELECT on HISTOCLINICA
        /// as plantillahisto builds it): with encabezado, the title (the row's history type, else
        /// titulo) and the patient's data the row has; then the drug, description, findings and
        /// opinion, from HCGAMAGRAFIA when the history has a row there, else from the row itself.
        /// Sets Globales.vtituloReporte to the title.</summary>
        public static string ZALTEMEX_GenerarHtmlReporteGamagrafia(string select, string titulo, bool encabezado)
        {
            Globales.vtituloReporte = "";
            DataTable tabla = string.IsNullOrWhiteSpace(select) ? null : Consulta(select);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            DataRow fila = tabla.Rows[0];
            string tipo = tabla.Columns.Contains("TIPOHISTOCLINICAID") && fila["TIPOHISTOCLINICAID"] != DBNull.Value
                ? Valor("SELECT DESCRIP FROM TIPOHISTOCLINICA WHERE TIPOHISTOCLINICAID = @p0", fila["TIPOHISTOCLINICAID"]) : "";
            TituloImpresion(tipo != "" ? tipo : titulo ?? "");

            var html = new StringBuilder();
            if (encabezado)
            {
                if (Globales.vtituloReporte != "")
                    html.Append("<p><b>").Append(HttpUtility.HtmlEncode(Globales.vtituloReporte)).Append("</b></p>");
                var datos = new List<string>();
                for (int i = 0; i < DatosGamagrafia.GetLength(0); i++)
                {
                    string columna = DatosGamagrafia[i, 0];
                    if (!tabla.Columns.Contains(columna)) continue;
                    string valor = Texto(fila[columna]);
                    if (columna == "EDAD" && valor != "" && tabla.Columns.Contains("DMA"))
                        valor += fila["DMA"].ToString() == "3" ? " Dias" : fila["DMA"].ToString() == "2" ? " Meses" : " Años";
                    if (columna == "FECHA" && tabla.Columns.Contains("HORA")) valor = (valor + " " + Texto(fila["HORA"])).Trim();
                    if (columna == "CEDULA" && tabla.Columns.Contains("TIPODOC")) valor = (Texto(fila["TIPODOC"]) + " " + valor).Trim();
                    if (valor != "") datos.Add("<b>" + DatosGamagrafia[i, 1] + ":</b> " + HttpUtility.HtmlEncode(valor));
                }
                if (datos.Count > 0) html.Append("<p>").Append(string.Join("<br />", datos)).Append("</p>");
            }

            DataTable detalle = null;
            if (tabla.Columns.Contains("HISTORIAID"))
                detalle = Consulta("SELECT FARMACO, DESCRIP, CAMPOS, OPINION FROM HCGAMAGRAFIA WHERE HISTORIAID = @p0", fila["HISTORIAID"]);
            DataRow cuerpo = detalle != null && detalle.Rows.Count > 0 ? detalle.Rows[0] : fila;
            for (int i = 0; i < SeccionesGamagrafia.GetLength(0); i++)
                if (cuerpo.Table.Columns.Contains(SeccionesGamagrafia[i, 0]))
                    Seccion(html, SeccionesGamagrafia[i, 1], ZALTEMEX_TextoHtml(Texto(cuerpo[SeccionesGamagrafia[i, 0]])));
            return html.ToString();
        }

        /// <summary>The HTML template of an AIEPI form: the LAYOUT of the active PLANTILLASPORTAL
        /// template named codigo (AIEPI0A2MESES, AIEPIEMBARAZADARECIEN, AIEPI2A5ANOS), or "".</summary>
        public static string FormatoAiepi(string codigo)
        {
            if (string.IsNullOrEmpty(codigo)) return "";
            return Valor("SELECT FIRST 1 LAYOUT FROM PLANTILLASPORTAL WHERE NOMPLANTILLA = @p0"
                + " AND (INACTIVO <> 'S' OR INACTIVO IS NULL) ORDER BY PLANILLAID", codigo);
        }

        private const string CamposProfesional = "TRIM(COALESCE(P.NOMBRE, '') || ' ' || COALESCE(P.APELLIDOS, '')) NOMPROF,"
            + " P.CEDULA, P.REGPROF, P.RUTAFIRMA, E.DESCRIPCION ESPECIALIDAD";

        private const string JoinProfesional = " LEFT JOIN PROFESIONAL P ON (H.PROFID = P.PROFID)"
            + " LEFT JOIN ESPECIALIDAD E ON (P.ESPEID = E.ESPEID)";

        private static readonly string[,] SeccionesRadio =
        {
            { "PROCEDIMIENTO", "Procedimiento" }, { "ENFERMEDAD_ACT", "Enfermedad actual" },
            { "ANTECEDENTES", "Antecedentes" }, { "EXAMENFIS", "Examen físico" }
        };

        private static readonly string[,] SignosRadio =
        {
            { "TENSISTOLICA", "T.A. sistólica" }, { "TENDIASTOLICA", "T.A. diastólica" }, { "FRECCARDIACA", "F.C." },
            { "FRECRESP", "F.R." }, { "TEMPERATURA", "Temp." }, { "PESO", "Peso" }, { "TALLA", "Talla" }, { "ISC", "I.S.C." }
        };

        /// <summary>RADIO223 imaging studies: the S/N column, also prefix of FECHA... and RESULTADO... .</summary>
        private static readonly string[,] ImagenesRadio =
        {
            { "TACTORAX", "TAC de tórax" }, { "TACTABDOMEN", "TAC de abdomen" }, { "GRAMMAOSEA", "Gammagrafía ósea" }
        };

        private static readonly string[,] LaboratoriosRadio =
        {
            { "CUADROHEMATICO", "Cuadro hemático" }, { "DHL", "DHL" }, { "PSA", "PSA" }, { "TESTORENA", "Testosterona" },
            { "FA", "Fosfatasa alcalina" }, { "BUN", "BUN" }, { "CREATININA", "Creatinina" },
            { "DEPCREATININA", "Depuración de creatinina" }
        };

        private static readonly string[,] DatosGamagrafia =
        {
            { "NOMBRE", "Paciente" }, { "CEDULA", "Identificación" }, { "EDAD", "Edad" }, { "FECHA", "Fecha" },
            { "NOMENT", "Entidad" }, { "SEDEATENCION", "Sede de atención" }, { "PROFESIONAL", "Profesional" }
        };

        private static readonly string[,] SeccionesGamagrafia =
        {
            { "FARMACO", "Fármaco" }, { "DESCRIP", "Descripción" }, { "CAMPOS", "Hallazgos" }, { "OPINION", "Opinión" }
        };

        /// <summary>A date sent as MM/dd/yyyy, or null.</summary>
        private static DateTime? FechaMDA(string texto)
        {
            DateTime fecha;
            if (string.IsNullOrWhiteSpace(texto)) return null;
            if (DateTime.TryParseExact(texto.Trim(), new[] { "MM/dd/yyyy", "M/d/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                return fecha;
            return null;
        }

        /// <summary>A stored value as text: dates as dd/MM/yyyy, the rest trimmed.</summary>
        internal static string Texto(object valor)
        {
            if (valor is DateTime) return ((DateTime)valor).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            return valor == null || valor == DBNull.Value ? "" : valor.ToString().Trim();
        }

        /// <summary>A report's picture: the file ruta, a path on disk or under the site (~/...); null
        /// when ruta is empty or names no file.</summary>
        internal static System.Drawing.Image ImagenReporte(string ruta)
        {
            if (string.IsNullOrEmpty(ruta)) return null;
            if (!System.IO.File.Exists(ruta)) ruta = HttpContext.Current.Server.MapPath(ruta);
            return System.IO.File.Exists(ruta) ? CopiaImagen(ruta) : null;
        }

        /// <summary>The picture in the file ruta, copied into memory so that the file is released at
        /// once (a report may print it on every request).</summary>
        internal static System.Drawing.Image CopiaImagen(string ruta)
        {
            using (System.Drawing.Image archivo = System.Drawing.Image.FromFile(ruta))
                return new System.Drawing.Bitmap(archivo);
        }

        /// <summary>Appends a caption and its HTML when the HTML is not empty.</summary>
        private static void Seccion(StringBuilder html, string titulo, string contenido)
        {
            if (string.IsNullOrWhiteSpace(contenido)) return;
            if (titulo != "") html.Append("<p><b>").Append(HttpUtility.HtmlEncode(titulo)).Append(":</b></p>");
            html.Append("<div>").Append(contenido).Append("</div>");
        }

        /// <summary>The filled columns of a row as "caption: value", joined by separador; a ticked
        /// box (S) as its caption alone, an unticked one (N) left out.</summary>
        private static string Renglones(DataRow fila, string[,] columnas, string separador)
        {
            var renglones = new List<string>();
            for (int i = 0; i < columnas.GetLength(0); i++)
            {
                string valor = Texto(fila[columnas[i, 0]]);
                if (valor != "" && valor != "N") renglones.Add(HttpUtility.HtmlEncode(columnas[i, 1] + (valor == "S" ? "" : ": " + valor)));
            }
            return string.Join(separador, renglones);
        }

        /// <summary>The rows of a query as an HTML table of the given columns under their captions; "" without rows.</summary>
        private static string TablaImpresion(DataTable tabla, string[,] columnas)
        {
            if (tabla == null || tabla.Rows.Count == 0) return "";
            var html = new StringBuilder("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><tr>");
            for (int i = 0; i < columnas.GetLength(0); i++) html.Append("<th>").Append(HttpUtility.HtmlEncode(columnas[i, 1])).Append("</th>");
            foreach (DataRow fila in tabla.Rows)
            {
                html.Append("</tr><tr>");
                for (int i = 0; i < columnas.GetLength(0); i++) html.Append("<td>").Append(HttpUtility.HtmlEncode(Texto(fila[columnas[i, 0]]))).Append("</td>");
            }
            return html.Append("</tr></table>").ToString();
        }

        /// <summary>The patient's histories, oldest first, each as a report row with its printout;
        /// fechaini/fechafin (MM/dd/yyyy) limit their date, and none is listed when one cannot be read.</summary>
        private static List<Reportes> HistoriasPaciente(string idpaciente, string fechaini, string fechafin, string codtipo)
        {
            var filas = new List<Reportes>();
            long paciente;
            if (!long.TryParse(idpaciente, out paciente)) return filas;
            var valores = new List<object> { paciente };
            string fechas = FiltroFechasImpresion("H.FECHA", fechaini, fechafin, valores);
            if (fechas == null) return filas;
            var sql = new StringBuilder("SELECT H.HISTORIAID, H.FECHA, H.HORA, H.PROFID, " + CamposProfesional
                + " FROM HISTOCLINICA H LEFT JOIN TIPOHISTOCLINICA TH ON (H.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID)"
                + JoinProfesional + " WHERE H.USUAHOSID = @p0" + fechas);
            if (!string.IsNullOrWhiteSpace(codtipo))
            {
                sql.Append(" AND (UPPER(TH.CODTIPO) = @p").Append(valores.Count).Append(" OR UPPER(TRIM(H.TITULOPLANTILLA)) = @p").Append(valores.Count + 1).Append(")");
                valores.Add(codtipo.Trim().ToUpperInvariant());
                valores.Add(codtipo.Trim().ToUpperInvariant());
            }
            sql.Append(" ORDER BY H.FECHA, H.HORA, H.HISTORIAID");
            DataTable tabla = Consulta(sql.ToString(), valores.ToArray());
            if (tabla == null) return filas;
            foreach (DataRow fila in tabla.Rows)
            {
                string cuerpo = ZALTEMEX_ImprimirFormato(fila["HISTORIAID"].ToString());
                filas.Add(FilaReporte(fila, Globales.vtituloReporte, cuerpo));
            }
            return filas;
        }

        /// <summary>A report row: the history's title and date as a heading over cuerpo, and its professional.</summary>
        private static Reportes FilaReporte(DataRow fila, string titulo, string cuerpo)
        {
            string fecha = (Texto(fila["FECHA"]) + " " + Texto(fila["HORA"])).Trim();
            return FilaImpresion(fila, titulo, "<p><b>" + HttpUtility.HtmlEncode(titulo) + "</b>" + (titulo != "" ? " &nbsp; " : "")
                + HttpUtility.HtmlEncode(fecha) + "</p>" + cuerpo);
        }

        /// <summary>The epicrisis page: the patient, then each row's printout and professional.</summary>
        private static string HtmlEpicrisis(string idpaciente, List<Reportes> filas)
        {
            var html = new StringBuilder("<p><b>EPICRISIS</b></p>");
            long paciente;
            if (long.TryParse(idpaciente, out paciente))
            {
                DataTable tabla = Consulta("SELECT TRIM(COALESCE(NOMBRE1, '') || ' ' || COALESCE(NOMBRE2, '') || ' ' || COALESCE(APELL1, '')"
                    + " || ' ' || COALESCE(APELL2, '')) NOMBRE, TIPODOC, CEDULA FROM USUAHOSP WHERE USUAHOSID = @p0", paciente);
                if (tabla != null && tabla.Rows.Count > 0)
                    html.Append("<p><b>Paciente:</b> ").Append(HttpUtility.HtmlEncode(tabla.Rows[0]["NOMBRE"].ToString().Replace("  ", " ")))
                        .Append(" &nbsp; <b>Identificación:</b> ")
                        .Append(HttpUtility.HtmlEncode((Texto(tabla.Rows[0]["TIPODOC"]) + " " + Texto(tabla.Rows[0]["CEDULA"])).Trim())).Append("</p>");
            }
            if (filas.Count == 0) html.Append("<p>No hay historias clínicas.</p>");
            foreach (Reportes fila in filas)
            {
                html.Append("<hr />").Append(fila.contenido);
                var firma = new List<string>();
                if (fila.NombreProf != "") firma.Add(HttpUtility.HtmlEncode(fila.NombreProf));
                if (fila.especialidad != "") firma.Add(HttpUtility.HtmlEncode(fila.especialidad));
                if (fila.CCRegProf != "") firma.Add(HttpUtility.HtmlEncode(fila.CCRegProf));
                if (firma.Count > 0) html.Append("<p>").Append(string.Join("<br />", firma)).Append("</p>");
            }
            return html.ToString();
        }

        /// <summary>The evolution notes (EVOLUCION) with their history, diagnosis and professional.</summary>
        private const string SqlEvolucionesImpresion = "SELECT E.EVOLUCIONID, E.HISTORIAID, E.FECHA, E.HORA, E.DESCRIP, E.PLANTILLA, E.PROFID,"
            + " D.CODIGO CODDIAG, D.DESCRIPCION NOMDIAG, H.CONSECUTIVO,"
            + " IIF(COALESCE(H.TITULOPLANTILLA, '') = '', TH.DESCRIP, H.TITULOPLANTILLA) TITULOHC,"
            + " PR.NOMBRE || ' ' || COALESCE(PR.APELLIDOS, '') NOMPROF, PR.CEDULA, PR.REGPROF, PR.RUTAFIRMA, ES.DESCRIPCION ESPECIALIDAD"
            + " FROM EVOLUCION E LEFT JOIN HISTOCLINICA H ON (E.HISTORIAID = H.HISTORIAID)"
            + " LEFT JOIN TIPOHISTOCLINICA TH ON (H.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID)"
            + " LEFT JOIN DIAGNOSTICO D ON (E.DIAGID = D.DIAGID)"
            + " LEFT JOIN PROFESIONAL PR ON (E.PROFID = PR.PROFID) LEFT JOIN ESPECIALIDAD ES ON (PR.ESPEID = ES.ESPEID)";

        /// <summary>The chemotherapy protocols (PROTOQUIMIO) with their type, diagnosis and professional.</summary>
        private const string SqlTratQuimioImpresion = "SELECT P.PROTOQUIMIOID, P.CONSECUTIVO, P.USUAHOSID, P.FECHA, P.HORA, P.PROFID,"
            + " P.PESO, P.TALLA, P.SC, P.DIAGNOSTICO, P.ESTADIO, P.TUMOR, P.NODULO, P.METASTASIS, P.PROTOCOLO, P.MODALIDAD, P.ESQUEMA,"
            + " TH.CODTIPO, TH.DESCRIP TIPODESCRIP, D.CODIGO CODDIAG, D.DESCRIPCION NOMDIAG,"
            + " PR.NOMBRE || ' ' || COALESCE(PR.APELLIDOS, '') NOMPROF, PR.CEDULA, PR.REGPROF, PR.RUTAFIRMA, ES.DESCRIPCION ESPECIALIDAD"
            + " FROM PROTOQUIMIO P LEFT JOIN TIPOHISTOCLINICA TH ON (P.TIPOHISTOCLINICAID = TH.TIPOHISTOCLINICAID)"
            + " LEFT JOIN DIAGNOSTICO D ON (P.DIAGID = D.DIAGID)"
            + " LEFT JOIN PROFESIONAL PR ON (P.PROFID = PR.PROFID) LEFT JOIN ESPECIALIDAD ES ON (PR.ESPEID = ES.ESPEID)";

        private static readonly string[] TiposUsuarioImpresion =
        {
            "Contributivo", "Subsidiado", "Vinculado", "Particular", "Otros",
            "Desplazado Afil. Reg. Cont.", "Desplazado Afil. Reg. Sub.", "Desplazado no Asegurado"
        };

        private static readonly string[] EstadosCivilesImpresion = { "Soltero", "Casado", "Union Libre", "Viudo", "Separado" };

        private static readonly string[,] TiposAfiliadoImpresion =
        {
            { "C", "Cotizante" }, { "B", "Beneficiario" }, { "A", "Adicional" }, { "F", "Cabeza Familia" }, { "O", "Otro Miembro" }
        };

        /// <summary>The body of one evolution note as HTML: its description, diagnosis and filled
        /// template. evolucionid is EVOLUCION.EVOLUCIONID; with conTitulo the HTML starts with tipo
        /// (the record kind, "EVOLUCION") and the note's date, for showing it on its own; the reports
        /// pass false, as they print the title themselves. Sets Globales.vtituloReporte.</summary>
        public static string ZALTEMEX_GenerarHtmlEvolucion(string evolucionid, string tipo, bool conTitulo)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(evolucionid, out id)) return "";
            System.Data.DataTable tabla = Consulta(SqlEvolucionesImpresion + " WHERE E.EVOLUCIONID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            TituloImpresion("EVOLUCION DE LA HISTORIA CLINICA");
            System.Data.DataRow fila = tabla.Rows[0];
            string encabezado = conTitulo ? (tipo ?? "") + " " + Texto(fila["FECHA"]) + " " + fila["HORA"] : null;
            return HtmlEvolucion(fila, encabezado);
        }

        /// <summary>The rows of the evolutions report (ReporteEvolucionTotal), oldest first: the notes
        /// of history histoid (HISTOCLINICA.HISTORIAID) of patient idpaciente (USUAHOSID); with no
        /// histoid, those of all the patient's histories. fechaini/fechafin (MM/dd/yyyy) limit the
        /// note's date, codtipo the history's type code (TIPOHISTOCLINICA.CODTIPO) or template title;
        /// an empty one limits nothing. Empty when neither the patient nor the history is given, or
        /// when a date cannot be read.</summary>
        public static List<Reportes> ZALTEMEX_GenerarEvol(string idpaciente, string histoid, string fechaini, string fechafin, string codtipo)
        {
            TituloImpresion("EVOLUCIONES DE LA HISTORIA CLINICA");
            var filas = new List<Reportes>();
            long paciente, historia;
            bool conPaciente = long.TryParse(idpaciente, out paciente);
            bool conHistoria = long.TryParse(histoid, out historia);
            if (!conPaciente && !conHistoria) return filas;

            var valores = new List<object>();
            string sql = SqlEvolucionesImpresion + " WHERE 1 = 1";
            if (conPaciente) { sql += " AND H.USUAHOSID = @p" + valores.Count; valores.Add(paciente); }
            if (conHistoria) { sql += " AND E.HISTORIAID = @p" + valores.Count; valores.Add(historia); }
            string fechas = FiltroFechasImpresion("E.FECHA", fechaini, fechafin, valores);
            if (fechas == null) return filas;
            sql += fechas;
            if ((codtipo ?? "").Trim() != "")
            {
                sql += " AND (TH.CODTIPO = @p" + valores.Count + " OR H.TITULOPLANTILLA = @p" + (valores.Count + 1) + ")";
                valores.Add(codtipo.Trim());
                valores.Add(codtipo.Trim());
            }
            System.Data.DataTable tabla = Consulta(sql + " ORDER BY E.FECHA, E.HORA, E.EVOLUCIONID", valores.ToArray());
            if (tabla == null) return filas;

            foreach (System.Data.DataRow fila in tabla.Rows)
            {
                string titulo = "EVOLUCIÓN DEL " + Texto(fila["FECHA"]) + " " + fila["HORA"];
                string historiaTitulo = fila["TITULOHC"].ToString().Trim();
                if (historiaTitulo != "")
                    titulo += " - " + historiaTitulo + (fila["CONSECUTIVO"].ToString() != "" ? " N° " + fila["CONSECUTIVO"] : "");
                filas.Add(FilaImpresion(fila, titulo, HtmlEvolucion(fila, null)));
            }
            return filas;
        }

        /// <summary>The body of a referral as HTML: what FACTSERSELF holds for the service invoice
        /// factserid (FACTSER.FACTSERID, the invoice the referral was written on): reasons, history,
        /// exam, diagnosis, treatment, the requested service, the patient's responsible person and the
        /// filled template; "" when the invoice has no referral. With conTitulo the HTML starts with
        /// tipo (the record kind, "REFERENCIA"), the referral's number and date. Sets
        /// Globales.vtituloReporte.</summary>
        public static string ZALTEMEX_GenerarHtmlReferencia(string factserid, string tipo, bool conTitulo)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(factserid, out id)) return "";
            System.Data.DataTable tabla = Consulta("SELECT FS.*, M.NOMBRE NOMMUNICIPIO FROM FACTSERSELF FS"
                + " LEFT JOIN MUNICIPIO M ON (FS.MUNID = M.MUNID) WHERE FS.FACTSERID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0 || tabla.Rows[0]["NUMREMSAL"].ToString() == "") return "";
            TituloImpresion("REFERENCIA");
            System.Data.DataRow fila = tabla.Rows[0];

            var html = new System.Text.StringBuilder();
            if (conTitulo)
                EncabezadoImpresion(html, (tipo ?? "") + " N° " + fila["NUMREMSAL"] + " - " + Texto(fila["FECHAREMSAL"]) + " " + fila["HORASAL"]);
            Seccion(html, "Motivo de la referencia", ZALTEMEX_TextoHtml(fila["PROBLEMAS"].ToString().Trim()));
            Seccion(html, "Antecedentes", ZALTEMEX_TextoHtml(fila["ANTECEDENTES"].ToString().Trim()));
            Seccion(html, "Examen físico", ZALTEMEX_TextoHtml(fila["EXAMEN"].ToString().Trim()));
            Seccion(html, "Diagnóstico", ZALTEMEX_TextoHtml(fila["DIAGNOSTICO"].ToString().Trim()));
            Seccion(html, "Revisión por sistemas", ZALTEMEX_TextoHtml(fila["REVISION"].ToString().Trim()));
            Seccion(html, "Tratamiento", ZALTEMEX_TextoHtml(fila["TRATAMIENTO"].ToString().Trim()));
            Seccion(html, "Fórmula médica", ZALTEMEX_TextoHtml(fila["FORMUMEDI"].ToString().Trim()));
            Seccion(html, "Servicio solicitado", ZALTEMEX_TextoHtml(fila["REFSERVEXT"].ToString().Trim()));
            Seccion(html, "Responsable del paciente", ZALTEMEX_TextoHtml(ResponsableImpresion(fila, "REF", fila["NOMMUNICIPIO"]).Trim()));
            PlantillaImpresion(html, fila["REFPLANTILLA"].ToString());
            return html.ToString();
        }

        /// <summary>The body of a counter-referral as HTML: what FACTSERSELF holds for the service
        /// invoice factserid (FACTSER.FACTSERID): findings, diagnostic impression, plan,
        /// recommendations, the patient's responsible person and the filled template; "" when the
        /// invoice has no counter-referral. The callers pass tipo "REFERENCIA"; with conTitulo the HTML
        /// starts with it, the counter-referral's number and date. Sets Globales.vtituloReporte.</summary>
        public static string ZALTEMEX_GenerarHtmlContrareferencia(string factserid, string tipo, bool conTitulo)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(factserid, out id)) return "";
            System.Data.DataTable tabla = Consulta("SELECT FS.*, M.NOMBRE NOMMUNICIPIO FROM FACTSERSELF FS"
                + " LEFT JOIN MUNICIPIO M ON (FS.CREFMUNID = M.MUNID) WHERE FS.FACTSERID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0 || tabla.Rows[0]["NUMREMENT"].ToString() == "") return "";
            TituloImpresion("CONTRAREFERENCIA");
            System.Data.DataRow fila = tabla.Rows[0];

            var html = new System.Text.StringBuilder();
            if (conTitulo)
                EncabezadoImpresion(html, (tipo ?? "") + " N° " + fila["NUMREMENT"] + " - " + Texto(fila["FECHAREMENT"]) + " " + fila["HORAINGIPS"]);
            Seccion(html, "Hallazgos", ZALTEMEX_TextoHtml(fila["HALLAZGO"].ToString().Trim()));
            Seccion(html, "Impresión diagnóstica", ZALTEMEX_TextoHtml(fila["IMPDIAG"].ToString().Trim()));
            Seccion(html, "Plan de manejo", ZALTEMEX_TextoHtml(fila["PLANDF"].ToString().Trim()));
            Seccion(html, "Recomendaciones", ZALTEMEX_TextoHtml(fila["RECOMENDACION"].ToString().Trim()));
            Seccion(html, "Responsable del paciente", ZALTEMEX_TextoHtml(ResponsableImpresion(fila, "CREF", fila["NOMMUNICIPIO"]).Trim()));
            PlantillaImpresion(html, fila["CREFPLANTILLA"].ToString());
            return html.ToString();
        }

        /// <summary>The body of one chemotherapy protocol as HTML (ReporteTratQuimio): its date,
        /// measures, diagnosis, staging, protocol, modality and scheme, and its drug lines
        /// (DEPROTOQUIMIO). protoquimioid is PROTOQUIMIO.PROTOQUIMIOID. Sets Globales.vtituloReporte
        /// to the protocol's type.</summary>
        public static string ZALTEMEX_GenerarHtmlTratQuimio(string protoquimioid)
        {
            Globales.vtituloReporte = "";
            long id;
            if (!long.TryParse(protoquimioid, out id)) return "";
            System.Data.DataTable tabla = Consulta(SqlTratQuimioImpresion + " WHERE P.PROTOQUIMIOID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return "";
            TituloImpresion(TituloTratQuimio(tabla.Rows[0]));
            return HtmlTratQuimio(tabla.Rows[0]);
        }

        /// <summary>The rows of the chemotherapy report between dates (ReporteTQFechas), oldest first:
        /// the protocols of patient idpaciente (USUAHOSID) dated from fechaini to fechafin (MM/dd/yyyy)
        /// whose type is codtipo (TIPOHISTOCLINICA.CODTIPO); an empty date or codtipo limits
        /// nothing, a date that cannot be read gives no rows.</summary>
        public static List<Reportes> ZALTEMEX_GenerarTQFechas(string idpaciente, string fechaini, string fechafin, string codtipo)
        {
            TituloImpresion("PROTOCOLOS DE TRATAMIENTO QUIMIOTERAPÉUTICO");
            var filas = new List<Reportes>();
            long paciente;
            if (!long.TryParse(idpaciente, out paciente)) return filas;

            var valores = new List<object> { paciente };
            string fechas = FiltroFechasImpresion("P.FECHA", fechaini, fechafin, valores);
            if (fechas == null) return filas;
            string sql = SqlTratQuimioImpresion + " WHERE P.USUAHOSID = @p0" + fechas;
            if ((codtipo ?? "").Trim() != "") { sql += " AND TH.CODTIPO = @p" + valores.Count; valores.Add(codtipo.Trim()); }
            System.Data.DataTable tabla = Consulta(sql + " ORDER BY P.FECHA, P.HORA, P.PROTOQUIMIOID", valores.ToArray());
            if (tabla == null) return filas;

            foreach (System.Data.DataRow fila in tabla.Rows)
            {
                string titulo = TituloTratQuimio(fila) + " DEL " + Texto(fila["FECHA"]) + " " + fila["HORA"];
                filas.Add(FilaImpresion(fila, titulo, HtmlTratQuimio(fila)));
            }
            return filas;
        }

        /// <summary>The chemotherapy protocols of patient idpaciente from fechaini to fechafin
        /// (MM/dd/yyyy, empty: no limit) as one HTML (WFEpicrisisTratQuimio): each one's title, body
        /// and professional.</summary>
        public static string ZALTEMEX_GenerarHtmlReporteTratQuimioFechas(string idpaciente, string fechaini, string fechafin)
        {
            var html = new System.Text.StringBuilder();
            foreach (Reportes fila in ZALTEMEX_GenerarTQFechas(idpaciente, fechaini, fechafin, ""))
            {
                EncabezadoImpresion(html, fila.titulo);
                html.Append(fila.contenido);
                html.Append("<p>").Append(HttpUtility.HtmlEncode(fila.NombreProf));
                if (fila.especialidad != "") html.Append("<br />").Append(HttpUtility.HtmlEncode(fila.especialidad));
                html.Append("</p><hr />");
            }
            return html.ToString();
        }

        /// <summary>A patient's data as the printouts' header shows them (NOMBRE, SEXO, FECHANAC,
        /// EDAD, TIPODOC, CEDULA, DIRECCION, TELEFONO, CIUDAD, ENTIDAD, TIPOAFILIADO, TIPOUSUARIO,
        /// ESTADOCIVIL, OCUPACION, ESCOLARIDAD), or null when usuahosid is no patient.</summary>
        public static Dictionary<string, string> ZALTEMEX_DatosPaciente(string usuahosid)
        {
            long id;
            if (!long.TryParse(usuahosid, out id)) return null;
            System.Data.DataTable tabla = Consulta("SELECT TRIM(COALESCE(U.NOMBRE1, '') || ' ' || COALESCE(U.NOMBRE2, '') || ' '"
                + " || COALESCE(U.APELL1, '') || ' ' || COALESCE(U.APELL2, '')) NOMBRE, U.SEXO, U.FECHANAC, U.EDAD, U.TIPODOC, U.CEDULA,"
                + " U.DIRECCION, U.TELEFONO, U.TIPOUSUA, U.TIPOAFILIA, U.ESTADOCIVIL, U.ESCOLARIDAD, COALESCE(O.DESCRIPCION, U.OCUPADESC) OCUPACION,"
                + " E.NOMBRE NOMENT, M.NOMBRE CIUDAD FROM USUAHOSP U LEFT JOIN ENTIDAD E ON (U.ENTID = E.ENTID)"
                + " LEFT JOIN OCUPACION O ON (U.OCUPID = O.OCUPID) LEFT JOIN MUNICIPIO M ON (U.MUNID = M.MUNID) WHERE U.USUAHOSID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return null;
            System.Data.DataRow fila = tabla.Rows[0];

            var datos = new Dictionary<string, string>();
            foreach (string columna in new[] { "NOMBRE", "SEXO", "TIPODOC", "CEDULA", "DIRECCION", "TELEFONO", "CIUDAD", "OCUPACION", "ESCOLARIDAD" })
                datos[columna] = fila[columna].ToString();
            datos["FECHANAC"] = Texto(fila["FECHANAC"]);
            datos["EDAD"] = getEdad(datos["FECHANAC"], fila["EDAD"].ToString());
            datos["ENTIDAD"] = fila["NOMENT"].ToString();
            int codigo;
            datos["TIPOUSUARIO"] = int.TryParse(fila["TIPOUSUA"].ToString(), out codigo) && codigo >= 0 && codigo < TiposUsuarioImpresion.Length ? TiposUsuarioImpresion[codigo] : "";
            datos["ESTADOCIVIL"] = int.TryParse(fila["ESTADOCIVIL"].ToString(), out codigo) && codigo >= 0 && codigo < EstadosCivilesImpresion.Length ? EstadosCivilesImpresion[codigo] : "";
            datos["TIPOAFILIADO"] = "";
            for (int i = 0; i < TiposAfiliadoImpresion.GetLength(0); i++)
                if (fila["TIPOAFILIA"].ToString() == TiposAfiliadoImpresion[i, 0]) datos["TIPOAFILIADO"] = TiposAfiliadoImpresion[i, 1];
            return datos;
        }

        /// <summary>A professional as the signature block shows them (NOMPROF, CEDULA, REGPROF,
        /// RUTAFIRMA, ESPECIALIDAD), or null when profid is no professional.</summary>
        public static Dictionary<string, string> ZALTEMEX_DatosProfesional(string profid)
        {
            long id;
            if (!long.TryParse(profid, out id)) return null;
            System.Data.DataTable tabla = Consulta("SELECT PR.NOMBRE || ' ' || COALESCE(PR.APELLIDOS, '') NOMPROF, PR.CEDULA, PR.REGPROF,"
                + " PR.RUTAFIRMA, ES.DESCRIPCION ESPECIALIDAD FROM PROFESIONAL PR LEFT JOIN ESPECIALIDAD ES ON (PR.ESPEID = ES.ESPEID)"
                + " WHERE PR.PROFID = @p0", id);
            if (tabla == null || tabla.Rows.Count == 0) return null;
            var datos = new Dictionary<string, string>();
            foreach (System.Data.DataColumn columna in tabla.Columns)
                datos[columna.ColumnName] = tabla.Rows[0][columna].ToString();
            return datos;
        }

        private static string HtmlEvolucion(System.Data.DataRow fila, string encabezado)
        {
            var html = new System.Text.StringBuilder();
            if (encabezado != null) EncabezadoImpresion(html, encabezado);
            Seccion(html, "Descripción", ZALTEMEX_TextoHtml(fila["DESCRIP"].ToString().Trim()));
            Seccion(html, "Diagnóstico", ZALTEMEX_TextoHtml((fila["CODDIAG"] + " " + fila["NOMDIAG"]).Trim()));
            PlantillaImpresion(html, fila["PLANTILLA"].ToString());
            return html.ToString();
        }

        private static string HtmlTratQuimio(System.Data.DataRow fila)
        {
            var html = new System.Text.StringBuilder();
            html.Append("<p>").Append(Renglones(fila, new[,] {
                { "FECHA", "Fecha" }, { "HORA", "Hora" }, { "PESO", "Peso" }, { "TALLA", "Talla" }, { "SC", "Superficie corporal" } }, " &nbsp; "));
            html.Append("</p>");
            Seccion(html, "Diagnóstico", ZALTEMEX_TextoHtml((fila["CODDIAG"] + " " + fila["NOMDIAG"]).Trim()));
            Seccion(html, "Descripción del diagnóstico", ZALTEMEX_TextoHtml(fila["DIAGNOSTICO"].ToString().Trim()));
            string estadio = Renglones(fila, new[,] { { "ESTADIO", "Estadio" }, { "TUMOR", "T" }, { "NODULO", "N" }, { "METASTASIS", "M" } }, " &nbsp; ");
            if (estadio != "") html.Append("<p><b>Estadificación:</b></p><div>").Append(estadio).Append("</div>");
            Seccion(html, "Protocolo", ZALTEMEX_TextoHtml(fila["PROTOCOLO"].ToString().Trim()));
            Seccion(html, "Modalidad", ZALTEMEX_TextoHtml(fila["MODALIDAD"].ToString().Trim()));
            Seccion(html, "Esquema", ZALTEMEX_TextoHtml(fila["ESQUEMA"].ToString().Trim()));

            Seccion(html, "Medicamentos", TablaImpresion(Consulta("SELECT DE.FECHA, DE.NUMCICLO, COALESCE(S.DESCRIPCION, '')"
                + " || IIF(TRIM(COALESCE(S.NOMCOMERCIAL, '')) = '', '', ' (' || TRIM(S.NOMCOMERCIAL) || ')') MEDICAMENTO, DE.DOSIS, DE.UNIDAD, DE.VIA,"
                + " DE.INFUSION, DE.TIEMPOINFUSION, DE.DIAS FROM DEPROTOQUIMIO DE LEFT JOIN SERVICIO S ON (DE.SERVICIOID = S.SERVICIOID)"
                + " WHERE DE.PROTOQUIMIOID = @p0 ORDER BY DE.FECHA, DE.NUMCICLO, DE.DEPROTOQUIMIOID", fila["PROTOQUIMIOID"]), new[,] {
                { "FECHA", "Fecha" }, { "NUMCICLO", "Ciclo" }, { "MEDICAMENTO", "Medicamento" }, { "DOSIS", "Dosis" }, { "UNIDAD", "Unidad" },
                { "VIA", "Vía" }, { "INFUSION", "Infusión" }, { "TIEMPOINFUSION", "Tiempo de infusión" }, { "DIAS", "Días" } }));
            return html.ToString();
        }

        private static string TituloTratQuimio(System.Data.DataRow fila)
        {
            string titulo = fila["TIPODESCRIP"].ToString().Trim();
            return titulo != "" ? titulo : "PROTOCOLO DE TRATAMIENTO QUIMIOTERAPÉUTICO";
        }

        /// <summary>A report row (SelveTo.Reportes) from a row with the professional's columns.</summary>
        private static Reportes FilaImpresion(System.Data.DataRow fila, string titulo, string contenido)
        {
            string cedula = fila["CEDULA"].ToString(), registro = fila["REGPROF"].ToString();
            return new Reportes
            {
                titulo = titulo,
                contenido = contenido,
                NombreProf = fila["NOMPROF"].ToString().Trim(),
                especialidad = fila["ESPECIALIDAD"].ToString(),
                CCRegProf = ((cedula != "" ? "CC. " + cedula : "") + (registro != "" ? " REG. " + registro : "")).Trim(),
                rutafirma = fila["RUTAFIRMA"].ToString(),
                Profid = fila["PROFID"].ToString()
            };
        }

        /// <summary>Globales.vtituloReporte: the title, or blank when VARIOS PSNOIMPTITULO is S.</summary>
        private static void TituloImpresion(string titulo)
        {
            Globales.vtituloReporte = TNSBD.ZALTEMEX_LeeVar("PSNOIMPTITULO") == "S" ? "" : titulo;
        }

        /// <summary>The conditions campo &gt;= fechaini and campo &lt;= fechafin (MM/dd/yyyy; an empty
        /// date leaves that end open), their values added to valores as the next @p parameters; null
        /// when a date is given but cannot be read.</summary>
        private static string FiltroFechasImpresion(string campo, string fechaini, string fechafin, List<object> valores)
        {
            string sql = "";
            string[] limites = { fechaini, fechafin }, operadores = { " >= @p", " <= @p" };
            for (int i = 0; i < 2; i++)
            {
                if ((limites[i] ?? "").Trim() == "") continue;
                DateTime? fecha = FechaMDA(limites[i]);
                if (fecha == null) return null;
                sql += " AND " + campo + operadores[i] + valores.Count;
                valores.Add(fecha.Value);
            }
            return sql;
        }

        private static void EncabezadoImpresion(System.Text.StringBuilder html, string texto)
        {
            html.Append("<p><b>").Append(HttpUtility.HtmlEncode(texto.Trim())).Append("</b></p>");
        }

        /// <summary>The filled template of the form's HTML editor, as it was stored.</summary>
        private static void PlantillaImpresion(System.Text.StringBuilder html, string plantilla)
        {
            if (plantilla.Trim() != "") html.Append("<div>").Append(ZALTEMEX_TextoHtml(plantilla)).Append("</div>");
        }

        /// <summary>The patient's responsible person of a referral (prefijo REF) or counter-referral
        /// (CREF): name, identification, address with its municipality, and telephone.</summary>
        private static string ResponsableImpresion(System.Data.DataRow fila, string prefijo, object municipio)
        {
            string nombre = "";
            foreach (string columna in new[] { "NOM1", "NOM2", "APELL1", "APELL2" })
                if (fila[prefijo + columna].ToString().Trim() != "") nombre += " " + fila[prefijo + columna].ToString().Trim();
            var partes = new List<string>();
            if (nombre != "") partes.Add(nombre.Trim());
            if (fila[prefijo + "NUMIDEN"].ToString().Trim() != "") partes.Add("Identificación: " + fila[prefijo + "NUMIDEN"].ToString().Trim());
            string direccion = (fila[prefijo + "DIR"].ToString().Trim() + " " + municipio.ToString().Trim()).Trim();
            if (direccion != "") partes.Add("Dirección: " + direccion);
            if (fila[prefijo + "TELEF"].ToString().Trim() != "") partes.Add("Teléfono: " + fila[prefijo + "TELEF"].ToString().Trim());
            return string.Join("\n", partes);
        }
    }
}
