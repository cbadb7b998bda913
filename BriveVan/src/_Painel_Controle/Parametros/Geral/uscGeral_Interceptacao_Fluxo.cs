namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Geral > Interceptações de Fluxo"): the stored procedure that intercepts the product search (ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO, read by Negocios' Produto_Busca_Interceptacao).
    /// </summary>
    public class uscGeral_Interceptacao_Fluxo : uscParametros_Campos
    {
        public uscGeral_Interceptacao_Fluxo()
        {
            Grupo("Procedures de interceptação");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO", "Busca de produtos (F3):");
            Carregar();
        }
    }
}
