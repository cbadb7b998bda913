/*
 * Keeps the payment split's running totals, gets discount percentages per payment type from a
 * stored procedure, and checks the split before the sale closes. The totals are summed again from
 * A_Vista and A_Prazo on every read, so they follow edits without being stored. Calcular_Rebate
 * depends on the Linha numbers set by _Numerar, because the procedure's result rows are matched
 * back to installments by grade and line number. Validar stops at the first failing check and ends
 * with the credit check, whose restrictions come back through the out list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Globalization;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Fechamento
{
	public partial class Fechamento_Venda
	{
		public bool Tipo_Obrigatorio { get { return myExigir_Tipo; } }

		/// <summary>Se há regras de desconto por forma de pagamento para as parcelas.</summary>
		public bool Rebate_Calculado { get; private set; }

		public decimal Total_A_Vista { get { return A_Vista.Sum(p => p.Valor); } }
		public decimal Total_A_Prazo { get { return A_Prazo.Sum(p => p.Valor); } }
		public decimal Total_Informado { get { return Total_A_Vista + Total_A_Prazo; } }
		/// <summary>
		/// Credits and withholding count as already received. Example: Total 100, Credito_Sinal 10
		/// and 80 informed in installments leaves 10 pending. A negative value means the
		/// installments exceed the total.
		/// </summary>
		public decimal Pendente { get { return Total - (Total_Informado + Credito_Sinal + Credito_Troca + Retencao_Fonte); } }

		/// <summary>Soma do desconto por forma de pagamento de todas as parcelas.</summary>
		public decimal Rebate { get { return A_Vista.Sum(p => Math.Round((p.Valor * p.Rebate_Percentual) / 100m, 2, MidpointRounding.AwayFromZero)) + A_Prazo.Sum(p => Math.Round((p.Valor * p.Rebate_Percentual) / 100m, 2, MidpointRounding.AwayFromZero)); } }

		/// <summary>O total menos o desconto por forma de pagamento.</summary>
		public decimal Total_Rebatido { get { return Total - Rebate; } }

		/// <summary>
		/// Calcula o desconto por forma de pagamento e repete o percentual em cada parcela.
		/// </summary>
		public System.Exception Calcular_Rebate(ConexaoSqlClient objConexao)
		{
			try
			{
				// One XML element per installment. Grade "V" marks an at-sight line and "P" a term
				// line, so the same line number can appear once in each grade.
				var linhas = new StringBuilder();
				foreach (var vista in A_Vista)
				{
					// A card line supplies its brand and installment count. At-sight lines without
					// a card and all term lines send an empty brand and 1.
					var cartao = vista.Cartao_Linha;
					_Linha_Rebate(linhas, "V", vista.Linha, vista.Tipo_Pagamento_ID, cartao == null ? string.Empty : cartao.Bandeira_ID, cartao == null ? 1 : cartao.Parcelas);
				}
				foreach (var prazo in A_Prazo)
					_Linha_Rebate(linhas, "P", prazo.Linha, prazo.Tipo_Pagamento_ID, string.Empty, 1);

				// Percentages are reset before the call. Lines the procedure leaves out, or every
				// line when there is nothing to send, end with no discount.
				foreach (var vista in A_Vista) vista.Rebate_Percentual = 0;
				foreach (var prazo in A_Prazo) prazo.Rebate_Percentual = 0;
				Rebate_Calculado = false;

				// With no installments the procedure is not called, and Rebate_Calculado stays
				// false.
				if (linhas.Length == 0) return null;

				var sp = new Stored_Procedure("sp_Negocios_Fechamento_Venda_Rebate");
				sp.Adicionar_Parametro("@linhas", SqlDbType.Xml, linhas.ToString());
				objConexao.Carregar_Stored_Procedure(sp);

				var tabelas = sp.Retorno_DataSet.Tables;
				// The first result table has a single row with the regras flag. The second table
				// lists a percentage for each grade and line pair.
				Rebate_Calculado = Convert.ToBoolean(tabelas[0].Rows[0]["regras"]);
				foreach (DataRow linha in tabelas[1].Rows)
				{
					var iLinha = Convert.ToInt32(linha["linha"]);
					var dPercentual = Convert.ToDecimal(linha["percentual"]);
					// Any grade other than "V" is looked up among the term installments. A line
					// number with no matching installment is ignored.
					if (linha["grade"].ToString().Trim() == "V")
					{
						var vista = A_Vista.FirstOrDefault(x => x.Linha == iLinha);
						if (vista != null) vista.Rebate_Percentual = dPercentual;
					}
					else
					{
						var prazo = A_Prazo.FirstOrDefault(x => x.Linha == iLinha);
						if (prazo != null) prazo.Rebate_Percentual = dPercentual;
					}
				}

				return null;
			}
			catch (Exception ex) { return ex; }
		}

		private static void _Linha_Rebate(StringBuilder sb, string sGrade, int iLinha, string sTipo, string sBandeira, int iParcelas)
		{
			// The invariant culture keeps the numbers free of group separators. The installment
			// count is raised to at least 1.
			sb.Append("<l g=\"").Append(sGrade)
				.Append("\" n=\"").Append(iLinha.ToString(System.Globalization.CultureInfo.InvariantCulture))
				.Append("\" tipo=\"").Append(_Xml((sTipo ?? string.Empty).Trim()))
				.Append("\" bandeira=\"").Append(_Xml((sBandeira ?? string.Empty).Trim()))
				.Append("\" parcelas=\"").Append(Math.Max(1, iParcelas).ToString(System.Globalization.CultureInfo.InvariantCulture))
				.Append("\"/>");
		}

		/// <summary>
		/// Escapes the four characters that would break a double-quoted attribute. "&amp;" goes
		/// first so that the entities added afterwards are not escaped again.
		/// </summary>
		private static string _Xml(string s) { return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"); }

		public System.Exception Validar(ConexaoSqlClient objConexao, out List<clsRestricoes_Item> restricoes)
		{
			restricoes = new List<clsRestricoes_Item>();
			try
			{
				// Used so the currency amounts in the messages are written in Brazilian format.
				var pt = CultureInfo.GetCultureInfo("pt-BR");

				if (Opcoes.Exigir_Cliente_Vendedor)
				{
					if (Cliente_ID == string.Empty) return new MensagemInformativa_Exception("Informe o cliente.");

					if (Cliente_Consumidor)
					{
						// The consumer client is allowed only when this parameter's value is "1".
						// The check runs only when Exigir_Cliente_Vendedor is set.
						var liberado = Convert.ToString(clsParametro.Pegar(objConexao, cntERP_FL_CUST_CONSUMIDOR, "0").Valor ?? string.Empty).Trim() == "1";
						if (liberado == false)
							return new MensagemInformativa_Exception("A venda para o cliente consumidor (000000) não está liberada nesta empresa. Identifique o cliente.");
					}

					if (Vendedor_ID == string.Empty) return new MensagemInformativa_Exception("Informe o vendedor.");
				}

				// When there are no installments but the credits already cover the total, Pendente
				// is not positive, so the later checks still run.
				if (A_Vista.Count == 0 && A_Prazo.Count == 0 && Pendente > 0) return new MensagemInformativa_Exception("Informe as parcelas do recebimento.");

				var sem_valor = A_Vista.FirstOrDefault(p => p.Valor <= 0);
				if (sem_valor != null) return new MensagemInformativa_Exception($"A parcela à vista {sem_valor.Linha} está sem valor. Informe o valor ou remova a parcela.");

				var sem_valor_prazo = A_Prazo.FirstOrDefault(p => p.Valor <= 0);
				if (sem_valor_prazo != null) return new MensagemInformativa_Exception($"A parcela a prazo {sem_valor_prazo.Linha} está sem valor. Informe o valor ou remova a parcela.");

				var pendente = Pendente;
				// Example: Total 100 with 90 informed and no credits gives 10 pending, and the
				// message shows that amount as currency.
				if (pendente > 0) return new MensagemInformativa_Exception("Há " + pendente.ToString("C2", pt) + " pendentes de definição. Defina o recebimento de todo o valor antes de prosseguir.");
				if (pendente < 0) return new MensagemInformativa_Exception("Os valores informados passam do total em " + (-pendente).ToString("C2", pt) + ".");

				if (myExigir_Tipo)
				{
					var sem_tipo = A_Vista.FirstOrDefault(p => p.Tipo_Pagamento_ID == string.Empty);
					if (sem_tipo != null) return new MensagemInformativa_Exception($"Informe o tipo de pagamento da parcela à vista {sem_tipo.Linha}. Nesta empresa o tipo de pagamento é obrigatório em todas as parcelas.");

					var sem_tipo_prazo = A_Prazo.FirstOrDefault(p => p.Tipo_Pagamento_ID == string.Empty);
					if (sem_tipo_prazo != null) return new MensagemInformativa_Exception($"Informe o tipo de pagamento da parcela a prazo {sem_tipo_prazo.Linha}. Nesta empresa o tipo de pagamento é obrigatório em todas as parcelas.");
				}

				// A card error is repeated with the at-sight line number in front of it.
				foreach (var vista in A_Vista.Where(x => x.Cartao != null))
				{
					var err = vista.Cartao.Validar(false);
					if (err != null) return new MensagemInformativa_Exception($"Parcela à vista {vista.Linha}: {err.Message}");
				}

				// The extra check sees a balanced split. Its error is returned as is.
				if (Opcoes.Conferencia_Extra != null)
				{
					var erro = Opcoes.Conferencia_Extra(this, objConexao);
					if (erro != null) return erro;
				}

				// At-sight installments become duplicates with 0 days, followed by the term ones
				// with their days. The whole split is checked as a Pedido against the client and
				// movement type.
				var documento = new Orcamento_Pedido_Validacoes(mySessao, objConexao)
				{
					Tipo_Documento = Orcamento_Pedido_Validacoes.eTipoDoc.Pedido,
					Cust_Pkey = Cliente_ID,
					Moty_Pkey = Tipo_Movimento_ID,
					Duplicatas = A_Vista.Select(p => new Orcamento_Pedido_Validacoes.Duplicata_Validacao { Valor = p.Valor, Dias = 0, Tipo_Pagamento_ID = p.Tipo_Pagamento_ID })
						.Concat(A_Prazo.Select(p => new Orcamento_Pedido_Validacoes.Duplicata_Validacao { Valor = p.Valor, Dias = p.Dias, Tipo_Pagamento_ID = p.Tipo_Pagamento_ID }))
						.ToList()
				};
				return documento.Validar_Credito(ref restricoes, objConexao);
			}
			catch (Exception ex) { return ex; }
		}
	}
}
