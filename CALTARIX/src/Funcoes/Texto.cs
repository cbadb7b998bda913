/*
 * Provides static text helpers: pulling digits or letters out of a string, cutting from the left
 * or right, padding to a fixed width, Base64 conversion, cleaning up whitespace, accents and
 * symbols, doubling single quotes, and expanding @-placeholders into month and year values. The
 * fixed-width routines pad with PadLeft or PadRight and then cut with Pegar_Direita or
 * Pegar_Esquerda. The numeric variant first reduces a formatted number to its digits with
 * Pegar_Numeros. Remover_Caracter_Especial runs Remover_Acentos before its own replacements, and
 * Preencher_Zeros is Preencher_String with '0' on the left. No fields are declared, so calls share
 * no state and can come in any order, and ExtTexto exposes several helpers as extension methods.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CALTARIX.Funcoes
{
    /// <summary>
    /// Every member is static; the nested enums choose the encoding and padding side used by the
    /// methods below.
    /// </summary>
    public class Texto
    {
        /// <summary>
        /// Keeps only the characters that parse on their own as an integer, which are the digits,
        /// in their original order. Example: "(11) 98765-4321" gives "11987654321". Null, empty or
        /// all-blank input gives an empty string.
        /// </summary>
        public static string Pegar_Numeros(string sTexto)
        {
            string sRetorno = string.Empty;
            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                char[] chars = sTexto.ToCharArray();
                foreach (char c in chars)
                {
                    // Each character is parsed alone, so signs, separators and letters fail and
                    // are dropped; a whitespace character trims to an empty string, which also
                    // fails to parse.
                    if (Int32.TryParse(c.ToString().Trim(), out int i))
                        sRetorno += i.ToString();
                }
            }
            return sRetorno;
        }

        /// <summary>
        /// Works like the digit-only overload but also keeps any character listed in Excecoes.
        /// Example: "R$ 1.234,56" with ',' gives "1234,56". Digits are tested first, so listing a
        /// digit in Excecoes changes nothing.
        /// </summary>
        public static string Pegar_Numeros(string sTexto, params char[] Excecoes)
        {
            string sRetorno = string.Empty;
            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                char[] chars = sTexto.ToCharArray();
                foreach (char c in chars)
                {
                    if (Int32.TryParse(c.ToString().Trim(), out int i))
                        sRetorno += i.ToString();
                    else if (Excecoes.Contains(c))
                        sRetorno += c.ToString();
                }
            }
            return sRetorno;
        }

        /// <summary>
        /// Returns the uppercase ASCII letters and digits of the input and drops everything else.
        /// Example: "ab-1 ç" gives "AB1". Accented letters are removed rather than converted,
        /// because after upper-casing they fall outside 'A'..'Z'; run Remover_Acentos first to keep
        /// their base letters.
        /// </summary>
        public static string Pegar_Alfanumericos(string sTexto)
        {
            if (string.IsNullOrWhiteSpace(sTexto))
                return string.Empty;

            // The capacity is the input length, which is the most the result can hold.
            StringBuilder sb = new StringBuilder(sTexto.Length);

            // ToUpperInvariant ignores the current culture, so the result does not change with the
            // machine's regional settings.
            string textoUpper = sTexto.ToUpperInvariant();
            for (int i = 0; i < textoUpper.Length; i++)
            {
                char c = textoUpper[i];

                if ((c >= '0' && c <= '9') ||
                    (c >= 'A' && c <= 'Z'))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the last iTamanho characters, or the whole string when it is shorter. Example:
        /// ("123456", 4) gives "3456", and ("12", 4) gives "12". Null or empty input gives an empty
        /// string, iTamanho 0 gives an empty string, and a negative iTamanho makes Substring throw.
        /// </summary>
        public static string Pegar_Direita(string sTexto, int iTamanho)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(sTexto) && 0 < sTexto.Length)
            {
                // Clamping keeps the start index at zero or above, so a short string comes back
                // whole instead of throwing.
                if (sTexto.Length < iTamanho)
                    iTamanho = sTexto.Length;
                result = sTexto.Substring(sTexto.Length - iTamanho, iTamanho);
            }
            return result;
        }

        /// <summary>
        /// Returns the first iTamanho characters, clamped to the string length in the same way as
        /// Pegar_Direita. Example: ("123456", 4) gives "1234".
        /// </summary>
        public static string Pegar_Esquerda(string sTexto, int iTamanho)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(sTexto) && 0 < sTexto.Length)
            {
                if (sTexto.Length < iTamanho)
                    iTamanho = sTexto.Length;
                result = sTexto.Substring(0, iTamanho);
            }
            return result;
        }

        /// <summary>
        /// Pega um texto e transforma em string de tamanho fixo. 
        /// Dica: PADLEFT completa a string da esquerda pra direita, PEGAR_DIREITA pega da direita pra esquerda.
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho)
        {
            // The two-argument form pads with spaces on the left and keeps the rightmost
            // characters. ("abc", 5) gives "  abc" and ("abcdefg", 5) gives "cdefg". The
            // three-argument overload pads on the right by default, so the two forms are not
            // interchangeable.
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, ' ');
        }
        /// <summary>
        /// Pega um texto e completa de algum lado até a string ficar de largura fixa.
        /// Dica: PADLEFT completa a string a partir da ESQ pra DIREITA, DEIXANDO O PREENCHIMENTO NA ESQUERDA.
        /// E o PEGAR_DIREITA, pega da DIREITA pra ESQUERDA.
        /// </summary>
        /// <param name="sTexto">Texto a ser completado</param>
        /// <param name="iTamanho">tamanho fixo que a string deve ter</param>
        /// <param name="cPreenchimento">caracter de preenchimento caso a string seja menor que o iTamanho</param>
        /// <returns>texto preenchido</returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento, ePegar_Texto_Largura_Fixa_Lado ePreenchimentoLado)
        {

            // sTexto must not be null, because the helper calls PadLeft or PadRight on it
            // directly.
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, cPreenchimento, ePreenchimentoLado);
        }
        /// <summary>
        /// Pega um texto e completa de algum lado até a string ficar de largura fixa.
        /// Dica: PADLEFT completa a string a partir da ESQ pra DIREITA, DEIXANDO O PREENCHIMENTO NA ESQUERDA.
        /// E o PEGAR_DIREITA, pega da DIREITA pra ESQUERDA.
        /// </summary>
        /// <param name="sTexto">Texto a ser completado</param>
        /// <param name="iTamanho">tamanho fixo que a string deve ter</param>
        /// <param name="cPreenchimento">caracter de preenchimento caso a string seja menor que o iTamanho</param>
        /// <returns>texto preenchido</returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            // Defaults to padding on the right and keeping the leftmost characters. ("abc", 5,
            // '*') gives "abc**" and ("abcdefg", 5, '*') gives "abcde".
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, cPreenchimento, ePegar_Texto_Largura_Fixa_Lado.Direita);
        }

        private static string _Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            // PadLeft never shortens a string, so Pegar_Direita is what cuts an over-long text
            // down to exactly iTamanho characters.
            return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }

        private static string _Pegar_Texto_Largura_Fixa(string sTexto,
                                                        int iTamanho,
                                                        char cPreenchimento,
                                                        ePegar_Texto_Largura_Fixa_Lado ePreenchimentoLado)
        {
            // Padding on the right is paired with keeping the left end, and padding on the left
            // with keeping the right end, so the start or the end of the original text is what
            // survives truncation. Any value other than Direita takes the left-padding path.
            if (ePreenchimentoLado == ePegar_Texto_Largura_Fixa_Lado.Direita)
                return Pegar_Esquerda(sTexto.PadRight(iTamanho, cPreenchimento), iTamanho);
            else
                return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }


        /// <summary>
        /// Zero-filled form; it gives the same result as the overload below called with '0'.
        /// </summary>
        public static string Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, '0');
        }
        public static string Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }

        private static string _Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            // Formats the number with iDecimais decimals in the current culture's N format, strips
            // separators and any sign with Pegar_Numeros, then left-pads and keeps the rightmost
            // iTamanho digits. Example: (1234.5, 2, 10) formats as "1,234.50" or "1.234,50",
            // becomes "123450" and then "0000123450". A negative number loses its sign, and a
            // number longer than iTamanho keeps only its low-order digits: (1234567.89, 2, 6)
            // gives "456789".
            return Pegar_Direita(Pegar_Numeros(dNumero.ToString($"N{iDecimais}")).PadLeft(iTamanho, cPreenchimento), iTamanho);
        }
        ///<summary>
        ///Função para Encode A BASE 64
        ///</summary>
        ///<param name="sTexto">Texto a ser codificado</param>
        public static string Converter_Para_Base64(string sTexto, eBase64Encode Encode = eBase64Encode.UTF8)

        {
            // The text is turned into bytes with the chosen encoding before Base64, and the same
            // encoding must be passed to Converter_De_Base64 to get it back. ASCII turns non-ASCII
            // characters into '?', so "Ação" does not survive an ASCII round trip. Any value not
            // matched below, including Default, uses Encoding.Default. A null sTexto makes
            // GetBytes throw.
            byte[] plainTextBytes;

            //vamos ver qual formato o usuario deseja que seja encodado
            if (Encode == eBase64Encode.UTF8)
                plainTextBytes = System.Text.Encoding.UTF8.GetBytes(sTexto);
            else if (Encode == eBase64Encode.ASCII)
                plainTextBytes = System.Text.Encoding.ASCII.GetBytes(sTexto);
            else if (Encode == eBase64Encode.Unicode)
                plainTextBytes = System.Text.Encoding.Unicode.GetBytes(sTexto);
            else
                plainTextBytes = System.Text.Encoding.Default.GetBytes(sTexto);
            return Convert.ToBase64String(plainTextBytes);
        }

        ///<summary>
        ///Função para fazer decode do Texto Já codificado com o Mesmo Encode Selecionado
        ///</summary>
        public static string Converter_De_Base64(string sTextoBase64, eBase64Encode Encode = eBase64Encode.UTF8)
        {
            // Input that is not valid Base64 makes FromBase64String throw a FormatException before
            // any decoding is tried.
            byte[] plainTextBytes = Convert.FromBase64String(sTextoBase64);
            // The branches follow the same order as in Converter_Para_Base64, so each enum value
            // maps to the same encoding in both directions.
            if (Encode == eBase64Encode.UTF8)
                return System.Text.Encoding.UTF8.GetString(plainTextBytes);
            else if (Encode == eBase64Encode.ASCII)
                return System.Text.Encoding.ASCII.GetString(plainTextBytes);
            else if (Encode == eBase64Encode.Unicode)
                return System.Text.Encoding.Unicode.GetString(plainTextBytes);
            else
                return System.Text.Encoding.Default.GetString(plainTextBytes);
        }

        ///<summary>
        ///Função que remove espaços excedentes, ou seja, mais do que um espaço
        ///</summary>
        public static string Remover_Espacos_Excedentes(string sTexto)
        {
            // \s+ matches runs of any whitespace, including tabs and line breaks, so "  a \t\n b
            // " becomes "a b"; the final Trim removes the single spaces left at either end. A null
            // input makes Regex.Replace throw.
            return Regex.Replace(sTexto, @"\s+", " ").Trim();
        }

        ///<summary>
        ///Função que inverte a string, ou seja, se o texto for "Texto", e usarmos essa para inverter o texto vai ficar "otxeT"
        ///</summary>
        public static string Inverter_String(string sTexto)
        {
            // Null comes back as null, while an empty string goes through the reversal and comes
            // back empty.
            if (sTexto == null)
                return sTexto;

            //pegando a string e jogando em um array de caractere
            char[] charArray = sTexto.ToCharArray();

            //revertendo o conteudo do array inteiro, resumindo se estivesse com T, sendo o 0, ele vai pra posição 4, e assim sucessivamente
            Array.Reverse(charArray);

            //formando a string de novo, só que agora revertida
            return new string(charArray);
        }

        ///<summary>
        ///Função que remove acentos e troca caracteres especiais por equivalentes simples
        ///</summary>
        public static string Remover_Caracter_Especial(string sTexto)
        {
            // Accents are stripped first, so the replacements below only have to deal with
            // symbols; this also means a null input throws inside Remover_Acentos.
            sTexto = Remover_Acentos(sTexto);
            // The two-character line break must be replaced before the lone '\r' and '\n' further
            // down; otherwise each CRLF would become two spaces instead of ". ". Example:
            // "Linha1\r\nLinha2" gives "Linha1. Linha2".
            sTexto = sTexto.Replace("\r\n", ". ");
            sTexto = sTexto.Replace("º", "o");
            sTexto = sTexto.Replace("°", "o");
            sTexto = sTexto.Replace("ª", "a");
            sTexto = sTexto.Replace("{", "(");
            sTexto = sTexto.Replace("|", " ");
            sTexto = sTexto.Replace("}", ")");
            // Symbols with no plain equivalent become a space rather than being deleted, so the
            // words on either side stay apart. Repeated spaces are not collapsed here;
            // Remover_Espacos_Excedentes does that.
            sTexto = sTexto.Replace("~", " ");
            sTexto = sTexto.Replace("¡", " ");
            sTexto = sTexto.Replace("¢", " ");
            sTexto = sTexto.Replace("£", " ");
            sTexto = sTexto.Replace("¤", " ");
            sTexto = sTexto.Replace("¥", " ");
            sTexto = sTexto.Replace("¦", " ");
            sTexto = sTexto.Replace("§", " ");
            sTexto = sTexto.Replace("¨", " ");
            sTexto = sTexto.Replace("©", " ");
            sTexto = sTexto.Replace("«", " ");
            sTexto = sTexto.Replace("¬", " ");
            sTexto = sTexto.Replace("®", " ");
            sTexto = sTexto.Replace("¯", " ");
            sTexto = sTexto.Replace("±", " ");
            sTexto = sTexto.Replace("¹", " ");
            sTexto = sTexto.Replace("²", " ");
            sTexto = sTexto.Replace("³", " ");
            sTexto = sTexto.Replace("´", " ");
            sTexto = sTexto.Replace("µ", " ");
            sTexto = sTexto.Replace("¶", " ");
            sTexto = sTexto.Replace("·", ".");
            sTexto = sTexto.Replace("¸", ",");
            sTexto = sTexto.Replace("»", " ");
            sTexto = sTexto.Replace("¼", " ");
            sTexto = sTexto.Replace("½", " ");
            sTexto = sTexto.Replace("¾", " ");
            sTexto = sTexto.Replace("¿", " ");
            // A non-breaking space becomes an ordinary space, so the final Trim and later
            // space-based handling treat it like one.
            sTexto = sTexto.Replace("\u00A0", " ");
            sTexto = sTexto.Replace("–", "-");
            sTexto = sTexto.Replace("ß", "b");
            sTexto = sTexto.Replace('\u0093', ' ');
            sTexto = sTexto.Replace('\u0094', ' ');
            sTexto = sTexto.Replace("\t", " ");
            // Any lone carriage returns and line feeds left after the CRLF step become spaces.
            sTexto = sTexto.Replace('\r', ' ');
            sTexto = sTexto.Replace('\n', ' ');
            // Trim removes the spaces that replacements produced at the start or end of the text.
            return sTexto.Trim();
        }

        ///<summary>
        ///Função que duplica as aspas simples do texto
        ///</summary>
        public static string Duplicar_Aspa(string sTexto)
        {
            // Example: "O'Neil" gives "O''Neil", which is how a single quote is written inside a
            // single-quoted SQL literal. A null input throws.
            return sTexto.Replace("'", "''");
        }

        ///<summary>
        ///Função que remove acentos da string, ele vai substituir todo o acento por un caractere normal
        ///</summary>
        public static string Remover_Acentos(string sTexto)
        {
            // Maps each accented Latin letter listed in the switch to its base letter, keeping
            // case in most groups, and copies every other character unchanged. Example: "Ação São"
            // gives "Acao Sao". A null input throws on sTexto.Length, and an empty input returns
            // an empty string.
            char newChar;
            string retorno = string.Empty;

            for (int i = 0; i < sTexto.Length; i++)
            {
                newChar = sTexto[i];
                // A character that matches no case leaves newChar as it was read, so digits,
                // punctuation and unlisted letters pass through unchanged.
                switch (newChar)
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
                        {
                            newChar = 'a';
                        }
                        break;
                    case 'À':
                    case 'Á':
                    case 'Â':
                    case 'Ã':
                    case 'Ä':
                        {
                            newChar = 'A';
                        }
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
                        {
                            newChar = 'e';
                        }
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
                        {
                            newChar = 'E';
                        }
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
                        {
                            newChar = 'i';
                        }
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
                        {
                            newChar = 'I';
                        }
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
                        {
                            newChar = 'o';
                        }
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
                        {
                            newChar = 'O';
                        }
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
                        {
                            newChar = 'u';
                        }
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
                        {
                            newChar = 'U';
                        }
                        break;
                    case 'ç':
                    case 'ć':
                    case 'ĉ':
                    case 'ċ':
                    case 'č':
                        {
                            newChar = 'c';
                        }
                        break;
                    case 'Ç':
                    case 'Ć':
                    case 'Ĉ':
                    case 'Ċ':
                    case 'Č':
                        {
                            newChar = 'C';
                        }
                        break;
                    case 'ñ':
                    case 'ń':
                    case 'ņ':
                    case 'ň':
                    case 'ŉ':
                    case 'ŋ':
                        {
                            newChar = 'n';
                        }
                        break;
                    case 'Ñ':
                    case 'Ń':
                    case 'Ņ':
                    case 'Ň':
                    case 'Ŋ':
                        {
                            newChar = 'N';
                        }
                        break;
                    case 'ý':
                    case 'ÿ':
                    case 'ŷ':
                        {
                            newChar = 'y';
                        }
                        break;
                    case 'Ý':
                    case 'Ŷ':
                    case 'Ÿ':
                        {
                            newChar = 'Y';
                        }
                        break;
                    case 'ď':
                    case 'đ':
                        {
                            newChar = 'd';
                        }
                        break;
                    case 'Ď':
                    case 'Đ':
                        {
                            newChar = 'D';
                        }
                        break;
                    case 'Ĝ':
                    case 'Ğ':
                    case 'Ġ':
                    case 'Ģ':
                        {
                            newChar = 'G';
                        }
                        break;
                    case 'ĝ':
                    case 'ğ':
                    case 'ġ':
                    case 'ģ':
                        {
                            newChar = 'g';
                        }
                        break;
                    case 'ĥ':
                    case 'ħ':
                        {
                            newChar = 'h';
                        }
                        break;
                    case 'Ĥ':
                    case 'Ħ':
                        {
                            newChar = 'H';
                        }
                        break;
                    case 'ĵ':
                        {
                            newChar = 'j';
                        }
                        break;
                    case 'Ĵ':
                        {
                            newChar = 'J';
                        }
                        break;
                    case 'Ķ':
                    case 'ĸ':
                        {
                            newChar = 'K';
                        }
                        break;
                    case 'ķ':
                        {
                            newChar = 'k';
                        }
                        break;
                    case 'Ŕ':
                    case 'Ŗ':
                    case 'Ř':
                        {
                            newChar = 'R';
                        }
                        break;
                    case 'ŕ':
                    case 'ŗ':
                    case 'ř':
                        {
                            newChar = 'r';
                        }
                        break;
                    case 'Ś':
                    case 'Ŝ':
                    case 'Ş':
                    case 'Š':
                        {
                            newChar = 'S';
                        }
                        break;
                    case 'ś':
                    case 'ŝ':
                    case 'ş':
                    case 'š':
                        {
                            newChar = 's';
                        }
                        break;
                    case 'Ţ':
                    case 'Ť':
                    case 'Ŧ':
                        {
                            newChar = 'T';
                        }
                        break;
                    case 'ţ':
                    case 'ť':
                    case 'ŧ':
                        {
                            newChar = 't';
                        }
                        break;
                    case 'Ŵ':
                        {
                            newChar = 'W';
                        }
                        break;
                    case 'ŵ':
                        {
                            newChar = 'w';
                        }
                        break;
                    case 'Ź':
                    case 'Ż':
                    case 'Ž':
                        {
                            newChar = 'Z';
                        }
                        break;
                    case 'ź':
                    case 'ż':
                    case 'ž':
                        {
                            newChar = 'z';
                        }
                        break;
                }
                // Every character is appended, changed or not, so the result always has the same
                // length as the input.
                retorno = retorno + newChar;
            }
            return retorno;
        }
        ///<summary>
        ///Função que completa zeros a-esquerdo da string, ex, se eu digitar 02, e eu passar 5 no limite, ele irá preencher a string para 00002
        ///</summary>
        public static string Preencher_Zeros(string sTexto, int iTamanho)
        {
            // Example: ("02", 5) gives "00002". Longer input is not cut: ("123456", 5) stays
            // "123456". A null input gives "00000", because Preencher_String treats null as empty.
            return Preencher_String(sTexto, iTamanho, '0', eGet_CompleteString.Esquerda);
        }

        ///<summary>
        ///Função que completa a string a esquerda ou direita passando um caractere que deseja completar, os argumentos sao, string fonte, tamanho, caractere, e lado que deseja preencher
        ///</summary>
        public static string Preencher_String(string sTexto, int iTamanho, char sChar, eGet_CompleteString ePosicao)
        {
            // The result stays empty when ePosicao is neither Direita nor Esquerda, so such a
            // value, including default(eGet_CompleteString), which is 0, returns an empty string
            // whatever the input.
            string strCompleteString = string.Empty;
            // Padrão
            if (ePosicao == eGet_CompleteString.Direita)
                strCompleteString = (sTexto ?? string.Empty).PadRight(iTamanho, sChar);
            // Acrescenta Zeros a Esquerda
            else if (ePosicao == eGet_CompleteString.Esquerda)
                strCompleteString = (sTexto ?? string.Empty).PadLeft(iTamanho, sChar);
            return strCompleteString;
        }

        /// <summary>
        /// Joins the non-blank arguments with single spaces, skipping null, empty and
        /// whitespace-only ones; kept items are not trimmed. Example: ("Rua A", "", null, "10")
        /// gives "Rua A 10", and all-blank input gives "".
        /// </summary>
        public static string CALTARIX_Concatenar_Com_Espaco(params string[] sTextos)
        {
            string sRetorno = "";
            foreach (string s in sTextos)
            {
                if (!string.IsNullOrWhiteSpace(s))
                {
                    // sRetorno only ever receives non-blank values, so it is blank only before the
                    // first kept item, which is the one added without a leading space.
                    if (!string.IsNullOrWhiteSpace(sRetorno))
                        sRetorno = sRetorno + " " + s;
                    else
                        sRetorno = s;
                }
            }
            return sRetorno;
        }

        public static string Resolver_Formula_Ano_Mes(string texto, DateTime data_referencia, CultureInfo culture = null)
        {
            DateTime dataAtual = data_referencia;

            // culture only decides the language of the month names; the case changes below use
            // pt-BR or the current culture regardless.
            if (culture == null)
                culture = new CultureInfo("pt-BR");


            //================================ agora pra pegar ORDENADO ==============================//

            // 1. "MES/ANO" -> Ex: "12/2025"
            string padraoOrdenadoDateTimeMonth = @"@MES(?<offsetMes>-\d+)?/ANO";
            // 2. "Mmm/ANO" -> Ex: "Dezembro/2025"
            string padraoOrdenadoMonthName_MMMYY = @"@(mm|Mm|MM)(?<offsetMes>-\d+)?/ANO";
            // 3. "ANO-MES" -> Ex: "2025-12"
            string padraoOrdenadoDateTimeReverseMonth = @"@ANO-?MES(?<offsetMes>-\d+)?";
            // 4. "ANO-Mm" -> Ex: 2025-Dezembro
            string padraoOrdenadoMonthName_YYMMM = @"@ANO-?(mm|Mm|MM)(?<offsetMes>-\d+)?";

            // Processa primeiro os padrões mais longos para evitar conflitos
            texto = Regex.Replace(texto, padraoOrdenadoDateTimeMonth, m =>
            {
                // The offset group includes the minus sign, so int.Parse yields a negative number
                // such as -3. Only backward shifts can be written, and a digit run too long for
                // int makes int.Parse throw.
                int mesOffset = m.Groups["offsetMes"].Success ? int.Parse(m.Groups["offsetMes"].Value) : 0;
                // In this format string '/' stands for the current culture's date separator, so
                // the output depends on CurrentCulture; pt-BR uses '/'.
                return dataAtual.AddMonths(mesOffset).ToString("MM/yyyy"); // Padrão BR, pode mudar se quiser
            });

            texto = Regex.Replace(texto, padraoOrdenadoMonthName_MMMYY, m =>
            {
                // Group 1 is the month token. Matching is case-sensitive, so only these three
                // spellings are recognised and a token such as "@mM" is left untouched.
                string tipoMes = m.Groups[1].Value; // mm, Mm ou MM
                int mesOffset = m.Groups["offsetMes"].Success ? int.Parse(m.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(mesOffset);

                // For pt-BR and December this gives "dezembro". "mm" keeps it lowercase, "Mm"
                // gives "Dezembro" and "MM" gives "DEZEMBRO", so "@Mm/ANO" becomes
                // "Dezembro/2025".
                string mesNome = data.ToString("MMMM", culture);

                // Aplica a formatação de caixa
                if (tipoMes == "mm")
                    mesNome = mesNome.ToLower(new CultureInfo("pt-BR"));
                else if (tipoMes == "Mm")
                    mesNome = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(mesNome);

                else if (tipoMes == "MM")
                    mesNome = mesNome.ToUpper(new CultureInfo("pt-BR"));
                return $"{mesNome}/{data.Year}";
            });

            // The hyphen after ANO is optional, so with a December 2025 reference both "@ANOMES"
            // and "@ANO-MES" become "2025-12". The offset comes after MES, as in "@ANO-MES-1".
            texto = Regex.Replace(texto, padraoOrdenadoDateTimeReverseMonth, m =>
            {
                int mesOffset = m.Groups["offsetMes"].Success ? int.Parse(m.Groups["offsetMes"].Value) : 0;
                return dataAtual.AddMonths(mesOffset).ToString("yyyy-MM");
            });

            // Uses the same month-name and case rules as above with the year first: "@ANO-Mm"
            // gives "2025-Dezembro" for December under pt-BR.
            texto = Regex.Replace(texto, padraoOrdenadoMonthName_YYMMM, m =>
            {
                string tipoMes = m.Groups[1].Value; // mm, Mm ou MM
                int mesOffset = m.Groups["offsetMes"].Success ? int.Parse(m.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(mesOffset);

                string mesNome = data.ToString("MMMM", culture);

                // Aplica a formatação de caixa
                if (tipoMes == "mm")
                    mesNome = mesNome.ToLower(new CultureInfo("pt-BR"));
                else if (tipoMes == "Mm")
                    mesNome = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(mesNome);

                else if (tipoMes == "MM")
                    mesNome = mesNome.ToUpper(new CultureInfo("pt-BR"));
                // The year is taken from the shifted date, not the reference date, so a shift
                // across January moves the year back as well.
                return $"{data.Year}-{mesNome}";
            });


            //================================ agora pra pegar desordenado ==============================//
            // Regex para meses com offset
            string padraoOffsetMes = @"@MES(?<offset>-\d+)?";
            // The standalone patterns run only after all combined ones, so by this point every
            // "@MES/ANO"-style or "@ANO-MES"-style group has already been replaced and cannot be
            // split apart.
            string mmEscrito = @"@(mm|Mm|MM)(?<offset>-\d+)?";
            // The combined patterns accept only uppercase ANO, but the standalone year placeholder
            // accepts ANO, Ano and ano.
            string padraoAno = @"@(ANO|Ano|ano)";

            // Processa @MES (01 a 12)
            texto = Regex.Replace(texto, padraoOffsetMes, m =>
            {
                // A standalone @MES gives the two-digit month, "01" to "12", of the shifted date;
                // the year of that shifted date does not appear anywhere in the text.
                int offset = m.Groups["offset"].Success ? int.Parse(m.Groups["offset"].Value) : 0;
                return dataAtual.AddMonths(offset).ToString("MM");
            });

            // Processa @Mm, @mm, @MM
            texto = Regex.Replace(texto, mmEscrito, m =>
            {
                // Any month-name token still present here was neither followed by "/ANO" nor
                // preceded by "@ANO", so it becomes the name alone.
                string tipoMes = m.Groups[1].Value; // mm, Mm ou MM
                int offset = m.Groups["offset"].Success ? int.Parse(m.Groups["offset"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offset);

                string mesNome = data.ToString("MMMM", culture);
                if (tipoMes == "mm")
                    mesNome = mesNome.ToLower(new CultureInfo("pt-BR"));
                else if (tipoMes == "Mm")
                    mesNome = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(mesNome);

                else if (tipoMes == "MM")
                    mesNome = mesNome.ToUpper(new CultureInfo("pt-BR"));
                // Only the month name is returned, with no year attached.
                return mesNome;
            });

            // Processa @ANO
            texto = Regex.Replace(texto, padraoAno, m => dataAtual.Year.ToString());

            //Retorna o Texto Transformado
            return texto;
        }

        /// <summary>
        /// Default is -1 and goes to the final else branch of both Base64 methods, which uses
        /// Encoding.Default; Unicode selects UTF-16 little-endian.
        /// </summary>
        public enum eBase64Encode
        {
            Default = -1,
            UTF8 = 0,
            ASCII = 1,
            Unicode = 2
        }
        /// <summary>
        /// Names the side that receives the padding in Preencher_String: Esquerda pads on the left
        /// and Direita on the right.
        /// </summary>
        public enum eGet_CompleteString
        {
            Esquerda = 1,
            Direita = 2
        }

        /// <summary>
        /// Names the side that receives the fill characters in the fixed-width routines. Direita is
        /// 0, so it is also the value of an unset variable of this type.
        /// </summary>
        public enum ePegar_Texto_Largura_Fixa_Lado
        {
            Direita = 0,
            Esquerda = 1
        }

    }

    /// <summary>
    /// Extension wrappers that forward to Texto and to Numeros, so these helpers can be called on a
    /// string or decimal value. Each behaves exactly like the static method it calls, including
    /// with a null receiver: Pegar_Direita returns "", while Remover_Acentos throws.
    /// </summary>
    public static class ExtTexto
    {
        // Callers write s.Pegar_Esquerda(n), s.Pegar_Numeros(), s.Preencher_Zeros(n), d.Formatar_Numero_SQL(n) ... with CALTARIX.Funcoes in scope.
        public static string Pegar_Esquerda(this string sTexto, int iTamanho) => Texto.Pegar_Esquerda(sTexto, iTamanho);
        public static string Pegar_Direita(this string sTexto, int iTamanho) => Texto.Pegar_Direita(sTexto, iTamanho);
        /// <summary>
        /// Only the digit-only overload of Pegar_Numeros is exposed; the overload that takes
        /// exception characters has to be called on Texto.
        /// </summary>
        public static string Pegar_Numeros(this string sTexto) => Texto.Pegar_Numeros(sTexto);
        public static string Remover_Acentos(this string sTexto) => Texto.Remover_Acentos(sTexto);
        /// <summary>
        /// A null receiver gives a string made only of zeros, because Preencher_String treats null
        /// as empty.
        /// </summary>
        public static string Preencher_Zeros(this string sTexto, int iTamanho) => Texto.Preencher_Zeros(sTexto, iTamanho);
        /// <summary>
        /// iDecimais defaults to 2 here; everything else is decided by Numeros.Formatar_Numero_SQL.
        /// </summary>
        public static string Formatar_Numero_SQL(this decimal dNumero, int iDecimais = 2) => Numeros.Formatar_Numero_SQL(dNumero, iDecimais);
    }
}
