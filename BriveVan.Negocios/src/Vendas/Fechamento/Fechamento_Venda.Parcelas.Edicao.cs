using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Fechamento
{
	public partial class Fechamento_Venda
	{
		/// <summary>
		/// Each list is numbered from 1 on its own, so a cash line and a term line can share a
		/// number. Percentual is recomputed at the same time because it depends on the value.
		/// </summary>
		private void _Numerar()
		{
			for (int i = 0; i < A_Vista.Count; i++) { A_Vista[i].Linha = i + 1; A_Vista[i].Percentual = _Percentual(A_Vista[i].Valor); }
			for (int i = 0; i < A_Prazo.Count; i++) { A_Prazo[i].Linha = i + 1; A_Prazo[i].Percentual = _Percentual(A_Prazo[i].Valor); }
		}

		/// <summary>
		/// Percentage of Total to 4 places. For example, 25 of 300 gives 8.3333. It is based on
		/// Total, not on the amount left after credits.
		/// </summary>
		private decimal _Percentual(decimal dValor) { return Total == 0 ? 0 : Math.Round(dValor / Total * 100, 4, MidpointRounding.AwayFromZero); }

		private void _Atribuir_Tipo(Parcela_A_Vista p, string sTipo_ID)
		{
			p.Tipo_Pagamento_ID = (sTipo_ID ?? string.Empty).Trim();
			var tipo = myFormas.Pegar_Tipo(p.Tipo_Pagamento_ID);
			p.Tipo_Pagamento = tipo == null ? string.Empty : tipo.Nome;
		}

		private void _Atribuir_Tipo(Parcela_A_Prazo p, string sTipo_ID)
		{
			p.Tipo_Pagamento_ID = (sTipo_ID ?? string.Empty).Trim();
			var tipo = myFormas.Pegar_Tipo(p.Tipo_Pagamento_ID);
			p.Tipo_Pagamento = tipo == null ? string.Empty : tipo.Nome;
		}

		/// <summary>
		/// Monta os lançamentos de cartão da parcela à vista quando o tipo de pagamento é cartão: bandeira, autorização,
		/// parcela final e desdobramento ficam no lançamento. Nos outros tipos a parcela fica sem Cartao.
		/// </summary>
		private System.Exception _Montar_Cartao(Parcela_A_Vista p, int iAdministradora_ID, string sBandeira_ID, string sAutorizacao, List<Recebimento_Caixa.Desdobramento> desdobramentos, int iParcela_Final)
		{
			var tipo = myFormas.Pegar_Tipo(p.Tipo_Pagamento_ID);
			// An unknown or non-card type drops any existing card entries.
			if (tipo == null || tipo.Cartao == false) { p.Cartao = null; return null; }

			Lancamentos_Recebimento lancamentos;
			// The card entries are built for the installment's current value, with the final
			// installment forced to at least 1.
			var erro = Lancamentos_Recebimento.Montar_Parcela(myFormas, tipo, p.Valor, myExigir_Tipo, iAdministradora_ID, sBandeira_ID, sAutorizacao, desdobramentos, Math.Max(1, iParcela_Final), out lancamentos);
			if (erro != null) return erro;

			p.Cartao = lancamentos;
			return null;
		}

		/// <summary>Monta de novo o cartão quando o valor da parcela muda, mantendo bandeira, autorização e desdobramentos.</summary>
		private System.Exception _Refazer_Cartao(Parcela_A_Vista p)
		{
			var anterior = p.Cartao_Linha;
			// Without a previous card line, a blank card is built.
			if (anterior == null) return _Montar_Cartao(p, int.MinValue, string.Empty, string.Empty, null, 1);

			// Splits are copied into new objects, ordered by Ordem, so the rebuilt entries do not
			// share them with the old line.
			var desdobramentos = anterior.Desdobramentos.OrderBy(d => d.Ordem).Select(d => new Recebimento_Caixa.Desdobramento { Ordem = d.Ordem, Dias = d.Dias, Percentual = d.Percentual }).ToList();
			return _Montar_Cartao(p, anterior.Administradora_ID, anterior.Bandeira_ID, anterior.Numero_Autorizacao, desdobramentos, anterior.Parcelas);
		}

		/// <summary>
		/// Aplica uma condição de pagamento no total menos os créditos e troca as parcelas todas.
		/// Os avisos do cálculo voltam na lista.
		/// </summary>
		public System.Exception Aplicar_Condicao(string sCondicao_ID, ConexaoSqlClient objConexao, out List<string> avisos)
		{
			avisos = new List<string>();
			try
			{
				sCondicao_ID = (sCondicao_ID ?? string.Empty).Trim();
				// An empty condition only clears Condicao_ID and leaves the installments as they
				// are.
				if (sCondicao_ID == string.Empty) { Condicao_ID = string.Empty; return null; }

				// Only the amount left after credits is split. For example, 500 minus a 50 deposit
				// leaves 450.
				var total_credito = Total - (Credito_Sinal + Credito_Troca + Retencao_Fonte);
				if (total_credito <= 0) return new MensagemInformativa_Exception("Os créditos já cobrem o total. Não há valor para dividir pela condição de pagamento.");

				var calculo = new Venda_Parcelamento(mySessao, objConexao) { Filial_ID = Filial_ID };
				List<Venda_Parcelamento.Parcela> parcelas;
				var erro = calculo.Desdobrar(sCondicao_ID, new Venda_Parcelamento.Valores { Total = total_credito }, Hoje, out parcelas);
				if (erro != null) return erro;
				avisos.AddRange(calculo.Avisos);

				// New lists are filled completely before they replace the old ones, so an error
				// while building a card leaves the current installments untouched.
				var novas_vista = new List<Parcela_A_Vista>();
				var novas_prazo = new List<Parcela_A_Prazo>();
				foreach (var parcela in parcelas)
				{
					if (parcela.Dias <= 0)
					{
						// Values from Desdobrar are used as they come, without rounding here.
						var vista = new Parcela_A_Vista { Valor = parcela.Valor };
						_Atribuir_Tipo(vista, parcela.Tipo_Pagamento_ID);

						erro = _Montar_Cartao(vista, int.MinValue, string.Empty, string.Empty, null, 1);
						if (erro != null) return erro;
						novas_vista.Add(vista);
					}
					else
					{
						var prazo = new Parcela_A_Prazo { Dias = parcela.Dias, Vencimento = parcela.Vencimento, Valor = parcela.Valor, Tipo_Dias = parcela.Tipo_Dias };
						_Atribuir_Tipo(prazo, parcela.Tipo_Pagamento_ID);
						novas_prazo.Add(prazo);
					}
				}

				// The new installments start with Rebate_Percentual 0 until Calcular_Rebate runs
				// again.
				A_Vista = novas_vista;
				A_Prazo = novas_prazo;
				Condicao_ID = sCondicao_ID;
				_Numerar();
				return null;
			}
			catch (Exception ex) { return ex; }
		}

		/// <summary>Adiciona uma parcela à vista com o pendente e devolve a linha criada.</summary>
		public Parcela_A_Vista Adicionar_A_Vista()
		{
			// When entries already exceed the total, the new line starts at 0, and Validar rejects
			// it until a value is set.
			var p = new Parcela_A_Vista { Valor = Math.Max(0, Pendente) };
			A_Vista.Add(p);
			// Any manual change clears the applied condition.
			Condicao_ID = string.Empty;
			_Numerar();
			return p;
		}

		/// <summary>Adiciona uma parcela a prazo —D+1, com o pendente.</summary>
		public Parcela_A_Prazo Adicionar_A_Prazo()
		{
			var p = new Parcela_A_Prazo { Dias = 1, Vencimento = Hoje.AddDays(1), Valor = Math.Max(0, Pendente) };
			A_Prazo.Add(p);
			Condicao_ID = string.Empty;
			_Numerar();
			return p;
		}

		/// <summary>Remove uma parcela à vista do recebimento.</summary>
		public void Remover(Parcela_A_Vista p)
		{
			// An instance that is not in the list is ignored, and the condition is kept.
			if (p == null || A_Vista.Remove(p) == false) return;
			Condicao_ID = string.Empty;
			_Numerar();
		}

		/// <summary>Remove uma parcela a prazo do recebimento.</summary>
		public void Remover(Parcela_A_Prazo p)
		{
			if (p == null || A_Prazo.Remove(p) == false) return;
			Condicao_ID = string.Empty;
			_Numerar();
		}

		/// <summary>
		/// Altera o valor de uma parcela à vista já numerada.
		/// O cartão, se houver, refaz o rateio no valor novo.
		/// </summary>
		public System.Exception Alterar_Valor(Parcela_A_Vista p, decimal dValor)
		{
			if (p == null) return new MensagemInformativa_Exception("Escolha a parcela à vista.");
			if (dValor <= 0) return new MensagemInformativa_Exception("Informe um valor maior que zero.");

			p.Valor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
			Condicao_ID = string.Empty;
			_Numerar();

			return p.Cartao == null ? null : _Refazer_Cartao(p);
		}

		/// <summary>Altera o valor de uma parcela a prazo já numerada.</summary>
		public System.Exception Alterar_Valor(Parcela_A_Prazo p, decimal dValor)
		{
			if (p == null) return new MensagemInformativa_Exception("Escolha a parcela a prazo.");
			if (dValor <= 0) return new MensagemInformativa_Exception("Informe um valor maior que zero.");

			p.Valor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
			Condicao_ID = string.Empty;
			_Numerar();
			return null;
		}

		/// <summary>Altera os dias de vencimento de uma parcela a prazo pela data a partir de hoje.</summary>
		public System.Exception Alterar_Dias(Parcela_A_Prazo p, int iDias)
		{
			if (p == null) return new MensagemInformativa_Exception("Escolha a parcela a prazo.");
			if (iDias <= 0) return new MensagemInformativa_Exception("A parcela a prazo precisa ter 1 dia ou mais. Para hoje, use a parcela à vista.");
			if (iDias > 9999) return new MensagemInformativa_Exception("Informe até 9999 dias.");

			p.Dias = iDias;
			// Counted from the server date taken in Iniciar.
			p.Vencimento = Hoje.AddDays(iDias);
			p.Tipo_Dias = 1; // Volta à contagem corrida quando o dia ou a data muda.
			Condicao_ID = string.Empty;
			return null;
		}

		/// <summary>Altera a data de vencimento de uma parcela a prazo. Hoje fica para a parcela à vista.</summary>
		public System.Exception Alterar_Vencimento(Parcela_A_Prazo p, DateTime dVencimento)
		{
			if (p == null) return new MensagemInformativa_Exception("Escolha a parcela a prazo.");
			if (dVencimento.Date <= Hoje) return new MensagemInformativa_Exception("O vencimento da parcela a prazo precisa ser depois de hoje. Para hoje, use a parcela à vista.");

			// Reuses the 1 to 9999 day limit and the Tipo_Dias reset. The given date then replaces
			// the computed one, which is the same day.
			var erro = Alterar_Dias(p, (dVencimento.Date - Hoje).Days);
			if (erro != null) return erro;
			p.Vencimento = dVencimento.Date;
			return null;
		}

		/// <summary>Escolhe o tipo de pagamento de uma parcela à vista ou de todas elas quando p é null. Cartão refaz o rateio.</summary>
		public System.Exception Definir_Tipo(Parcela_A_Vista p, string sTipo_ID)
		{
			// A snapshot copy, so the loop does not run over the live list.
			var alvos = p == null ? A_Vista.ToList() : new List<Parcela_A_Vista> { p };
			foreach (var alvo in alvos)
			{
				var anterior_tipo = alvo.Tipo_Pagamento_ID;
				_Atribuir_Tipo(alvo, sTipo_ID);

				// Cartão anterior descartado quando troca de tipo.
				if (alvo.Tipo_Pagamento_ID != anterior_tipo || alvo.Cartao == null)
				{
					// With the same type and existing card entries, the card data is kept as it
					// is.
					var erro = _Montar_Cartao(alvo, int.MinValue, string.Empty, string.Empty, null, 1);
					// Stops at the first failure. Targets handled before it already carry the new
					// type.
					if (erro != null) return erro;
				}
			}
			return null;
		}

		/// <summary>Escolhe o tipo de pagamento de uma parcela a prazo ou de todas elas quando p é null.</summary>
		public void Definir_Tipo(Parcela_A_Prazo p, string sTipo_ID)
		{
			var alvos = p == null ? A_Prazo.ToList() : new List<Parcela_A_Prazo> { p };
			foreach (var alvo in alvos) _Atribuir_Tipo(alvo, sTipo_ID);
		}

		public System.Exception Tipos_Pagamento(bool bA_Vista, ConexaoSqlClient objConexao, out DataTable dtTipos)
		{
			dtTipos = null;
			try
			{
				var sp = new Stored_Procedure("sp_Negocios_Venda_Tipos_Pagamento_Parcela");
				sp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cliente_ID);
				// 0 asks for types valid for cash and 1 for term.
				sp.Adicionar_Parametro("@dias", SqlDbType.Int, bA_Vista ? 0 : 1);
				// The filter flags are sent only when set. Otherwise the procedure's defaults
				// apply.
				if (Opcoes.Tipos_So_De_Receber) sp.Adicionar_Parametro("@so_receber", SqlDbType.Bit, true);
				if (Opcoes.Tipos_De_Consumidor) sp.Adicionar_Parametro("@so_consumidor", SqlDbType.Bit, true);
				objConexao.Carregar_Stored_Procedure(sp);

				dtTipos = sp.Retorno_DataSet.Tables[0];
				return null;
			}
			catch(Exception ex) { return ex; }
		}

		/// <summary>
		/// Divide o valor informado em parcelas iguais a prazo, pagas no mesmo tipo, com o intervalo em dias.
		/// A última parcela leva a diferença de arredondamento.
		/// </summary>
		public System.Exception Dividir(decimal dValor, int iParcelas, int iIntervalo_Dias, string sTipo_ID)
		{
			if (Pendente <= 0) return new MensagemInformativa_Exception("Não há valor pendente para dividir.");
			if (dValor <= 0) return new MensagemInformativa_Exception("Informe um valor maior que zero para dividir.");
			if (iParcelas < 2 || iParcelas > cntDividir_Parcelas_Maximo) return new MensagemInformativa_Exception($"Informe de 2 a {cntDividir_Parcelas_Maximo} parcelas.");
			if (iIntervalo_Dias < 1 || iIntervalo_Dias > cntDividir_Intervalo_Maximo) return new MensagemInformativa_Exception($"Informe um intervalo de 1 a {cntDividir_Intervalo_Maximo} dias.");

			dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
			// For example, 100 over 3 gives 33.33 per installment.
			var valor = Math.Round(dValor / iParcelas, 2, MidpointRounding.AwayFromZero);

			var restante = 0m;
			for (int i = 1; i <= iParcelas; i++)
			{
				// The last installment takes what is left, so 100 over 3 becomes 33.33, 33.33 and
				// 33.34.
				var dValor_Parcela = i < iParcelas ? valor : dValor - restante;
				restante += dValor_Parcela;

				// Days grow by the interval. For example, 3 installments at 30 days give 30, 60
				// and 90.
				var prazo = new Parcela_A_Prazo { Dias = i * iIntervalo_Dias, Vencimento = Hoje.AddDays(i * iIntervalo_Dias), Valor = dValor_Parcela };
				_Atribuir_Tipo(prazo, sTipo_ID);
				// Added after the existing term installments, which are not replaced.
				A_Prazo.Add(prazo);
			}

			Condicao_ID = string.Empty;
			_Numerar();
			return null;
		}
	}
}
