/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the text
 * helpers of the stand-in (internal): HTML and RTF reduced to plain text, the WinAnsi (Windows-1252)
 * code of a character for the PDF output, and "~/" picture URLs resolved in a web request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace DevExpress.XtraReports.Native
{
    /// <summary>HTML reduced to plain text, one line per block (paragraph, row, line break...).</summary>
    internal static class HtmlText
    {
        private static readonly Regex Hidden = new Regex(
            @"<!--.*?-->|<(script|style|head|title)\b[^>]*>.*?</\1\s*>",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex LineBreak = new Regex(
            @"<br\b[^>]*>|</?(p|div|tr|li|ul|ol|table|h[1-6]|blockquote|pre|hr|dt|dd)\b[^>]*>",
            RegexOptions.IgnoreCase);
        private static readonly Regex CellEnd = new Regex(@"</t[dh]\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Singleline);

        public static string ToPlainText(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string text = html.Replace("\r", " ").Replace("\n", " ");
            text = Hidden.Replace(text, " ");
            text = LineBreak.Replace(text, "\n");
            text = CellEnd.Replace(text, " \t");
            text = Tag.Replace(text, "");
            text = WebUtility.HtmlDecode(text);
            return PlainLines.Tidy(text);
        }
    }

    /// <summary>RTF reduced to plain text.</summary>
    internal static class RtfText
    {
        // Groups whose text is not document text.
        private static readonly HashSet<string> SkippedDestinations = new HashSet<string>(new[] {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "headerl",
            "headerr", "headerf", "footer", "footerl", "footerr", "footerf", "listtable",
            "listoverridetable", "rsidtbl", "generator", "themedata", "colorschememapping",
            "latentstyles", "datastore", "xmlnstbl", "mmathPr", "fldinst", "filetbl", "revtbl",
            "pgdsctbl", "xe", "tc", "bkmkstart", "bkmkend", "nonshppict", "falt", "panose",
            "fname", "listtext"
        }, StringComparer.Ordinal);

        /// <summary>
        /// The RTF of a serialized rich-text value: the value itself when it is RTF, else the RTF
        /// its base64 decodes to, else the value as plain text.
        /// </summary>
        public static string FromSerialized(string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            if (IsRtf(value)) return value;
            try
            {
                string decoded = Encoding.UTF8.GetString(Convert.FromBase64String(value.Trim()));
                if (IsRtf(decoded)) return decoded;
            }
            catch (FormatException)
            {
            }
            return value;
        }

        private static bool IsRtf(string text)
        {
            return text.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal);
        }

        /// <summary>
        /// This stub reduces RTF to plain text, dropping fonts, colours and layout. XtraReports'
        /// rich-text control renders the RTF with its formatting.
        /// </summary>
        public static string ToPlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return "";
            if (!IsRtf(rtf)) return PlainLines.Tidy(rtf);

            StringBuilder text = new StringBuilder();
            Stack<bool> skipStack = new Stack<bool>();
            Stack<int> ucStack = new Stack<int>();
            bool skip = false;
            int uc = 1;
            int toSkip = 0;
            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    skipStack.Push(skip);
                    ucStack.Push(uc);
                    i++;
                }
                else if (c == '}')
                {
                    if (skipStack.Count > 0)
                    {
                        skip = skipStack.Pop();
                        uc = ucStack.Pop();
                    }
                    i++;
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    char next = rtf[i + 1];
                    if (char.IsLetter(next))
                    {
                        int start = i + 1;
                        int end = start;
                        while (end < rtf.Length && char.IsLetter(rtf[end])) end++;
                        string word = rtf.Substring(start, end - start);
                        int paramStart = end;
                        if (end < rtf.Length && rtf[end] == '-') end++;
                        while (end < rtf.Length && char.IsDigit(rtf[end])) end++;
                        int param;
                        bool hasParam = int.TryParse(rtf.Substring(paramStart, end - paramStart),
                            NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out param);
                        if (end < rtf.Length && rtf[end] == ' ') end++;
                        i = end;

                        // Embedded pictures (pict), RTF headers and footers, and the other groups
                        // listed here give no text, so in this stub they print nothing.
                        // XtraReports' rich-text control renders embedded pictures.
                        if (SkippedDestinations.Contains(word))
                        {
                            skip = true;
                            continue;
                        }
                        if (word == "uc" && hasParam)
                        {
                            uc = param;
                            continue;
                        }
                        if (word == "u" && hasParam)
                        {
                            if (!skip) text.Append((char)(param < 0 ? param + 65536 : param));
                            toSkip = uc;
                            continue;
                        }
                        string replacement = WordText(word);
                        if (replacement != null && !skip) text.Append(replacement);
                    }
                    else if (next == '\'')
                    {
                        int code;
                        if (i + 4 <= rtf.Length
                            && int.TryParse(rtf.Substring(i + 2, 2), NumberStyles.HexNumber,
                                CultureInfo.InvariantCulture, out code))
                        {
                            if (toSkip > 0) toSkip--;
                            else if (!skip) text.Append(WinAnsi.ToChar((byte)code));
                            i += 4;
                        }
                        else
                        {
                            i += 2;
                        }
                    }
                    else
                    {
                        i += 2;
                        if (next == '*') skip = true;
                        else if (skip) continue;
                        else if (next == '\\' || next == '{' || next == '}') text.Append(next);
                        else if (next == '~') text.Append(' ');
                        else if (next == '_') text.Append('-');
                        else if (next == '\n' || next == '\r') text.Append('\n');
                    }
                }
                else
                {
                    i++;
                    if (c == '\r' || c == '\n') continue;
                    if (toSkip > 0) toSkip--;
                    else if (!skip) text.Append(c);
                }
            }
            return PlainLines.Tidy(text.ToString());
        }

        private static string WordText(string word)
        {
            switch (word)
            {
                case "par":
                case "line":
                case "row":
                case "sect":
                case "page":
                    return "\n";
                case "tab":
                case "cell":
                    return " \t";
                case "emdash": return "\u2014";
                case "endash": return "\u2013";
                case "bullet": return "\u2022";
                case "lquote": return "\u2018";
                case "rquote": return "\u2019";
                case "ldblquote": return "\u201C";
                case "rdblquote": return "\u201D";
                case "emspace":
                case "enspace":
                case "qmspace":
                    return " ";
                default: return null;
            }
        }
    }

    /// <summary>Lines of plain text with their spacing tidied.</summary>
    internal static class PlainLines
    {
        private static readonly Regex Spaces = new Regex(@"[ \t\f\v\u00a0]+");

        /// <summary>Collapses blanks within lines, trims each line and drops repeated empty lines.</summary>
        public static string Tidy(string text)
        {
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            StringBuilder result = new StringBuilder();
            bool lastEmpty = true;
            foreach (string raw in lines)
            {
                string line = Spaces.Replace(raw, " ").Trim();
                if (line == "")
                {
                    if (lastEmpty) continue;
                    lastEmpty = true;
                }
                else
                {
                    lastEmpty = false;
                }
                if (result.Length > 0) result.Append('\n');
                result.Append(line);
            }
            return result.ToString().TrimEnd('\n');
        }
    }

    /// <summary>The Windows-1252 (PDF WinAnsiEncoding) code of a character, and back.</summary>
    internal static class WinAnsi
    {
        // Characters of the codes 0x80 to 0x9F; '\0' where the code is unused.
        private const string High =
            "\u20AC\0\u201A\u0192\u201E\u2026\u2020\u2021\u02C6\u2030\u0160\u2039\u0152\0\u017D\0" +
            "\0\u2018\u2019\u201C\u201D\u2022\u2013\u2014\u02DC\u2122\u0161\u203A\u0153\0\u017E\u0178";

        /// <summary>The code of c, or '?' when WinAnsi has no such character.</summary>
        public static byte ToByte(char c)
        {
            if (c >= 0x20 && c <= 0x7E) return (byte)c;
            if (c >= 0xA0 && c <= 0xFF) return (byte)c;
            int index = c == '\0' ? -1 : High.IndexOf(c);
            return index >= 0 ? (byte)(0x80 + index) : (byte)'?';
        }

        public static char ToChar(byte code)
        {
            if (code >= 0x80 && code <= 0x9F)
            {
                char c = High[code - 0x80];
                return c == '\0' ? '?' : c;
            }
            return (char)code;
        }
    }

    /// <summary>Picture URLs as a browser can use them.</summary>
    internal static class WebPaths
    {
        /// <summary>"~/x" becomes the application's path to x in a web request; others are kept.</summary>
        public static string Resolve(string url)
        {
            if (string.IsNullOrEmpty(url)) return "";
            if (url.StartsWith("~/", StringComparison.Ordinal) && HttpRuntime.AppDomainAppVirtualPath != null)
            {
                try
                {
                    return VirtualPathUtility.ToAbsolute(url);
                }
                catch (Exception)
                {
                    return url;
                }
            }
            return url;
        }
    }
}
