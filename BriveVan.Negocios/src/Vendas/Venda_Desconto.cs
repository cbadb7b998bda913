using CALTARIX.Exceptions;
using BriveVan.Objetos; 
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
	/// <summary>
	/// Regras de aplicação de desconto do modo Venda: percentual, valor por unidade, total do item e rateio
	/// de valor entre os itens. Tudo aqui é puro — números e listas — sem depender de tela nem de SQL.
	/// Os percentuais vêm em pontos (10 = 10%), nunca fração (0.10).
	/// O unitário aplicado segue o arredondamento informado — Venda_Arredondamento.
	/// </summary>
	public static class Venda_Desconto
	{
		/// <summary>
		/// Restrição do desconto em lote, com a diretiva de autorização e o texto exibido ao pedir a autorização.
		/// </summary>
		public static clsRestricoes_Item Restricao_Lote()
		{
			return new clsRestricoes_Item {
				Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
				Descricao = "Aplicar desconto em lote ou ratear valor de desconto nos itens requer autorização.",
				Diretiva = "DRTV_VENDAS_DESCONTO_LOTE"
			};
		}

		/// <summary>
		/// Percentual [em pontos, já arredondado] do unitário em relação à lista; sem lista, 0.
		/// </summary>
		public static decimal Percentual_Item(decimal dLista, decimal dUnitario)
		{
			if (dLista <= 0)
				return 0;

			// Example: list 50, unit price 45 gives 100 - 90 = 10. A unit price above list gives a
			// negative value (markup).
			return Venda_Arredondamento.Percentual(100 - dUnitario * 100 / dLista);
		}

		/// <summary>
		/// Percentual [em pontos, já arredondado] do documento. Sobre o total dos itens (quantidade x lista,
		/// ou x unitário onde a lista falta) deduzindo o desconto do cabeçalho: 1000 de itens menos 100 dá 10%.
		/// </summary>
		public static decimal Percentual_Documento(IEnumerable<Item> itens, decimal dDesconto_Cabecalho)
		{
			decimal dLista_Total = 0;
			decimal dAplicado = 0;

			foreach (Item item in itens)
			{
				// Without a list price the unit price stands in, so that item counts as 0%
				// discount.
				dLista_Total += item.Quantidade * (item.Lista > 0 ? item.Lista : item.Unitario);
				dAplicado += item.Quantidade * item.Unitario;
			}

			if (dLista_Total <= 0)
				return 0;

			// Example: list total 1000, applied 1000, header discount 100 gives 100 - 900 * 100 /
			// 1000 = 10.
			return Venda_Arredondamento.Percentual(100 - (dAplicado - dDesconto_Cabecalho) * 100 / dLista_Total);
		}

		/// <summary>
		/// Percentual de um valor de cabeçalho sobre os produtos [em pontos, já arredondado; sem produtos, 0].
		/// </summary>
		public static decimal Percentual_Cabecalho(decimal dValor, decimal dProdutos_Servicos)
		{
			if (dProdutos_Servicos <= 0)
				return 0;

			return Venda_Arredondamento.Percentual(dValor * 100 / dProdutos_Servicos);
		}

		/// <summary>
		/// Unitário de um aplicar de percentual; devolve o motivo se o item não tem lista ou se o percentual
		/// deixaria o unitário negativo. Um percentual negativo é acréscimo.
		/// </summary>
		public static Exception Unitario_Por_Percentual(Venda_Arredondamento arredondamento, decimal dLista, decimal dPercentual, out decimal dUnitario)
		{
			dUnitario = 0m;

			if (dLista <= 0)
				return new MensagemInformativa_Exception("O item não tem preço de lista para aplicar o percentual de desconto.");

			// Exactly 100 gives a zero unit price; negatives raise it.
			if (dPercentual > 100)
				return new MensagemInformativa_Exception($"O desconto de {dPercentual:N2}% é maior que 100% e deixaria o unitário negativo.");

			dUnitario = arredondamento.Unitario(dLista * (1 - dPercentual / 100));
			return null;
		}

		/// <summary>
		/// Unitário de um desconto em valor por unidade sobre a lista; devolve o motivo se o item não tem
		/// lista ou se o desconto passa da lista.
		/// </summary>
		public static Exception Unitario_Por_Valor(Venda_Arredondamento arredondamento, decimal dLista, decimal dValor_Unidade, out decimal dUnitario)
		{
			dUnitario = 0m;

			if (dLista <= 0)
				return new MensagemInformativa_Exception("O item não tem preço de lista para aplicar o valor de desconto.");

			// A value equal to the list price gives a zero unit price; a negative value raises the
			// price.
			if (dValor_Unidade > dLista)
				return new MensagemInformativa_Exception($"O desconto de {dValor_Unidade:N2} por unidade é maior que o preço de lista ({dLista:N2}).");

			dUnitario = arredondamento.Unitario(dLista - dValor_Unidade);
			return null;
		}

		/// <summary>
		/// Unitário a partir do total informado para o item; devolve o motivo se a quantidade é zero ou o
		/// total é negativo.
		/// </summary>
		public static Exception Unitario_Por_Total(Venda_Arredondamento arredondamento, decimal dQuantidade, decimal dTotal, out decimal dUnitario)
		{
			dUnitario = 0m;

			// Only zero is rejected; it would make the division below throw.
			if (dQuantidade == 0)
				return new MensagemInformativa_Exception("Informe a quantidade do item antes do total.");

			if (dTotal < 0)
				return new MensagemInformativa_Exception("O total do item não pode ser negativo.");

			dUnitario = arredondamento.Unitario(dTotal / dQuantidade);
			return null;
		}

		/// <summary>
		/// Rateia um valor de desconto entre os itens com quantidade, proporcional ao total de cada item
		/// (quantidade x unitário, arredondado). Devolve o motivo se não há item com quantidade, se o valor
		/// alcança o total dos itens ou se algum unitário ficaria negativo.
		/// </summary>
		public static Exception Ratear(Venda_Arredondamento arredondamento, IList<Item> itens, decimal dValor, out Resultado_Rateio resultado)
		{
			// Valor_Pedido is rounded before any check and set before any early return, so the
			// caller sees it even on error.
			resultado = new Resultado_Rateio {
				Valor_Pedido = Venda_Arredondamento.Valor(dValor)
			};

			// Zero-quantity items are left out because the unit price divides by the quantity.
			List<Item> participantes = itens.Where(i => i.Quantidade != 0).ToList();
			if (participantes.Count == 0)
				return new MensagemInformativa_Exception("Não há item com quantidade para ratear o valor.");

			List<decimal> dTotais = participantes.Select(i => arredondamento.Total_Item(i.Quantidade, i.Unitario)).ToList();
			// Despite the name, this is the sum of current item totals (quantity x unit price),
			// not of list prices.
			decimal dLista_Total = dTotais.Sum();

			// desconto igual ao total do pedido já deixaria a venda de graça
			if (resultado.Valor_Pedido >= dLista_Total)
				return new MensagemInformativa_Exception(
					$"O desconto de {resultado.Valor_Pedido:N2} não pode ser igual ou maior que o total dos itens ({dLista_Total:N2}).");

			// The loop reads dParcelas by participant index, so it relies on one share per total,
			// in the same order.
			decimal[] dParcelas = Venda_Arredondamento.Ratear(resultado.Valor_Pedido, dTotais);

			// cada total novo vira unitário da quantidade do item e volta a total, arredondado
			decimal[] dTotais_Novos = new decimal[participantes.Count];
			decimal[] dParcelas_Efetivas = new decimal[participantes.Count];

			for (int i = 0; i < participantes.Count; i++)
			{
				// Example: total 100, share 10, quantity 7 gives 90 / 7. If Unitario keeps two
				// decimals, that is 12.86 and a total of 90.02, a 0.02 difference for the loop
				// below.
				dTotais_Novos[i] = dTotais[i] - dParcelas[i];
				decimal dUnit = arredondamento.Unitario(dTotais_Novos[i] / participantes[i].Quantidade);
				// When this returns, resultado.Unitarios already holds the earlier items, so the
				// result is partial on error.
				if (dUnit < 0)
					return new MensagemInformativa_Exception("O rateio deixaria um item com unitário negativo.");

				resultado.Unitarios[participantes[i]] = dUnit;
				dParcelas_Efetivas[i] = arredondamento.Total_Item(participantes[i].Quantidade, dUnit);
			}

			// diferença de arredondamento entre os totais pretendidos e os obtidos pelo unitário
			decimal dDiferenca = dTotais_Novos.Sum() - dParcelas_Efetivas.Sum();
			if (dDiferenca != 0)
			{
				// estorno no item de menor quantidade absoluta que comporte a diferença exata
				foreach (int i in Enumerable.Range(0, participantes.Count).OrderBy(i => Math.Abs(participantes[i].Quantidade)))
				{
					decimal dNovo = dParcelas_Efetivas[i] + dDiferenca;
					decimal dUnit = arredondamento.Unitario(dNovo / participantes[i].Quantidade);
					// An item takes the leftover only if its unit stays non-negative and the total
					// recomputed from it equals the target exactly. If no item qualifies, the
					// difference stays and shows up in Valor_Faltante.
					if (dUnit >= 0 && arredondamento.Total_Item(participantes[i].Quantidade, dUnit) == dNovo)
					{
						resultado.Unitarios[participantes[i]] = dUnit;
						dParcelas_Efetivas[i] = dNovo;
						break;
					}
				}
			}

			// Taken from the effective totals, so rounding the rateio could not absorb becomes
			// Valor_Faltante.
			resultado.Valor_Aplicado = dLista_Total - dParcelas_Efetivas.Sum();
			return null;
		}

		/// <summary>
		/// Aplica o desconto em percentual a vários itens; o primeiro item inválido interrompe com o motivo.
		/// O dicionário só traz os itens com lista — o item sem lista não entra aqui.
		/// </summary>
		public static Exception Aplicar_Percentual(
			Venda_Arredondamento arredondamento,
			IList<Item> itens,
			decimal dPercentual,
			out Dictionary<Item, decimal> unitarios)
		{
			unitarios = new Dictionary<Item, decimal>();

			// Every item here has a list price and the same percentage, so the only possible error
			// is a percentage above 100, hit on the first item. The dictionary returned with an
			// error is therefore empty.
			foreach (Item item in itens.Where(i => i.Lista > 0))
			{
				Exception erro = Unitario_Por_Percentual(arredondamento, item.Lista, dPercentual, out decimal dUnitario);
				if (erro != null)
					return erro;

				unitarios[item] = dUnitario;
			}

			return null;
		}

		/// <summary>
		/// Um item da base do desconto: quantidade, lista, unitário atual e a origem.
		/// </summary>
		public class Item
		{
			/// <summary>
			/// Item does not override Equals or GetHashCode, so the dictionaries keyed by it match
			/// by reference and lookups need the same instances.
			/// </summary>
			public decimal Quantidade { get; set; }
			public decimal Lista { get; set; }
			public decimal Unitario { get; set; }
			public object Origem { get; set; }
		}

		/// <summary>
		/// Resultado do rateio: os unitários por item e o valor rateado.
		/// </summary>
		public class Resultado_Rateio
		{
			/// <summary>Valor do pedido informado = o valor que foi rateado.</summary>
			public decimal Valor_Pedido { get; internal set; }

			/// <summary>O que os totais dos itens absorveram de fato.</summary>
			public decimal Valor_Aplicado { get; internal set; }
			/// <summary>
			/// Example: 10.00 requested and 9.98 absorbed leaves 0.02.
			/// </summary>
			public decimal Valor_Faltante { get { return Valor_Pedido - Valor_Aplicado; } }
			public Dictionary<Item, decimal> Unitarios { get; } = new Dictionary<Item, decimal>();
		}

		/// <summary>
		/// Resumo de um desconto ou rateio aplicado em lote.
		/// </summary>
		public class Resumo_Lote
		{
			/// <summary>Itens que o desconto pegou.</summary>
			public int Itens_Aplicados { get; internal set; }

			/// <summary>Valor de desconto informado.</summary>
			public decimal Valor_Pedido { get; internal set; }

			/// <summary>
			/// O que foi aplicado de fato.
			/// </summary>
			public decimal Valor_Aplicado { get; internal set; }
			public decimal Valor_Faltante { get { return Valor_Pedido - Valor_Aplicado; } }

			/// <summary>Itens que ficaram de fora e o motivo.</summary>
			public List<string> Itens_Fora { get; } = new List<string>();

			/// <summary>Linhas que o vendedor retirou do lote.</summary>
			public int Itens_Retirados { get; internal set; }
		}

		/// <summary>
		/// Uma linha da prévia em grade do desconto: o retrato do item antes (unitário, percentual, total) e
		/// depois do aplicar. Motivo preenchido = linha que o aplicar não mexe.
		/// </summary>
		public class Linha_Lote
		{
			public object Origem { get; set; }
			public string Codigo { get; set; } = string.Empty;
			public string Descricao { get; set; } = string.Empty;
			public decimal Quantidade { get; set; }
			public decimal Lista { get; set; }
			public decimal Unitario_Antes { get; set; }
			public decimal Percentual_Antes { get; set; }
			public decimal Total_Antes { get; set; }
			public decimal Unitario_Depois { get; set; }
			public decimal Percentual_Depois { get; set; }
			public decimal Total_Depois { get; set; }

			/// <summary>Se o vendedor escolheu aplicar a linha.</summary>
			public bool Aplicar { get; set; }

			/// <summary>
			/// A null Motivo makes this false as well.
			/// </summary>
			public bool Pode_Aplicar { get { return this.Motivo == string.Empty; } }

			/// <summary>Se o aplicar mudaria o unitário deste item.</summary>
			public bool Mudou { get { return Unitario_Depois != Unitario_Antes; } }

			/// <summary>Vazio = o aplicar mexe na linha e o vendedor escolhe se aplica.</summary>
			public string Motivo { get; set; } = string.Empty;
		}

		/// <summary>
		/// Registro de uma troca de desconto aplicada em lote: Observacao é o texto legível e Extras são os
		/// pares chave/valor.
		/// </summary>
		public class Registro_Lote
		{
			public string Observacao { get; private set; } = string.Empty;
			public KeyValuePair<string, string>[] Extras { get; private set; } = new KeyValuePair<string, string>[0];

			internal static Registro_Lote Montar(bool bPercentual, decimal dValor, Resumo_Lote resumo)
			{
				// The readable text uses the current culture through N2, while the extras use
				// invariant formatting so their values read the same everywhere.
				CultureInfo cult = CultureInfo.InvariantCulture;

				string sItens = resumo.Itens_Aplicados == 1 ? "1 item" : $"{resumo.Itens_Aplicados} itens";

				string sTexto = bPercentual
					? $"{(dValor < 0 ? "Acréscimo" : "Desconto")} em lote de {Math.Abs(dValor):N2}% sobre a lista em {sItens}."
					: $"Rateio de {(dValor < 0 ? "acréscimo" : "desconto")} de R$ {Math.Abs(dValor):N2} em {sItens}.";

				// The applied amount is added only when part of the rateio was left over.
				if (!bPercentual && resumo.Valor_Faltante != 0)
					sTexto += $" Rateado R$ {Math.Abs(resumo.Valor_Aplicado):N2}.";

				if (resumo.Itens_Fora.Count > 0)
					sTexto += $" {resumo.Itens_Fora.Count} de fora.";

				if (resumo.Itens_Retirados > 0)
					sTexto += resumo.Itens_Retirados == 1 ? " 1 retirado pelo vendedor." : $" {resumo.Itens_Retirados} retirados pelo vendedor.";

				// "0.00##" keeps two to four decimals: 12.5 becomes "12.50" and 12.34567 becomes
				// "12.3457".
				List<KeyValuePair<string, string>> extras = new List<KeyValuePair<string, string>>
				{
					new KeyValuePair<string, string>("Tipo", bPercentual ? "Percentual" : "Rateio"),
					new KeyValuePair<string, string>("Valor", dValor.ToString("0.00##", cult)),
					new KeyValuePair<string, string>("Itens_Aplicados", resumo.Itens_Aplicados.ToString(cult)),
					new KeyValuePair<string, string>("Itens_Fora", resumo.Itens_Fora.Count.ToString(cult)),
					new KeyValuePair<string, string>("Itens_Retirados", resumo.Itens_Retirados.ToString(cult))
				};

				if (!bPercentual)
					extras.Add(new KeyValuePair<string, string>("Valor_Aplicado", resumo.Valor_Aplicado.ToString("0.00", cult)));

				return new Registro_Lote { Observacao = sTexto, Extras = extras.ToArray() };
			}

			/// <summary>Registro com o texto e os extras já montados pelo chamador.</summary>
			internal static Registro_Lote Montar(string sTexto, IEnumerable<KeyValuePair<string, string>> extras)
			{
				// Null text or extras become empty.
				return new Registro_Lote { Observacao = sTexto ?? string.Empty, Extras = (extras ?? new KeyValuePair<string, string>[0]).ToArray() };
			}
		}
	}
}
