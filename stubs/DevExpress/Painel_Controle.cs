// Stand-in members (outside suite, not to be had here) that _Painel_Controle, Utilitario, _Doc, Comercial, PelriNor and
// the top folder of part 035 call.
namespace DevExpress.Office.Utils { static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Registrator { static class NamespaceMarker { } }
namespace DevExpress.XtraBars.ToolbarForm { static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { static class NamespaceMarker { } }

namespace DevExpress.Utils
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>An image stream kept in a form's .resx as text (the blank placeholders) reads as an empty stream.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public partial class ImageCollectionStreamer { }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) { return value is string ? new ImageCollectionStreamer(null) : base.ConvertFrom(context, culture, value); }
    }
}
