namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Qualidade > Registro da Qualidade"): the quality record's parameter (clsParametro cntERP_QUALI_RQ_PV_BX_REGISTRO).
    /// </summary>
    public class uscQualidade_Registro_Ocorrencia : uscParametros_Campos
    {
        public uscQualidade_Registro_Ocorrencia()
        {
            Grupo("Registro da qualidade");
            Marcar("ERP_QUALI_RQ_PV_BX_REGISTRO", "Registrar a ocorrência na baixa do pedido de venda");
            Carregar();
        }
    }
}
