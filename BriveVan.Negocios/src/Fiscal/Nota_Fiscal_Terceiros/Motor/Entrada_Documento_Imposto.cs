/*
 * Base, rate and amount of one tax on an entry item.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Imposto
    {
        public decimal Base { get; set; } = 0;
        public decimal Aliquota { get; set; } = 0;
        public decimal Valor { get; set; } = 0;
    }
}
