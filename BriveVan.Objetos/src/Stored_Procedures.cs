namespace CALTARIX.StoredProcedures
{
    /// <summary>
    /// Names of the stored procedures that clsConta_Contabil and clsConta_Contabil_Natureza run.
    /// The callers take each name with nameof(Stored_Procedures.X), so a misspelt procedure name
    /// fails the build instead of the call.
    /// </summary>
    public enum Stored_Procedures
    {
        sp_clsConta_Contabil_Carregar_ID,
        sp_clsConta_Contabil_Carregar_Codigo_Reduzido,
        sp_clsConta_Contabil_Salvar_Inserir,
        sp_clsConta_Contabil_Salvar_Atualizar,
        sp_EVRANO_clsConta_Contabil_Excluir,
        sp_clsConta_Contabil_Natureza_Carregar_ID
    }
}
