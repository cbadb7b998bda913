// Stand-in for DevExpress.Spreadsheet and DevExpress.XtraSpreadsheet (not the real suite): a workbook of sheets of cells
// kept in memory; .xlsx/.xlsm files are read and written through the ClosedXML package, .csv/.txt as delimited text.
// No formulas are computed and nothing is drawn: the spreadsheet control shows the active sheet in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Worksheet keeps only written cells, in a sorted dictionary keyed by the row shifted left 20
    /// bits with the column in the low bits, so they come out row by row. Cell, CellRange, Row and
    /// the format objects are views that read and write through Worksheet.Data, which creates a
    /// cell's data only when writing. Workbook fills and writes that dictionary from files and
    /// raises Changed after a load or the last EndUpdate. SpreadsheetControl refills its grid on
    /// Changed and writes typed values back into cells.
    /// </summary>
    public enum DocumentFormat { Undefined, Xlsx, Xlsm, Xlsb, Xls, Csv, Text, XmlSpreadsheet, XmlSpreadsheet2003 = XmlSpreadsheet, Html, OpenXml = Xlsx }
    public enum SpreadsheetFontStyle { Regular, Bold, Italic, BoldItalic }
    [Flags] public enum WorksheetProtectionPermissions { Default = 0 }
    [Flags] public enum PasteSpecial { All = 0, Values = 1, Formulas = 2, Formats = 4 }

    /// <summary>A cell's value: empty, a number, text, a logical value or a date.</summary>
    public partial class CellValue
    {
        readonly object myValue;
        CellValue(object value) { myValue = value; }
        public static readonly CellValue Empty = new CellValue(null);
        public bool IsEmpty { get { return myValue == null; } }
        public bool IsText { get { return myValue is string; } }
        public bool IsNumeric { get { return myValue is double; } }
        public bool IsBoolean { get { return myValue is bool; } }
        public bool IsDateTime { get { return myValue is DateTime; } }
        public string TextValue { get { return myValue as string; } }
        public double NumericValue { get { return myValue is double d ? d : myValue is DateTime t ? t.ToOADate() : 0; } }
        public bool BooleanValue { get { return myValue is bool b && b; } }
        public DateTime DateTimeValue { get { return myValue is DateTime t ? t : myValue is double d ? DateTime.FromOADate(d) : DateTime.MinValue; } }
        internal object Raw { get { return myValue; } }
        public static CellValue FromObject(object value)
        {
            switch (value)
            {
                case null: return Empty;
                case DBNull _: return Empty;
                case CellValue c: return c;
                case string s: return s.Length == 0 ? Empty : new CellValue(s);
                case bool b: return new CellValue(b);
                case DateTime t: return new CellValue(t);
                case char ch: return new CellValue(ch.ToString());
                case IConvertible n when !(n is string): return new CellValue(Convert.ToDouble(n, CultureInfo.InvariantCulture));
                default: return new CellValue(value.ToString());
            }
        }
        public static implicit operator CellValue(string value) { return FromObject(value); }
        public static implicit operator CellValue(double value) { return new CellValue(value); }
        public static implicit operator CellValue(int value) { return new CellValue((double)value); }
        public static implicit operator CellValue(long value) { return new CellValue((double)value); }
        public static implicit operator CellValue(decimal value) { return new CellValue((double)value); }
        public static implicit operator CellValue(bool value) { return new CellValue(value); }
        public static implicit operator CellValue(DateTime value) { return new CellValue(value); }
        public override string ToString() { return ToString(CultureInfo.CurrentCulture); }
        public string ToString(IFormatProvider culture)
        {
            switch (myValue)
            {
                case null: return "";
                case bool b: return b ? "TRUE" : "FALSE";
                case double d: return d.ToString(culture);
                case DateTime t: return t.ToString(culture);
                default: return myValue.ToString();
            }
        }
    }

    internal partial class CellData { public CellValue Value = CellValue.Empty; public string Comment; public bool Locked = true; public string Formula; public string NumberFormat = ""; public bool WrapText; public SpreadsheetFontStyle FontStyle; }

    /// <summary>Settings of a range: reading gives the top left cell's, setting writes every cell of the range.</summary>
    public partial class RangeProtection { readonly CellRange myRange; internal RangeProtection(CellRange range) { myRange = range; } public bool Locked { get { return myRange.First(false)?.Locked ?? true; } set { myRange.Each(d => d.Locked = value); } } }
    public partial class Alignment { readonly CellRange myRange; internal Alignment(CellRange range) { myRange = range; } public bool WrapText { get { return myRange.First(false)?.WrapText ?? false; } set { myRange.Each(d => d.WrapText = value); } } }
    public partial class SpreadsheetFont { readonly CellRange myRange; internal SpreadsheetFont(CellRange range) { myRange = range; } public SpreadsheetFontStyle FontStyle { get { return myRange.First(false)?.FontStyle ?? SpreadsheetFontStyle.Regular; } set { myRange.Each(d => d.FontStyle = value); } } }

    /// <summary>A block of cells of one sheet, from (top, left) to (bottom, right), zero-based.</summary>
    public partial class CellRange : IEnumerable<Cell>
    {
        internal CellRange(Worksheet sheet, int top, int left, int bottom, int right) { Worksheet = sheet; TopRowIndex = top; LeftColumnIndex = left; BottomRowIndex = bottom; RightColumnIndex = right; }
        public Worksheet Worksheet { get; }
        public int TopRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int BottomRowIndex { get; }
        public int RightColumnIndex { get; }
        public int RowCount { get { return BottomRowIndex - TopRowIndex + 1; } }
        public int ColumnCount { get { return RightColumnIndex - LeftColumnIndex + 1; } }
        /// <summary>A cell of the range, counted from its top left corner.</summary>
        public Cell this[int rowOffset, int columnOffset] { get { return Worksheet.Cells[TopRowIndex + rowOffset, LeftColumnIndex + columnOffset]; } }
        /// <summary>Setting it fills every cell of the range; reading it gives the top left cell's value.</summary>
        public virtual CellValue Value
        {
            get { return Worksheet.Cells[TopRowIndex, LeftColumnIndex].Value; }
            set { foreach (var c in this) c.Value = value; }
        }
        internal CellData First(bool create) { return Worksheet.Data(TopRowIndex, LeftColumnIndex, create); }
        internal void Each(Action<CellData> set) { for (int r = TopRowIndex; r <= BottomRowIndex; r++) for (int c = LeftColumnIndex; c <= RightColumnIndex; c++) set(Worksheet.Data(r, c, true)); }
        public string NumberFormat { get { return First(false)?.NumberFormat ?? ""; } set { Each(d => d.NumberFormat = value ?? ""); } }
        public Alignment Alignment { get { return new Alignment(this); } }
        public RangeProtection Protection { get { return new RangeProtection(this); } }
        public SpreadsheetFont Font { get { return new SpreadsheetFont(this); } }
        public bool IsIntersecting(CellRange other)
        {
            return other != null && other.Worksheet == Worksheet && other.LeftColumnIndex <= RightColumnIndex && other.RightColumnIndex >= LeftColumnIndex
                && other.TopRowIndex <= BottomRowIndex && other.BottomRowIndex >= TopRowIndex;
        }
        public string GetReferenceA1() { var a = Worksheet.A1(TopRowIndex, LeftColumnIndex); return RowCount == 1 && ColumnCount == 1 ? a : a + ":" + Worksheet.A1(BottomRowIndex, RightColumnIndex); }
        public IEnumerator<Cell> GetEnumerator()
        {
            for (int r = TopRowIndex; r <= BottomRowIndex; r++)
                for (int c = LeftColumnIndex; c <= RightColumnIndex; c++) yield return Worksheet.Cells[r, c];
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>One cell: reading and writing it reads and writes the sheet.</summary>
    public partial class Cell : CellRange
    {
        internal Cell(Worksheet sheet, int row, int column) : base(sheet, row, column, row, column) { }
        public int RowIndex { get { return TopRowIndex; } }
        public int ColumnIndex { get { return LeftColumnIndex; } }
        CellData Data(bool create) { return Worksheet.Data(RowIndex, ColumnIndex, create); }
        public override CellValue Value
        {
            get { return Data(false)?.Value ?? CellValue.Empty; }
            set { Data(true).Value = value ?? CellValue.Empty; Worksheet.Workbook?.OnCellChanged(this); }
        }
        /// <summary>
        /// NumberFormat is not applied: the text is the raw value in the workbook's culture, where
        /// DevExpress formats it with the cell's number format.
        /// </summary>
        public string DisplayText { get { return Value.ToString(Worksheet.Workbook?.Culture ?? CultureInfo.CurrentCulture); } }
        public string Formula { get { return Data(false)?.Formula; } set { Data(true).Formula = value; } }
        public bool HasFormula { get { return !string.IsNullOrEmpty(Formula); } }
        public void SetValue(object value) { Value = CellValue.FromObject(value); }
    }

    public partial class CellCollection
    {
        readonly Worksheet mySheet;
        internal CellCollection(Worksheet sheet) { mySheet = sheet; }
        public Cell this[int rowIndex, int columnIndex] { get { return new Cell(mySheet, rowIndex, columnIndex); } }
        /// <summary>A cell by its A1 reference.</summary>
        public Cell this[string reference] { get { var p = Worksheet.ParseA1(reference); return new Cell(mySheet, p.Key, p.Value); } }
    }

    /// <summary>A whole row of a sheet (all its columns).</summary>
    public partial class Row : CellRange
    {
        internal const int MaxColumns = 16384;
        internal Row(Worksheet sheet, int index) : base(sheet, index, 0, index, MaxColumns - 1) { }
        public int Index { get { return TopRowIndex; } }
        public Cell this[int columnIndex] { get { return Worksheet.Cells[Index, columnIndex]; } }
        /// <summary>The cell of the column named by its letters ("A", "AB").</summary>
        public Cell this[string column] { get { return Worksheet.Cells[column + (Index + 1)]; } }
    }
    public partial class RowCollection
    {
        readonly Worksheet mySheet;
        internal RowCollection(Worksheet sheet) { mySheet = sheet; }
        public Row this[int index] { get { return new Row(mySheet, index); } }
    }

    public partial class Column { public double WidthInCharacters { get; set; } = 8.43; }
    public partial class ColumnCollection
    {
        readonly Dictionary<int, Column> myColumns = new Dictionary<int, Column>();
        public Column this[int index] { get { Column c; if (!myColumns.TryGetValue(index, out c)) myColumns[index] = c = new Column(); return c; } }
    }
    public partial class RangeProvider
    {
        readonly Worksheet mySheet;
        internal RangeProvider(Worksheet sheet) { mySheet = sheet; }
        public CellRange FromLTRB(int leftColumn, int topRow, int rightColumn, int bottomRow) { return new CellRange(mySheet, topRow, leftColumn, bottomRow, rightColumn); }
        /// <summary>A range by its A1 reference ("B2" or "A1:C3").</summary>
        public CellRange this[string reference]
        {
            get
            {
                var parts = reference.Split(':');
                var a = Worksheet.ParseA1(parts[0]); var b = Worksheet.ParseA1(parts[parts.Length - 1]);
                return new CellRange(mySheet, Math.Min(a.Key, b.Key), Math.Min(a.Value, b.Value), Math.Max(a.Key, b.Key), Math.Max(a.Value, b.Value));
            }
        }
    }
    /// <summary>No undo steps are kept here.</summary>
    public partial class DocumentHistory { public void Clear() { } }

    public partial class CommentCollection
    {
        readonly Worksheet mySheet;
        internal CommentCollection(Worksheet sheet) { mySheet = sheet; }
        public void Add(CellRange cell, string author, string text) { mySheet.Data(cell.TopRowIndex, cell.LeftColumnIndex, true).Comment = string.IsNullOrEmpty(author) ? text : author + ":\n" + text; }
    }

    /// <summary>A sheet: its cells (only those written are kept), comments and name.</summary>
    public partial class Worksheet
    {
        internal readonly SortedDictionary<long, CellData> myCells = new SortedDictionary<long, CellData>();
        internal Worksheet(Workbook workbook, string name) { Workbook = workbook; Name = name; Cells = new CellCollection(this); Rows = new RowCollection(this); Comments = new CommentCollection(this); Range = new RangeProvider(this); }
        string myPassword;
        CellRange mySelected;
        /// <summary>
        /// Widths set here are only kept: the grid's columns and saved files do not get them,
        /// unlike DevExpress.
        /// </summary>
        public ColumnCollection Columns { get; } = new ColumnCollection();
        public RangeProvider Range { get; }
        /// <summary>
        /// FreezeRows only records the count; the grid keeps scrolling every row, where DevExpress
        /// freezes them.
        /// </summary>
        public int FrozenRows { get; private set; } = -1;
        /// <summary>Keeps the rows down to rowOffset visible while scrolling.</summary>
        public void FreezeRows(int rowOffset) { FrozenRows = rowOffset; }
        /// <summary>While protected, locked cells take no typing.</summary>
        public bool IsProtected { get { return myPassword != null; } }
        /// <summary>
        /// The permissions are ignored and the password matters only to Unprotect, unlike
        /// DevExpress, where the permissions decide which actions stay allowed on the protected
        /// sheet.
        /// </summary>
        public bool Protect(string password, WorksheetProtectionPermissions permissions) { if (IsProtected) return false; myPassword = password ?? ""; return true; }
        public bool Unprotect(string password) { if (!IsProtected || myPassword != (password ?? "")) return false; myPassword = null; return true; }
        public CellRange SelectedCell { get { return mySelected ?? Cells[0, 0]; } set { mySelected = value; Workbook?.OnSelectionChanged(this); } }
        public void ScrollTo(int rowIndex, int columnIndex) { Workbook?.OnScroll(this, rowIndex, columnIndex); }
        internal Workbook Workbook { get; }
        public string Name { get; set; }
        public int Index { get { return Workbook.Worksheets.IndexOf(this); } }
        public CellCollection Cells { get; }
        public RowCollection Rows { get; }
        public CommentCollection Comments { get; }
        static long Key(int row, int column) { return ((long)row << 20) | (uint)column; }
        internal CellData Data(int row, int column, bool create)
        {
            CellData d;
            if (!myCells.TryGetValue(Key(row, column), out d) && create) myCells[Key(row, column)] = d = new CellData();
            return d;
        }
        internal IEnumerable<KeyValuePair<Point, CellData>> Written() { foreach (var kv in myCells) yield return new KeyValuePair<Point, CellData>(new Point((int)(kv.Key & 0xFFFFF), (int)(kv.Key >> 20)), kv.Value); }
        /// <summary>From A1 to the last row and column that hold a value (A1 alone on an empty sheet).</summary>
        public CellRange GetUsedRange()
        {
            int bottom = 0, right = 0;
            foreach (var kv in Written()) if (!kv.Value.Value.IsEmpty) { bottom = Math.Max(bottom, kv.Key.Y); right = Math.Max(right, kv.Key.X); }
            return new CellRange(this, 0, 0, bottom, right);
        }
        internal static string ColumnName(int column) { var s = ""; for (int c = column + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s; return s; }
        internal string A1(int row, int column) { return ColumnName(column) + (row + 1); }
        internal static KeyValuePair<int, int> ParseA1(string reference)
        {
            var r = reference.Trim().Replace("$", "").ToUpperInvariant();
            int i = 0, col = 0;
            while (i < r.Length && char.IsLetter(r[i])) col = col * 26 + (r[i++] - 'A' + 1);
            if (i == 0 || i == r.Length) throw new ArgumentException("Not a cell reference: " + reference);
            return new KeyValuePair<int, int>(int.Parse(r.Substring(i), CultureInfo.InvariantCulture) - 1, col - 1);
        }
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly List<Worksheet> myList = new List<Worksheet>();
        readonly Workbook myWorkbook;
        internal WorksheetCollection(Workbook workbook) { myWorkbook = workbook; }
        public int Count { get { return myList.Count; } }
        public Worksheet this[int index] { get { return myList[index]; } }
        public Worksheet this[string name] { get { return myList.Find(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)); } }
        public Worksheet ActiveWorksheet { get { return myList.Count == 0 ? null : myList[Math.Min(myActive, myList.Count - 1)]; } set { int i = myList.IndexOf(value); if (i >= 0) myActive = i; } }
        int myActive;
        public Worksheet Add() { return Add("Sheet" + (myList.Count + 1)); }
        public Worksheet Add(string name) { var w = new Worksheet(myWorkbook, name); myList.Add(w); return w; }
        public void Remove(Worksheet sheet) { myList.Remove(sheet); }
        public int IndexOf(Worksheet sheet) { return myList.IndexOf(sheet); }
        internal void Clear() { myList.Clear(); myActive = 0; }
        public IEnumerator<Worksheet> GetEnumerator() { return myList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial interface IWorkbook : IDisposable
    {
        WorksheetCollection Worksheets { get; }
        DevExpress.Office.DocumentUnit Unit { get; set; }
        DocumentHistory History { get; }
        void BeginUpdate();
        void EndUpdate();
        bool LoadDocument(string fileName);
        bool LoadDocument(string fileName, DocumentFormat format);
        bool LoadDocument(Stream stream, DocumentFormat format);
        bool LoadDocument(byte[] buffer, DocumentFormat format);
        void SaveDocument(string fileName, DocumentFormat format);
        void SaveDocument(Stream stream, DocumentFormat format);
    }

    /// <summary>A workbook with one empty sheet; xlsx/xlsm through ClosedXML, csv/txt as delimited text.</summary>
    public partial class Workbook : IWorkbook
    {
        int myUpdates;
        public Workbook() { Worksheets = new WorksheetCollection(this); Worksheets.Add(); }
        public WorksheetCollection Worksheets { get; }
        public DevExpress.Office.DocumentUnit Unit { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public DocumentHistory History { get; } = new DocumentHistory();
        internal event Action<Cell> CellChanged;
        internal event Action Changed;
        internal event Action<Worksheet> SelectionChanged;
        internal event Action<Worksheet, int, int> Scroll;
        internal void OnCellChanged(Cell cell) { if (myUpdates == 0) CellChanged?.Invoke(cell); }
        internal void OnSelectionChanged(Worksheet sheet) { SelectionChanged?.Invoke(sheet); }
        internal void OnScroll(Worksheet sheet, int row, int column) { Scroll?.Invoke(sheet, row, column); }
        public void BeginUpdate() { myUpdates++; }
        public void EndUpdate() { if (myUpdates > 0 && --myUpdates == 0) Changed?.Invoke(); }

        public static DocumentFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".xlsx": return DocumentFormat.Xlsx;
                case ".xlsm": return DocumentFormat.Xlsm;
                case ".xlsb": return DocumentFormat.Xlsb;
                case ".xls": return DocumentFormat.Xls;
                case ".csv": return DocumentFormat.Csv;
                case ".txt": return DocumentFormat.Text;
                default: return DocumentFormat.Undefined;
            }
        }
        public bool LoadDocument(string fileName) { return LoadDocument(fileName, FormatOf(fileName)); }
        public bool LoadDocument(string fileName, DocumentFormat format) { using (var s = File.OpenRead(fileName)) return LoadDocument(s, format == DocumentFormat.Undefined ? FormatOf(fileName) : format); }
        public bool LoadDocument(byte[] buffer, DocumentFormat format) { using (var s = new MemoryStream(buffer)) return LoadDocument(s, format); }
        public bool LoadDocument(Stream stream) { return LoadDocument(stream, DocumentFormat.Xlsx); }
        public bool LoadDocument(Stream stream, DocumentFormat format)
        {
            Worksheets.Clear();
            // Xls, Xlsb and the other formats throw NotSupportedException here, on loading and on
            // saving, where DevExpress reads and writes them.
            if (format == DocumentFormat.Csv || format == DocumentFormat.Text) ReadText(stream, format == DocumentFormat.Csv ? ',' : '\t');
            else if (format == DocumentFormat.Xlsx || format == DocumentFormat.Xlsm || format == DocumentFormat.Undefined) ReadXlsx(stream);
            else throw new NotSupportedException("Spreadsheet format not supported here: " + format);
            if (Worksheets.Count == 0) Worksheets.Add();
            Changed?.Invoke();
            return true;
        }
        void ReadXlsx(Stream stream)
        {
            using (var wb = new XLWorkbook(stream))
                foreach (var ws in wb.Worksheets)
                {
                    var sheet = Worksheets.Add(ws.Name);
                    // Only values, formulas and comments are read; number formats, fonts,
                    // wrapping, locks, column widths and sheet protection in the file are dropped,
                    // where DevExpress keeps them.
                    foreach (var c in ws.CellsUsed(XLCellsUsedOptions.Contents | XLCellsUsedOptions.Comments))
                    {
                        var d = sheet.Data(c.Address.RowNumber - 1, c.Address.ColumnNumber - 1, true);
                        var v = c.Value;
                        d.Value = v.IsBlank ? CellValue.Empty : v.IsBoolean ? (CellValue)v.GetBoolean() : v.IsNumber ? (CellValue)v.GetNumber() : v.IsDateTime ? (CellValue)v.GetDateTime() : v.IsTimeSpan ? (CellValue)v.GetTimeSpan().TotalDays : CellValue.FromObject(v.ToString(CultureInfo.InvariantCulture));
                        if (c.HasFormula) d.Formula = "=" + c.FormulaA1;
                        if (c.HasComment) d.Comment = c.GetComment().Text;
                    }
                }
        }
        void ReadText(Stream stream, char separator)
        {
            var sheet = Worksheets.Add("Sheet1");
            int row = 0;
            using (var r = new StreamReader(stream, Encoding.UTF8, true))
                for (string line; (line = r.ReadLine()) != null; row++)
                {
                    // Fields are split at every separator and quotes are only trimmed from their
                    // ends, so a quoted field that holds the separator is cut in two; DevExpress's
                    // delimited import keeps such a field whole.
                    var fields = line.Split(separator);
                    for (int c = 0; c < fields.Length; c++)
                    {
                        double n;
                        var f = fields[c].Trim('"');
                        sheet.Data(row, c, true).Value = double.TryParse(f, NumberStyles.Float, CultureInfo.InvariantCulture, out n) ? (CellValue)n : CellValue.FromObject(f);
                    }
                }
        }

        public void SaveDocument(string fileName) { SaveDocument(fileName, FormatOf(fileName)); }
        public void SaveDocument(string fileName, DocumentFormat format) { using (var s = File.Create(fileName)) SaveDocument(s, format == DocumentFormat.Undefined ? FormatOf(fileName) : format); }
        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            if (format == DocumentFormat.Csv || format == DocumentFormat.Text) { WriteText(stream, format == DocumentFormat.Csv ? ',' : '\t'); return; }
            if (format != DocumentFormat.Xlsx && format != DocumentFormat.Xlsm && format != DocumentFormat.Undefined) throw new NotSupportedException("Spreadsheet format not supported here: " + format);
            using (var wb = new XLWorkbook())
            {
                foreach (var sheet in Worksheets)
                {
                    var ws = wb.AddWorksheet(sheet.Name);
                    foreach (var kv in sheet.Written())
                    {
                        var c = ws.Cell(kv.Key.Y + 1, kv.Key.X + 1);
                        var raw = kv.Value.Value.Raw;
                        // Only values and comments are written: formulas, number formats,
                        // wrapping, font styles, locks, column widths, frozen rows and protection
                        // are left out of the file, unlike DevExpress, which saves them.
                        if (raw is double d) c.Value = d; else if (raw is bool b) c.Value = b; else if (raw is DateTime t) c.Value = t; else if (raw is string s) c.Value = s;
                        if (kv.Value.Comment != null) c.GetComment().AddText(kv.Value.Comment);
                    }
                }
                wb.SaveAs(stream);
            }
        }
        void WriteText(Stream stream, char separator)
        {
            var sheet = Worksheets.ActiveWorksheet;
            var used = sheet.GetUsedRange();
            var w = new StreamWriter(stream, new UTF8Encoding(false));
            for (int r = 0; r <= used.BottomRowIndex; r++)
            {
                var fields = new List<string>();
                for (int c = 0; c <= used.RightColumnIndex; c++) fields.Add(sheet.Cells[r, c].Value.ToString(CultureInfo.InvariantCulture));
                // No field is quoted, so text holding the separator or a line break comes back as
                // extra fields or rows when read again; DevExpress quotes such fields.
                w.WriteLine(string.Join(separator.ToString(), fields));
            }
            w.Flush();
        }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Spreadsheet;

    public enum SpreadsheetElementVisibility { Default, Visible, Hidden }
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum CellEditorEnterValueMode { Default, ActiveCell, SelectedCells }
    public partial class SpreadsheetTabSelectorOptions { public SpreadsheetElementVisibility Visibility { get; set; } }
    public partial class SpreadsheetStructureBehaviorOptions
    {
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Rename { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Unhide { get; set; }
        public DocumentCapability TabColor { get; set; }
    }
    public partial class SpreadsheetFillHandleOptions { public bool Enabled { get; set; } = true; }
    public partial class SpreadsheetBehaviorOptions
    {
        /// <summary>
        /// None of these behaviour settings are read here: cutting, pasting, inserting, renaming
        /// and the other commands stay as the grid has them whatever is set, unlike DevExpress,
        /// where they enable, disable or hide those actions.
        /// </summary>
        public SpreadsheetStructureBehaviorOptions Worksheet { get; } = new SpreadsheetStructureBehaviorOptions();
        public SpreadsheetStructureBehaviorOptions Row { get; } = new SpreadsheetStructureBehaviorOptions();
        public SpreadsheetStructureBehaviorOptions Column { get; } = new SpreadsheetStructureBehaviorOptions();
        public DocumentCapability Cut { get; set; }
        public DocumentCapability Copy { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability MoveRange { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability Print { get; set; }
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability FreezePanes { get; set; }
        public SpreadsheetFillHandleOptions FillHandle { get; } = new SpreadsheetFillHandleOptions();
        public bool UseSkinColors { get; set; }
    }
    public partial class SpreadsheetControlOptions
    {
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public SpreadsheetTabSelectorOptions TabSelector { get; } = new SpreadsheetTabSelectorOptions();
        public SpreadsheetBehaviorOptions Behavior { get; } = new SpreadsheetBehaviorOptions();
    }

    public partial class ClipboardDataObtainedEventArgs : EventArgs { public PasteSpecial Flags { get; set; } }
    public partial class CopiedRangePastingEventArgs : CancelEventArgs { public PasteSpecial PasteSpecialFlags { get; set; } public bool IsCut { get; set; } }
    /// <summary>A cell the user changed.</summary>
    public partial class SpreadsheetCellEventArgs : EventArgs
    {
        public SpreadsheetCellEventArgs(Cell cell, string action) { Cell = cell; Action = action; }
        public Cell Cell { get; }
        public int RowIndex { get { return Cell.RowIndex; } }
        public int ColumnIndex { get { return Cell.ColumnIndex; } }
        public string Action { get; }
    }
    public partial class CustomDrawCellBackgroundEventArgs : EventArgs
    {
        public CustomDrawCellBackgroundEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
        public Color BackColor { get; set; } = Color.Empty;
    }

    /// <summary>Shows the active sheet of its workbook in a DataGridView: typing writes the cell (a number or date read in
    /// Options.Culture, else text) and raises CellValueChanged; a locked cell of a protected sheet takes no typing and raises
    /// ProtectionWarning. Paste and fill are the grid's own, so their events are not raised.</summary>
    public partial class SpreadsheetControl : Control, ISupportInitialize
    {
        readonly DataGridView myGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 50 };
        Workbook myDocument;
        bool myFilling;
        public SpreadsheetControl()
        {
            Controls.Add(myGrid);
            myGrid.CellBeginEdit += (s, e) =>
            {
                var sheet = ActiveWorksheet; var cell = sheet.Cells[e.RowIndex, e.ColumnIndex];
                if (!sheet.IsProtected || !cell.Protection.Locked) return;
                e.Cancel = true;
                var w = new HandledEventArgs(); ProtectionWarning?.Invoke(this, w);
                if (!w.Handled) MessageBox.Show(this, "The cell is protected.", Text);
            };
            myGrid.CellValueChanged += (s, e) =>
            {
                if (myFilling || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var cell = ActiveWorksheet.Cells[e.RowIndex, e.ColumnIndex];
                cell.Value = Parse(Convert.ToString(myGrid[e.ColumnIndex, e.RowIndex].Value));
                CellValueChanged?.Invoke(this, new SpreadsheetCellEventArgs(cell, "Edit"));
            };
            myGrid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCellBackground == null) return;
                var a = new CustomDrawCellBackgroundEventArgs(ActiveWorksheet.Cells[e.RowIndex, e.ColumnIndex]);
                CustomDrawCellBackground(this, a);
                if (a.BackColor != Color.Empty) e.CellStyle.BackColor = a.BackColor;
            };
            myGrid.CurrentCellChanged += (s, e) => { if (!myFilling && myGrid.CurrentCell != null) ActiveWorksheet.SelectedCell = ActiveCell; };
            Attach(new Workbook());
        }
        void Attach(Workbook workbook)
        {
            myDocument = workbook;
            workbook.Changed += Fill;
            // Only the row is used, and a row beyond the grid's rows is ignored; DevExpress
            // scrolls to the column too.
            workbook.Scroll += (sheet, row, column) => { if (sheet == ActiveWorksheet && row < myGrid.RowCount) myGrid.FirstDisplayedScrollingRowIndex = row; };
            Fill();
        }
        CellValue Parse(string text)
        {
            double n; DateTime t;
            if (string.IsNullOrEmpty(text)) return CellValue.Empty;
            if (double.TryParse(text, NumberStyles.Number, Options.Culture, out n)) return n;
            if (DateTime.TryParse(text, Options.Culture, DateTimeStyles.None, out t)) return t;
            return text;
        }
        /// <summary>Puts the active sheet's cells into the grid (one blank row and column beyond the used range).</summary>
        void Fill()
        {
            var sheet = ActiveWorksheet; var used = sheet.GetUsedRange();
            myFilling = true;
            try
            {
                myGrid.Rows.Clear(); myGrid.Columns.Clear();
                for (int c = 0; c <= used.RightColumnIndex + 1; c++) myGrid.Columns.Add(Worksheet.ColumnName(c), Worksheet.ColumnName(c));
                for (int r = 0; r <= used.BottomRowIndex + 1; r++)
                {
                    myGrid.Rows.Add(); myGrid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                    for (int c = 0; c <= used.RightColumnIndex; c++) myGrid[c, r].Value = sheet.Cells[r, c].DisplayText;
                }
            }
            finally { myFilling = false; }
        }
        Worksheet ActiveWorksheet { get { return myDocument.Worksheets.ActiveWorksheet; } }
        public IWorkbook Document { get { return myDocument; } }
        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// A value written to a cell in code reaches the grid only when Fill runs: after the last
        /// EndUpdate, a Refresh or a load. DevExpress shows it at once.
        /// </summary>
        public void BeginUpdate() { myDocument.BeginUpdate(); }
        public void EndUpdate() { myDocument.EndUpdate(); }
        public override void Refresh() { Fill(); base.Refresh(); }
        public void CreateNewDocument() { var w = new Workbook(); Attach(w); }
        public bool LoadDocument(string fileName) { return myDocument.LoadDocument(fileName); }
        public bool LoadDocument(string fileName, DocumentFormat format) { return myDocument.LoadDocument(fileName, format); }
        public bool LoadDocument(Stream stream, DocumentFormat format) { return myDocument.LoadDocument(stream, format); }
        public bool LoadDocument(byte[] buffer, DocumentFormat format) { return myDocument.LoadDocument(buffer, format); }
        public Cell ActiveCell { get { var c = myGrid.CurrentCell; return c == null ? null : ActiveWorksheet.Cells[c.RowIndex, c.ColumnIndex]; } }
        public CellRange VisibleRange
        {
            get
            {
                if (myGrid.RowCount == 0 || myGrid.ColumnCount == 0) return null;
                int top = Math.Max(0, myGrid.FirstDisplayedScrollingRowIndex), left = Math.Max(0, myGrid.FirstDisplayedScrollingColumnIndex);
                return ActiveWorksheet.Range.FromLTRB(left, top, left + Math.Max(1, myGrid.DisplayedColumnCount(true)) - 1, top + Math.Max(1, myGrid.DisplayedRowCount(true)) - 1);
            }
        }
        public Cell GetCellFromPoint(PointF point)
        {
            var h = myGrid.HitTest((int)point.X, (int)point.Y);
            return h.RowIndex < 0 || h.ColumnIndex < 0 ? null : ActiveWorksheet.Cells[h.RowIndex, h.ColumnIndex];
        }
        public bool IsCellEditorActive { get { return myGrid.IsCurrentCellInEditMode; } }
        /// <summary>
        /// The mode is ignored: the editor's text goes to the current cell only, where DevExpress
        /// can enter it into every selected cell.
        /// </summary>
        public void CloseCellEditor(CellEditorEnterValueMode mode) { myGrid.EndEdit(); }
        public event EventHandler<ClipboardDataObtainedEventArgs> ClipboardDataObtained;
        public event EventHandler<CopiedRangePastingEventArgs> CopiedRangePasting;
        public event EventHandler<SpreadsheetCellEventArgs> CellValueChanged;
        public event EventHandler ClipboardDataPasted;
        public event EventHandler CopiedRangePasted;
        public event EventHandler AfterFillRange;
        public event HandledEventHandler ProtectionWarning;
        public event EventHandler<CustomDrawCellBackgroundEventArgs> CustomDrawCellBackground;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
