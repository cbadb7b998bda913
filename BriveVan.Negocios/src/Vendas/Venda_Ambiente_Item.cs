namespace BriveVan.Negocios.Vendas
{
	/// <summary>
	/// Uma linha do documento de ambientes: origem, item, produto, quantidade e o ambiente
	/// (vazio = sem ambiente).
	/// </summary>
	public class Venda_Ambiente_Item
	{
		public object Origem { get; internal set; }
		public int Item { get; internal set; }
		public string Codigo { get; internal set; } = string.Empty;
		public string Descricao { get; internal set; } = string.Empty;
		/// <summary>
		/// Empty means the line has no room.
		/// </summary>
		public string Ambiente { get; internal set; } = string.Empty;
		public decimal Quantidade { get; internal set; }
	}

	/// <summary>
	/// Um ambiente: nome (vazio = sem ambiente), ordem e quantidade de itens.
	/// </summary>
	public class Venda_Ambiente
	{
		public string Nome { get; internal set; } = string.Empty;
		public int Ordem { get; internal set; }
		public int Itens { get; internal set; }
		/// <summary>
		/// Only an empty name gets the label; a null name is returned as null.
		/// </summary>
		public string Exibicao { get { return this.Nome == string.Empty ? "Sem ambiente" : this.Nome; } }
	}
}
