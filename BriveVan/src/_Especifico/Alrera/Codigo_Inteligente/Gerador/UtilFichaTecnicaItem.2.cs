/*
 * Holds one technical-sheet item as plain settable properties: product key, code, description,
 * length, width as text and number, millimetre sizes, unit, quantity and material-kind flags.
 * Every property starts as empty or zero, never null.
 */
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class UtilFichaTecnicaItem
    {
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public decimal Comprimento { get; set; } = 0;
        public string Largura_Texto { get; set; } = string.Empty;
        public decimal Largura { get; set; } = 0;
        public string UN { get; set; } = string.Empty;
        public decimal Comprimento_MM { get; set; } = 0;
        public decimal Largura_MM { get; set; } = 0;
        public decimal Quantidade { get; set; } = 0;
        /// <summary>
        /// The five kind flags are separate booleans, and nothing here stops several from being
        /// true at once.
        /// </summary>
        public bool Eh_Borracha { get; set; } = false;
        public bool Eh_Tecido { get; set; } = false;
        public bool Eh_Fio_1 { get; set; } = false;
        public bool Eh_Fio_2 { get; set; } = false;
        public bool Eh_Revestimento { get; set; } = false;
    }
}
