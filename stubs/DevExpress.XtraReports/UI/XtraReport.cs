/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the report
 * itself (DevExpress.XtraReports.UI.XtraReport). Only the members SelveTo's report classes and
 * viewer pages use, written from their callers. A report is built by its own InitializeComponent;
 * running it raises BeforePrint on the report, then on each band and each of its controls, and
 * prints what the handlers left (texts, rich text, pictures) in band order. ExportToPdf writes the
 * run as a text PDF; ASPxDocumentViewer shows it as HTML. Page settings are stored only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Components a report keeps with it (data sources), in the order added.</summary>
    public class ReportComponentCollection : Collection<IComponent>
    {
        public void AddRange(IComponent[] components)
        {
            if (components == null) return;
            foreach (IComponent component in components) Add(component);
        }
    }

    public class XtraReport : XRControl, ISupportInitialize
    {
        private readonly BandCollection bands = new BandCollection();
        private readonly XRControlStyleSheet styleSheet = new XRControlStyleSheet();
        private readonly ReportComponentCollection componentStorage = new ReportComponentCollection();
        private int? pageWidth;
        private int? pageHeight;
        private object currentRow;

        public XtraReport()
        {
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
            Version = "";
        }

        public BandCollection Bands { get { return bands; } }
        public XRControlStyleSheet StyleSheet { get { return styleSheet; } }
        public ReportComponentCollection ComponentStorage { get { return componentStorage; } }

        // Page settings: stored only; the output is plain HTML or an A4 text PDF.
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public string Version { get; set; }

        /// <summary>Page width in hundredths of an inch: as set, or that of PaperKind.</summary>
        public int PageWidth
        {
            get { return pageWidth ?? PaperSizeOf(PaperKind).Width; }
            set { pageWidth = value; }
        }

        /// <summary>Page height in hundredths of an inch: as set, or that of PaperKind.</summary>
        public int PageHeight
        {
            get { return pageHeight ?? PaperSizeOf(PaperKind).Height; }
            set { pageHeight = value; }
        }

        /// <summary>
        /// The rows the detail band prints: a list, a DataTable/DataView/DataSet, a BindingSource, an
        /// ObjectDataSource, or any IListSource or IEnumerable.
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>Raised after a run has printed every band.</summary>
        public event EventHandler AfterPrint;

        /// <summary>
        /// The value of a field (column or property) of the data row being printed: the first row in
        /// the report's BeforePrint, the current row in the detail band. Null when there is no row or
        /// no such field.
        /// </summary>
        public object GetCurrentColumnValue(string columnName)
        {
            return DataRows.ValueOf(currentRow, columnName);
        }

        /// <summary>Runs the report and writes it as a PDF to the stream.</summary>
        public void ExportToPdf(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            PdfExport.Write(CreateDocument(), stream);
        }

        /// <summary>Runs the report and writes it as a PDF file.</summary>
        public void ExportToPdf(string path)
        {
            if (path == null) throw new ArgumentNullException("path");
            using (FileStream stream = File.Create(path))
            {
                ExportToPdf(stream);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Runs the report: BeforePrint of the report (with the first data row current), then each
        /// band by kind (the detail band once per data row), then AfterPrint.
        /// </summary>
        internal ReportDocument CreateDocument()
        {
            ReportDocument document = new ReportDocument(GetType().FullName);
            IList rows = DataRows.Of(DataSource);
            try
            {
                currentRow = rows.Count > 0 ? rows[0] : null;
                if (!RaiseBeforePrint()) return document;

                // A stable sort: bands of the same kind keep the order they were added in.
                List<Band> ordered = bands.Select((band, index) => new { band, index })
                    .OrderBy(b => b.band.PrintOrder).ThenBy(b => b.index)
                    .Select(b => b.band).ToList();
                foreach (Band band in ordered)
                {
                    if (band is DetailBand && rows.Count > 0)
                    {
                        foreach (object row in rows)
                        {
                            currentRow = row;
                            ReportRunner.PrintBand(band, document);
                        }
                    }
                    else
                    {
                        ReportRunner.PrintBand(band, document);
                    }
                }
            }
            finally
            {
                currentRow = null;
            }
            EventHandler afterPrint = AfterPrint;
            if (afterPrint != null) afterPrint(this, EventArgs.Empty);
            return document;
        }

        private static Size PaperSizeOf(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.Legal: return new Size(850, 1400);
                case PaperKind.A4: return new Size(827, 1169);
                case PaperKind.A5: return new Size(583, 827);
                case PaperKind.A5Rotated: return new Size(827, 583);
                default: return new Size(850, 1100);
            }
        }
    }
}
