/*
 * Writes the Domínio pipe-separated TXT. It starts with one 0000 line carrying the CNPJ digits,
 * then writes a 6000 line followed by a 6100 line for each entry. _Linha frames every line as
 * "|field|...|" plus CRLF. Free text goes through _Texto so it cannot add fields or lines.
 * Somente_Numeros is internal because clsDominio_Fixo also uses it for the CNPJ.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{
    /// <summary>
    /// Geração do arquivo TXT de lançamentos contábeis (separador "|") do Domínio:
    /// registro 0000 (CNPJ) na abertura e registros 6000/6100 (lote e lançamento)
    /// para cada lançamento.
    /// </summary>
    public static class clsDominio_Separador
    {
        #region Atributos Privados

        /// <summary>
        /// pt-BR formatting, so values are written like "1234,50".
        /// </summary>
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Gera o conteúdo do arquivo TXT a partir dos lançamentos.
        /// </summary>
        public static string Gerar(string sCNPJ, IEnumerable<clsLancamento_Contabil> lstLancamentos, string sUsuario)
        {
            StringBuilder sbArquivo = new StringBuilder();

            // The 0000 line is always written, so an empty list still yields that single line.
            _Linha(sbArquivo, "0000", Somente_Numeros(sCNPJ));

            foreach (clsLancamento_Contabil lancamento in lstLancamentos)
            {
                // Produces "|6000|X||||" before every entry.
                _Linha(sbArquivo, "6000", "X", string.Empty, string.Empty, string.Empty);
                // The fields are date, debit, credit, value, history, complement, user and two
                // empty fields. The value keeps its sign, unlike the fixed layout, which writes
                // absolute cents.
                _Linha(sbArquivo, "6100",
                    lancamento.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    _Texto(lancamento.Conta_Debito),
                    _Texto(lancamento.Conta_Credito),
                    lancamento.Valor.ToString("0.00", myCultura),
                    _Texto(lancamento.Historico_Codigo),
                    _Texto(lancamento.Complemento),
                    _Texto(sUsuario),
                    string.Empty,
                    string.Empty);
            }

            return sbArquivo.ToString();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// For example, _Linha(sb, "0000", "123") appends "|0000|123|" plus CRLF. A pipe at both
        /// ends frames the joined fields.
        /// </summary>
        private static void _Linha(StringBuilder sbArquivo, params string[] vCampos)
        {
            sbArquivo.Append('|');
            sbArquivo.Append(string.Join("|", vCampos));
            sbArquivo.Append("|\r\n");
        }

        private static string _Texto(string sTexto)
        {
            // Null becomes empty. A pipe becomes a space so the text cannot create a field, and
            // CR/LF become spaces so it cannot split the line; the result is trimmed.
            return (sTexto ?? string.Empty).Replace("|", " ").Replace("\r", " ").Replace("\n", " ").Trim();
        }

        /// <summary>
        /// Keeps only digit characters, and null becomes empty. For example, "12.345/67-8" becomes
        /// "12345678".
        /// </summary>
        internal static string Somente_Numeros(string sTexto)
        {
            StringBuilder sbNumeros = new StringBuilder();

            foreach (char chAtual in sTexto ?? string.Empty)
            {
                if (char.IsDigit(chAtual)) sbNumeros.Append(chAtual);
            }

            return sbNumeros.ToString();
        }

        #endregion
    }
}
