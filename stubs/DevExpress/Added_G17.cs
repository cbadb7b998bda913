// Stand-in members (outside suite, not to be had here) that _Painel_Controle, Utilitario, _Doc, Comercial, PelriNor and
// the top folder of part 035 call.
namespace DevExpress.Office.Utils { static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Registrator { static class NamespaceMarker { } }
namespace DevExpress.XtraBars.ToolbarForm { static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { static class NamespaceMarker { } }

namespace DevExpress.XtraGantt
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>Stand-in of the Gantt chart that the top folder's Form4 places: a plain control that shows nothing.</summary>
    public partial class GanttControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
