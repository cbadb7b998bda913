/*
 * Sets a SimpleButton's image and places it relative to wrapped caption text. The overloads chain
 * into each other. An SVG is first rendered to a square bitmap of the requested size. The bitmap
 * is then assigned as the button image. Finally, text wrapping is enabled and the image location
 * and alignment are set.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSimpleButton
    {
        public static void CALTARIX_Ajustar_Icone(this SimpleButton objSimpleButton, Image objImagem, ImageLocation imageLocation = ImageLocation.MiddleLeft, ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            objSimpleButton.Image = objImagem;

            objSimpleButton.CALTARIX_Ajustar_Icone(imageLocation, imageToTextAlignment);
        }

        /// <summary>
        /// Leaves the image untouched, so it can reposition whatever image the button already has.
        /// </summary>
        public static void CALTARIX_Ajustar_Icone(this SimpleButton objSimpleButton, ImageLocation imageLocation = ImageLocation.MiddleLeft, ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            objSimpleButton.Appearance.Options.UseTextOptions = true;
            objSimpleButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            objSimpleButton.ImageLocation = imageLocation;
            objSimpleButton.ImageToTextAlignment = imageToTextAlignment;
        }

        public static void CALTARIX_Ajustar_Icone(this SimpleButton objSimpleButton, SvgImage svgImage, Int32 iTamanho, ImageLocation imageLocation = ImageLocation.MiddleLeft, ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            // A throwaway collection used only to render the SVG. For example, iTamanho 16 yields
            // a 16 x 16 image.
            SvgImageCollection objSvgImageCollection = new SvgImageCollection();
            objSvgImageCollection.Add(svgImage);

            objSimpleButton.CALTARIX_Ajustar_Icone(objSvgImageCollection.GetImage(0, new Size(iTamanho, iTamanho)), imageLocation, imageToTextAlignment);
        }
    }
}
