namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Stock check: movements that left a negative balance.
    /// Shown by frmManutencao_Kardex from its side menu; the panel is uscManutencao_Kardex_Qry_Base.
    /// </summary>
    public class uscManutencao_Kardex_Qry_Negativos : uscManutencao_Kardex_Qry_Base
    {
    }
}
