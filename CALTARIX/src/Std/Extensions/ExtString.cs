using System;
using System.Globalization;
using System.Text;

/// <summary>
/// Espaço para métodos de extensão comuns a todos os projetos
/// </summary>
namespace CALTARIX.Std.Extensions
{
    /// <summary>
    /// Classe que implementa métodos de extensão para da a classe string
    /// </summary>
    public static class ExtString
    {
        /// <summary>
        /// Primeiras letras de um texto maiúsculas
        /// </summary>
        /// <param name="sTexto">Texto</param>
        /// <returns>Retorna um texto com as primeiras letras maiúsculas</returns>
        public static string CALTARIX_Pegar_Primeiras_Letras_Maiusculas(this string sTexto)
        {
            TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;

            // Lowering first matters because ToTitleCase leaves all-capital words unchanged, so
            // "JOSÉ SILVA" becomes "José Silva" only after ToLower. A null text throws here.
            return myTI.ToTitleCase(sTexto.ToLower());
        }

        /// <summary>
        /// Converte uma string para double
        /// </summary>
        /// <param name="valor">aonde a extensão está sendo atribuída</param>
        /// <param name="valor_padrao">caso o valor passado não seja válido, retorna o "valor_padrao"</param>
        /// <param name="cultureInfo">formato a ser aplicado</param>
        /// <returns></returns>
        public static double CALTARIX_ToDouble(this string valor, double valor_padrao = 0, string cultureInfo = "")
        {
            double retorno;

            // A blank culture name means the current culture and default number styles; any
            // non-blank name must be a valid culture or the constructor throws instead of
            // returning the fallback.
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                CultureInfo usCulture = new CultureInfo(cultureInfo);

                // NumberStyles.Any accepts currency symbols, thousands separators and exponents,
                // so with "en-US" the text "$1,234.50" gives 1234.5.
                if (double.TryParse(valor, NumberStyles.Any, usCulture, out retorno))
                {
                    return retorno;
                }
                else
                {
                    return valor_padrao;
                }
            }
            else
            {
                // A null, empty or unparsable text yields valor_padrao and never throws.
                if (double.TryParse(valor, out retorno))
                {
                    return retorno;
                }
                else
                {
                    return valor_padrao;
                }
            }
        }

        /// <summary>
        /// Converte uma string para int32
        /// </summary>
        /// <param name="valor">aonde a extensão está sendo atribuída</param>
        /// <param name="valor_padrao">caso o valor passado não seja válido, retorna o "valor_padrao"</param>
        /// <returns></returns>
        public static int CALTARIX_ToInt32(this string valor, int valor_padrao = 0, string cultureInfo = "")
        {
            int retorno;

            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                CultureInfo usCulture = new CultureInfo(cultureInfo);

                // With NumberStyles.Any, "1,000" parses as 1000 under "en-US", but "1.5" fails
                // because it has a fractional part, and then valor_padrao is returned.
                if (int.TryParse(valor, NumberStyles.Any, usCulture, out retorno))
                {
                    return retorno;
                }
                else
                {
                    return valor_padrao;
                }
            }
            else
            {
                // Without a culture only an optional sign and surrounding whitespace are allowed,
                // so "1,000" returns valor_padrao.
                if (int.TryParse(valor, out retorno))
                {
                    return retorno;
                }
                else
                {
                    return valor_padrao;
                }
            }
        }

        /// <summary>
        /// Método de extensão que pega todoso os números de uma string e retorna uma string dos mesmos
        /// </summary>
        /// <param name="sTexto">Texto que será analisado</param>
        /// <returns>Uma string com todos os números contidos no texto informado</returns>
        public static string CALTARIX_Pegar_Numeros(this string sTexto, params char[] Excecoes)
        {
            // Characters passed in Excecoes are kept alongside the digits, in their original order.
            if (sTexto == null || Excecoes == null || Excecoes.Length == 0)
                return Std.Funcoes.Textos.Pegar_Numeros(sTexto);

            StringBuilder sb = new StringBuilder(sTexto.Length);
            foreach (char c in sTexto)
            {
                if ((c >= '0' && c <= '9') || Array.IndexOf(Excecoes, c) >= 0)
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Preenche com zeros a esquerda de um texto
        /// </summary>
        /// <param name="sTexto">texto</param>
        /// <param name="iTamanho">tamanho a ser preenchido</param>
        /// <returns>texto preenchido com zeros</returns>
        public static string CALTARIX_Preencher_Zeros(this string sTexto, int iTamanho)
        {
            return Std.Funcoes.Textos.Preencher_Zeros(sTexto, iTamanho);
        }
    }
};
