namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de estrutura para uso com sistemas de terceiros como os de exportação de XMLs usada para retornar os itens de notas de entrada para exportar via em uma unica leitura os resultados.
    /// </summary>
    public class clsPedido_Compra_Item_Quantidade
    {
        /// <summary>
        /// Objeto com propriedades do item de compra.
        /// </summary>
        public clsPedido_Compra_Item Pedido_Compra_Item { get; set; } = null;
        /// <summary>
        /// Quantidade que será exportada.
        /// </summary>
        public double Quantidade { get; set; } = 0;
    }
}
