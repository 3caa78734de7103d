// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that can't run here.
// It keeps the cells that are set, and SaveAs writes them to the named file as plain text,
// sheet after sheet: a line "[SheetN]", then one line a row, its cells separated by tabs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();
        public Workbooks Workbooks { get { return _workbooks; } }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        /// <summary>A new workbook holds three empty worksheets, as Excel's default does.</summary>
        public _Workbook Add(object template)
        {
            // The template argument is ignored in this stub. In Excel it can name a file or sheet
            // type on which the new workbook is based.
            return new _Workbook();
        }
    }

    public class _Workbook
    {
        private readonly Sheets _sheets = new Sheets(3);
        public Sheets Worksheets { get { return _sheets; } }

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 1; i <= _sheets.Count; i++)
            {
                text.AppendLine("[Sheet" + i + "]");
                _sheets.Sheet(i).Write(text);
            }
            File.WriteAllText((string)fileName, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Does nothing in this stub. Excel's Close closes the workbook and, depending on
        /// saveChanges, may save it first.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly List<_Worksheet> _items = new List<_Worksheet>();

        internal Sheets(int count)
        {
            for (int i = 0; i < count; i++) _items.Add(new _Worksheet());
        }

        internal int Count { get { return _items.Count; } }

        internal _Worksheet Sheet(int index) { return _items[index - 1]; }

        /// <summary>One-based, as in Excel.</summary>
        public object this[object index] { get { return Sheet((int)index); } }
    }

    public class _Worksheet
    {
        // Row, then column (0 for A), to the cell's value.
        private readonly SortedDictionary<int, SortedDictionary<int, object>> _cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        /// <summary>One cell, named like "B3".</summary>
        public Range get_Range(object cell1, object cell2)
        {
            // Only cell1 is read in this stub. Excel's get_Range also takes cell2 and returns the
            // block spanning both cells.
            string name = ((string)cell1).ToUpperInvariant();
            int digits = name.IndexOfAny("0123456789".ToCharArray());
            int column = name.Substring(0, digits).Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
            return new Range(this, int.Parse(name.Substring(digits)), column);
        }

        internal void Set(int row, int column, object value)
        {
            if (!_cells.ContainsKey(row)) _cells[row] = new SortedDictionary<int, object>();
            _cells[row][column] = value;
        }

        internal void Write(StringBuilder text)
        {
            foreach (SortedDictionary<int, object> row in _cells.Values)
            {
                object[] line = new object[row.Keys.Max() + 1];
                foreach (KeyValuePair<int, object> cell in row) line[cell.Key] = cell.Value;
                text.AppendLine(string.Join("\t", line.Select(v => v == null ? "" : v.ToString())));
            }
        }
    }

    public class Range
    {
        private readonly _Worksheet _sheet;
        private readonly int _row;
        private readonly int _column;

        internal Range(_Worksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        public void set_Value(object rangeValueDataType, object value)
        {
            _sheet.Set(_row, _column, value);
        }
    }
}
