using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Ext verificação botão.
    /// </summary>
    public static class ExtCheckButton
    {
        /// <summary>
        /// Usado para ajustar o ícone e todas as propriedades de alinhamento do <see cref="DevExpress.XtraEditors.CheckButton"/>
        /// </summary>
        /// <param name="objCheckButton">O Botão</param>
        /// <param name="objImagem">A instância da nova imagem</param>
        /// <param name="imageLocation">Localização da imagem no botão</param>
        /// <param name="imageToTextAlignment">Alinhamento entre a imagem e o texto</param>
        public static void CALTARIX_Ajustar_Icone(this CheckButton objCheckButton,
                                             Image objImagem,
                                             ImageLocation imageLocation = ImageLocation.MiddleLeft,
                                             ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            // Without UseTextOptions the word-wrap setting below is ignored, and long captions
            // would stay on one line.
            objCheckButton.Appearance.Options.UseTextOptions = true;
            // Configurações de quebra de texto
            objCheckButton.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            // Configurações de posicionamento do ícone em relação ao texto
            objCheckButton.ImageLocation = imageLocation;
            objCheckButton.ImageToTextAlignment = imageToTextAlignment;
            objCheckButton.Image = objImagem;
        }

        /// <summary>
        /// Usado para ajustar o ícone e todas as propriedades de alinhamento do <see cref="DevExpress.XtraEditors.CheckButton"/>
        /// </summary>
        /// <param name="objCheckButton">O Botão</param>
        /// <param name="svgImage">A instância da nova imagem</param>
        /// <param name="iTamanho">Tamanho da imagem (quadrada)</param>
        /// <param name="imageLocation">Localização da imagem no botão</param>
        /// <param name="imageToTextAlignment">Alinhamento entre a imagem e o texto</param>
        public static void CALTARIX_Ajustar_Icone(this CheckButton objCheckButton,
                                             SvgImage svgImage,
                                             int iTamanho,
                                             ImageLocation imageLocation = ImageLocation.MiddleLeft,
                                             ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            // The SVG is turned into a square bitmap through a one-item collection. For example,
            // iTamanho 24 gives a 24×24 image, which then goes through the bitmap overload with
            // the same location and alignment.
            SvgImageCollection svgImageCollection_Botao = new SvgImageCollection();
            svgImageCollection_Botao.Add(svgImage);
            CALTARIX_Ajustar_Icone(objCheckButton,
                               svgImageCollection_Botao.GetImage(0, new Size(iTamanho, iTamanho)),
                               imageLocation,
                               imageToTextAlignment);
        }

    }
}
