/*
 * Converts the budgets that have non-zero chosen quantities in the current session into sales
 * orders, one database transaction per budget. Converter lists those budgets and hands each one to
 * _Converter_Orcamento. That method loads the budget, reads the chosen quantities, builds the
 * order through _Montar and _Copiar, saves it, updates the budget's position in
 * _Concluir_Orcamento and commits. After the commit it runs _Interceptar_Depois and forced
 * generation. Every step shares one connection, and each budget's outcome, warnings and error go
 * into its own Resultado, so a failing budget does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Vendas.Pedidos
{
	/// <summary>Rotinas de conversão dos orçamentos em pedidos de venda.</summary>
	public static class Pedido_Venda_Conversao
	{
		/// <summary>
		/// Outcome of one budget's conversion; Pedido_ID and Pedido_Numero are set only once the
		/// order is saved, and are cleared again if the transaction is rolled back.
		/// </summary>
		public class Resultado
		{
			public int Orcamento_ID { get; internal set; }
			public string Orcamento_Numero { get; internal set; } = string.Empty;
			/// <summary>
			/// int.MinValue means no order exists; the catch in _Converter_Orcamento tests it to
			/// tell a failure after the commit from one before it.
			/// </summary>
			public int Pedido_ID { get; internal set; } = int.MinValue;
			public string Pedido_Numero { get; internal set; } = string.Empty;
			public List<string> Avisos { get; internal set; } = new List<string>();
			/// <summary>
			/// Filled from pedido.Faltas_Gravacao only on the success path after the commit, so it
			/// stays empty for any budget that failed before that point.
			/// </summary>
			public Dictionary<int, decimal> Faltas { get; internal set; } = new Dictionary<int, decimal>();
			/// <summary>Erro na conversão do orçamento (null, se tudo ok).</summary>
			public Exception Erro { get; internal set; }

			public Resultado() { }
		}

		/// <summary>
		/// SQL error number that, when raised by sp_Negocios_Orcamento_Conversao_Itens, is rethrown
		/// as a MensagemInformativa_Exception carrying the database message instead of the raw
		/// SqlException.
		/// </summary>
		const int cntERRO_PENDENTE = 52249;

		/// <summary>
		/// Header properties that _Copiar must not take from the budget, so the order keeps its own
		/// identity and totals; Numero and Emissao are instead set explicitly in _Montar after the
		/// copy.
		/// </summary>
		private static readonly HashSet<string> myCabecalho_Fora =
			new HashSet<string> { "ID", "Pkey", "Numero", "Data_Emissao", "Valor_Total", "Valor_IPI" };

		/// <summary>
		/// Item properties that _Copiar skips; quantities, dimensions, surcharge and delivery dates
		/// are set explicitly in _Montar, and the tax fields are left to the new order item.
		/// </summary>
		private static readonly HashSet<string> myItem_Fora =
			new HashSet<string> { "ID", "Pkey", "Quantidade", "Comprimento", "Largura", "Quantidade_Total", "Acrescimo_Percentual", "Data_Entrega", "Tributos", "ICMS_ST_Valor_Base", "ICMS_ST_Valor" };

		/// <summary>
		/// Parameter read in _Montar: the value "0" leaves the order number empty, and any other
		/// value, including the empty default, reuses the budget's trimmed number.
		/// </summary>
		const string cntSEBU_DOCU_NUMB_TO_SELO = "SEBU_DOCU_NUMB_TO_SELO";
		/// <summary>
		/// Prefix of the memo written to the budget's position history; the new order number is
		/// appended to it.
		/// </summary>
		const string cntMEMO_HISTORICO = "SISTEMA: ORÇAMENTO VIROU PEDIDO NÚMERO ";
		/// <summary>
		/// Parameter that enables copying the CRM screens from the budget to the order only when
		/// its trimmed value is exactly "1"; the default is "0".
		/// </summary>
		const string cntSEBU_COPY_CRM_TO_SELO = "SEBU_COPY_CRM_TO_SELO";
		/// <summary>
		/// Parameter holding the name of a stored procedure that _Interceptar_Depois runs after the
		/// commit; an empty value skips the step.
		/// </summary>
		const string cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS";

		/// <summary>Converte orçamentos em pedidos de venda.</summary>
		/// <param name="autorizacoes">Autorizações concedidas (supervisões de 2ª autorização aprovadas). Pode ser null.</param>
		/// <param name="resultados">Retorna a lista de resultados por orçamento convertido.</param>
		/// <param name="objConexao">Conexão com o banco. Se nula, abre uma nova conexão.</param>
		/// <param name="listSebu_ID">IDs dos orçamentos a converter. Se nula, converte todos os que possuem itens escolhidos.</param>
		/// <param name="opcoes">Action para configurar tipo de movimento, operação e tipo de pagamento do pedido. Se nula, nada é atribuído.</param>
		/// <returns>Uma Exception caso ocorra algum erro antes do processamento dos orçamentos; null caso contrário (o resultado de cada orçamento está em "resultados").</returns>
		public static Exception Converter(
			List<clsRestricoes_Item> autorizacoes,
			out List<Resultado> resultados,
			ConexaoSqlClient objConexao = null,
			List<int> listSebu_ID = null,
			Action<Pedido_Venda> opcoes = null)
		{
			// Assigned before anything can fail, so the out parameter is valid even when an early
			// exception is returned.
			resultados = new List<Resultado>();
			// True only when this method opened the connection, and only then does the finally
			// block close it.
			bool _dono_conexao = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					_dono_conexao = true;
				}
				// With no transaction open on entry, this call owns the transactions: a failure
				// unwinds every open level, and forced generation runs after each commit.
				// Otherwise only one level is rolled back and forced generation is skipped.
				bool myDono_Transacao = objConexao.Contador_Transacoes == 0;

				int iSessa_ID = Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID);

				// DISTINCT yields one row per budget, rows with null or zero quantity are ignored,
				// and ordering by budget ID makes the results list follow that order.
				string sSql = string.Format(
					@"SELECT DISTINCT c.sebic_sebu_id, RTRIM(b.sebu_docu_numb) AS sebu_docu_numb
                    FROM Sell_Order_Budget_Iten_To_Selo c JOIN Sell_Order_Budget b ON b.sebu_id = c.sebic_sebu_id
                    WHERE c.sebic_sessa_id = {0} AND ISNULL(c.sebic_qtde, 0) <> 0 ORDER BY c.sebic_sebu_id",
					iSessa_ID);

				DataSet ds = objConexao.Carregar_DataSet(sSql);

				foreach (DataRow linha in ds.Tables[0].Rows)
				{
					// A null list converts every budget found; an ID in the list that has no
					// chosen items in this session is silently skipped, because the query never
					// returns it.
					if (listSebu_ID != null && !listSebu_ID.Contains(Convert.ToInt32(linha["sebic_sebu_id"])))
						continue;

					Resultado resultado = new Resultado() { Orcamento_ID = Convert.ToInt32(linha["sebic_sebu_id"]), Orcamento_Numero = linha["sebu_docu_numb"].ToString() };
					// Errors for a single budget are stored in its Resultado and the loop goes on;
					// only failures outside _Converter_Orcamento reach the catch below.
					resultado.Erro = _Converter_Orcamento(objConexao, resultado, iSessa_ID, autorizacoes, myDono_Transacao, opcoes);
					resultados.Add(resultado);
				}

				// Null even when every budget failed, so callers must inspect each Resultado.Erro.
				return null;
			}
			catch (Exception erro)
			{
				// Raised by opening the connection or by the query; resultados may already hold
				// the entries added before the failure.
				return erro;
			}
			finally
			{
				// A connection received from the caller is left open whatever happens here.
				if (_dono_conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>Converte um único orçamento. Em caso de erro a Exception de conversão fica em retorno.Erro.</summary>
		private static Exception _Converter_Orcamento(ConexaoSqlClient objConexao, Resultado resultado, int iSessa_ID, List<clsRestricoes_Item> autorizacoes, bool myDono_Transacao, Action<Pedido_Venda> opcoes)
		{
			// True from Transacao_Begin until the commit; the catch combines it with Pedido_ID to
			// choose between rolling back and recording a warning.
			bool _transacao_aberta = false;
			try
			{
				//Carrega o orçamento completo
				Orcamento.Orcamento orcamento = _Carregar_Orcamento(objConexao, resultado.Orcamento_ID);

				// The budget is loaded before the transaction begins, so a missing budget fails
				// without any rollback.
				objConexao.Transacao_Begin();
				_transacao_aberta = true;

				//Limita os itens do orçamento às quantidades escolhidas
				Dictionary<int, decimal> escolhidas;
				try
				{
					Stored_Procedure procItens = new Stored_Procedure("sp_Negocios_Orcamento_Conversao_Itens");
					procItens.Adicionar_Parametro("@sebu_id", SqlDbType.Int, resultado.Orcamento_ID, false);
					procItens.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessa_ID, false);
					objConexao.Carregar_Stored_Procedure(procItens);
					// Maps each budget item ID to its chosen quantity; ToDictionary throws if the
					// procedure returns the same sebi_id twice, which rolls the conversion back.
					escolhidas = procItens.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["sebi_id"]), r => Convert.ToDecimal(r["qtde"]));
				}
				catch (SqlException erro) when (erro.Number == cntERRO_PENDENTE)
				{
					throw new MensagemInformativa_Exception(erro.Message);
				}

				//Monta o pedido
				Pedido_Venda pedido = _Montar(objConexao, orcamento, escolhidas, resultado.Avisos, opcoes);
				// Set after _Montar and before Salvar; the delivery dates were already computed
				// item by item with Venda_Prazo_Entrega.
				pedido.Montar_Prazo_Entrega = false;

				// Salvar reports failure by returning the exception, so it is rethrown here to
				// reach the rollback in the catch.
				Exception erroSalvar = pedido.Salvar(autorizacoes, objConexao);
				if (erroSalvar != null)
					throw erroSalvar;

				clsPedido_Venda pedidoSalvar = pedido.Cabecalho.Pedido;
				resultado.Pedido_ID = pedidoSalvar.ID;
				resultado.Pedido_Numero = pedidoSalvar.Numero.Trim();
				resultado.Avisos.AddRange(pedido.Avisos);

				// Runs inside the same transaction and needs the saved order's ID, so it must come
				// after Salvar.
				Stored_Procedure procComissao = new Stored_Procedure("sp_Negocios_Pedido_Venda_Base_Comissao_Conversao");
				procComissao.Adicionar_Parametro("@selo_id", SqlDbType.Int, pedidoSalvar.ID, false);
				objConexao.Executar_Stored_Procedure(procComissao);

				//replica as telas do CRM do orçamento para o pedido
				if (clsParametro.Pegar(objConexao, cntSEBU_COPY_CRM_TO_SELO, "0").Valor.ToString().Trim() == "1")
				{
					Stored_Procedure myProc_CRM = new Stored_Procedure("sp_Negocios_Pedido_Venda_Copiar_CRM");
					// Guid.Parse throws on a key that is not a GUID, and that rolls back the order
					// as well.
					myProc_CRM.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(orcamento.Cabecalho.Orcamento.Pkey), false);
					myProc_CRM.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(pedidoSalvar.Pkey), false);
					myProc_CRM.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID, false);
					objConexao.Executar_Stored_Procedure(myProc_CRM);
				}

				//fica no mesmo banco-guarda-chuva da transacao
				_Concluir_Orcamento(objConexao, orcamento, resultado, autorizacoes);

				// From here on Pedido_ID is set and _transacao_aberta is false, so any later
				// exception is turned into a warning and the order is kept.
				objConexao.Transacao_Commit(false);
				_transacao_aberta = false;

				//interceptacao de fluxo apos concluir (nunca gera erro)
				_Interceptar_Depois(objConexao, orcamento.Cabecalho.Orcamento.Pkey, pedidoSalvar.Pkey, iSessa_ID, resultado.Avisos);

				resultado.Faltas = pedido.Faltas_Gravacao;

				//geração de forçado após o commit para evitar aninhamento das transacoes
				if (myDono_Transacao)
					resultado.Avisos.AddRange(pedido._Gerar_Forcados(objConexao));

				return null;
			}
			catch (Exception erro)
			{
				// After the commit the order exists, so a later error is kept as a warning.
				if (!_transacao_aberta && resultado.Pedido_ID != int.MinValue)
				{
					resultado.Avisos.Add(erro.Message);
					return null;
				}
				// Reached for any failure before the commit, including Salvar's returned error and
				// the informative exceptions.
				if (_transacao_aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					//garante o rollback de todas as transacoes da rotina em aberto
					if (myDono_Transacao)
					{
						// As owner, it unwinds every level still counted on the connection,
						// including levels that Salvar or the procedures may have left open.
						while (objConexao.Contador_Transacoes > 0)
							objConexao.Transacao_Rollback();
					}
					else
					{
						// The caller owns the outer transaction, so only the level opened here is
						// undone.
						objConexao.Transacao_Rollback();
					}
				}
				// Clears the fields so the result does not point to an order that was rolled back.
				resultado.Pedido_ID = int.MinValue;
				resultado.Pedido_Numero = string.Empty;
				return erro;
			}
		}

		/// <summary>Carrega o orçamento completo (cabeçalho, itens, duplicatas e participantes) na mesma conexão.</summary>
		private static Orcamento.Orcamento _Carregar_Orcamento(ConexaoSqlClient objConexao, int iSebu_ID)
		{
			clsSessao Sessao_Atual = GlobalUtil.Sessao.Sessao_Atual;

			clsOrcamento myOrc = new clsOrcamento(Sessao_Atual, objConexao) { ID = iSebu_ID };
			// Carregar returning false is reported as an informative message rather than an error.
			if (!myOrc.Carregar())
				throw new MensagemInformativa_Exception("O orçamento não foi encontrado. Ele pode ter sido excluído por outro usuário.");

			Orcamento.Orcamento orcamento = new Orcamento.Orcamento(myOrc);

			// The items, duplicates and participants all load on the shared connection; the loaded
			// duplicates and participants are then added to the budget object's own collections.
			orcamento.Itens.Conexao = objConexao;
			Exception erro = orcamento.Itens.Carregar(myOrc);
			if (erro != null)
				throw erro;

			Orcamento.Orcamento_Duplicatas myDup = new Orcamento_Duplicatas(Sessao_Atual, objConexao);
			erro = myDup.Carregar(myOrc);
			if (erro != null)
				throw erro;
			foreach (Orcamento.Orcamento_Duplicata duplicata in myDup.Duplicatas)
				orcamento.Duplicatas.Adicionar(duplicata.Item);

			Orcamento.Orcamento_Participantes myPart = new Orcamento_Participantes(Sessao_Atual, objConexao);
			erro = myPart.Carregar(myOrc);
			if (erro != null)
				throw erro;
			foreach (Orcamento.Orcamento_Participante participante in myPart.Participantes)
				orcamento.Participantes.Adicionar(participante.Item);

			return orcamento;
        }

		/// <summary>Monta o pedido a partir do orçamento, limitando os itens à quantidade escolhida. Rateia frete, seguro, despesas e desconto pela razão entre a soma dos valores dos itens escolhidos e o valor dos itens do orçamento.</summary>
		private static Pedido_Venda _Montar(ConexaoSqlClient objConexao, Orcamento.Orcamento orcamento, Dictionary<int, decimal> escolhidas, List<string> avisos, Action<Pedido_Venda> opcoes)
		{
			clsSessao sessao = GlobalUtil.Sessao.Sessao_Atual;

			clsOrcamento myCab = orcamento.Cabecalho.Orcamento;

			Pedido_Venda pedido = new Pedido_Venda();
			clsPedido_Venda myPedido = pedido.Cabecalho.Pedido;
            pedido.Interceptar_Como_Tela = false;
			// opcoes runs before _Copiar, so any value it sets on a property of IVenda_Cabecalho
			// outside myCabecalho_Fora is overwritten by the budget's value, unless that value is
			// a null object reference.
			if (opcoes != null)
				opcoes(pedido);

			//cabeçalho: todas as propriedades com mesmo nome
			_Copiar(objConexao, typeof(IVenda_Cabecalho), myCab, myPedido, myCabecalho_Fora);
			myPedido.Orcamento_ID = myCab.ID;
			myPedido.Origem_ID = myCab.Origem_ID;
			// The emission date comes from the database server's clock, and its date part is also
			// the base for the delivery dates.
			myPedido.Emissao = Convert.ToDateTime(objConexao.Pegar_Campo("SELECT GETDATE()", null));
			string myModo = clsParametro.Pegar(objConexao, cntSEBU_DOCU_NUMB_TO_SELO, string.Empty).Valor.ToString().Trim();
			myPedido.Numero = myModo == "0" ? string.Empty : myCab.Numero.Trim();

			//itens escolhidos
			Venda_Prazo_Entrega myPrazo = new Venda_Prazo_Entrega(objConexao, myCab.Filial_ID);
			DateTime myEmissao = myPedido.Emissao.Date;
			decimal myTotalOrcamento = 0;
			decimal myTotalEscolhido = 0;
			// Items are processed in budget order, so the order's items keep the budget's
			// sequence.
			foreach (Orcamento.Orcamento_Item itemOrc in orcamento.Itens.Itens.OrderBy(i => i.Item.Ordem))
			{
				clsOrcamento_Item myItemOrc = itemOrc.Item;
				myItemOrc.Conexao = objConexao;

				// Every budget item with a positive quantity counts toward the total, chosen or
				// not; for example, items of 10 × 5 and 4 × 5 give 70.
				if (myItemOrc.Quantidade > 0)
					myTotalOrcamento += myItemOrc.Quantidade * myItemOrc.Unitario;

				decimal myQtde;
				// Items missing from the chosen-quantity map are left out of the order; the chosen
				// total only counts positive quantities.
				if (!escolhidas.TryGetValue(myItemOrc.ID, out myQtde))
					continue;
				if (myQtde > 0)
					myTotalEscolhido += myQtde * myItemOrc.Unitario;

				clsPedido_Venda_Item myItemPed = new clsPedido_Venda_Item(sessao);
				_Copiar(objConexao, typeof(IVenda_Item), myItemOrc, myItemPed, myItem_Fora);
				myItemPed.Quantidade = myQtde;
				myItemPed.Quantidade_Total = myQtde;
				myItemPed.Comprimento = 0;
				myItemPed.Largura = 0;
				myItemPed.Acrescimo_Percentual = 0;
				myItemPed.Quantidade_Faturada = 0;
				myItemPed.Orcamento_Item_ID = myItemOrc.ID;
				bool myAjustado;
				// Calcular reports through myAjustado that the budget's delivery date had passed
				// and was moved, and that produces a warning.
				DateTime myDataEntrega = myPrazo.Calcular(myEmissao, myItemOrc.Data_Entrega, myItemOrc.Prazo_Entrega_Dias, out myAjustado);
				if (myAjustado)
					avisos.Add(string.Format("O item {0} tinha entrega em {1:dd/MM/yyyy}, que já passou, e foi para {2:dd/MM/yyyy}.", myItemOrc.Produto_Codigo.Trim(), myItemOrc.Data_Entrega, myDataEntrega));

				myItemPed.Data_Entrega_Atual = myDataEntrega;
				myItemPed.Data_Entrega_Fabrica = myPrazo.Calcular_Fabrica(myDataEntrega, myEmissao);
				// Fixar_Referencia_Preco is applied to the item object returned by Adicionar.
				pedido.Itens.Adicionar(myItemPed).Fixar_Referencia_Preco();
			}

			//rateio por valor dos despesas e frete do orçamento para os do pedido
			if (myTotalOrcamento > 0 && myTotalEscolhido < myTotalOrcamento)
			{
				decimal myPercentual = myTotalEscolhido / myTotalOrcamento;
				myPedido.Valor_Frete = Venda_Arredondamento.Valor(myPedido.Valor_Frete * myPercentual);
				myPedido.Valor_Seguro = Venda_Arredondamento.Valor(myPedido.Valor_Seguro * myPercentual);
				myPedido.Valor_Despesas_Acessorias = Venda_Arredondamento.Valor(myPedido.Valor_Despesas_Acessorias * myPercentual);
				myPedido.Desconto_Valor = Venda_Arredondamento.Valor(myPedido.Desconto_Valor * myPercentual);
				myPedido.Frete_Valor_Moeda_Estrangeira = Venda_Arredondamento.Valor(myPedido.Frete_Valor_Moeda_Estrangeira * myPercentual);
				myPedido.Seguro_Valor_Moeda_Estrangeira = Venda_Arredondamento.Valor(myPedido.Seguro_Valor_Moeda_Estrangeira * myPercentual);
				myPedido.Despesa_Acessoria_Valor_Moeda_Estrangeira = Venda_Arredondamento.Valor(myPedido.Despesa_Acessoria_Valor_Moeda_Estrangeira * myPercentual);
			}

			//duplicatas
			foreach (Orcamento.Orcamento_Duplicata duplOrc in orcamento.Duplicatas.Duplicatas.OrderBy(d => d.Item.Ordem))
			{
				clsOrcamento_Duplicata myDuplOrc = duplOrc.Item;
				myDuplOrc.Conexao = objConexao;
				clsPedido_Venda_Duplicata myDuplPed = new clsPedido_Venda_Duplicata(sessao)
				{
					Ordem = myDuplOrc.Ordem,
					Dias = myDuplOrc.Dias,
					Percentual = myDuplOrc.Percentual,
					Acrescimo_Percentual = myDuplOrc.Acrescimo_Percentual,
					Data_Prevista = myDuplOrc.Data_Prevista,
					Valor_Previsto = myDuplOrc.Valor_Previsto,
					Tipo_Dias = myDuplOrc.Tipo_Dias,
                };
                // The payment type and debtor objects are copied only when their IDs are not
                // blank, so otherwise the new duplicate keeps its defaults.
                if (!myDuplOrc.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
				{
					myDuplPed.Tipo_Pagamento = myDuplOrc.Tipo_Pagamento;
				}
				if (!myDuplOrc.Cliente_Devedor_ID.IsNullOrWhiteSpace())
				{
					myDuplPed.Cliente_Devedor = myDuplOrc.Cliente_Devedor;
				}
				pedido.Duplicatas.Adicionar(myDuplPed);
			}

			//participantes (comissão)
			foreach (Orcamento.Orcamento_Participante partOrc in orcamento.Participantes.Participantes)
			{
				clsOrcamento_Participante myPartOrc = partOrc.Item;
				myPartOrc.Conexao = objConexao;
				clsPedido_Venda_Participante myPartPed = new clsPedido_Venda_Participante(sessao)
				{
					Percentual_Comissao = myPartOrc.Comissao_Percentual,
					Valor = myPartOrc.Valor,
                };
                // As with duplicates, the supplier and payment condition are copied only when
                // their IDs are not blank.
                if (!myPartOrc.Profissional_ID.IsNullOrWhiteSpace())
				{
					myPartPed.Fornecedor = myPartOrc.Profissional;
				}
				if (!myPartOrc.Condicao_Pagamento_ID.IsNullOrWhiteSpace())
				{
					myPartPed.Condicao_Pagamento = myPartOrc.Condicao_Pagamento;
				}
				pedido.Participantes.Adicionar(myPartPed);
			}

			return pedido;
        }

        /// <summary>Copia as propriedades públicas de mesmo nome de "origem" para "destino" (sobrepondo os padrões do destino).</summary>
        private static void _Copiar(ConexaoSqlClient objConexao, Type tipo, object origem, object destino, HashSet<string> fora)
		{
			foreach (PropertyInfo pInfo in tipo.GetProperties())
			{
				// Skips read-only and write-only properties, the names in the exclusion set and
				// indexers.
				if (!pInfo.CanRead || !pInfo.CanWrite || fora.Contains(pInfo.Name) || pInfo.GetIndexParameters().Length > 0)
					continue;

				object valor = pInfo.GetValue(origem);
				// Trailing blanks, such as those from fixed-width char columns, are trimmed from
				// every string.
				if (valor is string s)
					valor = s.TrimEnd();
				// A null object reference is not copied, so the destination keeps its own
				// instance; null strings and null nullable value types are still assigned.
				if (valor == null && pInfo.PropertyType.IsClass && pInfo.PropertyType != typeof(string))
					continue;

				pInfo.SetValue(destino, valor);
			}
		}

		/// <summary>Executa a procedure do parâmetro após concluir a conversão e grava os eventos de Interceptacao_Fluxo_Eventos como avisos. Nunca gera erro.</summary>
		private static void _Interceptar_Depois(ConexaoSqlClient objConexao, string sSebu_Pkey, string sSelo_Pkey, int iSessa_ID, List<string> avisos)
		{
			string myProcedure = clsParametro.Pegar(objConexao, cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS, string.Empty).Valor.ToString().Trim();
			// A missing or blank parameter skips the step entirely.
			if (myProcedure == string.Empty)
				return;

			// A fresh tag per call, so only the event rows that this run of the procedure wrote
			// are read and then deleted.
			Guid myTag = Guid.NewGuid();
			try
			{
				Stored_Procedure myProc = new Stored_Procedure(myProcedure);
				myProc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessa_ID, false);
				myProc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSebu_Pkey), false);
				myProc.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_Pkey), false);
				myProc.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, myTag, false);
				objConexao.Executar_Stored_Procedure(myProc);

				foreach (DataRow evento in objConexao.Carregar_DataSet(string.Format("SELECT ifevt_tipo, ifevt_descricao FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '{0}'", myTag)).Tables[0].Rows)
				{
					// Only events of type "0" become warnings; every other row is read and then
					// ignored.
					if (evento["ifevt_tipo"].ToString().Trim() == "0")
						avisos.Add(evento["ifevt_descricao"].ToString().Trim());
				}
			}
			catch (Exception erro)
			{
				// A procedure failure only adds a warning, because the order was already
				// committed.
				avisos.Add("Não foi possível executar a procedure de interceptação " + myProcedure + ": " + erro.Message);
			}
			finally
			{
				// Always clears this call's events, and any failure to delete them is ignored.
				try { objConexao.Executar_Sql(string.Format("DELETE FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '{0}'", myTag)); } catch { }
			}
		}

		/// <summary>Após o pedido gerado: posição do orçamento (procedure) e registro dos eventos. Roda na mesma transação.</summary>
		private static void _Concluir_Orcamento(ConexaoSqlClient objConexao, Orcamento.Orcamento orcamento, Resultado resultado, List<clsRestricoes_Item> autorizacoes)
		{
			Stored_Procedure myProcPosicao = new Stored_Procedure("sp_Negocios_Orcamento_Conversao_Posicao");
			myProcPosicao.Adicionar_Parametro("@sebu_id", SqlDbType.Int, resultado.Orcamento_ID, false);
			objConexao.Carregar_Stored_Procedure(myProcPosicao);

			// If the procedure returns no row, Rows[0] throws and the whole conversion rolls back,
			// since this runs before the commit.
			DataRow posicao = myProcPosicao.Retorno_DataSet.Tables[0].Rows[0];
			string myDestino = posicao["destino"].ToString();
			// An empty destination skips both the position change and its event, but the
			// order-generated event below is still recorded.
			if (myDestino != string.Empty)
			{
				Stored_Procedure myProc = new Stored_Procedure("sp_Negocios_Orcamento_Posicao_Gravar");
				// The cast requires a uniqueidentifier in sebu_pkey; a DBNull value there throws
				// and rolls the conversion back.
				myProc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, (Guid)posicao["sebu_pkey"], false);
				myProc.Adicionar_Parametro("@bupo_dest_fkey", SqlDbType.Char, myDestino, false);
				myProc.Adicionar_Parametro("@sbpo_data_proxima_acao", SqlDbType.DateTime, DBNull.Value, false);
				myProc.Adicionar_Parametro("@sbpo_memo", SqlDbType.VarChar, cntMEMO_HISTORICO + resultado.Pedido_Numero, false);
				myProc.Adicionar_Parametro("@sbpo_email", SqlDbType.VarChar, string.Empty, false);
				myProc.Adicionar_Parametro("@sbpo_telefone", SqlDbType.VarChar, string.Empty, false);
				myProc.Adicionar_Parametro("@sbpo_cconc_id", SqlDbType.Int, DBNull.Value, false);
				myProc.Adicionar_Parametro("@sbpo_cvmpr_id", SqlDbType.Int, DBNull.Value, false);
				myProc.Adicionar_Parametro("@sbpo_cuse_fkey", SqlDbType.Char, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID, false);
				objConexao.Carregar_Stored_Procedure(myProc);

				string myAtual = posicao["atual"].ToString();
				// Records the position change; the description shows "(sem posição)" when there
				// was no current position, and only the authorizations with Autorizado status are
				// attached.
				GlobalUtil.Seguranca.Registrar_Evento(
					objConexao,
					eEventos.Orcamento_Posicao_Alterada,
					"BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Conversao",
					"Orçamento " + resultado.Orcamento_Numero,
					resultado.Orcamento_ID.ToString(),
					string.Format("Posição: {0} -> {1} - {2}", myAtual == string.Empty ? "(sem posição)" : string.Format("{0} - {1}", myAtual, posicao["atual_nome"]), myDestino, posicao["destino_nome"]),
					autorizacoes == null ? null : autorizacoes.Where(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado).ToList(),
					new KeyValuePair<string, string>("Acao", "Conversao"));
			}

			// Always recorded, in the same transaction, once the order has its ID and number.
			Orcamento.Orcamento.Registrar_Evento(objConexao, eEventos.Orcamento_Pedido_Gerado, "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Conversao", resultado.Orcamento_ID, resultado.Orcamento_Numero, "Pedido de venda gerado: " + resultado.Pedido_Numero + ".",
				new KeyValuePair<string, string>("Pedidos_ID", resultado.Pedido_ID.ToString()), new KeyValuePair<string, string>("Pedidos_Numero", resultado.Pedido_Numero));
		}
	}
}
