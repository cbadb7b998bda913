/*
 * Holds one Crystal formula name and the formula text the renderer assigns to it; both start as
 * empty strings.
 */
namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class Formula
    {
        public string CALTARIX_Nome_Formula { get; set; } = string.Empty;
        public string CALTARIX_Valor { get; set; } = string.Empty;
        
        public Formula() { }
        public Formula(string sNome_Formula, string sValor)
        {
            CALTARIX_Nome_Formula = sNome_Formula;
            CALTARIX_Valor = sValor;
        }
    }
}
