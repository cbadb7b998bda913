/*
 * Holds one item's data as plain settable properties with no logic: the strings start empty rather
 * than null, the decimals start at zero and the flags start false.
 */
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class UtilFichaTecnicaItem
    {
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public string Largura_Texto { get; set; } = string.Empty;
        public decimal Comprimento { get; set; }
        public decimal Largura { get; set; }
        /// <summary>
        /// Nothing here derives these millimetre-suffixed values from Comprimento and Largura, so
        /// each pair must be set separately or stays zero.
        /// </summary>
        public decimal Comprimento_MM { get; set; }
        public decimal Largura_MM { get; set; }
        public decimal Quantidade { get; set; }
        public bool Eh_Borracha { get; set; }
        public bool Eh_Tecido { get; set; }
        public bool Eh_Fio_1 { get; set; }
        public bool Eh_Fio_2 { get; set; }
        public bool Eh_Revestimento { get; set; }
    }
}
