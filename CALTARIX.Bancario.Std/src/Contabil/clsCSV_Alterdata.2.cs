/*
 * Turns accounting entries into CSV text for Alterdata. Each entry becomes one CRLF-terminated row
 * of ten comma-separated fields, each in double quotes. Every field passes through _Texto, which
 * removes anything that could break the quoting or split a row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{
    /// <summary>
    /// Geração do CSV de lançamentos contábeis para o Alterdata: uma linha por
    /// lançamento, campos separados por vírgula e cada campo entre aspas.
    /// </summary>
    public static class clsCSV_Alterdata
    {
        #region Atributos Privados

        /// <summary>
        /// pt-BR formatting gives the value a comma decimal separator, so 1234.5 becomes "1234,50".
        /// The surrounding quotes keep that comma from splitting the field.
        /// </summary>
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Gera o conteúdo CSV a partir da lista de lançamentos contábeis.
        /// </summary>
        public static string Gerar(IEnumerable<clsLancamento_Contabil> lstLancamentos)
        {
            StringBuilder sbLinha = new StringBuilder();

            foreach (clsLancamento_Contabil lancamento in lstLancamentos)
            {
                // Always ten fields. Positions 0, 7 and 8 are sent as empty quoted fields so the
                // other columns keep their positions. A negative value keeps its minus sign.
                string[] vCampos = new string[]
                {
                    "",
                    lancamento.Conta_Debito,
                    lancamento.Conta_Credito,
                    lancamento.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    lancamento.Valor.ToString("0.00", myCultura),
                    lancamento.Historico_Codigo,
                    lancamento.Complemento,
                    "",
                    "",
                    lancamento.Documento
                };

                for (int i = 0; i < vCampos.Length; i++)
                {
                    // A comma goes before every field except the first, so a row has exactly nine
                    // separators.
                    if (i > 0) sbLinha.Append(',');

                    sbLinha.Append('"');
                    sbLinha.Append(_Texto(vCampos[i]));
                    sbLinha.Append('"');
                }

                // The last row also ends in CRLF. An empty list gives an empty string.
                sbLinha.Append("\r\n");
            }

            return sbLinha.ToString();
        }

        #endregion

        #region Métodos Privados

        private static string _Texto(string sTexto)
        {
            // Null becomes empty. Fields are not escaped, so double quotes become single quotes
            // and CR/LF become spaces before trimming. For example, ` A "B"` followed by a newline
            // becomes `A 'B'`.
            return (sTexto ?? string.Empty).Replace("\"", "'").Replace("\r", " ").Replace("\n", " ").Trim();
        }

        #endregion
    }
}
