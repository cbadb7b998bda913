// Stand-in members (outside suite, not to be had here) that DevExpress.AIIntegration.Wpf calls through
// 007's spreadsheet helpers: a worksheet and a chart sheet are sheets of their kind.
namespace DevExpress.Spreadsheet {
    public partial class Worksheet : ISheet { public SheetType SheetType => SheetType.Worksheet; }
    public partial class ChartSheet : ISheet { public SheetType SheetType => SheetType.ChartSheet; }
}

namespace DevExpress.XtraPrinting {
    /// <summary>Services a document carries (the AI translation storage of 009's inline translation), one per type.</summary>
    public partial class PrintingSystemBase {
        readonly System.Collections.Generic.Dictionary<System.Type, object> services = new System.Collections.Generic.Dictionary<System.Type, object>();
        public void AddService<T>(T service) { services[typeof(T)] = service; }
        public void RemoveService<T>() { services.Remove(typeof(T)); }
        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out object s) ? (T)s : null;
    }
}
