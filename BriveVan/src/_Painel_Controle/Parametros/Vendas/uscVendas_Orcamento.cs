namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Vendas > Orçamentos"): the quotations' parameters that Negocios reads (Orcamento_Pedido_Validacoes: channel and customer reference required, inactive customers allowed; Venda_Prazo_Entrega: working days; Orcamento_Gerar_OS: freight type).
    /// </summary>
    public class uscVendas_Orcamento : uscParametros_Campos
    {
        public uscVendas_Orcamento()
        {
            Grupo("Orçamentos");
            Marcar("ERP_VENDAS_ORC_CANAL_OBRG", "Canal de relacionamento obrigatório");
            Marcar("ERP_VENDAS_ORC_REFCLI_OBRG", "Referência do cliente obrigatória");
            Marcar("ERP_SEBU_PERMITE_CLI_INATIVO", "Permitir orçamento para cliente inativo");
            Marcar("ERP_VENDAS_ORC_WORKDAY_PV", "Prazo de entrega em dias úteis");
            Numero("ERP_VENDAS_ORC_TIPO_FRETE", "Tipo de frete padrão (código):", 0);
            Carregar();
        }
    }
}
