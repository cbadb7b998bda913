/*
 * Links an entry item to a requisition by key and number, with a quantity and a Pedido_Venda flag.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Item_Requisicao
    {
        public string Requisicao_Pkey { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public decimal Quantidade { get; set; } = 0m;
        public bool Pedido_Venda { get; set; } = false;
    }
}
