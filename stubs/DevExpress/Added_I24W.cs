// Stand-in members (outside suite, not to be had here) that 009_DevExpressAIIntegrationWpf calls through
// 007's spreadsheet helpers: a worksheet and a chart sheet are sheets of their kind.
namespace DevExpress.Spreadsheet {
    public partial class Worksheet : ISheet { public SheetType SheetType => SheetType.Worksheet; }
    public partial class ChartSheet : ISheet { public SheetType SheetType => SheetType.ChartSheet; }
}
