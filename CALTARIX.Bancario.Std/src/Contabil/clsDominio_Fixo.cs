/*
 * Checks entries against a fixed-width layout and writes them in it. `Validar` gathers readable
 * error messages instead of throwing. `Gerar` does not call `Validar`, so fields that would fail
 * are still written, zero-padded or cut to width. The output is a "01" header, one "02" record per
 * entry, and a trailer line starting with "9". `_Zeros`, `_Centavos` and the space-padding helpers
 * fix each field to its width.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{

#region Gerador do padrão Texto Fixo do Domínio Sistemas - Windows-1252.

    public static class clsDominio_Fixo
    {
        /// <summary>
        /// This width applies to the company code, accounts and history code, both when checking
        /// them and when zero-padding them.
        /// </summary>
        public const int cntTamanho_Codigo = 7;
        /// <summary>
        /// The value is written as whole cents, so 15 digits allow amounts up to 9999999999999.99.
        /// </summary>
        public const int cntTamanho_Valor = 15;
        public const int cntTamanho_Complemento = 512;
        public const int cntTamanho_Usuario = 30;

        /// <summary>
        /// Validar os campos onde o leiaute do Domínio é mais rígido.
        /// </summary>
        #region Validar()
        public static List<string> Validar(string sCodigo_Empresa, IEnumerable<clsLancamento_Contabil> lstLancamentos)
        {
            // An empty list means every check passed.
            var lstErros = new List<string>();

            // The company code must be 1 to 7 digits once trimmed; empty is rejected.
            if (!_Codigo_Valido((sCodigo_Empresa ?? string.Empty).Trim(), false))
            {
                lstErros.Add(string.Format("O código da empresa no Domínio precisa ter só números, até {0} dígitos.", cntTamanho_Codigo));
            }

            // A set is used so each bad code is listed only once, however many entries repeat it.
            var vInvalidos = new HashSet<string>();
            bool bValor_Grande = false;

            foreach (var item in lstLancamentos)
            {
                foreach (string sConta in new[] { item.Conta_Debito, item.Conta_Credito })
                {
                    // Debit and credit accounts may not be empty.
                    if (!_Codigo_Valido((sConta ?? string.Empty).Trim(), false))
                    {
                        vInvalidos.Add((sConta ?? string.Empty).Trim());
                    }
                }

                // The history code may be empty, which is why the flag is true here.
                if (!_Codigo_Valido((item.Historico_Codigo ?? string.Empty).Trim(), true))
                {
                    vInvalidos.Add(item.Historico_Codigo.Trim());
                }

                // For example, a value of 10000000000000 becomes 1000000000000000 cents, which is
                // 16 digits and too long.
                if (_Centavos(item.Valor).Length > cntTamanho_Valor)
                {
                    bValor_Grande = true;
                }
            }

            if (vInvalidos.Count > 0)
            {
                lstErros.Add(string.Format("Conta contábil ou código de histórico que não é número de até {0} dígitos: {1}.", cntTamanho_Codigo, string.Join(", ", vInvalidos)));
            }
            if (bValor_Grande)
            {
                lstErros.Add("Há lançamento com valor maior do que o leiaute fixo comporta.");
            }

            return lstErros;
        }
        #endregion Validar()

        /// <summary>
        /// Gerar o arquivo no padrão do Domínio Sistemas.
        /// </summary>
        #region Gerar()
        public static string Gerar(string sCodigo_Empresa, string sCNPJ, DateTime dData_Inicial, DateTime dData_Final, IEnumerable<clsLancamento_Contabil> lstLancamentos, string sUsuario)
        {
            var sbArquivo = new StringBuilder();

            // The code is padded once here and reused in every "02" record.
            string sCodigo = _Zeros(sCodigo_Empresa, cntTamanho_Codigo);
            sbArquivo.Append("01");
            sbArquivo.Append(sCodigo);
            // Only the digits of the CNPJ are written, and they are not padded, so the header
            // width depends on how many digits the input holds.
            sbArquivo.Append(clsDominio_Separador.Somente_Numeros(sCNPJ));
            sbArquivo.Append(dData_Inicial.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            sbArquivo.Append(dData_Final.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            sbArquivo.Append("N");
            sbArquivo.Append("01");
            sbArquivo.Append("00000");
            sbArquivo.Append("1");
            sbArquivo.Append("18");
            sbArquivo.Append("\r\n");

            int iSequencia = 0;

            foreach (var item in lstLancamentos)
            {
                // The sequence starts at 1 and is zero-padded to 7 digits, so the third entry gets
                // "0000003".
                iSequencia++;

                sbArquivo.Append("02");
                sbArquivo.Append(_Zeros(iSequencia.ToString(CultureInfo.InvariantCulture), 7));
                sbArquivo.Append(item.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                // The value is written unsigned in cents: -12.345 rounds to 1235 and is written as
                // "000000000001235". Direction comes only from the debit and credit accounts.
                sbArquivo.Append(_Zeros(_Centavos(item.Valor), cntTamanho_Valor));
                // Accounts longer than 7 characters keep their rightmost 7, for example "12345678"
                // becomes "2345678".
                sbArquivo.Append(_Zeros(item.Conta_Debito, 7));
                sbArquivo.Append(_Zeros(item.Conta_Credito, 7));
                // The complement is left-aligned and padded or cut to 512 characters; it is not
                // trimmed.
                sbArquivo.Append(_Espacos_Direita(item.Complemento, cntTamanho_Complemento));
                sbArquivo.Append("  ");
                // The user is right-aligned in 30 characters; longer names keep their first 30.
                sbArquivo.Append(_Espacos_Esquerda(sUsuario, cntTamanho_Usuario));
                sbArquivo.Append(sCodigo);
                sbArquivo.Append(_Zeros(item.Historico_Codigo, 7));
                sbArquivo.Append(new string(' ', 100));
                sbArquivo.Append("\r\n");
            }

            // The trailer is "9" followed by 99 spaces.
            sbArquivo.Append(_Espacos_Direita("9", 100));
            sbArquivo.Append("\r\n");

            return sbArquivo.ToString();
        }
        #endregion Gerar()

        private static string _Centavos(decimal dValor)
        {
            // Rounding is half away from zero on the absolute value, so both 0.005 and -0.005 give
            // "1".
            decimal dCentavos = Math.Round(Math.Abs(dValor) * 100, 0, MidpointRounding.AwayFromZero);
            return dCentavos.ToString("0", CultureInfo.InvariantCulture);
        }

        private static bool _Codigo_Valido(string sCodigo, bool bPode_Vazio)
        {
            // Empty is valid only when the caller allows it. Otherwise a code needs 1 to 7
            // characters that `char.IsDigit` accepts.
            if (sCodigo.Length == 0)
            {
                return bPode_Vazio;
            }
            if (sCodigo.Length > cntTamanho_Codigo)
            {
                return false;
            }

            foreach (char c in sCodigo)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The text is trimmed, cut to its rightmost `iTamanho` characters, then left-padded with
        /// '0'. For example, "42" at width 7 gives "0000042".
        /// </summary>
        private static string _Zeros(string sTexto, int iTamanho)
        {
            string sLimpo = (sTexto ?? string.Empty).Trim();
            if (sLimpo.Length > iTamanho)
            {
                sLimpo = sLimpo.Substring(sLimpo.Length - iTamanho);
            }
            return sLimpo.PadLeft(iTamanho, '0');
        }

        private static string _Espacos_Direita(string sTexto, int iTamanho)
        {
            string sLimpo = (sTexto ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
            return sLimpo.Length <= iTamanho ? sLimpo.PadRight(iTamanho, ' ') : sLimpo.Substring(0, iTamanho);
        }

        private static string _Espacos_Esquerda(string sTexto, int iTamanho)
        {
            string sLimpo = (sTexto ?? string.Empty).Trim();
            return sLimpo.Length <= iTamanho ? sLimpo.PadLeft(iTamanho, ' ') : sLimpo.Substring(0, iTamanho);
        }
    }
    #endregion Gerador do padrão Texto Fixo do Domínio Sistemas - Windows-1252.

}
