/*
 * Carries one product's pending cost change for Produto.Atualizar_Custos_e_Precos: the new
 * replacement cost, flags for what to update, and an optional Fiscal_Document_In_Item id.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Produto
{
    public class FormacaoPrecoItem
    {
        private decimal myNovo_Custo_Reposicao = 0M;

        public clsProduto Produto { get; private set; }
        /// <summary>
        /// int.MinValue means no Fiscal_Document_In_Item row is linked, so the batch update skips
        /// setting fiit_upda_cust for this item.
        /// </summary>
        public int Fiit_ID { get; set; } = int.MinValue;
        public decimal Novo_Custo_Reposicao
        {
            get { return myNovo_Custo_Reposicao; }
            set { myNovo_Custo_Reposicao = value; }
        }
 
        public bool Atualizar_Custo_Reposicao { get; set; } = false;
        public bool Atualizar_Preco_Venda { get; set; } = false;

        public FormacaoPrecoItem(clsProduto produto)
        {
            this.Produto = produto;
        }
    }
}
