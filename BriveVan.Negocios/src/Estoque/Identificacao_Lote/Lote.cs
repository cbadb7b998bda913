using System;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote {
	///<summary>Lote já atribuído a um item do movimento.</summary>
	public class Lote {
		///<summary>Pkey do lote do Produto.</summary>
		public string GridCol_Klot_Pkey { get; set; } = string.Empty;
		///<summary>Data do lançamento.</summary>
		public DateTime GridCol_Data { get; set; } = DateTime.MinValue;
		///<summary>Número do lote, corrida ou série.</summary>
		public string GridCol_Lote { get; set; } = string.Empty;
		///<summary>Quantidade atribuída.</summary>
		public decimal GridCol_Quantidade { get; set; }
		///<summary>Validade do lote.</summary>
		public DateTime? GridCol_Validade { get; set; }
		///<summary>Comprimento no lançamento.</summary>
		public decimal GridCol_Comprimento { get; set; }
		///<summary>Largura no lançamento.</summary>
		public decimal GridCol_Largura { get; set; }
		///<summary>Localização do lote.</summary>
		public string GridCol_Localizacao { get; set; } = string.Empty;
	}
}
