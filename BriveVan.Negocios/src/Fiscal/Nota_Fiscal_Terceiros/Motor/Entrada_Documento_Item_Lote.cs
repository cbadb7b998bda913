/*
 * Lot number and quantity for an entry item, with an Automatico flag.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Item_Lote
    {
        public string Numero { get; set; } = string.Empty;
        public decimal Quantidade { get; set; } = 0;
        public bool Automatico { get; set; } = false;
    }
}
