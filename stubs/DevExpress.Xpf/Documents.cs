// Stand-in (outside suite's WPF document viewers, not to be had here): the PDF viewer and the document preview that
// parts 008 and 009 call. They hold the document that is set and read its text (PDF pages through the PDF processor
// stand-in, printing documents through their PrintingSystem); they draw no pages, and no text is selected in them.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.DocumentViewer {
    /// <summary>The presenter of the pages; text is never selected here.</summary>
    public partial class DocumentPresenterControl : Control {
        public SelectionService SelectionService { get; } = new SelectionService();
    }
    public partial class SelectionService {
        public string GetSelectedText() => string.Empty;
    }
    public partial class DocumentViewerControl : Control {
        public DocumentPresenterControl DocumentPresenter { get; } = new DocumentPresenterControl();
        public object PresenterTemplate => DocumentPresenter;
        public int CurrentPageNumber { get; set; } = 1;
        public bool HasSelection => false;
    }
}

namespace DevExpress.Xpf.PdfViewer {
    public partial class PdfSelectionContent { public string Text { get; set; } }
    /// <summary>The loaded PDF: loaded or not, and the search/selection results (none here).</summary>
    public partial class PdfDocumentViewModel {
        internal PdfDocumentViewModel(PdfDocumentProcessor processor) { Processor = processor; }
        internal PdfDocumentProcessor Processor { get; }
        public bool IsLoaded => Processor.Document != null;
        public PdfSelectionContent SelectionResults => null;
    }
    public partial class PdfViewerControl : DevExpress.Xpf.DocumentViewer.DocumentViewerControl {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(PdfViewerControl),
            new PropertyMetadata(null, (d, e) => ((PdfViewerControl)d).Load(e.NewValue)));
        readonly PdfDocumentProcessor processor = new PdfDocumentProcessor();
        public PdfViewerControl() { Document = new PdfDocumentViewModel(processor); }
        /// <summary>A file path or a stream of a PDF.</summary>
        public object DocumentSource { get => GetValue(DocumentSourceProperty); set => SetValue(DocumentSourceProperty, value); }
        void Load(object source) {
            if(source is string path) processor.LoadDocument(path);
            else if(source is Stream stream) processor.LoadDocument(stream);
        }
        public PdfDocumentViewModel Document { get; }
        public bool IsReadOnly { get; set; } = true;
        public PdfSelectionContent GetSelectionContent() => new PdfSelectionContent { Text = string.Empty };
        public string GetCurrentPageText() => processor.GetPageText(CurrentPageNumber);
        public string GetFullText() => processor.GetText();
    }
}

namespace DevExpress.Xpf.Printing {
    /// <summary>The document shown: created once its printing system has pages.</summary>
    public partial class PrintingSystemDocumentViewModel {
        internal PrintingSystemDocumentViewModel(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystemBase PrintingSystem { get; }
        public bool IsCreated => PrintingSystem != null;
    }
    public partial class DocumentPreviewControl : DevExpress.Xpf.DocumentViewer.DocumentViewerControl {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(DocumentPreviewControl),
            new PropertyMetadata(null, (d, e) => ((DocumentPreviewControl)d).Document = e.NewValue is PrintingSystemBase ps ? new PrintingSystemDocumentViewModel(ps) : null));
        /// <summary>A printing system to show.</summary>
        public object DocumentSource { get => GetValue(DocumentSourceProperty); set => SetValue(DocumentSourceProperty, value); }
        public PrintingSystemDocumentViewModel Document { get; private set; }
    }
}

namespace DevExpress.Xpf.Bars {
    /// <summary>The suite's popup menu attached to an element, if one is set.</summary>
    public static partial class ContextMenuManager {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(object), typeof(ContextMenuManager));
        public static object GetContextMenu(DependencyObject d) => d.GetValue(ContextMenuProperty);
        public static void SetContextMenu(DependencyObject d, object value) => d.SetValue(ContextMenuProperty, value);
    }
}

namespace DevExpress.Data.Utils {
    public partial class SafeClipboardWpf {
        public static SafeClipboardWpf Instance { get; } = new SafeClipboardWpf();
        public void SetText(string text) => Clipboard.SetText(text ?? string.Empty);
    }
}

namespace DevExpress.Mvvm.Native {
    public static partial class MayBe {
        public static void Do<T>(this T obj, Action<T> action) { if(obj != null) action(obj); }
    }
}
