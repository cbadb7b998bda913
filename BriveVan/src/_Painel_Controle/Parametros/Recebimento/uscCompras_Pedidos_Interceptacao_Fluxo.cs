namespace BriveVan._Painel_Controle.Parametros.Recebimento
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Recebimento > Interceptação de Fluxo"): the procedure run after a document is entered (clsParametro cntERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS).
    /// </summary>
    public class uscCompras_Pedidos_Interceptacao_Fluxo : uscParametros_Campos
    {
        public uscCompras_Pedidos_Interceptacao_Fluxo()
        {
            Grupo("Procedures de interceptação");
            Texto("ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS", "Após a entrada do documento:");
            Carregar();
        }
    }
}
