/*
 * Holds one product together with flags for updating its replacement cost and sale price and the
 * new replacement cost; the product is set at construction and cannot be replaced from outside.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Produto
{
    public class FormacaoPrecoItem
    {
        #region Propriedades

        /// <summary>
        /// Starts at int.MinValue rather than 0 until a caller assigns it.
        /// </summary>
        public int Fiit_ID { get; set; } = int.MinValue;

        public bool Atualizar_Custo_Reposicao { get; set; } = false;

        public clsProduto Produto { get; private set; } = null!;

        public bool Atualizar_Preco_Venda { get; set; } = false;

        public decimal Novo_Custo_Reposicao { get; set; } = 0;

        #endregion

        #region Construtores

        public FormacaoPrecoItem(clsProduto produto)
        {
            this.Produto = produto;
        }

        #endregion
    }
}
