// Stand-in members (outside suite, not to be had here) that _Especifico\FENVETOR and _Especifico\IXTEREL call.
// The Excel data source (DevExpress.DataAccess.Excel) reads one worksheet of a workbook through the Spreadsheet
// stand-in's Workbook (ClosedXML) into a list of rows: first row as column names, each column typed by its values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.DataAccess.Native.Excel;
using DevExpress.Spreadsheet;

namespace DevExpress.DataAccess.Excel
{
    /// <summary>What part of a workbook is read.</summary>
    public abstract partial class ExcelSettingsBase { }

    /// <summary>A worksheet, by name or by position; an empty range reads the sheet's used range.</summary>
    public partial class ExcelWorksheetSettings : ExcelSettingsBase
    {
        public ExcelWorksheetSettings() { }
        public ExcelWorksheetSettings(string worksheetName, string cellRange) { WorksheetName = worksheetName; CellRange = cellRange; }
        public ExcelWorksheetSettings(int worksheetIndex, string cellRange) { WorksheetIndex = worksheetIndex; CellRange = cellRange; }
        public string WorksheetName { get; set; }
        public int WorksheetIndex { get; set; } = -1;
        public string CellRange { get; set; }
    }

    public abstract partial class ExcelSourceOptionsBase
    {
        public ExcelSettingsBase ImportSettings { get; set; }
        public bool SkipEmptyRows { get; set; } = true;
    }

    public partial class ExcelSourceOptions : ExcelSourceOptionsBase
    {
        public ExcelSourceOptions() { }
        public ExcelSourceOptions(ExcelSettingsBase importSettings) { ImportSettings = importSettings; }
        public bool UseFirstRowAsHeader { get; set; } = true;
        /// <summary>
        /// Fill never reads SkipHiddenRows or SkipHiddenColumns, so in this stub hidden rows and
        /// columns are read like any others. In DevExpress, hidden rows and columns are left out
        /// when these options are true.
        /// </summary>
        public bool SkipHiddenRows { get; set; } = true;
        public bool SkipHiddenColumns { get; set; } = true;
    }

    /// <summary>Fill reads the file; the rows are then handed out as a list (IListSource).</summary>
    public partial class ExcelDataSource : Component, IListSource
    {
        DataView myView = new DataView(new List<ViewColumn>(), new List<object[]>());
        public string FileName { get; set; }
        public ExcelSourceOptionsBase SourceOptions { get; set; } = new ExcelSourceOptions();

        public void Fill()
        {
            var book = new Workbook();
            book.LoadDocument(FileName);
            var settings = SourceOptions?.ImportSettings as ExcelWorksheetSettings ?? new ExcelWorksheetSettings(0, null);
            Worksheet sheet = !string.IsNullOrEmpty(settings.WorksheetName)
                ? book.Worksheets.FirstOrDefault(w => string.Equals(w.Name, settings.WorksheetName, StringComparison.OrdinalIgnoreCase))
                : book.Worksheets[Math.Max(settings.WorksheetIndex, 0)];
            if (sheet == null) throw new ArgumentException("The workbook has no worksheet named '" + settings.WorksheetName + "'.");

            CellRange range = string.IsNullOrEmpty(settings.CellRange) ? sheet.GetUsedRange() : sheet.Range[settings.CellRange];
            var cells = new List<object[]>();
            for (int r = range.TopRowIndex; r <= range.BottomRowIndex; r++)
            {
                var values = new object[range.RightColumnIndex - range.LeftColumnIndex + 1];
                for (int c = 0; c < values.Length; c++) values[c] = sheet.Cells[r, range.LeftColumnIndex + c].Value.Raw;
                cells.Add(values);
            }

            bool header = (SourceOptions as ExcelSourceOptions)?.UseFirstRowAsHeader ?? true;
            var names = new List<string>();
            int width = cells.Count == 0 ? 0 : cells[0].Length;
            for (int c = 0; c < width; c++)
            {
                string name = header ? Convert.ToString(cells[0][c])?.Trim() : null;
                if (string.IsNullOrEmpty(name) || names.Contains(name)) name = "Column" + (c + 1);
                names.Add(name);
            }
            if (header && cells.Count > 0) cells.RemoveAt(0);
            if (SourceOptions?.SkipEmptyRows ?? true) cells.RemoveAll(v => v.All(x => x == null));

            var columns = new List<ViewColumn>();
            for (int c = 0; c < width; c++)
            {
                var kinds = cells.Select(v => v[c]).Where(x => x != null).Select(x => x.GetType()).Distinct().ToList();
                Type type = kinds.Count == 1 ? kinds[0] : typeof(string);
                if (type == typeof(string)) foreach (var v in cells) if (v[c] != null && !(v[c] is string)) v[c] = Convert.ToString(v[c]);
                columns.Add(new ViewColumn(names[c], type, c));
            }
            myView = new DataView(columns, cells);
        }

        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return myView; }
    }
}

namespace DevExpress.DataAccess.Native.Excel
{
    /// <summary>The rows read by an ExcelDataSource, with their columns.</summary>
    public partial class DataView : ReadOnlyCollectionBase, IList, ITypedList
    {
        readonly List<ViewColumn> myColumns;
        internal DataView(List<ViewColumn> columns, List<object[]> rows)
        {
            myColumns = columns;
            foreach (var values in rows) InnerList.Add(new ViewRow(this, values));
        }
        public IEnumerable<ViewColumn> Columns { get { return myColumns; } }
        internal PropertyDescriptorCollection Properties { get { return new PropertyDescriptorCollection(myColumns.ToArray<PropertyDescriptor>()); } }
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
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return Properties; }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ""; }
    }

    /// <summary>One row; its fields are the view's columns.</summary>
    public partial class ViewRow : CustomTypeDescriptor
    {
        readonly DataView myView;
        internal readonly object[] Values;
        internal ViewRow(DataView view, object[] values) { myView = view; Values = values; }
        public override PropertyDescriptorCollection GetProperties() { return myView.Properties; }
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return myView.Properties; }
    }

    /// <summary>A column: its header name, the type of its values and its position.</summary>
    public partial class ViewColumn : PropertyDescriptor
    {
        readonly Type myType;
        readonly int myIndex;
        internal ViewColumn(string name, Type type, int index) : base(name, null) { myType = type; myIndex = index; }
        public override Type ComponentType { get { return typeof(ViewRow); } }
        public override bool IsReadOnly { get { return true; } }
        public override Type PropertyType { get { return myType; } }
        public override object GetValue(object component) { var row = component as ViewRow; return row == null || myIndex >= row.Values.Length ? null : row.Values[myIndex]; }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { throw new NotSupportedException(); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
