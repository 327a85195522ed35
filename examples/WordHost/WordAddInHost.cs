// Example host: what Word and its VSTO runtime do to load the add-in and press ribbon buttons,
// on the Word stand-in (stubs/Office). Usage:
//   WordHost <control-id>[:<item index>][,<control-id>[:<item index>] ...] <first selected paragraph>-<last> [<paragraph> ...]
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public class WordAddInHost : OfficeHost.RibbonHost, Microsoft.Office.Tools.Word.ApplicationFactory
    {
        public readonly Word.Application Application;
        public k14Word2010AddIn.ThisAddIn AddIn;

        /// <param name="first">0-based first selected paragraph; count 0 is an insertion point.</param>
        /// <param name="paragraphs">null: no document is open.</param>
        public WordAddInHost(int first, int count, params string[] paragraphs) : this(new Word.Application())
        {
            if (paragraphs == null) return;
            var document = new Word.Document(paragraphs);
            Application.Documents.Add(document);
            Application.Selection = new Word.Selection(document, first, count);
        }

        private WordAddInHost(Word.Application application) : base(application)
        {
            Application = application;
        }

        public void Start()
        {
            AddIn = new k14Word2010AddIn.ThisAddIn(this, this);
            Load(AddIn, "Microsoft.Word.Document");
        }

        public RibbonFactory GetRibbonFactory()
        {
            return new RibbonFactory();
        }

        public void Print(TextWriter output)
        {
            foreach (Word.Paragraph paragraph in Application.ActiveDocument.Paragraphs)
            {
                output.WriteLine(paragraph.Range.Text + "\t" + paragraph.Range.Font.Name);
            }
        }

        public static int Main(string[] args)
        {
            int[] selected = args[1].Split('-').Select(int.Parse).ToArray();
            var host = new WordAddInHost(selected[0] - 1, selected[1] - selected[0] + 1, args.Skip(2).ToArray());
            host.Start();
            host.Press(args[0]);
            host.Print(Console.Out);
            host.AddIn.OnShutdown();
            return 0;
        }
    }
}
