/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the PDF
 * output of a report run (internal), written by this small code: PDF 1.4, A4 pages, the standard
 * Helvetica font in WinAnsi encoding (characters it lacks become '?'). Each row of each printed
 * band is a line of text (its items two spaces apart), wrapped to the page width; rich text is
 * reduced to plain text, pictures are left out, a page number reads the page it falls on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DevExpress.XtraReports.Native
{
    internal static class PdfExport
    {
        /// <summary>
        /// Every page is A4 (595 × 842 points) with 50-point margins, whatever paper size and
        /// Margins the report sets; DevExpress's PDF export takes both from the report.
        /// </summary>
        private const float PageWidth = 595F;
        private const float PageHeight = 842F;
        private const float Margin = 50F;
        private const float FontSize = 10F;
        private const float Leading = 12.5F;
        // Stands for the page number until a line is placed on its page.
        private const string PageNumberMark = "\u0001";

        public static void Write(ReportDocument document, Stream stream)
        {
            List<List<string>> pages = Paginate(Lines(document));
            WritePdf(pages, stream);
        }

        private static List<string> Lines(ReportDocument document)
        {
            List<string> lines = new List<string>();
            bool first = true;
            foreach (ReportSection section in document.Sections)
            {
                if (section.Rows.Count == 0) continue;
                if (!first) lines.Add("");
                first = false;
                foreach (ReportRow row in section.Rows)
                {
                    List<string> parts = new List<string>();
                    foreach (ReportItem item in row.Items)
                    {
                        switch (item.Kind)
                        {
                            case ReportItemKind.Text: parts.Add(item.Content); break;
                            case ReportItemKind.Html: parts.Add(HtmlText.ToPlainText(item.Content)); break;
                            case ReportItemKind.PageNumber: parts.Add(PageNumberMark); break;
                        }
                    }
                    if (parts.Count == 0) continue;
                    string text = string.Join("  ", parts).Replace("\r\n", "\n").Replace('\r', '\n');
                    foreach (string line in text.Split('\n')) lines.AddRange(Wrap(line));
                }
            }
            return lines;
        }

        /// <summary>A line broken at spaces (or, for a long word, anywhere) to fit the page width.</summary>
        private static List<string> Wrap(string line)
        {
            List<string> result = new List<string>();
            StringBuilder clean = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '\t') clean.Append(' ');
                else if (c >= ' ' || c == PageNumberMark[0]) clean.Append(c);
            }
            string rest = clean.ToString().TrimEnd();
            float available = (PageWidth - 2 * Margin) * 1000F / FontSize;
            while (Width(rest) > available)
            {
                int fit = 0;
                float width = 0;
                while (fit < rest.Length && width + CharWidth(rest[fit]) <= available)
                {
                    width += CharWidth(rest[fit]);
                    fit++;
                }
                int cut = fit < rest.Length && rest[fit] == ' ' ? fit : rest.LastIndexOf(' ', Math.Max(0, fit - 1), fit);
                if (cut <= 0) cut = Math.Max(1, fit);
                result.Add(rest.Substring(0, cut).TrimEnd());
                rest = rest.Substring(cut).TrimStart();
            }
            result.Add(rest);
            return result;
        }

        private static float Width(string text)
        {
            float width = 0;
            foreach (char c in text) width += CharWidth(c);
            return width;
        }

        /// <summary>Helvetica advance widths (thousandths of the font size), rounded up by class.</summary>
        private static float CharWidth(char c)
        {
            if (c == PageNumberMark[0]) return 1700F;
            if (c > 0x7F)
            {
                string plain = c.ToString().Normalize(NormalizationForm.FormD);
                if (plain.Length > 0 && plain[0] <= 0x7F) c = plain[0];
                else return 1000F;
            }
            if (c == ' ') return 278F;
            if (c >= '0' && c <= '9') return 556F;
            if (c >= 'a' && c <= 'z')
            {
                if ("ijl".IndexOf(c) >= 0) return 222F;
                if ("ft".IndexOf(c) >= 0) return 278F;
                if (c == 'r') return 333F;
                if (c == 'm') return 833F;
                if (c == 'w') return 722F;
                return 556F;
            }
            if (c >= 'A' && c <= 'Z')
            {
                if (c == 'I') return 278F;
                if (c == 'J') return 500F;
                if (c == 'M') return 833F;
                if (c == 'W') return 944F;
                if ("GOQ".IndexOf(c) >= 0) return 778F;
                return 722F;
            }
            if (".,:;!|'".IndexOf(c) >= 0) return 278F;
            if ("()[]{}-\"`".IndexOf(c) >= 0) return 355F;
            if ("@%".IndexOf(c) >= 0) return 1015F;
            return 584F;
        }

        private static List<List<string>> Paginate(List<string> lines)
        {
            // Pages are cut at a fixed count of lines: (842 − 2 × 50) / 12.5 = 59.36, so 59 per
            // page, with no regard to bands. DevExpress's export instead breaks pages by the
            // bands' heights on the report's page.
            int perPage = (int)((PageHeight - 2 * Margin) / Leading);
            List<List<string>> pages = new List<List<string>>();
            for (int start = 0; start < lines.Count; start += perPage)
            {
                int number = pages.Count + 1;
                List<string> page = new List<string>();
                for (int i = start; i < Math.Min(lines.Count, start + perPage); i++)
                {
                    page.Add(lines[i].Replace(PageNumberMark, number.ToString(CultureInfo.InvariantCulture)));
                }
                pages.Add(page);
            }
            if (pages.Count == 0) pages.Add(new List<string>());
            return pages;
        }

        private static void WritePdf(List<List<string>> pages, Stream stream)
        {
            PdfFile pdf = new PdfFile();
            pdf.Header();
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            int count = 3 + 2 * pages.Count;
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
            {
                if (i > 0) kids.Append(' ');
                kids.Append(4 + 2 * i).Append(" 0 R");
            }
            pdf.Object(1, "<< /Type /Catalog /Pages 2 0 R >>");
            pdf.Object(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            pdf.Object(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                int pageObject = 4 + 2 * i;
                pdf.Object(pageObject, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 "
                    + Number(PageWidth) + " " + Number(PageHeight) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (pageObject + 1) + " 0 R >>");
                pdf.Stream(pageObject + 1, Content(pages[i]));
            }
            pdf.Trailer(count);
            byte[] bytes = pdf.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] Content(List<string> lines)
        {
            MemoryStream content = new MemoryStream();
            Ascii(content, "BT\n/F1 " + Number(FontSize) + " Tf\n" + Number(Leading) + " TL\n"
                + Number(Margin) + " " + Number(PageHeight - Margin - FontSize) + " Td\n");
            foreach (string line in lines)
            {
                if (line != "")
                {
                    content.WriteByte((byte)'(');
                    foreach (char c in line)
                    {
                        byte code = WinAnsi.ToByte(c);
                        if (code == '(' || code == ')' || code == '\\')
                        {
                            content.WriteByte((byte)'\\');
                            content.WriteByte(code);
                        }
                        else if (code < 0x20 || code > 0x7E)
                        {
                            Ascii(content, "\\" + Convert.ToString(code, 8).PadLeft(3, '0'));
                        }
                        else
                        {
                            content.WriteByte(code);
                        }
                    }
                    Ascii(content, ") Tj\n");
                }
                Ascii(content, "T*\n");
            }
            Ascii(content, "ET\n");
            return content.ToArray();
        }

        private static string Number(float value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static void Ascii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>A PDF file being written: objects with their offsets, then the xref table.</summary>
        private sealed class PdfFile
        {
            private readonly MemoryStream data = new MemoryStream();
            private readonly Dictionary<int, long> offsets = new Dictionary<int, long>();

            public void Header()
            {
                Ascii(data, "%PDF-1.4\n");
                // A comment of high bytes marks the file as binary.
                data.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' }, 0, 6);
            }

            public void Object(int number, string body)
            {
                offsets[number] = data.Position;
                Ascii(data, number + " 0 obj\n" + body + "\nendobj\n");
            }

            public void Stream(int number, byte[] content)
            {
                offsets[number] = data.Position;
                Ascii(data, number + " 0 obj\n<< /Length " + content.Length + " >>\nstream\n");
                data.Write(content, 0, content.Length);
                Ascii(data, "\nendstream\nendobj\n");
            }

            public void Trailer(int count)
            {
                long xref = data.Position;
                StringBuilder table = new StringBuilder();
                table.Append("xref\n0 ").Append(count + 1).Append('\n');
                table.Append("0000000000 65535 f \n");
                for (int i = 1; i <= count; i++)
                {
                    table.Append(offsets[i].ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }
                table.Append("trailer\n<< /Size ").Append(count + 1).Append(" /Root 1 0 R >>\n");
                table.Append("startxref\n").Append(xref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
                Ascii(data, table.ToString());
            }

            public byte[] ToArray()
            {
                return data.ToArray();
            }
        }
    }
}
