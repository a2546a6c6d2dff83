/*
 * The chart of the "Ver gráfico" buttons of the cardiology initial history and evolution
 * (ReporteEpicriTotal/WFHistoria, WFEvolucion): Tipo=P the lab values picked in TokenParaCli,
 * Tipo=E the physical exam values picked in TokenExaFisico, their HCINIEVOLUCION columns in TKN
 * separated by commas. Each picked value becomes one line over the patient's (getid) histories
 * with that detail, by date. ReportePag's PreInit and Load pick the master and check the session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace SelveTo.Historia.Reporte
{
    public partial class ReportesHistoriaGraficos : ReportePag
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Graficar();
        }

        /// <summary>The values that may be charted, column and caption: the token boxes' items, which
        /// are the lab values (P) and vital signs (E) that the initial history and evolution print.</summary>
        private static Dictionary<string, string> Valores(string tipo)
        {
            var valores = new Dictionary<string, string>();
            string[,] tabla = tipo == "P" ? Global_asax.LaboratoriosEvolucion : tipo == "E" ? Global_asax.SignosEvolucion : new string[0, 2];
            for (int i = 0; i < tabla.GetLength(0); i++) valores[tabla[i, 0]] = tabla[i, 1];
            return valores;
        }

        /// <summary>One line per picked value over the patient's histories, by date; says so when
        /// no value is picked or no history has one.</summary>
        private void Graficar()
        {
            Dictionary<string, string> valores = Valores(Request.QueryString["Tipo"]);
            var columnas = new List<string>();
            foreach (string columna in (Request.QueryString["TKN"] ?? "").Split(','))
                if (valores.ContainsKey(columna.Trim()) && !columnas.Contains(columna.Trim())) columnas.Add(columna.Trim());
            long paciente;
            WebChartControl1.Visible = false;
            if (columnas.Count == 0 || !long.TryParse(Request.QueryString["getid"], out paciente))
            {
                LbMensaje.Text = "No se ha seleccionado ningún valor para graficar.";
                return;
            }
            DataTable historias = Global_asax.Consulta("SELECT H.FECHA, H.HORA, HI." + string.Join(", HI.", columnas)
                + " FROM HISTOCLINICA H INNER JOIN HCINIEVOLUCION HI ON H.HISTORIAID = HI.HISTORIAID"
                + " WHERE H.USUAHOSID = @p0 ORDER BY H.FECHA, H.HORA, H.HISTORIAID", paciente) ?? new DataTable();
            var sinDatos = new List<string>();
            foreach (string columna in columnas)
            {
                Series serie = new Series(valores[columna], ViewType.Line);
                serie.LabelsVisibility = DefaultBoolean.True;
                foreach (DataRow historia in historias.Rows)
                {
                    double valor;
                    if (double.TryParse(Convert.ToString(historia[columna]).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out valor))
                        serie.Points.Add(new SeriesPoint(Convert.ToDateTime(historia["FECHA"]).ToString("dd/MM/yyyy") + " " + historia["HORA"], valor));
                }
                if (serie.Points.Count == 0) sinDatos.Add(valores[columna]);
                else WebChartControl1.Series.Add(serie);
            }
            WebChartControl1.Visible = WebChartControl1.Series.Count > 0;
            if (sinDatos.Count > 0) LbMensaje.Text = "No hay historias del paciente con " + string.Join(", ", sinDatos) + ".";
        }
    }
}
