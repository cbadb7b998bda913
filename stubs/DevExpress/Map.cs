// Stand-in for DevExpress.XtraMap (not the real suite): a map is a renderer of tiles and items, which is not rebuilt here;
// the map control keeps the layers, items and settings it is given and draws nothing. The tile provider (a map service
// reached with a key) is not called.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraMap
{
    public partial struct GeoPoint
    {
        public GeoPoint(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public abstract partial class LayerBase { }
    public partial class LayerCollection : List<LayerBase> { }
    public partial interface IMapDataAdapter { }
    public abstract partial class MapDataProviderBase { }
    /// <summary>Tiles of the Azure map service: kept, never requested here.</summary>
    public partial class AzureMapDataProvider : MapDataProviderBase { public string AzureKey { get; set; } }

    public partial class VectorItemsLayer : LayerBase
    {
        public IMapDataAdapter Data { get; set; }
        public string ToolTipPattern { get; set; }
        public int ItemImageIndex { get; set; } = -1;
    }
    public partial class MiniMapImageTilesLayer : LayerBase { public MapDataProviderBase DataProvider { get; set; } }
    public partial class MiniMapVectorItemsLayer : LayerBase { public IMapDataAdapter Data { get; set; } }
    public enum MiniMapAlignment { TopLeft, TopRight, BottomLeft, BottomRight }
    public partial class MiniMap { public MiniMapAlignment Alignment { get; set; } public LayerCollection Layers { get; } = new LayerCollection(); }

    public enum MapItemType { Unknown, Dot, Pushpin, Custom }
    public partial class MappingInfo { public string Latitude { get; set; } public string Longitude { get; set; } }
    public partial class MapItemAttributeMapping { public string Member { get; set; } public string Name { get; set; } }
    public abstract partial class MapItemPropertyMappingBase { public object DefaultValue { get; set; } }
    public partial class MapItemFillMapping : MapItemPropertyMappingBase { }
    public partial class MapItemStrokeMapping : MapItemPropertyMappingBase { }
    public partial class MapItemStrokeWidthMapping : MapItemPropertyMappingBase { }
    public partial class MapDotSizeMapping : MapItemPropertyMappingBase { }
    /// <summary>Items read from a list: each row's fields named in the mappings.</summary>
    public partial class ListSourceDataAdapter : IMapDataAdapter
    {
        public object DataSource { get; set; }
        public MappingInfo Mappings { get; } = new MappingInfo();
        public List<MapItemAttributeMapping> AttributeMappings { get; } = new List<MapItemAttributeMapping>();
        public List<MapItemPropertyMappingBase> PropertyMappings { get; } = new List<MapItemPropertyMappingBase>();
        public MapItemType DefaultMapItemType { get; set; }
    }

    public partial class MapItemAttribute { public string Name { get; set; } public object Value { get; set; } }
    public partial class MapItemAttributeCollection : List<MapItemAttribute>
    {
        public MapItemAttribute this[string name] { get { return Find(a => a.Name == name); } }
    }
    public partial class MapItem { public MapItemAttributeCollection Attributes { get; } = new MapItemAttributeCollection(); }
    public partial class MapItemClickEventArgs : EventArgs { public MapItemClickEventArgs(MapItem item) { Item = item; } public MapItem Item { get; } }
    public delegate void MapItemClickEventHandler(object sender, MapItemClickEventArgs e);

    /// <summary>Keeps its layers, centre and zoom; draws no map, so no item is clicked (MapItemClick is not raised).</summary>
    public partial class MapControl : Control
    {
        public LayerCollection Layers { get; } = new LayerCollection();
        public object ImageList { get; set; }
        public GeoPoint CenterPoint { get; set; }
        public MiniMap MiniMap { get; set; }
        public double ZoomLevel { get; set; } = 1;
        public void Zoom(double zoomLevel) { ZoomLevel = zoomLevel; }
        public event MapItemClickEventHandler MapItemClick;
    }
}
