using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Fechamento
{
	/// <summary>
	/// O fechamento de venda.
	///
	/// Ele monta o recebimento: parcelas à vista e a prazo com tipo de pagamento, e os lançamentos de cartão.
	/// O corpo da classe fica em partes de arquivo (Fechamento_Venda.*), porque ela cresceria demais.
	/// </summary>
	public partial class Fechamento_Venda
	{
		/// <summary>
		/// Input for Iniciar. Null strings become empty and are trimmed there, and amounts are
		/// rounded to 2 places half away from zero.
		/// </summary>
		public class Dados_Iniciais
		{
			public decimal Total { get; set; }
			public decimal Credito_Sinal { get; set; }
			public decimal Credito_Troca { get; set; }
			public decimal Retencao_Fonte { get; set; }

			public string Cliente_ID { get; set; } = string.Empty;
			public string Filial_ID { get; set; } = string.Empty;
			public string Tipo_Movimento_ID { get; set; } = string.Empty;
			public string Condicao_ID { get; set; } = string.Empty;

			/// <summary>Parcelas já existentes.</summary>
			public List<Parcela_Inicial> Parcelas { get; set; } = new List<Parcela_Inicial>();

			/// <summary>O vendedor já definido na venda.</summary>
			public string Vendedor_ID { get; set; } = string.Empty;

			/// <summary>Nome e telefone do cliente consumidor.</summary>
			public string Consumidor_Nome { get; set; } = string.Empty;
			public string Consumidor_Telefone { get; set; } = string.Empty;

			public Opcoes_Fechamento Opcoes { get; set; } = new Opcoes_Fechamento();
		}

		public class Opcoes_Fechamento
		{
			/// <summary>Se o nome e o telefone do cliente consumidor podem ser informados no fechamento.</summary>
			public bool Consumidor_Editavel { get; set; }

			/// <summary>Se cliente e vendedor são exigidos na validação do fechamento.</summary>
			public bool Exigir_Cliente_Vendedor { get; set; }

			/// <summary>Se a lista de tipos de pagamento traz só os de receber.</summary>
			public bool Tipos_So_De_Receber { get; set; }

			/// <summary>Se a lista de tipos de pagamento traz só os de consumidor.</summary>
			public bool Tipos_De_Consumidor { get; set; }

			/// <summary>Conferência extra da origem do documento, rodada depois das parcelas e antes da validação de crédito.</summary>
			public Func<Fechamento_Venda, ConexaoSqlClient, System.Exception> Conferencia_Extra { get; set; }

			/// <summary>
			/// Se o calendário de vencimento é carregado, para avisar dos vencimentos das parcelas a prazo recalculados por ele.
			/// </summary>
			public bool Recalcula_Vencimento_No_Faturamento { get; set; }
		}

		/// <summary>
		/// In Iniciar, Dias of 0 or less makes a cash installment and any other value a term
		/// installment. Vencimento left at MinValue becomes Hoje plus Dias.
		/// </summary>
		public class Parcela_Inicial
		{
			public int Dias { get; set; }
			public decimal Valor { get; set; }
			public DateTime Vencimento { get; set; } = DateTime.MinValue;
			public string Tipo_Pagamento_ID { get; set; } = string.Empty;
			public int Tipo_Dias { get; set; } = 1;
			/// <summary>
			/// int.MinValue is also what this class passes when a card is built without prior data.
			/// </summary>
			public int Administradora_ID { get; set; } = int.MinValue;
			public string Bandeira_ID { get; set; } = string.Empty;
			public string Autorizacao { get; set; } = string.Empty;
			/// <summary>
			/// Clamped to at least 1 when the card entries are built.
			/// </summary>
			public int Parcela_Final { get; set; } = 1;

			public List<Recebimento_Caixa.Desdobramento> Desdobramentos { get; set; } = new List<Recebimento_Caixa.Desdobramento>();
		}
		/// <summary>
		/// Setters are internal so that only Fechamento_Venda changes these values. Linha (from 1)
		/// and Percentual are rewritten by _Numerar after every add, remove or value change.
		/// </summary>
		public class Parcela_A_Vista
		{
			public int Linha { get; internal set; }
			public decimal Valor { get; internal set; }
			public decimal Percentual { get; internal set; }
			public decimal Rebate_Percentual { get; internal set; }
			public string Tipo_Pagamento_ID { get; internal set; } = string.Empty;
			public string Tipo_Pagamento { get; internal set; } = string.Empty;
			public Lancamentos_Recebimento Cartao { get; internal set; }
			/// <summary>
			/// The first entry flagged as card, or null when there are no card entries.
			/// </summary>
			public Lancamento_Recebimento Cartao_Linha { get { return Cartao == null ? null : Cartao.Lancamentos.FirstOrDefault(l => l.Cartao); } }
			public string Detalhe { get { return Cartao == null ? string.Empty : Cartao.Resumo(Cartao_Linha); } }
		}

		/// <summary>
		/// Every path that creates or edits one of these keeps Dias at 1 or more, with Vencimento
		/// counted from Hoje unless a date is given.
		/// </summary>
		public class Parcela_A_Prazo
		{
			public int Linha { get; internal set; }
			public int Dias { get; internal set; }
			public DateTime Vencimento { get; internal set; }
			public decimal Valor { get; internal set; }
			public decimal Percentual { get; internal set; }
			public decimal Rebate_Percentual { get; internal set; }
			public string Tipo_Pagamento_ID { get; internal set; } = string.Empty;
			public string Tipo_Pagamento { get; internal set; } = string.Empty;
			/// <summary>
			/// Iniciar keeps only 2 and turns any other value into 1. Alterar_Dias always sets it
			/// back to 1.
			/// </summary>
			public int Tipo_Dias { get; internal set; } = 1;
		}
	}
}
