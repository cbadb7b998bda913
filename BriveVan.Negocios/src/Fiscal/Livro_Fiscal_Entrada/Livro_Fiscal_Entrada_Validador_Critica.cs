/*
 * One validation message as a row: severity as a plain int, message ID and text, and the item's
 * ID, number, code and description, all as strings. eSeveridade runs from informative to critical.
 */
namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada {
    public class Livro_Fiscal_Entrada_Validador_Critica {
        public enum eSeveridade {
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
