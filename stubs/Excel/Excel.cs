// Stand-in for Microsoft Excel, the host program that loads the add-in. It holds only the members
// the project calls, keeps cells in memory, and raises the application events when the host
// selects a range or activates a sheet or workbook. It is not Excel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);

    public class Application
    {
        private Workbooks m_Workbooks;
        private Workbook m_ActiveWorkbook;
        private Range m_Selection;

        public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;

        public Application()
        {
            m_Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return m_Workbooks; } }
        public Workbook ActiveWorkbook { get { return m_ActiveWorkbook; } }
        public object ActiveSheet { get { return m_ActiveWorkbook == null ? null : m_ActiveWorkbook.ActiveSheet; } }

        public object Selection
        {
            get { return (m_Selection != null || ActiveSheet == null) ? m_Selection : ((Worksheet)ActiveSheet).get_Range("A1", Type.Missing); }
        }

        internal void Activated(Workbook book)
        {
            m_ActiveWorkbook = book;
            m_Selection = null;
            if (WorkbookActivate != null) WorkbookActivate(book);
        }

        internal void Activated(Worksheet sheet)
        {
            // Activating a sheet drops the selection, so Selection falls back to A1, whereas Excel
            // keeps each sheet's own selection.
            m_Selection = null;
            if (SheetActivate != null) SheetActivate(sheet);
        }

        internal void Selected(Range range)
        {
            m_Selection = range;
            if (SheetSelectionChange != null) SheetSelectionChange(range.Worksheet, range);
        }
    }

    public class Workbooks
    {
        private Application m_App;
        private List<Workbook> m_Books = new List<Workbook>();

        internal Workbooks(Application app) { m_App = app; }

        public Workbook this[object index]
        {
            // Only a name is accepted here and an unknown name gives null; Excel also takes a
            // 1-based number and throws for a name it lacks.
            get { return m_Books.Find(b => b.Name == (string)index); }
        }

        public Workbook Add(object template)
        {
            // The template argument is ignored, unlike Excel, which opens it as the new book's
            // template.
            Workbook book = new Workbook(m_App, "Book" + (m_Books.Count + 1));
            m_Books.Add(book);
            book.Activate();
            return book;
        }
    }

    public interface _Workbook
    {
        string Name { get; }
        Sheets Sheets { get; }
        object ActiveSheet { get; }
    }

    public class Workbook : _Workbook
    {
        private Application m_App;
        private string m_Name;
        private Sheets m_Sheets;
        internal Worksheet m_ActiveSheet;

        internal Workbook(Application app, string name)
        {
            m_App = app;
            m_Name = name;
            m_Sheets = new Sheets(this);
            m_ActiveSheet = m_Sheets.Create();
        }

        internal Application Application { get { return m_App; } }
        public string Name { get { return m_Name; } }
        public Sheets Sheets { get { return m_Sheets; } }
        public object ActiveSheet { get { return m_ActiveSheet; } }

        public void Activate()
        {
            m_App.Activated(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private Workbook m_Book;
        private List<Worksheet> m_Sheets = new List<Worksheet>();

        internal Sheets(Workbook book) { m_Book = book; }

        public object this[object index]
        {
            get { return m_Sheets.Find(s => s.Name == (string)index); }
        }

        internal Worksheet Create()
        {
            Worksheet sheet = new Worksheet(m_Book, "Sheet" + (m_Sheets.Count + 1));
            m_Sheets.Add(sheet);
            return sheet;
        }

        /// <summary>
        /// Adds a sheet and makes it the active one, as Excel does.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored and one sheet is appended at the end,
            // whereas Excel by default places the new sheet before the active one.
            Worksheet sheet = Create();
            sheet.Activate();
            return sheet;
        }

        public IEnumerator GetEnumerator() { return m_Sheets.GetEnumerator(); }
    }

    public interface _Worksheet
    {
        string Name { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public class Worksheet : _Worksheet
    {
        private Workbook m_Book;
        private Dictionary<long, object> m_Values = new Dictionary<long, object>();
        private Dictionary<long, object> m_Formats = new Dictionary<long, object>();

        internal Worksheet(Workbook book, string name)
        {
            m_Book = book;
            Name = name;
        }

        public string Name { get; set; }
        internal Workbook Workbook { get { return m_Book; } }

        /// <summary>
        /// Cell1 is an A1 address ("B2", "$A$1:$C$3"); Cell2, when given, the range's other corner.
        /// Anything else throws, as Excel does.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string address = (string)Cell1;
            if (Cell2 is string)
                address += ":" + (string)Cell2;
            string[] corners = address.Split(':');
            if (corners.Length > 2)
                throw new ArgumentException("Not a range: " + address);
            int[] first = ParseCell(corners[0]);
            int[] last = ParseCell(corners[corners.Length - 1]);
            return new Range(this, Math.Min(first[0], last[0]), Math.Min(first[1], last[1]),
                Math.Abs(last[0] - first[0]) + 1, Math.Abs(last[1] - first[1]) + 1);
        }

        /// <summary>
        /// The range from A1 to the last filled cell.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                // The used range always starts at A1 here and formatted cells do not count;
                // Excel's starts at the first used cell and includes formatted ones.
                int rows = 1, cols = 1;
                foreach (long key in m_Values.Keys)
                {
                    rows = Math.Max(rows, (int)(key >> 16));
                    cols = Math.Max(cols, (int)(key & 0xFFFF));
                }
                return new Range(this, 1, 1, rows, cols);
            }
        }

        public void Activate()
        {
            m_Book.m_ActiveSheet = this;
            m_Book.Application.Activated(this);
        }

        internal object GetValue(int row, int col)
        {
            object value;
            m_Values.TryGetValue(((long)row << 16) | (long)col, out value);
            return value;
        }

        internal void SetValue(int row, int col, object value)
        {
            long key = ((long)row << 16) | (long)col;
            if (value == null || (value is string && (string)value == ""))
                m_Values.Remove(key);
            else
                m_Values[key] = value;
        }

        internal object GetFormat(int row, int col)
        {
            object format;
            return m_Formats.TryGetValue(((long)row << 16) | (long)col, out format) ? format : "General";
        }

        internal void SetFormat(int row, int col, object format)
        {
            m_Formats[((long)row << 16) | (long)col] = format;
        }

        private static int[] ParseCell(string cell)
        {
            Match m = Regex.Match(cell.Trim(), @"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");
            if (!m.Success)
                throw new ArgumentException("Not a cell: " + cell);
            int col = 0;
            foreach (char c in m.Groups[1].Value.ToUpperInvariant())
                col = col * 26 + (c - 'A' + 1);
            int row = int.Parse(m.Groups[2].Value);
            if (row < 1 || row > 1048576 || col > 16384)
                throw new ArgumentException("Not a cell: " + cell);
            return new int[] { row, col };
        }
    }

    public class Range : IEnumerable
    {
        private Worksheet m_Sheet;
        private int m_Row, m_Col, m_Rows, m_Cols;

        internal Range(Worksheet sheet, int row, int col, int rows, int cols)
        {
            if (row < 1 || col < 1 || rows < 1 || cols < 1)
                throw new ArgumentException("Range outside the sheet");
            m_Sheet = sheet;
            m_Row = row;
            m_Col = col;
            m_Rows = rows;
            m_Cols = cols;
        }

        public Worksheet Worksheet { get { return m_Sheet; } }
        public Range Cells { get { return this; } }
        public int Count { get { return m_Rows * m_Cols; } }

        /// <summary>
        /// The first cell's value as it is shown.
        /// </summary>
        public object Text
        {
            get
            {
                object value = m_Sheet.GetValue(m_Row, m_Col);
                if (value is DateTime)
                    return ((DateTime)value).ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                if (value is IFormattable)
                    return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// The values as a 1-based [row, column] array.
        /// </summary>
        public object get_Value(object RangeValueDataType)
        {
            // A single cell also comes back as a 1 by 1 array, where Excel returns the bare value.
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { m_Rows, m_Cols }, new int[] { 1, 1 });
            for (int r = 0; r < m_Rows; r++)
                for (int c = 0; c < m_Cols; c++)
                    values[r + 1, c + 1] = m_Sheet.GetValue(m_Row + r, m_Col + c);
            return values;
        }

        /// <summary>
        /// Set from a [row, column] array, a one-row array or a single value, which fills every cell.
        /// </summary>
        public object Value2
        {
            // Dates come back as DateTime here; Excel's Value2 gives them as serial numbers.
            get { return get_Value(Type.Missing); }
            set
            {
                object[,] grid = value as object[,];
                object[] row = value as object[];
                for (int r = 0; r < m_Rows; r++)
                {
                    for (int c = 0; c < m_Cols; c++)
                    {
                        object cell = value;
                        // Cells past the array's edge are cleared here, where Excel fills them
                        // with #N/A.
                        if (grid != null)
                            cell = (r < grid.GetLength(0) && c < grid.GetLength(1)) ? grid[grid.GetLowerBound(0) + r, grid.GetLowerBound(1) + c] : null;
                        else if (row != null)
                            cell = c < row.Length ? row[c] : null;
                        m_Sheet.SetValue(m_Row + r, m_Col + c, cell);
                    }
                }
            }
        }

        public object NumberFormat
        {
            get { return m_Sheet.GetFormat(m_Row, m_Col); }
            set
            {
                for (int r = 0; r < m_Rows; r++)
                    for (int c = 0; c < m_Cols; c++)
                        m_Sheet.SetFormat(m_Row + r, m_Col + c, value);
            }
        }

        public Range get_Offset(object RowOffset, object ColumnOffset)
        {
            return new Range(m_Sheet, m_Row + Convert.ToInt32(RowOffset), m_Col + Convert.ToInt32(ColumnOffset), m_Rows, m_Cols);
        }

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new Range(m_Sheet, m_Row, m_Col, Convert.ToInt32(RowSize), Convert.ToInt32(ColumnSize));
        }

        /// <summary>
        /// The absolute A1 address, "$A$1" or "$A$1:$C$3".
        /// </summary>
        public string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo)
        {
            // All arguments are ignored, so the address is always in absolute A1 form, unlike
            // Excel, which honours them.
            string address = Cell(m_Row, m_Col);
            if (Count > 1)
                address += ":" + Cell(m_Row + m_Rows - 1, m_Col + m_Cols - 1);
            return address;
        }

        /// <summary>
        /// Selects the range as the user does, raising SheetSelectionChange.
        /// </summary>
        public void Select()
        {
            m_Sheet.Workbook.Application.Selected(this);
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = 0; r < m_Rows; r++)
                for (int c = 0; c < m_Cols; c++)
                    yield return new Range(m_Sheet, m_Row + r, m_Col + c, 1, 1);
        }

        private static string Cell(int row, int col)
        {
            string letters = "";
            for (; col > 0; col = (col - 1) / 26)
                letters = (char)('A' + (col - 1) % 26) + letters;
            return "$" + letters + "$" + row;
        }
    }
}
