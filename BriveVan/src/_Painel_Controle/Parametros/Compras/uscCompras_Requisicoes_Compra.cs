namespace BriveVan._Painel_Controle.Parametros.Compras
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Compras > Requisições de Compra"): the purchase requisitions' parameters (clsParametro cntERP_REQU_*: supervisor required, anonymous quotation and its factor, copy of notes to the order, and the flow situation of each step, read by Negocios' Requisicao_Compra, frmRequisicao_Compra, the online quotation screens and frmPedido_Compra).
    /// </summary>
    public class uscCompras_Requisicoes_Compra : uscParametros_Campos
    {
        public uscCompras_Requisicoes_Compra()
        {
            Grupo("Geral");
            Marcar("ERP_REQU_SUPERV_OBRIGATORIO", "Aprovação do supervisor obrigatória");
            Marcar("ERP_REQU_PC_COPIAR_OBS", "Copiar as observações da requisição para o pedido de compra");
            Marcar("ERP_REQU_COT_ANONIMO", "Cotação online anônima");
            Numero("ERP_REQU_COT_ANONIMO_FATOR", "Fator da cotação anônima:", 4);
            Grupo("Situações do fluxo (ID da situação)");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA", "Requisição de compra nova:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM", "Aprovada pelo supervisor:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO", "Reprovada pelo supervisor:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL", "Cancelada pelo supervisor:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON", "Gerou cotação online:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON", "Cotação online encerrada:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC", "Gerou pedido de compra:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA", "Requisição de cotação nova:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON", "Requisição de cotação - gerou cotação online:");
            Texto("ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON", "Requisição de cotação - cotação online encerrada:");
            Carregar();
        }
    }
}
