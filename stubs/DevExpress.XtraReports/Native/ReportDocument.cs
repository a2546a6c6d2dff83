/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the report
 * run of the stand-in (internal). A band prints by raising its BeforePrint, then that of each of
 * its controls (a panel's children too); a band or control whose handler sets e.Cancel, or that is
 * not Visible, is skipped with its children. What is left is taken as the band's items (texts,
 * rich text, pictures, page numbers), placed in rows top to bottom and, in a row, left to right;
 * a label keeps its background colour, and an empty label prints when it has one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    internal enum ReportItemKind
    {
        Text,
        Html,
        Picture,
        PageNumber
    }

    /// <summary>What one control printed, taken once every handler of its band has run.</summary>
    internal sealed class ReportItem
    {
        public ReportItemKind Kind;
        public string Name;
        public float X;
        public float Y;
        public float Height;
        /// <summary>Text (Text), HTML (Html) or the image source (Picture).</summary>
        public string Content;
        /// <summary>A label's background colour (#rrggbb), null when it has none.</summary>
        public string BackColor;
    }

    internal sealed class ReportRow
    {
        public readonly List<ReportItem> Items = new List<ReportItem>();
    }

    /// <summary>One printing of a band.</summary>
    internal sealed class ReportSection
    {
        public string BandName;
        public readonly List<ReportRow> Rows = new List<ReportRow>();
    }

    /// <summary>The outcome of a report run.</summary>
    internal sealed class ReportDocument
    {
        public readonly string ReportName;
        public readonly List<ReportSection> Sections = new List<ReportSection>();

        public ReportDocument(string reportName)
        {
            ReportName = reportName;
        }
    }

    internal static class ReportRunner
    {
        public static void PrintBand(Band band, ReportDocument document)
        {
            if (!band.RaiseBeforePrint()) return;

            List<XRControl> printed = new List<XRControl>();
            RaiseControls(band, printed);

            List<ReportItem> items = new List<ReportItem>();
            foreach (XRControl control in printed)
            {
                ReportItem item = Snapshot(control);
                if (item != null) items.Add(item);
            }

            ReportSection section = new ReportSection();
            section.BandName = band.Name != "" ? band.Name : band.GetType().Name;
            section.Rows.AddRange(PlaceInRows(items));
            document.Sections.Add(section);
        }

        private static void RaiseControls(XRControl container, List<XRControl> printed)
        {
            if (!container.HasControls) return;
            // A copy: a handler may change the collection.
            foreach (XRControl control in container.Controls.ToList())
            {
                if (!control.RaiseBeforePrint()) continue;
                printed.Add(control);
                RaiseControls(control, printed);
            }
        }

        private static ReportItem Snapshot(XRControl control)
        {
            ReportItem item = new ReportItem();
            item.Name = control.Name;
            PointF location = AbsoluteLocation(control);
            item.X = location.X;
            item.Y = location.Y;
            item.Height = control.HeightF;

            XRRichText richText = control as XRRichText;
            XRPictureBox picture = control as XRPictureBox;
            if (richText != null)
            {
                if (richText.IsHtml)
                {
                    item.Kind = ReportItemKind.Html;
                    item.Content = richText.Html;
                }
                else
                {
                    item.Kind = ReportItemKind.Text;
                    item.Content = RtfText.ToPlainText(richText.Rtf);
                }
                return item.Content.Trim() == "" ? null : item;
            }
            if (picture != null)
            {
                item.Kind = ReportItemKind.Picture;
                item.Content = ImageSource(picture);
                return item.Content == "" ? null : item;
            }
            if (control is XRPageInfo)
            {
                item.Kind = ReportItemKind.PageNumber;
                return item;
            }
            if (control is XRPanel || control is XRLine) return null;

            item.Kind = ReportItemKind.Text;
            // Line breaks before or after the text print nothing.
            item.Content = control.Text.Trim('\r', '\n');
            Color color = control.BackColor;
            if (!color.IsEmpty && color.A != 0) item.BackColor = string.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
            return item.Content.Trim() == "" && item.BackColor == null ? null : item;
        }

        /// <summary>The control's place in its band: its location plus that of its panels.</summary>
        private static PointF AbsoluteLocation(XRControl control)
        {
            float x = 0, y = 0;
            for (XRControl c = control; c != null && !(c is Band); c = c.Parent)
            {
                x += c.LocationF.X;
                y += c.LocationF.Y;
            }
            return new PointF(x, y);
        }

        /// <summary>The Image as a data: URL, else ImageUrl ("~/" resolved in a web request).</summary>
        private static string ImageSource(XRPictureBox picture)
        {
            Image image = picture.Image;
            if (image != null)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        image.Save(stream, ImageFormat.Png);
                        return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
                    }
                }
                catch (Exception)
                {
                    // An image that cannot be encoded prints as its URL, if any.
                }
            }
            return WebPaths.Resolve(picture.ImageUrl);
        }

        /// <summary>
        /// Groups the items into rows: an item joins the row above when it starts within half the
        /// row's first item's height; each row is then read left to right.
        /// </summary>
        private static List<ReportRow> PlaceInRows(List<ReportItem> items)
        {
            List<ReportItem> sorted = items.Select((item, index) => new { item, index })
                .OrderBy(i => i.item.Y).ThenBy(i => i.item.X).ThenBy(i => i.index)
                .Select(i => i.item).ToList();
            List<ReportRow> rows = new List<ReportRow>();
            ReportRow row = null;
            float rowTop = 0, rowReach = 0;
            foreach (ReportItem item in sorted)
            {
                if (row == null || item.Y >= rowTop + rowReach)
                {
                    row = new ReportRow();
                    rows.Add(row);
                    rowTop = item.Y;
                    rowReach = Math.Max(1F, item.Height / 2F);
                }
                row.Items.Add(item);
            }
            foreach (ReportRow r in rows)
            {
                List<ReportItem> byX = r.Items.OrderBy(i => i.X).ToList();
                r.Items.Clear();
                r.Items.AddRange(byX);
            }
            return rows;
        }
    }

    /// <summary>The rows of a report's DataSource and the fields of a row.</summary>
    internal static class DataRows
    {
        public static IList Of(object dataSource)
        {
            List<object> rows = new List<object>();
            if (dataSource == null) return rows;

            DataSet dataSet = dataSource as DataSet;
            if (dataSet != null)
            {
                dataSource = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
                if (dataSource == null) return rows;
            }
            IListSource listSource = dataSource as IListSource;
            if (listSource != null && !listSource.ContainsListCollection)
            {
                dataSource = listSource.GetList();
            }
            if (dataSource is string)
            {
                rows.Add(dataSource);
                return rows;
            }
            IEnumerable enumerable = dataSource as IEnumerable;
            if (enumerable == null)
            {
                rows.Add(dataSource);
                return rows;
            }
            foreach (object row in enumerable) rows.Add(row);
            return rows;
        }

        public static object ValueOf(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;

            DataRow dataRow = row as DataRow;
            if (dataRow != null)
            {
                return dataRow.Table.Columns.Contains(field) ? dataRow[field] : null;
            }
            IDictionary dictionary = row as IDictionary;
            if (dictionary != null)
            {
                return dictionary.Contains(field) ? dictionary[field] : null;
            }
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
            PropertyDescriptor property = properties.Find(field, false) ?? properties.Find(field, true);
            return property == null ? null : property.GetValue(row);
        }
    }
}
