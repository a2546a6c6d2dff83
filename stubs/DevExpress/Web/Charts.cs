/*
 * Stand-in for the DevExpress web chart (DevExpress.XtraCharts, DevExpress.XtraCharts.Web), a
 * commercial library that no registry serves. Only the members that SelveTo uses: a chart of line
 * series whose points have a text argument and a number. It writes the chart as inline SVG: one
 * polyline per series, the arguments along the bottom in the order they first appear, each point's
 * number beside it when the series' labels are visible, and a legend of the series' names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Line
    }

    /// <summary>A point: its argument (shown on the axis) and its value.</summary>
    public partial class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = Convert.ToString(argument, CultureInfo.CurrentCulture);
            Values = values;
        }

        public string Argument { get; private set; }
        public double[] Values { get; private set; }
    }

    public partial class SeriesPointCollection : Collection<SeriesPoint>
    {
    }

    public partial class Series
    {
        private readonly SeriesPointCollection points = new SeriesPointCollection();

        /// <summary>A series of the given view; Line is the only one.</summary>
        public Series(string name, ViewType view)
        {
            Name = name;
            LabelsVisibility = DefaultBoolean.Default;
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get { return points; } }

        /// <summary>True writes each point's number; a line series hides them by default.</summary>
        public DefaultBoolean LabelsVisibility { get; set; }
    }

    public partial class SeriesCollection : Collection<Series>
    {
    }
}

namespace DevExpress.XtraCharts.Web
{
    public partial class WebChartControl : WebControl
    {
        private static readonly string[] Colores = { "#1f77b4", "#d62728", "#2ca02c", "#ff7f0e", "#9467bd", "#8c564b" };
        private readonly SeriesCollection series = new SeriesCollection();

        public WebChartControl() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>The series the page adds on each request.</summary>
        public SeriesCollection Series { get { return series; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            double ancho = Width.IsEmpty ? 300 : Width.Value, alto = Height.IsEmpty ? 200 : Height.Value;
            const double izquierda = 50, derecha = 20, arriba = 40, abajo = 40;
            List<string> argumentos = series.SelectMany(s => s.Points).Select(p => p.Argument).Distinct().ToList();
            List<double> valores = series.SelectMany(s => s.Points).Select(p => p.Values[0]).ToList();
            double minimo = valores.Count == 0 ? 0 : valores.Min(), maximo = valores.Count == 0 ? 1 : valores.Max();
            if (maximo == minimo) { minimo -= 1; maximo += 1; }
            double paso = (ancho - izquierda - derecha) / Math.Max(argumentos.Count, 1);
            Func<string, double> x = a => izquierda + paso * (argumentos.IndexOf(a) + 0.5);
            Func<double, double> y = v => arriba + (maximo - v) / (maximo - minimo) * (alto - arriba - abajo);

            writer.Write("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{0}\" height=\"{1}\" font-family=\"sans-serif\" font-size=\"11\">", N(ancho), N(alto));
            writer.Write("<polyline points=\"{0},{1} {0},{2} {3},{2}\" fill=\"none\" stroke=\"#888\"/>", N(izquierda), N(arriba - 10), N(alto - abajo), N(ancho - derecha));
            foreach (string argumento in argumentos)
                Texto(writer, x(argumento), alto - abajo + 15, argumento, "middle", "#000");
            for (int i = 0; i < series.Count; i++)
            {
                string color = Colores[i % Colores.Length];
                Texto(writer, izquierda + 150 * i, 15, "\u25A0 " + series[i].Name, "start", color);
                writer.Write("<polyline fill=\"none\" stroke=\"{0}\" stroke-width=\"2\" points=\"{1}\"/>", color,
                    string.Join(" ", series[i].Points.Select(p => N(x(p.Argument)) + "," + N(y(p.Values[0])))));
                foreach (SeriesPoint punto in series[i].Points)
                {
                    writer.Write("<circle cx=\"{0}\" cy=\"{1}\" r=\"3\" fill=\"{2}\"/>", N(x(punto.Argument)), N(y(punto.Values[0])), color);
                    if (series[i].LabelsVisibility == DefaultBoolean.True)
                        Texto(writer, x(punto.Argument), y(punto.Values[0]) - 7, punto.Values[0].ToString(CultureInfo.CurrentCulture), "middle", color);
                }
            }
            writer.Write("</svg>");
        }

        private static void Texto(HtmlTextWriter writer, double x, double y, string texto, string ancla, string color)
        {
            writer.Write("<text x=\"{0}\" y=\"{1}\" text-anchor=\"{2}\" fill=\"{3}\">", N(x), N(y), ancla, color);
            writer.WriteEncodedText(texto);
            writer.Write("</text>");
        }

        private static string N(double numero)
        {
            return numero.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
