/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the HTML
 * output of a report run (internal), as ASPxDocumentViewer shows it. Each printed band is a div,
 * each row of it a div; labels are spans of encoded text (with their background colour), rich text is written as its HTML (or as
 * the plain text of its RTF), pictures are img elements, page numbers read 1 (one HTML page).
 */
using System.Web.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>
    /// Writes a finished ReportDocument as nested divs: one for the report, one for each band
    /// section that has rows (sections without rows are skipped), and one for each row, with a
    /// space between the row's items. Each item is written as an unencoded rich-text div, an img, a
    /// page-number span that always reads 1 in this stub (XtraReports prints the real page number),
    /// or an encoded text span whose line breaks become br tags.
    /// </summary>
    internal static class HtmlExport
    {
        public static void Write(ReportDocument document, HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-report");
            writer.AddAttribute("data-report", document.ReportName);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (ReportSection section in document.Sections)
            {
                if (section.Rows.Count == 0) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-band");
                writer.AddAttribute("data-band", section.BandName);
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                foreach (ReportRow row in section.Rows)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-row");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    for (int i = 0; i < row.Items.Count; i++)
                    {
                        if (i > 0) writer.Write(" ");
                        WriteItem(row.Items[i], writer);
                    }
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private static void WriteItem(ReportItem item, HtmlTextWriter writer)
        {
            switch (item.Kind)
            {
                case ReportItemKind.Html:
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-richtext");
                    AddName(item, writer);
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.Write(item.Content);
                    writer.RenderEndTag();
                    break;
                case ReportItemKind.Picture:
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-picture");
                    AddName(item, writer);
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, item.Content);
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                    break;
                case ReportItemKind.PageNumber:
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-pageinfo");
                    AddName(item, writer);
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.Write("1");
                    writer.RenderEndTag();
                    break;
                default:
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "xr-text");
                    AddName(item, writer);
                    if (item.BackColor != null) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, item.BackColor);
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    string[] lines = item.Content.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (i > 0)
                        {
                            writer.WriteBeginTag("br");
                            writer.Write(HtmlTextWriter.SelfClosingTagEnd);
                        }
                        writer.WriteEncodedText(lines[i]);
                    }
                    writer.RenderEndTag();
                    break;
            }
        }

        private static void AddName(ReportItem item, HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(item.Name)) writer.AddAttribute("data-name", item.Name);
        }
    }
}
