// Written from its callers (the behaviours, MenuCustomizationHelper, SmartPasteBehavior and the behaviour sources of
// this part): the menu item description, the menu event, the base of behaviour sources and the text sources that
// the text behaviours register for TextEdit, RichEditControl and SpreadsheetControl.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.AIIntegration.Desktop;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.Spreadsheet;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>A menu item to build: caption, icon, command (with its parameter), sub-items and when it is enabled.</summary>
    public class ItemInfo {
        public string Caption { get; set; }
        public ImageSource Icon { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public Func<bool> GetIsEnabled { get; set; }
        public List<ItemInfo> Items { get; set; }
        /// <summary>
        /// Sub-items are converted recursively, so a nested ItemInfo tree becomes the same MenuItem
        /// tree.
        /// </summary>
        public MenuItem ConvertToMenuItem() {
            var item = new MenuItem { Header = Caption, Command = Command, CommandParameter = CommandParameter };
            // The icon is wrapped in a 16×16 Image because MenuItem.Icon takes an element, not an
            // ImageSource.
            if(Icon != null) item.Icon = new Image { Source = Icon, Width = 16, Height = 16 };
            // GetIsEnabled is evaluated once, at conversion, so the result is a snapshot. A set
            // Command can still disable the item through CanExecute.
            if(GetIsEnabled != null) item.IsEnabled = GetIsEnabled();
            if(Items != null)
                foreach(ItemInfo sub in Items) item.Items.Add(sub.ConvertToMenuItem());
            return item;
        }
        /// <summary>A sub-item (a BarSubItem) when it holds items or is asked to be one, else a button.</summary>
        public BarItem ConvertToBarButtonItem(bool subItem = false) {
            BarItem result;
            // A non-null but empty Items list still yields an empty BarSubItem. Children are
            // converted with subItem false, so a child becomes a sub-item only when it has Items
            // of its own.
            if(subItem || Items != null) {
                var sub = new BarSubItem();
                if(Items != null)
                    foreach(ItemInfo item in Items) sub.Items.Add(item.ConvertToBarButtonItem());
                result = sub;
            } else result = new BarButtonItem();
            result.Content = Caption;
            // Unlike ConvertToMenuItem, Glyph is assigned even when Icon is null.
            result.Glyph = Icon;
            result.Command = Command;
            result.CommandParameter = CommandParameter;
            if(GetIsEnabled != null) result.IsEnabled = GetIsEnabled();
            return result;
        }
    }

    /// <summary>The menu that is opening: a plain context menu or the suite's popup menu.</summary>
    public class CustomizeMenuEventArgs : EventArgs {
        /// <summary>
        /// The text sources below fill only ContextMenu; PopupMenu stays null in the events they
        /// raise.
        /// </summary>
        public ContextMenu ContextMenu { get; set; }
        public PopupMenu PopupMenu { get; set; }
    }

    /// <summary>The base of a behaviour source: the control it serves (a dependency object, so that a source may
    /// bind its own properties to the control's).</summary>
    public abstract class BehaviorSource<TComponent> : DependencyObject where TComponent : DependencyObject {
        /// <summary>
        /// The component is fixed for the source's lifetime; every member reads it through
        /// Component.
        /// </summary>
        protected BehaviorSource(TComponent component) { Component = component; }
        public TComponent Component { get; }
    }

    /// <summary>Text of a plain WPF text control: the selection, or all the text when nothing is selected.</summary>
    public abstract class TextBehaviorSourceBase<TComponent> : BehaviorSource<TComponent>, ITextModificationBehaviorSource where TComponent : Control {
        protected TextBehaviorSourceBase(TComponent component) : base(component) { }
        /// <summary>
        /// True by default; SpreadsheetInplaceBehaviorSource turns it off.
        /// </summary>
        public bool ShowResultDialog { get; set; } = true;
        public abstract bool IsComponentReadOnly { get; }
        public event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        public virtual void SubscribeToComponent(AIBehavior behavior) { Component.ContextMenuOpening += OnContextMenuOpening; }
        public virtual void UnsubscribeFromComponent(AIBehavior behavior) { Component.ContextMenuOpening -= OnContextMenuOpening; }
        void OnContextMenuOpening(object sender, ContextMenuEventArgs e) {
            // A control without a context menu gets an empty one, so CustomizeMenu handlers always
            // have a menu to fill. The created menu stays on the control and is reused on later
            // openings.
            if(Component.ContextMenu == null) Component.ContextMenu = new ContextMenu();
            CustomizeMenu?.Invoke(this, new CustomizeMenuEventArgs { ContextMenu = Component.ContextMenu });
        }
        /// <summary>
        /// For sources whose GetText falls back to the whole text, an enabled control is disabled
        /// here only when it holds no text at all.
        /// </summary>
        public virtual bool IsEnabled(AIBehavior behavior) => Component.IsEnabled && !string.IsNullOrEmpty(GetText());
        /// <summary>
        /// A read-only control offers only the Copy button, since the answer could not be written
        /// back.
        /// </summary>
        public CustomAIRequestControlButtons GetControlButtons(AIBehavior behavior) => IsComponentReadOnly ? CustomAIRequestControlButtons.Copy : CustomAIRequestControlButtons.All;
        /// <summary>
        /// A null answer is copied as an empty string.
        /// </summary>
        public void CopyToClipboard(string text) => Clipboard.SetText(text ?? string.Empty);
        public abstract string GetText();
        public abstract void Replace(string text);
        public abstract void InsertAbove(string text);
        public abstract void InsertBelow(string text);
        public abstract void SaveComponentState();
        public abstract void Cancel();
    }

    public class TextEditBehaviorSource : TextBehaviorSourceBase<TextEdit> {
        string savedText;
        public TextEditBehaviorSource(TextEdit component) : base(component) { }
        public override bool IsComponentReadOnly => Component.IsReadOnly;
        /// <summary>
        /// Replace below writes back to the same place this reads from: the selection, or the whole
        /// text when the selection is empty.
        /// </summary>
        public override string GetText() => string.IsNullOrEmpty(Component.SelectedText) ? Component.Text : Component.SelectedText;
        public override void Replace(string text) {
            if(string.IsNullOrEmpty(Component.SelectedText)) Component.Text = text;
            else Component.SelectedText = text;
        }
        /// <summary>
        /// InsertAbove and InsertBelow ignore the selection and join with Environment.NewLine. On
        /// empty text the result is the answer plus a line break.
        /// </summary>
        public override void InsertAbove(string text) => Component.Text = text + Environment.NewLine + Component.Text;
        public override void InsertBelow(string text) => Component.Text = Component.Text + Environment.NewLine + text;
        public override void SaveComponentState() => savedText = Component.Text;
        /// <summary>
        /// Cancel restores only after SaveComponentState has run. It writes the whole saved text
        /// back, undoing any Replace or Insert made since.
        /// </summary>
        public override void Cancel() { if(savedText != null) Component.Text = savedText; }
    }

    public class RichEditBehaviorSource : TextBehaviorSourceBase<RichEditControl>, IImageDescriptionBehaviorSource {
        string savedText;
        public RichEditBehaviorSource(RichEditControl component) : base(component) { }
        public override bool IsComponentReadOnly => Component.IsReadOnly;
        /// <summary>
        /// The range is rebuilt on each use, so it always spans the document's current start and
        /// end.
        /// </summary>
        TextRange All => new TextRange(Component.Document.ContentStart, Component.Document.ContentEnd);
        public override string GetText() => Component.Selection.IsEmpty ? All.Text : Component.Selection.Text;
        public override void Replace(string text) {
            if(Component.Selection.IsEmpty) All.Text = text;
            else Component.Selection.Text = text;
        }
        /// <summary>
        /// The answer becomes a new paragraph before the first block. InsertBelow appends one after
        /// the last block.
        /// </summary>
        public override void InsertAbove(string text) => Component.Document.Blocks.InsertBefore(Component.Document.Blocks.FirstBlock, new Paragraph(new Run(text)));
        public override void InsertBelow(string text) => Component.Document.Blocks.Add(new Paragraph(new Run(text)));
        /// <summary>
        /// Only the document's plain text is saved, and Cancel writes that text back over the whole
        /// document.
        /// </summary>
        public override void SaveComponentState() => savedText = All.Text;
        public override void Cancel() { if(savedText != null) All.Text = savedText; }
        /// <summary>The selected image, if the selection holds one.</summary>
        public byte[] GetImage() {
            // Only an InlineUIContainer directly after the selection start counts. Its child must
            // be an Image whose Source is a BitmapSource, otherwise the method returns null.
            var start = Component.Selection.Start.GetAdjacentElement(LogicalDirection.Forward) as InlineUIContainer;
            var source = (start?.Child as Image)?.Source as System.Windows.Media.Imaging.BitmapSource;
            if(source == null) return null;
            // The bitmap is re-encoded as PNG, whatever its original format.
            var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(source));
            using(var stream = new System.IO.MemoryStream()) { encoder.Save(stream); return stream.ToArray(); }
        }
    }

    /// <summary>The selected cells' text (or formula, or picture) of a spreadsheet; answers go to the clipboard or
    /// into the selected cell.</summary>
    public class SpreadsheetBehaviorSource : TextBehaviorSourceBase<SpreadsheetControl>, IFormulaProviderBehaviorSource, IImageDescriptionBehaviorSource {
        /// <summary>
        /// This holds the value of the cell that was selected at SaveComponentState, or null when
        /// no cell was selected.
        /// </summary>
        DevExpress.Spreadsheet.CellValue saved;
        public SpreadsheetBehaviorSource(SpreadsheetControl component) : base(component) { }
        public override bool IsComponentReadOnly => Component.ReadOnly;
        /// <summary>
        /// The enabled check depends on the behaviour. ExplainFormulaBehavior needs
        /// IsSingleFormulaSelected, GenerateImageDescriptionBehavior needs IsSinglePictureSelected,
        /// and every other behaviour needs IsTextSelected.
        /// </summary>
        public override bool IsEnabled(AIBehavior behavior) {
            if(!Component.IsEnabled) return false;
            if(behavior is ExplainFormulaBehavior) return Component.IsSingleFormulaSelected();
            if(behavior is GenerateImageDescriptionBehavior) return Component.IsSinglePictureSelected();
            return Component.IsTextSelected();
        }
        /// <summary>
        /// Empty cells are skipped. For example, cells showing "x", nothing and "y" give "x" and
        /// "y" on two lines.
        /// </summary>
        public override string GetText() {
            var lines = new List<string>();
            foreach(DevExpress.Spreadsheet.Cell cell in Component.Selection)
                if(!string.IsNullOrEmpty(cell.DisplayText)) lines.Add(cell.DisplayText);
            return string.Join(Environment.NewLine, lines);
        }
        /// <summary>
        /// This returns null when no cell is selected.
        /// </summary>
        public string GetFormula() => Component.SelectedCell?.Formula;
        public byte[] GetImage() => Component.GetImageBytes();
        /// <summary>
        /// The whole answer goes into the selected cell as a text value. With no selected cell
        /// nothing happens.
        /// </summary>
        public override void Replace(string text) { if(Component.SelectedCell != null) Component.SelectedCell.Value = text; }
        /// <summary>
        /// A spreadsheet has no place above or below the selection for text, so both inserts behave
        /// as Replace.
        /// </summary>
        public override void InsertAbove(string text) => Replace(text);
        public override void InsertBelow(string text) => Replace(text);
        public override void SaveComponentState() => saved = Component.SelectedCell?.Value;
        /// <summary>
        /// The saved value goes back into whichever cell is selected when Cancel runs.
        /// </summary>
        public override void Cancel() { if(saved != null && Component.SelectedCell != null) Component.SelectedCell.Value = saved; }
    }

    /// <summary>As SpreadsheetBehaviorSource, with the answer written into the cell without the result window.</summary>
    public class SpreadsheetInplaceBehaviorSource : SpreadsheetBehaviorSource {
        /// <summary>
        /// Only the result dialog differs; selection, enabling and write-back are inherited.
        /// </summary>
        public SpreadsheetInplaceBehaviorSource(SpreadsheetControl component) : base(component) { ShowResultDialog = false; }
    }
}
