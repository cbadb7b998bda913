/*
 * Pairs a clsPedido_Compra_Item reference with a decimal Quantidade, with no validation of either.
 */
namespace BriveVan.Objetos
{
    public class clsPedido_Compra_Item_Quantidade
    {
        public clsPedido_Compra_Item Pedido_Compra_Item { get; set; }
        public decimal Quantidade { get; set; }
    }
}
