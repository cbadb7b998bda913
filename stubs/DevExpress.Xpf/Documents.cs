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
        public double HorizontalPageSpacing { get; set; }
        public Decorator PresenterDecorator { get; } = new Decorator();
        public DocumentViewerItemsControl ItemsControl { get; } = new DocumentViewerItemsControl();
        public NavigationStrategy NavigationStrategy { get; } = new NavigationStrategy();
        /// <summary>Nothing is drawn: nothing to redraw.</summary>
        public void Update() { }
    }
    public partial class DocumentViewerItemsControl : ItemsControl {
        public System.Windows.Controls.Panel Panel { get; } = new StackPanel();
    }
    public partial class PagePair { public DevExpress.Xpf.Printing.PreviewControl.Native.PageViewModel First { get; set; } public Brick Second { get; set; } }
    /// <summary>No page is laid out: no page is found at a point.</summary>
    public partial class NavigationStrategy { public PagePair GetPageModelBrickPair(Point point) => null; }
    public partial class SelectionService {
        /// <summary>
        /// Always an empty string in this stub, whatever is selected; the suite's service returns
        /// the text of the current selection.
        /// </summary>
        public string GetSelectedText() => string.Empty;
        public System.Collections.Generic.Dictionary<DevExpress.XtraPrinting.Page, System.Collections.Generic.IEnumerable<Brick>> GetSelectedBricksByPage() => new System.Collections.Generic.Dictionary<DevExpress.XtraPrinting.Page, System.Collections.Generic.IEnumerable<Brick>>();
    }
    public partial class DocumentViewerControl : Control {
        public static readonly DependencyProperty HorizontalPageSpacingProperty = DependencyProperty.Register(nameof(HorizontalPageSpacing), typeof(double), typeof(DocumentViewerControl), new PropertyMetadata(10d));
        public double HorizontalPageSpacing { get => (double)GetValue(HorizontalPageSpacingProperty); set => SetValue(HorizontalPageSpacingProperty, value); }
        public DocumentPresenterControl DocumentPresenter { get; } = new DocumentPresenterControl();
        public object PresenterTemplate => DocumentPresenter;
        public int CurrentPageNumber { get; set; } = 1;
        /// <summary>
        /// Always false here, unlike the suite's viewer, where it follows whether text is selected.
        /// </summary>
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
        /// <summary>
        /// Always null in this stub; the suite's view model reports search and selection results.
        /// </summary>
        public PdfSelectionContent SelectionResults => null;
    }
    public partial class PdfViewerControl : DevExpress.Xpf.DocumentViewer.DocumentViewerControl {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(PdfViewerControl),
            new PropertyMetadata(null, (d, e) => ((PdfViewerControl)d).Load(e.NewValue)));
        readonly PdfDocumentProcessor processor = new PdfDocumentProcessor();
        public PdfViewerControl() { Document = new PdfDocumentViewModel(processor); }
        /// <summary>A file path or a stream of a PDF.</summary>
        public object DocumentSource { get => GetValue(DocumentSourceProperty); set => SetValue(DocumentSourceProperty, value); }
        /// <summary>
        /// Only a path string or a Stream is loaded. Any other source, null included, leaves the
        /// previous document in place, whereas the suite's viewer also takes other source kinds and
        /// closes the document on null.
        /// </summary>
        void Load(object source) {
            if(source is string path) processor.LoadDocument(path);
            else if(source is Stream stream) processor.LoadDocument(stream);
        }
        public PdfDocumentViewModel Document { get; }
        public bool IsReadOnly { get; set; } = true;
        /// <summary>
        /// Always empty text here; the suite's viewer returns the content currently selected.
        /// </summary>
        public PdfSelectionContent GetSelectionContent() => new PdfSelectionContent { Text = string.Empty };
        public string GetCurrentPageText() => processor.GetPageText(CurrentPageNumber);
        public string GetFullText() => processor.GetText();
    }
}

namespace DevExpress.Xpf.Printing.PreviewControl.Native {
    public partial class PageViewModel { public int PageIndex { get; set; } }
}

namespace DevExpress.Xpf.Printing {
    public partial class PrintingSystemChangedEventArgs : EventArgs {
        public PrintingSystemChangedEventArgs(PrintingSystemBase oldValue, PrintingSystemBase newValue) { OldValue = oldValue; NewValue = newValue; }
        public PrintingSystemBase OldValue { get; }
        public PrintingSystemBase NewValue { get; }
    }
    /// <summary>The document shown: created once its printing system has pages.</summary>
    public partial class PrintingSystemDocumentViewModel {
        internal PrintingSystemDocumentViewModel(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystemBase PrintingSystem { get; }
        /// <summary>
        /// True as soon as any printing system is set, whether or not it has pages.
        /// </summary>
        public bool IsCreated => PrintingSystem != null;
    }
    public partial class DocumentPreviewControl : DevExpress.Xpf.DocumentViewer.DocumentViewerControl {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(DocumentPreviewControl),
            new PropertyMetadata(null, (d, e) => ((DocumentPreviewControl)d).SetDocument(e.NewValue as PrintingSystemBase)));
        void SetDocument(PrintingSystemBase printingSystem) {
            PrintingSystemBase old = Document?.PrintingSystem;
            Document = printingSystem == null ? null : new PrintingSystemDocumentViewModel(printingSystem);
            PrintingSystemChangedInternal?.Invoke(this, new PrintingSystemChangedEventArgs(old, printingSystem));
        }
        public event EventHandler<PrintingSystemChangedEventArgs> PrintingSystemChangedInternal;
        /// <summary>Asked before the document is exported; no export runs here.</summary>
        public event System.ComponentModel.CancelEventHandler QueryExport;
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
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, Action<T> action) { foreach(T item in source) action(item); }
    }
}
