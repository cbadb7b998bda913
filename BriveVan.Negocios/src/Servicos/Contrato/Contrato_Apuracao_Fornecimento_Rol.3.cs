/*
 * Holds a loaded calculation for the screen: company read status, header, rol lines and the
 * combined result. Each rol item reads its raw quantities from a row and derives balances and
 * percentages in memory. Switching whether returns are deducted therefore needs no new query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
	/// Status da leitura de uma empresa do pool.
	public class Contrato_Apuracao_Empresa_Lida
	{
		public string Nome { get; set; }
		public string Servidor { get; set; }
		public string Banco { get; set; }
		public bool Base_Atual { get; set; }
		public bool Lida { get; set; }
		public string Aviso { get; set; }
	}

	/// Cabeçalho da apuração: de quando é a leitura e por quais empresas passou.
	public class Contrato_Apuracao_Cabecalho
	{
		public int ID { get; set; }
		public DateTime Periodo_Inicio { get; set; }
		public DateTime Periodo_Fim { get; set; }
		public DateTime Processamento_Data { get; set; }
		public string Processamento_Usuario { get; set; }
		public List<Contrato_Apuracao_Empresa_Lida> Empresas { get; } = new List<Contrato_Apuracao_Empresa_Lida>();
	}

	/// Uma linha do rol da tela.
	public class Contrato_Apuracao_Fornecimento_Rol_Item
	{
		/// <summary>
		/// The balance, percentage and net-invoiced columns below are set only by Aplicar_Leitura.
		/// </summary>
		public string GridCol_Grupo { get; private set; }
		public string GridCol_Codigo { get; private set; }
		public string GridCol_Descricao { get; private set; }
		public string GridCol_Unidade { get; private set; }
		public string GridCol_Mascara_Codigo { get; private set; }
		public string GridCol_Mascara_Descricao { get; private set; }
		public decimal GridCol_Contratada { get; private set; }
		public decimal GridCol_Pedida { get; private set; }
		public decimal GridCol_Saldo_Pedido { get; private set; }
		public decimal? GridCol_Perc_Pedido { get; private set; }
		public decimal GridCol_Faturada { get; private set; }
		public decimal GridCol_Devolvida_Propria { get; private set; }
		public decimal GridCol_Devolvida_Terceiro { get; private set; }
		public decimal GridCol_Faturada_Liquida { get; private set; }
		public decimal GridCol_Saldo_Faturado { get; private set; }
		public decimal? GridCol_Perc_Faturado { get; private set; }

		/// <summary>
		/// Reads the raw values, then computes the derived columns with returns not deducted. None
		/// of the numeric columns may be null.
		/// </summary>
		public void Carregar(DataRow dr)
		{
			GridCol_Grupo = dr["Grupo"].ToString();
			GridCol_Codigo = dr["Codigo"].ToString();
			GridCol_Descricao = dr["Descricao"].ToString();
			GridCol_Unidade = dr["Unidade"].ToString();
			GridCol_Mascara_Codigo = dr["Mascara_Codigo"].ToString();
			GridCol_Mascara_Descricao = dr["Mascara_Descricao"].ToString();
			GridCol_Contratada = Convert.ToDecimal(dr["Contratada"]);
			GridCol_Pedida = Convert.ToDecimal(dr["Pedida"]);
			GridCol_Faturada = Convert.ToDecimal(dr["Faturada"]);
			GridCol_Devolvida_Propria = Convert.ToDecimal(dr["Devolvida_Propria"]);
			GridCol_Devolvida_Terceiro = Convert.ToDecimal(dr["Devolvida_Terceiro"]);
			Aplicar_Leitura(false);
		}

		/// Recalcula saldo, percentual e faturamento líquido — sem revisitar a base.
		public void Aplicar_Leitura(bool bAbater_Devolucoes)
		{
			// Example with Contratada 100, Pedida 40, Faturada 30 and returns of 5 and 5: the
			// order balance is 60 at 40.00%. Without deduction, net invoiced is 30, balance 70,
			// 30.00%; with deduction, it is 20, 80 and 20.00%.
			GridCol_Saldo_Pedido = GridCol_Contratada - GridCol_Pedida;
			GridCol_Perc_Pedido = Percentual(GridCol_Pedida);

			GridCol_Faturada_Liquida = GridCol_Faturada - (bAbater_Devolucoes ? GridCol_Devolvida_Propria + GridCol_Devolvida_Terceiro : 0m);
			GridCol_Saldo_Faturado = GridCol_Contratada - GridCol_Faturada_Liquida;
			GridCol_Perc_Faturado = Percentual(GridCol_Faturada_Liquida);
		}

		private decimal? Percentual(decimal dMedido)
		{
			// Returns null instead of dividing by zero when nothing was contracted.
			if (GridCol_Contratada == 0) return null;

			// Rounds to two decimals with midpoints away from zero, so 1 out of 800 is 0.125 and
			// becomes 0.13.
			return Math.Round(dMedido / GridCol_Contratada * 100, 2, MidpointRounding.AwayFromZero);
		}
	}

	/// O resultado inteiro, pronto para jogar na tela.
	public class Contrato_Apuracao_Fornecimento_Rol_Resultado
	{
		public List<Contrato_Apuracao_Fornecimento_Rol_Item> Itens { get; } = new List<Contrato_Apuracao_Fornecimento_Rol_Item>();
		public List<Contrato_Apuracao_Fornecimento_Rol_Detalhe> Detalhes { get; } = new List<Contrato_Apuracao_Fornecimento_Rol_Detalhe>();
		public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Documentos { get; } = new List<Contrato_Apuracao_Fornecimento_Rol_Documento>();

		public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Pedidos()
		{
			// Only the exact text "PEDIDO" counts as an order. Any other type, including blank or
			// a different casing, is returned by Notas.
			return Documentos.Where(d => d.Tipo == "PEDIDO").ToList();
		}

		public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Notas()
		{
			return Documentos.Where(d => d.Tipo != "PEDIDO").ToList();
		}

		/// <summary>
		/// Applies the same deduction choice to every item and every detail, so both lists show the
		/// same reading.
		/// </summary>
		public void Aplicar_Leitura(bool bAbater_Devolucoes)
		{
			foreach (Contrato_Apuracao_Fornecimento_Rol_Item item in Itens) item.Aplicar_Leitura(bAbater_Devolucoes);
			foreach (Contrato_Apuracao_Fornecimento_Rol_Detalhe det in Detalhes) det.Aplicar_Leitura(bAbater_Devolucoes);
		}
	}
}
