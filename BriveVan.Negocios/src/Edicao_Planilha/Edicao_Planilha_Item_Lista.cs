namespace BriveVan.Negocios.Edicao_Planilha {
	/// <summary>
	/// Valor de uma lista usada por simples ou múltipla escolha, com código
	/// separado da descrição.
	/// </summary>
	public class Edicao_Planilha_Item_Lista {

		/// <summary>
		/// Valor a ser salvo ou persistido. O tipo do valor depende da coluna:
		/// string, inteiro, decimal, data, pkey, etc.
		/// </summary>
		public object Codigo { get; set; }

		///<summary>Texto exibido ao usuário.</summary>
		public string Descricao { get; set; } = string.Empty;

		///<summary>Construtor padrão.</summary>
		public Edicao_Planilha_Item_Lista() {
		}

		///<summary>Construtor direto para preenchimento de listas.</summary>
		public Edicao_Planilha_Item_Lista(object codigo, string sDescricao) {
			// The code is kept as given, with no conversion, so its type must already match the
			// column's.
			Codigo = codigo;
			Descricao = sDescricao;
		}

		///<summary>Exibe somente a descrição.</summary>
		public override string ToString() {
			// Lists that call ToString show the description, not the stored code.
			return Descricao;
		}
	}
}
