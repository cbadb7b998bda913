// Stand-in for more of the DevExpress suite (not the real suite), as part 035's module screens call it: the editor
// container the grid and the tree list derive from, skin colours (no skins: the WinForms system colours), thumbnail
// requests of the explorer view, the tab control's close-button arguments. Nothing is drawn.
// The namespaces at the end are named by the screens' using lines only; each holds one internal type so that the
// namespace exists, and nothing public.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control that edits its cells in place: keeps the editors (RepositoryItems) its cells use.</summary>
    public partial class EditorContainer : Control
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>A key pressed while a cell is being edited.</summary>
        public event KeyEventHandler EditorKeyDown;
        protected void OnEditorKeyDown(KeyEventArgs e) { EditorKeyDown?.Invoke(this, e); }
    }
}

namespace DevExpress.Skins
{
    /// <summary>The parts of a skin, by name; with no skins here each part answers the WinForms system colours.</summary>
    public partial class Skin
    {
        public SkinElement this[string elementName] { get { return new SkinElement(elementName); } }
    }
    public partial class SkinElement
    {
        internal SkinElement(string name)
        {
            Name = name;
            Color = new SkinElementColor { BackColor = name == GridSkins.SkinGridEvenRow ? SystemColors.ControlLight : SystemColors.Window, ForeColor = SystemColors.WindowText };
        }
        public string Name { get; }
        public SkinElementColor Color { get; }
    }
    public partial class SkinElementColor
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
    /// <summary>No skins here: form skins stay the plain WinForms look.</summary>
    public static partial class SkinManager
    {
        public static void EnableFormSkins() { }
    }
    /// <summary>The grid's skin and the names of its parts.</summary>
    public static partial class GridSkins
    {
        public const string SkinGridEvenRow = "GridEvenRow";
        public const string SkinGridOddRow = "GridOddRow";
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return new Skin(); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Asks for the picture of a row (by its index in the data source).</summary>
    public partial class ThumbnailImageEventArgs : EventArgs
    {
        public ThumbnailImageEventArgs(int dataSourceIndex) { DataSourceIndex = dataSourceIndex; }
        public int DataSourceIndex { get; }
        public Image ThumbnailImage { get; set; }
    }
    public delegate void ThumbnailImageEventHandler(object sender, ThumbnailImageEventArgs e);
}

namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>Which page's close button was clicked.</summary>
    public partial class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page) { Page = page; }
        public object Page { get; }
    }
}

namespace DevExpress.XtraBars.ToastNotifications
{
    public enum ToastNotificationTime { Default, Short, Long }
}

namespace DevExpress.XtraLayout.Customization { static class NamespaceMarker { } }
namespace DevExpress.Utils.Controls { static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { static class NamespaceMarker { } }
namespace DevExpress.Utils.Gesture { static class NamespaceMarker { } }
namespace DevExpress.Utils.Serializing { static class NamespaceMarker { } }
namespace DevExpress.Utils.WXPaint { static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ViewInfo { static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ButtonPanel { static class NamespaceMarker { } }
namespace DevExpress.XtraDialogs { static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.UI { static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Alerter { static class NamespaceMarker { } }
namespace DevExpress.XtraFilterEditor { static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Forms { static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Forms.Design { static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Controls { static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }
}
