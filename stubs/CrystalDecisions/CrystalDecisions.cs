// Stand-in for the Crystal Reports runtime (not the real engine). The report renderer is not
// rebuilt: a ReportDocument opens an .rpt file that exists and keeps its selection formula,
// parameter values, connection and print settings, but exporting and printing throw
// ReportEngineUnavailableException, and the viewer shows nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    public enum OpenReportMethod { OpenReportByDefault, OpenReportByTempCopy }
    public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, EditableRTF, Text, CharacterSeparatedValues, TabSeperatedText, ExcelWorkbook, RPTR, Xml, HTML = HTML40 }
    public enum ConnectionInfoType { Unknown, SQL, CRQE, MetaData, Query }
    public partial struct PageMargins
    {
        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin) { this.leftMargin = leftMargin; this.topMargin = topMargin; this.rightMargin = rightMargin; this.bottomMargin = bottomMargin; }
        public int leftMargin, topMargin, rightMargin, bottomMargin;
    }
    public partial class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
        public ConnectionInfoType Type { get; set; }
    }
    public partial class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
        public string TableName { get; set; }
    }
    public partial class ExportDestinationOptions { }
    public partial class DiskFileDestinationOptions : ExportDestinationOptions { public string DiskFileName { get; set; } }
    public partial class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
    }
    public partial class ParameterValue { }
    public partial class ParameterDiscreteValue : ParameterValue { public object Value { get; set; } }
    public partial class ParameterValues : List<ParameterValue>
    {
        public void AddValue(object value) { Add(new ParameterDiscreteValue { Value = value }); }
    }
    public partial class ParameterField
    {
        public string Name { get; set; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }
    /// <summary>The report's parameters by name; a name not yet seen is added when first read.</summary>
    public partial class ParameterFields : List<ParameterField>
    {
        public ParameterField this[string name]
        {
            get
            {
                var p = Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (p == null) { p = new ParameterField { Name = name }; Add(p); }
                return p;
            }
        }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    /// <summary>Raised by what needs the report engine: export, print and rendering.</summary>
    public partial class ReportEngineUnavailableException : Exception
    {
        public ReportEngineUnavailableException() : base("The Crystal Reports engine is not available on this machine.") { }
    }
    public partial class LoadSaveReportException : Exception { public LoadSaveReportException(string message) : base(message) { } }

    public partial class Table
    {
        public string Name { get; set; }
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) { LogOnInfo = logOnInfo; }
    }
    public partial class Tables : List<Table> { }
    public partial class Database { public Tables Tables { get; } = new Tables(); }
    public partial class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
    public partial class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string name] { get { return Find(f => f.Name == name); } }
    }
    public partial class DataDefinition
    {
        public string RecordSelectionFormula { get; set; } = "";
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }
    public partial class PrintOptions
    {
        PageMargins myMargins;
        public string PrinterName { get; set; } = "";
        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        public PageMargins PageMargins { get { return myMargins; } }
        public void ApplyPageMargins(PageMargins margins) { myMargins = margins; }
        /// <summary>
        /// Only the printer name is taken, and the page argument is ignored. Crystal Reports also
        /// copies the page settings.
        /// </summary>
        public void CopyFrom(PrinterSettings printer, PageSettings page) { PrinterName = printer?.PrinterName ?? PrinterName; }
        /// <summary>
        /// Only the printer name is written, and the page argument is left untouched. Crystal
        /// Reports also copies the print options into the page settings.
        /// </summary>
        public void CopyTo(PrinterSettings printer, PageSettings page) { if (printer != null && !string.IsNullOrEmpty(PrinterName)) printer.PrinterName = PrinterName; }
    }
    public enum PaperOrientation { DefaultPaperOrientation, Portrait, Landscape }
    public partial class Subreports : List<ReportDocument>
    {
        public ReportDocument this[string name] { get { return Find(r => r.Name == name); } }
    }

    /// <summary>A report file: loading checks the file is there; the engine that renders it is not.</summary>
    public partial class ReportDocument : IDisposable
    {
        public string FileName { get; private set; }
        public string Name { get; set; } = "";
        public bool IsLoaded { get; private set; }
        public Database Database { get; } = new Database();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public Subreports Subreports { get; } = new Subreports();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public object DataSource { get; private set; }
        public void Load(string filename) { Load(filename, OpenReportMethod.OpenReportByDefault); }
        public void Load(string filename, OpenReportMethod openMethod)
        {
            if (!File.Exists(filename)) throw new LoadSaveReportException("Load report failed: " + filename);
            // Only the path, name and loaded flag are recorded, and openMethod is ignored.
            // Database.Tables, ParameterFields, DataDefinition.FormulaFields and Subreports stay
            // empty. Crystal Reports instead fills them from the .rpt file, and with
            // OpenReportByTempCopy it opens a temporary copy.
            FileName = filename; Name = Path.GetFileNameWithoutExtension(filename); IsLoaded = true;
        }
        /// <summary>
        /// Empty in this stub, so no table's ConnectionInfo receives these credentials. Crystal
        /// Reports applies the logon to every connection of the report.
        /// </summary>
        public void SetDatabaseLogon(string user, string password) { }
        public void SetDatabaseLogon(string user, string password, string server, string database) { }
        /// <summary>
        /// Does nothing in this stub. The Crystal Reports engine discards the report's saved data
        /// here, so the next run reads it again.
        /// </summary>
        public void Refresh() { }
        public void Export() { throw new ReportEngineUnavailableException(); }
        public void Export(ExportOptions options) { throw new ReportEngineUnavailableException(); }
        public void ExportToDisk(ExportFormatType formatType, string fileName) { throw new ReportEngineUnavailableException(); }
        public Stream ExportToStream(ExportFormatType formatType) { throw new ReportEngineUnavailableException(); }
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN) { throw new ReportEngineUnavailableException(); }
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings) { throw new ReportEngineUnavailableException(); }
        public void Close() { IsLoaded = false; }
        public void Dispose() { Close(); }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public enum PrintMode { PrintToPrinter, ActiveX, Pdf, ActivePrinter }
    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    /// <summary>The report viewer: a plain control that keeps its report; it renders nothing.</summary>
    public partial class CrystalReportViewer : UserControl, System.ComponentModel.ISupportInitialize
    {
        object mySource;
        public object ReportSource { get { return mySource; } set { mySource = value; } }
        public PrintMode PrintMode { get; set; }
        public bool ShowLogo { get; set; } = true;
        public string SelectionFormula { get; set; }
        public event EventHandler ReportRefresh;
        public void RefreshReport() { ReportRefresh?.Invoke(this, EventArgs.Empty); }
        public void PrintReport() { throw new CrystalDecisions.CrystalReports.Engine.ReportEngineUnavailableException(); }
        public void ExportReport() { throw new CrystalDecisions.CrystalReports.Engine.ReportEngineUnavailableException(); }
        /// <summary>
        /// Returns a fixed value, because no pages are rendered: 1 whenever a report source is set,
        /// 0 otherwise. The Crystal viewer returns the page it is showing.
        /// </summary>
        public int GetCurrentPageNumber() { return mySource == null ? 0 : 1; }
        public void Zoom(int level) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
