using System;
using System.Globalization;
using System.Text;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Formatação e sanitização de campos para arquivos CNAB 400.
    ///
    /// Regras do CNAB 400:
    /// - Campos numéricos: zeros à esquerda (parte que não cabe no tamanho
    ///   do campo é descartada pela esquerda).
    /// - Campos alfanuméricos: espaços à direita (parte excedente é descartada).
    /// </summary>
    internal static class Campo
    {
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        public static string Aparar(string sTexto)
        {
            // Only spaces are trimmed. Tabs and line breaks stay.
            return (sTexto ?? string.Empty).Trim(' ');
        }

        public static string Num(string sValor, int iTamanho)
        {
            string myLimpo = Aparar(sValor).Replace(".", string.Empty)
                                           .Replace(",", string.Empty)
                                           .Replace("\\", string.Empty)
                                           .Replace("/", string.Empty)
                                           .Replace("-", string.Empty);

            // Overflow drops leading digits: Num("123456789012", 11) gives "23456789012".
            if (myLimpo.Length > iTamanho) return myLimpo.Substring(myLimpo.Length - iTamanho);

            return myLimpo.PadLeft(iTamanho, '0');
        }

        public static string Num(long iValor, int iTamanho)
        {
            return Num(iValor.ToString(CultureInfo.InvariantCulture), iTamanho);
        }

        public static string Alfa(string sValor, int iTamanho)
        {
            string myTexto = Aparar(sValor);

            // Overflow drops trailing characters: the start of the text is kept.
            if (myTexto.Length > iTamanho) return myTexto.Substring(0, iTamanho);

            return myTexto.PadRight(iTamanho, ' ');
        }

        public static string Centavos(decimal dValor)
        {
            // Rounds half away from zero: 12.345 becomes 1234.5, which becomes "1235".
            return Math.Round(dValor * 100, 0, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture);
        }

        public static decimal Arredondar(decimal dValor, bool bBanqueiro = false)
        {
            return Math.Round(dValor, 2, bBanqueiro ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
        }

        public static string Data(DateTime dData)
        {
            // MinValue gives an empty date field instead of a year-1 date.
            if (dData == DateTime.MinValue) return string.Empty;

            return dData.ToString("ddMMyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Valor vindo do cadastro: "1.5" ou "1,5" viram 1.5; vazio ou
        /// qualquer coisa fora de número decimal → 0.
        /// </summary>
        public static decimal Numero(string sTexto)
        {
            decimal dValor;

            string myTexto = Aparar(sTexto);

            if (myTexto == string.Empty) return 0;

            // When there is a comma, dots count as thousands separators: "1.234,5" gives 1234.5.
            // Without a comma, "1.234" gives 1.234.
            if (myTexto.Contains(",")) myTexto = myTexto.Replace(".", string.Empty).Replace(",", ".");

            if (!decimal.TryParse(myTexto, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor)) return 0;

            return dValor;
        }

        /// <summary>Diz se o texto do cadastro é número (vazio não é).</summary>
        public static bool Numero_Valido(string sTexto)
        {
            decimal dValor;

            string myTexto = Aparar(sTexto);

            if (myTexto.Contains(",")) myTexto = myTexto.Replace(".", string.Empty).Replace(",", ".");

            return decimal.TryParse(myTexto, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor);
        }

        /// <summary>
        /// Separa o DV gravado após o hífen, como "12345678-9" ou "0001-2".
        /// Sem hífen, devolve o texto inteiro e em branco no DV.
        /// </summary>
        public static void Separar_DV(string sTexto, out string sValor, out string sDV)
        {
            sTexto = sTexto ?? string.Empty;

            // The last hyphen wins: "12-345-6" gives "12-345" and "6".
            int iHifen = sTexto.LastIndexOf('-');

            if (iHifen < 0)
            {
                sValor = sTexto;
                sDV = string.Empty;
                return;
            }

            sValor = Aparar(sTexto.Substring(0, iHifen));
            sDV = Aparar(sTexto.Substring(iHifen + 1));
        }

        /// <summary>
        /// Troca as letras acentuadas pelas sem acento, a quebra de linha por
        /// espaço e tira o '°'.
        /// </summary>
        public static string Sem_Acentos(string sTexto)
        {
            // CRLF becomes one space first. A lone "\n" is kept.
            StringBuilder myTexto = new StringBuilder((sTexto ?? string.Empty).Replace("\r\n", " "));
            string mySaida = "çÇüûùúÜÛÙÚëêèéËÊÈÉäâàáãÄÂÀÁÃïîìíÏÎÌÍöôòóõÖÔÒÓÕÿºª";
            string myEntrada = "cCuuuuUUUUeeeeEEEEaaaaaAAAAAiiiiIIIIoooooOOOOOyoa";

            for (int i = 0; i < mySaida.Length; i++)
            {
                // The two strings are paired by position, so they must stay the same length.
                myTexto.Replace(mySaida[i], myEntrada[i]);
            }

            return myTexto.Replace("°", string.Empty).ToString();
        }
    }
}
