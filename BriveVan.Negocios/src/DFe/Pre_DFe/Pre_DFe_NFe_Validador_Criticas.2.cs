/*
 * Plain row for the validation critique grid: it holds a severity, a message ID and text, and the
 * item and product identifiers of the row it refers to, with no behavior of its own.
 */
namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Criticas
    {
        /// <summary>
        /// Values 0, 1 and 2, in increasing severity, stored as int in GridCol_Severidade.
        /// </summary>
        public enum eSeveridade
        {
            Informativa = 0
            , Alerta
            , Critica
        }

        public int GridCol_Severidade { get; set; }
        public string GridCol_MsgID { get; set; }
        public string GridCol_Critica { get; set; }
        public string GridCol_Det_ID { get; set; }
        public string GridCol_nItem { get; set; }
        public string GridCol_cProd { get; set; }
        public string GridCol_xProd { get; set; }
        public string GridCol_Nosso_Codigo { get; set; }
        public string GridCol_Nossa_Descricao { get; set; }

        public Pre_DFe_NFe_Validador_Criticas() { }
    }
}
