// Stand-in for DevExpress.Pdf and DevExpress.XtraPdfViewer (not the real suite): PDF files are joined through the
// PDFsharp package; the viewer is a renderer and is not rebuilt, so it keeps the file it is given and shows its name.
using System;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    /// <summary>Joins PDF files: LoadDocument starts from one file, AppendDocument adds the pages of another.</summary>
    public class PdfDocumentProcessor : IDisposable
    {
        PdfDocument myDocument;
        public void LoadDocument(string path) { Dispose(); myDocument = new PdfDocument(); Append(path); }
        public void LoadDocument(Stream stream)
        {
            Dispose(); myDocument = new PdfDocument();
            using (var input = PdfReader.Open(stream, PdfDocumentOpenMode.Import)) Append(input);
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

    public class PdfPrinterSettings { }
}

namespace DevExpress.XtraPdfViewer
{
    /// <summary>No PDF renderer here: the viewer keeps the file it loads and shows its name; it cannot print.</summary>
    public class PdfViewer : Control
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
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor); }
        /// <summary>Nothing can be printed without a renderer, so no settings are asked for.</summary>
        public DevExpress.Pdf.PdfPrinterSettings ShowPrintPageSetupDialog() { return null; }
        public void Print(DevExpress.Pdf.PdfPrinterSettings settings) { throw new NotSupportedException("No PDF renderer is available to print."); }
    }
}
