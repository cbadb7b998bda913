/*
 * One key to print with its label count, default 1; Gravar_Selecao sums counts per key and caps
 * each sum at 999.
 */
namespace BriveVan.Negocios.Etiquetas
{
    public class Etiqueta_Item
    {
        public const int cntMAXIMO_ETIQUETAS = 999;

        public string Chave { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public int Etiquetas { get; set; } = 1;
    }
}
