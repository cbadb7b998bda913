/*
 * Sets a SimpleButton's icon and its placement against the text through three chained overloads.
 * The SVG overload rasterises the image and passes it to the Image overload, which assigns it and
 * then calls the layout overload. Every path therefore ends by turning on word wrap and setting
 * the image location and alignment.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSimpleButton
    {
        public static void CALTARIX_Ajustar_Icone
        (
            this SimpleButton objSimpleButton,
               Image objImagem,
               ImageLocation imageLocation = ImageLocation.MiddleCenter,
               ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter
        )
        {
            objSimpleButton.Image = objImagem;
            objSimpleButton.CALTARIX_Ajustar_Icone(imageLocation, imageToTextAlignment);
        }

        public static void CALTARIX_Ajustar_Icone
        (
            this SimpleButton objSimpleButton,
               ImageLocation imageLocation = ImageLocation.MiddleCenter,
               ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter
        )
        {
            // UseTextOptions must be true for the WordWrap setting on the next line to take
            // effect.
            objSimpleButton.Appearance.Options.UseTextOptions = true;
            objSimpleButton.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            objSimpleButton.ImageLocation = imageLocation;
            objSimpleButton.ImageToTextAlignment = imageToTextAlignment;
        }

        public static void CALTARIX_Ajustar_Icone
        (
            this SimpleButton objSimpleButton,
               SvgImage svgImage,
               int iTamanho,
               ImageLocation imageLocation = ImageLocation.MiddleCenter,
               ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter
        )
        {
            // A temporary collection holding one SVG renders it as a square bitmap; with iTamanho
            // 24, index 0 is drawn at 24 by 24 pixels.
            SvgImageCollection svgImageCollection = new SvgImageCollection();
            svgImageCollection.Add(svgImage);
            objSimpleButton.CALTARIX_Ajustar_Icone
            (
                svgImageCollection.GetImage(0, new Size(iTamanho, iTamanho)),
                imageLocation,
                imageToTextAlignment
            );
        }
    }
}
