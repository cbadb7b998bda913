namespace BriveVan._Painel_Controle.Parametros.Compras
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Compras > Pedido de compra > Interceptações de Fluxo"): the purchase order's flow procedures (clsParametro cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER / _DEPOIS).
    /// </summary>
    public class uscCompras_Pedidos_Interceptacao_Fluxo : uscParametros_Campos
    {
        public uscCompras_Pedidos_Interceptacao_Fluxo()
        {
            Grupo("Procedures de interceptação");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER", "Antes de salvar o pedido de compra:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS", "Depois de salvar o pedido de compra:");
            Carregar();
        }
    }
}
