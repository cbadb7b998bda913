/*
 * Pairs one product key with the net and gross weight values to record for it.
 */
namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Gravar_Peso_Cadastro_Item
    {
        public string Prod_Pkey { get; set; } = string.Empty;
        public decimal Peso_Liquido { get; set; } = 0;
        public decimal Peso_Bruto { get; set; } = 0;
    }
}
