/*
 * These classes expose CALTARIX.Funcoes' text, number and document helpers and two image
 * conversions under EVRANO.Funcoes.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace EVRANO.Funcoes
{
    // The callers name CALTARIX.Funcoes' text, number, document and image helpers under EVRANO.Funcoes.
    public class Texto : CALTARIX.Funcoes.Texto { }
    public class Numeros : CALTARIX.Funcoes.Numeros
    {
        /// <summary>
        /// The cast to decimal throws OverflowException for NaN, infinities and magnitudes beyond
        /// decimal's range.
        /// </summary>
        public static string Formatar_Numero_SQL(double numero, int numerosDecimais = 2) => Formatar_Numero_SQL((decimal)numero, numerosDecimais);
    }
    public class Documentos : CALTARIX.Funcoes.Documentos { }

    public static class Imagens
    {
        public static Image Converter(byte[] byteArray) => CALTARIX.Funcoes.Imagens.Converter(byteArray);
        public static byte[] Converter(Image objFoto, ImageFormat formato) => CALTARIX.Funcoes.Imagens.Converter(objFoto, formato);
    }
}
