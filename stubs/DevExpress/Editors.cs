// Stand-in for DevExpress.XtraEditors (not the real suite). Each editor is a plain WinForms control
// of the nearest kind shown inside the editor (a TextBox for text editors, a CheckBox for CheckEdit,
// a ComboBox for combo editors, a DateTimePicker for DateEdit ...). EditValue, Text and the settings
// kept in Properties are held and read back; the shown control's own events are raised as the editor's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum VistaCalendarViewStyle { Default = 0, MonthView = 1, YearView = 2, YearsGroupView = 4, CenturyView = 8, QuarterView = 16, All = 31 }

    /// <summary>The texts the editors show; only the ids the project asks for.</summary>
    public enum StringId { ImageFilterAllImages }

    /// <summary>The editors' texts: Active answers them (a program may put its own localizer there).</summary>
    public partial class Localizer
    {
        private static Localizer myActive;
        public static Localizer Active { get { return myActive ?? (myActive = new EditResLocalizer()); } set { myActive = value; } }
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.ImageFilterAllImages: return "Imagens|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff";
                default: return id.ToString();
            }
        }
    }

    /// <summary>The editors' default texts.</summary>
    public partial class EditResLocalizer : Localizer { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public partial class SelectionChangingEventArgs : CancelEventArgs
    {
        public SelectionChangingEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);
    public partial class CustomSummaryEventArgs : EventArgs
    {
        public object TotalValue { get; set; }
        public object FieldValue { get; set; }
        public int RowHandle { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object Item { get; set; }
        /// <summary>
        /// Always true in this stub, so a handler cannot tell the two kinds of summary apart; in
        /// the suite this is true only for a total summary and false for a group summary.
        /// </summary>
        public bool IsTotalSummary { get { return true; } }
    }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical, UseControlHeight }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, TopLeft, TopRight, BottomCenter, BottomLeft, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum SvgImageSizeMode { None, Zoom, Stretch, Squeeze, Clip }
    public enum RadioItemHorzAlignment { Near, Center, Far, Left, Right }
    public enum RadioItemVertAlignment { Top, Center, Bottom }
    public enum RadioGroupItemsLayout { Default, Column, Flow }
    [Flags] public enum ShowNullValuePromptOptions { Default = 0, NoText = 1, EditorFocused = 2, EditorReadOnly = 4, EmptyValue = 8, EditorNullValuePrompt = 16 }
    public enum FindPanelBehavior { Default, Search, Filter }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    /// <summary>Something that keeps shared editor appearance (a StyleController or a LayoutControl).</summary>
    public partial interface IStyleController { }
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum StepProgressBarItemState { Inactive, Active }

    /// <summary>Base of the suite's controls: a WinForms control that keeps an appearance and takes ISupportInitialize.</summary>
    public partial class BaseControl : Control, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public object ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object MenuManager { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>An editor: keeps EditValue and its Properties, shows them in an inner WinForms control.</summary>
    public partial class BaseEdit : BaseControl
    {
        readonly RepositoryItem myProperties;
        protected internal Control InnerControl;
        protected object myEditValue;
        protected bool myUpdating;

        public BaseEdit()
        {
            myProperties = CreateRepositoryItem();
            myProperties.OwnerEdit = this;
            InnerControl = CreateInnerControl();
            if (InnerControl != null)
            {
                InnerControl.Dock = DockStyle.Fill;
                Controls.Add(InnerControl);
                InnerControl.KeyDown += (s, e) => OnKeyDown(e);
                InnerControl.KeyUp += (s, e) => OnKeyUp(e);
                InnerControl.KeyPress += (s, e) => OnKeyPress(e);
                InnerControl.Click += (s, e) => OnClick(e);
                InnerControl.DoubleClick += (s, e) => OnDoubleClick(e);
                InnerControl.MouseDown += (s, e) => OnMouseDown(e);
                InnerControl.MouseUp += (s, e) => OnMouseUp(e);
                InnerControl.GotFocus += (s, e) => OnGotFocus(e);
                InnerControl.LostFocus += (s, e) => OnLostFocus(e);
            }
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual Control CreateInnerControl() { return null; }
        /// <summary>A control placed on the editor (a caption on a picture) shows in front of the editor's own inner control.</summary>
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != InnerControl) e.Control.BringToFront(); }
        public RepositoryItem Properties { get { return myProperties; } }
        public virtual string EditorTypeName { get { return myProperties.EditorTypeName; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>
        /// Neither FormatEditValue nor ParseEditValue is ever raised here: the display text comes
        /// from Properties and CustomDisplayText, and typed text goes through ParseText. In the
        /// suite, these events let a handler convert the value on its way to and from the display.
        /// </summary>
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Modified;

        /// <summary>The value the editor holds; setting it shows it and raises EditValueChanged when it changes.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return myEditValue; }
            set { SetEditValue(value, true); }
        }

        protected void SetEditValue(object value, bool show)
        {
            if (Equals(myEditValue, value)) { if (show) ShowValue(); return; }
            var e = new ChangingEventArgs(myEditValue, value);
            EditValueChanging?.Invoke(this, e);
            myProperties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { ShowValue(); return; }
            myEditValue = e.NewValue;
            if (show) ShowValue();
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            myProperties.RaiseEditValueChanged(this, EventArgs.Empty);
            Modified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the held value into the inner control without raising events back.</summary>
        protected void ShowValue()
        {
            myUpdating = true;
            try { ShowValueCore(); } finally { myUpdating = false; }
        }
        protected virtual void ShowValueCore() { if (InnerControl != null) InnerControl.Text = GetDisplayText(); }
        protected virtual string GetDisplayText()
        {
            string s = myProperties.GetDisplayText(myEditValue);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(myEditValue, s); CustomDisplayText(this, e); s = e.DisplayText; }
            return s;
        }
        internal protected virtual void OnPropertiesChanged() { ShowValue(); }

        public virtual object OldEditValue { get; protected set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool ReadOnly { get { return myProperties.ReadOnly; } set { myProperties.ReadOnly = value; } }
        /// <summary>The editor's own font (its appearance's), never its parent's, as in the suite.</summary>
        public override Font Font
        {
            get { return myProperties.Appearance.Font; }
            set { myProperties.Appearance.Font = value; base.Font = value; }
        }
        public BorderStyles BorderStyle { get { return myProperties.BorderStyle; } set { myProperties.BorderStyle = value; } }
        public override string Text { get { return InnerControl != null ? InnerControl.Text : base.Text; } set { if (InnerControl != null) InnerControl.Text = value; else base.Text = value; } }
        public virtual void Reset() { EditValue = null; }
        public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); return !e.Cancel; }
        public virtual void SelectAll() { (InnerControl as TextBoxBase)?.SelectAll(); }
        public virtual void ClosePopup() { }
        public virtual void ShowPopup() { }
        public virtual void RefreshEditValue() { ShowValue(); }
        public new bool Focus() { return InnerControl != null ? InnerControl.Focus() : base.Focus(); }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); myProperties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); myProperties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); myProperties.RaiseKeyPress(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); myProperties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); myProperties.RaiseDoubleClick(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); myProperties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); myProperties.RaiseLeave(this, e); }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); myProperties.RaiseValidating(this, e); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); }
    }

    /// <summary>A text editor shown as a TextBox; the typed text is its EditValue.</summary>
    public partial class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        protected override Control CreateInnerControl()
        {
            var t = new TextBox();
            t.TextChanged += (s, e) => { if (!myUpdating) OnTextTyped(); };
            return t;
        }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        /// <summary>A numeric or date mask that is also the display format formats the value with the mask.</summary>
        protected override string GetDisplayText()
        {
            var m = Properties.Mask;
            if (m.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(m.EditMask) && myEditValue is IFormattable f
                && (m.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric || m.MaskType == DevExpress.XtraEditors.Mask.MaskType.DateTime))
                return f.ToString(m.EditMask, m.Culture ?? CultureInfo.CurrentCulture);
            return base.GetDisplayText();
        }
        protected TextBox TextBox { get { return InnerControl as TextBox; } }
        /// <summary>Text typed by the user becomes the EditValue (parsed into the kind of the value held, when it can be).</summary>
        protected virtual void OnTextTyped()
        {
            SetEditValue(ParseText(InnerControl.Text), false);
            OnTextChanged(EventArgs.Empty);
        }
        protected virtual object ParseText(string text)
        {
            if (myEditValue != null && !(myEditValue is string) && !(myEditValue is DBNull))
            {
                try { return Convert.ChangeType(text, myEditValue.GetType(), CultureInfo.CurrentCulture); } catch { }
            }
            return text;
        }
        protected override void ShowValueCore()
        {
            base.ShowValueCore();
            OnTextChanged(EventArgs.Empty);
        }
        internal protected override void OnPropertiesChanged()
        {
            var t = TextBox;
            if (t != null)
            {
                t.ReadOnly = Properties.ReadOnly;
                t.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                t.CharacterCasing = Properties.CharacterCasing;
                t.PasswordChar = Properties.PasswordChar;
                t.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            }
            base.OnPropertiesChanged();
        }
        public override string Text
        {
            get { return InnerControl.Text; }
            set { EditValue = value; }
        }
        public int SelectionStart { get { return TextBox?.SelectionStart ?? 0; } set { if (TextBox != null) TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox?.SelectionLength ?? 0; } set { if (TextBox != null) TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox?.SelectedText ?? ""; } set { if (TextBox != null) TextBox.SelectedText = value; } }
        public void Select(int start, int length) { TextBox?.Select(start, length); }
        public void DeselectAll() { TextBox?.DeselectAll(); }
        public void ScrollToCaret() { TextBox?.ScrollToCaret(); }
        public void Copy() { TextBox?.Copy(); }
        public void Paste() { TextBox?.Paste(); }
        public void Cut() { TextBox?.Cut(); }
        public void Undo() { TextBox?.Undo(); }
        public bool CanUndo { get { return TextBox?.CanUndo ?? false; } }
        public int MaxLength { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }
        /// <summary>
        /// Spin is declared but never raised in this stub. The suite raises it when the user spins
        /// the value with the arrow keys or the mouse wheel.
        /// </summary>
        public event SpinEventHandler Spin;
    }

    public partial class TextBoxMaskBox
    {
        readonly TextBox myBox;
        internal TextBoxMaskBox(TextBox box) { myBox = box; }
        public int SelectionStart { get { return myBox?.SelectionStart ?? 0; } set { if (myBox != null) myBox.SelectionStart = value; } }
        public void Select(int start, int length) { myBox?.Select(start, length); }
    }

    /// <summary>A text box with its editor buttons beside it; a click on one raises ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        /// <summary>
        /// No editor buttons are drawn here; the inner control is only the TextBox. A button click
        /// therefore arrives only through PerformClick or Ctrl+Enter, whereas the suite draws
        /// Properties.Buttons beside the text and raises ButtonClick when one is clicked.
        /// </summary>
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Raises the click of an editor button, as a press on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Ctrl+Enter presses the first button, as the suite's editors do.
            if (!e.Handled && e.KeyCode == Keys.Enter && e.Control && Properties.Buttons.Count > 0) PerformClick(Properties.Buttons[0]);
        }
    }

    public partial class PopupBaseEdit : ButtonEdit, DevExpress.Utils.Win.IPopupControl
    {
        /// <summary>No popup window of its own here: the inner control shows the list.</summary>
        Control DevExpress.Utils.Win.IPopupControl.PopupWindow { get { return null; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public bool IsPopupOpen { get; protected set; }
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        /// <summary>
        /// Opens no window and never raises QueryPopUp; it only sets IsPopupOpen and raises Popup.
        /// In the suite, QueryPopUp is raised first and a handler can cancel the popup there.
        /// </summary>
        public override void ShowPopup() { IsPopupOpen = true; Popup?.Invoke(this, EventArgs.Empty); }
        public override void ClosePopup() { if (!IsPopupOpen) return; IsPopupOpen = false; CloseUp?.Invoke(this, new CloseUpEventArgs(true) { Value = EditValue }); Closed?.Invoke(this, EventArgs.Empty); }
        /// <summary>The editor's popup window: none here (the inner control shows the list), so null.</summary>
        protected Control GetPopupForm() { return ((DevExpress.Utils.Win.IPopupControl)this).PopupWindow; }
    }

    /// <summary>A date editor shown as a DateTimePicker; an empty value shows blank.</summary>
    public partial class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        protected override Control CreateInnerControl()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " };
            p.ValueChanged += (s, e) => { if (!myUpdating) { SetEditValue(p.Value, false); ShowValue(); } };
            return p;
        }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        public event EventHandler DateTimeChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
        DateTimePicker Picker { get { return (DateTimePicker)InnerControl; } }
        public override object EditValue
        {
            get { return myEditValue; }
            set
            {
                object v = value;
                if (v is string s) v = string.IsNullOrWhiteSpace(s) ? null : (object)DateTime.Parse(s, CultureInfo.CurrentCulture);
                SetEditValue(v, true);
            }
        }
        /// <summary>The date held, or DateTime.MinValue when the editor is empty.</summary>
        public DateTime DateTime
        {
            get { return myEditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value == DateTime.MinValue ? null : (object)value; }
        }
        public DateTime DateOnly { get { return DateTime.Date; } set { DateTime = value; } }
        protected override void ShowValueCore()
        {
            if (myEditValue is DateTime d && d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime)
            {
                string f = Properties.DisplayFormat.FormatString;
                Picker.CustomFormat = string.IsNullOrEmpty(f) || f.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : f;
                Picker.Value = d;
            }
            else Picker.CustomFormat = " ";
        }
        public override string Text { get { return myEditValue == null ? "" : GetDisplayText(); } set { EditValue = value; } }
        internal protected override void OnPropertiesChanged() { Picker.Enabled = !Properties.ReadOnly; ShowValue(); }
    }

    public partial class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemBaseSpinEdit(); }
        public new RepositoryItemBaseSpinEdit Properties { get { return (RepositoryItemBaseSpinEdit)base.Properties; } }
    }

    /// <summary>A time editor: a text box showing the DateTime held with its format.</summary>
    public partial class TimeEdit : BaseSpinEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time { get { return myEditValue is DateTime d ? d : (myEditValue is TimeSpan t ? DateTime.MinValue.Add(t) : DateTime.MinValue); } set { EditValue = value; } }
        public TimeSpan TimeSpan { get { return Time.TimeOfDay; } set { EditValue = DateTime.Today.Add(value); } }
        protected override object ParseText(string text) { DateTime d; return DateTime.TryParse(text, out d) ? (object)d : text; }
    }

    public partial class TimeSpanEdit : TimeEdit
    {
        public new TimeSpan TimeSpan { get { return myEditValue is TimeSpan t ? t : Time.TimeOfDay; } set { EditValue = value; } }
    }

    /// <summary>A numeric editor: a text box whose value is a decimal.</summary>
    public partial class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { myEditValue = 0m; ShowValue(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public decimal Value
        {
            get { try { return myEditValue == null || myEditValue is DBNull ? 0m : Convert.ToDecimal(myEditValue, CultureInfo.CurrentCulture); } catch (FormatException) { return 0m; } }
            set { EditValue = Clamp(value); }
        }
        decimal Clamp(decimal v)
        {
            if (Properties.MinValue != 0 || Properties.MaxValue != 0) { if (v < Properties.MinValue) v = Properties.MinValue; if (v > Properties.MaxValue) v = Properties.MaxValue; }
            return v;
        }
        protected override object ParseText(string text) { decimal d; return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)Clamp(d) : text; }
    }

    public partial class CalcEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }
        public decimal Value { get { try { return Convert.ToDecimal(myEditValue ?? 0m); } catch (FormatException) { return 0m; } } set { EditValue = value; } }
        protected override object ParseText(string text) { decimal d; return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : text; }
    }

    /// <summary>A combo editor shown as a ComboBox that lists Properties.Items.</summary>
    public partial class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => { LoadItems(); };
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        protected override Control CreateInnerControl()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            c.SelectedIndexChanged += (s, e) => { if (!myUpdating && c.SelectedIndex >= 0) SelectedIndex = c.SelectedIndex; };
            c.TextUpdate += (s, e) => { if (!myUpdating) { SetEditValue(c.Text, false); OnTextChanged(EventArgs.Empty); } };
            return c;
        }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        ComboBox Combo { get { return (ComboBox)InnerControl; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected virtual object ItemValue(object item) { return item; }
        void LoadItems()
        {
            myUpdating = true;
            try { Combo.Items.Clear(); foreach (var i in Properties.Items) Combo.Items.Add(i); } finally { myUpdating = false; }
            ShowValue();
        }
        /// <summary>The position in Properties.Items of the item whose value is the EditValue, or -1.</summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    var v = ItemValue(Properties.Items[i]);
                    if (Equals(v, myEditValue) || (v != null && myEditValue != null && v.ToString() == myEditValue.ToString())) return i;
                }
                return -1;
            }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1; // as documented: an invalid index clears the selection
                int old = SelectedIndex;
                EditValue = value == -1 ? null : ItemValue(Properties.Items[value]);
                if (old != value) OnSelectedIndexChanged();
            }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : (myEditValue is string ? null : myEditValue); }
            set { int i = Properties.Items.IndexOf(value); if (i >= 0) SelectedIndex = i; else EditValue = value == null ? null : ItemValue(value); }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
        }
        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }
        public override object EditValue
        {
            get { return myEditValue; }
            set { int old = SelectedIndex; SetEditValue(value, true); if (SelectedIndex != old) OnSelectedIndexChanged(); }
        }
        protected override void ShowValueCore()
        {
            int i = SelectedIndex;
            if (Combo.Items.Count != Properties.Items.Count) { Combo.Items.Clear(); foreach (var it in Properties.Items) Combo.Items.Add(it); }
            if (i >= 0) Combo.SelectedIndex = i; else { Combo.SelectedIndex = -1; Combo.Text = GetDisplayText(); }
        }
        internal protected override void OnPropertiesChanged() { Combo.Enabled = !Properties.ReadOnly; ShowValue(); }
    }


    /// <summary>A combo whose items pair a description with a value; EditValue is the value.</summary>
    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override object ItemValue(object item) { return item is ImageComboBoxItem i ? i.Value : item; }
        public new ImageComboBoxItem SelectedItem { get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; } set { base.SelectedItem = value; } }
    }

    /// <summary>A combo of check items; EditValue is the checked values joined by the separator.</summary>
    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        public void SetEditValue(object value) { EditValue = value; }
        public void CheckAll() { foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }
        public void UnCheckAll() { foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Unchecked; RefreshEditValue(); }
        public override void RefreshEditValue()
        {
            var l = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem i in Properties.Items) if (i.CheckState == CheckState.Checked) l.Add(Convert.ToString(i.Value));
            EditValue = string.Join(Properties.SeparatorChar + " ", l);
        }
    }

    /// <summary>A look-up editor: EditValue is a key of Properties.DataSource and the text shows its DisplayMember.</summary>
    public partial class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
        protected override void ShowValueCore() { InnerControl.Text = Properties.GetDisplayText(myEditValue); }
        protected override object ParseText(string text)
        {
            foreach (var row in DataListHelper.Rows(Properties.DataSource))
                if (string.Equals(Convert.ToString(RepositoryItemLookUpEditBase.Field(row, Properties.DisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
                    return RepositoryItemLookUpEditBase.Field(row, Properties.ValueMember);
            return myEditValue;
        }
        public object GetSelectedDataRow() { return Properties.GetRowByKeyValue(myEditValue); }
        public int ItemIndex
        {
            get { var rows = DataListHelper.Rows(Properties.DataSource); var r = GetSelectedDataRow(); return r == null ? -1 : rows.IndexOf(r); }
            set { var rows = DataListHelper.Rows(Properties.DataSource); EditValue = value >= 0 && value < rows.Count ? RepositoryItemLookUpEditBase.Field(rows[value], Properties.ValueMember) : null; }
        }
    }

    public partial class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    public partial class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEditBase(); }
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }
    }

    public partial class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    public partial class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
    }

    /// <summary>A multi-line text editor (a multi-line TextBox).</summary>
    public partial class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        protected override Control CreateInnerControl()
        {
            var t = (TextBox)base.CreateInnerControl();
            t.Multiline = true; t.ScrollBars = ScrollBars.Vertical; t.AcceptsReturn = true;
            return t;
        }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public bool UseOptimizedRendering { get; set; }
        /// <summary>Adds a line of text at the end.</summary>
        public void AppendLine(string line) { Text = (Text ?? "") + (line ?? "") + Environment.NewLine; }
        public void Clear() { Text = ""; }
        public string[] Lines { get { return TextBox.Lines; } set { Text = string.Join(Environment.NewLine, value); } }
    }


    /// <summary>A check editor shown as a CheckBox; EditValue is ValueChecked or ValueUnchecked.</summary>
    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit() { myEditValue = false; ShowValue(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInnerControl()
        {
            var c = new CheckBox();
            c.CheckStateChanged += (s, e) => { if (!myUpdating) CheckState = c.CheckState; };
            return c;
        }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        CheckBox Box { get { return (CheckBox)InnerControl; } }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState
        {
            get
            {
                if (Equals(myEditValue, Properties.ValueChecked) || Equals(myEditValue, true)) return CheckState.Checked;
                if (Properties.AllowGrayed && (myEditValue == null || Equals(myEditValue, Properties.ValueGrayed))) return CheckState.Indeterminate;
                return CheckState.Unchecked;
            }
            set { EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
        }
        protected override void ShowValueCore() { Box.Text = Properties.Caption; Box.CheckState = CheckState; }
        internal protected override void OnPropertiesChanged() { Box.AutoCheck = !Properties.ReadOnly; ShowValue(); }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    /// <summary>An on/off switch shown as a CheckBox; IsOn is its value.</summary>
    public partial class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemToggleSwitch(); }
        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }
        public bool IsOn { get { return Checked; } set { Checked = value; } }
        public event EventHandler Toggled;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); Toggled?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A radio group: one RadioButton for each item; EditValue is the chosen item's value.</summary>
    public partial class RadioGroup : BaseEdit
    {
        public RadioGroup() { Properties.Items.Changed += (s, e) => ShowValue(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        protected override Control CreateInnerControl() { return new FlowLayoutPanel(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(myEditValue); }
            set { if (value < -1 || value >= Properties.Items.Count) throw new ArgumentOutOfRangeException(nameof(value)); EditValue = value < 0 ? null : Properties.Items[value].Value; }
        }
        public override object EditValue
        {
            get { return myEditValue; }
            set { int old = SelectedIndex; SetEditValue(value, true); if (SelectedIndex != old) { SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty); } }
        }
        protected override void ShowValueCore()
        {
            var p = InnerControl;
            if (p.Controls.Count != Properties.Items.Count)
            {
                p.Controls.Clear();
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    int index = i;
                    var r = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true };
                    r.CheckedChanged += (s, e) => { if (!myUpdating && r.Checked) SelectedIndex = index; };
                    p.Controls.Add(r);
                }
            }
            int sel = SelectedIndex;
            for (int i = 0; i < p.Controls.Count; i++) ((RadioButton)p.Controls[i]).Checked = i == sel;
        }
    }

    /// <summary>A picture editor shown as a PictureBox; EditValue is the image (or its bytes).</summary>
    public partial class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        protected override Control CreateInnerControl() { return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }; }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        /// <summary>Raised when the picture (the EditValue) changes.</summary>
        public event EventHandler ImageChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ImageChanged?.Invoke(this, EventArgs.Empty); }
        public Image Image
        {
            get
            {
                if (myEditValue is Image i) return i;
                if (myEditValue is byte[] b && b.Length > 0) { try { return Image.FromStream(new System.IO.MemoryStream(b)); } catch (ArgumentException) { } }
                return null;
            }
            set { EditValue = value; }
        }
        protected override void ShowValueCore() { ((PictureBox)InnerControl).Image = Image; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        /// <summary>Asks for a picture file (filter from Localizer.Active) and shows it.</summary>
        public void LoadImage()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = Localizer.Active.GetLocalizedString(StringId.ImageFilterAllImages) })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(dlg.FileName)));
            }
        }
    }

    public partial class ColorEdit : PopupBaseEdit { public Color Color { get { return myEditValue is Color c ? c : Color.Empty; } set { EditValue = value; } } }
    public partial class ColorPickEdit : ColorEdit { }
    /// <summary>A text box holding tokens (Properties.Tokens); EditValue is the chosen values joined by commas.</summary>
    public partial class TokenEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTokenEdit(); }
        protected override Control CreateInnerControl() { return new TextBox(); }
        public new RepositoryItemTokenEdit Properties { get { return (RepositoryItemTokenEdit)base.Properties; } }
        List<TokenEditToken> mySelected { get { return Properties.SelectedItems; } }
        /// <summary>The tokens chosen; EditValue lists their values joined by commas.</summary>
        public List<TokenEditToken> SelectedItems { get { return mySelected; } }
        public void SelectItem(object value)
        {
            var t = Properties.Tokens.Find(x => Equals(x.Value, value) || (x.Value != null && value != null && x.Value.ToString() == value.ToString()));
            if (t == null || mySelected.Contains(t)) return;
            mySelected.Add(t);
            EditValue = string.Join(", ", mySelected.ConvertAll(x => Convert.ToString(x.Value)));
        }
        protected override void ShowValueCore() { InnerControl.Text = string.Join(", ", mySelected.ConvertAll(x => x.Description)); }
    }
    public enum TokenEditMode { Default, Manual }
    public partial class TokenEditToken
    {
        public TokenEditToken() { }
        public TokenEditToken(string description, object value) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A progress bar (WinForms ProgressBar); Position is its value.</summary>
    public partial class ProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        protected override Control CreateInnerControl() { return new ProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        ProgressBar Bar { get { return (ProgressBar)InnerControl; } }
        public int Position { get { return myEditValue == null ? 0 : Convert.ToInt32(myEditValue); } set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); } }
        public void PerformStep() { Position += Properties.Step; }
        public void Increment(int value) { Position += value; }
        public void Decrement(int value) { Position -= value; }
        protected override void ShowValueCore() { Bar.Minimum = Properties.Minimum; Bar.Maximum = Properties.Maximum; Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position)); }
    }

    public partial class MarqueeProgressBarControl : ProgressBarControl
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }
    }

    public partial class TrackBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTrackBar(); }
        protected override Control CreateInnerControl() { var t = new TrackBar(); t.ValueChanged += (s, e) => { if (!myUpdating) SetEditValue(t.Value, false); }; return t; }
        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
        public int Value { get { return myEditValue == null ? 0 : Convert.ToInt32(myEditValue); } set { EditValue = value; } }
        protected override void ShowValueCore() { var t = (TrackBar)InnerControl; t.Minimum = Properties.Minimum; t.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); t.Value = Math.Max(t.Minimum, Math.Min(t.Maximum, Value)); }
    }

    public partial class ZoomTrackBarControl : TrackBarControl
    {
        /// <summary>Raised when the value changes.</summary>
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    public partial class RangeTrackBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRangeTrackBar(); }
        public new RepositoryItemRangeTrackBar Properties { get { return (RepositoryItemRangeTrackBar)base.Properties; } }
        public TrackBarRange Value { get { return myEditValue as TrackBarRange ?? new TrackBarRange(); } set { EditValue = value; } }
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A caption (WinForms Label). It sizes itself to its whole text (AutoSizeMode Default or Horizontal;
    /// Vertical keeps its width and grows in height; None keeps its size) and shows its appearance's colours and font.</summary>
    public partial class LabelControl : Label, ISupportInitialize
    {
        LabelAutoSizeMode myAutoSizeMode;
        public LabelControl() { AutoSize = true; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return myAutoSizeMode; }
            set { myAutoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        void FitHeight()
        {
            if (myAutoSizeMode == LabelAutoSizeMode.Vertical)
                Height = TextRenderer.MeasureText(Text ?? "", Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        public override Color ForeColor { get { return Appearance.ForeColor.IsEmpty ? base.ForeColor : Appearance.ForeColor; } set { base.ForeColor = value; } }
        public override Color BackColor { get { return Appearance.BackColor.IsEmpty ? base.BackColor : Appearance.BackColor; } set { base.BackColor = value; } }
        public override Font Font { get { return Appearance.HasFont ? Appearance.Font : base.Font; } set { base.Font = value; } }
        /// <summary>The text is aligned as the appearance says, where it says (taken when the label is painted).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int a = (int)TextAlign, row = a >= 0x100 ? 0x100 : a >= 0x10 ? 0x10 : 0x1, col = a / row;
            var t = Appearance.TextOptions;
            if (t.VAlignment != VertAlignment.Default) row = t.VAlignment == VertAlignment.Top ? 0x1 : t.VAlignment == VertAlignment.Center ? 0x10 : 0x100;
            if (t.HAlignment != HorzAlignment.Default) col = t.HAlignment == HorzAlignment.Near ? 1 : t.HAlignment == HorzAlignment.Center ? 2 : 4;
            if ((int)TextAlign != row * col) TextAlign = (ContentAlignment)(row * col);
            base.OnPaint(e);
        }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        /// <summary>
        /// AllowHtmlString is kept but has no effect: the Label paints the text exactly as it is
        /// given, tags included. HyperlinkClick is never raised. In the suite, the label renders
        /// its HTML tags and raises HyperlinkClick when a link is clicked.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public object StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public event EventHandler<DevExpress.Utils.HyperlinkClickEventArgs> HyperlinkClick;
        public void BeginInit() { }
        public void EndInit() { }
    }


    public enum ButtonStyles { Default, Flat, HotFlat, Office2003, Simple, Style3D, UltraFlat, NoBorder }

    /// <summary>A push button (WinForms Button).</summary>
    public partial class SimpleButton : BaseControl, IButtonControl
    {
        readonly Button myButton = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
        public SimpleButton()
        {
            Controls.Add(myButton);
            myButton.Click += (s, e) => OnClick(e);
            myButton.MouseDown += (s, e) => OnMouseDown(e);
            myButton.MouseUp += (s, e) => OnMouseUp(e);
            myButton.KeyDown += (s, e) => OnKeyDown(e);
            myButton.GotFocus += (s, e) => OnGotFocus(e);
            myButton.LostFocus += (s, e) => OnLostFocus(e);
            Size = new Size(75, 23);
        }
        public override string Text { get { return base.Text; } set { base.Text = value; myButton.Text = value; } }
        /// <summary>Set on the form when the button is clicked, as a WinForms Button does.</summary>
        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value) { myButton.NotifyDefault(value); }
        public void PerformClick() { if (Enabled && Visible) OnClick(EventArgs.Empty); }
        protected override void OnClick(EventArgs e)
        {
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public ButtonStyles ButtonStyle { get; set; }
        public DevExpress.XtraEditors.Controls.PaintStyles PaintStyle { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        public ImageAlignToText ImageToTextAlignment { get { return ImageOptions.ImageToTextAlignment; } set { ImageOptions.ImageToTextAlignment = value; } }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; myButton.Image = value; } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        /// <summary>The size the caption needs.</summary>
        public Size CalcBestSize() { var s = TextRenderer.MeasureText(Text ?? "", Font); return new Size(s.Width + 16, Math.Max(s.Height + 8, 23)); }
    }

    public partial class SimpleButtonImageOptions : ImageCollectionImageOptions
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageLocation ImageLocation { get { return Location; } set { Location = value; } }
    }

    /// <summary>A button that stays down (Checked) until pressed again.</summary>
    public partial class CheckButton : SimpleButton
    {
        bool myChecked;
        /// <summary>
        /// GroupIndex and AllowAllUnchecked are kept but have no effect. Checking one button leaves
        /// the others in its group as they are, while the suite unchecks the other CheckButtons
        /// that share the group index.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        public bool Checked
        {
            get { return myChecked; }
            set { if (myChecked == value) return; myChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }
    public enum ScrollUIMode { Default, Desktop, Touch, Fluent }
    /// <summary>Application-wide editor settings, kept.</summary>
    public static partial class WindowsFormsSettings { public static ScrollUIMode ScrollUIMode { get; set; } }
    public partial class ShowDropDownControlEventArgs : EventArgs { public ShowDropDownControlEventArgs(object control) { DropDownControl = control; } public object DropDownControl { get; set; } public bool Allow { get; set; } = true; }
    public partial class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public object MenuManager { get; set; }
        /// <summary>Raised before the drop-down shows; Allow = false keeps it closed.</summary>
        public event EventHandler<ShowDropDownControlEventArgs> ShowDropDownControl;
        public void ShowDropDown()
        {
            var a = new ShowDropDownControlEventArgs(DropDownControl); ShowDropDownControl?.Invoke(this, a);
            if (a.Allow) (a.DropDownControl as DevExpress.XtraBars.PopupMenu)?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>A panel (WinForms Panel) with the suite's border kind and appearance. Its border takes 2 pixels on each
    /// side of the client area (none without a border), so a docked child gets the room it gets in the suite.
    /// A docked child that sets its own size while the panel lays it out (a button strip that keeps its own height against
    /// the dock) keeps the size it set: a layout asked for while one runs, or for a change of bounds when the panel and its
    /// children stand as its last layout left them (the child's own size coming back from the window system), does not run.</summary>
    public partial class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles myBorderStyle;
        bool myLayingOut;
        List<object> myLaidOut;
        public PanelControl() { Padding = new Padding(2); }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (myLayingOut || (levent.AffectedProperty == "Bounds" && myLaidOut != null && System.Linq.Enumerable.SequenceEqual(myLaidOut, Arrangement()))) return;
            myLayingOut = true;
            try { base.OnLayout(levent); }
            finally { myLayingOut = false; }
            myLaidOut = Arrangement();
        }
        /// <summary>What a layout of the panel depends on: its room, and each child's bounds, visibility, dock and anchors.</summary>
        List<object> Arrangement()
        {
            var l = new List<object> { DisplayRectangle };
            foreach (Control c in Controls) { l.Add(c); l.Add(c.Bounds); l.Add(c.Visible); l.Add(c.Dock); l.Add(c.Anchor); }
            return l;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get { return myBorderStyle; }
            set { myBorderStyle = value; Padding = value == BorderStyles.NoBorder ? Padding.Empty : new Padding(2); }
        }
        public ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get; set; }
        public object StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption; the caption is its Text.</summary>
    public partial class GroupControl : PanelControl
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        /// <summary>
        /// ShowCaption and the caption appearances are kept, but no caption is drawn, because a
        /// WinForms Panel does not paint its Text. The suite draws the caption in a header above
        /// the group's content.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public GroupStyle GroupStyle { get; set; }
        public ImageCollectionImageOptions CaptionImageOptions { get; } = new ImageCollectionImageOptions();
        public GroupControlCustomButtonCollection CustomHeaderButtons { get; } = new GroupControlCustomButtonCollection();
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }
    public partial class GroupControlCustomButtonCollection : CollectionBase
    {
        public void AddRange(object[] buttons) { foreach (var b in buttons) List.Add(b); }
    }

    public partial class SplitGroupPanel : PanelControl
    {
        public bool ShowCaption { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    /// <summary>Two panels split side by side (or one above the other when Horizontal is false).</summary>
    public partial class SplitContainerControl : BaseControl
    {
        readonly Splitter mySplitter = new Splitter();
        bool myHorizontal = true;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(); Panel2 = new SplitGroupPanel();
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2); Controls.Add(mySplitter); Controls.Add(Panel1);
            Arrange();
            Size = new Size(400, 200);
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get { return myHorizontal; } set { myHorizontal = value; Arrange(); } }
        public SplitFixedPanel FixedPanel { get; set; } = SplitFixedPanel.Panel1;
        public SplitPanelVisibility PanelVisibility { get { return myVisibility; } set { myVisibility = value; Panel1.Visible = value != SplitPanelVisibility.Panel2; Panel2.Visible = value != SplitPanelVisibility.Panel1; } }
        SplitPanelVisibility myVisibility;
        /// <summary>
        /// CollapsePanel and Collapsed are only kept values, and FixedPanel is one too. Setting
        /// Collapsed hides nothing, and resizing does not keep the fixed panel's size. In the
        /// suite, Collapsed hides the panel named by CollapsePanel.
        /// </summary>
        public SplitCollapsePanel CollapsePanel { get; set; }
        public bool Collapsed { get; set; }
        public int SplitterPosition { get { return myHorizontal ? Panel1.Width : Panel1.Height; } set { if (myHorizontal) Panel1.Width = value; else Panel1.Height = value; } }
        void Arrange() { Panel1.Dock = myHorizontal ? DockStyle.Left : DockStyle.Top; mySplitter.Dock = Panel1.Dock; }
        public SplitContainerControl Panels { get { return this; } }
    }

    public partial class XtraScrollableControl : ScrollableControl, ISupportInitialize
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public int ScrollBarSmallChange { get; set; } = 5;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SplitterControl : Splitter { }

    /// <summary>A form (WinForms Form) with the suite's appearance settings.</summary>
    public partial class XtraForm : Form, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public FormBorderEffect FormBorderEffect { get; set; }
        public bool AllowMdiBar { get; set; }
        public object HtmlText { get; set; }
        /// <summary>Whether the title bar offers to close the form (plain WinForms: its control box).</summary>
        public bool CloseBox { get { return ControlBox; } set { ControlBox = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public partial class FormIconOptions
    {
        public Icon Icon { get; set; }
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    /// <summary>A user control (WinForms UserControl).</summary>
    public partial class XtraUserControl : UserControl, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Message boxes: the WinForms MessageBox.</summary>
    public static partial class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        /// <summary>
        /// The look-and-feel argument is ignored; the plain WinForms MessageBox shows the text.
        /// </summary>
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        /// <summary>
        /// This overload shows only an OK button and no icon, whatever Buttons and Icon hold. Both
        /// a null array and a filled one map to the value 0 of MessageBoxButtons. The suite shows
        /// the given buttons and icon.
        /// </summary>
        public static DialogResult Show(XtraMessageBoxArgs args) { return MessageBox.Show(args.Owner, args.Text, args.Caption, args.Buttons == null ? MessageBoxButtons.OK : (MessageBoxButtons)0); }
    }
    public partial class XtraMessageBoxArgs
    {
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public bool AllowHtmlText { get; set; }
    }

    public static partial class XtraInputBox
    {
        /// <summary>
        /// No dialog is shown here: the default response comes straight back. The suite shows an
        /// input dialog and returns what the user typed, or null on cancel.
        /// </summary>
        public static string Show(string prompt, string title, string defaultResponse) { return defaultResponse; }
        public static string Show(IWin32Window owner, string prompt, string title, string defaultResponse) { return Show(prompt, title, defaultResponse); }
    }

    public partial class XtraOpenFileDialog : Component
    {
        readonly OpenFileDialog myDialog = new OpenFileDialog();
        public XtraOpenFileDialog() { }
        public XtraOpenFileDialog(IContainer container) { container?.Add(this); }
        public string FileName { get { return myDialog.FileName; } set { myDialog.FileName = value; } }
        public string[] FileNames { get { return myDialog.FileNames; } }
        string myFilter = "";
        /// <summary>Kept as given; it reaches the dialog (which checks it) when the dialog is shown.</summary>
        public string Filter { get { return myFilter; } set { myFilter = value ?? ""; } }
        public int FilterIndex { get { return myDialog.FilterIndex; } set { myDialog.FilterIndex = value; } }
        public string Title { get { return myDialog.Title; } set { myDialog.Title = value; } }
        public string InitialDirectory { get { return myDialog.InitialDirectory; } set { myDialog.InitialDirectory = value; } }
        public bool Multiselect { get { return myDialog.Multiselect; } set { myDialog.Multiselect = value; } }
        public bool CheckFileExists { get { return myDialog.CheckFileExists; } set { myDialog.CheckFileExists = value; } }
        public bool CheckPathExists { get { return myDialog.CheckPathExists; } set { myDialog.CheckPathExists = value; } }
        public bool RestoreDirectory { get { return myDialog.RestoreDirectory; } set { myDialog.RestoreDirectory = value; } }
        public string DefaultExt { get { return myDialog.DefaultExt; } set { myDialog.DefaultExt = value; } }
        public DialogResult ShowDialog() { myDialog.Filter = myFilter; return myDialog.ShowDialog(); }
        public DialogResult ShowDialog(IWin32Window owner) { myDialog.Filter = myFilter; return myDialog.ShowDialog(owner); }
    }

    public partial class XtraSaveFileDialog : Component
    {
        readonly SaveFileDialog myDialog = new SaveFileDialog();
        public XtraSaveFileDialog() { }
        public XtraSaveFileDialog(IContainer container) { container?.Add(this); }
        public string FileName { get { return myDialog.FileName; } set { myDialog.FileName = value; } }
        public string Filter { get { return myDialog.Filter; } set { myDialog.Filter = value; } }
        public int FilterIndex { get { return myDialog.FilterIndex; } set { myDialog.FilterIndex = value; } }
        public string Title { get { return myDialog.Title; } set { myDialog.Title = value; } }
        public string InitialDirectory { get { return myDialog.InitialDirectory; } set { myDialog.InitialDirectory = value; } }
        public bool RestoreDirectory { get { return myDialog.RestoreDirectory; } set { myDialog.RestoreDirectory = value; } }
        public string DefaultExt { get { return myDialog.DefaultExt; } set { myDialog.DefaultExt = value; } }
        public bool CheckFileExists { get { return myDialog.CheckFileExists; } set { myDialog.CheckFileExists = value; } }
        public bool AddExtension { get { return myDialog.AddExtension; } set { myDialog.AddExtension = value; } }
        public DialogResult ShowDialog() { return myDialog.ShowDialog(); }
        public DialogResult ShowDialog(IWin32Window owner) { return myDialog.ShowDialog(owner); }
    }

    public partial class XtraFolderBrowserDialog : Component
    {
        readonly FolderBrowserDialog myDialog = new FolderBrowserDialog();
        public XtraFolderBrowserDialog() { }
        public XtraFolderBrowserDialog(IContainer container) { container?.Add(this); }
        public string SelectedPath { get { return myDialog.SelectedPath; } set { myDialog.SelectedPath = value; } }
        public string Description { get { return myDialog.Description; } set { myDialog.Description = value; } }
        /// <summary>
        /// Title is kept but never reaches the FolderBrowserDialog, and DialogStyle is ignored.
        /// Only Description is shown in the dialog.
        /// </summary>
        public string Title { get; set; }
        public DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle DialogStyle { get; set; }
        public bool ShowNewFolderButton { get { return myDialog.ShowNewFolderButton; } set { myDialog.ShowNewFolderButton = value; } }
        public DialogResult ShowDialog() { return myDialog.ShowDialog(); }
        public DialogResult ShowDialog(IWin32Window owner) { return myDialog.ShowDialog(owner); }
    }

    /// <summary>Keeps shared editor appearance; editors name it as their StyleController.</summary>
    public partial class StyleController : Component, ISupportInitialize, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list box (WinForms ListBox) holding Items or a DataSource.</summary>
    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        public object StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public object StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This Items collection hides the base CheckedListBox.Items and is a separate collection.
        /// Items added to it are counted, checked and read back, but are not shown in the list on
        /// screen. In the suite, the items in Items are the ones the list displays.
        /// </summary>
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public int ItemCount { get { return Items.Count; } }
        public object GetItemValue(int index) { return Items[index].Value; }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) Items[i].CheckState = CheckState.Checked; }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) Items[i].CheckState = CheckState.Unchecked; }
        public void BeginInit() { }
        public void EndInit() { }
    }


    public partial class SvgImageBox : PictureBox, ISupportInitialize
    {
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public new SvgImageSizeMode SizeMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarCodeControl : BaseControl
    {
        public object Symbology { get; set; }
        /// <summary>
        /// Module and AutoModule are kept but not used. ExportToImage always sizes the code to the
        /// control's Width and Height. In the suite, Module sets the width of the narrowest bar,
        /// and AutoModule fits the bars to the control.
        /// </summary>
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;
        public double Module { get; set; } = 1;
        public override string Text { get { return base.Text; } set { base.Text = value; } }
        /// <summary>The bar code of Text in the Symbology's kind, as a picture of the control's size, drawn by ZXing.Net
        /// (Code 128, QR, Interleaved 2 of 5 / ITF-14); no writer here draws Micro QR.</summary>
        public Image ExportToImage()
        {
            var writer = new ZXing.BarcodeWriter { Options = new ZXing.Common.EncodingOptions { Width = Math.Max(1, Width), Height = Math.Max(1, Height), PureBarcode = !ShowText } };
            switch (Symbology)
            {
                case DevExpress.XtraPrinting.BarCode.QRCodeGenerator qr:
                    writer.Format = ZXing.BarcodeFormat.QR_CODE;
                    var o = new ZXing.QrCode.QrCodeEncodingOptions { Width = writer.Options.Width, Height = writer.Options.Height, Margin = qr.IncludeQuietZone ? 4 : 0 };
                    o.ErrorCorrection = qr.ErrorCorrectionLevel == DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.L ? ZXing.QrCode.Internal.ErrorCorrectionLevel.L
                        : qr.ErrorCorrectionLevel == DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.Q ? ZXing.QrCode.Internal.ErrorCorrectionLevel.Q
                        : qr.ErrorCorrectionLevel == DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.H ? ZXing.QrCode.Internal.ErrorCorrectionLevel.H : ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
                    if (qr.Version != DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion) o.QrVersion = (int)qr.Version;
                    writer.Options = o;
                    break;
                case DevExpress.XtraPrinting.BarCode.Interleaved2of5Generator _: writer.Format = ZXing.BarcodeFormat.ITF; break;
                case DevExpress.XtraPrinting.BarCode.MicroQRCodeGenerator _: throw new NotSupportedException("No Micro QR code writer is available.");
                default: writer.Format = ZXing.BarcodeFormat.CODE_128; break;
            }
            return writer.Write(Text ?? "");
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2 }

    /// <summary>Error marks on controls: the WinForms ErrorProvider.</summary>
    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly System.Windows.Forms.ErrorProvider myProvider = new System.Windows.Forms.ErrorProvider();
        readonly System.Collections.Generic.Dictionary<Control, string> myErrors = new System.Collections.Generic.Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public DXErrorProvider(ContainerControl parent) { ContainerControl = parent; }
        public ContainerControl ContainerControl { get { return myProvider.ContainerControl; } set { myProvider.ContainerControl = value; } }
        public void SetError(Control control, string text) { SetError(control, text, ErrorType.Default); }
        /// <summary>
        /// The error type is ignored, so every error shows the same ErrorProvider icon. The suite
        /// shows a different icon for each ErrorType.
        /// </summary>
        public void SetError(Control control, string text, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(text)) myErrors.Remove(control); else myErrors[control] = text;
            myProvider.SetError(control, text ?? "");
            if (control is BaseEdit b) b.ErrorText = text;
        }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { myProvider.SetIconAlignment(control, alignment); }
        public void ClearErrors() { foreach (var c in new System.Collections.Generic.List<Control>(myErrors.Keys)) SetError(c, ""); }
        public System.Collections.Generic.IList<Control> GetControlsWithError() { return new System.Collections.Generic.List<Control>(myErrors.Keys); }
    }
}
