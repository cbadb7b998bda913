namespace BriveVan._Painel_Controle.Parametros.Producao
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Produção > Interceptação de Fluxo"): the production flow procedures (ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT, read by UtilProducao before a production order is printed; ERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES, read by uscPicking_Principal).
    /// </summary>
    public class uscProducao_Interceptacao_Fluxo : uscParametros_Campos
    {
        public uscProducao_Interceptacao_Fluxo()
        {
            Grupo("Procedures de interceptação");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "Antes de imprimir a ordem de produção:");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES", "Antes do picking por lote:");
            Carregar();
        }
    }
}
