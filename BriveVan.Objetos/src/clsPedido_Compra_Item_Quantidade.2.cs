
/*
 * Holds a decimal quantity, starting at zero, and a clsPedido_Compra_Item reference, null until
 * assigned.
 */
namespace BriveVan.Objetos
{
    public class clsPedido_Compra_Item_Quantidade
    {
        decimal _Quantidade = 0;
        public decimal Quantidade { get => _Quantidade; set => _Quantidade = value; }
        public clsPedido_Compra_Item Pedido_Compra_Item { get; set; } = null;
    }
}
