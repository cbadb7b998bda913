/*
 * Swaps the DevExpress editor text for the all-images file filter with its own filter, passing
 * every other string to the base localizer.
 */
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    internal class LocalizerEx : EditResLocalizer
    {
        public LocalizerEx()
        {
        }

        public override string GetLocalizedString(StringId id)
        {
            if (id == StringId.ImageFilterAllImages)
            {
                // Uses file-dialog filter syntax: the label before the pipe, then
                // semicolon-separated extension patterns.
                return "Arquivos de Imagem|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            }
            return base.GetLocalizedString(id);
        }
    }
}
