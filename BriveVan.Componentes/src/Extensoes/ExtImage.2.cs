/*
 * Extension methods on Image that forward to CALTARIX.Funcoes.Imagens or ExtSvgImage.
 * CALTARIX_FromSVG and CALTARIX_Converter_Base64_Para_Image build their result from their
 * arguments alone, so the Image they are called on does not affect the output.
 */
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtImage
    {
        /// <summary>
        /// Takes height before width, unlike the resize methods, and passes them in that same order
        /// to CALTARIX_GetImage.
        /// </summary>
        public static System.Drawing.Image CALTARIX_FromSVG(
            this System.Drawing.Image image,
            DevExpress.Utils.Svg.SvgImage svgImage,
            int iAltura,
            int iLargura)
        {
            return ExtSvgImage.CALTARIX_GetImage(svgImage, iAltura, iLargura);
        }

        /// <summary>
        /// Width then height are passed through unchanged. The scaling and fill behaviour belongs
        /// to Redimensionar_Total_e_Completar.
        /// </summary>
        public static System.Drawing.Image CALTARIX_Redimensionar_Total_e_Completar(this System.Drawing.Image image, int iLargura, int iAltura)
        {
            return CALTARIX.Funcoes.Imagens.Redimensionar_Total_e_Completar(image, iLargura, iAltura);
        }

        public static System.Drawing.Image CALTARIX_Redimensionar_Total(this System.Drawing.Image image, int iLargura, int iAltura)
        {
            return CALTARIX.Funcoes.Imagens.Redimensionar_Total(image, iLargura, iAltura);
        }

        public static Image CALTARIX_Redimensionar_Parcial(this Image image, int iLargura, int iAltura)
        {
            return CALTARIX.Funcoes.Imagens.Redimensionar_Parcial(image, iLargura, iAltura);
        }

        public static System.Drawing.Image CALTARIX_Converter_Base64_Para_Image(this System.Drawing.Image image, string sBase64)
        {
            return CALTARIX.Funcoes.Imagens.Converter_Base64_Para_Image(sBase64);
        }

        /// <summary>
        /// The output encoding follows the given ImageFormat.
        /// </summary>
        public static string CALTARIX_Converter_Image_Para_Base64(this System.Drawing.Image image, System.Drawing.Imaging.ImageFormat Formato)
        {
            return CALTARIX.Funcoes.Imagens.Converter_Image_Para_Base64(image, Formato);
        }
    }

}
