/*
 * Links an entry item to an order item key and a quantity.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Item_Pedido
    {
        public string Pedido_Item_Pkey { get; set; } = string.Empty;
        public decimal Quantidade { get; set; } = 0;
    }
}
