using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

namespace CALTARIX.Std.Funcoes
{
    /// <summary>
    /// Static text helpers. Every method works on a copy and returns a new string. None of them
    /// keeps state between calls.
    /// </summary>
    public class Textos
    {
        public enum ePegar_Texto_Largura_Fixa_Lado
        {
            /// <summary>
            /// Pegar do lado Direito
            /// </summary>
            Direita,

            /// <summary>
            /// Pegar do lado Esquerdo
            /// </summary>
            Esquerda
        }

        /// <summary>
        /// Retira todas as letras da string da string e deixa apenas os numéros
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Pegar_Numeros(string sTexto)
        {
            string sTextoAuxiliar = string.Empty;

            // A null, empty or whitespace-only input returns string.Empty and never throws.
            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                foreach (char caractere in sTexto)
                {
                    int iNumero;

                    // Trim turns a whitespace character into "", which fails to parse. Only single
                    // characters that parse as an int, the digits 0 to 9, get through. Signs,
                    // separators and letters are dropped.
                    if (int.TryParse(caractere.ToString().Trim(), out iNumero))
                    {
                        sTextoAuxiliar += iNumero.ToString();
                    }
                }
            }

            return sTextoAuxiliar;
        }

        /// <summary>
        /// Retira todas as letras da string da string e deixa apenas os numéros
        /// <para>Deixa outros código que o usuário determina</para>
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="Excecoes"></param>
        /// <returns></returns>
        public static string Pegar_Numeros(string sTexto, params char[] Excecoes)
        {
            string sTextoAuxiliar = string.Empty;

            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                foreach (char caractere in sTexto)
                {
                    int iNumero;

                    if (int.TryParse(caractere.ToString().Trim(), out iNumero))
                    {
                        sTextoAuxiliar += iNumero.ToString();
                    }
                    else
                    {
                        // Characters listed in Excecoes are kept in their original position. A
                        // null Excecoes array is only reached when a non-digit character is found.
                        if (Excecoes.Contains(caractere))
                        {
                            sTextoAuxiliar += caractere.ToString();
                        }
                    }
                }
            }

            return sTextoAuxiliar;
        }

        /// <summary>
        /// Pegar os várias letras do texto, porém pegando-os da direita para a esquerda
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Direita(string sTexto, int iTamanho)
        {
            string sTextoRetorno = string.Empty;

            if (!string.IsNullOrEmpty(sTexto))
            {
                if (sTexto.Length > 0)
                {
                    // A size larger than the text is clipped, so the whole text is returned
                    // instead of Substring throwing.
                    if (sTexto.Length < iTamanho)
                        iTamanho = sTexto.Length;

                    // The start index is Length - iTamanho, so the last iTamanho characters are
                    // returned. For example, ("Coelho", 3) gives "lho".
                    sTextoRetorno = sTexto.Substring(sTexto.Length - iTamanho, iTamanho);
                }
            }

            return sTextoRetorno;
        }

        /// <summary>
        /// Pegar os várias letras do texto, porém pegando-os da esquerda para a direita
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Esquerda(string sTexto, int iTamanho)
        {
            string sTextoRetorno = string.Empty;

            if (!string.IsNullOrEmpty(sTexto))
            {
                if (sTexto.Length > 0)
                {
                    if (sTexto.Length < iTamanho)
                        iTamanho = sTexto.Length;

                    // Takes the first iTamanho characters. For example, ("Coelho", 3) gives "Coe".
                    sTextoRetorno = sTexto.Substring(0, iTamanho);
                }
            }

            return sTextoRetorno;

        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado
        /// <para>Caso o texto original tenha mais caracteres que o tamanho determinado, ele irá pegar os ultimos que são os da directa, exemplo</para>
        /// <para>Pegar_Texto_Largura_Fixa("Coelho", 3) == "lho"</para>
        /// <para>Caso o texto seja maior que o tamanho, e quiser pegar o contrário, usar Textos.Pegar_Esquerda</para>
        /// <para>Caso ele tenha menos caracteres que o tamanho determinado, ele irá colocar espaços nele</para>
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho)
        {
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, ' ');
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado, preenchendo-o com um caractere escolhido pelo usuário
        /// <para>Caso ele tenha menos caracteres que o tamanho determinado, ele irá preencher com o caractere escolhido no lado escolhido</para>
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <param name="ePreenchimentoLado"></param>
        /// <returns></returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento, ePegar_Texto_Largura_Fixa_Lado ePreenchimentoLado)
        {
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, cPreenchimento, ePreenchimentoLado);
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado, preenchendo-o à direita com um caractere escolhido pelo usuário
        /// <para>Caso o texto original tenha mais caracteres que o tamanho determinado, ele irá pegar os primeiros, exemplo</para>
        /// <para>Pegar_Texto_Largura_Fixa("Coelho", 3, ' ') == "Coe"</para>
        /// <para>Caso ele tenha menos caracteres que o tamanho determinado, ele irá colocar o caractere escolhido nele</para>
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <returns></returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, cPreenchimento, ePegar_Texto_Largura_Fixa_Lado.Direita);
        }

        private static string _Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            // Padding on the left and then taking the right side gives both behaviors at once.
            // Short text is right-aligned, as in ("42", 5, '0') giving "00042". Long text keeps
            // its last characters, as in ("Coelho", 3) giving "lho".
            return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }

        private static string _Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento, ePegar_Texto_Largura_Fixa_Lado ePreenchimentoLado)
        {
            if (ePreenchimentoLado == ePegar_Texto_Largura_Fixa_Lado.Direita)
            {
                // Direita pads on the right and keeps the left side. ("ab", 4, '*') gives "ab**",
                // and ("Coelho", 3) gives "Coe". Which side gets the filler also decides which end
                // survives truncation.
                return Pegar_Esquerda(sTexto.PadRight(iTamanho, cPreenchimento), iTamanho);
            }
            else
            {
                // Every value other than Direita takes this branch, which pads on the left and
                // keeps the right end.
                return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
            }
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com 0
        /// </summary>
        /// <param name="dNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Numero_Largura_Fixa(double dNumero, int iDecimais, int iTamanho)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, '0');
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com um caractere escolhido pelo usuário
        /// </summary>
        /// <param name="dNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <returns></returns>
        public static string Pegar_Numero_Largura_Fixa(double dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }

        /// <summary>
        /// The "N" format uses the current culture's group and decimal separators. Pegar_Numeros
        /// then strips those separators and any minus sign, so the decimals become implied digits.
        /// For example, 1234.5 with 2 decimals and size 10 gives "1,234.50", then "123450", then
        /// "0000123450".
        /// </summary>
        private static string _Pegar_Numero_Largura_Fixa(double dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            // The number is rounded to iDecimais places here, before the separators are removed.
            string sTexto = dNumero.ToString(string.Format("N{0}", iDecimais));

            sTexto = Pegar_Numeros(sTexto);

            // If the digits are longer than iTamanho, the leftmost digits are dropped and the
            // rightmost ones are kept.
            return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }

        public enum eBase64Encode
        {
            Default = -1,
            UTF8 = 0,
            ASCII = 1,
            Unicode = 2
        }

        /// <summary>
        /// Converte uma string para Base64 - Para descompactar, usar o método Textos.Converter_De_Base64
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Converter_Para_Base64(string sTexto, eBase64Encode Encode = eBase64Encode.UTF8)
        {
            // The same encoding must be used for Converter_De_Base64, or the decoded text will not
            // match. ASCII turns every non-ASCII character into '?', which cannot be reversed.
            byte[] btsTexto;

            if (Encode == eBase64Encode.UTF8)
                btsTexto = System.Text.Encoding.UTF8.GetBytes(sTexto);
            else if (Encode == eBase64Encode.ASCII)
                btsTexto = System.Text.Encoding.ASCII.GetBytes(sTexto);
            else if (Encode == eBase64Encode.Unicode)
                btsTexto = System.Text.Encoding.Unicode.GetBytes(sTexto);
            else
                btsTexto = System.Text.Encoding.Default.GetBytes(sTexto);

            return Convert.ToBase64String(btsTexto);
        }


        /// <summary>
        /// Converte uma string de Base64 para texto (Usar Textos.Converter_Para_Base64, para converter string para Base64)
        /// </summary>
        /// <param name="sTextoBase64"></param>
        /// <returns></returns>
        public static string Converter_De_Base64(string sTextoBase64, eBase64Encode Encode = eBase64Encode.UTF8)
        {
            // Convert.FromBase64String throws FormatException for input that is not valid Base64.
            byte[] btsTexto = Convert.FromBase64String(sTextoBase64);

            if (Encode == eBase64Encode.UTF8)
                return System.Text.Encoding.UTF8.GetString(btsTexto);
            else if (Encode == eBase64Encode.ASCII)
                return System.Text.Encoding.ASCII.GetString(btsTexto);
            else if (Encode == eBase64Encode.Unicode)
                return System.Text.Encoding.Unicode.GetString(btsTexto);
            else
                return System.Text.Encoding.Default.GetString(btsTexto);
        }

        /// <summary>
        /// Remove todos os espaços excedentes na string (ENTER, TAB, etc)
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Remover_Espacos_Excedentes(string sTexto)
        {
            // Any run of whitespace, including line breaks and tabs, collapses to a single space,
            // and then the ends are trimmed. For example, "a \r\n\t b " gives "a b".
            return Regex.Replace(sTexto, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Inverte uma string
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Inverter_String(string sTexto)
        {
            // Null is returned as null instead of throwing.
            if (sTexto == null)
                return sTexto;

            char[] charArray = sTexto.ToCharArray();
            // Characters are reversed as individual UTF-16 code units, so a surrogate pair or a
            // combining mark is split apart.
            Array.Reverse(charArray);
            return new string(charArray);
        }

        public static string Remover_Caracter_Especial(string sTexto)
        {
            //Troca Letras com Acentos e Sinais
            sTexto = Remover_Acentos(sTexto);

            //Troca Caracteres Especiais
            sTexto = sTexto.Replace("\r\n", ". ");
            sTexto = sTexto.Replace("\u00BA", "o"); //º
            sTexto = sTexto.Replace("\u00B0", "o"); //°
            sTexto = sTexto.Replace("\u00AA", "a"); //ª
            sTexto = sTexto.Replace("\u007B", "("); //{
            sTexto = sTexto.Replace("\u007C", " "); //|
            sTexto = sTexto.Replace("\u007D", ")"); //}
            sTexto = sTexto.Replace("\u007E", " "); //~
            sTexto = sTexto.Replace("\u00A1", " "); //¡
            sTexto = sTexto.Replace("\u00A2", " "); //¢
            sTexto = sTexto.Replace("\u00A3", " "); //£
            sTexto = sTexto.Replace("\u00A4", " "); //¤
            sTexto = sTexto.Replace("\u00A5", " "); //¥
            sTexto = sTexto.Replace("\u00A6", " "); //¦
            sTexto = sTexto.Replace("\u00A7", " "); //§
            sTexto = sTexto.Replace("\u00A8", " "); //¨
            sTexto = sTexto.Replace("\u00A9", " "); //©
            sTexto = sTexto.Replace("\u00AB", " "); //«
            sTexto = sTexto.Replace("\u00AC", " "); //¬
            sTexto = sTexto.Replace("\u00AE", " "); //®
            sTexto = sTexto.Replace("\u00AF", " "); //¯
            sTexto = sTexto.Replace("\u00B1", " "); //±
            sTexto = sTexto.Replace("\u00B9", " "); //¹
            sTexto = sTexto.Replace("\u00B2", " "); //²
            sTexto = sTexto.Replace("\u00B3", " "); //³
            sTexto = sTexto.Replace("\u00B4", " "); //´
            sTexto = sTexto.Replace("\u00B5", " "); //µ
            sTexto = sTexto.Replace("\u00B6", " "); //¶
            sTexto = sTexto.Replace("\u00B7", "."); //·
            sTexto = sTexto.Replace("\u00B8", ","); //¸
            sTexto = sTexto.Replace("\u00BB", " "); //»
            sTexto = sTexto.Replace("\u00BC", " "); //¼
            sTexto = sTexto.Replace("\u00BD", " "); //½
            sTexto = sTexto.Replace("\u00BE", " "); //¾
            sTexto = sTexto.Replace("\u00BF", " "); //¿
            sTexto = sTexto.Replace("\u00A0", " ");
            sTexto = sTexto.Replace("–", "-");
            sTexto = sTexto.Replace("\u00DF", "b");
            sTexto = sTexto.Replace('\u0093', ' ');
            sTexto = sTexto.Replace('\u0094', ' ');
            sTexto = sTexto.Replace("\t", " ");
            sTexto = sTexto.Replace('\r', ' ');
            sTexto = sTexto.Replace('\n', ' ');

            // The replacements can leave spaces at the ends, so the final Trim removes them.
            return sTexto.Trim();
        }

        /// <summary>
        /// Duplica as aspas simples de uma string
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Duplicar_Aspa(string sTexto)
        {
            // A single quote becomes two single quotes. For example, "O'Brien" gives "O''Brien",
            // the escaping used inside SQL string literals.
            return sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Remover os acentos de Texto
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Remover_Acentos(string sTexto)
        {
            char RetiraAcentos;

            string Resultado = string.Empty;

            // Characters with no case below are copied unchanged. The output always has the same
            // length as the input, one character per input character.
            foreach (var c in sTexto)
            {
                RetiraAcentos = c;

                switch (c)
                {
                    case 'à':
                    case 'á':
                    case 'â':
                    case 'ã':
                    case 'ä':
                    case 'å':
                    case 'ā':
                    case 'ă':
                    case 'ą':
                    case 'ǻ':
                        RetiraAcentos = 'a';
                        break;
                    case 'À':
                    case 'Á':
                    case 'Â':
                    case 'Ã':
                    case 'Ä':
                        RetiraAcentos = 'A';
                        break;
                    case 'è':
                    case 'é':
                    case 'ê':
                    case 'ë':
                    case 'ē':
                    case 'ĕ':
                    case 'ė':
                    case 'ę':
                    case 'ě':
                        RetiraAcentos = 'e';
                        break;
                    case 'È':
                    case 'É':
                    case 'Ê':
                    case 'Ë':
                    case 'Ē':
                    case 'Ĕ':
                    case 'Ė':
                    case 'Ę':
                    case 'Ě':
                        RetiraAcentos = 'E';
                        break;
                    case 'ì':
                    case 'í':
                    case 'î':
                    case 'ï':
                    case 'ĩ':
                    case 'ī':
                    case 'ĭ':
                    case 'į':
                    case 'ı':
                        RetiraAcentos = 'i';
                        break;
                    case 'Ì':
                    case 'Í':
                    case 'Î':
                    case 'Ï':
                    case 'Ĩ':
                    case 'Ī':
                    case 'Ĭ':
                    case 'Į':
                    case 'İ':
                        RetiraAcentos = 'I';
                        break;
                    case 'ò':
                    case 'ó':
                    case 'ô':
                    case 'õ':
                    case 'ö':
                    case 'ō':
                    case 'ŏ':
                    case 'ő':
                    case 'ơ':
                    case 'ǒ':
                        RetiraAcentos = 'o';
                        break;
                    case 'Ò':
                    case 'Ó':
                    case 'Ô':
                    case 'Õ':
                    case 'Ö':
                    case 'Ō':
                    case 'Ŏ':
                    case 'Ő':
                    case 'Ơ':
                    case 'Ǒ':
                        RetiraAcentos = 'O';
                        break;
                    case 'ù':
                    case 'ú':
                    case 'û':
                    case 'ü':
                    case 'ũ':
                    case 'ū':
                    case 'ŭ':
                    case 'ů':
                    case 'ű':
                    case 'ų':
                    case 'ư':
                    case 'ǔ':
                    case 'ǖ':
                    case 'ǘ':
                    case 'ǚ':
                    case 'ǜ':
                        RetiraAcentos = 'u';
                        break;
                    case 'Ù':
                    case 'Ú':
                    case 'Û':
                    case 'Ü':
                    case 'Ũ':
                    case 'Ū':
                    case 'Ŭ':
                    case 'Ů':
                    case 'Ű':
                    case 'Ų':
                    case 'Ư':
                    case 'Ǔ':
                    case 'Ǖ':
                    case 'Ǘ':
                    case 'Ǚ':
                    case 'Ǜ':
                        RetiraAcentos = 'U';
                        break;
                    case 'ç':
                    case 'ć':
                    case 'ĉ':
                    case 'ċ':
                    case 'č':
                        RetiraAcentos = 'c';
                        break;
                    case 'Ç':
                    case 'Ć':
                    case 'Ĉ':
                    case 'Ċ':
                    case 'Č':
                        RetiraAcentos = 'C';
                        break;
                    case 'ñ':
                    case 'ń':
                    case 'ņ':
                    case 'ň':
                    case 'ŉ':
                    case 'ŋ':
                        RetiraAcentos = 'n';
                        break;
                    case 'Ñ':
                    case 'Ń':
                    case 'Ņ':
                    case 'Ň':
                    case 'Ŋ':
                        RetiraAcentos = 'N';
                        break;
                    case 'ý':
                    case 'ÿ':
                    case 'ŷ':
                        RetiraAcentos = 'y';
                        break;
                    case 'Ý':
                    case 'Ŷ':
                    case 'Ÿ':
                        RetiraAcentos = 'Y';
                        break;
                    case 'ď':
                    case 'đ':
                        RetiraAcentos = 'd';
                        break;
                    case 'Ď':
                    case 'Đ':
                        RetiraAcentos = 'D';
                        break;
                    case 'Ĝ':
                    case 'Ğ':
                    case 'Ġ':
                    case 'Ģ':
                        RetiraAcentos = 'G';
                        break;
                    case 'ĝ':
                    case 'ğ':
                    case 'ġ':
                    case 'ģ':
                        RetiraAcentos = 'g';
                        break;
                    case 'ĥ':
                    case 'ħ':
                        RetiraAcentos = 'h';
                        break;
                    case 'Ĥ':
                    case 'Ħ':
                        RetiraAcentos = 'H';
                        break;
                    case 'ĵ':
                        RetiraAcentos = 'j';
                        break;
                    case 'Ĵ':
                        RetiraAcentos = 'J';
                        break;
                    case 'Ķ':
                    case 'ĸ':
                        RetiraAcentos = 'K';
                        break;
                    case 'ķ':
                        RetiraAcentos = 'k';
                        break;
                    case 'Ŕ':
                    case 'Ŗ':
                    case 'Ř':
                        RetiraAcentos = 'R';
                        break;
                    case 'ŕ':
                    case 'ŗ':
                    case 'ř':
                        RetiraAcentos = 'r';
                        break;
                    case 'Ś':
                    case 'Ŝ':
                    case 'Ş':
                    case 'Š':
                        RetiraAcentos = 'S';
                        break;
                    case 'ś':
                    case 'ŝ':
                    case 'ş':
                    case 'š':
                        RetiraAcentos = 's';
                        break;
                    case 'Ţ':
                    case 'Ť':
                    case 'Ŧ':
                        RetiraAcentos = 'T';
                        break;
                    case 'ţ':
                    case 'ť':
                    case 'ŧ':
                        RetiraAcentos = 't';
                        break;
                    case 'Ŵ':
                        RetiraAcentos = 'W';
                        break;
                    case 'ŵ':
                        RetiraAcentos = 'w';
                        break;
                    case 'Ź':
                    case 'Ż':
                    case 'Ž':
                        RetiraAcentos = 'Z';
                        break;
                    case 'ź':
                    case 'ż':
                    case 'ž':
                        RetiraAcentos = 'z';
                        break;
                }

                // Each character is appended through string.Format, so the cost grows with the
                // square of the text length.
                Resultado = string.Format("{0}{1}", Resultado, RetiraAcentos);
            }

            return Resultado;
        }

        /// <summary>
        /// Preencher com zeros um Texto
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Preencher_Zeros(string sTexto, int iTamanho)
        {
            // Pads on the left with '0'. For example, ("42", 5) gives "00042". Longer text is not
            // cut.
            return Preencher_String(sTexto, iTamanho, '0', eGet_CompleteString.Esquerda);
        }

        /// <summary>
        /// Enum que determina a posição do preenchimento da string
        /// </summary>
        public enum eGet_CompleteString
        {
            /// <summary>
            /// Preencher no início de uma string
            /// </summary>
            Esquerda = 1,

            /// <summary>
            /// Preencher no fim de uma string
            /// </summary>
            Direita = 2
        }

        /// <summary>
        /// Preencher uma string com um caractere escolhido
        /// </summary>
        /// <param name="sTexto">Texto que vai ser preenchido</param>
        /// <param name="iTamanho">Tamanho que o texto final precisa ter</param>
        /// <param name="sChar">Caractere que vai preencher (Espaços)</param>
        /// <param name="ePosicao">Posição de preenchimento do texto</param>
        /// <returns></returns>
        public static string Preencher_String(string sTexto, int iTamanho, char sChar, eGet_CompleteString ePosicao)
        {
            // If ePosicao is neither Esquerda nor Direita, the result stays empty.
            string Resultado = string.Empty;

            // Only the padding takes sChar; spaces already in sTexto stay. Text longer than
            // iTamanho is returned whole, without cutting.
            if (ePosicao == eGet_CompleteString.Direita)
                Resultado = (sTexto ?? string.Empty).PadRight(iTamanho, sChar);
            else if (ePosicao == eGet_CompleteString.Esquerda)
                Resultado = (sTexto ?? string.Empty).PadLeft(iTamanho, sChar);

            return Resultado;
        }

        /// <summary>
        /// Concatena vários textos separados por espaço, ignorando os que forem nulos, vazios ou apenas com espaços
        /// </summary>
        /// <param name="sTextos"></param>
        /// <returns></returns>
        public static string CALTARIX_Concatenar_Com_Espaco(params string[] sTextos)
        {
            // If every entry is blank, the result is an empty string.
            string sTextoFinal = "";

            foreach (string sTextoCasa1 in sTextos)
            {
                // Null, empty and whitespace-only entries are skipped. The first kept entry gets
                // no leading space, so there is never a leading or doubled separator.
                if (!string.IsNullOrWhiteSpace(sTextoCasa1))
                {
                    if (!string.IsNullOrWhiteSpace(sTextoFinal))
                    {
                        sTextoFinal = sTextoFinal + " " + sTextoCasa1;
                    }
                    else
                    {
                        sTextoFinal = sTextoCasa1;
                    }
                }
            }

            return sTextoFinal;
        }

        /// <summary>
        /// Resolve fórmulas de data dentro de um texto, substituindo:
        /// @MES e @MES-1 para o mês atual ou mês anterior
        /// @mm/ANO, @Mm/ANO, @MM/ANO para o mês atual ou o mês anterior, em lower, title e upper case, respectivamente e concatenado com o ano atual
        /// @MES/ANO para o mês atual no formato MM/yyyy
        /// @ANO para ano atual
        /// @ANO-MES para o ano atual seguido do mês atual no formato yyyy-MM 
        /// @MES(-X)
        /// @(mm|Mm|MM)(-X)
        /// @(ANO|Ano|ano)
        /// </summary>
        /// <param name="texto">Texto contendo as fórmulas</param>
        /// <param name="data_referencia">Data que irá ser a referência para a resolução das fórmulas</param>
        /// <param name="culture">Cultura utilizada para resolver os textos com o nome do mês, default = pt-BR</param>
        /// <returns>String do texto com as fórmulas resolvidas, se existirem</returns>
        public static string Resolver_Formula_Ano_Mes(string texto, DateTime data_referencia, CultureInfo culture = null)
        {
            DateTime dataAtual = data_referencia;

            if (culture == null)
                culture = new CultureInfo("pt-BR");

            // The compound patterns (@MES/ANO, @mm/ANO, @ANO-MES, @ANOmm) must be replaced before
            // the plain @MES, @mm and @ANO patterns further down. Otherwise the plain patterns
            // would consume part of a compound formula and leave pieces like "/ANO" behind.
            string formulaMesAnoOffset = @"@MES(?<offsetMes>-\d+)?/ANO";
            string formulaMesAnoCompletoOffset = @"@(mm|Mm|MM)(?<offsetMes>-\d+)?/ANO";
            // The hyphen between ANO and MES is optional, so both "@ANO-MES" and "@ANOMES" match.
            string formulaAnoMesOffset = @"@ANO-?MES(?<offsetMes>-\d+)?";
            string formulaAnoMesCompletoOffset = @"@ANO-?(mm|Mm|MM)(?<offsetMes>-\d+)?";

            texto = Regex.Replace(texto, formulaMesAnoOffset, match =>
            {
                // The offset group includes the minus sign, so int.Parse returns a negative number
                // and only moves back in time. With a March reference, "@MES-1/ANO" resolves to
                // February, and AddMonths crosses year boundaries correctly.
                int offsetMes = match.Groups["offsetMes"].Success
                    ? int.Parse(match.Groups["offsetMes"].Value)
                    : 0;

                return dataAtual.AddMonths(offsetMes).ToString("MM/yyyy");
            });

            texto = Regex.Replace(texto, formulaMesAnoCompletoOffset, match =>
            {
                string letraCompletaMes = match.Groups[1].Value;
                int offsetMes = match.Groups["offsetMes"].Success
                    ? int.Parse(match.Groups["offsetMes"].Value)
                    : 0;

                DateTime data = dataAtual.AddMonths(offsetMes);

                // Month names are produced in the given culture, pt-BR by default.
                string nomeCompletoMes = data.ToString("MMMM", culture);

                if (letraCompletaMes == "mm")
                {
                    nomeCompletoMes = nomeCompletoMes.ToLower(new CultureInfo("pt-BR"));
                }
                else if (letraCompletaMes == "Mm")
                {
                    // Title case uses the current thread culture, not pt-BR. Because of this, the
                    // "Mm" result can vary with the machine's settings.
                    nomeCompletoMes = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(nomeCompletoMes);
                }
                else if (letraCompletaMes == "MM")
                {
                    nomeCompletoMes = nomeCompletoMes.ToUpper(new CultureInfo("pt-BR"));
                }

                return string.Format("{0}/{1}", nomeCompletoMes, data.Year);
            });

            texto = Regex.Replace(texto, formulaAnoMesOffset, match =>
            {
                int offsetMes = match.Groups["offsetMes"].Success
                    ? int.Parse(match.Groups["offsetMes"].Value)
                    : 0;

                return dataAtual.AddMonths(offsetMes).ToString("yyyy-MM");
            });

            texto = Regex.Replace(texto, formulaAnoMesCompletoOffset, match =>
            {
                string letraCompletaMes = match.Groups[1].Value;
                int offsetMes = match.Groups["offsetMes"].Success
                    ? int.Parse(match.Groups["offsetMes"].Value)
                    : 0;

                DateTime data = dataAtual.AddMonths(offsetMes);

                string nomeCompletoMes = data.ToString("MMMM", culture);

                if (letraCompletaMes == "mm")
                {
                    nomeCompletoMes = nomeCompletoMes.ToLower(new CultureInfo("pt-BR"));
                }
                else if (letraCompletaMes == "Mm")
                {
                    nomeCompletoMes = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(nomeCompletoMes);
                }
                else if (letraCompletaMes == "MM")
                {
                    nomeCompletoMes = nomeCompletoMes.ToUpper(new CultureInfo("pt-BR"));
                }

                return string.Format("{0}-{1}", data.Year, nomeCompletoMes);
            });

            // These simpler patterns run last, so they only see placeholders that were not part of
            // a compound formula.
            string formulaMesNumero = @"@MES(?<offset>-\d+)?";
            string formulaMesCompleto = @"@(mm|Mm|MM)(?<offset>-\d+)?";
            // Only the three spellings listed here are recognised. Other capitalisations of ANO
            // are left untouched.
            string formulaAno = @"@(ANO|Ano|ano)";

            texto = Regex.Replace(texto, formulaMesNumero, match =>
            {
                int offset = match.Groups["offset"].Success
                    ? int.Parse(match.Groups["offset"].Value)
                    : 0;

                return dataAtual.AddMonths(offset).ToString("MM");
            });

            texto = Regex.Replace(texto, formulaMesCompleto, match =>
            {
                string letraCompletaMes = match.Groups[1].Value;
                int offset = match.Groups["offset"].Success
                    ? int.Parse(match.Groups["offset"].Value)
                    : 0;

                DateTime data = dataAtual.AddMonths(offset);

                string nomeCompletoMes = data.ToString("MMMM", culture);

                if (letraCompletaMes == "mm")
                {
                    nomeCompletoMes = nomeCompletoMes.ToLower(new CultureInfo("pt-BR"));
                }
                else if (letraCompletaMes == "Mm")
                {
                    nomeCompletoMes = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(nomeCompletoMes);
                }
                else if (letraCompletaMes == "MM")
                {
                    nomeCompletoMes = nomeCompletoMes.ToUpper(new CultureInfo("pt-BR"));
                }

                return nomeCompletoMes;
            });

            texto = Regex.Replace(texto, formulaAno, match =>
            {
                // Every remaining @ANO becomes the year of the reference date, with no offset.
                return dataAtual.Year.ToString();
            });

            return texto;
        }
    }

    public static class ExtTextos
    {
        // Callers write sTexto.Pegar_Texto_Largura_Fixa(iTamanho) with CALTARIX.Std.Funcoes in scope.
        public static string Pegar_Texto_Largura_Fixa(this string sTexto, int iTamanho) => Textos.Pegar_Texto_Largura_Fixa(sTexto, iTamanho);
    }
}
