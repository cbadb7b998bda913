/*
 * Row of data for one validation message in a grid, with three severity levels and fields that tie
 * the message to an item and product.
 */
namespace BriveVan.Negocios.DFe.Pre_DFe {
	public class Pre_DFe_NFe_Validador_Criticas {
		// Gerais
		public enum eSeveridade {
			Informativa = 0,
			Alerta = 1,
			Critica = 2
		}

		// Métodos da Classe (GRID)
		public int GridCol_Severidade { get; set; }
		public string GridCol_MsgID { get; set; }
		public string GridCol_Critica { get; set; }
		public string GridCol_Det_ID { get; set; }
		public string GridCol_nItem { get; set; }
		public string GridCol_cProd { get; set; }
		public string GridCol_xProd { get; set; }
		public string GridCol_Nosso_Codigo { get; set; }
		public string GridCol_Nossa_Descricao { get; set; }
	}
}
