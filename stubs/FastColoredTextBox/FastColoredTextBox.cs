// Stand-in for FastColoredTextBox (not the real control): a multi-line TextBox that keeps the text,
// the selection by line and the settings the screens give it. Syntax colouring is not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum Language { Custom, CSharp, VB, HTML, XML, SQL, PHP, JS, Lua, JSON }
    [Flags] public enum StyleIndex : ushort { None = 0, Style0 = 1, Style1 = 2, Style2 = 4, Style3 = 8, All = 0xffff }

    /// <summary>A position in the text: a character in a line (both zero-based).</summary>
    public partial struct Place
    {
        public Place(int iChar, int iLine) { this.iChar = iChar; this.iLine = iLine; }
        public int iChar;
        public int iLine;
    }

    public partial class Style { }
    public partial class MarkerStyle : Style
    {
        public MarkerStyle(Brush backgroundBrush) { BackgroundBrush = backgroundBrush; }
        public Brush BackgroundBrush { get; set; }
    }
    public partial class TextStyle : Style
    {
        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle) { ForeBrush = foreBrush; BackgroundBrush = backgroundBrush; FontStyle = fontStyle; }
        public Brush ForeBrush { get; set; }
        public Brush BackgroundBrush { get; set; }
        public FontStyle FontStyle { get; set; }
    }

    /// <summary>A stretch of the box's text between two places.</summary>
    public partial class Range
    {
        readonly FastColoredTextBox myBox;
        public Range(FastColoredTextBox tb) { myBox = tb; }
        internal Range(FastColoredTextBox tb, Place start, Place end) { myBox = tb; Start = start; End = end; }
        internal bool IsSelection;
        /// <summary>Setting the selection's start moves the caret there.</summary>
        public Place Start { get { return myStart; } set { myStart = value; if (IsSelection) { End = value; myBox.SelectPlaces(value, value); } } }
        Place myStart;
        public Place End { get; set; }
        public int FromLine { get { return Math.Min(Start.iLine, End.iLine); } }
        public string Text { get { int a = myBox.IndexOf(Start), b = myBox.IndexOf(End); return myBox.Text.Substring(Math.Min(a, b), Math.Abs(b - a)); } }
        /// <summary>
        /// Clearing and setting styles do nothing in this stub, so no text is coloured or marked.
        /// In FastColoredTextBox, these calls apply the style to the characters of the range.
        /// </summary>
        public void ClearStyle(StyleIndex styles) { }
        public void SetStyle(Style style) { }
        public void SetStyle(Style style, string regexPattern) { }
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange) { ChangedRange = changedRange; }
        public Range ChangedRange { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    public partial class ServiceColors
    {
    }

    /// <summary>The code editor: a multi-line TextBox; TextChanged carries the changed range.</summary>
    public partial class FastColoredTextBox : TextBox, ISupportInitialize
    {
        public FastColoredTextBox()
        {
            Multiline = true; ScrollBars = ScrollBars.Both; WordWrap = false; AcceptsTab = true;
            base.TextChanged += (s, e) => OnTextChangedDelayed();
        }
        public new event EventHandler<TextChangedEventArgs> TextChanged;
        /// <summary>
        /// In this stub, TextChanged always passes the whole text as ChangedRange, while
        /// FastColoredTextBox passes only the range that changed.
        /// </summary>
        void OnTextChangedDelayed() { TextChanged?.Invoke(this, new TextChangedEventArgs(Range)); }
        public Language Language { get; set; }
        public Range Range { get { return new Range(this, new Place(0, 0), PlaceOf(Text.Length)); } }
        /// <summary>The selected text as a range of places.</summary>
        public Range Selection { get { return new Range(this, PlaceOf(SelectionStart), PlaceOf(SelectionStart + SelectionLength)) { IsSelection = true }; } set { SelectPlaces(value.Start, value.End); } }
        internal void SelectPlaces(Place start, Place end) { int a = IndexOf(start), b = IndexOf(end); Select(Math.Min(a, b), Math.Abs(b - a)); }
        internal int IndexOf(Place p)
        {
            var lines = Lines; int idx = 0;
            for (int i = 0; i < p.iLine && i < lines.Length; i++) idx += lines[i].Length + Environment.NewLine.Length;
            return Math.Min(Text.Length, idx + p.iChar);
        }
        Place PlaceOf(int index)
        {
            var lines = Lines; int line = 0;
            while (line < lines.Length - 1 && index > lines[line].Length) { index -= lines[line].Length + Environment.NewLine.Length; line++; }
            return new Place(Math.Max(0, index), line);
        }
        public int LinesCount { get { return Math.Max(1, Lines.Length); } }
        public void Navigate(int iLine) { SelectPlaces(new Place(0, iLine), new Place(0, iLine)); ScrollToCaret(); }
        public void DoCaretVisible() { ScrollToCaret(); }
        /// <summary>Puts the text in place of the selection (at the caret).</summary>
        public void InsertText(string text, bool jumpToCaret) { SelectedText = text ?? ""; if (jumpToCaret) ScrollToCaret(); }
        public void UpdateScrollbars() { }
        public void OnSyntaxHighlight(TextChangedEventArgs args) { }
        public void ClearStylesBuffer() { }
        /// <summary>
        /// This stub's AddStyle registers nothing and always returns 0, while FastColoredTextBox
        /// returns the style's index in its style list.
        /// </summary>
        public int AddStyle(Style style) { return 0; }
        /// <summary>
        /// Redo does nothing in this stub, while FastColoredTextBox redoes the last undone change.
        /// </summary>
        public void Redo() { }
        /// <summary>Makes the font larger or smaller by the step given (points).</summary>
        public void ChangeFontSize(int step) { if (Font.Size + step > 1) Font = new Font(Font.FontFamily, Font.Size + step, Font.Style); }
        public void OpenFile(string fileName, Encoding enc) { Text = File.ReadAllText(fileName, enc); }
        public void SaveToFile(string fileName, Encoding enc) { File.WriteAllText(fileName, Text, enc); }
        public char[] AutoCompleteBracketsList { get; set; }
        public string AutoIndentCharsPatterns { get; set; }
        public bool AutoIndentExistingLines { get; set; }
        public Brush BackBrush { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public int DefaultMarkerSize { get; set; }
        public int DelayedEventsInterval { get; set; }
        public int DelayedTextChangedInterval { get; set; }
        public Color DisabledColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public Padding Paddings { get; set; }
        public int PreferredLineWidth { get; set; }
        public int ReservedCountOfLineNumberChars { get; set; }
        public Color SelectionColor { get; set; }
        public ServiceColors ServiceColors { get; set; } = new ServiceColors();
        public int Zoom { get; set; } = 100;
        public Size AutoScrollMinSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The overview of the editor's text; it keeps its Target only.</summary>
    public partial class DocumentMap : Control
    {
        public FastColoredTextBox Target { get; set; }
        public float Scale { get; set; } = 0.3f;
    }
}
