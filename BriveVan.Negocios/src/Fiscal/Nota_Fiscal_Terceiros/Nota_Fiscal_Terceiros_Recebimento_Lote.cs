/*
 * One lot chosen for a received item: number, quantity and automatic flag.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Recebimento_Lote
    {
        public string Numero { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public bool Automatico { get; set; }
    }
}
