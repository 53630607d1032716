// Stand-in for Microsoft Excel, which cannot run here: one sheet's cells and column formats, and
// the blocks of cells (ranges) that the program reads and writes.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public class WorksheetClass : Worksheet
    {
        internal const int RowCount = 1048576;
        internal const int ColumnCount = 16384;

        internal class Column
        {
            public string Format = "General";
            public double Width = 8.43;
            public bool Wrap;
        }

        readonly Dictionary<(int, int), object> cells = new Dictionary<(int, int), object>();
        readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

        internal Column ColumnAt(int c)
        {
            if (!columns.TryGetValue(c, out Column column))
            {
                column = columns[c] = new Column();
            }
            return column;
        }

        internal object Get(int r, int c) => cells.TryGetValue((r, c), out object value) ? value : null;

        internal string Text(int r, int c) => Convert.ToString(Get(r, c), CultureInfo.InvariantCulture);

        /// <summary>
        /// As Excel does, a text that parses as a number is stored as a number unless its column is
        /// text ("@"); an empty text leaves the cell empty.
        /// </summary>
        internal void Set(int r, int c, object value)
        {
            if (value is string text && ColumnAt(c).Format != "@" && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                value = number;
            }
            if (value == null || value as string == "")
            {
                cells.Remove((r, c));
            }
            else
            {
                cells[(r, c)] = value;
            }
        }

        internal IEnumerable<(int, int)> Keys => cells.Keys.ToList();

        public Range Cells => new RangeClass(this, 1, 1, RowCount, ColumnCount);

        public Range Columns => Cells;

        /// <summary>
        /// Excel also takes address strings such as "A1" here. This stub casts both arguments to
        /// RangeClass, so a string throws InvalidCastException.
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                RangeClass first = (RangeClass)Cell1;
                RangeClass last = (RangeClass)(Cell2 is Missing ? Cell1 : Cell2);
                return new RangeClass(this, first.Top, first.Left, last.Bottom, last.Right);
            }
        }

        /// <summary>
        /// Always starts at row 1, column 1, unlike Excel, whose used range starts at the first
        /// used cell.
        /// </summary>
        public Range UsedRange => new RangeClass(this, 1, 1, cells.Keys.Select(k => k.Item1).DefaultIfEmpty(1).Max(), cells.Keys.Select(k => k.Item2).DefaultIfEmpty(1).Max());

        /// <summary>
        /// Writes the used columns' formats and the used rows, cells separated by a tab.
        /// </summary>
        internal void Show(TextWriter writer)
        {
            RangeClass used = (RangeClass)UsedRange;
            for (int c = 1; c <= used.Right; c++)
            {
                Column column = ColumnAt(c);
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "column {0}: format={1} width={2} wrap={3}", c, column.Format, column.Width, column.Wrap));
            }
            for (int r = 1; r <= used.Bottom && cells.Count > 0; r++)
            {
                writer.WriteLine(string.Join("\t", Enumerable.Range(1, used.Right).Select(c => Text(r, c).Replace("\r\n", "\n").Replace("\n", "\\n"))));
            }
        }
    }

    public class RangeClass : Range
    {
        readonly WorksheetClass sheet;
        internal readonly int Top, Left, Bottom, Right;
        readonly bool rows;

        internal RangeClass(WorksheetClass sheet, int top, int left, int bottom, int right, bool rows = false)
        {
            this.sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
            this.rows = rows;
        }

        /// <summary>
        /// [row, column] is relative to this block; [n, Missing] is its n-th column.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (ColumnIndex is Missing)
                {
                    int c = Left + Convert.ToInt32(RowIndex) - 1;
                    return new RangeClass(sheet, Top, c, Bottom, c);
                }
                int r = Top + Convert.ToInt32(RowIndex) - 1;
                int column = Left + Convert.ToInt32(ColumnIndex) - 1;
                return new RangeClass(sheet, r, column, r, column);
            }
            set => this[RowIndex, ColumnIndex].Value2 = value;
        }

        public Range Cells => this;

        public Range Rows => new RangeClass(sheet, Top, Left, Bottom, Right, true);

        public int Row => Top;

        /// <summary>
        /// Formats are kept per whole column, so setting one cell's format changes its entire
        /// column; Excel formats only the range's own cells.
        /// </summary>
        public object NumberFormat
        {
            get => sheet.ColumnAt(Left).Format;
            set
            {
                for (int c = Left; c <= Right; c++)
                {
                    sheet.ColumnAt(c).Format = (string)value;
                }
            }
        }

        public double ColumnWidth
        {
            get => sheet.ColumnAt(Left).Width;
            set
            {
                for (int c = Left; c <= Right; c++)
                {
                    sheet.ColumnAt(c).Width = value;
                }
            }
        }

        public bool WrapText
        {
            set
            {
                for (int c = Left; c <= Right; c++)
                {
                    sheet.ColumnAt(c).Wrap = value;
                }
            }
        }

        IEnumerable<(int, int)> UsedCells => sheet.Keys.Where(k => k.Item1 >= Top && k.Item1 <= Bottom && k.Item2 >= Left && k.Item2 <= Right);

        /// <summary>
        /// One cell's value, or the block's values as a 1-based array.
        /// </summary>
        public object Value2
        {
            get
            {
                if (Top == Bottom && Left == Right)
                {
                    return sheet.Get(Top, Left);
                }
                Array values = Array.CreateInstance(typeof(object), new[] { Bottom - Top + 1, Right - Left + 1 }, new[] { 1, 1 });
                foreach (var (r, c) in UsedCells)
                {
                    values.SetValue(sheet.Get(r, c), r - Top + 1, c - Left + 1);
                }
                return values;
            }
            set
            {
                object[,] values = (object[,])value;
                for (int r = 0; r < values.GetLength(0); r++)
                {
                    for (int c = 0; c < values.GetLength(1); c++)
                    {
                        sheet.Set(Top + r, Left + c, values[r + values.GetLowerBound(0), c + values.GetLowerBound(1)]);
                    }
                }
            }
        }

        /// <summary>
        /// The same as Value2 here; in Excel, Value gives dates as DateTime and currency as
        /// decimal.
        /// </summary>
        public object Value => Value2;

        public object Clear()
        {
            foreach (var (r, c) in UsedCells)
            {
                sheet.Set(r, c, null);
            }
            return true;
        }

        /// <summary>
        /// LookAt, MatchCase and the other options are ignored, so every match is a case-sensitive
        /// part of a text cell; Excel honours them.
        /// </summary>
        public bool Replace(object What, object Replacement, object LookAt, object SearchOrder, object MatchCase, object MatchByte, object SearchFormat, object ReplaceFormat)
        {
            bool found = false;
            foreach (var (r, c) in UsedCells)
            {
                if (sheet.Get(r, c) is string text && text.Contains((string)What))
                {
                    sheet.Set(r, c, text.Replace((string)What, (string)Replacement));
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Sets each column's width to the length of its longest text (an empty column keeps its
        /// width); rows have nothing to keep.
        /// </summary>
        public object AutoFit()
        {
            for (int c = Left; c <= Right && !rows; c++)
            {
                // The width is the character count of the longest text, not the rendered width
                // that Excel measures.
                List<int> lengths = sheet.Keys.Where(k => k.Item2 == c).Select(k => sheet.Text(k.Item1, k.Item2).Length).ToList();
                if (lengths.Count > 0)
                {
                    sheet.ColumnAt(c).Width = lengths.Max();
                }
            }
            return true;
        }

        /// <summary>
        /// Moves as Ctrl+arrow does: to the end of the filled cells, or to the next filled cell or
        /// the sheet's edge.
        /// </summary>
        public Range End(XlDirection Direction)
        {
            int dr = Direction == XlDirection.xlUp ? -1 : Direction == XlDirection.xlDown ? 1 : 0;
            int dc = Direction == XlDirection.xlToLeft ? -1 : Direction == XlDirection.xlToRight ? 1 : 0;
            int r = Top, c = Left;
            bool inside(int row, int column) => row >= 1 && row <= WorksheetClass.RowCount && column >= 1 && column <= WorksheetClass.ColumnCount;
            bool filled(int row, int column) => inside(row, column) && sheet.Get(row, column) != null;
            bool alongFilled = filled(r, c) && filled(r + dr, c + dc);
            while (inside(r + dr, c + dc) && (!alongFilled || filled(r + dr, c + dc)))
            {
                r += dr;
                c += dc;
                if (!alongFilled && filled(r, c))
                {
                    break;
                }
            }
            return new RangeClass(sheet, r, c, r, c);
        }

        /// <summary>
        /// Selects nothing, unlike Excel, which selects the range.
        /// </summary>
        public object Select() => true;

        /// <summary>
        /// Enumerates only the non-empty cells, whereas Excel yields every cell of the range.
        /// </summary>
        public IEnumerator GetEnumerator() => UsedCells.Select(k => new RangeClass(sheet, k.Item1, k.Item2, k.Item1, k.Item2)).GetEnumerator();
    }
}
