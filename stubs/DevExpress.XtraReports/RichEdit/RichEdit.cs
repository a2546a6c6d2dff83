/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the rich-text
 * document server (DevExpress.XtraRichEdit and its API.Native namespace) that two report classes
 * name in a helper method (ApplyRTFModification). Only the members they use, written from their
 * callers: a plain-text document that can be searched, cut and added to; character and paragraph
 * formatting are stored only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditDocumentServer : IDisposable
    {
        // Qualified: within DevExpress, "Document" alone names the namespace DevExpress.Document.
        private readonly API.Native.Document document = new API.Native.Document();

        public API.Native.Document Document { get { return document; } }

        public void Dispose()
        {
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum ParagraphAlignment
    {
        Left,
        Right,
        Center,
        Justify
    }

    [Flags]
    public enum SearchOptions
    {
        /// <summary>Case-insensitive search anywhere in words.</summary>
        None = 0,
        CaseSensitive = 1,
        WholeWord = 2
    }

    public enum UnderlineType
    {
        None,
        Single,
        Double,
        Dotted,
        Dashed
    }

    /// <summary>A place in the document's text (a character index).</summary>
    public class DocumentPosition
    {
        private readonly int index;

        internal DocumentPosition(int index)
        {
            this.index = index;
        }

        public int ToInt()
        {
            return index;
        }
    }

    /// <summary>A stretch of the document's text.</summary>
    public class DocumentRange
    {
        private readonly int start;
        private readonly int length;

        internal DocumentRange(int start, int length)
        {
            this.start = start;
            this.length = length;
        }

        public DocumentPosition Start { get { return new DocumentPosition(start); } }
        public DocumentPosition End { get { return new DocumentPosition(start + length); } }
        public int Length { get { return length; } }
    }

    /// <summary>Character formatting; stored only.</summary>
    public class CharacterProperties
    {
        internal DocumentRange Range { get; set; }

        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public Color? ForeColor { get; set; }
        public UnderlineType? Underline { get; set; }
        public Color? UnderlineColor { get; set; }
    }

    /// <summary>Paragraph formatting; stored only.</summary>
    public class ParagraphProperties
    {
        public ParagraphAlignment? Alignment { get; set; }
    }

    /// <summary>The document of a RichEditDocumentServer, kept as plain text.</summary>
    public class Document
    {
        private readonly StringBuilder text = new StringBuilder();
        private readonly CharacterProperties defaultCharacterProperties = new CharacterProperties();
        private readonly ParagraphProperties defaultParagraphProperties = new ParagraphProperties();
        private readonly List<CharacterProperties> characterFormats = new List<CharacterProperties>();

        public CharacterProperties DefaultCharacterProperties { get { return defaultCharacterProperties; } }
        public ParagraphProperties DefaultParagraphProperties { get { return defaultParagraphProperties; } }

        /// <summary>The whole text.</summary>
        public DocumentRange Range { get { return new DocumentRange(0, text.Length); } }

        /// <summary>Every occurrence of the text, in order.</summary>
        public DocumentRange[] FindAll(string textToFind, SearchOptions options)
        {
            List<DocumentRange> found = new List<DocumentRange>();
            if (string.IsNullOrEmpty(textToFind)) return found.ToArray();
            string content = text.ToString();
            StringComparison comparison = (options & SearchOptions.CaseSensitive) != 0
                ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int at = content.IndexOf(textToFind, 0, comparison);
            while (at >= 0)
            {
                int end = at + textToFind.Length;
                bool whole = (options & SearchOptions.WholeWord) == 0
                    || ((at == 0 || !char.IsLetterOrDigit(content[at - 1]))
                        && (end == content.Length || !char.IsLetterOrDigit(content[end])));
                if (whole) found.Add(new DocumentRange(at, textToFind.Length));
                at = content.IndexOf(textToFind, end, comparison);
            }
            return found.ToArray();
        }

        public DocumentRange CreateRange(DocumentPosition start, int length)
        {
            int from = Clamp(start.ToInt());
            return new DocumentRange(from, Math.Max(0, Math.Min(length, text.Length - from)));
        }

        public void Delete(DocumentRange range)
        {
            int from = Clamp(range.Start.ToInt());
            text.Remove(from, Math.Min(range.Length, text.Length - from));
        }

        public DocumentRange InsertText(DocumentPosition position, string textToInsert)
        {
            int at = Clamp(position.ToInt());
            string inserted = textToInsert ?? "";
            text.Insert(at, inserted);
            return new DocumentRange(at, inserted.Length);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            CharacterProperties properties = new CharacterProperties();
            properties.Range = range;
            return properties;
        }

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            if (properties != null) characterFormats.Add(properties);
        }

        private int Clamp(int index)
        {
            return Math.Max(0, Math.Min(index, text.Length));
        }
    }
}
