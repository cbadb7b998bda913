using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace CALTARIX.Extensions
{
    public static class ExtString
    {
        /// <summary>
        /// Retorna o texto com as primeiras letras maiúsculas
        /// </summary>
        public static string CALTARIX_Pegar_Primeiras_Letras_Maiusculas(this string sTexto) => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sTexto.ToLower());


        /// <summary>
        /// Converte uma string para double com fallback dinâmico.
        /// </summary>
        public static double CALTARIX_ToDouble(this string valor, double valor_padrao = 0, string cultureInfo = "")
        {
            // A blank culture name falls through to the current-culture parse below; an unknown
            // name makes the CultureInfo constructor throw instead of returning valor_padrao.
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                CultureInfo culture = new CultureInfo(cultureInfo);
                // NumberStyles.Any accepts currency symbols, thousands separators and parentheses,
                // so "R$ 1.234,50" parses as 1234.5 under "pt-BR".
                if (double.TryParse(valor, NumberStyles.Any, culture, out double resultado))
                    return resultado;

                return valor_padrao;
            }

            // Without a culture name the current culture decides the separators, so "1,5" is 1.5
            // under pt-BR but 15 under en-US.
            if (double.TryParse(valor, out double resultadoPadrao))
                return resultadoPadrao;

            return valor_padrao;
        }


        /// <summary>
        /// Converte uma string para decimal com fallback dinâmico.
        /// </summary>
        public static decimal CALTARIX_ToDecimal(this string valor, decimal valor_padrao = 0, string cultureInfo = "")
        {
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                CultureInfo culture = new CultureInfo(cultureInfo);
                if (decimal.TryParse(valor, NumberStyles.Any, culture, out decimal resultado))
                    return resultado;

                return valor_padrao;
            }

            if (decimal.TryParse(valor, out decimal resultadoPadrao))
                return resultadoPadrao;

            return valor_padrao;
        }


        /// <summary>
        /// Converte uma string para int com fallback dinâmico
        /// </summary>
        public static int CALTARIX_ToInt32(this string valor, int valor_padrao = 0, string cultureInfo = "")
        {
            if (!string.IsNullOrWhiteSpace(cultureInfo))
            {
                CultureInfo culture = new CultureInfo(cultureInfo);
                // With NumberStyles.Any, "12,0" parses as 12 under pt-BR, while "12,5" or a value
                // beyond int range returns valor_padrao.
                if (int.TryParse(valor, NumberStyles.Any, culture, out int resultado))
                    return resultado;

                return valor_padrao;
            }

            if (int.TryParse(valor, out int resultadoPadrao))
                return resultadoPadrao;

            return valor_padrao;
        }

        /// <summary>
        /// Converte string para bool ("1", "true" ou "yes") sem depender de SQLConvert.ToBoolean genérico.
        /// </summary>
        public static bool CALTARIX_ToBoolSafe(this string value)
        {
            if (Extensoes.IsNullOrWhiteSpace(value))
                return false;
             
            var valueStr = Convert.ToString(value)?.Trim().ToLower();
            // Only "1", "true" and "yes", ignoring case and surrounding blanks, count as true;
            // "sim", "0" or anything else is false.
            return valueStr == "1" || valueStr == "true" || valueStr == "yes";
        }

        /// <summary>               
        /// Preenche tamanho do texto de acordo com o parâmetro recebido               
        /// </summary>                
        public static string CALTARIX_Preencher_Zeros(this string sTexto, int iTamanho) => CALTARIX.Funcoes.Texto.Preencher_Zeros(sTexto, iTamanho);


        /// <summary>
        /// Envelopa o string com comandos necessários para SQL Server, ou seja, 'N' antes de '
        /// Depois, transforma os caracteres como á em simulação de like '%á%' ou '%a‰%' or '%a%' 
        /// </summary>
        public static string CALTARIX_Pegar_Acento_Inteligente_SQL(this string sTexto) => CALTARIX.Funcoes.BancoDados.Sql.Pegar_Acento_Inteligente_WHERE_SQL(sTexto.Trim());


        /// <summary>
        /// Converte base 64 para image
        /// </summary>
        public static System.Drawing.Image CALTARIX_Converter_Base64_Para_Image(this string sBase64) => CALTARIX.Funcoes.Imagens.Converter_Base64_Para_Image(sBase64);


        /// <summary>
        /// Remove acentuação do texto
        /// </summary>
        public static string CALTARIX_Remover_Acentos(this string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            // FormD splits a letter such as "á" into "a" plus a combining accent, which the loop
            // then drops as a NonSpacingMark.
            var normalizedString = sTexto.Normalize(System.Text.NormalizationForm.FormD);
            var stringBuilder = new System.Text.StringBuilder(normalizedString.Length);

            foreach (var c in normalizedString)
            {
                var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            // Recomposing restores the usual composed form; "ação" ends as "acao".
            return stringBuilder
                .ToString()
                .Normalize(System.Text.NormalizationForm.FormC);
        }


        /// <summary>
        /// Substitui caracteres especiais para sua versão mais próxima suportada por LaTex
        /// </summary>
        public static string CALTARIX_Remover_Caracter_Especial(this string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            // Substitutions must run before accent removal and the ASCII filter, otherwise "º",
            // "–" or "…" would turn into spaces instead of their nearest equivalent.
            foreach (var par in SubstituicoesEspeciais)
                sTexto = sTexto.Replace(par.Key, par.Value);

            // Accent removal precedes the filter so "é" survives as "e" rather than becoming a
            // space.
            sTexto = sTexto.CALTARIX_Remover_Acentos();

            // Troca por espaço quaisquer caracteres que não estejam na faixa básica (32–126)
            sTexto = Regex.Replace(sTexto, @"[^\x20-\x7E]", " ");

            // Compacta espaços múltiplos
            sTexto = Regex.Replace(sTexto, @" {2,}", " ");

            // Null or empty input is returned unchanged; a line break ends as ". " and edge
            // replacements can leave spaces, hence the Trim.
            return sTexto.Trim();
         }

        /// <summary>
        /// Sanitiza uma string de emails, removendo duplicados, 
        /// colocando em minúsculo, removendo espaços e filtrando apenas os válidos.
        /// </summary>
        /// <param name="source">Emails separados por "," ou ";"</param>
        /// <returns>Emails válidos e únicos, separados por "; ", ordenados alfabeticamente</returns>
        public static string CALTARIX_Sanitizar_Emails(this string source)
        {
            if (string.IsNullOrWhiteSpace(source))
                return string.Empty;

            // Lowercasing comes before Distinct so addresses differing only in case collapse into
            // one; entries failing the loose _emailRegex are dropped silently.
            return string.Join("; ",
                source.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(e => e.Trim().ToLowerInvariant())
                    .Where(e => _emailRegex.IsMatch(e))
                    .Distinct()
                    .OrderBy(e => e));
        }


        /// <summary>
        /// Extrai os emails válidos e únicos, em minúsculo
        /// </summary>
        /// <param name="source">Emails separados por "," ou ";"</param>
        private static IEnumerable<string> ParseEmails(string source)
        {
            if (string.IsNullOrWhiteSpace(source))
                return Enumerable.Empty<string>();

            return source.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                         .Select(e => e.Trim().ToLowerInvariant())
                         .Where(e => _emailRegex.IsMatch(e))
                         .Distinct();
        }

        /// <summary>
        /// Concatena emails resolvendo duplicados
        /// </summary>
        public static string CALTARIX_Merge_Emails(this string source1, string source2)
        {
            var emails1 = ParseEmails(source1);
            var emails2 = ParseEmails(source2);

            return string.Join("; ", emails1.Union(emails2).OrderBy(e => e));
        }



        /// <summary>
        /// Validações simples
        /// </summary>
        private static bool IsValidLocal(string local)
        {
            // comprimento
            if (local.Length == 0 || local.Length > 64) return false;
            // sem pontos nas extremidades
            if (local[0] == '.' || local[local.Length - 1] == '.') return false;
            // sem pontos consecutivos
            if (local.Contains("..")) return false;
            // só aceita caracteres válidos
            return Regex.IsMatch(local, @"^[a-zA-Z0-9!#$%&'*+/=?^_`{|}~.-]+$");
        }

        /// <summary>
        /// Validações simples
        /// </summary>
        private static bool IsValidDomain(string domain)
        {
            // comprimento
            if (domain.Length < 4 || domain.Length > 253) return false;
            // sem hífen/ponto nas extremidades
            if (domain[0] == '-' || domain[0] == '.' ||
                domain[domain.Length - 1] == '-' || domain[domain.Length - 1] == '.') return false;
            // sem pontos consecutivos
            if (domain.Contains("..")) return false;

            // The length minimum of 4 matches the shortest accepted form, such as "a.br": a label,
            // a dot and a two-letter TLD.
            var labels = domain.Split('.');
            // precisa de pelo menos um ponto (dois labels)
            if (labels.Length < 2) return false;

            // valida o TLD
            var tld = labels[labels.Length - 1];
            // The last label must be at least two letters, so "x.c" or "x.123" is rejected.
            if (tld.Length < 2 || !Regex.IsMatch(tld, @"^[a-zA-Z]+$")) return false;

            // valida cada label
            foreach (var label in labels)
            {
                if (label.Length == 0 || label.Length > 63) return false;
                // Only letters, digits and hyphens are allowed, so underscores or accented letters
                // in the domain fail.
                if (!Regex.IsMatch(label, @"^[a-zA-Z0-9-]+$")) return false;
            }

            return true;
        }


        public static bool CALTARIX_Eh_Email_Valido(this string email, bool permitirMultiplos = false)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            if (!permitirMultiplos)
                return ValidarEmailUnico(email.Trim());

            // divide por ponto e vírgula
            var partes = email.Split(';');
            // Only ';' separates here, unlike the sanitising methods which also split on ',';
            // empty segments such as after a trailing ';' are skipped.
            foreach (var parte in partes)
            {
                var localParte = parte.Trim();
                if (string.IsNullOrWhiteSpace(localParte))
                    continue; // ignora espaços vazios

                if (!ValidarEmailUnico(localParte))
                    return false;
            }

            return true;
        }

        private static bool ValidarEmailUnico(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            email = email.Trim();

            // tamanho máximo da parte local: 64 chars, todo o e-mail : 254
            if (email.Length > 254)
                return false;

            int at = email.LastIndexOf('@');
            // The split uses the last '@'; at <= 0 rejects an empty local part and at == Length -
            // 1 an empty domain.
            if (at <= 0 || at == email.Length - 1)
                return false;

            var local = email.Substring(0, at);
            var domain = email.Substring(at + 1);

            return IsValidLocal(local) && IsValidDomain(domain);
        }

        // dígitos verificadores ponderados  
        private static readonly int[] Weights1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
        /// <summary>
        /// Weights2 has thirteen entries so the second check digit also weighs the first one at
        /// index 12.
        /// </summary>
        private static readonly int[] Weights2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

        // regex para padrão: primeiros 12 alphanum + 2 numéricos  
        private static readonly Regex ValidPattern = new Regex(@"^[A-Z0-9]{12}\d{2}$", RegexOptions.Compiled);
        // regex para rejeitar sequências repetidas (ex: 00000000000000)  
        private static readonly Regex AllSameChar = new Regex(@"^(.)\1{13}$", RegexOptions.Compiled);

        public static bool CALTARIX_Eh_CNPJ_Valido(this string raw)
        {
            if (string.IsNullOrWhiteSpace(raw)) return false;

            // 1) normaliza  
            var cnpj = raw.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            // Exactly 14 characters must remain after removing '.', '-', '/' and edge spaces;
            // inner spaces or other symbols fail here or at the pattern check.
            if (cnpj.Length != 14) return false;

            // 2) formato básico  
            if (!ValidPattern.IsMatch(cnpj)) return false;
            // Repeated sequences are rejected explicitly because fourteen zeros give a sum of 0
            // and check digits 0, which would pass the calculation.
            if (AllSameChar.IsMatch(cnpj)) return false;

            // 3) cálculo dos dígitos  
            int d1 = CalcDigit(cnpj, Weights1);
            int d2 = CalcDigit(cnpj, Weights2);

            // 4) confere  
            return cnpj[12] == (char)('0' + d1)
                && cnpj[13] == (char)('0' + d2);
        }

        /// <summary>
        /// Weighted sum modulo 11: a remainder below 2 gives 0, otherwise 11 minus it; a sum of 102
        /// leaves 3 and gives 8.
        /// </summary>
        private static int CalcDigit(string cnpj, int[] weights)
        {
            int sum = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                sum += CharValue(cnpj[i]) * weights[i];
            }
            int mod = sum % 11;
            return mod < 2 ? 0 : 11 - mod;
        }
        /// <summary>
        /// Letters allowed by ValidPattern count as their character code minus 48, so 'A' is 17 and
        /// digits keep their face value.
        /// </summary>
        private static int CharValue(char c) => c - '0';

        /// <summary>
        /// Remove o '.', o '-', os '/', remove espaços e converte para maiúscula, tudo em um único comando
        /// </summary>
        public static string CALTARIX_Pegar_CNPJ_Sem_Formatacao(this string value) => value.Replace(".", "").Replace("-", "").Replace("/", "").Trim().ToUpperInvariant();

        /// <summary>
        /// Only 11 or 14 cleaned characters get a mask, e.g. "12345678000195" becomes
        /// "12.345.678/0001-95"; other lengths come back cleaned but unformatted.
        /// </summary>
        public static string CALTARIX_Formatar_CNPJ_CPF(this string value)
        {
            string onlyDigits = _Limpar_CNPJ_CPF(value);

            if (onlyDigits.Length == 14)
            {
                // CNPJ 99.999.999/9999-99
                return $"{onlyDigits.Substring(0, 2)}.{onlyDigits.Substring(2, 3)}.{onlyDigits.Substring(5, 3)}/{onlyDigits.Substring(8, 4)}-{onlyDigits.Substring(12, 2)}";
            }
            else if (onlyDigits.Length == 11)
            {
                // CPF 999.999.999-99
                return $"{onlyDigits.Substring(0, 3)}.{onlyDigits.Substring(3, 3)}.{onlyDigits.Substring(6, 3)}-{onlyDigits.Substring(9, 2)}";
            }
            else
            {
                return onlyDigits;
            }
        }

        private static string _Limpar_CNPJ_CPF(string value) => CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(value);


        // Array com os dígitos repetidos, inválidos de CPF
        private static readonly string[] _cpfDigitosRepetidos = new string[] { 
            "00000000000", 
            "11111111111", 
            "22222222222", 
            "33333333333", 
            "44444444444", "55555555555", "66666666666", "77777777777", "88888888888", "99999999999" 
        };


        /// <summary>
        /// Valida CPF
        /// </summary>
        public static bool CALTARIX_Eh_CPF_Valido(this string sCPF)
        {
            sCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(sCPF);

            if (sCPF.Length != 11)
                return false;

            // Verifica se é um dos CPF inválidos conhecidos
            for (int i = 0; i < _cpfDigitosRepetidos.Length; i++)
            {
                // Repeated digits are rejected up front because they satisfy the formula; eleven
                // ones give a first sum of 54, remainder 10, check digit 1.
                if (_cpfDigitosRepetidos[i].Equals(sCPF))
                {
                    return false;
                }
            }

            int d1, d4, xx;

            // Loop para validar os dois dígitos verificadores (décimo e décimo primeiro)
            for (int nCount = 0; nCount < 2; nCount++)
            {
                d1 = 0;
                // The first pass weighs digits 0–8 by 10 down to 2 and checks index 9; the second
                // weighs digits 0–9 by 11 down to 2 and checks index 10.
                for (xx = 0; xx < 9 + nCount; xx++)
                    d1 = d1 + int.Parse(sCPF.Substring(xx, 1)) * (10 + nCount - xx);

                d4 = 11 - (d1 % 11);

                // Remainders 1 and 0 give 10 and 11, which both map to check digit 0.
                if (d4 == 10 || d4 == 11)
                    d4 = 0;

                // int.Parse here requires sCPF to hold only digit characters.
                if (d4 != int.Parse(sCPF.Substring(9 + nCount, 1)))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This loose pattern only needs text, '@' and a later dot; sanitising and merging use it,
        /// while CALTARIX_Eh_Email_Valido applies the stricter local and domain rules.
        /// </summary>
        private static readonly Regex _emailRegex = new Regex(@"^[^\s@]+@[^\s@]+\.[^\s@]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase);


        /// <summary>
        /// "|" and "~" lie inside the 32–126 range kept by the later filter, so they must be mapped
        /// to spaces here.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> SubstituicoesEspeciais = new System.Collections.Generic.Dictionary<string, string> {
            // quebras de linha
            { "\r\n", ". " }, { "\r", ". " }, { "\n", ". " },

            // ordinais  
            { "º", "o" }, { "°", "o" }, { "ª", "a" },

            // aspas  
            { "“", " " }, { "”", " " }, { "‘", " " }, { "’", " " }, { "„", " " }, { "‟", " " },
            { "«", " " }, { "»", " " }, { "‹", " " }, { "›", " " },
            { "\x93", " " }, { "\x94", " " },

            // hifens e travessões  
            { "–", "-" }, { "—", "-" }, { "―", "-" }, { "−", "-" }, { "\u00AD", "-" },

            // reticências  
            { "…", "..." },

            // espaços e formatações invisíveis  
            { "\t", " " }, { "\u00A0", " " }, { "\u2009", " " }, { "\u200A", " " }, { "\u202F", " " }, { "\u3000", " " },
            { "\u200B", "" }, { "\u200C", "" }, { "\u200D", "" }, { "\uFEFF", "" },

            // letras que não fazem parte do conjunto básico  
            { "ß", "b" },

            // colchetes e chaves  
            { "{", "(" }, { "}", ")" },

            // símbolos comuns  
            { "·", "." }, { "¸", "," }, { "•", "-" }, { "‰", "%" }, { "¼", "1/4" }, { "½", "1/2" }, { "¾", "3/4" },

            // moedas  
            { "€", "EUR" }, { "£", "GBP" }, { "¥", "JPY" }, { "¢", "c" },
            { "|", " " }, { "~", " " }
        };

    }
}
