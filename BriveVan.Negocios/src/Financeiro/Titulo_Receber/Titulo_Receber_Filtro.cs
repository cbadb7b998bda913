/*
 * Carries the search criteria that Atualizar_Grid turns into stored procedure parameters. Its
 * defaults describe a search by emission date with no period, empty texts, null lookups, all
 * desdobramento classes and a zero value range, each of which is sent as DBNull, -1 or zero.
 */
using System;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
	public class Titulo_Receber_Filtro
	{
		public enum eTipoData
		{
			Vencimento = 0,
			Emissao = 1,
			Quitacao = 2,
		}

		/// <summary>
		/// Exibir_Todos is -1, not 0, and is the default sent through Desdobramento_Int; no member
		/// has the value 0.
		/// </summary>
		public enum eDesdobramento
		{
			Exibir_Todos = -1,
			Exibir_Apenas_Titulos_Finais = 1,
			Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
			Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
			Exibir_Apenas_Titulos_Nunca_Desdobrados = 4,
		}

		public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
		public string Clientes_SQL_IN { get; set; } = string.Empty;
		/// <summary>
		/// Gate for the period: when false, Data_Inicial and Data_Final are ignored and both are
		/// sent as DBNull.
		/// </summary>
		public bool Data_Preenchida { get; set; } = false;
		public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
		public DateTime Data_Final { get; set; } = DateTime.MinValue;
		public string Texto_Parcial_Documento { get; set; } = string.Empty;
		public string Texto_Parcial_Descricao { get; set; } = string.Empty;
		public string Texto_Parcial_Observacoes { get; set; } = string.Empty;
		public string Texto_Parcial_Pagador { get; set; } = string.Empty;
		public bool Apenas_Posicao_Parcial { get; set; } = false;
		public bool Apenas_Posicao_Pendentes { get; set; } = false;
		public bool Apenas_Posicao_Liquidado { get; set; } = false;
		public BriveVan.Objetos.clsFilial Filial { get; set; }
		public BriveVan.Objetos.clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }
		public BriveVan.Objetos.clsCarteira_Titulo Carteira { get; set; }
		public BriveVan.Objetos.clsTipo_Pagamento Tipo_Pagamento { get; set; }
		public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;
		/// <summary>
		/// Exposes the enum as its integer for the Int parameter, e.g. the default Exibir_Todos
		/// gives -1.
		/// </summary>
		public int Desdobramento_Int { get { return (int)Desdobramento; } }
		public int Faixa_Valor_Tipo { get; set; }
		/// <summary>
		/// With both this and Faixa_Valor_Variacao left at 0, no range is sent and Faixa_Valor_Tipo
		/// is replaced by 0.
		/// </summary>
		public decimal Faixa_Valor { get; set; }
		public decimal Faixa_Valor_Variacao { get; set; }
	}
}
