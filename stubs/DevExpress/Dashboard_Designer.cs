// Stand-in members (outside suite, not to be had here) that _Especifico (all but FENVETOR and IXTEREL) call:
// what the Dalsalin yield dashboard's designer sets (item groups, filters, hidden dimensions, axis formats, treemap
// labels, a connection string). As the rest of the dashboard stand-in, they keep what is set; nothing is drawn.
namespace DevExpress.DashboardCommon
{
    public enum TreemapValueType { Value, Percent }

    /// <summary>A group of items on the layout; its filters can act on the items inside it.</summary>
    public partial class DashboardItemGroup : DashboardItem
    {
        public DashboardItemInteractivityOptions InteractivityOptions { get; } = new DashboardItemInteractivityOptions();
    }
    public partial class DashboardItemGroupCollection : System.Collections.ObjectModel.Collection<DashboardItemGroup>
    {
        public void AddRange(DashboardItemGroup[] items) { foreach (DashboardItemGroup i in items) Add(i); }
    }
    public partial class Dashboard
    {
        public DashboardItemGroupCollection Groups { get; } = new DashboardItemGroupCollection();
    }

    /// <summary>The designer brackets each field and data source with BeginInit/EndInit.</summary>
    public abstract partial class DataItem : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class DashboardSqlDataSource : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract partial class DataDashboardItem
    {
        public string FilterString { get; set; }
        public DimensionCollection HiddenDimensions { get; } = new DimensionCollection();
    }
    public partial class ChartAxisX { public DataItemNumericFormat NumericFormat { get; } = new DataItemNumericFormat(); }
    public partial class ChartAxisY
    {
        public DataItemNumericFormat NumericFormat { get; } = new DataItemNumericFormat();
        public string Title { get; set; }
    }
    public partial class PointLabelOptions { public bool ShowForZeroValues { get; set; } }
    public partial class PieDashboardItem { public bool ShowPieCaptions { get; set; } = true; }
    public partial class TreemapDashboardItem
    {
        public TreemapValueType TilesLabelContentType { get; set; }
        public TreemapValueType TilesTooltipContentType { get; set; }
    }
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public partial class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public string ConnectionString { get; set; }
    }
}
