namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Where a sales document was started; saved once in the header's Origem_ID on inclusion
    /// (Venda_Documento._Definir_Origem).
    /// </summary>
    public enum Venda_Origem
    {
        Manual = 1,
        Pedido_Venda = 2,
        Frente_Loja = 3,
        Ordem_Servico = 4,
        WinChef = 5
    }
}
