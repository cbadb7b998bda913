// Stand-in for DevExpress.XtraPivotGrid (not the real suite): a control that holds its DataSource and its
// fields (name, caption, area, formats) as the screens set them. No cross-tabulation is computed or drawn;
// exports of the pivot table (a laid-out document) throw NotSupportedException; layouts are not kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Sum, Count, Average, Max, Min, StdDev, StdDevp, Var, Varp, Custom }
    public enum PivotSummaryDisplayType
    {
        Default, AbsoluteVariation, PercentVariation, PercentOfColumn, PercentOfRow, PercentOfColumnGrandTotal, PercentOfRowGrandTotal,
        PercentOfGrandTotal, RankInColumnSmallestToLargest, RankInRowSmallestToLargest, RankInColumnLargestToSmallest, RankInRowLargestToSmallest, Index
    }
}

namespace DevExpress.XtraPivotGrid
{
    using DevExpress.Data.PivotGrid;

    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public partial class PivotGridField : Component
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string DisplayFolder { get; set; } = "";
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public int Width { get; set; } = 100;
        public string EmptyCellText { get; set; } = "";
        public string EmptyValueText { get; set; } = "";
        public PivotSummaryType SummaryType { get; set; }
        public PivotSummaryDisplayType SummaryDisplayType { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public override string ToString() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
    }

    public partial class PivotGridFieldCollection : CollectionBase, IEnumerable<PivotGridField>
    {
        IEnumerator<PivotGridField> IEnumerable<PivotGridField>.GetEnumerator() { foreach (PivotGridField f in List) yield return f; }
        public PivotGridField this[int index] { get { return (PivotGridField)List[index]; } }
        /// <summary>The field bound to this data field (or named so); null when there is none.</summary>
        public PivotGridField this[string fieldName]
        {
            get
            {
                foreach (PivotGridField f in List) if (f.FieldName == fieldName) return f;
                foreach (PivotGridField f in List) if (f.Name == fieldName) return f;
                return null;
            }
        }
        public int Add(PivotGridField field) { return List.Add(field); }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area) { Caption = fieldName }; Add(f); return f; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public void Remove(PivotGridField field) { List.Remove(field); }
        public int IndexOf(PivotGridField field) { return List.IndexOf(field); }
    }

    public partial class PivotGridOptionsView
    {
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
    }
    public partial class PivotGridOptionsChartDataSource
    {
        public bool SelectionOnly { get; set; } = true;
        public bool ProvideColumnGrandTotals { get; set; }
        public bool ProvideRowGrandTotals { get; set; }
        public bool ProvideDataByColumns { get; set; } = true;
    }
    public partial class PivotGridOptionsPrint { public bool UsePrintAppearance { get; set; } }

    public partial class PivotGridControl : Control, ISupportInitialize
    {
        object myDataSource;
        public PivotGridControl() { Size = new Size(400, 300); }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsChartDataSource OptionsChartDataSource { get; } = new PivotGridOptionsChartDataSource();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public string DataMember { get; set; } = "";
        public object DataSource
        {
            get { return myDataSource; }
            set { if (ReferenceEquals(myDataSource, value)) return; myDataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler DataSourceChanged;
        /// <summary>One field per data field of the DataSource not yet in Fields, put in the area given.</summary>
        public void RetrieveFields(PivotArea area, bool visible)
        {
            foreach (PropertyDescriptor pd in DevExpress.XtraEditors.DataListHelper.Properties(myDataSource, DataMember))
                if (Fields[pd.Name] == null) Fields.Add(new PivotGridField(pd.Name, area) { Caption = pd.DisplayName, Visible = visible });
        }
        public void RetrieveFields() { RetrieveFields(PivotArea.FilterArea, true); }
        /// <summary>
        /// RefreshData, BestFit, ExpandAll and CollapseAll do nothing here, while DevExpress
        /// reloads the data, sizes the fields to their content and expands or collapses the field
        /// values.
        /// </summary>
        public void RefreshData() { }
        public void BestFit() { }
        public void ExpandAll() { }
        public void CollapseAll() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here; DevExpress holds off redrawing the control
        /// from BeginUpdate until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Both previews return at once here, while DevExpress opens a print preview window of the
        /// pivot table.
        /// </summary>
        public void ShowRibbonPrintPreview() { }
        public void ShowPrintPreview() { }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        static Exception NoExport(string format) { return new NotSupportedException("Exporting a pivot table to " + format + " is not available in this build."); }
        public void ExportToPdf(string path, DevExpress.XtraPrinting.PdfExportOptions options) { throw NoExport("PDF"); }
        public void ExportToCsv(string path, DevExpress.XtraPrinting.CsvExportOptions options) { throw NoExport("CSV"); }
        public void ExportToHtml(string path, DevExpress.XtraPrinting.HtmlExportOptions options) { throw NoExport("HTML"); }
        public void ExportToMht(string path, DevExpress.XtraPrinting.MhtExportOptions options) { throw NoExport("MHT"); }
        public void ExportToImage(string path, DevExpress.XtraPrinting.ImageExportOptions options) { throw NoExport("an image"); }
        public void ExportToRtf(string path) { throw NoExport("RTF"); }
        public void ExportToText(string path, DevExpress.XtraPrinting.TextExportOptions options) { throw NoExport("TXT"); }
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) { throw NoExport("XLSX"); }
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    /// <summary>The data a pivot grid works on (named by a using line of 040).</summary>
    public partial class PivotGridData
    {
        public PivotGridData(PivotGridControl owner) { Owner = owner; }
        public PivotGridControl Owner { get; }
    }
}
