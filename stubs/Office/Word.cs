// Stand-in for Word's object model (Microsoft.Office.Interop.Word): documents held in memory as
// paragraphs, each with its text (without the paragraph mark) and font; the selection is a run of
// whole paragraphs. Only the members the add-in calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public readonly Documents Documents = new Documents();

        public Document ActiveDocument => Documents.LastOrDefault();

        public Selection Selection { get; set; }
    }

    public class Documents : List<Document>
    {
    }

    public class Document
    {
        public readonly List<Paragraph> Paragraphs = new List<Paragraph>();

        public Document(params string[] paragraphs)
        {
            foreach (string text in paragraphs) Paragraphs.Add(new Paragraph(this) { Text = text });
        }
    }

    public class Font
    {
        public string Name { get; set; }
    }

    public class Paragraph
    {
        private readonly Document fDocument;
        internal string Text = "";
        internal readonly Font Font = new Font();

        internal Paragraph(Document document)
        {
            fDocument = document;
        }

        public Range Range => new Range(fDocument, new List<Paragraph> { this });

        public Paragraph Next()
        {
            int index = fDocument.Paragraphs.IndexOf(this);
            return index + 1 < fDocument.Paragraphs.Count ? fDocument.Paragraphs[index + 1] : null;
        }
    }

    public class Paragraphs : IEnumerable
    {
        private readonly List<Paragraph> fParagraphs;

        internal Paragraphs(List<Paragraph> paragraphs)
        {
            fParagraphs = paragraphs;
        }

        public int Count => fParagraphs.Count;

        public IEnumerator GetEnumerator()
        {
            return fParagraphs.GetEnumerator();
        }
    }

    public class Range
    {
        private readonly Document fDocument;
        private readonly List<Paragraph> fParagraphs;

        internal Range(Document document, List<Paragraph> paragraphs)
        {
            fDocument = document;
            fParagraphs = paragraphs;
        }

        public Paragraphs Paragraphs => new Paragraphs(fParagraphs);

        /// <summary>The paragraphs' text, each followed by a paragraph mark but the last.</summary>
        public string Text
        {
            get { return string.Join("\r", fParagraphs.Select(p => p.Text)); }
            set
            {
                fParagraphs[0].Text = value;
                foreach (Paragraph extra in fParagraphs.Skip(1)) fDocument.Paragraphs.Remove(extra);
                fParagraphs.RemoveRange(1, fParagraphs.Count - 1);
            }
        }

        /// <summary>The font of the range's first paragraph.</summary>
        public Font Font => fParagraphs[0].Font;

        /// <summary>Adds the text at the end of the range; at an insertion point, as a new paragraph.</summary>
        public void InsertAfter(string text)
        {
            if (fParagraphs.Count == 0)
            {
                var paragraph = new Paragraph(fDocument) { Text = text };
                fDocument.Paragraphs.Insert(Position, paragraph);
                fParagraphs.Add(paragraph);
                return;
            }
            fParagraphs.Last().Text += text;
        }

        public void InsertParagraphAfter()
        {
            int index = fDocument.Paragraphs.IndexOf(fParagraphs.Last());
            fDocument.Paragraphs.Insert(index + 1, new Paragraph(fDocument));
        }

        internal int Position;
    }

    /// <summary>The selected paragraphs of the active document; none is an insertion point.</summary>
    public class Selection
    {
        public Selection(Document document, int first, int count)
        {
            Range = new Range(document, document.Paragraphs.Skip(first).Take(count).ToList()) { Position = first };
        }

        public Range Range { get; }

        public string Text => Range.Text;

        public void InsertAfter(string text)
        {
            Range.InsertAfter(text);
        }
    }
}
