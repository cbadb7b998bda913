// Stand-in for DevExpress.DataAccess.Excel (not the real suite): an Excel file read as a list of rows. Fill reads the
// chosen worksheet (by name, else by index) of an .xlsx/.xlsm file through ClosedXML; the first row gives the column
// names when UseFirstRowAsHeader is set (Column1, Column2 ... otherwise). A column's type is double, DateTime, bool or
// string, as all its filled cells agree; blank cells are null. Hidden rows and columns are skipped when asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.DataAccess.Native.Excel;

namespace DevExpress.DataAccess.Excel
{
    public class ExcelWorksheetSettings
    {
        public ExcelWorksheetSettings() { }
        public ExcelWorksheetSettings(int worksheetIndex, string cellRange) { WorksheetIndex = worksheetIndex; CellRange = cellRange; }
        public ExcelWorksheetSettings(string worksheetName, string cellRange) { WorksheetName = worksheetName; CellRange = cellRange; }
        public string WorksheetName { get; set; }
        public int WorksheetIndex { get; set; }
        /// <summary>The cells read, as "A1:D20"; empty for the sheet's used range.</summary>
        public string CellRange { get; set; }
    }

    public class ExcelSourceOptions
    {
        public ExcelSourceOptions() { }
        public ExcelSourceOptions(ExcelWorksheetSettings importSettings) { ImportSettings = importSettings; }
        public ExcelWorksheetSettings ImportSettings { get; set; }
        public bool UseFirstRowAsHeader { get; set; } = true;
        public bool SkipHiddenRows { get; set; } = true;
        public bool SkipHiddenColumns { get; set; } = true;
        public bool SkipEmptyRows { get; set; } = true;
    }

    /// <summary>The rows of a worksheet of an Excel file, read by Fill.</summary>
    public class ExcelDataSource : Component, IListSource
    {
        DataView myView = new DataView(new List<ViewColumn>(), new List<ViewRow>());
        public string FileName { get; set; }
        public ExcelSourceOptions SourceOptions { get; set; } = new ExcelSourceOptions();
        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return myView; }

        public void Fill()
        {
            var o = SourceOptions ?? new ExcelSourceOptions();
            var s = o.ImportSettings ?? new ExcelWorksheetSettings();
            using (var wb = new XLWorkbook(FileName))
            {
                IXLWorksheet ws;
                if (!string.IsNullOrEmpty(s.WorksheetName))
                {
                    if (!wb.TryGetWorksheet(s.WorksheetName, out ws)) throw new ArgumentException("The workbook has no worksheet named '" + s.WorksheetName + "'.");
                }
                else
                {
                    if (s.WorksheetIndex < 0 || s.WorksheetIndex >= wb.Worksheets.Count) throw new ArgumentException("The workbook has no worksheet at index " + s.WorksheetIndex + ".");
                    ws = wb.Worksheet(s.WorksheetIndex + 1);
                }
                IXLRange range = string.IsNullOrEmpty(s.CellRange) ? ws.RangeUsed() : ws.Range(s.CellRange);
                var cells = new List<object[]>();
                var colNumbers = new List<int>();
                if (range != null)
                {
                    for (int c = range.RangeAddress.FirstAddress.ColumnNumber; c <= range.RangeAddress.LastAddress.ColumnNumber; c++)
                        if (!o.SkipHiddenColumns || !ws.Column(c).IsHidden) colNumbers.Add(c);
                    for (int r = range.RangeAddress.FirstAddress.RowNumber; r <= range.RangeAddress.LastAddress.RowNumber; r++)
                    {
                        if (o.SkipHiddenRows && ws.Row(r).IsHidden) continue;
                        var values = colNumbers.Select(c => ValueOf(ws.Cell(r, c).Value)).ToArray();
                        if (o.SkipEmptyRows && values.All(v => v == null)) continue;
                        cells.Add(values);
                    }
                }
                var names = new List<string>();
                if (o.UseFirstRowAsHeader && cells.Count > 0)
                {
                    var header = cells[0]; cells.RemoveAt(0);
                    for (int i = 0; i < colNumbers.Count; i++)
                    {
                        string n = Convert.ToString(header[i], System.Globalization.CultureInfo.CurrentCulture);
                        if (string.IsNullOrEmpty(n)) n = "Column" + (i + 1);
                        string unique = n; for (int k = 2; names.Contains(unique); k++) unique = n + k;
                        names.Add(unique);
                    }
                }
                else for (int i = 0; i < colNumbers.Count; i++) names.Add("Column" + (i + 1));
                var columns = new List<ViewColumn>();
                for (int i = 0; i < names.Count; i++)
                {
                    var filled = cells.Select(r => r[i]).Where(v => v != null).ToList();
                    Type t = filled.Count > 0 && filled.All(v => v is double) ? typeof(double)
                        : filled.Count > 0 && filled.All(v => v is DateTime) ? typeof(DateTime)
                        : filled.Count > 0 && filled.All(v => v is bool) ? typeof(bool) : typeof(string);
                    columns.Add(new ViewColumn(names[i], i, t));
                }
                var rows = cells.Select(r => new ViewRow(columns.Select(c => c.PropertyType == typeof(string) && r[c.Index] != null ? Convert.ToString(r[c.Index], System.Globalization.CultureInfo.CurrentCulture) : r[c.Index]).ToArray())).ToList();
                myView = new DataView(columns, rows);
            }
        }

        static object ValueOf(XLCellValue v)
        {
            if (v.IsBlank) return null;
            if (v.IsBoolean) return v.GetBoolean();
            if (v.IsNumber) return v.GetNumber();
            if (v.IsDateTime) return v.GetDateTime();
            if (v.IsTimeSpan) return v.GetTimeSpan().TotalDays;
            string text = v.ToString(System.Globalization.CultureInfo.CurrentCulture);
            return text.Length == 0 ? null : text;
        }
    }
}

namespace DevExpress.DataAccess.Native.Excel
{
    /// <summary>A row read from the sheet.</summary>
    public class ViewRow
    {
        internal ViewRow(object[] values) { Values = values; }
        internal object[] Values { get; }
    }

    /// <summary>A column read from the sheet: its name, type and the value it holds in a row.</summary>
    public class ViewColumn : PropertyDescriptor
    {
        readonly Type myType;
        internal ViewColumn(string name, int index, Type type) : base(name, null) { Index = index; myType = type; }
        internal int Index { get; }
        public override Type ComponentType { get { return typeof(ViewRow); } }
        public override bool IsReadOnly { get { return true; } }
        public override Type PropertyType { get { return myType; } }
        public override object GetValue(object component) { return (component as ViewRow)?.Values[Index]; }
        public override void SetValue(object component, object value) { throw new NotSupportedException("The rows read from an Excel file are read-only."); }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
    }

    /// <summary>The rows read, with their columns (bindable: the columns are the rows' properties).</summary>
    public class DataView : ReadOnlyCollectionBase, IList, ITypedList
    {
        internal DataView(List<ViewColumn> columns, List<ViewRow> rows) { Columns = columns; foreach (var r in rows) InnerList.Add(r); }
        public List<ViewColumn> Columns { get; }
        public object this[int index] { get { return InnerList[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return true; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return InnerList.Contains(value); }
        int IList.IndexOf(object value) { return InnerList.IndexOf(value); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return new PropertyDescriptorCollection(Columns.ToArray<PropertyDescriptor>()); }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ""; }
    }
}

namespace DevExpress.DataAccess.ConnectionParameters { static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Sql { static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Sql.DataApi { static class NamespaceMarker { } }
namespace DevExpress.DataAccess.EntityFramework { static class NamespaceMarker { } }
namespace DevExpress.DataAccess.ObjectBinding { static class NamespaceMarker { } }
