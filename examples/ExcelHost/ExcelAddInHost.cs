// Example host: what Excel and its VSTO runtime do to load the add-in and press ribbon buttons,
// on the Excel stand-in (stubs/Office). Usage:
//   ExcelHost <control-id>[:<item index>][,<control-id>[:<item index>] ...] <selection, e.g. A1:B2> [<cell>=<value> ...]
using System;
using System.IO;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public class ExcelAddInHost : OfficeHost.RibbonHost
    {
        public readonly Excel.Application Application;
        public Excel2007AddIn.ThisAddIn AddIn;

        /// <param name="selection">null: no workbook is open.</param>
        /// <param name="cells">"A1=text" entries; a number is stored as a number.</param>
        public ExcelAddInHost(string selection, params string[] cells) : this(new Excel.Application())
        {
            // A null selection returns before any workbook is created, so the cell entries are
            // ignored and nothing is selected.
            if (selection == null) return;
            Application.ActiveWorkbook = new Excel.Workbook(Application);
            foreach (string cell in cells)
            {
                // Each entry is split at its first '=': "B3=12" stores the double 12 in B3, while
                // "B3=abc" stores the string "abc".
                int split = cell.IndexOf('=');
                // The parsed address gives the row as Item1 and the 1-based column as Item2, the
                // same order Print uses to name cells.
                var at = Excel.Worksheet.Parse(cell.Substring(0, split));
                string value = cell.Substring(split + 1);
                Sheet.CellAt(at.Item1, at.Item2).Value = double.TryParse(value, out double number) ? (object)number : value;
            }
            Application.Selection = Sheet.get_Range(selection);
        }

        private ExcelAddInHost(Excel.Application application) : base(application)
        {
            Application = application;
        }

        public Excel.Worksheet Sheet => Application.ActiveWorkbook.Sheet;

        public void Start()
        {
            // Start must run before Press, because Load fills the Ribbon and CustomUI that Press
            // reads.
            AddIn = new Excel2007AddIn.ThisAddIn(this);
            Load(AddIn, "Microsoft.Excel.Workbook");
        }

        public void Print(TextWriter output)
        {
            // Only cells holding a value are printed, ordered by row and then by column.
            foreach (var cell in Sheet.Cells.Where(c => c.Value.Value != null).OrderBy(c => c.Key.Item1).ThenBy(c => c.Key.Item2))
            {
                // The column number becomes a letter offset from 'A': row 3, column 2 gives "B3".
                string name = (char)('A' + cell.Key.Item2 - 1) + cell.Key.Item1.ToString();
                // Each formatted run is written as " [start+length font]" after the cell's own
                // font.
                string runs = string.Join("", cell.Value.Runs.Select(r => " [" + r.Start + "+" + r.Length + " " + r.Font.Name + "]"));
                // Newlines are escaped as \n so that each cell stays on one output line.
                output.WriteLine(name + "\t" + cell.Value.Value.ToString().Replace("\n", "\\n") + "\t" + cell.Value.Font.Name + runs);
            }
        }

        public static int Main(string[] args)
        {
            // args[0] holds the controls to press, args[1] the selection, and the rest the cell
            // entries; Start, Press, Print and OnShutdown then run in that order.
            var host = new ExcelAddInHost(args[1], args.Skip(2).ToArray());
            host.Start();
            host.Press(args[0]);
            host.Print(Console.Out);
            host.AddIn.OnShutdown();
            return 0;
        }
    }
}
