/*
 * Extension methods on string for parsing numbers, cleaning and formatting text, and validating
 * e-mail lists and Brazilian CPF and CNPJ numbers. Some methods pass straight through to the
 * Texto, Sql and Imagens helpers. Others do the work here with regexes, Unicode normalization and
 * check-digit arithmetic. The e-mail methods share one compiled pattern. Strict validation goes
 * through ValidarEmailUnico, which splits an address into local and domain parts for IsValidLocal
 * and IsValidDomain. The CNPJ check strips the formatting first and then compares the last two
 * characters with digits computed from the two weight tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX.Funcoes;
using CALTARIX.Funcoes.BancoDados;
namespace CALTARIX.Extensions
{
    public static class ExtString
    {
        public static string CALTARIX_Pegar_Primeiras_Letras_Maiusculas(this string sTexto)
        {
            var _culture = CultureInfo.CurrentCulture;
            var _textInfo = _culture.TextInfo;
            // Lowercasing first matters because ToTitleCase leaves fully uppercase words
            // untouched, so "RUA DAS FLORES" would otherwise stay as it is; with it, the result is
            // "Rua Das Flores" under the current culture.
            return _textInfo.ToTitleCase(sTexto.ToLower());
        }
        public static double CALTARIX_ToDouble(this string valor, double valor_padrao = 0.00, string cultureInfo = "")
        {
            double dValor;
            // If a culture name is given, parsing uses that culture with NumberStyles.Any, so
            // "1.234,56" with "pt-BR" gives 1234.56. An unknown name makes the CultureInfo
            // constructor throw instead of returning valor_padrao.
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                var culture = new CultureInfo(cultureInfo);
                if (double.TryParse(valor, NumberStyles.Any, culture, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
            else
            {
                // With no culture name, the current culture and the default float styles apply;
                // any unparsable or null input yields valor_padrao.
                if (double.TryParse(valor, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
        }
        public static decimal CALTARIX_ToDecimal(this string valor, decimal valor_padrao = 0.00m, string cultureInfo = "")
        {
            decimal dValor;
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                var culture = new CultureInfo(cultureInfo);
                // This follows the same two paths as CALTARIX_ToDouble, but with decimal
                // precision. With a culture, NumberStyles.Any also accepts currency symbols and
                // parentheses.
                if (decimal.TryParse(valor, NumberStyles.Any, culture, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
            else
            {
                if (decimal.TryParse(valor, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
        }
        public static int CALTARIX_ToInt32(this string valor, int valor_padrao = 0, string cultureInfo = "")
        {
            int dValor;
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                var culture = new CultureInfo(cultureInfo);
                // NumberStyles.Any includes a decimal point, so "12,00" under "pt-BR" parses to
                // 12. A nonzero fraction such as "12,50" fails and returns valor_padrao.
                if (int.TryParse(valor, NumberStyles.Any, culture, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
            else
            {
                if (int.TryParse(valor, out dValor))
                {
                    return dValor;
                }
                else
                {
                    return valor_padrao;
                }
            }
        }
        public static bool CALTARIX_ToBoolSafe(this string value)
        {
            if (value.IsNullOrWhiteSpace())
                return false;

            // Only "1", "true" and "yes", in any case and with surrounding spaces, count as true.
            // Every other text gives false.
            var normalized = Convert.ToString(value)?.Trim().ToLower();
            return normalized == "1" || normalized == "true" || normalized == "yes";
        }
        public static string CALTARIX_Pegar_Numeros(this string sTexto, params char[] Excecoes)
        {
            // With no exception characters, the work goes to Texto.Pegar_Numeros. Otherwise ASCII
            // digits and the listed characters are kept in order, so "12,5 kg" with ',' becomes
            // "12,5".
            if (string.IsNullOrEmpty(sTexto) || Excecoes == null || Excecoes.Length == 0)
                return Texto.Pegar_Numeros(sTexto);
            return new string(sTexto.Where(c => (c >= '0' && c <= '9') || Excecoes.Contains(c)).ToArray());
        }
        public static string CALTARIX_Preencher_Zeros(this string sTexto, int iTamanho)
        {
            return Texto.Preencher_Zeros(sTexto, iTamanho);
        }
        public static string CALTARIX_Pegar_Acento_Inteligente_SQL(this string sTexto)
        {
            // The input is trimmed before being turned into the SQL accent-matching expression.
            return Sql.Pegar_Acento_Inteligente_WHERE_SQL(sTexto.Trim());
        }
        public static Image CALTARIX_Converter_Base64_Para_Image(this string sBase64)
        {
            return Imagens.Converter_Base64_Para_Image(sBase64);
        }
        public static string CALTARIX_Remover_Acentos(this string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            // Normaliza e separa caracteres acentuados
            var normalized = sTexto.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(normalized.Length);

            foreach (var c in normalized)
            {
                var category = CharUnicodeInfo.GetUnicodeCategory(c);
                if (category != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            // Recompõe como FormC (padrão canônico composto)
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
        /// <summary>
        /// These literal replacements run before accent removal. They map typographic quotes,
        /// dashes, special spaces, ordinals, fractions and currency signs to plain ASCII text, so
        /// those characters are not simply blanked out by the later ASCII filter. Line breaks
        /// become ". " so that joined lines still read as separate sentences.
        /// </summary>
        private static readonly Dictionary<string, string> SubstituicoesEspeciais = new Dictionary<string, string>
        {
            // Quebras de linha e tabulação
            { "\r\n", ". " },
            { "\r", ". " },
            { "\n", ". " },

            // Ordinais
            { "º", "o" },
            { "°", "o" },
            { "ª", "a" },

            // Aspas tipográficas
            { "“", " " },
            { "”", " " },
            { "‘", " " },
            { "’", " " },
            { "„", " " },
            { "‟", " " },
            { "«", " " },
            { "»", " " },
            { "‹", " " },
            { "›", " " },
            { "\x93", " " },
            { "\x94", " " },

            // Traços
            { "–", "-" },
            { "—", "-" },
            { "―", "-" },
            { "−", "-" },
            { "\u00AD", "-" }, // soft hyphen

            // Reticências
            { "…", "..." },

            // Espaços especiais
            { "\t", " " },  // tabulação
            { "\u00A0", " " }, // espaço inseparável
            { "\u2009", " " }, // thin space
            { "\u200A", " " }, // hair space
            { "\u202F", " " }, // narrow no-break space
            { "\u3000", " " }, // espaço ideográfico

            // Zero-width (invisíveis)
            { "\u200B", "" },
            { "\u200C", "" },
            { "\u200D", "" },
            { "\uFEFF", "" }, // BOM

            // Caracteres latinos especiais
            { "ß", "b" },

            // Colchetes estilizados
            { "{", "(" },
            { "}", ")" },

            // Pontuações especiais
            { "·", "." },  // ponto médio
            { "¸", "," },  // vírgula acentuada
            { "•", "-" },  // marcador de lista

            // Símbolos monetários e percentuais
            { "‰", "%" },  // por mil
            { "¼", "1/4" },
            { "½", "1/2" },
            { "¾", "3/4" },
            { "€", "EUR" },
            { "£", "GBP" },
            { "¥", "JPY" },
            { "¢", "c" },

            // Barra vertical e til
            { "|", " " },
            { "~", " " },
        };
        /// <summary>
        /// The steps run in order. For example, "Nº 5 – “teste”" becomes "No 5 -  teste " after the
        /// replacements, and the collapsing of spaces and the trim then give "No 5 - teste". Null
        /// or empty input is returned unchanged.
        /// </summary>
        public static string CALTARIX_Remover_Caracter_Especial(this string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            // 1️⃣ Substituições conhecidas
            foreach (var par in SubstituicoesEspeciais)
                sTexto = sTexto.Replace(par.Key, par.Value);

            // 2️⃣ Remove acentos
            sTexto = sTexto.CALTARIX_Remover_Acentos();

            // 3️⃣ Remove caracteres fora do intervalo ASCII imprimível
            sTexto = Regex.Replace(sTexto, @"[^\x20-\x7E]", " ");

            // 4️⃣ Normaliza espaços duplicados e trim
            sTexto = Regex.Replace(sTexto, @" {2,}", " ").Trim();

            return sTexto;
        }
        /// <summary>
        /// This only requires one "@", no whitespace, and a dot somewhere after the "@". It is
        /// looser than the checks in ValidarEmailUnico.
        /// </summary>
        private static readonly Regex _emailRegex = new Regex(
              @"^[^\s@]+@[^\s@]+\.[^\s@]+$",
              RegexOptions.Compiled | RegexOptions.IgnoreCase);
        public static string CALTARIX_Sanitizar_Emails(this string source)
        {
            if (string.IsNullOrWhiteSpace(source))
                return string.Empty;

            return string.Join("; ",
                source
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => e.Trim().ToLowerInvariant())
                .Where(e => _emailRegex.IsMatch(e))
                .Distinct()
                .OrderBy(e => e));
        }
        /// <summary>
        /// This is the same pipeline as CALTARIX_Sanitizar_Emails, minus the sort and join, so it
        /// returns a lazy sequence for CALTARIX_Merge_Emails.
        /// </summary>
        private static IEnumerable<string> ParseEmails(string source)
        {
            if (string.IsNullOrWhiteSpace(source))
                return Enumerable.Empty<string>();

            return source
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => e.Trim().ToLowerInvariant())
                .Where(e => _emailRegex.IsMatch(e))
                .Distinct();
        }
        public static string CALTARIX_Merge_Emails(this string source1, string source2)
        {
            var list1 = ParseEmails(source1);
            var list2 = ParseEmails(source2);

            // Union also removes addresses that appear in both inputs. Two empty or null inputs
            // produce an empty string.
            var combined = string.Join("; ",
                list1.Union(list2).OrderBy(e => e));

            return combined;
        }
        private static bool IsValidLocal(string local)
        {
            // The local part must be 1 to 64 characters long, must not start or end with a dot,
            // and must not contain consecutive dots.
            if (local.Length == 0 || local.Length > 64) return false;
            if (local[0] == '.' || local[local.Length - 1] == '.') return false;
            if (local.Contains("..")) return false;
            // Caracteres permitidos na parte local
            return Regex.IsMatch(local, @"^[a-zA-Z0-9!#$%&'*+/=?^_`{|}~.-]+$");
        }
        private static bool IsValidDomain(string domain)
        {
            // Domains must be 4 to 253 characters long, so "a.br" is the shortest accepted. They
            // must not start or end with "-" or ".", and must have at least two labels.
            if (domain.Length < 4 || domain.Length > 253) return false;
            if (domain[0] == '-' || domain[0] == '.' || domain[domain.Length - 1] == '-' ||
                domain[domain.Length - 1] == '.') return false;
            if (domain.Contains("..")) return false;
            var labels = domain.Split('.');
            if (labels.Length < 2) return false;
            // TLD deve ser letras com mínimo 2 chars
            var tld = labels[labels.Length - 1];
            // The last label must be letters only and at least two long, so "x.c1" or "x.c" fail.
            if (tld.Length < 2 || !Regex.IsMatch(tld, @"^[a-zA-Z]+$")) return false;
            foreach (var label in labels)
            {
                // Every label must be 1 to 63 ASCII letters, digits or hyphens. This excludes
                // underscores and non-ASCII domain names.
                if (label.Length == 0 || label.Length > 63) return false;
                if (!Regex.IsMatch(label, @"^[a-zA-Z0-9-]+$")) return false;
            }
            return true;
        }
        public static bool CALTARIX_Eh_Email_Valido(this string email, bool permitirMultiplos = false)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            if (!permitirMultiplos)
            {
                // In single mode the whole trimmed string must be one valid address, so a string
                // containing a separator fails the local or domain check.
                return ValidarEmailUnico(email.Trim());
            }

            // Permitir múltiplos (separados por ponto e vírgula)
            var emails = email.Split(';');
            foreach (var endereco in emails)
            {
                var emailSanitizado = endereco.Trim();
                if (string.IsNullOrWhiteSpace(emailSanitizado))
                {
                    continue; // ignora entradas vazias, ex: ";;" ou espaço
                }

                if (!ValidarEmailUnico(emailSanitizado))
                    return false;
            }

            return true;
        }
        private static bool ValidarEmailUnico(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            email = email.Trim();

            // The length limit applies to the whole address, and the local and domain limits are
            // checked after this.
            if (email.Length > 254)
                return false;

            int at = email.LastIndexOf('@');
            if (at <= 0 || at == email.Length - 1)
                return false;

            var local = email.Substring(0, at);
            var domain = email.Substring(at + 1);

            return IsValidLocal(local) && IsValidDomain(domain);
        }
        public static bool CALTARIX_Eh_CNPJ_Valido(this string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return false;

            // Only dots, hyphens and slashes are removed, and letters are uppercased. Spaces or
            // other separators make the length or pattern check fail.
            string value = CALTARIX_Pegar_CNPJ_Sem_Formatacao(raw);

            if (value.Length != 14)
                return false;

            // Check pattern
            if (!ValidPattern.IsMatch(value))
                return false;

            // Reject all‐same (only digits)
            if (AllSameChar.IsMatch(value))
                return false;

            // compute check digits
            int d1 = CalcDigit(value, Weights1);
            // The second digit's table has 13 weights, so it also covers the first check digit at
            // position 12.
            int d2 = CalcDigit(value, Weights2);

            return value[12] == (char)('0' + d1)
                && value[13] == (char)('0' + d2);
        }
        /// <summary>
        /// The weights run 5 down to 2 and then 9 down to 2. The second table puts a 6 in front of
        /// the same sequence.
        /// </summary>
        private static readonly int[] Weights1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
        private static readonly int[] Weights2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
        private static readonly Regex ValidPattern = new Regex("^[A-Z0-9]{12}\\d{2}$", RegexOptions.Compiled);
        /// <summary>
        /// This matches 14 copies of the same character, such as "00000000000000", which would
        /// otherwise pass the digit arithmetic.
        /// </summary>
        private static readonly Regex AllSameChar = new Regex("^(.)\\1{13}$", RegexOptions.Compiled);
        private static int CalcDigit(string cnpj, int[] weights)
        {
            int sum = 0;
            for (int i = 0; i < weights.Length; i++)
                sum += CharValue(cnpj[i]) * weights[i];
            // This is the modulo-11 rule. A weighted sum of 102 leaves a remainder of 3, so the
            // digit is 8. A remainder of 0 or 1 gives 0.
            int rem = sum % 11;
            return rem < 2 ? 0 : 11 - rem;
        }
        /// <summary>
        /// The offset from '0' makes digits worth 0 to 9, and uppercase letters worth their ASCII
        /// code minus 48, so 'A' counts as 17.
        /// </summary>
        private static int CharValue(char c) => c - '0';
        public static string CALTARIX_Pegar_CNPJ_Sem_Formatacao(this string value) => value.Replace(".", "")
                            .Replace("-", "")
                            .Replace("/", "")
                            .Trim()
                            .ToUpperInvariant();
        public static string CALTARIX_Formatar_CNPJ_CPF(this string value)
        {
            // The masks are chosen by the length of the cleaned text. "12345678901" becomes
            // "123.456.789-01", and 14 characters get the CNPJ mask "XX.XXX.XXX/XXXX-XX". Any
            // other length is returned without formatting.
            string limpo = _Limpar_CNPJ_CPF(value);
            if (limpo.Length == 14)
            {
                // CNPJ
                return limpo.Substring(0, 2) + "." +
                       limpo.Substring(2, 3) + "." +
                       limpo.Substring(5, 3) + "/" +
                       limpo.Substring(8, 4) + "-" +
                       limpo.Substring(12, 2);
            }
            else if (limpo.Length == 11)
            {
                // CPF
                return limpo.Substring(0, 3) + "." +
                       limpo.Substring(3, 3) + "." +
                       limpo.Substring(6, 3) + "-" +
                       limpo.Substring(9, 2);
            }
            return limpo;
        }
        private static string _Limpar_CNPJ_CPF(string value)
        {
            return Texto.Pegar_Alfanumericos(value);
        }
        public static bool CALTARIX_Eh_CPF_Valido(this string sCPF)
        {
            // Only digits are kept, so formatted input such as "123.456.789-01" is accepted.
            sCPF = Texto.Pegar_Numeros(sCPF);
            if (sCPF.Length != 11)
            {
                return false;
            }
            else
            {
                int d1, d2;
                for (int i = 0; i < _cpfDigitosRepetidos.Length; i++)
                {
                    if (_cpfDigitosRepetidos[i].Equals(sCPF))
                    {
                        return false;
                    }
                }
                // Pass j=0 weights the first 9 digits from 10 down to 2 and checks digit 10. Pass
                // j=1 weights the first 10 digits from 11 down to 2 and checks digit 11.
                for (int j = 0; j < 2; j++)
                {
                    d1 = 0;

                    for (int i = 0; i < 9 + j; i++)
                    {
                        d1 += Int32.Parse(sCPF.Substring(i, 1)) * (10 + j - i);
                    }

                    // A sum of 100 gives 100 % 11 = 1 and then 11 - 1 = 10. Results of 10 or 11
                    // become 0.
                    d2 = 11 - (d1 % 11);

                    if (d2 == 10 || d2 == 11) d2 = 0;

                    if (d2 != Int32.Parse(sCPF.Substring(9 + j, 1)))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// These 11-digit strings made of one repeated digit satisfy the check-digit formula, so
        /// they are rejected before the calculation.
        /// </summary>
        private static readonly string[] _cpfDigitosRepetidos =
        {
    "00000000000", "11111111111", "22222222222",
    "33333333333", "44444444444", "55555555555",
    "66666666666", "77777777777", "88888888888",
    "99999999999"
  };
    }
}
