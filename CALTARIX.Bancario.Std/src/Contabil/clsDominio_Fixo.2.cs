/*
 * Checks and writes the Domínio fixed-position file. It has a header record starting "01", one
 * "02" record per entry, and a trailer starting "9". Gerar pads and cuts fields without rejecting
 * anything: codes that are too long keep only their rightmost characters. Validar finds these
 * cases first and returns messages, where an empty list means nothing was found. Gerar takes the
 * CNPJ digits from clsDominio_Separador.Somente_Numeros.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{
    /// <summary>
    /// Geração do arquivo de lançamentos contábeis de posição fixa do Domínio.
    /// </summary>
    public static class clsDominio_Fixo
    {
        #region Constantes Públicas

        /// <summary>
        /// Maximum digit count for company, account and history codes. It is used for both
        /// validation and zero padding.
        /// </summary>
        public const int cntTamanho_Codigo = 7;
        /// <summary>
        /// Width of the value field, which holds the unsigned amount in cents.
        /// </summary>
        public const int cntTamanho_Valor = 15;
        public const int cntTamanho_Complemento = 512;
        public const int cntTamanho_Usuario = 30;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Valida os lançamentos antes de gerar o arquivo.
        /// </summary>
        public static List<string> Validar(string sCodigo_Empresa, IEnumerable<clsLancamento_Contabil> lstLancamentos)
        {
            List<string> lstPendencias = new List<string>();

            // The company code must be non-empty, all digits, and at most seven characters after
            // trimming.
            if (!_Codigo_Valido((sCodigo_Empresa ?? string.Empty).Trim(), false))
            {
                lstPendencias.Add(string.Format("O código da empresa no Domínio precisa ter só números, até {0} dígitos.", cntTamanho_Codigo));
            }

            // A set, so a bad code that repeats across many entries is listed only once.
            HashSet<string> dctInvalidos = new HashSet<string>();
            bool bValorOverflow = false;

            foreach (clsLancamento_Contabil lancamento in lstLancamentos)
            {
                string[] vCodigosNumericos = new string[] { lancamento.Conta_Debito, lancamento.Conta_Credito };

                foreach (string sCodigo in vCodigosNumericos)
                {
                    // Debit and credit accounts may not be empty. An empty account is added to the
                    // set as an empty text.
                    if (!_Codigo_Valido((sCodigo ?? string.Empty).Trim(), false)) dctInvalidos.Add((sCodigo ?? string.Empty).Trim());
                }

                // The history code may be empty. It is only flagged when it is present and not a
                // number of up to seven digits.
                if (!_Codigo_Valido((lancamento.Historico_Codigo ?? string.Empty).Trim(), true)) dctInvalidos.Add(lancamento.Historico_Codigo.Trim());

                // More than 15 digits of cents means the absolute value is at least
                // 10,000,000,000,000.00. That would not fit the field.
                if (_Centavos(lancamento.Valor).Length > cntTamanho_Valor) bValorOverflow = true;
            }

            if (dctInvalidos.Count > 0)
            {
                lstPendencias.Add(string.Format("Conta contábil ou código de histórico que não é número de até {0} dígitos: {1}.", cntTamanho_Codigo, string.Join(", ", dctInvalidos)));
            }

            if (bValorOverflow)
            {
                lstPendencias.Add("Há lançamento com valor maior do que o leiaute fixo comporta.");
            }

            return lstPendencias;
        }

        /// <summary>
        /// Gera o conteúdo do arquivo de posição fixa a partir dos lançamentos.
        /// </summary>
        public static string Gerar(string sCodigo_Empresa, string sCNPJ, DateTime dData_Inicial, DateTime dData_Final, IEnumerable<clsLancamento_Contabil> lstLancamentos, string sUsuario)
        {
            StringBuilder sbArquivo = new StringBuilder();
            // Padded or cut once, then reused in the header and in every detail record.
            string sEmpresa = _Zeros(sCodigo_Empresa, cntTamanho_Codigo);

            // Header: "01", the 7-digit company code, the CNPJ digits, and the start and end dates
            // as dd/MM/yyyy, followed by fixed texts. Its length follows the number of CNPJ
            // digits.
            sbArquivo.Append("01");
            sbArquivo.Append(sEmpresa);
            sbArquivo.Append(clsDominio_Separador.Somente_Numeros(sCNPJ));
            sbArquivo.Append(dData_Inicial.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            sbArquivo.Append(dData_Final.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            sbArquivo.Append("N");
            sbArquivo.Append("01");
            sbArquivo.Append("00000");
            sbArquivo.Append("1");
            sbArquivo.Append("18");
            sbArquivo.Append("\r\n");

            // The sequence starts at 1 for the first detail record. It is written in 7 digits, and
            // past 9,999,999 only the last seven digits are kept.
            int iSequencia = 0;

            foreach (clsLancamento_Contabil lancamento in lstLancamentos)
            {
                iSequencia++;

                sbArquivo.Append("02");
                sbArquivo.Append(_Zeros(iSequencia.ToString(CultureInfo.InvariantCulture), 7));
                sbArquivo.Append(lancamento.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                // The sign is dropped. For example, -12.345 becomes 1235 cents, written as
                // "000000000001235". Direction comes only from the debit and credit accounts.
                sbArquivo.Append(_Zeros(_Centavos(lancamento.Valor), cntTamanho_Valor));
                sbArquivo.Append(_Zeros(lancamento.Conta_Debito, cntTamanho_Codigo));
                sbArquivo.Append(_Zeros(lancamento.Conta_Credito, cntTamanho_Codigo));
                // The complement is left-aligned in 512 characters, cut or space-padded.
                sbArquivo.Append(_Espacos_Direita(lancamento.Complemento, cntTamanho_Complemento));
                sbArquivo.Append(_Espacos_Direita(string.Empty, 2));
                // The user name is right-aligned in 30 characters, padded with spaces on the left.
                sbArquivo.Append(_Espacos_Esquerda(sUsuario, cntTamanho_Usuario));
                sbArquivo.Append(sEmpresa);
                sbArquivo.Append(_Zeros(lancamento.Historico_Codigo, cntTamanho_Codigo));
                // Each detail record ends with 100 spaces and then CRLF.
                sbArquivo.Append(_Espacos_Direita(string.Empty, 100));
                sbArquivo.Append("\r\n");
            }

            // Trailer: "9" followed by 99 spaces.
            sbArquivo.Append(_Espacos_Direita("9", 100));
            sbArquivo.Append("\r\n");

            return sbArquivo.ToString();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Takes the absolute value, multiplies by 100 and rounds half away from zero to an integer
        /// text. For example, 0.005 becomes "1".
        /// </summary>
        private static string _Centavos(decimal dValor)
        {
            return Math.Round(Math.Abs(dValor) * 100M, 0, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Empty input returns bPode_Vazio. char.IsDigit also accepts non-ASCII Unicode decimal
        /// digits.
        /// </summary>
        private static bool _Codigo_Valido(string sCodigo, bool bPode_Vazio)
        {
            if (sCodigo.Length == 0) return bPode_Vazio;
            if (sCodigo.Length > cntTamanho_Codigo) return false;

            foreach (char chAtual in sCodigo)
            {
                if (!char.IsDigit(chAtual)) return false;
            }

            return true;
        }

        /// <summary>
        /// Trims the text, keeps the rightmost iTamanho characters, and pads with zeros on the
        /// left. Digits are not checked. For example, "123" with width 7 becomes "0000123", and
        /// "123456789" becomes "3456789".
        /// </summary>
        private static string _Zeros(string sTexto, int iTamanho)
        {
            string sValor = (sTexto ?? string.Empty).Trim();

            if (sValor.Length > iTamanho) sValor = sValor.Substring(sValor.Length - iTamanho);

            return sValor.PadLeft(iTamanho, '0');
        }

        /// <summary>
        /// CR/LF become spaces so the record stays on one line. The text is not trimmed, and
        /// cutting keeps the leftmost characters.
        /// </summary>
        private static string _Espacos_Direita(string sTexto, int iTamanho)
        {
            string sValor = (sTexto ?? string.Empty).Replace("\r", " ").Replace("\n", " ");

            return sValor.Length > iTamanho ? sValor.Substring(0, iTamanho) : sValor.PadRight(iTamanho, ' ');
        }

        /// <summary>
        /// Trims the text and keeps the leftmost characters. Shorter text is aligned right with
        /// leading spaces.
        /// </summary>
        private static string _Espacos_Esquerda(string sTexto, int iTamanho)
        {
            string sValor = (sTexto ?? string.Empty).Trim();

            return sValor.Length > iTamanho ? sValor.Substring(0, iTamanho) : sValor.PadLeft(iTamanho, ' ');
        }

        #endregion
    }
}
