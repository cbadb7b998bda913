namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>
    /// Where a counted serial stands against the inventory's warehouse, as sp_Negocios_Inventario_Serie_Situacao
    /// returns it (Inventario_Serie.Converter_Situacao reads the codes; any other code is Sem_Historico).
    /// </summary>
    public enum eInventario_Serie_Situacao
    {
        Sem_Historico = 0,
        Ok,
        Entrou_Apos,
        Saiu_No_Almoxarifado,
        Em_Outro_Almoxarifado,
        Estava_Em_Outro_Almoxarifado,
        Saiu_Por_Outro_Almoxarifado,
        Movimentado_Apos_Em_Outro,
        Sem_Saldo
    }
}
