namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Vendas > Pré-Venda"): the pre-quotation's flow procedure (clsParametro cntERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO).
    /// </summary>
    public class uscVendas_Pre_Cotacao : uscParametros_Campos
    {
        public uscVendas_Pre_Cotacao()
        {
            Grupo("Pré-cotação");
            Texto("ERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO", "Procedure do cliente da pré-cotação:");
            Carregar();
        }
    }
}
