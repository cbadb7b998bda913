using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Converte o texto que veio do componente de planilha para um valor do
    /// dominio da coluna.
    ///
    /// Os metodos Para_* devolvem `false`, com uma mensagem em `sMensagem`,
    /// quando o texto nao pode virar aquele tipo.
    /// </summary>
    public static class Edicao_Planilha_Conversor {
        /// <summary>
        /// Faixa, em numero de serie do Excel/OLE Automation, aceita como data
        /// quando a coluna e Data mas o valor veio como numero.
        ///
        /// 367 = 01/01/1901. 2958465 = 31/12/9999.
        /// </summary>
        private const double cntSerie_Data_Minima = 367;
        /// <summary>
        /// Serial numbers above this make DateTime.FromOADate throw. The range check in Para_Data
        /// keeps every call inside its valid span.
        /// </summary>
        private const double cntSerie_Data_Maxima = 2958465.0;

        /// <summary>
        /// Opcoes mostradas na mensagem de erro.
        /// </summary>
        private const int cntOpcoes_Na_Mensagem = 5;

        /// <summary>
        /// Cultures are fixed by name, so the machine's regional settings never change how text is
        /// read.
        /// </summary>
        private static readonly CultureInfo myPt_BR = CultureInfo.GetCultureInfo("pt-BR");
        private static readonly CultureInfo myEn_US = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Numeros com separador de milhar: "1.234,56" (pt-BR), "1,234.56"
        /// (en-US).
        /// </summary>
        private static readonly Regex myNumero_Pt_BR = new Regex(
            @"^[+-]?(\d{1,3}(\.\d{3})+|\d+)(,\d+)?$", RegexOptions.CultureInvariant);
        /// <summary>
        /// The pt-BR pattern is tried first, so "1.500" becomes 1500 and "1,5" becomes 1.5.
        /// "1,234.56" and "1.5" fail the pt-BR pattern and are read here as 1234.56 and 1.5.
        /// </summary>
        private static readonly Regex myNumero_En_US = new Regex(
            @"^[+-]?(\d{1,3}(,\d{3})+|\d+)(\.\d+)?$", RegexOptions.CultureInvariant);

        /// <summary>
        /// Formatos de data aceitos pela planilha.
        ///
        /// Ordem de tentativa: pt-BR primeiro, depois o formato ISO
        /// (yyyy-MM-dd), depois en-US.
        /// </summary>
        private static readonly string[] myFormatos_Data_Pt_BR = new string[] {
            "d/M/yyyy", "d/M/yy", "d-M-yyyy", "d.M.yyyy", "d/M/yyyy H:m", "d/M/yyyy H:m:s"
        };

        /// <summary>
        /// ISO formats are parsed with InvariantCulture. The year comes first, so these never clash
        /// with the day/month lists.
        /// </summary>
        private static readonly string[] myFormatos_Data_ISO = new string[] {
            "yyyy-M-d", "yyyy/M/d", "yyyy-M-d H:m", "yyyy-M-d H:m:s", "yyyy-M-dTH:m:s", "yyyy-M-dTH:m:s.FFFFFFF"
        };

        /// <summary>
        /// Reached only when pt-BR fails. "03/04/2026" is always 3 April, while "12/31/2026" ends
        /// up here as 31 December.
        /// </summary>
        private static readonly string[] myFormatos_Data_En_US = new string[] {
            "M/d/yyyy", "M/d/yy", "M/d/yyyy H:m", "M/d/yyyy H:m:s", "M/d/yyyy h:m tt", "M/d/yyyy h:m:s tt"
        };

        /// <summary>
        /// TRUE quando o valor nao esta preenchido.
        ///
        /// DBNull.Value e null contam como nao-preenchido; string so com espacos
        /// tambem. 0, 0.0 e DateTime.MinValue NAO — sao numeros e datas validos.
        /// </summary>
        public static bool Vazio(object bruto) {
            // DBNull is a singleton, so a reference test is enough.
            if (bruto == null || ReferenceEquals(bruto, DBNull.Value)) {
                return true;
            }
            if (bruto is string s) {
                return string.IsNullOrWhiteSpace(s);
            }
            return false;
        }

        /// <summary>
        /// Numero "puro" de .NET (nao texto). DateTime e bool ficam FORA de
        /// proposito: sao structs mas nao sao numeros.
        /// </summary>
        private static bool _Numerico(object bruto) {
            // Numeric types not listed here (sbyte, ushort, uint, ulong) go through the text path
            // instead.
            return (bruto is double) || (bruto is float) || (bruto is decimal)
                || (bruto is int) || (bruto is long) || (bruto is short) || (bruto is byte);
        }

        /// <summary>
        /// Texto pronto para interpretar: espaco de nao-quebra vira espaco comum
        /// e as pontas sao aparadas.
        /// </summary>
        private static string _Texto_Para_Interpretar(object bruto) {
            string sTexto = Convert.ToString(bruto, myPt_BR)
                .Replace("\u00A0", " ")
                .Trim();
            // O sinal "R$" e so formatacao: "R$ 1.234,56".
            if (sTexto.StartsWith("R$", StringComparison.OrdinalIgnoreCase)) {
                // "R$ 1.234,56" becomes "1.234,56". The prefix is stripped for dates too.
                sTexto = sTexto.Substring(2).Trim();
            }
            return sTexto;
        }

        /// <summary>
        /// Texto para MOSTRAR em mensagem de erro.
        /// </summary>
        public static string Formatar(object valor) {
            if (Vazio(valor)) {
                return "(vazio)";
            }
            if (valor is DateTime dt) {
                return dt.ToString("dd/MM/yyyy", myPt_BR);
            }
            if (valor is decimal dec) {
                // Shows up to 10 decimals with pt-BR grouping, so 1234.5m becomes "1.234,5".
                // Longer fractions are rounded only in the message.
                return dec.ToString("#,##0.##########", myPt_BR);
            }
            if (valor is double dbl) {
                return dbl.ToString("#,##0.##########", myPt_BR);
            }
            if (valor is string txt) {
                return "\"" + txt + "\"";
            }
            return Convert.ToString(valor, myPt_BR);
        }

        /// <summary>
        /// Converte para data, ignorando a hora.
        /// </summary>
        /// <param name="bruto">O que o componente devolveu. Pode ser null/DBNull.</param>
        /// <param name="valor">A data, quando a conversao da certo.</param>
        /// <param name="sMensagem">Por que nao deu, quando retorna false.</param>
        /// <returns>
        /// TRUE quando vazio (valor fica null) ou quando deu para converter.
        /// FALSE quando o texto nao e uma data.
        /// </returns>
        /// <remarks>
        /// A hora e DESCARTADA (.Date).
        ///
        /// Numero e lido como numero de serie do Excel/OLE Automation.
        /// </remarks>
        public static bool Para_Data(object bruto, out DateTime? valor, out string sMensagem) {
            valor = null;
            sMensagem = string.Empty;
            // Blank is valid and yields null. Required-field rules are not checked here.
            if (Vazio(bruto)) {
                return true;
            }
            if (bruto is DateTime dt) {
                valor = dt.Date;
                return true;
            }
            if (_Numerico(bruto)) {
                double d = Convert.ToDouble(bruto, CultureInfo.InvariantCulture);
                // NaN fails every comparison, so it needs its own test or it would slip past the
                // range check into FromOADate.
                if (double.IsNaN(d) || d < cntSerie_Data_Minima || d > cntSerie_Data_Maxima) {
                    sMensagem = Formatar(bruto) + " não é uma data válida.";
                    return false;
                }
                // The fractional part is the time of day and is dropped: 367.75 gives 01/01/1901.
                valor = DateTime.FromOADate(d).Date;
                return true;
            }
            string sTexto = _Texto_Para_Interpretar(bruto);
            // The first list that matches wins. "d/M/yy" resolves the century through the
            // culture's calendar.
            if (DateTime.TryParseExact(sTexto, myFormatos_Data_Pt_BR, myPt_BR, DateTimeStyles.AllowWhiteSpaces, out DateTime dDt)
                || DateTime.TryParseExact(sTexto, myFormatos_Data_ISO, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dDt)
                || DateTime.TryParseExact(sTexto, myFormatos_Data_En_US, myEn_US, DateTimeStyles.AllowWhiteSpaces, out dDt)) {
                valor = dDt.Date;
                return true;
            }
            sMensagem = "\"" + sTexto + "\" não é uma data válida. Use o formato dia/mês/ano, por exemplo 31/12/2026.";
            return false;
        }

        /// <summary>
        /// Converte para decimal, exige a quantidade certa de casas decimais e
        /// REJEITA o que exigiria arredondar.
        /// </summary>
        /// <param name="iCasas">
        /// Maximo de casas decimais. Passe -1 para aceitar qualquer precisao.
        /// </param>
        /// <returns>
        /// TRUE quando vazio ou convertido. FALSE com a mensagem de por que nao.
        /// </returns>
        public static bool Para_Decimal(object bruto, int iCasas, out decimal? valor, out string sMensagem) {
            valor = null;
            sMensagem = string.Empty;
            if (Vazio(bruto)) {
                return true;
            }
            // On failure _Numero_Exato has already filled sMensagem.
            if (!_Numero_Exato(bruto, out decimal dValor, out sMensagem)) {
                return false;
            }
            if (iCasas >= 0) {
                // Math.Round only accepts 0 to 28 decimals, hence the cap. With iCasas = 2, 1.234
                // rounds to 1.23 and is rejected with "Use 1,23". 1.20 equals its rounded value
                // and is accepted.
                decimal dAjustado = Math.Round(dValor, Math.Min(iCasas, 28), MidpointRounding.AwayFromZero);
                if (dAjustado != dValor) {
                    sMensagem = string.Format("{0} tem mais de {1} casa(s) decimal(is). Use {2}.", Formatar(dValor), iCasas, Formatar(dAjustado));
                    return false;
                }
            }
            valor = dValor;
            return true;
        }

        /// <summary>
        /// Converte para inteiro de 64 bits. Inteiro fracionario e erro.
        /// </summary>
        public static bool Para_Inteiro(object bruto, out long? valor, out string sMensagem) {
            valor = null;
            sMensagem = string.Empty;
            if (Vazio(bruto)) {
                return true;
            }
            if (!_Numero_Exato(bruto, out decimal dValor, out sMensagem)) {
                return false;
            }
            // Example: 2.5 is rejected here before the range test.
            if (decimal.Truncate(dValor) != dValor) {
                sMensagem = Formatar(bruto) + " não é um número inteiro.";
                return false;
            }
            // A decimal can exceed the long range. Without this test the cast below would throw
            // OverflowException.
            if (dValor < long.MinValue || dValor > long.MaxValue) {
                sMensagem = Formatar(bruto) + " está fora do limite de um número inteiro.";
                return false;
            }
            valor = (long)dValor;
            return true;
        }

        /// <summary>
        /// Converte para decimal sem arredondar e sem limite de casas.
        /// </summary>
        /// <remarks>
        /// Os formatos pt-BR e en-US sao reconhecidos explicitamente, nao pela
        /// cultura da maquina. O texto ambiguo ("1.234") resolve como pt-BR.
        /// </remarks>
        private static bool _Numero_Exato(object bruto, out decimal dValor, out string sMensagem) {
            dValor = 0;
            sMensagem = string.Empty;
            // bool is not in _Numerico. Without this test it would fall to the text path.
            if (bruto is bool) {
                sMensagem = Formatar(bruto) + " não é um número.";
                return false;
            }
            if (_Numerico(bruto)) {
                if ((bruto is double) || (bruto is float)) {
                    // Convert.ToDecimal throws for NaN, Infinity and out-of-range doubles. It also
                    // keeps 15 significant digits, so the double 0.1 becomes exactly 0.1m and
                    // passes a 2-decimal check.
                    double dInvariante = Convert.ToDouble(bruto, CultureInfo.InvariantCulture);
                    if (double.IsNaN(dInvariante) || double.IsInfinity(dInvariante)
                        || dInvariante > (double)decimal.MaxValue || dInvariante < (double)decimal.MinValue) {
                        sMensagem = Formatar(bruto) + " não é um número válido.";
                        return false;
                    }
                    dValor = Convert.ToDecimal(dInvariante);
                } else {
                    dValor = Convert.ToDecimal(bruto, CultureInfo.InvariantCulture);
                }
                return true;
            }
            if (bruto is DateTime) {
                sMensagem = Formatar(bruto) + " é uma data, e a coluna pede um número.";
                return false;
            }
            // All spaces go: "1 234,56" becomes "1234,56" and "- 5" becomes "-5".
            string sTexto = _Texto_Para_Interpretar(bruto).Replace(" ", string.Empty);
            // The pattern demands groups of exactly three digits after a separator. TryParse with
            // AllowThousands does not enforce that by itself.
            if (myNumero_Pt_BR.IsMatch(sTexto)
                && decimal.TryParse(sTexto, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, myPt_BR, out dValor)) {
                return true;
            }
            if (myNumero_En_US.IsMatch(sTexto)
                && decimal.TryParse(sTexto, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, myEn_US, out dValor)) {
                return true;
            }
            // A failed TryParse may leave a value in dValor; the contract is 0 on failure.
            dValor = 0;
            sMensagem = "\"" + sTexto + "\" não é um número válido.";
            return false;
        }

        /// <summary>
        /// Converte para texto, aparando os espacos do fim. Texto vazio vira null.
        /// </summary>
        public static bool Para_Texto(object bruto, out string valor, out string sMensagem) {
            valor = null;
            sMensagem = string.Empty;
            if (Vazio(bruto)) {
                return true;
            }
            if (bruto is string s) {
                // Only the end is trimmed, so leading spaces are kept. Whitespace-only text never
                // gets here because Vazio catches it.
                valor = s.TrimEnd();
            } else if (bruto is DateTime dtv) {
                // A date with a time keeps hours and minutes; seconds are dropped.
                valor = (dtv.TimeOfDay == TimeSpan.Zero) ? dtv.ToString("dd/MM/yyyy", myPt_BR) : dtv.ToString("dd/MM/yyyy HH:mm", myPt_BR);
            } else if (bruto is double || bruto is float) {
                // Up to 15 decimals, with a pt-BR comma and no grouping: 1234.5 becomes "1234,5".
                valor = Convert.ToDouble(bruto, CultureInfo.InvariantCulture).ToString("0.###############", myPt_BR);
            } else if (bruto is bool b) {
                valor = b ? "VERDADEIRO" : "FALSO";
            } else {
                valor = Convert.ToString(bruto, myPt_BR).TrimEnd();
            }
            if (valor.Length == 0) {
                valor = null;
            }
            return true;
        }

        /// <summary>
        /// Converte o texto digitado numa coluna list para o codigo.
        /// </summary>
        /// <remarks>
        /// Quando o texto nao esta na lista, a mensagem traz as opcoes que
        /// existem.
        /// </remarks>
        public static bool Para_Lista(object bruto, IList<Edicao_Planilha_Item_Lista> lista, out object codigo, out string sMensagem) {
            codigo = null;
            sMensagem = string.Empty;
            if (Vazio(bruto)) {
                return true;
            }
            // Para_Texto always succeeds here, so its message is discarded. The text is trimmed at
            // both ends for matching.
            Para_Texto(bruto, out string sTexto, out _);
            sTexto = (sTexto ?? string.Empty).Trim();
            if (lista != null) {
                // Casa pela DESCRICAO primeiro: e o que o usuario digita.
                foreach (Edicao_Planilha_Item_Lista item in lista) {
                    if (item == null) {
                        continue;
                    }
                    // The comparison is case-insensitive and trimmed. With duplicate descriptions
                    // the first item wins.
                    if (string.Equals((item.Descricao ?? string.Empty).Trim(), sTexto, StringComparison.OrdinalIgnoreCase)) {
                        codigo = item.Codigo;
                        return true;
                    }
                }
                // E depois pelo codigo.
                foreach (Edicao_Planilha_Item_Lista item in lista) {
                    if (item == null) {
                        continue;
                    }
                    // Compares against the raw value, not the text, so 31.0 or "31" still finds
                    // code 31.
                    if (Codigos_Iguais(item.Codigo, bruto)) {
                        codigo = item.Codigo;
                        return true;
                    }
                }
            }
            List<string> aOpcoes = (lista ?? new List<Edicao_Planilha_Item_Lista>())
                .Where(i => i != null)
                .Select(i => i.Descricao)
                .ToList();
            // With 8 options, the first 5 are listed followed by " e mais 3". A null description
            // shows as an empty entry.
            string sOpcoes = string.Join(", ", aOpcoes.Take(cntOpcoes_Na_Mensagem));
            if (aOpcoes.Count > cntOpcoes_Na_Mensagem) {
                sOpcoes += string.Format(" e mais {0}", aOpcoes.Count - cntOpcoes_Na_Mensagem);
            }
            sMensagem = aOpcoes.Count == 0
                ? "\"" + sTexto + "\" não está na lista, e a lista está vazia."
                : "\"" + sTexto + "\" não está na lista. Opções: " + sOpcoes + ".";
            return false;
        }

        /// <summary>
        /// Converte segundo o tipo da coluna. Despacha para o metodo certo.
        /// </summary>
        public static bool Para_Tipo(Edicao_Planilha_Coluna coluna, object bruto, out object valor, out string sMensagem) {
            valor = null;
            // coluna must not be null. Any type without its own case is treated as text.
            switch (coluna.Tipo) {
                case eEdicao_Planilha_Tipo.Inteiro:
                    bool bInteiro = Para_Inteiro(bruto, out long? lInteiro, out sMensagem);
                    valor = lInteiro;
                    return bInteiro;
                case eEdicao_Planilha_Tipo.Decimal:
                    bool bDecimal = Para_Decimal(bruto, coluna.Casas_Decimais, out decimal? dDecimal, out sMensagem);
                    valor = dDecimal;
                    return bDecimal;
                case eEdicao_Planilha_Tipo.Data:
                    bool bData = Para_Data(bruto, out DateTime? dData, out sMensagem);
                    valor = dData;
                    return bData;
                case eEdicao_Planilha_Tipo.Lista:
                    // On success valor is the item's Codigo, not its description.
                    return Para_Lista(bruto, coluna.Lista, out valor, out sMensagem);
                default:
                    bool bTexto = Para_Texto(bruto, out string sTexto, out sMensagem);
                    valor = sTexto;
                    return bTexto;
            }
        }

        /// <summary>
        /// Original ja numa forma COMPARAVEL com o novo.
        /// </summary>
        public static bool Normalizar_Original(Edicao_Planilha_Coluna coluna, object original, out object valor, out string sMensagem) {
            valor = null;
            sMensagem = string.Empty;
            if (Vazio(original)) {
                return true;
            }
            // Os valores "sem valor" da camada de dados contam como vazio.
            if ((original is int i && i == int.MinValue)
                || (original is long l && l == long.MinValue)
                || (original is decimal de && de == decimal.MinValue)
                || (original is DateTime dt && dt == DateTime.MinValue)) {
                return true;
            }
            switch (coluna.Tipo) {
                case eEdicao_Planilha_Tipo.Decimal:
                    // -1 = aceita qualquer precisao (ver Para_Decimal).
                    bool bDecimal = Para_Decimal(original, -1, out decimal? dValor, out sMensagem);
                    valor = dValor;
                    return bDecimal;
                case eEdicao_Planilha_Tipo.Lista: {
                        // Fica o valor BRUTO; Iguais compara por Codigos_Iguais.
                        valor = original;
                        return true;
                    }
                default:
                    return Para_Tipo(coluna, original, out valor, out sMensagem);
            }
        }

        /// <summary>
        /// Compara original e digitado no dominio da coluna, nao no texto.
        /// </summary>
        public static bool Iguais(Edicao_Planilha_Coluna coluna, object a, object b) {
            bool bVazioA = Vazio(a);
            bool bVazioB = Vazio(b);
            // null, DBNull and "" are all equal to each other, and different from any filled
            // value.
            if (bVazioA || bVazioB) {
                return bVazioA == bVazioB;
            }
            switch (coluna.Tipo) {
                case eEdicao_Planilha_Tipo.Inteiro:
                case eEdicao_Planilha_Tipo.Decimal:
                    // 1.50m, the double 1.5 and the text "1,5" are equal. If either side fails to
                    // parse, the values count as different.
                    return _Numero_Exato(a, out decimal dA, out _)
                        && _Numero_Exato(b, out decimal dB, out _)
                        && (dA == dB);
                case eEdicao_Planilha_Tipo.Data:
                    if (Para_Data(a, out DateTime? dtA, out _) && Para_Data(b, out DateTime? dtB, out _)) {
                        if (dtA.HasValue != dtB.HasValue) {
                            return false;
                        }
                        // Both sides are filled at this point, so only the calendar days are
                        // compared.
                        return (!dtA.HasValue) || (dtA.GetValueOrDefault() == dtB.GetValueOrDefault());
                    }
                    return false;
                case eEdicao_Planilha_Tipo.Lista:
                    return Codigos_Iguais(a, b);
                default: {
                        Para_Texto(a, out string sA, out _);
                        Para_Texto(b, out string sB, out _);
                        // "a\r\nb" equals "a\nb". Trailing spaces are ignored, leading spaces are
                        // not, and case matters.
                        return string.Equals(_Quebra_LF(sA), _Quebra_LF(sB), StringComparison.Ordinal);
                    }
            }
        }

        /// <summary>
        /// Quebra de linha neutra: CRLF e CR viram LF.
        /// </summary>
        private static string _Quebra_LF(string s) {
            return s?.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        /// <summary>
        /// Texto em CRLF.
        /// </summary>
        public static string Quebra_CRLF(string s) {
            // Normalizing to LF first keeps an existing CRLF from turning into CR CR LF.
            return _Quebra_LF(s)?.Replace("\n", "\r\n");
        }

        /// <summary>
        /// TRUE quando dois codigos apontam para o mesmo registro, independente
        /// do tipo: 31, 31,0000000000 e "31" sao o mesmo codigo.
        /// </summary>
        public static bool Codigos_Iguais(object a, object b) {
            bool bVazioA = Vazio(a);
            bool bVazioB = Vazio(b);
            if (bVazioA || bVazioB) {
                return bVazioA == bVazioB;
            }
            // 31 (int) and 31L (long) fail Equals, so they go on to the decimal comparison below.
            if (a.Equals(b)) {
                return true;
            }
            // Numerico contra numerico ou texto: compara como decimal.
            if (_Numerico(a) || _Numerico(b)) {
                // Both sides must be a number or text. A DateTime against a number falls through
                // to the text comparison.
                if ((_Numerico(a) || (a is string)) && (_Numerico(b) || (b is string)) && _Numero_Exato(a, out decimal dA, out _) && _Numero_Exato(b, out decimal dB, out _)) {
                    return dA == dB;
                }
            }
            Para_Texto(a, out string sA, out _);
            Para_Texto(b, out string sB, out _);
            // Last resort: trimmed, case-insensitive text, so "abc" equals " ABC".
            return string.Equals((sA ?? string.Empty).Trim(), (sB ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Valor para a celula da planilha. Numa coluna Lista, inverso de
        /// Para_Lista: o codigo vira a descricao da lista.
        /// </summary>
        public static object Para_Planilha(Edicao_Planilha_Coluna coluna, object valor) {
            if (Vazio(valor)) {
                return null;
            }
            // Only list columns are translated. Other values go back unchanged.
            if (coluna.Tipo != eEdicao_Planilha_Tipo.Lista) {
                return valor;
            }
            if (coluna.Lista != null) {
                foreach (Edicao_Planilha_Item_Lista item in coluna.Lista) {
                    if (item != null && Codigos_Iguais(item.Codigo, valor)) {
                        return item.Descricao;
                    }
                }
            }
            // A code missing from the list is shown as its own text.
            return Convert.ToString(valor, myPt_BR);
        }
    }
}
