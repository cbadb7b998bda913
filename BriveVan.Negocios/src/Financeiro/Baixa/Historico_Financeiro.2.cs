/*
 * Fills a financial history template by replacing its supported variables with the title number,
 * description, name and key, and with month/year or year values from a reference date, then trims
 * the result.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Bancario.OFX;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using CALTARIX.NFe.Schemas;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Regras;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Resolve as variáveis do texto padrão para o histórico financeiro.
    /// </summary>
    public static class Historico_Financeiro
    {
        private static readonly Regex myVariaveis = new Regex("@MESANO-1|@MESANO|@T_NUMERO|@T_DESCRICAO|@SC_NOME|@T_CHAVE|@ANO", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

        /// <summary>
        /// Aplica o texto padrão, trocando as variáveis suportadas
        /// e removendo os espaços das pontas.
        ///
        /// `@ANO` e `@MESANO` usam a data de referência informada pelo chamador.
        /// </summary>
        public static string Resolver(string sModelo, string sNumero, string sDescricao, string sNome, string sChave, DateTime dData_Referencia)
        {
            // A null or empty template gives an empty string.
            if (string.IsNullOrEmpty(sModelo)) return string.Empty;
            string sResultado = myVariaveis.Replace(sModelo, objVariavel =>
            {
                // Matching ignores case, so the matched text is uppercased before it is compared
                // with the labels.
                switch (objVariavel.Value.ToUpperInvariant())
                {
                    // Null arguments become empty text, and every value is trimmed.
                    case "@T_NUMERO": return (sNumero ?? string.Empty).Trim();
                    case "@T_DESCRICAO": return (sDescricao ?? string.Empty).Trim();
                    case "@SC_NOME": return (sNome ?? string.Empty).Trim();
                    case "@T_CHAVE": return (sChave ?? string.Empty).Trim();
                    case "@MESANO": return dData_Referencia.ToString("MM/yyyy", CultureInfo.InvariantCulture);
                    // A January reference date gives December of the previous year.
                    case "@MESANO-1": return dData_Referencia.AddMonths(-1).ToString("MM/yyyy", CultureInfo.InvariantCulture);
                    case "@ANO": return dData_Referencia.ToString("yyyy", CultureInfo.InvariantCulture);
                    default: return objVariavel.Value;
                }
            });
            // Trimming also removes spaces left at the ends when a variable there resolves to
            // empty text.
            return sResultado.Trim();
        }
    }
}
