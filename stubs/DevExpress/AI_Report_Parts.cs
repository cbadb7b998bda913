// Stand-in members (outside suite, not to be had here) that DevExpress.AIIntegration.Desktop, DevExpress.AIIntegration.Docs,
// DevExpress.AIIntegration.Reporting.Common and the report parts (010, 016, 018, 037, 041) call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DevExpress.AIIntegration.Docs")]

namespace DevExpress.Utils {
    [AttributeUsage(AttributeTargets.All)]
    public partial class DXBrowsableAttribute : Attribute { public DXBrowsableAttribute(bool browsable) { Browsable = browsable; } public bool Browsable { get; } }
    public static partial class Guard {
        public static void ArgumentNotNull(object value, string name) { if(value == null) throw new ArgumentNullException(name); }
        public static void ArgumentIsNotNullOrEmpty(string value, string name) { if(string.IsNullOrEmpty(value)) throw new ArgumentException(name + " is null or empty.", name); }
    }
    /// <summary>Handlers held by weak references: a handler whose target was collected is dropped on Purge.</summary>
    public abstract partial class WeakEventHandler<TEventArgs, THandler> where TEventArgs : EventArgs where THandler : Delegate {
        readonly List<(WeakReference Target, System.Reflection.MethodInfo Method)> handlers = new List<(WeakReference, System.Reflection.MethodInfo)>();
        public void Add(THandler handler) { if(handler == null) return; lock(handlers) foreach(Delegate d in handler.GetInvocationList()) handlers.Add((new WeakReference(d.Target), d.Method)); }
        public void Remove(THandler handler) {
            if(handler == null) return;
            lock(handlers) foreach(Delegate d in handler.GetInvocationList()) {
                int i = handlers.FindLastIndex(h => h.Method == d.Method && ReferenceEquals(h.Target.Target, d.Target));
                if(i >= 0) handlers.RemoveAt(i);
            }
        }
        public void Purge() { lock(handlers) handlers.RemoveAll(h => !h.Method.IsStatic && !h.Target.IsAlive); }
        public void Raise(object sender, TEventArgs args) {
            (WeakReference Target, System.Reflection.MethodInfo Method)[] list;
            lock(handlers) list = handlers.ToArray();
            foreach(var h in list) {
                object target = h.Target.Target;
                if(target == null && !h.Method.IsStatic) continue;
                h.Method.Invoke(target, new object[] { sender, args });
            }
        }
    }
}

namespace DevExpress.XtraPrinting {
    /// <summary>A brick that shows a text; a renderer is not rebuilt: bricks keep what is set, nothing is drawn.</summary>
    public partial class Brick : IDisposable { public List<Brick> InnerBricks { get; } = new List<Brick>(); public void Dispose() { } }
    public partial class VisualBrick : Brick { public virtual string Text { get; set; } }
    public partial class TextBrick : VisualBrick { public TextBrick() { } public TextBrick(string text) { Text = text; } }
    public enum PageInfo { None, Number, NumberOfTotal, Numeral, RomLowNumber, RomHiNumber, DateTime, UserName, Total, NumberOfFirstTextInPage, NumberOfLastTextInPage, DateTimeData }
    public partial class PageInfoTextBrick : TextBrick { public string Format { get; set; } public PageInfo PageInfo { get; set; } }
    public partial class BarCodeBrick : VisualBrick { }
    public partial class ZipCodeBrick : VisualBrick { }
    public partial class CharacterCombBrick : TextBrick { }
    public partial class TableOfContentsLineBrick : VisualBrick { public TextBrick CaptionBrick { get; } = new TextBrick(); }
    public partial class Page { public List<Brick> Bricks { get; } = new List<Brick>(); public int Index { get; internal set; } }
    /// <summary>The pages of a built document, as bricks; text export writes the text bricks, one a line.</summary>
    public partial class PrintingSystemBase : IDisposable {
        public PrintingSystemBase() { Document = new Document(this); }
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
        public PrintingSystemGraph Graph { get; } = new PrintingSystemGraph();
        /// <summary>
        /// Dispose releases nothing in this stub, whereas the real printing system frees its
        /// document and pages.
        /// </summary>
        public void Dispose() { }
        public PageList Pages { get; } = new PageList();
        public Document Document { get; }
        public int PageCount => Pages.Count;
        /// <summary>The text bricks of the pages in the options' page range (1-based, as "2", "1-3" or "1,3"; all when empty).</summary>
        public void ExportToText(Stream stream, TextExportOptions options) {
            // The options' TextExportMode and ExportMode are ignored here and only the texts of
            // TextBrick bricks are written, one a line; the real text export takes both options
            // into account when it writes the pages.
            var writer = new StreamWriter(stream, options?.Encoding ?? Encoding.UTF8);
            var pages = new HashSet<int>();
            foreach(string part in (options?.PageRange ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
                string[] ends = part.Split('-');
                int first = int.Parse(ends[0].Trim()), last = int.Parse(ends[ends.Length - 1].Trim());
                for(int i = first; i <= last; i++) pages.Add(i);
            }
            for(int i = 0; i < Pages.Count; i++)
                if(pages.Count == 0 || pages.Contains(i + 1))
                    foreach(TextBrick brick in Pages[i].Bricks.OfType<TextBrick>())
                        writer.WriteLine(brick.Text);
            writer.Flush();
        }
    }
    public partial class PrintingSystem : PrintingSystemBase { }
    public enum ExportModeBase { SingleFile, SingleFilePageByPage, DifferentFiles }
    public partial class TextExportOptions {
        public TextExportMode TextExportMode { get; set; }
        public string PageRange { get; set; }
        public ExportModeBase ExportMode { get; set; }
    }
    /// <summary>Pages of a document; a page added learns its index.</summary>
    public partial class PageList : System.Collections.ObjectModel.Collection<Page> {
        protected override void InsertItem(int index, Page item) { base.InsertItem(index, item); for(int i = 0; i < Count; i++) this[i].Index = i; }
    }
    public partial class Document {
        public Document(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystemBase PrintingSystem { get; }
        public PageList Pages => PrintingSystem.Pages;
    }
}

namespace DevExpress.XtraPrinting.Native {
    public static partial class BrickPagePairHelper {
        /// <summary>The brick at an index path: the first index among the page's bricks, each next among the inner bricks of the one before; null when a step is out of range.</summary>
        public static Brick GetBrickByIndices(Page page, int[] indices) {
            IList<Brick> level = page?.Bricks; Brick brick = null;
            foreach(int i in indices ?? new int[0]) {
                if(level == null || i < 0 || i >= level.Count) return null;
                brick = level[i]; level = brick.InnerBricks;
            }
            return brick;
        }
    }
}

namespace DevExpress.XtraPrinting.Native.Extensions {
    public static partial class TaskExtensions {
        /// <summary>Waits for the task and gives its result, throwing its own exception rather than an AggregateException.</summary>
        public static T Await<T>(this System.Threading.Tasks.Task<T> task) => task.GetAwaiter().GetResult();
        public static void Await(this System.Threading.Tasks.Task task) => task.GetAwaiter().GetResult();
    }
}

namespace DevExpress.Data.Utils {
    /// <summary>Random numbers for ids, not for secrets.</summary>
    public partial class NonCryptographicRandom {
        readonly Random random;
        public NonCryptographicRandom(int seed) { random = new Random(seed); }
        public int Next() => random.Next();
    }
}

namespace DevExpress.Data.Export { static class NamespaceHolder { } }

namespace DevExpress.XtraPrinting {
}

namespace DevExpress.XtraRichEdit {
    /// <summary>The server's document model, over the text of its document.</summary>
    public partial class RichEditDocumentServer {
        public RichEditDocumentServerModel Model => new RichEditDocumentServerModel(Document.Model);
    }
    public partial class RichEditDocumentServerModel {
        internal RichEditDocumentServerModel(DevExpress.XtraRichEdit.Model.DocumentModel documentModel) { DocumentModel = documentModel; }
        public DevExpress.XtraRichEdit.Model.DocumentModel DocumentModel { get; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native {
    public partial class Document {
        DevExpress.XtraRichEdit.Model.DocumentModel model;
        internal DevExpress.XtraRichEdit.Model.DocumentModel Model => model ??= new DevExpress.XtraRichEdit.Model.DocumentModel(() => Text, value => Text = value);
        public DocumentRange CreateRange(int start, int length) => new Implementation.NativeDocumentRange(this, start, length);
        public DocumentRange Range => CreateRange(0, Text.Length);
    }
    public partial class DocumentPosition {
        internal DevExpress.XtraRichEdit.Model.PieceTable PieceTable;
        public DevExpress.XtraRichEdit.Model.DocumentModelPosition ModelPosition
            => DevExpress.XtraRichEdit.Utils.PositionConverter.ToDocumentModelPosition(PieceTable, new DevExpress.XtraRichEdit.Model.DocumentLogPosition(ToInt()));
    }
}

namespace DevExpress.XtraRichEdit.API.Native.Implementation {
    /// <summary>A range of a document that knows its document and main piece table.</summary>
    public partial class NativeDocumentRange : DocumentRange {
        internal NativeDocumentRange(Document document, int start, int length) : base(start, length) {
            MainDocument = document;
            Start.PieceTable = End.PieceTable = PieceTable = document.Model.MainPieceTable;
        }
        public Document MainDocument { get; }
        public DevExpress.XtraRichEdit.Model.PieceTable PieceTable { get; }
    }
}

namespace DevExpress.XtraRichEdit.Model {
    public enum RunType { TextRun, ParagraphRun, FieldCodeStartRun, FieldCodeEndRun, FieldResultEndRun, InlinePictureRun }
    public partial struct RunIndex : IComparable<RunIndex> {
        public static readonly RunIndex Zero = new RunIndex(0);
        readonly int value;
        public RunIndex(int value) { this.value = value; }
        public int CompareTo(RunIndex other) => value.CompareTo(other.value);
        public static RunIndex operator ++(RunIndex i) => new RunIndex(i.value + 1);
        public static RunIndex operator +(RunIndex i, int n) => new RunIndex(i.value + n);
        public static RunIndex operator -(RunIndex i, int n) => new RunIndex(i.value - n);
        public static bool operator <(RunIndex a, RunIndex b) => a.value < b.value;
        public static bool operator >(RunIndex a, RunIndex b) => a.value > b.value;
        public static bool operator <=(RunIndex a, RunIndex b) => a.value <= b.value;
        public static bool operator >=(RunIndex a, RunIndex b) => a.value >= b.value;
        public static explicit operator int(RunIndex i) => i.value;
        public override string ToString() => value.ToString();
    }
    public partial struct DocumentLogPosition {
        readonly int value;
        public DocumentLogPosition(int value) { this.value = value; }
        public static explicit operator int(DocumentLogPosition p) => p.value;
    }
    public partial class DocumentModelPosition {
        internal DocumentModelPosition(RunIndex runIndex, int offset) { RunIndex = runIndex; RunOffset = offset; }
        public RunIndex RunIndex { get; }
        public int RunOffset { get; }
    }
    /// <summary>A run: a paragraph's text, or the paragraph mark that ends it.</summary>
    public partial class TextRunBase {
        internal TextRunBase(RunType type, string text) { Type = type; Text = text; }
        internal readonly string Text;
        public RunType Type { get; }
        public int Length => Text.Length;
        public string GetText() => Text;
        public void Export(DocumentModelExporter exporter) {
            if(!exporter.ShouldExportRun(this)) return;
            if(this is DocumentModelExporter.TextRun textRun) exporter.ExportTextRun(textRun);
        }
    }
    public partial class RunCollection {
        readonly List<TextRunBase> runs;
        internal RunCollection(List<TextRunBase> runs) { this.runs = runs; }
        public int Count => runs.Count;
        public TextRunBase this[RunIndex index] => runs[(int)index];
    }
    /// <summary>The runs of a text: one text run per non-empty paragraph, each paragraph ended by a paragraph run
    /// ("\n"); built again from the text after each change.</summary>
    public partial class PieceTable {
        readonly Func<string> getText;
        readonly Action<string> setText;
        List<TextRunBase> runs;
        string builtFrom;
        internal PieceTable(DocumentModel documentModel, Func<string> getText, Action<string> setText) { DocumentModel = documentModel; this.getText = getText; this.setText = setText; }
        public DocumentModel DocumentModel { get; }
        internal string Text => getText() ?? string.Empty;
        List<TextRunBase> Build() {
            string text = Text;
            if(runs != null && ReferenceEquals(text, builtFrom)) return runs;
            var list = new List<TextRunBase>();
            int start = 0;
            for(int i = 0; i <= text.Length; i++) {
                if(i < text.Length && text[i] != '\n') continue;
                if(i > start) list.Add(new DocumentModelExporter.TextRun(text.Substring(start, i - start)));
                if(i < text.Length) list.Add(new TextRunBase(RunType.ParagraphRun, "\n"));
                start = i + 1;
            }
            builtFrom = text;
            return runs = list;
        }
        public RunCollection Runs => new RunCollection(Build());
        public DocumentLogPosition DocumentStartLogPosition => new DocumentLogPosition(0);
        public DocumentLogPosition DocumentEndLogPosition => new DocumentLogPosition(Text.Length);
        public DocumentLogPosition GetRunLogPosition(RunIndex index) {
            var list = Build(); int position = 0;
            for(int i = 0; i < (int)index; i++) position += list[i].Length;
            return new DocumentLogPosition(position);
        }
        public void ReplaceText(DocumentLogPosition position, int length, string text) {
            string current = Text;
            setText(current.Substring(0, (int)position) + text + current.Substring((int)position + length));
        }
        public string GetTextFromRuns(DocumentModelPosition start, DocumentModelPosition end) {
            var list = Build();
            var sb = new StringBuilder();
            for(int i = (int)start.RunIndex; i <= (int)end.RunIndex && i < list.Count; i++) {
                string text = list[i].Text;
                int from = i == (int)start.RunIndex ? start.RunOffset : 0;
                int to = i == (int)end.RunIndex ? Math.Min(end.RunOffset, text.Length) : text.Length;
                if(to > from) sb.Append(text, from, to - from);
            }
            return sb.ToString();
        }
    }
    /// <summary>The main piece table only: headers, footers and text boxes are not kept here.</summary>
    public partial class DocumentModel {
        internal DocumentModel(Func<string> getText, Action<string> setText) { MainPieceTable = new PieceTable(this, getText, setText); }
        public PieceTable MainPieceTable { get; }
        public IEnumerable<PieceTable> GetPieceTables(bool includeHidden = false) { yield return MainPieceTable; }
    }
    /// <summary>Walks runs: text runs go to ExportTextRun unless ShouldExportRun refuses them.</summary>
    public abstract partial class DocumentModelExporter {
        /// <summary>Nested here so that a file importing both the document model and the presentation API still
        /// finds the presentation's TextRun by its name.</summary>
        public partial class TextRun : TextRunBase { internal TextRun(string text) : base(RunType.TextRun, text) { } }
        protected DocumentModelExporter(DocumentModel documentModel) { DocumentModel = documentModel; }
        public DocumentModel DocumentModel { get; }
        protected int FieldLevel { get; set; }
        public abstract void Export();
        protected internal virtual bool ShouldExportRun(TextRunBase run) => true;
        protected internal virtual void ExportTextRun(TextRun run) { }
    }
}

namespace DevExpress.XtraRichEdit.Utils {
    public static partial class PositionConverter {
        public static DevExpress.XtraRichEdit.Model.DocumentModelPosition ToDocumentModelPosition(DevExpress.XtraRichEdit.Model.PieceTable pieceTable, DevExpress.XtraRichEdit.Model.DocumentLogPosition position) {
            var runs = pieceTable.Runs; int start = 0, target = (int)position;
            for(var i = DevExpress.XtraRichEdit.Model.RunIndex.Zero; (int)i < runs.Count; i++) {
                if(target < start + runs[i].Length) return new DevExpress.XtraRichEdit.Model.DocumentModelPosition(i, target - start);
                start += runs[i].Length;
            }
            return new DevExpress.XtraRichEdit.Model.DocumentModelPosition(new DevExpress.XtraRichEdit.Model.RunIndex(Math.Max(runs.Count - 1, 0)), runs.Count == 0 ? 0 : runs[new DevExpress.XtraRichEdit.Model.RunIndex(runs.Count - 1)].Length);
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Layout {
    public partial class LayoutPage { public FixedRange MainContentRange { get; } = new FixedRange();
        public LayoutFloatingObjectCollection FloatingObjects { get; } = new LayoutFloatingObjectCollection();
        public LayoutFloatingObjectCollection BackgroundFloatingObjects { get; } = new LayoutFloatingObjectCollection();
        public LayoutFloatingObjectCollection ForegroundFloatingObjects { get; } = new LayoutFloatingObjectCollection(); }
    public partial class LayoutFloatingObjectCollection : List<LayoutFloatingObject> { }
    public partial class LayoutFloatingObject : LayoutElement { public DevExpress.XtraRichEdit.API.Native.Shape GetDocumentShape() => Shape; internal DevExpress.XtraRichEdit.API.Native.Shape Shape; }
}

namespace DevExpress.XtraRichEdit.API.Native {
    public partial class Shape { public ShapeFormat ShapeFormat { get; set; } }
    public partial class ShapeFormat { public ShapeTextBox TextBox { get; set; } }
    public partial class ShapeTextBox { public Document Document { get; set; } }
}

namespace DevExpress.Docs.Office {
    public abstract partial class OfficeTextRun { }
}

namespace DevExpress.Docs.Presentation {
    using DevExpress.Docs.Office;
    public partial class TextRun : OfficeTextRun { public TextRun() { } public TextRun(string text) { Text = text; } public string Text { get; set; } }
    public partial class TextField : OfficeTextRun { public string Text { get; set; } }
    public partial class TextLineBreak : OfficeTextRun { }
    /// <summary>A slide's text runs, in reading order.</summary>
    public partial class Slide {
        public List<OfficeTextRun> TextRuns { get; } = new List<OfficeTextRun>();
        public IEnumerable<OfficeTextRun> EnumerateTextRuns() => TextRuns;
    }
    public partial class Presentation {
        public List<Slide> Slides { get; } = new List<Slide>();
        public IEnumerable<OfficeTextRun> EnumerateTextRuns() => Slides.SelectMany(s => s.EnumerateTextRuns());
    }
}

namespace DevExpress.Pdf {
    using PdfSharp.Pdf.Content;
    using PdfSharp.Pdf.Content.Objects;
    /// <summary>A page (1-based); no layout is read here, so an area or a position narrows the text to its page.</summary>
    public partial class PdfDocumentArea { public PdfDocumentArea(int pageNumber) { PageNumber = pageNumber; } public int PageNumber { get; } }
    public partial class PdfDocumentPosition { public PdfDocumentPosition(int pageNumber) { PageNumber = pageNumber; } public int PageNumber { get; } }
    /// <summary>Text of the pages: the literal strings of the text operators (Tj, TJ, ', "), a line break at each
    /// new line (T*, Td, TD, ', "); text in fonts with their own glyph encodings is read as its bytes.</summary>
    public partial class PdfDocumentProcessor {
        public string GetPageText(int pageNumber) {
            if(myDocument == null) throw new InvalidOperationException("No PDF document is loaded.");
            var sb = new StringBuilder();
            Read(ContentReader.ReadContent(myDocument.Pages[pageNumber - 1]), sb);
            return sb.ToString();
        }
        static void Read(CObject content, StringBuilder sb) {
            switch(content) {
                case CString s: sb.Append(s.Value); break;
                case CArray a: foreach(CObject o in a) if(o is CString) Read(o, sb); break;
                case COperator op:
                    string name = op.OpCode.Name;
                    if(name == "T*" || name == "Td" || name == "TD" || name == "'" || name == "\"") sb.Append('\n');
                    if(name == "Tj" || name == "TJ" || name == "'" || name == "\"") foreach(CObject o in op.Operands) Read(o, sb);
                    break;
                case CSequence seq: foreach(CObject o in seq) Read(o, sb); break;
            }
        }
        string GetText(int firstPage, int lastPage) {
            var sb = new StringBuilder();
            for(int i = firstPage; i <= lastPage; i++) sb.AppendLine(GetPageText(i));
            return sb.ToString();
        }
        public string GetText() => GetText(1, myDocument?.PageCount ?? 0);
        public string GetText(PdfDocumentArea area) => GetPageText(area.PageNumber);
        public string GetText(PdfDocumentPosition start, PdfDocumentPosition end) => GetText(start.PageNumber, end.PageNumber);
    }
}

namespace DevExpress.Utils {
    /// <summary>A value object whose properties are not edited through a property grid.</summary>
    public abstract partial class ImmutableObject { }
}

namespace DevExpress.Utils.Svg {
    public partial class SvgImage {
        /// <summary>The image from an embedded resource of the assembly; null when the assembly holds no such resource.</summary>
        public static SvgImage FromResources(string resourceName, System.Reflection.Assembly assembly) {
            using(var stream = assembly.GetManifestResourceStream(resourceName))
                return stream == null ? null : new SvgImage(stream);
        }
    }
}

namespace DevExpress.Utils.Localization.Internal {
    /// <summary>The localizers' shared base: a localized string by its id, else the id's name.</summary>
    public abstract partial class XtraLocalizer<T> where T : struct {
        /// <summary>
        /// This stub always returns the id's name, whereas the real localizer looks the string up
        /// through its active localizer and falls back to a default text.
        /// </summary>
        public virtual string GetLocalizedString(T id) => id.ToString();
    }
}

namespace DevExpress.Office.Utils {
    public enum OfficeImageFormat { None, Png, Jpeg, Bmp, Gif, Tiff, Emf, Wmf }
    /// <summary>An image of an office document: its bytes in the format they were loaded in.</summary>
    public partial class OfficeImage {
        readonly byte[] bytes;
        public OfficeImage(byte[] bytes, OfficeImageFormat rawFormat) { this.bytes = bytes; RawFormat = rawFormat; }
        public OfficeImageFormat RawFormat { get; }
        /// <summary>The bytes in the format asked for; there is no image converter here, so another format gives null.</summary>
        public byte[] GetImageBytes(OfficeImageFormat format) => format == RawFormat ? bytes : null;
    }
}

namespace DevExpress.Office.Services {
    public partial class DescriptionResult {
        public DescriptionResult(string description, string error) { Description = description; Error = error; }
        public string Description { get; }
        public string Error { get; }
    }
    public partial interface IImageDescriptionService {
        System.Threading.Tasks.Task<DescriptionResult> Describe(DevExpress.Office.Utils.OfficeImage image);
    }
}

namespace DevExpress.Spreadsheet {
    using DevExpress.Office.Utils;
    public enum SheetType { Worksheet, ChartSheet }
    public enum ShapeType { Shape, Picture, Chart, Group }
    public partial class Shape {
        internal OfficeImage Image;
        public ShapeType ShapeType { get; set; }
        public OfficeImage ExportToImage() => Image;
    }
    public partial class Chart { internal OfficeImage Image; public OfficeImage GetImage() => Image; }
    public partial class ChartSheet { public Chart Chart { get; } = new Chart(); }
    public partial interface ISheet { SheetType SheetType { get; } }
    public partial class CellValue {
        public bool IsCellImage => myValue is OfficeImage;
        public OfficeImage ImageValue => myValue as OfficeImage;
    }
    public partial class CellRange { public bool HasFormula => !string.IsNullOrEmpty(First(false)?.Formula); }
    public partial class Worksheet { public Shape SelectedShape { get; set; } }
}

namespace DevExpress.XtraSpreadsheet {
    using DevExpress.Spreadsheet;
    public partial interface ISpreadsheetControl {
        ChartSheet ActiveChartSheet { get; }
        IList<Shape> GetSelectedShapes();
        CellRange Selection { get; }
        Cell SelectedCell { get; }
        Worksheet ActiveWorksheet { get; }
        ISheet ActiveSheet { get; }
    }
}

namespace DevExpress.XtraPrinting {
    public partial class PrinterSettingsUsing { public PrinterSettingsUsing(bool usePaperKind, bool useMargins) { } }
    public partial class XtraPageSettingsData { public byte[] Bytes { get; set; } }
    /// <summary>Page settings kept as the bytes they were restored from.</summary>
    public partial class XtraPageSettingsBase {
        public XtraPageSettingsData Data { get; set; } = new XtraPageSettingsData();
        public void RestoreFromStream(Stream stream) { var copy = new MemoryStream(); stream.CopyTo(copy); Data = new XtraPageSettingsData { Bytes = copy.ToArray() }; }
    }
    public partial class PrintingSystemGraph { public DevExpress.Drawing.DXGraphicsUnit PageUnit { get; set; } }
}


namespace DevExpress.Drawing {
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }
}
