using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan._Especifico.Power.Importador
{
    /// <summary>
    /// Regras puras do importador de saldo, sem depender de banco ou tela.
    /// </summary>
    public static class Regras_Saldo_Power
    {
        /// <summary>
        /// Unidades de produto que contam como peca.
        /// </summary>
        public static readonly HashSet<string> Unidades_Peca =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
                { "PC", "UN", "PR", "JG", "CJ", "CX", "KT" };

        /// <summary>Unidade do produto e uma que conta como peca?</summary>
        public static bool Eh_Peca(string sUnidade)
        { return Unidades_Peca.Contains((sUnidade ?? string.Empty).Trim()); }

        /// <summary>Texto pronto para mostrar na tela de ajuda / mensagens.</summary>
        public static string Lista_Pecas()
        { return string.Join(", ", Unidades_Peca.OrderBy(u => u)); }
    }
}
