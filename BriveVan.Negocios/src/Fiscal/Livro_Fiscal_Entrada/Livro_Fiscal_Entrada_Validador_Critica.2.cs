/*
 * Holds one validation message row for the entry book: a numeric severity, a message ID, the
 * message text, and the item ID, item number, code and description it refers to.
 */
namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_Validador_Critica
    {
        public enum eSeveridade
        {
            Informativa = 0, Alerta = 1, Critica = 2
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
