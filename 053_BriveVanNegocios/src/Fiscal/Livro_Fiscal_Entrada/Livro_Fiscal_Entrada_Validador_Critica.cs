/*
 * Holds one validation message as plain grid-column values: severity, message ID, text, and the
 * related item's ID, number, code and description.
 */
using BriveVan.Global;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_Validador_Critica
    {
        /// <summary>
        /// Default numbering gives Informativa 0, Alerta 1 and Critica 2.
        /// </summary>
        public enum eSeveridade
        {
            Informativa,
            Alerta,
            Critica,
        }
        public int GridCol_Severidade { get; set; }
        public string GridCol_MsgID { get; set; }
        public string GridCol_Critica { get; set; }
        public string GridCol_Item_ID { get; set; }
        public string GridCol_nItem { get; set; }
        public string GridCol_Nosso_Codigo { get; set; }
        public string GridCol_Nossa_Descricao { get; set; }
    }
}
