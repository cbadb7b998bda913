/*
 * Holds one destination schedule: its quantity, a sequence label and the entry and allocation
 * lists.
 */
using System.Collections.Generic;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe que representa uma programação do Split
    /// </summary>
    public class SplitProgramacao
    {
        public decimal Quantidade { get; set; }
        public string Sequencia { get; set; } = string.Empty;
        public int Index;

        /// <summary>
        /// Created with the object and get-only, so the lists are never null; callers change only
        /// their contents.
        /// </summary>
        public List<SplitApontamento> Apontamentos { get; } = new List<SplitApontamento>();

        public List<SplitMateriasPrima> Materias_Prima_Alocadas { get; } = new List<SplitMateriasPrima>();
    }
}
