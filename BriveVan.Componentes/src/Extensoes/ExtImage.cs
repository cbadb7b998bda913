/*
 * Image extensions that forward to SVG rendering and to the Imagens resizing and Base64 helpers.
 */
using DevExpress.Utils.Svg;
using System.Drawing;
using CALTARIX.Funcoes;
using System.Drawing.Imaging;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtImage
    {

        /// <summary>
        /// The receiver image is ignored; the result is rendered from svgImage, with the height
        /// argument passed before the width.
        /// </summary>
        public static Image CALTARIX_FromSVG(this Image image, SvgImage svgImage, int iAltura, int iLargura)
        {
            return ExtSvgImage.CALTARIX_GetImage(svgImage, iAltura, iLargura);
        }

        public static Image CALTARIX_Redimensionar_Total_e_Completar(this Image image, int iLargura, int iAltura)
        {
            return Imagens.Redimensionar_Total_e_Completar(image, iLargura, iAltura);
        }

        public static Image CALTARIX_Redimensionar_Total(this Image image, int iLargura, int iAltura)
        {
            return Imagens.Redimensionar_Total(image, iLargura, iAltura);
        }

        public static Image CALTARIX_Redimensionar_Parcial(this Image image, int iLargura, int iAltura)
        {
            return Imagens.Redimensionar_Parcial(image, iLargura, iAltura);
        }

        /// <summary>
        /// The receiver is ignored; the returned image comes entirely from the Base64 string.
        /// </summary>
        public static Image CALTARIX_Converter_Base64_Para_Image(this Image image, string sBase64)
        {
            return Imagens.Converter_Base64_Para_Image(sBase64);
        }

        public static string CALTARIX_Converter_Image_Para_Base64(this Image image, ImageFormat Formato)
        {
            return Imagens.Converter_Image_Para_Base64(image, Formato);
        }
    }
}
