/*
 * Formats numbers as culture-specific text, either fixed-point, with group separators, or as
 * currency, through one private helper. It also supplies random integers from one shared
 * generator, invariant decimal text for SQL statements, and a test for numeric text. String and
 * decimal overloads convert to double before formatting.
 */
using System.Globalization;
using System.Linq;

namespace CALTARIX.Funcoes
{
    public class Numeros
    {
        private static readonly System.Random _random = new System.Random();

        private static string _Formatar_Numero(double dNumero, int iNumeros_Decimais, bool bCurrency, bool bSeparadorMilhar, string sCultureInfo)
        {
            #region CultureInfo
            System.Globalization.CultureInfo cultureInfo = new CultureInfo(sCultureInfo);
            #endregion

            #region Formatar Número
            string sFormatacao;

            // Picks a standard format: N groups thousands, F does not, and C adds the culture's
            // currency symbol with grouping; the decimal count follows the letter. 1234.5 with 2
            // decimals in pt-BR gives 1.234,50 for N2 and 1234,50 for F2.
            if (!bCurrency)
            {
                if (bSeparadorMilhar)
                {
                    sFormatacao = "N" + iNumeros_Decimais.ToString();
                }
                else
                {
                    sFormatacao = "F" + iNumeros_Decimais.ToString();
                }
            }
            else
            {
                sFormatacao = "C" + iNumeros_Decimais.ToString();
            }

            return dNumero.ToString(sFormatacao, cultureInfo);
            #endregion
        }

        public static string Formatar_Numero(string sNumero, int iNumeros_Decimais = 2, bool bSeparadorMilhar = true, string sCultureInfo = "pt-BR")
        {
            // The text is read with the current culture, not sCultureInfo: "1,5" is 1.5 under
            // pt-BR but 15 under en-US, where the comma is a group separator.
            var dNumero = System.Convert.ToDouble(sNumero, CultureInfo.CurrentCulture);

            return _Formatar_Numero(dNumero, iNumeros_Decimais, false, bSeparadorMilhar, sCultureInfo);
        }

        public static string Formatar_Numero(double dNumero, int iNumeros_Decimais = 2, bool bSeparadorMilhar = true, string sCultureInfo = "pt-BR")
        {
            return _Formatar_Numero(dNumero, iNumeros_Decimais, false, bSeparadorMilhar, sCultureInfo);
        }

        public static string Formatar_Numero(decimal dNumero, int iNumeros_Decimais = 2, bool bSeparadorMilhar = true, string sCultureInfo = "pt-BR")
        {
            // decimal becomes double, so digits beyond about 15 significant figures can change.
            return _Formatar_Numero(System.Convert.ToDouble(dNumero), iNumeros_Decimais, false, bSeparadorMilhar, sCultureInfo);
        }

        public static string Formatar_Numero_Moeda(string sNumero, int iNumeros_Decimais = 2, string sCultureInfo = "pt-BR")
        {
            var dNumero = System.Convert.ToDouble(sNumero, CultureInfo.CurrentCulture);

            return _Formatar_Numero(dNumero, iNumeros_Decimais, true, true, sCultureInfo);
        }

        public static string Formatar_Numero_Moeda(double dNumero, int iNumeros_Decimais = 2, string sCultureInfo = "pt-BR")
        {
            return _Formatar_Numero(dNumero, iNumeros_Decimais, true, true, sCultureInfo);
        }

        public static string Formatar_Numero_Moeda(decimal dNumero, int iNumeros_Decimais = 2, string sCultureInfo = "pt-BR")
        {
            return _Formatar_Numero(System.Convert.ToDouble(dNumero), iNumeros_Decimais, true, true, sCultureInfo);
        }

        /// <summary>
        /// Função que gera um número aleatório
        /// </summary>
        public static int Gerar_Numero_Aleatorio(int iLimite_Inferior, int iLimite_Superior)
        {
            // The upper limit is exclusive: (1, 10) returns 1 to 9; a lower limit above the upper
            // one throws ArgumentOutOfRangeException.
            return _random.Next(iLimite_Inferior, iLimite_Superior);
        }

        /// <summary>
        /// Função que gera um número aleatório
        /// </summary>
        public static int Gerar_Numero_Aleatorio(int iLimite_Superior)
        {
            // Returns 0 up to one below the limit; a negative limit throws.
            return _random.Next(iLimite_Superior);
        }

        public static string Formatar_Numero_SQL(decimal numero, int numerosDecimais = 2)
        {
            // Builds a custom pattern such as 0.00; under the invariant culture the separator is
            // always a dot and there is no grouping, so 1234.567 gives 1234.57.
            var formato = "0." + new string('0', numerosDecimais);
            return numero.ToString(formato, CultureInfo.InvariantCulture);
        }

        public static bool Eh_Numero(object Expressao)
        {
            if (Expressao == null || Expressao == System.DBNull.Value) return false;
            else
            {
                double dResultado;

                // Non-null values are first turned into text with the current culture and then
                // parsed with NumberStyles.Any under invariant rules, which also accept
                // surrounding whitespace, signs, parentheses, the invariant currency sign,
                // exponents and thousands separators.
                return double.TryParse(System.Convert.ToString(Expressao), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out dResultado);
            }
        }
    }
}
