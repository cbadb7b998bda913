using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe utilitária que simplifica a manipulação das mátérias primas alocadas no Split.
    /// </summary>
    public class SplitMateriasPrima
    {
        public clsOrdem_Producao_Alocacao Alocacao_Original { get; private set; }

        /// <summary>
        /// The balance is separate from the original allocation and starts at 0 until Merge or
        /// Split sets it.
        /// </summary>
        public decimal Saldo_Alocado { get; set; }

        public SplitMateriasPrima(clsOrdem_Producao_Alocacao alocacao_original)
        {
            Alocacao_Original = alocacao_original;
            // The results are discarded. The reads only access the allocation's related records
            // now.
            BriveVan.Objetos.ClasseBase r;
            r = Alocacao_Original.Produto;
            r = Alocacao_Original.Ordem_Producao_Programacao;
            r = Alocacao_Original.Ordem_Producao_Item;

        }
    }
}
