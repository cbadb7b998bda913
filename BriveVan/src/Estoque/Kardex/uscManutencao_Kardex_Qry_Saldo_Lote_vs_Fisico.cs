namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Stock check: lot balance against physical balance.
    /// Shown by frmManutencao_Kardex from its side menu; the panel is uscManutencao_Kardex_Qry_Base.
    /// </summary>
    public class uscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico : uscManutencao_Kardex_Qry_Base
    {
    }
}
