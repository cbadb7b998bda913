using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BriveVan.Fiscal.Entrada_Documentos
{
	#region Helpers

	// Um item do documento associado a N requisições.
	public class Entrada_Documentos_Requisicao_Item_Linha
	{
		public Entrada_Documentos_Item_Linha Linha { get; set; }
		public string Codigo { get; set; } = string.Empty;
		public string Descricao { get; set; } = string.Empty;
		public int Sequencia { get; set; }
		public decimal Quantidade { get; set; }
		/// <summary>
		/// Liberado and Disponivel are recomputed from this list on every read, so editing a row's
		/// Liberado changes both totals.
		/// </summary>
		public BindingList<Entrada_Documentos_Requisicao_Linha> Requisicoes { get; set; } = new BindingList<Entrada_Documentos_Requisicao_Linha>();

		// Quantidade total liberada para o item a partir de todas as suas requisições
		public decimal Liberado => Requisicoes.Sum( r => r.Liberado );

		// Quantidade disponível para alocar: a Quantidade do item menos o já liberado
		public decimal Disponivel => Quantidade - Liberado;

		// Alocações iniciais do item
		public List<Entrada_Documento_Item_Requisicao> Marcacao_Inicial { get; set; } = new List<Entrada_Documento_Item_Requisicao>();
	}

	/// <summary>
	/// One requisition shown under an item. Requisicao must be set before Numero, Emissao or Origem
	/// are read, since they read through it.
	/// </summary>
	public class Entrada_Documentos_Requisicao_Linha
	{
		public Entrada_Documento_Requisicao Requisicao { get; set; }
		public bool Liberar { get; set; }
		public decimal Liberado { get; set; }

		// Saldo da requisição
		public decimal Saldo { get; set; }

		// Ordem/numeração da requisição (apenas informativo)
		public int Ordem { get; set; }

		// Campos do cabeçalho da linha, com exibição amigável à origem (pedido de venda ou pedido de compra)
		public string Numero => Requisicao.Numero;
		public DateTime Emissao => Requisicao.Emissao;
		public string Origem
		{
			get
			{
				switch (Requisicao.Origem)
				{
					case Entrada_Documento_Requisicao.eOrigem.Pedido_Venda:
						// Only an exact empty string drops the client in parentheses.
						return (Requisicao.Cliente == string.Empty) ? $"Pedido de venda {Requisicao.Pedido_Venda}" : $"Pedido de venda {Requisicao.Pedido_Venda} ({Requisicao.Cliente})";
					case Entrada_Documento_Requisicao.eOrigem.Pedido_Compra:
						// Flags a purchase order received by this same invoice.
						return (!Requisicao.Mesmo_Pedido_Compra) ? $"Pedido de compra {Requisicao.Pedido_Compra}" : $"Pedido de compra {Requisicao.Pedido_Compra} (recebido nesta nota)";
					default:
						// Any other origin value also shows as having no order.
						return "Sem pedido";
				}
			}
		}
	}

	#endregion
}
