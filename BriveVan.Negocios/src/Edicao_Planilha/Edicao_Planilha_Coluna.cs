using System.Collections.Generic;

namespace BriveVan.Negocios.Edicao_Planilha {
	/// <summary>
	/// Metadado de uma coluna da planilha de edição. Descreve como a tela deve
	/// exibir e validar a coluna.
	/// </summary>
	public class Edicao_Planilha_Coluna {

		/// <summary>
		/// Nome técnico da coluna.
		/// </summary>
		public string Campo { get; set; } = string.Empty;

		/// <summary>
		/// Título exibido ao usuário. Caso esteja vazio, usa o campo.
		/// </summary>
		public string Titulo { get; set; } = string.Empty;

		/// <summary>
		/// Tipo de campo.
		/// </summary>
		public eEdicao_Planilha_Tipo Tipo { get; set; }

		/// <summary>
		/// Indica se a coluna pode ser alterada pelo usuário.
		/// </summary>
		public bool Editavel { get; set; }

		///<summary>Indica se o valor é obrigatório.</summary>
		public bool Obrigatorio { get; set; }

		///<summary>Tamanho máximo. Zero ou negativo significa sem limite.</summary>
		public int Tamanho_Maximo { get; set; }

		///<summary>Indica se texto aceita quebra de linha.</summary>
		public bool Multilinha { get; set; }

		///<summary>Valor mínimo para moeda ou número. Nulo significa sem limite.</summary>
		public decimal? Minimo { get; set; }

		///<summary>Valor máximo para moeda ou número. Nulo significa sem limite.</summary>
		public decimal? Maximo { get; set; }

		///<summary>Casas decimais para moeda ou número decimal.</summary>
		public int Casas_Decimais { get; set; } = 2;

		///<summary>Largura do controle em caracteres. Zero deixa a largura padrão.</summary>
		public int Largura_Caracteres { get; set; }

		/// <summary>
		/// Formato exibido na célula. Ex.: "C" para moeda, "N3" para números,
		/// "dd/MM/yyyy" para datas. Pode ficar vazio para texto simples.
		/// </summary>
		public string Formato { get; set; } = string.Empty;

		/// <summary>
		/// Diretiva original da planilha.
		/// </summary>
		public string Diretiva { get; set; } = string.Empty;

		/// <summary>
		/// Descrição do motivo quando a coluna é travada.
		/// </summary>
		public string Motivo_Travada { get; set; } = string.Empty;

		///<summary>Valores possíveis para campos de lista. Usado por simples ou multipla escolha.</summary>
		public List<Edicao_Planilha_Item_Lista> Lista { get; set; } = new List<Edicao_Planilha_Item_Lista>();

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public Edicao_Planilha_Coluna() {
		}

		/// <summary>
		/// Construtor que recebe campo, título, tipo e se a coluna pode ser editada.
		/// </summary>
		public Edicao_Planilha_Coluna(string sCampo, string sTitulo, eEdicao_Planilha_Tipo tipo, bool bEditavel) {
			// Other properties keep their defaults. Casas_Decimais stays 2, and Lista starts
			// empty.
			Campo = sCampo;
			Titulo = sTitulo;
			Tipo = tipo;
			Editavel = bEditavel;
		}

		///<summary>Retorna o título ou, se ele estiver vazio, o nome do campo.</summary>
		public string Nome_Exibicao {
			get {
				// A blank or whitespace-only title falls back to the field name. If Campo is also
				// empty, the display name is empty.
				if (!string.IsNullOrWhiteSpace(Titulo)) {
					return Titulo;
				}
				return Campo;
			}
		}

		///<summary>Exibe o título da coluna.</summary>
		public override string ToString() {
			// Lets grids and lists that call ToString show the display name instead of the type
			// name.
			return Nome_Exibicao;
		}
	}
}
