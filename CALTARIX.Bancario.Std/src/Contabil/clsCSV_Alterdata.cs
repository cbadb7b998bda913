/*
 * Turns accounting entries into comma-separated text with one CRLF-ended line per entry. Each line
 * holds ten fields, and each field is wrapped in double quotes after `_Texto` cleans it. The
 * result is returned as a single string for the caller to write out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{

#region Gerador do padrão CSV da Alterdata - ISO-8859-1.

    public static class clsCSV_Alterdata
    {
        /// <summary>
        /// The pt-BR culture makes `Valor` use a decimal comma, for example 1234.5 gives "1234,50".
        /// The surrounding quotes keep that comma from splitting the field.
        /// </summary>
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        /// <summary>
        /// Gerar o arquivo no padrão da Alterdata.
        /// </summary>
        #region Gerar()
        public static string Gerar(IEnumerable<clsLancamento_Contabil> lstLancamentos)
        {
            var sbArquivo = new StringBuilder();

            foreach (var item in lstLancamentos)
            {
                // Fields always appear in this order: an empty field, debit, credit, date, value,
                // history code, complement, two empty fields, then document.
                string[] vCampos = new string[] {
                    string.Empty,
                    item.Conta_Debito,
                    item.Conta_Credito,
                    item.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    item.Valor.ToString("0.00", myCultura),
                    item.Historico_Codigo,
                    item.Complemento,
                    string.Empty,
                    string.Empty,
                    item.Documento
                };

                for (int i = 0; i < vCampos.Length; i++)
                {
                    // A comma goes only between fields, so no line starts or ends with one.
                    if (i > 0)
                    {
                        sbArquivo.Append(',');
                    }

                    sbArquivo.Append('"');
                    sbArquivo.Append(_Texto(vCampos[i]));
                    sbArquivo.Append('"');
                }

                sbArquivo.Append("\r\n");
            }

            return sbArquivo.ToString();
        }
        #endregion Gerar()

        /// <summary>
        /// Null becomes empty. Double quotes become single quotes so a field cannot close its own
        /// quoting. CR and LF become spaces so each entry stays on one line. The result is trimmed.
        /// </summary>
        private static string _Texto(string sTexto)
        {
            return (sTexto ?? string.Empty).Replace("\"", "'").Replace("\r", " ").Replace("\n", " ").Trim();
        }
    }
    #endregion Gerador do padrão CSV da Alterdata - ISO-8859-1.

}
