// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel): one workbook with one sheet
// held in memory. Only the members the add-in calls, plus the geometry a range has in Excel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbook ActiveWorkbook { get; set; }

        public object ActiveSheet => ActiveWorkbook?.Sheet;

        public Range ActiveCell { get; set; }

        /// <summary>The selected range; selecting also makes its first cell the active cell.</summary>
        public object Selection
        {
            get { return fSelection; }
            // Excel's Selection and ActiveCell are read-only and change through Range.Select. Here
            // Selection is assigned directly, and the active cell follows it.
            set
            {
                fSelection = value;
                ActiveCell = (value as Range)?.Cell(1, 1);
            }
        }

        private object fSelection;
    }

    public class Workbook
    {
        /// <summary>
        /// One sheet only, whereas an Excel workbook holds a Worksheets collection.
        /// </summary>
        public readonly Worksheet Sheet;

        public Workbook(Application application)
        {
            Sheet = new Worksheet(application);
        }
    }

    public class Font
    {
        public object Name { get; set; }
    }

    /// <summary>A run of characters of one cell, with its own font.</summary>
    public class Characters
    {
        public readonly int Start;
        public readonly int Length;
        public readonly Font Font = new Font();

        public Characters(int start, int length)
        {
            Start = start;
            Length = length;
        }
    }

    public class Cell
    {
        public object Value;
        public readonly Font Font = new Font();
        public readonly List<Characters> Runs = new List<Characters>();
    }

    public class Worksheet
    {
        public readonly Application Application;

        public Worksheet(Application application)
        {
            Application = application;
        }

        public readonly Dictionary<Tuple<int, int>, Cell> Cells = new Dictionary<Tuple<int, int>, Cell>();

        public Cell CellAt(int row, int column)
        {
            var key = Tuple.Create(row, column);
            if (!Cells.TryGetValue(key, out Cell cell)) Cells[key] = cell = new Cell();
            return cell;
        }

        /// <summary>The rectangle holding every cell with a value; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                // Only cells holding a value count here; Excel's UsedRange also takes in cells
                // that carry formatting.
                var used = Cells.Where(c => c.Value.Value != null).Select(c => c.Key).ToList();
                if (used.Count == 0) return new Range(this, 1, 1, 1, 1);
                return new Range(this, used.Min(k => k.Item1), used.Min(k => k.Item2), used.Max(k => k.Item1), used.Max(k => k.Item2));
            }
        }

        /// <summary>A range in A1 notation, e.g. "A1:B2"; several areas separated by commas.</summary>
        public Range get_Range(string address)
        {
            var range = new Range(this);
            foreach (string area in address.Split(','))
            {
                string[] corners = area.Split(':');
                Tuple<int, int> first = Parse(corners[0]), last = Parse(corners[corners.Length - 1]);
                range.AreaList.Add(new Range(this, first.Item1, first.Item2, last.Item1, last.Item2));
            }
            return range;
        }

        public static Tuple<int, int> Parse(string cell)
        {
            int column = 0, i = 0;
            // Only plain references parse; an absolute one such as $A$1, which Excel accepts,
            // makes int.Parse throw here.
            for (; i < cell.Length && char.IsLetter(cell[i]); i++) column = column * 26 + char.ToUpperInvariant(cell[i]) - 'A' + 1;
            return Tuple.Create(int.Parse(cell.Substring(i)), column);
        }
    }

    public class Counted
    {
        public int Count { get; set; }
    }

    public class Range : IEnumerable
    {
        private readonly Worksheet fSheet;
        internal readonly List<Range> AreaList = new List<Range>();
        private readonly int fRow1, fColumn1, fRow2, fColumn2;

        internal Range(Worksheet sheet)
        {
            fSheet = sheet;
        }

        public Range(Worksheet sheet, int row1, int column1, int row2, int column2) : this(sheet)
        {
            fRow1 = row1;
            fColumn1 = column1;
            fRow2 = row2;
            fColumn2 = column2;
            AreaList.Add(this);
        }

        public int Row => AreaList[0].fRow1;

        public int Column => AreaList[0].fColumn1;

        public Counted Rows => new Counted { Count = AreaList[0].fRow2 - AreaList[0].fRow1 + 1 };

        public Counted Columns => new Counted { Count = AreaList[0].fColumn2 - AreaList[0].fColumn1 + 1 };

        public int Count => AreaList.Sum(a => (a.fRow2 - a.fRow1 + 1) * (a.fColumn2 - a.fColumn1 + 1));

        public AreasCollection Areas => new AreasCollection(AreaList);

        /// <summary>Item[row, column], 1-based and relative to the range's top-left cell.</summary>
        public ItemIndexer Item => new ItemIndexer(this);

        internal Range Cell(int row, int column)
        {
            return new Range(fSheet, Row + row - 1, Column + column - 1, Row + row - 1, Column + column - 1);
        }

        private Cell First => fSheet.CellAt(Row, Column);

        public object Value2
        {
            // Reads only the top-left cell, whereas Excel returns a two-dimensional array for a
            // range of several cells.
            get { return First.Value; }
            set
            {
                // Writes only the top-left cell, whereas Excel writes the value into every cell of
                // the range.
                First.Value = value;
                First.Runs.Clear();
            }
        }

        public Font Font => First.Font;

        public Characters get_Characters(object start, object length)
        {
            var run = new Characters(Convert.ToInt32(start), Convert.ToInt32(length));
            First.Runs.Add(run);
            return run;
        }

        /// <summary>Makes this cell the application's active cell.</summary>
        public void Activate()
        {
            // Selection stays as it was, whereas Excel selects the cell when it lies outside the
            // current selection.
            fSheet.Application.ActiveCell = this;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (Range area in AreaList)
                for (int r = area.fRow1; r <= area.fRow2; r++)
                    for (int c = area.fColumn1; c <= area.fColumn2; c++)
                        yield return new Range(fSheet, r, c, r, c);
        }

        public class ItemIndexer
        {
            private readonly Range fRange;

            internal ItemIndexer(Range range)
            {
                fRange = range;
            }

            public object this[object row, object column] => fRange.Cell(Convert.ToInt32(row), Convert.ToInt32(column));
        }

        public class AreasCollection
        {
            private readonly List<Range> fAreas;

            internal AreasCollection(List<Range> areas)
            {
                fAreas = areas;
            }

            public int Count => fAreas.Count;

            public object this[int index] => fAreas[index - 1];
        }
    }
}
