// Stand-in for DevExpress.XtraRichEdit (not the real suite): the rich text editor is a WinForms
// RichTextBox that keeps its text, RTF and HTML; the document server holds the same without a
// window. The document model and layout engine (tables, paragraphs, pages) and PDF export are not
// rebuilt: ExportToPdf throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// RichEditControl keeps its HTML in a field beside the box's text and passes loading and
    /// saving to RichText. RichEditDocumentServer forwards every member to a hidden
    /// RichEditControl. Document reads the box's text and formats it by selecting ranges. The
    /// control runs a highlight service put in with ReplaceService after each change of its text.
    /// </summary>
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point }
    public enum PrintPreviewFormKind { Auto, Normal, Ribbon, Dialog }
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }

    public partial class RichEditPrintingOptions { public PrintPreviewFormKind PrintPreviewFormKind { get; set; } }
    public partial class RichEditControlOptions { public RichEditPrintingOptions Printing { get; } = new RichEditPrintingOptions(); }

    /// <summary>Reads and writes the text of a RichTextBox in the formats the editors load and save.</summary>
    static partial class RichText
    {
        public static void Load(RichTextBox box, ref string html, Stream stream, DocumentFormat format)
        {
            string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            if (format == DocumentFormat.Rtf) box.Rtf = text;
            else if (format == DocumentFormat.Html) { html = text; box.Text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", ""); }
            else box.Text = text;
        }
        public static void Save(RichTextBox box, string html, Stream stream, DocumentFormat format)
        {
            // Any format other than RTF and HTML, OpenXml and Doc included, is written as the
            // plain text in UTF-8, unlike DevExpress, which writes that format.
            string text = format == DocumentFormat.Rtf ? box.Rtf : format == DocumentFormat.Html ? html ?? System.Net.WebUtility.HtmlEncode(box.Text) : box.Text;
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>The rich text editor (a RichTextBox).</summary>
    public partial class RichEditControl : RichTextBox, ISupportInitialize
    {
        string myHtml;
        readonly Dictionary<Type, object> myServices = new Dictionary<Type, object>();
        public RichEditControl() { Document = new DevExpress.XtraRichEdit.API.Native.Document(this); }
        public DevExpress.XtraRichEdit.API.Native.Document Document { get; }
        public object MenuManager { get; set; }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        /// <summary>The HTML last loaded or set; the text shown is that HTML without its tags.</summary>
        public string HtmlText
        {
            // After the text is edited, this still gives the HTML last loaded or set, unlike
            // DevExpress, which exports the current document.
            get { return myHtml ?? System.Net.WebUtility.HtmlEncode(Text); }
            set { myHtml = value; Text = System.Text.RegularExpressions.Regex.Replace(value ?? "", "<[^>]*>", ""); }
        }
        public string RtfText { get { return Rtf; } set { Rtf = value; } }
        public void LoadDocument(Stream stream, DocumentFormat format) { RichText.Load(this, ref myHtml, stream, format); }
        /// <summary>
        /// The format comes from the extension alone: .rtf is RTF, .htm and .html are HTML, and
        /// every other file, .docx and .doc too, is read as plain text, where DevExpress reads
        /// those formats.
        /// </summary>
        public void LoadDocument(string path) { using (var s = File.OpenRead(path)) LoadDocument(s, Path.GetExtension(path).ToLowerInvariant() == ".rtf" ? DocumentFormat.Rtf : Path.GetExtension(path).ToLowerInvariant().StartsWith(".htm") ? DocumentFormat.Html : DocumentFormat.PlainText); }
        public void SaveDocument(Stream stream, DocumentFormat format) { RichText.Save(this, myHtml, stream, format); }
        /// <summary>
        /// GetService finds only what was put in here and gives null for any other type, unlike
        /// DevExpress, which also offers its built-in services.
        /// </summary>
        public void ReplaceService<T>(T service) where T : class { myServices[typeof(T)] = service; }
        bool myHighlighting;
        /// <summary>A syntax highlight service put in with ReplaceService colours the text after each change.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var highlighter = GetService<DevExpress.XtraRichEdit.Services.ISyntaxHighlightService>();
            if (highlighter == null || myHighlighting) return;
            myHighlighting = true;
            try { highlighter.Execute(); } finally { myHighlighting = false; }
        }
        public T GetService<T>() where T : class { object s; return myServices.TryGetValue(typeof(T), out s) ? (T)s : null; }
        public void ExportToPdf(Stream stream) { throw new NotSupportedException("PDF export of rich text is not available in this build."); }
        public void ExportToPdf(string path) { throw new NotSupportedException("PDF export of rich text is not available in this build."); }
        /// <summary>
        /// Print preview and printing do nothing here, where DevExpress shows a preview or prints.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A rich text document without a window: the same text, RTF and HTML as the editor.</summary>
    public partial class RichEditDocumentServer : IDisposable
    {
        readonly RichEditControl myEditor = new RichEditControl();
        public DevExpress.XtraRichEdit.API.Native.Document Document { get { return myEditor.Document; } }
        public DevExpress.XtraRichEdit.API.Layout.DocumentLayout DocumentLayout { get; } = new DevExpress.XtraRichEdit.API.Layout.DocumentLayout();
        public string Text { get { return myEditor.Text; } set { myEditor.Text = value; } }
        public string HtmlText { get { return myEditor.HtmlText; } set { myEditor.HtmlText = value; } }
        public string RtfText { get { return myEditor.RtfText; } set { myEditor.RtfText = value; } }
        public void LoadDocument(Stream stream, DocumentFormat format) { myEditor.LoadDocument(stream, format); }
        public void SaveDocument(Stream stream, DocumentFormat format) { myEditor.SaveDocument(stream, format); }
        public void ExportToPdf(Stream stream) { myEditor.ExportToPdf(stream); }
        public void ExportToPdf(string path) { myEditor.ExportToPdf(path); }
        public void Dispose() { myEditor.Dispose(); }
    }
}

namespace DevExpress.XtraRichEdit.Services
{
    /// <summary>Colours the editor's text; the editor calls Execute after each change of its text.</summary>
    public partial interface ISyntaxHighlightService
    {
        void ForceExecute();
        void Execute();
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public partial class CharacterProperties
    {
        public virtual string FontName { get; set; }
        public virtual float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public System.Drawing.Color? ForeColor { get; set; }
    }
    /// <summary>The document of an editor: unit and default character settings (which set the editor's font).</summary>
    public partial class Document
    {
        readonly RichTextBox myBox;
        internal Document(RichTextBox box) { myBox = box; DefaultCharacterProperties = new DefaultCharacters(box); }
        public DevExpress.Office.DocumentUnit Unit { get; set; }
        public CharacterProperties DefaultCharacterProperties { get; }
        public string Text { get { return myBox.Text; } set { myBox.Text = value; } }
        public string HtmlText { get { return myBox is RichEditControl r ? r.HtmlText : myBox.Text; } }
        /// <summary>One paragraph per line of the text.</summary>
        public IList<Paragraph> Paragraphs
        {
            get
            {
                var l = new List<Paragraph>(); int start = 0; var text = myBox.Text;
                foreach (var line in text.Split('\n')) { l.Add(new Paragraph(new DocumentRange(start, line.Length))); start += line.Length + 1; }
                return l;
            }
        }
        /// <summary>The text box holds no tables: the HTML's tables arrive as text.</summary>
        public IList<Table> Tables { get; } = new List<Table>();
        public IList<Section> Sections { get; } = new List<Section> { new Section() };
        public string GetText(DocumentRange range) { var t = myBox.Text; int s = Math.Min(range.Start.ToInt(), t.Length); return t.Substring(s, Math.Min(range.Length, t.Length - s)); }
        public CharacterProperties BeginUpdateCharacters(DocumentRange range) { return new RangeCharacters(range); }
        /// <summary>Applies the font name, size and weight set to the range's text.</summary>
        public void EndUpdateCharacters(CharacterProperties properties)
        {
            if (!(properties is RangeCharacters r)) return;
            myBox.Select(r.Range.Start.ToInt(), r.Range.Length);
            var f = myBox.SelectionFont ?? myBox.Font;
            // ForeColor set on the range is not applied, and Bold set either way replaces the
            // whole style, so italic and underline are lost; DevExpress changes only the colour or
            // weight asked for.
            myBox.SelectionFont = new System.Drawing.Font(r.FontName ?? f.Name, r.FontSize ?? f.Size, r.Bold == null ? f.Style : r.Bold.Value ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
        }
        /// <summary>Paragraph spacing is kept on the properties only: a text box lays out no paragraphs.</summary>
        public ParagraphProperties BeginUpdateParagraphs(DocumentRange range) { return new ParagraphProperties(); }
        /// <summary>Colours each token's text (fore and back colour); the caret and selection stay where they were.</summary>
        public void ApplySyntaxHighlight(List<SyntaxHighlightToken> tokens)
        {
            int start = myBox.SelectionStart, length = myBox.SelectionLength, size = myBox.TextLength;
            foreach (var t in tokens)
            {
                if (t.Start < 0 || t.Start >= size) continue;
                myBox.Select(t.Start, Math.Min(t.Length, size - t.Start));
                if (t.Properties?.ForeColor != null) myBox.SelectionColor = t.Properties.ForeColor.Value;
                if (t.Properties?.BackColor != null) myBox.SelectionBackColor = t.Properties.BackColor.Value;
            }
            myBox.Select(start, length);
        }
        public void EndUpdateParagraphs(ParagraphProperties properties) { }
        class RangeCharacters : CharacterProperties { public RangeCharacters(DocumentRange range) { Range = range; } public readonly DocumentRange Range; }
        /// <summary>
        /// Only the font name and size reach the box: Bold and ForeColor set on the defaults stay
        /// on this object, where DevExpress applies them to the document's default formatting.
        /// </summary>
        class DefaultCharacters : CharacterProperties
        {
            readonly RichTextBox myBox;
            public DefaultCharacters(RichTextBox box) { myBox = box; }
            public override string FontName { get { return myBox.Font.Name; } set { myBox.Font = new System.Drawing.Font(value, myBox.Font.Size); } }
            public override float? FontSize { get { return myBox.Font.Size; } set { if (value > 0) myBox.Font = new System.Drawing.Font(myBox.Font.FontFamily, value.Value); } }
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public partial class DocumentPosition { readonly int myPosition; internal DocumentPosition(int position) { myPosition = position; } public int ToInt() { return myPosition; } }
    public partial class DocumentRange
    {
        internal DocumentRange(int start, int length) { Start = new DocumentPosition(start); End = new DocumentPosition(start + length); Length = length; }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }
    public partial class Paragraph { internal Paragraph(DocumentRange range) { Range = range; } public DocumentRange Range { get; } }
    public partial class SyntaxHighlightProperties { public System.Drawing.Color? ForeColor { get; set; } public System.Drawing.Color? BackColor { get; set; } }
    public partial class SyntaxHighlightToken
    {
        public SyntaxHighlightToken(int start, int length, SyntaxHighlightProperties properties) { Start = start; Length = length; Properties = properties; }
        public int Start { get; }
        public int Length { get; }
        public SyntaxHighlightProperties Properties { get; }
    }
    public enum ParagraphLineSpacing { Single, Sesquialteral, Double, Multiple, Exactly, AtLeast }
    public partial class ParagraphProperties
    {
        public float? SpacingBefore { get; set; }
        public float? SpacingAfter { get; set; }
        public float? LineSpacing { get; set; }
        public ParagraphLineSpacing? LineSpacingType { get; set; }
    }
    public enum HeightType { Auto, AtLeast, Exact }
    public partial class TableRow { public HeightType HeightType { get; set; } public float Height { get; set; } }
    public partial class Table { public int NestingLevel { get; set; } public DocumentRange Range { get; set; } public TableRow FirstRow { get; } = new TableRow(); }
    public partial class SectionPage { public DevExpress.Drawing.Printing.DXPaperKind PaperKind { get; set; } public bool Landscape { get; set; } }
    public partial class SectionMargins { public float Left { get; set; } public float Right { get; set; } public float Top { get; set; } public float Bottom { get; set; } }
    public partial class Section { public SectionPage Page { get; } = new SectionPage(); public SectionMargins Margins { get; } = new SectionMargins(); }
}

namespace DevExpress.XtraRichEdit.API.Layout
{
    /// <summary>Pages, tables and their places as laid out: there is no layout engine here, so every question throws.</summary>
    public partial class DocumentLayout
    {
        static NotSupportedException None() { return new NotSupportedException("No document layout engine is available."); }
        public int GetPageCount() { throw None(); }
        public LayoutPage GetPage(int pageIndex) { throw None(); }
        public T GetElement<T>(DevExpress.XtraRichEdit.API.Native.DocumentPosition position) where T : LayoutElement { throw None(); }
    }
    public abstract partial class LayoutElement { public System.Drawing.Rectangle Bounds { get; protected set; } }
    public partial class FixedRange { public int Start { get; set; } public int Length { get; set; } }
    public partial class LayoutPageArea : LayoutElement { }
    public partial class LayoutPage : LayoutElement { public IList<LayoutPageArea> PageAreas { get; } = new List<LayoutPageArea>(); }
    public partial class LayoutTableCell : LayoutElement { public IList<LayoutTable> NestedTables { get; } = new List<LayoutTable>(); }
    public partial class LayoutTableRow : LayoutElement { public IList<LayoutTableCell> TableCells { get; } = new List<LayoutTableCell>(); }
    public partial class LayoutTable : LayoutElement { public IList<LayoutTableRow> TableRows { get; } = new List<LayoutTableRow>(); public FixedRange Range { get; } = new FixedRange(); }
}

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Custom, Letter, A4 }
}

namespace DevExpress.Office
{
    public enum DocumentUnit { Document, Inch, Millimeter, Centimeter, Point }
}

namespace DevExpress.XtraRichEdit.UI
{
    // The rich edit toolbars: plain bars (their commands are the editor's own: the stand-in keeps the bars only).
    public partial class FileInfoBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentViewsBar : DevExpress.XtraBars.Bar { }
    public partial class TextBar : DevExpress.XtraBars.Bar { }
    public partial class PagesBar : DevExpress.XtraBars.Bar { }
    public partial class TableOfContentsBar : DevExpress.XtraBars.Bar { }
    public partial class PageSetupBar : DevExpress.XtraBars.Bar { }
    public partial class HeaderFooterBar : DevExpress.XtraBars.Bar { }
    public partial class MailMergeBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentCommentBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentTrackingBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentChangesBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentProofingBar : DevExpress.XtraBars.Bar { }
    public partial class DocumentProtectionBar : DevExpress.XtraBars.Bar { }
    public partial class HeaderFooterToolsDesignNavigationBar : DevExpress.XtraBars.Bar { }
    public partial class HeaderFooterToolsDesignCloseBar : DevExpress.XtraBars.Bar { }
    public partial class HeaderFooterToolsDesignOptionsBar : DevExpress.XtraBars.Bar { }
    public partial class TableStyleOptionsBar : DevExpress.XtraBars.Bar { }
    public partial class CaptionsBar : DevExpress.XtraBars.Bar { }
    public partial class TableTableBar : DevExpress.XtraBars.Bar { }
    public partial class FloatingPictureArrangeBar : DevExpress.XtraBars.Bar { }
    public partial class TableStylesBar : DevExpress.XtraBars.Bar { }
    public partial class TableCellSizeBar : DevExpress.XtraBars.Bar { }
    public partial class TableMergeBar : DevExpress.XtraBars.Bar { }
    public partial class PageBackgroundBar : DevExpress.XtraBars.Bar { }
}
