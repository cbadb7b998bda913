/*
 * Static text helpers: extracting digits or letters, cutting and padding to fixed widths, Base64
 * round trips, replacing accented and special characters, and expanding month/year placeholders.
 * None of the methods share state. The fixed-width methods pad with PadLeft or PadRight and then
 * cut the result with Pegar_Direita or Pegar_Esquerda. Numbers are formatted and passed through
 * Pegar_Numeros before being padded. Remover_Caracter_Especial runs Remover_Acentos before its own
 * replacements. Resolver_Formula_Ano_Mes applies its regex replacements in a fixed order, because
 * later, shorter patterns would otherwise consume parts of the longer ones.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace CALTARIX.Funcoes
{
    public class Texto
    {
        /// <summary>
        /// Names the side that receives the fill characters. Direita pads after the text and keeps
        /// its leftmost characters. Esquerda pads before the text and keeps its rightmost
        /// characters.
        /// </summary>
        public enum ePegar_Texto_Largura_Fixa_Lado
        {
            Direita,
            Esquerda
        }
        public enum eGet_CompleteString
        {
            /// <summary>
            /// A String vai estar ajustada a esquerda
            /// </summary>
            Esquerda = 1,
            /// <summary>
            /// A String vai estar ajustada a direita
            /// </summary>
            Direita = 2
        }

        /// <summary>
        /// Keeps only the characters that parse as a single int, in their original order. A
        /// whitespace character trims to "" and fails to parse, as does a lone sign. For example,
        /// "(11) 9876-5432" gives "1198765432". Null or whitespace input gives "".
        /// </summary>
        public static string Pegar_Numeros(string sTexto)
        {
            string sNumeros = string.Empty;

            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                foreach (char c in sTexto)
                {
                    if (int.TryParse(c.ToString().Trim(), out int iValor))
                    {
                        sNumeros += iValor.ToString();
                    }
                }
            }

            return sNumeros;
        }

        /// <summary>
        /// Works like the one-argument overload, but any non-digit character found in Excecoes is
        /// also kept in place. For example, ("1.234,5", ',') gives "1234,5".
        /// </summary>
        public static string Pegar_Numeros(string sTexto, params char[] Excecoes)
        {
            string sNumeros = string.Empty;

            if (!string.IsNullOrWhiteSpace(sTexto))
            {
                foreach (char c in sTexto)
                {
                    if (int.TryParse(c.ToString().Trim(), out int iValor))
                    {
                        sNumeros += iValor.ToString();
                    }
                    else
                    {
                        if (Excecoes.Contains(c))
                        {
                            sNumeros += c.ToString();
                        }
                    }
                }
            }

            return sNumeros;
        }

        /// <summary>
        /// Uppercases with the invariant culture and then keeps only ASCII 0-9 and A-Z. Accented
        /// letters still fall outside that range after uppercasing and are dropped. For example,
        /// "a-b 1ç" gives "AB1".
        /// </summary>
        public static string Pegar_Alfanumericos(string sTexto)
        {
            if (string.IsNullOrWhiteSpace(sTexto))
                return string.Empty;

            var sb = new StringBuilder(sTexto.Length);
            string up = sTexto.ToUpperInvariant();
            for (int i = 0; i < up.Length; i++)
            {
                char ch = up[i];
                if ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z'))
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        public static string Pegar_Direita(string sTexto, int iTamanho)
        {
            string sRetorno = string.Empty;

            if (!string.IsNullOrEmpty(sTexto))
            {
                if (sTexto.Length > 0)
                {
                    // Clamping the length lets a short text come back whole: ("12", 5) gives "12",
                    // while ("12345", 3) gives "345". A negative iTamanho is not clamped, and
                    // Substring throws for it.
                    if (sTexto.Length < iTamanho)
                        iTamanho = sTexto.Length;

                    sRetorno = sTexto.Substring(sTexto.Length - iTamanho, iTamanho);
                }
            }

            return sRetorno;
        }

        /// <summary>
        /// Retorna um texto com o tamanho iTamanho da esquerda para a direita
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Esquerda(string sTexto, int iTamanho)
        {
            string sRetorno = string.Empty;

            if (!string.IsNullOrEmpty(sTexto))
            {
                if (sTexto.Length > 0)
                {
                    // Same clamp as in Pegar_Direita: ("ABCDE", 3) gives "ABC" and ("AB", 5) gives
                    // "AB".
                    if (sTexto.Length < iTamanho)
                        iTamanho = sTexto.Length;

                    sRetorno = sTexto.Substring(0, iTamanho);
                }
            }

            return sRetorno;
        }

        /// <summary>
        /// Right-aligns: the text is padded with spaces on the left and only the rightmost
        /// characters are kept. ("ABC", 5) gives "  ABC", and ("ABCDEFG", 5) gives "CDEFG". The
        /// three-argument overload below aligns the opposite way.
        /// </summary>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho)
        {
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, ' ');
        }

        /// <summary>
        /// Pega um texto e transforma em uma largura fixa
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
        /// Pega um texto e transforma em uma largura fixa caso ele seja maior, ele pega o texto a esquerda
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <returns></returns>
        public static string Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            // Left-aligns, unlike the two-argument overload. Padding goes on the right and a
            // longer text loses its right end, so ("AB", 4, '*') gives "AB**".
            return _Pegar_Texto_Largura_Fixa(sTexto, iTamanho, cPreenchimento, ePegar_Texto_Largura_Fixa_Lado.Direita);
        }

        private static string _Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento)
        {
            // PadLeft throws on a null sTexto, so callers must pass a non-null string.
            return Texto.Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }

        // Direita = Espaço ao final
        // Esquerda = Espaço no início
        private static string _Pegar_Texto_Largura_Fixa(string sTexto, int iTamanho, char cPreenchimento, ePegar_Texto_Largura_Fixa_Lado ePreenchimentoLado)
        {
            if (ePreenchimentoLado == ePegar_Texto_Largura_Fixa_Lado.Direita)
            {
                // Padding first guarantees at least iTamanho characters, so the cut always returns
                // exactly iTamanho. ("ABCDEF", 4, '_', Direita) gives "ABCD".
                return Pegar_Esquerda(sTexto.PadRight(iTamanho, cPreenchimento), iTamanho);
            }
            else
            {
                return Pegar_Direita(sTexto.PadLeft(iTamanho, cPreenchimento), iTamanho);
            }
        }

        /// <summary>
        /// Retorna um número transformando em uma largura fixa, somente com os dígitos, pegando os da direita.
        /// </summary>
        /// <param name="dNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, '0');
        }

        public static string Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return _Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }

        /// <summary>
        /// Formats with "N" and the requested number of decimals in the current culture. This
        /// rounds the value and adds group and decimal separators, which Pegar_Numeros then strips,
        /// along with any minus sign. For example, 1234.5 with 2 decimals and width 8 becomes
        /// "1,234.50" or "1.234,50", then "123450", then "00123450". If there are more digits than
        /// the width, the leading ones are cut.
        /// </summary>
        private static string _Pegar_Numero_Largura_Fixa(decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            string sValor = dNumero.ToString("N" + iDecimais);
            sValor = Pegar_Numeros(sValor);
            return Texto.Pegar_Direita(sValor.PadLeft(iTamanho, cPreenchimento), iTamanho);
        }

        /// <summary>
        /// Picks the Encoding used for text-to-byte conversion. The same value must be used for
        /// encoding and decoding, or the text comes back garbled.
        /// </summary>
        public enum eBase64Encode
        {
            /// <summary>
            /// A codificação depende da página de código do sistema
            /// </summary>
            Default = -1,
            UTF8 = 0,
            ASCII = 1,
            Unicode = 2
        }

        /// <summary>
        /// Retorna a string codificada no Base64
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="Encode"></param>
        /// <returns></returns>
        public static string Converter_Para_Base64(string sTexto, eBase64Encode Encode = eBase64Encode.UTF8)
        {
            byte[] arrBytes;

            if (Encode == eBase64Encode.UTF8)
                arrBytes = Encoding.UTF8.GetBytes(sTexto);
            else if (Encode == eBase64Encode.ASCII)
                arrBytes = Encoding.ASCII.GetBytes(sTexto);
            else if (Encode == eBase64Encode.Unicode)
                arrBytes = Encoding.Unicode.GetBytes(sTexto);
            else
                arrBytes = Encoding.Default.GetBytes(sTexto);

            return Convert.ToBase64String(arrBytes);
        }

        /// <summary>
        /// Decodifica a string de Base64
        /// </summary>
        /// <param name="sTextoBase64"></param>
        /// <param name="Encode"></param>
        /// <returns></returns>
        public static string Converter_De_Base64(string sTextoBase64, eBase64Encode Encode = eBase64Encode.UTF8)
        {
            // Throws FormatException when the input is not valid Base64, before any decoding to
            // text takes place.
            byte[] arrBytes = Convert.FromBase64String(sTextoBase64);

            if (Encode == eBase64Encode.UTF8)
                return Encoding.UTF8.GetString(arrBytes);
            else if (Encode == eBase64Encode.ASCII)
                return Encoding.ASCII.GetString(arrBytes);
            else if (Encode == eBase64Encode.Unicode)
                return Encoding.Unicode.GetString(arrBytes);
            else
                return Encoding.Default.GetString(arrBytes);
        }

        /// <summary>
        /// Remove espaços em branco externos ao texto e espaços em branco internos excedentes
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Remover_Espacos_Excedentes(string sTexto)
        {
            // \s covers tabs and line breaks as well as spaces, so "  a \t\n b " becomes "a b".
            // Regex.Replace throws on null input.
            return Regex.Replace(sTexto, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Null comes back as null. Otherwise the UTF-16 code units are reversed one by one, so
        /// "abc" gives "cba".
        /// </summary>
        public static string Inverter_String(string sTexto)
        {
            if (sTexto == null)
                return sTexto;

            char[] sTextoChar = sTexto.ToCharArray();

            Array.Reverse(sTextoChar);

            return new string(sTextoChar);
        }

        /// <summary>
        /// Remove caracteres especiais
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string Remover_Caracter_Especial(string sTexto)
        {
            // Accents are removed first, so accented letters become plain ASCII before the symbol
            // replacements run. A null input throws inside Remover_Acentos.
            sTexto = Remover_Acentos(sTexto);
            // The "\r\n" pair must be replaced before the single '\r' and '\n' replacements
            // further down. A Windows line break therefore becomes ". ", while a lone '\n' or '\r'
            // becomes a single space.
            sTexto = sTexto.Replace("\r\n", ". ");
            sTexto = sTexto.Replace("º", "o");
            sTexto = sTexto.Replace("°", "o");
            sTexto = sTexto.Replace("ª", "a");
            sTexto = sTexto.Replace("{", "(");
            sTexto = sTexto.Replace("|", " ");
            sTexto = sTexto.Replace("}", ")");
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
            sTexto = sTexto.Replace("\u00A0", " ");
            sTexto = sTexto.Replace("–", "-");
            sTexto = sTexto.Replace("ß", "b");
            sTexto = sTexto.Replace('\u0093', ' ');
            sTexto = sTexto.Replace('\u0094', ' ');
            sTexto = sTexto.Replace("\t", " ");
            sTexto = sTexto.Replace('\r', ' ');
            sTexto = sTexto.Replace('\n', ' ');

            // The trim removes spaces produced by replacements at either end, such as a trailing
            // line break.
            return sTexto.Trim();
        }

        public static string Duplicar_Aspa(string sTexto)
        {
            // Doubles each single quote, as SQL string literals require: "d'agua" gives "d''agua".
            // Throws on null.
            return sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Maps each character listed in the switch to its unaccented Latin letter. Any other
        /// character is copied unchanged, so "Ação" gives "Acao". The result is rebuilt one
        /// character per iteration. A null input throws at the foreach.
        /// </summary>
        public static string Remover_Acentos(string sTexto)
        {
            char Caracter;
            string sTextoSemAcento = string.Empty;

            foreach (char letra in sTexto)
            {
                Caracter = letra;

                switch (letra)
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
                        Caracter = 'a';
                        break;
                    case 'À':
                    case 'Á':
                    case 'Â':
                    case 'Ã':
                    case 'Ä':
                        Caracter = 'A';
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
                        Caracter = 'e';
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
                        Caracter = 'E';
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
                        Caracter = 'i';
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
                        Caracter = 'I';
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
                        Caracter = 'o';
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
                        Caracter = 'O';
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
                        Caracter = 'u';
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
                        Caracter = 'U';
                        break;
                    case 'ç':
                    case 'ć':
                    case 'ĉ':
                    case 'ċ':
                    case 'č':
                        Caracter = 'c';
                        break;
                    case 'Ç':
                    case 'Ć':
                    case 'Ĉ':
                    case 'Ċ':
                    case 'Č':
                        Caracter = 'C';
                        break;
                    case 'ñ':
                    case 'ń':
                    case 'ņ':
                    case 'ň':
                    case 'ŉ':
                    case 'ŋ':
                        Caracter = 'n';
                        break;
                    case 'Ñ':
                    case 'Ń':
                    case 'Ņ':
                    case 'Ň':
                    case 'Ŋ':
                        Caracter = 'N';
                        break;
                    case 'ý':
                    case 'ÿ':
                    case 'ŷ':
                        Caracter = 'y';
                        break;
                    case 'Ý':
                    case 'Ŷ':
                    case 'Ÿ':
                        Caracter = 'Y';
                        break;
                    case 'ď':
                    case 'đ':
                        Caracter = 'd';
                        break;
                    case 'Ď':
                    case 'Đ':
                        Caracter = 'D';
                        break;
                    case 'Ĝ':
                    case 'Ğ':
                    case 'Ġ':
                    case 'Ģ':
                        Caracter = 'G';
                        break;
                    case 'ĝ':
                    case 'ğ':
                    case 'ġ':
                    case 'ģ':
                        Caracter = 'g';
                        break;
                    case 'ĥ':
                    case 'ħ':
                        Caracter = 'h';
                        break;
                    case 'Ĥ':
                    case 'Ħ':
                        Caracter = 'H';
                        break;
                    case 'ĵ':
                        Caracter = 'j';
                        break;
                    case 'Ĵ':
                        Caracter = 'J';
                        break;
                    case 'Ķ':
                    case 'ĸ':
                        Caracter = 'K';
                        break;
                    case 'ķ':
                        Caracter = 'k';
                        break;
                    case 'Ŕ':
                    case 'Ŗ':
                    case 'Ř':
                        Caracter = 'R';
                        break;
                    case 'ŕ':
                    case 'ŗ':
                    case 'ř':
                        Caracter = 'r';
                        break;
                    case 'Ś':
                    case 'Ŝ':
                    case 'Ş':
                    case 'Š':
                        Caracter = 'S';
                        break;
                    case 'ś':
                    case 'ŝ':
                    case 'ş':
                    case 'š':
                        Caracter = 's';
                        break;
                    case 'Ţ':
                    case 'Ť':
                    case 'Ŧ':
                        Caracter = 'T';
                        break;
                    case 'ţ':
                    case 'ť':
                    case 'ŧ':
                        Caracter = 't';
                        break;
                    case 'Ŵ':
                        Caracter = 'W';
                        break;
                    case 'ŵ':
                        Caracter = 'w';
                        break;
                    case 'Ź':
                    case 'Ż':
                    case 'Ž':
                        Caracter = 'Z';
                        break;
                    case 'ź':
                    case 'ż':
                    case 'ž':
                        Caracter = 'z';
                        break;
                }

                sTextoSemAcento = string.Format("{0}{1}", sTextoSemAcento, Caracter);
            }

            return sTextoSemAcento;
        }

        /// <summary>
        /// Pega um texto e preenche os espaços com Zeros a Esquerda, por exemplo, "001" com 4 espaços ficaria "0001"
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string Preencher_Zeros(string sTexto, int iTamanho)
        {
            // Left zero-padding never cuts, so ("12345", 3) stays "12345".
            return Preencher_String(sTexto, iTamanho, '0', eGet_CompleteString.Esquerda);
        }

        /// <summary>
        /// Pads with sChar on the right (Direita) or on the left (Esquerda); spaces already in
        /// sTexto stay: ("12 3", 6, '0', Direita) gives "12 300".
        /// Longer text is never cut. Null sTexto counts as empty, giving iTamanho copies of sChar.
        /// Any ePosicao other than Esquerda or Direita returns an empty string.
        /// </summary>
        public static string Preencher_String(string sTexto, int iTamanho, char sChar, eGet_CompleteString ePosicao)
        {
            string sRetorno = string.Empty;
            if (ePosicao == eGet_CompleteString.Direita)
                sRetorno = (sTexto ?? string.Empty).PadRight(iTamanho, sChar);
            else if (ePosicao == eGet_CompleteString.Esquerda)
                sRetorno = (sTexto ?? string.Empty).PadLeft(iTamanho, sChar);
            return sRetorno;
        }

        /// <summary>
        /// Joins the non-blank arguments with one space each and skips null and whitespace-only
        /// entries. Kept entries are not trimmed. For example, ("A", null, " ", "B") gives "A B",
        /// and all-blank input gives "".
        /// </summary>
        public static string CALTARIX_Concatenar_Com_Espaco(params string[] sTextos)
        {
            string sRetorno = "";
            foreach (var sTexto in sTextos)
            {
                if (!string.IsNullOrWhiteSpace(sTexto))
                {
                    if (!string.IsNullOrWhiteSpace(sRetorno))
                    {
                        sRetorno = sRetorno + " " + sTexto;
                    }
                    else
                    {
                        sRetorno = sTexto;
                    }
                }
            }
            return sRetorno;
        }

        public static string Resolver_Formula_Ano_Mes(string texto, DateTime data_referencia, CultureInfo culture = null)
        {
            DateTime dataAtual = data_referencia;

            if (culture == null)
                culture = new CultureInfo("pt-BR"); // Cultura padrão para datas

            // @MES
            string mesPattern = @"@MES(?<offsetMes>-\d+)?/ANO";
            string mmmPattern = @"@(mm|Mm|MM)(?<offsetMes>-\d+)?/ANO";
            // "-?" accepts both @ANOMES and @ANO-MES. Because the hyphen is consumed here, a
            // following "-2" can only be read as the month offset.
            string anoMesPattern = @"@ANO-?MES(?<offsetMes>-\d+)?";
            string anoMmmPattern = @"@ANO-?(mm|Mm|MM)(?<offsetMes>-\d+)?";

            // Substituir os padrões "@MES/ANO" por "MM/yyyy"
            texto = Regex.Replace(texto, mesPattern, match =>
            {
                int offsetMes = match.Groups["offsetMes"].Success ? int.Parse(match.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offsetMes);
                return data.ToString("MM/yyyy");
            });

            texto = Regex.Replace(texto, mmmPattern, match =>
            {
                string caseOption = match.Groups[1].Value;
                int offsetMes = match.Groups["offsetMes"].Success ? int.Parse(match.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offsetMes);

                // Garantir que sempre será no idioma português
                string sMesExtenso = data.ToString("MMMM", culture);

                if (caseOption == "mm")
                {
                    // The "mm" case lowercases with pt-BR rules and "MM" uppercases with them.
                    // "Mm" applies title case using the current culture's rules. Any other
                    // capitalization never reaches this point, because the regex only matches
                    // these three.
                    sMesExtenso = sMesExtenso.ToLower(new CultureInfo("pt-BR"));
                }
                else if (caseOption == "Mm")
                {
                    sMesExtenso = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sMesExtenso);
                }
                else if (caseOption == "MM")
                {
                    sMesExtenso = sMesExtenso.ToUpper(new CultureInfo("pt-BR"));
                }

                return $"{sMesExtenso}/{data.Year}";
            });

            texto = Regex.Replace(texto, anoMesPattern, match =>
            {
                int offsetMes = match.Groups["offsetMes"].Success ? int.Parse(match.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offsetMes);
                return data.ToString("yyyy-MM");
            });

            texto = Regex.Replace(texto, anoMmmPattern, match =>
            {
                string caseOption = match.Groups[1].Value;
                int offsetMes = match.Groups["offsetMes"].Success ? int.Parse(match.Groups["offsetMes"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offsetMes);
                // Garantir que sempre será no idioma português
                string sMesExtenso = data.ToString("MMMM", culture);

                if (caseOption == "mm")
                {
                    sMesExtenso = sMesExtenso.ToLower(new CultureInfo("pt-BR"));
                }
                else if (caseOption == "Mm")
                {
                    sMesExtenso = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sMesExtenso);
                }
                else if (caseOption == "MM")
                {
                    sMesExtenso = sMesExtenso.ToUpper(new CultureInfo("pt-BR"));
                }

                return $"{data.Year}-{sMesExtenso}";
            });

            // The bare forms use their own offset group and handle whatever the combined patterns
            // above did not consume.
            string mesMesPattern = @"@MES(?<offset>-\d+)?";
            string removerMesPattern = @"@(mm|Mm|MM)(?<offset>-\d+)?";
            string removerAnoBarra = @"@(ANO|Ano|ano)";

            // Processar @MÊS
            texto = Regex.Replace(texto, mesMesPattern, match =>
            {
                int offset = match.Groups["offset"].Success ? int.Parse(match.Groups["offset"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offset);
                return data.ToString("MM");
            });

            texto = Regex.Replace(texto, removerMesPattern, match =>
            {
                string caseOption = match.Groups[1].Value;
                int offset = match.Groups["offset"].Success ? int.Parse(match.Groups["offset"].Value) : 0;
                DateTime data = dataAtual.AddMonths(offset);

                string sMesExtenso = data.ToString("MMMM", culture);

                if (caseOption == "mm")
                {
                    sMesExtenso = sMesExtenso.ToLower(new CultureInfo("pt-BR"));
                }
                else if (caseOption == "Mm")
                {
                    sMesExtenso = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sMesExtenso);
                }
                else if (caseOption == "MM")
                {
                    sMesExtenso = sMesExtenso.ToUpper(new CultureInfo("pt-BR"));
                }
                return sMesExtenso;
            });


            // @ANO is replaced last and takes no offset. If it ran earlier, "@ANO-MES" would lose
            // its "@ANO" prefix and the month part would no longer match anoMesPattern.
            texto = Regex.Replace(texto, removerAnoBarra, match =>
            {
                return dataAtual.Year.ToString();
            });

            return texto;
        }
    }
}
