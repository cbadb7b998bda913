namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Analytic stock-card view.
    /// Shown by frmManutencao_Kardex from its side menu; the panel is uscManutencao_Kardex_Qry_Base.
    /// </summary>
    public class uscManutencao_Kardex_Analitico : uscManutencao_Kardex_Qry_Base
    {
    }
}
