/*
 * Pairs a formula string with its description; it holds no logic.
 */
namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    public class clsFormulas
    {
        public string Formula { get; set; }
        public string Descricao { get; set; }
    }
}
