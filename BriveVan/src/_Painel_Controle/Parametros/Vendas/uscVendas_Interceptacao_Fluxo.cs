/*
 * Builds the settings page for the sales flow interception procedures. Its constructor uses
 * inherited Grupo calls to open three headings: sales order, budget, and budget to order. Under
 * each heading it uses Texto calls to add one labelled text entry per parameter key, and then it
 * calls Carregar.
 */
namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Vendas > Interceptações de Fluxo"): the sales flow procedures (clsParametro cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER*, *_PRECO_*, *_FORMACAO_PRECO_*, *_SEBU_TO_SELO*, cntERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO).
    /// </summary>
    public class uscVendas_Interceptacao_Fluxo : uscParametros_Campos
    {
        public uscVendas_Interceptacao_Fluxo()
        {
            Grupo("Pedido de venda");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER", "Antes de salvar:");
            // The sales order and budget groups share the same suffix pattern: the bare key, then
            // _DEPOIS, then _ITEN. Only the budget group adds a _PRINT key.
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS", "Depois de salvar:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN", "Item:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER", "Preço:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER", "Formação de preço:");
            Grupo("Orçamento");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET", "Antes de salvar:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS", "Depois de salvar:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN", "Item:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT", "Impressão:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER_BUDGET", "Preço:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER_BUDGET", "Formação de preço:");
            Grupo("Orçamento para pedido");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO", "Antes de gerar o pedido:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS", "Depois de gerar o pedido:");
            // This key is declared under the last heading, but its label says it applies to both
            // sales orders and budgets.
            Texto("ERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO", "Ao adicionar item (pedido e orçamento):");
            // Carregar comes after every Grupo and Texto call, so it runs only once the full set
            // of fields for this page has been declared.
            Carregar();
        }
    }
}
