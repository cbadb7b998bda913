// Stand-in members (outside suite, not to be had here) that Vendas, Compras, CRM, Consultas and Integracoes call.
// The namespaces below are named by those screens' using lines only; each holds one internal type so that the namespace
// exists, and nothing public.
namespace DevExpress.Printing.Localization { static class NamespaceMarker { } }
namespace DevExpress.Export { static class NamespaceMarker { } }
namespace DevExpress.Spreadsheet.Functions { static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { static class NamespaceMarker { } }
