// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask (not the real suite): the
// settings an editor keeps (its "Properties") and the item lists of combo, radio and look-up editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public static partial class MaskSettings { }
    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public void Set(string name, object value) { if (name == "mask") EditMask = Convert.ToString(value); }
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Opened, Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, Redo, Undo, Delete, OK, Search, Clear, Separator, DropDown }
    public enum CheckStyles { Standard, Radio, UserDefined }
    public enum CameraMenuItemVisibility { Auto, Always, Never, Disabled = Never }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    public partial class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        /// <summary>
        /// Only the kind, caption, width, flags, tool tip and tag are kept here; the image,
        /// shortcut, appearance and super tip arguments are dropped, while DevExpress stores them
        /// on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, bool enableImageTransparency)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ToolTip = toolTip; Tag = tag; }
        /// <summary>
        /// Here too the image options, shortcut, the four appearances, super tip and tool tip
        /// anchor are dropped, while DevExpress keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, DevExpress.Utils.ToolTipAnchor toolTipAnchor)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ToolTip = toolTip; Tag = tag; }
        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        public int Index { get; internal set; }
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { button.Index = Count; return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public void Insert(int index, EditorButton button) { List.Insert(index, button); Renumber(); }
        public void Remove(EditorButton button) { List.Remove(button); Renumber(); }
        public int IndexOf(EditorButton button) { return List.IndexOf(button); }
        void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ConvertEditValueEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public partial class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(bool accept) { AcceptValue = accept; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public partial class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object value) { DisplayValue = value; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    /// <summary>An item list that tells its owner when it changes, so the shown control follows.</summary>
    public partial class NotifyingList : CollectionBase
    {
        int myUpdates;
        internal event EventHandler Changed;
        public void BeginUpdate() { myUpdates++; }
        public void EndUpdate() { if (myUpdates > 0 && --myUpdates == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected void Notify() { if (myUpdates == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { Notify(); }
        protected override void OnRemoveComplete(int index, object value) { Notify(); }
        protected override void OnClearComplete() { Notify(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Notify(); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public bool Contains(object item) { return List.Contains(item); }
        public void Remove(object item) { List.Remove(item); }
        public void Insert(int index, object item) { List.Insert(index, item); }
    }

    public partial class ComboBoxItemCollection : NotifyingList
    {
        public ComboBoxItemCollection() { }
        /// <summary>
        /// The owner argument is ignored in this stub, while DevExpress's collection keeps the
        /// properties object that owns it; listeners hear of changes only through the Changed
        /// event.
        /// </summary>
        public ComboBoxItemCollection(object owner) { }
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void AddRange(ICollection items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
    }

    public partial class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public partial class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : base(value) { Description = Convert.ToString(value); }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : base(description) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description ?? ""; }
    }

    public partial class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public ImageComboBoxItemCollection() { }
        public ImageComboBoxItemCollection(object owner) { }
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)List[index]; } set { List[index] = value; } }
        public void Add(string description, object value, int imageIndex) { List.Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public void AddEnum(Type enumType) { BeginUpdate(); try { foreach (var v in Enum.GetValues(enumType)) List.Add(new ImageComboBoxItem(v.ToString(), v)); } finally { EndUpdate(); } }
        public void AddEnum<T>() { AddEnum(typeof(T)); }
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in List) if (Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString())) return i;
            return null;
        }
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) { Value = value; Description = description; Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) { Value = value; Description = description; Enabled = enabled; Tag = tag; }
        public RadioGroupItem(object value, string description, bool enabled, object tag, string toolTip) : this(value, description, enabled, tag) { ToolTip = toolTip; }
        public string ToolTip { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description ?? ""; }
    }

    public partial class RadioGroupItemCollection : NotifyingList
    {
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } set { List[index] = value; } }
        public int Add(RadioGroupItem item) { return List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value) || (value != null && this[i].Value != null && this[i].Value.ToString() == value.ToString())) return i;
            return -1;
        }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        { FieldName = fieldName; Caption = caption; Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        /// <summary>
        /// The allowSort argument is dropped here, while DevExpress stores it in the column's
        /// AllowSort setting.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public partial class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public LookUpColumnInfo this[string fieldName] { get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; } }
        public int Add(LookUpColumnInfo column) { return List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) List.Add(c); }
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public partial class CheckedListBoxItemCollection : NotifyingList
    {
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public int Add(object value) { return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, bool isChecked) { return List.Add(new CheckedListBoxItem(value, isChecked)); }
        public int Add(object value, string description) { return List.Add(new CheckedListBoxItem(value, description)); }
        public int Add(object value, string description, CheckState state, bool enabled) { return List.Add(new CheckedListBoxItem(value, description, state) { Enabled = enabled }); }
        /// <summary>The values of the checked items, in order.</summary>
        public List<object> GetCheckedValues() { var l = new List<object>(); foreach (CheckedListBoxItem i in List) if (i.CheckState == CheckState.Checked) l.Add(i.Value); return l; }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) List.Add(i); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings an editor keeps; the editor reads them when it shows its value.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        bool myReadOnly;
        public bool ReadOnly { get { return myReadOnly; } set { myReadOnly = value; OwnerEdit?.OnPropertiesChanged(); } }
        public bool Enabled { get; set; } = true;
        public string Name { get; set; } = "";
        public DefaultBoolean AllowNullInput { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; } = "";
        public bool AllowFocused { get; set; } = true;
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyUp;
        public event EventHandler Leave;
        public event EventHandler Enter;
        public event CancelEventHandler Validating;
        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        /// <summary>The text shown for a value: the CustomDisplayText handler, else DisplayFormat.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string s = DisplayFormat.GetDisplayText(editValue);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(editValue, s); CustomDisplayText(this, e); s = e.DisplayText; }
            return s;
        }
        public string GetDisplayText(FormatInfo format, object editValue) { return (format ?? DisplayFormat).GetDisplayText(editValue); }
        /// <summary>
        /// This name is built from the type name, so RepositoryItemComboBox gives "ComboBox" and
        /// RepositoryItemProgressBar gives "ProgressBar", while DevExpress returns the editor class
        /// name, such as "ComboBoxEdit".
        /// </summary>
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public virtual BaseEdit CreateEditor() { return null; }
        /// <summary>
        /// Only ReadOnly, NullText and the two formats are copied here, and subclasses add nothing,
        /// so items, buttons, masks and handlers stay behind; DevExpress copies all settings and
        /// event handlers of the source item.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { if (item == null) return; ReadOnly = item.ReadOnly; NullText = item.NullText; DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat); }
        /// <summary>
        /// BeginUpdate, EndUpdate, BeginInit and EndInit do nothing here; in DevExpress EndUpdate
        /// and EndInit apply the changes made since the matching Begin call to the editors.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskProperties MaskSettings { get { return Mask; } }
        int myMaxLength;
        public int MaxLength { get { return myMaxLength; } set { myMaxLength = value; OwnerEdit?.OnPropertiesChanged(); } }
        CharacterCasing myCasing;
        public CharacterCasing CharacterCasing { get { return myCasing; } set { myCasing = value; OwnerEdit?.OnPropertiesChanged(); } }
        char myPassword;
        public char PasswordChar { get { return myPassword; } set { myPassword = value; OwnerEdit?.OnPropertiesChanged(); } }
        bool mySystemPassword;
        public bool UseSystemPasswordChar { get { return mySystemPassword; } set { mySystemPassword = value; OwnerEdit?.OnPropertiesChanged(); } }
        public bool HideSelection { get; set; } = true;
        public TextEditStyles TextEditStyle { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public event SpinEventHandler Spin;
        public override BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// Both events fire together in this stub, ButtonPressed first; DevExpress raises
        /// ButtonPressed when the button goes down and ButtonClick only when a full click
        /// completes.
        /// </summary>
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public ShowDropDown ShowDropDown { get; set; }
        public Size PopupFormSize { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public Color AutomaticColor { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public bool HighlightHolidays { get; set; } = true;
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d"; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MaxDate { get { return MaxValue; } set { MaxValue = value; } }
        public DateTime MinDate { get { return MinValue; } set { MinValue = value; } }
        public DevExpress.XtraEditors.Repository.CalendarView CalendarView { get; set; }
        public DevExpress.XtraEditors.Controls.VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public bool ShowClear { get; set; } = true;
        /// <summary>Styles the calendar's day cells (kept: the stand-in's calendar, a DateTimePicker, draws no cells to ask it about).</summary>
        public DevExpress.XtraEditors.Calendar.ICalendarCellStyleProvider CellStyleProvider { get; set; }
        public override BaseEdit CreateEditor() { return new DateEdit(); }
    }
    public enum CalendarView { Default, Classic, Vista, TouchUI, Fluent }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemBaseSpinEdit() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "t"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "t"; }
        public DevExpress.XtraEditors.Repository.TimeEditStyle TimeEditStyle { get; set; }
        public override BaseEdit CreateEditor() { return new TimeEdit(); }
    }
    public enum TimeEditStyle { SpinButtons, TouchUI }

    public partial class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        public int Precision { get; set; } = 6;
        public override BaseEdit CreateEditor() { return new CalcEdit(); }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = CreateItems(); }
        protected virtual ComboBoxItemCollection CreateItems() { return new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items { get; }
        public bool Sorted { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;
        public DevExpress.XtraEditors.ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); SelectedValueChanged?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public DevExpress.Utils.DefaultBoolean InplaceModeImmediatePostChanges { get; set; }
        protected override ComboBoxItemCollection CreateItems() { return new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue)
        {
            var i = Items.GetItem(editValue);
            return i != null ? i.Description : base.GetDisplayText(editValue);
        }
        public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(); }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool IncrementalSearch { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public bool SelectAllItemVisible { get; set; } = true;
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(); }
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object myDataSource;
        public object DataSource { get { return myDataSource; } set { myDataSource = value; OwnerEdit?.OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public int DropDownRows { get; set; } = 7;
        public BestFitMode BestFitMode { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public object KeyValue(object row) { return Field(row, ValueMember); }
        /// <summary>The row of DataSource whose ValueMember field equals the value, or null.</summary>
        /// <summary>The position in DataSource of the row whose ValueMember equals the key, or -1.</summary>
        public int GetIndexByKeyValue(object keyValue) { var row = GetRowByKeyValue(keyValue); return row == null ? -1 : DataListHelper.Rows(DataSource).IndexOf(row); }
        public object GetRowByKeyValue(object keyValue)
        {
            if (keyValue == null || DataSource == null) return null;
            foreach (var row in DataListHelper.Rows(DataSource)) { var k = Field(row, ValueMember); if (Equals(k, keyValue) || (k != null && k.ToString() == keyValue.ToString())) return row; }
            return null;
        }
        internal static object Field(object row, string member) { return string.IsNullOrEmpty(member) ? row : DataListHelper.GetValue(row, member); }
        public string GetDisplayTextByKeyValue(object keyValue) { return GetDisplayText(keyValue); }
        public override string GetDisplayText(object editValue)
        {
            var row = GetRowByKeyValue(editValue);
            if (row != null) return Convert.ToString(Field(row, DisplayMember));
            return editValue == null || editValue is DBNull ? NullText : base.GetDisplayText(editValue);
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int AutoSearchColumnIndex { get; set; }
        public int PopupWidth { get; set; }
        public void PopulateColumns() { Columns.Clear(); foreach (PropertyDescriptor pd in DataListHelper.Properties(DataSource)) Columns.Add(new LookUpColumnInfo(pd.Name, pd.Name)); }
        public override BaseEdit CreateEditor() { return new LookUpEdit(); }
    }

    public partial class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView myView;
        public DevExpress.XtraGrid.Views.Grid.GridView View { get { return myView ?? (myView = new DevExpress.XtraGrid.Views.Grid.GridView()); } set { myView = value; } }
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get { return View; } set { View = value; } }
        /// <summary>The popup view's columns rebuilt from the fields of DataSource.</summary>
        public void PopulateViewColumns()
        {
            View.Columns.Clear();
            foreach (PropertyDescriptor pd in DataListHelper.Properties(DataSource)) View.Columns.AddVisible(pd.Name, pd.DisplayName);
        }
    }

    public partial class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override BaseEdit CreateEditor() { return new GridLookUpEdit(); }
    }

    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public bool ShowClearButton { get; set; } = true;
        public KeyShortcut CloseUpKey { get; set; }
        public override BaseEdit CreateEditor() { return new SearchLookUpEdit(); }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        /// <summary>Raised before the editor's context menu shows (not raised: the text box shows its own menu).</summary>
        public event DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler BeforeShowMenu;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public int LinesCount { get; set; }
        public override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }
        string myCaption = "Check";
        public string Caption { get { return myCaption; } set { myCaption = value; OwnerEdit?.OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public DefaultBoolean InplaceModeImmediatePostChanges { get; set; }
        public string DisplayValueGrayed { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public HorzAlignment ContentAlignment { get; set; }
        public object DisplayValueChecked { get; set; }
        public object DisplayValueUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender, EventArgs e) { CheckedChanged?.Invoke(sender, e); CheckStateChanged?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public partial class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public bool ShowText { get; set; } = true;
        public override BaseEdit CreateEditor() { return new ToggleSwitch(); }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public DevExpress.XtraEditors.RadioGroupItemsLayout ItemsLayout { get; set; }
        public DevExpress.XtraEditors.RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public DevExpress.XtraEditors.RadioItemVertAlignment ItemVertAlignment { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new RadioGroup(); }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public double ZoomAccelerationFactor { get; set; } = 1;
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomPercent { get; set; } = 100;
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public override BaseEdit CreateEditor() { return new PictureEdit(); }
    }

    public partial class PictureEditCaption { public string Text { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); }

    public partial class RepositoryItemImageEdit : RepositoryItemPopupBase { }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool Stopped { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override BaseEdit CreateEditor() { return new ProgressBarControl(); }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar { }

    public partial class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int TickFrequency { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public bool ShowValueToolTip { get; set; }
    }

    public partial class RepositoryItemRangeTrackBar : RepositoryItemTrackBar
    {
        public bool ShowLabels { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public partial class TrackBarRange
    {
        public TrackBarRange() { }
        public TrackBarRange(int minimum, int maximum) { Minimum = minimum; Maximum = maximum; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
    }

    public partial class RepositoryItemBreadCrumbEdit : RepositoryItemPopupBase { }

    public partial class RepositoryItemTokenEdit : RepositoryItem
    {
        public List<string> Separators { get; } = new List<string>();
        public List<DevExpress.XtraEditors.TokenEditToken> Tokens { get; } = new List<DevExpress.XtraEditors.TokenEditToken>();
        /// <summary>The tokens chosen in the editor.</summary>
        public List<DevExpress.XtraEditors.TokenEditToken> SelectedItems { get; } = new List<DevExpress.XtraEditors.TokenEditToken>();
        public DevExpress.XtraEditors.TokenEditMode EditMode { get; set; }
        public override BaseEdit CreateEditor() { return new TokenEdit(); }
    }

    public partial class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        /// <summary>Creates the repository item of the editor named ("TextEdit", "ImageComboBoxEdit" ...) and adds it.</summary>
        public RepositoryItem Add(string editorName)
        {
            // The item type is found by its name in this stub, not through DevExpress's registry
            // of editors: "ComboBoxEdit" loses "Edit" and finds RepositoryItemComboBox, while
            // "TextEdit" first misses RepositoryItemText and then finds RepositoryItemTextEdit; a
            // name with no matching type, such as "ProgressBarControl", throws ArgumentException.
            var t = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName.Replace("Edit", "").Replace("ComboBox", "ComboBox")) ?? typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName);
            if (t == null) throw new ArgumentException("Unknown editor: " + editorName);
            var item = (RepositoryItem)Activator.CreateInstance(t);
            Add(item); return item;
        }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
    }

    public partial class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Reads rows and fields of whatever a DataSource holds (DataTable, DataView, list, BindingSource).</summary>
    public static partial class DataListHelper
    {
        public static IList Rows(object dataSource, string dataMember = "")
        {
            if (dataSource == null) return new object[0];
            var list = ListBindingHelper.GetList(dataSource, dataMember ?? "") as IList;
            if (list != null) return list;
            var en = ListBindingHelper.GetList(dataSource, dataMember ?? "") as IEnumerable;
            var l = new ArrayList();
            if (en != null) foreach (var o in en) l.Add(o);
            return l;
        }
        public static PropertyDescriptorCollection Properties(object dataSource, string dataMember = "")
        {
            if (dataSource == null) return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            if (string.IsNullOrEmpty(dataMember)) return ListBindingHelper.GetListItemProperties(dataSource);
            return ListBindingHelper.GetListItemProperties(dataSource, dataMember, new PropertyDescriptor[0]);
        }
        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd?.GetValue(row);
        }
        public static void SetValue(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return;
            if (row is System.Data.DataRowView drv) { drv[field] = value ?? DBNull.Value; return; }
            if (row is System.Data.DataRow dr) { dr[field] = value ?? DBNull.Value; return; }
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(row, value == null || pd.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressViewStyle { Broken, Solid }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum StyleIndeterminate { Unchecked, Grayed, Inactive }
}

namespace DevExpress.XtraEditors.Calendar
{
    /// <summary>The look of one day cell of a calendar, for a provider to change.</summary>
    public partial class CalendarCellStyle
    {
        public CalendarCellStyle(DateTime date) { Date = date; }
        public DateTime Date { get; }
        public bool IsHoliday { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
    /// <summary>Gives the calendar's day cells their look (holidays, for instance).</summary>
    public partial interface ICalendarCellStyleProvider
    {
        void UpdateStyle(CalendarCellStyle cell);
    }
}
