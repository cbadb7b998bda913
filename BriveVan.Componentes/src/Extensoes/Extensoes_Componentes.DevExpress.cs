/*
 * Small extension methods over DevExpress types. They look up an SVG image's position by key,
 * render a single SvgImage at a given size, and find a button inside a bar button's popup menu by
 * name.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using System.Drawing;
using System.Linq;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSvgImageCollection
    {
        /// <summary>
        /// Returns the key's position in Keys, or -1 when the key is absent or reading the keys
        /// throws.
        /// </summary>
        public static int CALTARIX_GetImageIndex(this DevExpress.Utils.SvgImageCollection svgImageCollection, string key)
        {
            try
            {
                return svgImageCollection.Keys.ToList().IndexOf(key);
            }
            catch
            {
                return -1;
            }
        }
    }

    public static class ExtSvgImage
    {
        /// <summary>
        /// Wraps the image in a new one-item collection so GetImage can render it at index 0 with
        /// the requested width and height.
        /// </summary>
        public static System.Drawing.Image CALTARIX_GetImage(this DevExpress.Utils.Svg.SvgImage svgImage, int iLargura, int iAltura)
        {
            var col = new DevExpress.Utils.SvgImageCollection();
            col.Add(svgImage);
            return col.GetImage(0, new System.Drawing.Size(iLargura, iAltura));
        }
    }
    public static class ExtBarButtonItem
    {
        /// <summary>
        /// Searches the BarButtonItems linked in the drop-down popup menu and returns the first one
        /// whose Name matches. Busca_Parcial switches between an equality test and a prefix test.
        /// Links to other item types are skipped, and null comes back when nothing matches.
        /// </summary>
        public static BarButtonItem CALTARIX_FindBarButtonItemByName(this BarButtonItem barButtonItem, string sNome, bool Busca_Parcial = false)
        {
            if (barButtonItem.DropDownControl is not DevExpress.XtraBars.PopupMenu popupMenu)
            {
                return null; // Verifica se o DropDownControl é um PopupMenu e se não for, retorna null
            }
            if (Busca_Parcial)
            {
                return popupMenu.ItemLinks
                                .OfType<BarItemLink>()
                                .Select(link => link.Item)
                                .OfType<BarButtonItem>()
                                .FirstOrDefault(item => item.Name == sNome);
            }
            return popupMenu.ItemLinks
                                .OfType<BarItemLink>()
                                .Select(link => link.Item)
                                .OfType<BarButtonItem>()
                                .FirstOrDefault(item => item.Name.StartsWith(sNome));
        }
    }
}
