/*
 * Plain row type for a grid of critiques raised while checking the items of a pre-DF-e NF-e; it
 * has only settable properties and no logic.
 */
namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Criticas
    {
        #region Definições

        public enum eSeveridade
        {
            Informativa = 0,
            Alerta = 1,
            Critica = 2
        }

        #endregion

        #region Declaração das propriedades das colunas do Grid

        /// <summary>
        /// Nothing in this class limits the value to the 0 to 2 range that eSeveridade defines.
        /// </summary>
        public int GridCol_Severidade { get; set; }
        public string GridCol_MsgID { get; set; }
        public string GridCol_Critica { get; set; }
        public string GridCol_Det_ID { get; set; }
        public string GridCol_nItem { get; set; }
        public string GridCol_cProd { get; set; }
        public string GridCol_xProd { get; set; }
        public string GridCol_Nosso_Codigo { get; set; }
        public string GridCol_Nossa_Descricao { get; set; }

        #endregion

        public Pre_DFe_NFe_Validador_Criticas()
        {
        }
    }
}
