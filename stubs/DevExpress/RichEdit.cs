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
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point }
    public enum PrintPreviewFormKind { Auto, Normal, Ribbon, Dialog }
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }

    public class RichEditPrintingOptions { public PrintPreviewFormKind PrintPreviewFormKind { get; set; } }
    public class RichEditControlOptions { public RichEditPrintingOptions Printing { get; } = new RichEditPrintingOptions(); }

    /// <summary>Reads and writes the text of a RichTextBox in the formats the editors load and save.</summary>
    static class RichText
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
            string text = format == DocumentFormat.Rtf ? box.Rtf : format == DocumentFormat.Html ? html ?? System.Net.WebUtility.HtmlEncode(box.Text) : box.Text;
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>The rich text editor (a RichTextBox).</summary>
    public class RichEditControl : RichTextBox, ISupportInitialize
    {
        string myHtml;
        readonly Dictionary<Type, object> myServices = new Dictionary<Type, object>();
        public RichEditControl() { Document = new DevExpress.XtraRichEdit.API.Native.Document(this); }
        public DevExpress.XtraRichEdit.API.Native.Document Document { get; }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        /// <summary>The HTML last loaded or set; the text shown is that HTML without its tags.</summary>
        public string HtmlText
        {
            get { return myHtml ?? System.Net.WebUtility.HtmlEncode(Text); }
            set { myHtml = value; Text = System.Text.RegularExpressions.Regex.Replace(value ?? "", "<[^>]*>", ""); }
        }
        public string RtfText { get { return Rtf; } set { Rtf = value; } }
        public void LoadDocument(Stream stream, DocumentFormat format) { RichText.Load(this, ref myHtml, stream, format); }
        public void LoadDocument(string path) { using (var s = File.OpenRead(path)) LoadDocument(s, Path.GetExtension(path).ToLowerInvariant() == ".rtf" ? DocumentFormat.Rtf : Path.GetExtension(path).ToLowerInvariant().StartsWith(".htm") ? DocumentFormat.Html : DocumentFormat.PlainText); }
        public void SaveDocument(Stream stream, DocumentFormat format) { RichText.Save(this, myHtml, stream, format); }
        public void ReplaceService<T>(T service) where T : class { myServices[typeof(T)] = service; }
        public T GetService<T>() where T : class { object s; return myServices.TryGetValue(typeof(T), out s) ? (T)s : null; }
        public void ExportToPdf(Stream stream) { throw new NotSupportedException("PDF export of rich text is not available in this build."); }
        public void ExportToPdf(string path) { throw new NotSupportedException("PDF export of rich text is not available in this build."); }
        public void ShowPrintPreview() { }
        public void Print() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A rich text document without a window: the same text, RTF and HTML as the editor.</summary>
    public class RichEditDocumentServer : IDisposable
    {
        readonly RichEditControl myEditor = new RichEditControl();
        public DevExpress.XtraRichEdit.API.Native.Document Document { get { return myEditor.Document; } }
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
    /// <summary>Colours the editor's text after it changes; the stand-in calls nothing.</summary>
    public interface ISyntaxHighlightService
    {
        void ForceExecute();
        void Execute();
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum DocumentUnit { Document, Inch, Millimeter, Centimeter, Point }
    public class CharacterProperties
    {
        public virtual string FontName { get; set; }
        public virtual float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public System.Drawing.Color? ForeColor { get; set; }
    }
    /// <summary>The document of an editor: unit and default character settings (which set the editor's font).</summary>
    public class Document
    {
        readonly RichTextBox myBox;
        internal Document(RichTextBox box) { myBox = box; DefaultCharacterProperties = new DefaultCharacters(box); }
        public DocumentUnit Unit { get; set; }
        public CharacterProperties DefaultCharacterProperties { get; }
        public string Text { get { return myBox.Text; } set { myBox.Text = value; } }
        public string HtmlText { get { return myBox is RichEditControl r ? r.HtmlText : myBox.Text; } }
        class DefaultCharacters : CharacterProperties
        {
            readonly RichTextBox myBox;
            public DefaultCharacters(RichTextBox box) { myBox = box; }
            public override string FontName { get { return myBox.Font.Name; } set { myBox.Font = new System.Drawing.Font(value, myBox.Font.Size); } }
            public override float? FontSize { get { return myBox.Font.Size; } set { if (value > 0) myBox.Font = new System.Drawing.Font(myBox.Font.FontFamily, value.Value); } }
        }
    }
}
