/*
 * Writes entries as pipe-delimited lines. A "0000" line carries the CNPJ digits, then each entry
 * adds a "6000" line followed by a "6100" line. Text fields go through `_Texto` so embedded pipes
 * or line breaks cannot shift fields. `Somente_Numeros` is internal because the fixed-width
 * generator uses it too.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.Std.Contabil
{

#region Gerador do padrão Separador do Domínio Sistemas - Windows-1252.

    public static class clsDominio_Separador
    {
        /// <summary>
        /// The value is written with a decimal comma and keeps its sign, for example -50 gives
        /// "-50,00"; a comma is harmless here because fields are split on pipes.
        /// </summary>
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        /// <summary>
        /// Gerar o arquivo no padrão do Domínio Sistemas.
        /// </summary>
        #region Gerar()
        public static string Gerar(string sCNPJ, IEnumerable<clsLancamento_Contabil> lstLancamentos, string sUsuario)
        {
            var sbArquivo = new StringBuilder();

            _Linha(sbArquivo, "0000", Somente_Numeros(sCNPJ));

            foreach (var item in lstLancamentos)
            {
                // Each entry's "6100" line is preceded by its own "6000" line, whose fields are
                // "X" and three empty values.
                _Linha(sbArquivo,
                    "6000",
                    "X",
                    string.Empty,
                    string.Empty,
                    string.Empty);

                _Linha(sbArquivo,
                    "6100",
                    item.Data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    _Texto(item.Conta_Debito),
                    _Texto(item.Conta_Credito),
                    item.Valor.ToString("0.00", myCultura),
                    _Texto(item.Historico_Codigo),
                    _Texto(item.Complemento),
                    _Texto(sUsuario),
                    string.Empty,
                    string.Empty);
            }

            return sbArquivo.ToString();
        }
        #endregion Gerar()

        /// <summary>
        /// Gravar uma linha no padrão do Domínio Sistemas.
        /// </summary>
        #region _Linha()
        private static void _Linha(StringBuilder sbArquivo, params string[] vCampos)
        {
            sbArquivo.Append('|');
            sbArquivo.Append(string.Join("|", vCampos));
            sbArquivo.Append("|\r\n");
        }
        #endregion _Linha()

        private static string _Texto(string sTexto)
        {
            // Pipes, CR and LF become spaces, and the result is trimmed; null becomes empty.
            return (sTexto ?? string.Empty).Replace("|", " ").Replace("\r", " ").Replace("\n", " ").Trim();
        }

        internal static string Somente_Numeros(string sTexto)
        {
            // Only characters `char.IsDigit` accepts are kept, so "12.345/6-7" gives "1234567";
            // null gives an empty string.
            var sbTexto = new StringBuilder();
            string _sTexto = sTexto ?? string.Empty;

            for (int i = 0; i < _sTexto.Length; i++)
            {
                char c = _sTexto[i];
                if (char.IsDigit(c))
                {
                    sbTexto.Append(c);
                }
            }

            return sbTexto.ToString();
        }
    }
    #endregion Gerador do padrão Separador do Domínio Sistemas - Windows-1252.

}
