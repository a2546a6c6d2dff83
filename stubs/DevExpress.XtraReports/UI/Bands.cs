/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the report
 * bands (DevExpress.XtraReports.UI) that SelveTo's report classes add to their Bands. Only the
 * members the report classes use, written from their callers. A run prints the bands by kind,
 * whatever the order they were added in: top margin, report header, page header, detail (once per
 * data row), report footer, page footer, bottom margin.
 */
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal section of a report holding controls.</summary>
    public abstract class Band : XRControl
    {
        /// <summary>Where the band prints among the others (smaller first).</summary>
        internal abstract int PrintOrder { get; }

        /// <summary>The height in whole report units; HeightF with no fraction.</summary>
        public int Height
        {
            get { return (int)Math.Round(HeightF); }
            set { HeightF = value; }
        }
    }

    public class TopMarginBand : Band
    {
        internal override int PrintOrder { get { return 0; } }
    }

    public class ReportHeaderBand : Band
    {
        internal override int PrintOrder { get { return 1; } }
    }

    public class PageHeaderBand : Band
    {
        internal override int PrintOrder { get { return 2; } }
    }

    /// <summary>Printed once per row of the report's DataSource (once when there is none).</summary>
    public class DetailBand : Band
    {
        internal override int PrintOrder { get { return 3; } }
    }

    public class ReportFooterBand : Band
    {
        internal override int PrintOrder { get { return 4; } }
    }

    public class PageFooterBand : Band
    {
        internal override int PrintOrder { get { return 5; } }
    }

    public class BottomMarginBand : Band
    {
        internal override int PrintOrder { get { return 6; } }
    }

    /// <summary>The bands of a report, in the order they were added.</summary>
    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            if (bands == null) return;
            foreach (Band band in bands) Add(band);
        }

        protected override void InsertItem(int index, Band item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Band item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.SetItem(index, item);
        }
    }
}
