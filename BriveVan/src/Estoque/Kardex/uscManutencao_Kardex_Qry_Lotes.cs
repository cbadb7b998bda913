namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Stock check: lots.
    /// Shown by frmManutencao_Kardex from its side menu; the panel is uscManutencao_Kardex_Qry_Base.
    /// </summary>
    public class uscManutencao_Kardex_Qry_Lotes : uscManutencao_Kardex_Qry_Base
    {
    }
}
