namespace BriveVan._Painel_Controle.Parametros.Producao
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Produção > Ordem de Serviço Interna"): the internal service order's consumption (clsParametro cntERP_PCP_OSIN_CONSUMO_ALMX / _MOTY_ENTR / _MOTY_SAID, the keys frmOS_Interna_Consumo_Novo reads).
    /// </summary>
    public class uscProducao_OS_Interna : uscParametros_Campos
    {
        public uscProducao_OS_Interna()
        {
            Grupo("Consumo");
            Texto("ERP_PCP_OSIN_CONSUMO_ALMX", "Almoxarifado (ID):");
            Texto("ERP_PCP_OSIN_CONSUMO_MOTY_ENTR", "Tipo de movimento de entrada (ID):");
            Texto("ERP_PCP_OSIN_CONSUMO_MOTY_SAID", "Tipo de movimento de saída (ID):");
            Carregar();
        }
    }
}
