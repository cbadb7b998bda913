// Stand-in for DevExpress.Pdf and DevExpress.XtraPdfViewer (not the real suite): PDF files are joined through the
// PDFsharp package; no text reader is here (NextWord throws); the viewer is a renderer and is not rebuilt, so it keeps
// the file it is given and shows its name.
using System;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    /// <summary>Joins PDF files: LoadDocument starts from one file, AppendDocument adds the pages of another.</summary>
    public partial class PdfDocumentProcessor : IDisposable
    {
        PdfDocument myDocument;
        /// <summary>Reads the PDF from the stream (the stream may be closed afterwards).</summary>
        public void LoadDocument(Stream stream, bool detachStreamAfterLoadComplete) { LoadDocument(stream); }
        /// <summary>The document loaded: its pages.</summary>
        public PdfDocumentInfo Document { get { return myDocument == null ? null : new PdfDocumentInfo(myDocument.PageCount); } }
        /// <summary>Reading the words of a page needs a PDF text reader, which is not here.</summary>
        public PdfPageWord NextWord() { throw new NotSupportedException("No PDF text reader is available."); }
        public void LoadDocument(string path) { Dispose(); myDocument = new PdfDocument(); Append(path); }
        public void LoadDocument(Stream stream)
        {
            var copy = new MemoryStream(); stream.CopyTo(copy);
            Dispose(); myDocument = new PdfDocument();
            copy.Position = 0;
            using (var input = PdfReader.Open(copy, PdfDocumentOpenMode.Import)) Append(input);
        }
        public void AppendDocument(string path) { if (myDocument == null) LoadDocument(path); else Append(path); }
        void Append(string path) { using (var input = PdfReader.Open(path, PdfDocumentOpenMode.Import)) Append(input); }
        void Append(PdfDocument input) { foreach (PdfPage page in input.Pages) myDocument.AddPage(page); }
        /// <summary>Drawing a page needs a PDF renderer, which is not here.</summary>
        public System.Drawing.Bitmap CreateBitmap(int pageNumber, int largestEdgeLength) { throw new NotSupportedException("No PDF renderer is available to draw a page."); }
        public void SaveDocument(string path)
        {
            if (myDocument == null) throw new InvalidOperationException("No PDF document is loaded.");
            myDocument.Save(path);
        }
        public void Dispose() { myDocument?.Dispose(); myDocument = null; }
    }

    public partial class PdfPrinterSettings { }
    public partial class PdfPageInfo { }
    public partial class PdfDocumentInfo
    {
        internal PdfDocumentInfo(int pages) { for (int i = 0; i < pages; i++) Pages.Add(new PdfPageInfo()); }
        public System.Collections.Generic.List<PdfPageInfo> Pages { get; } = new System.Collections.Generic.List<PdfPageInfo>();
    }
    public partial class PdfOrientedRectangle { public double Left { get; } public double Top { get; } public double Width { get; } public double Height { get; } }
    public partial class PdfPageWord
    {
        public string Text { get; }
        public int PageNumber { get; }
        public System.Collections.Generic.List<PdfOrientedRectangle> Rectangles { get; } = new System.Collections.Generic.List<PdfOrientedRectangle>();
    }
}

namespace DevExpress.XtraPdfViewer
{
    /// <summary>No PDF renderer here: the viewer keeps the file it loads and shows its name; it cannot print.</summary>
    public partial class PdfViewer : Control
    {
        public object MenuManager { get; set; }
        public string DocumentFilePath { get; private set; }
        public void LoadDocument(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("PDF file not found.", path);
            DocumentFilePath = path;
            Text = Path.GetFileName(path);
            Invalidate();
        }
        /// <summary>The document read from a stream (its bytes are kept; there is no file).</summary>
        public byte[] DocumentBytes { get; private set; }
        public void LoadDocument(Stream stream)
        {
            using (var copy = new MemoryStream()) { stream.CopyTo(copy); DocumentBytes = copy.ToArray(); }
            DocumentFilePath = null;
            Text = "PDF";
            Invalidate();
        }
        /// <summary>The viewer's commands need a renderer, which is not here: no ribbon is made.</summary>
        public void CreateRibbon() { }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor); }
        /// <summary>Nothing can be printed without a renderer, so no settings are asked for.</summary>
        public DevExpress.Pdf.PdfPrinterSettings ShowPrintPageSetupDialog() { return null; }
        public void Print(DevExpress.Pdf.PdfPrinterSettings settings) { throw new NotSupportedException("No PDF renderer is available to print."); }
    }
}
