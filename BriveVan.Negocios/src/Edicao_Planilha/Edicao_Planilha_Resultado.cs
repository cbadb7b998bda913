/*
 * Bundles the outcome of one editing pass: whether it was confirmed, the changed cells, the
 * warnings, and the distinct directives named by the changed columns. Everything is set in the
 * constructor, so Diretivas reflects only the differences passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Resultado de uma passada do motor: confirmado ou nao, mais a lista de
    /// diferencas.
    /// </summary>
    public class Edicao_Planilha_Resultado {
        public bool Confirmado {
            get;
        }
        public IList<Edicao_Planilha_Diferenca> Diferencas {
            get;
        }
        public IList<Edicao_Planilha_Erro> Avisos {
            get;
        }
        public IList<string> Diretivas {
            get;
        }

        public Edicao_Planilha_Resultado(bool bConfirmado, IList<Edicao_Planilha_Diferenca> diferencas, IList<Edicao_Planilha_Erro> avisos) {
            Confirmado = bConfirmado;
            Diferencas = diferencas ?? new List<Edicao_Planilha_Diferenca>();
            Avisos = avisos ?? new List<Edicao_Planilha_Erro>();
            // Blank directives are dropped and case-insensitive duplicates merged, so "Recalc",
            // "recalc" and "" yield one entry.
            Diretivas = Diferencas.Select(d => d.Coluna.Diretiva)
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Gives an unconfirmed result with empty lists and no directives.
        /// </summary>
        public static Edicao_Planilha_Resultado Cancelado() => new Edicao_Planilha_Resultado(false, null, null);

        /// <summary>
        /// Diferencas de um campo especifico.
        /// </summary>
        public IEnumerable<Edicao_Planilha_Diferenca> Do_Campo(string sCampo) {
            // Matching is ordinal and case-sensitive, and the filter runs again each time the
            // result is enumerated.
            return Diferencas.Where(d => string.Equals(d.Campo, sCampo, StringComparison.Ordinal));
        }
    }
}
