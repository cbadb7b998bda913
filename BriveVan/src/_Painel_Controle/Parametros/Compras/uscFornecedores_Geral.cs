namespace BriveVan._Painel_Controle.Parametros.Compras
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Cadastros > Fornecedores"): the suppliers' register parameters: supplier type required (uscCad_Fornecedor_Fixo), the three criticality names with their defaults (Negocios' purchase-order lists, clsParametro cntDIST_CRITICIDADE_*_Valor_Default) and the procedure run after a supplier is saved (frmCad_Fornecedor).
    /// </summary>
    public class uscFornecedores_Geral : uscParametros_Campos
    {
        public uscFornecedores_Geral()
        {
            Grupo("Cadastro");
            Marcar("TIPO_FORN_OBRIGATORIO", "Tipo de fornecedor obrigatório");
            Texto("ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS", "Procedure após salvar o fornecedor:");
            Grupo("Criticidade");
            Texto("DIST_CRITICIDADE_1", "Criticidade 1:", "ALTA");
            Texto("DIST_CRITICIDADE_2", "Criticidade 2:", "MÉDIA");
            Texto("DIST_CRITICIDADE_3", "Criticidade 3:", "BAIXA");
            Carregar();
        }
    }
}
