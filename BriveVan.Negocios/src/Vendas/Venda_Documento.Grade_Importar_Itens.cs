/*
 * Adds items to a sale document in batches from two sources, generator result lines and validated
 * spreadsheet rows. It also builds the item grid from the document calculation, picks the dominant
 * factor among the items, and runs flow-interception stored procedures. Both batch methods follow
 * the same cycle: Novo_Item creates a draft, the quantity and a unit price are set, other fields
 * are filled, and Incluir_Item adds it. An informative error skips that line and reports it as an
 * alert. Any other error undoes every item already added and restores the altered flag. Each
 * public method opens its own connection when none is passed and closes only that one.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using static BriveVan.Negocios.Gerador_Produto.Gerador;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
	public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
	{
		/// <summary>
		/// Returns null on success even when some lines were skipped, since those only become one
		/// alert. Any other failure comes back as the returned exception and is not thrown.
		/// </summary>
		public System.Exception Incluir_Linhas_Gerador(List<clsApuracao.Item> linhas, int? iLista, out List<TItem> itens, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
		{
			itens = new List<TItem>();
			restricoes = new List<clsRestricoes_Item>();
			alertas = new List<string>();

			var bPropria = false;
			// The altered flag is saved first, so a rollback clears it only when the document was
			// not already altered before this batch.
			var bAlterado_Original = Alterado_Venda;
			try
			{
				// A null or empty list returns before any connection is opened, so the finally
				// block has nothing to close.
				if (linhas == null || linhas.Count == 0) return null;

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bPropria = true;
				}

				var fora = new List<string>();

				foreach (var ln in linhas)
				{
					TItem it;

					var err = Novo_Item(ln.GridCol_Prod_Pkey, iLista, out it, objConexao);
					if (err == null)
					{
						// A zero or negative quantity becomes 1, so 0 gives 1 and 2.5 stays 2.5.
						var qtd = ln.GridCol_Quantidade > 0 ? ln.GridCol_Quantidade : 1;

						Item_Venda(it).Quantidade = qtd;
						Item_Venda(it).Quantidade_Total = qtd;

						// The final unit price goes in as a unit-price discount entry, so the
						// discount is derived from it. A value of 0 or less keeps the price
						// Novo_Item set.
						if (ln.GridCol_Unitario_Final > 0)
						{
							err = Definir_Desconto_Item(it, eEntrada_Desconto.Unitario, ln.GridCol_Unitario_Final, objConexao);
						}
					}

					if (err == null)
					{
						// Blank or whitespace observations leave the item's own observations
						// unchanged.
						if (ln.GridCol_Observacoes.Trim() != string.Empty)
						{
							Item_Venda(it).Observacoes = ln.GridCol_Observacoes.Trim();
						}

						TItem itInc;
						List<clsRestricoes_Item> rs;
						List<string> als;

						// The item returned by Incluir_Item, not the draft, is collected, because
						// that list is what _Desfazer_Inclusoes rolls back.
						err = Incluir_Item(it, out itInc, out rs, out als, objConexao);
						if (err == null)
						{
							itens.Add(itInc);
							restricoes.AddRange(rs);
							alertas.AddRange(als);
						}
					}

					// Line breaks in the message are flattened so each skipped line stays on one
					// row of the final alert.
					if (err is MensagemInformativa_Exception)
					{
						// aviso: esse não entrou, o resto segue

						fora.Add(ln.GridCol_Codigo.Trim() + " - " + ln.GridCol_Descricao.Trim() + ": " + err.Message.Replace(Environment.NewLine, " "));
					}
					else if (err != null)
					{
						// erro de verdade: desfaz o que entrou e devolve

						_Desfazer_Inclusoes(itens);
						if (bAlterado_Original == false) _Desmarcar_Alterado();

						return err;
					}
				}

				// Skipped lines are reported together as a single alert after the loop, one "- "
				// entry per line.
				if (fora.Count > 0)
				{
					alertas.Add("Serviços do gerador que ficaram fora e precisam ser lançados à mão:" + Environment.NewLine + string.Join(Environment.NewLine, fora.Select(x => "- " + x)));
				}

				return null;
			}
			catch (Exception ex)
			{
				// An unexpected exception gets the same rollback as a real error and is returned,
				// not rethrown.
				_Desfazer_Inclusoes(itens);
				if (bAlterado_Original == false) _Desmarcar_Alterado();

				return ex;
			}
			finally
			{
				// Only a connection created here is closed; a connection passed in by the caller
				// is left open.
				if (bPropria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}

		/// <summary>
		/// If Calcular fails, linhas stays null. If an exception occurs mid-loop, linhas keeps the
		/// rows built so far and the exception is returned.
		/// </summary>
		public Exception Grade_Itens(out List<Venda_Grade_Item> linhas, ConexaoSqlClient objConexao = null)
		{
			linhas = null;
			bool bConexaoPropria = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConexaoPropria = true;
				}

				// Calcular supplies the per-item apportioned freight, expenses, insurance,
				// discount and taxes. Its item order sets the row order and numbering.
				Exception ret = Calcular(out var calc, objConexao);
				if (ret != null) return ret;

				// Stored apportionment counts as current only for a saved document (ID not
				// int.MinValue) where every item with a product has Tributos.Calculado. Items
				// without a product are ignored in that check.
				var cab = Cabecalho_Venda;

				// rateio já registrado: usa o da tabela

				bool bRateio_Atualizado = cab.ID != int.MinValue && Itens_Venda.All(i => Item_Venda(i).Produto_ID.IsNullOrWhiteSpace() || Item_Venda(i).Tributos.Calculado);

				// tabelas só de apoio: almoxarifado, referência do cliente, projeto e kit paterno

				var dicApoio = cab.ID == int.MinValue ? new Dictionary<int, DataRow>() : _Apoio_Grade_Itens(objConexao);

				linhas = new List<Venda_Grade_Item>();
				// Row numbers start at 1 and follow calc.Itens, not the document's item list.
				int iLinha = 0;
				foreach (var ci in calc.Itens)
				{
					// Each calculated item points back to its document item through Origem, which
					// is cast back to TItem.
					var itOrigem = (TItem)ci.Origem;
					var d = Item_Venda(itOrigem);

					// SubTotal is quantity times unit price, passed through Venda_Arredondamento.
					// The twenty free numeric fields are copied one to one.
					var ln = new Venda_Grade_Item
					{
						Origem = itOrigem,
						Item = ++iLinha,
						Codigo = d.Produto_Codigo.Trim(),
						Descricao = d.Descricao_Produto.Trim(),
						Unidade = d.Produto_Unidade.Trim(),
						Quantidade = d.Quantidade,
						Preco_Moeda_Estrangeira = d.Preco_Moeda_Estrangeira,
						Cotacao_Moeda = d.Cotacao_Moeda,
						Preco_Lista = d.Preco_Original,
						Desconto_Percentual = Percentual_Desconto_Item(itOrigem),
						Unitario = d.Unitario,
						Unitario_Liquido = Venda_Preco_Liquido.Liquido(d.Unitario, d.Fator_Liquidez),
						SubTotal = Venda_Arredondamento.Valor(d.Quantidade * d.Unitario),
						Data_Entrega = d.Data_Entrega,
						Pedido_Cliente = d.Pedido_Cliente.Trim(),
						Numero_Item_Pedido_Cliente = d.Numero_Item_Pedido_Cliente.Trim(),
						Observacoes = d.Observacoes,
						Observacoes_Embalagem = d.Observacoes_Embalagem,
						Descricao_Tecnica = d.Descricao_Tecnica,
						Frete_Rateado = ci.Frete_Rateado,
						Despesas_Acessorias_Rateado = ci.Despesas_Acessorias_Rateado,
						Seguro_Rateado = ci.Seguro_Rateado,
						Desconto_Rateado = ci.Desconto_Rateado,
						Lista_Preco = d.Lista_Preco.Trim(),
						Campo_Livre_01 = d.Campo_Livre_Numerico_01,
						Campo_Livre_02 = d.Campo_Livre_Numerico_02,
						Campo_Livre_03 = d.Campo_Livre_Numerico_03,
						Campo_Livre_04 = d.Campo_Livre_Numerico_04,
						Campo_Livre_05 = d.Campo_Livre_Numerico_05,
						Campo_Livre_06 = d.Campo_Livre_Numerico_06,
						Campo_Livre_07 = d.Campo_Livre_Numerico_07,
						Campo_Livre_08 = d.Campo_Livre_Numerico_08,
						Campo_Livre_09 = d.Campo_Livre_Numerico_09,
						Campo_Livre_10 = d.Campo_Livre_Numerico_10,
						Campo_Livre_11 = d.Campo_Livre_Numerico_11,
						Campo_Livre_12 = d.Campo_Livre_Numerico_12,
						Campo_Livre_13 = d.Campo_Livre_Numerico_13,
						Campo_Livre_14 = d.Campo_Livre_Numerico_14,
						Campo_Livre_15 = d.Campo_Livre_Numerico_15,
						Campo_Livre_16 = d.Campo_Livre_Numerico_16,
						Campo_Livre_17 = d.Campo_Livre_Numerico_17,
						Campo_Livre_18 = d.Campo_Livre_Numerico_18,
						Campo_Livre_19 = d.Campo_Livre_Numerico_19,
						Campo_Livre_20 = d.Campo_Livre_Numerico_20,
					};

					// específico de cada documento

					_Preencher_Linha_Grade(ln, itOrigem);

					// campos extra do item

					_Preencher_Campos_Item_Grade(ln, itOrigem);

					// The base and tax values come from the stored item taxes when the stored
					// apportionment is current, otherwise from this calculation.
					var tb = bRateio_Atualizado ? d.Tributos : ci.Tributos;

					// Rates and ST values come from the item when the stored apportionment is
					// current or when the calculation did not compute this item. In the second
					// case the bases and values below still come from ci.Tributos.
					if (bRateio_Atualizado || ci.Calculado == false)
					{
						ln.ICMS_Aliquota = d.ICMS_Aliquota;
						ln.ICMS_Base_Percentual = d.ICMS_Base_Calculo_Percentual;
						ln.ICMS_ST_IVA = d.ICMS_ST_IVA;
						ln.ICMS_ST_Valor_Base = d.ICMS_ST_Valor_Base;
						ln.ICMS_ST_Valor = d.ICMS_ST_Valor;
						ln.IPI_Aliquota = d.IPI_Aliquota;
					}
					else
					{
						ln.ICMS_Aliquota = ci.ICMS_Aliquota;
						ln.ICMS_Base_Percentual = ci.ICMS_Base_Calculo_Percentual;
						ln.ICMS_ST_IVA = ci.ICMS_ST_IVA;
						ln.ICMS_ST_Valor_Base = ci.ICMS_ST_Valor_Base;
						ln.ICMS_ST_Valor = ci.ICMS_ST_Valor;
						ln.IPI_Aliquota = ci.IPI_Aliquota;
					}

					ln.ICMS_Valor_Base = tb.ICMS_Valor_Base;
					ln.ICMS_Valor = tb.ICMS_Valor;
					ln.IPI_Valor_Base = tb.IPI_Valor_Base;
					ln.IPI_Valor = tb.IPI_Valor;

					// For example, a SubTotal of 100, IPI of 10 and ICMS ST of 5 give 115.
					ln.Total_Com_IPI_ST = ln.SubTotal + ln.IPI_Valor + ln.ICMS_ST_Valor;

					// apoio (só tabela, nunca resultado do tributo)

					if (d.ID != int.MinValue && dicApoio.TryGetValue(d.ID, out var drApoio))
					{
						// Support data fills only saved items whose ID is in dicApoio. An unsaved
						// document gets an empty dictionary, so these fields keep their defaults.
						ln.Referencia_Cliente = drApoio["ref_cliente"].ToString();
						ln.Almoxarifado = drApoio["almoxarifado"].ToString();
						ln.Projeto = drApoio["projeto"].ToString();
						ln.Kit = drApoio["kit_pai_codigo"].ToString();
					}

					linhas.Add(ln);
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (bConexaoPropria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}

		// data de entrega do rascunho recém-criado: valor da linha da planilha; sem ele e sem data válida no item, a data do servidor

		protected virtual void _Definir_Entrega_Importacao(TItem rascunho, DateTime? dEntrega, DateTime dHoje)
		{
			// A date from the spreadsheet always wins. Without one, an item date that is MinValue
			// or in year 1900 or earlier is replaced by dHoje; any other item date is kept.
			if (dEntrega != null)
			{
				Item_Venda(rascunho).Data_Entrega = dEntrega.Value;
			}
			else if (Item_Venda(rascunho).Data_Entrega == DateTime.MinValue || Item_Venda(rascunho).Data_Entrega.Year <= 1900)
			{
				Item_Venda(rascunho).Data_Entrega = dHoje;
			}
		}

		/// <summary>
		/// Unlike the generator import, an input with no valid line, or a run where no line got in,
		/// returns an informative exception instead of null.
		/// </summary>
		public Exception Importar_Itens(List<Venda_Importacao.Linha> linhas, out List<TItem> itens, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
		{
			itens = new List<TItem>();
			restricoes = new List<clsRestricoes_Item>();
			alertas = new List<string>();

			var bPropria = false;
			var bAlterado_Original = Alterado_Venda;
			try
			{
				// só entra quem passou na análise: erro é validação de linha, responsabilidade da tela

				var lin = (linhas ?? new List<Venda_Importacao.Linha>()).Where(l => l.Ok).ToList();
				// A null list counts as empty, and only rows with Ok set are considered.
				if (lin.Count == 0) return new MensagemInformativa_Exception("Não há linha sem erro para incluir.");

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bPropria = true;
				}

				// The server date, with the time removed, is the fallback delivery date for every
				// row.
				var dHoje = objConexao.Pegar_Data_Servidor().Date;
				var fora = new List<string>();

				foreach (var ln in lin)
				{
					TItem it;

					// No price list is passed here, unlike the generator path.
					var err = Novo_Item(ln.Produto_ID, null, out it, objConexao);
					if (err == null)
					{
						// The quantity is used as given, with no fallback to 1.
						Item_Venda(it).Quantidade = ln.Quantidade;
						Item_Venda(it).Quantidade_Total = ln.Quantidade;

						if (ln.Unitario != null)
						{
							// 0,00 aqui é preço de verdade, não "sem unitário"

							err = Definir_Desconto_Item(it, eEntrada_Desconto.Unitario, ln.Unitario.Value, objConexao);
						}
					}

					if (err == null)
					{
						var d = Item_Venda(it);

						// Delivery and the other texts are applied after the price. Empty strings
						// leave the draft's values in place.
						_Definir_Entrega_Importacao(it, ln.Entrega, dHoje);

						if (ln.Pedido_Cliente != string.Empty) d.Pedido_Cliente = ln.Pedido_Cliente;
						if (ln.Numero_Item_Pedido_Cliente != string.Empty) d.Numero_Item_Pedido_Cliente = ln.Numero_Item_Pedido_Cliente;
						if (ln.Observacoes != string.Empty) d.Observacoes = ln.Observacoes;

						TItem itInc;
						List<clsRestricoes_Item> rs;
						List<string> als;

						err = Incluir_Item(it, out itInc, out rs, out als, objConexao);
						if (err == null)
						{
							itens.Add(itInc);
							restricoes.AddRange(rs);
							alertas.AddRange(als);
						}
					}

					// item que não entra é relatado e pulado; o resto segue

					if (err is MensagemInformativa_Exception)
					{
						// Each skipped row is reported as its spreadsheet line and product code
						// with the flattened message.
						fora.Add($"Linha {ln.Linha_Planilha}, {ln.Produto_Codigo}: {err.Message.Replace(Environment.NewLine, " ")}");
					}
					else if (err != null)
					{
						_Desfazer_Inclusoes(itens);
						if (bAlterado_Original == false) _Desmarcar_Alterado();

						return err;
					}
				}

				// Nothing was added, so nothing needs undoing. All the skipped reasons go back in
				// the exception.
				if (itens.Count == 0)
				{
					return new MensagemInformativa_Exception("Nenhuma linha pôde entrar:" + Environment.NewLine + string.Join(Environment.NewLine, fora.Select(r => "- " + r)));
				}

				// On partial success the skipped rows become one alert naming the document type.
				if (fora.Count > 0) alertas.Add("Ficaram fora do " + Nome_Documento + ":" + Environment.NewLine + string.Join(Environment.NewLine, fora.Select(r => "- " + r)));

				return null;
			}
			catch (Exception ex)
			{
				_Desfazer_Inclusoes(itens);
				if (bAlterado_Original == false) _Desmarcar_Alterado();

				return ex;
			}
			finally
			{
				if (bPropria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}
		#region Fator do documento

		/// <summary>
		/// Fator predominante entre os itens com produto (com empate, o que aparece primeiro).
		/// Sem fator nos itens, 0.
		/// </summary>
		private int _TALBELOR_Fator_Documento()
		{
			// A cached choice is reused only while the header it was chosen for is still the
			// current header.
			if (myTALBELOR_Fator_Escolhido.HasValue && myTALBELOR_Fator_Escolhido_Cabecalho == Cabecalho_Venda)
			{
				return myTALBELOR_Fator_Escolhido.Value;
			}

			// Only items with a product are counted, and a factor of 0 means none and is dropped.
			var lFatores = Itens_Venda
				.Select(t => Item_Venda(t))
				.Where(i => i.Produto_ID.IsNullOrWhiteSpace() == false)
				.Select(i => _TALBELOR_Fator_Item(i))
				.Where(x => x != 0)
				.ToList();

			if (lFatores.Count == 0) return 0;

			// This returns the most frequent factor. For [3,5,5,3,7], 3 and 5 each appear twice
			// and 3 appears first, so 3 is returned.
			return lFatores
				.Select((x, iOrdem) => new { Fator = x, Ordem = iOrdem })
				.GroupBy(x => x.Fator)
				.OrderByDescending(g => g.Count())
				.ThenBy(g => g.Min(x => x.Ordem))
				.First().Key;
		}

		private static int _TALBELOR_Fator_Item(IVenda_Item i)
		{
			// Truncation goes toward zero, so 2.9 gives 2 and -2.9 gives -2.
			return (int)Math.Truncate(i.Campo_Livre_Numerico_01);
		}

		#endregion
		#region Interceptação de fluxo

		/// <param name="bSo_Alertas">True: todo evento vira alerta e erro de execução sobe a quem chamou; False: erro vira bloqueio.</param>
		protected void _Interceptar(ConexaoSqlClient objConexao, string sParametro, List<clsRestricoes_Item> restricoes, List<string> alertas, bool bSo_Alertas)
		{
			// The parameter holds the stored procedure name; an empty value means interception is
			// off.
			var sSP = clsParametro.Pegar(objConexao, sParametro, "").Valor.ToString().Trim();
			if (sSP.IsNullOrWhiteSpace()) return;

			var iSessao = _Sessao_Interceptacao(sSP, restricoes);
			if (iSessao <= 0) return;

			// default(TItem) is null for this class constraint, so the whole document is processed
			// and no price is returned to an item.
			_Executar_Interceptacao(objConexao, sSP, iSessao, restricoes, alertas, bSo_Alertas, default(TItem));
		}

		/// <summary>
		/// Interceptação, item a item, dos itens marcados para interceptar.
		/// </summary>
		protected void _Interceptar_Itens_Editados(ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes, List<string> alertas)
		{
			var sSP = clsParametro.Pegar(objConexao, Interceptacao_Parametro_Item, "").Valor.ToString().Trim();
			if (sSP.IsNullOrWhiteSpace()) return;

			// When no item is marked, this returns before the session check, so no restriction is
			// added.
			var itens = Itens_Venda.Where(i => Item_Para_Interceptar(i)).ToList();
			if (itens.Count == 0) return;

			var iSessao = _Sessao_Interceptacao(sSP, restricoes);
			if (iSessao <= 0) return;

			foreach (var it in itens)
			{
				// Each item gets its own tag and execution. bSo_Alertas is false, so failures
				// become blocking restrictions.
				_Executar_Interceptacao(objConexao, sSP, iSessao, restricoes, alertas, false, it);
			}
		}

		protected static int _Sessao_Interceptacao(string sSP, List<clsRestricoes_Item> restricoes)
		{
			// A missing, non-numeric or non-positive session ID blocks interception with a
			// restriction and returns 0, which callers treat as "do not run".
			if (GlobalUtil.Sessao.Sessao_Atual == null || int.TryParse(GlobalUtil.Sessao.Sessao_Atual.ID, out var iSessao) == false || iSessao <= 0)
			{
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "A interceptação de fluxo " + sSP + " exige uma sessão do sistema, e não há sessão válida.", "");

				return 0;
			}

			return iSessao;
		}

		/// <summary>
		/// Uma execução da SP e leitura dos eventos que ela apontou na tag. itemUnico != null:
		/// o preço ajustado na mesma tag volta para o item.
		/// </summary>
		protected void _Executar_Interceptacao(ConexaoSqlClient objConexao, string sSP, int iSessao, List<clsRestricoes_Item> restricoes, List<string> alertas, bool bSo_Alertas, TItem itemUnico)
		{
			// A fresh tag per execution keeps this run's staging rows and events apart from other
			// runs.
			var tag = Guid.NewGuid();

			try
			{
				// The staging rows must exist before the procedure runs, because the procedure
				// receives only the tag.
				_Preencher_Interceptacao(objConexao, tag, iSessao, itemUnico);

				// The price is read before the procedure only for a single item, so it can be
				// compared with the price after.
				var drPreco_Antes = itemUnico == null ? null : _Ler_Preco_Interceptacao(objConexao, tag);

				var spInt = new Stored_Procedure(sSP);
				spInt.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, tag, false);

				objConexao.Executar_Stored_Procedure(spInt);

				// Events are read in insertion order (ifevt_id) so alerts and restrictions keep
				// the procedure's order.
				var drs = objConexao.Carregar_DataSet("SELECT ifevt_tipo, ifevt_descricao, ifevt_diretiva FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '" + tag.ToString() + "' ORDER BY ifevt_id").Tables[0].Rows;
				foreach (DataRow dr in drs)
				{
					var sTipo = dr["ifevt_tipo"].ToString().Trim();
					var sDesc = dr["ifevt_descricao"].ToString().Trim();
					var sDir = dr["ifevt_diretiva"].ToString().Trim();

					// Type "0" is an alert, "1" requires authorization, and any other value is not
					// permitted. bSo_Alertas turns every event into an alert.
					if (sTipo == "0" || bSo_Alertas)
					{
						alertas.Add(sDesc);
					}
					else if (sTipo == "1")
					{
						Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, sDesc, sDir);
					}
					else
					{
						Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, sDesc, sDir);
					}
				}

				if (itemUnico != null)
				{
					// The price is read again from the same tag after the procedure and compared
					// with the earlier reading.
					_Aplicar_Preco_Interceptacao(Item_Venda(itemUnico), drPreco_Antes, _Ler_Preco_Interceptacao(objConexao, tag), alertas);
				}
			}
			catch (Exception ex)
			{
				// só com alertas o erro sobe a quem chamou

				if (bSo_Alertas) throw;

				// With bSo_Alertas false, a failed execution blocks the operation instead of
				// propagating.
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "Não foi possível executar a interceptação de fluxo " + sSP + ": " + ex.Message, "");
			}
			finally
			{
				// Cleanup runs on every path. It deletes events first, then item rows, then header
				// rows. Errors are swallowed so a failed cleanup does not replace the result or
				// the exception already in flight.
				try
				{
					objConexao.Executar_Sql("DELETE FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '" + tag.ToString() + "'");
					objConexao.Executar_Sql("DELETE FROM " + Interceptacao_Tabela + "_Iten WHERE iflx_tag = '" + tag.ToString() + "'");
					objConexao.Executar_Sql("DELETE FROM " + Interceptacao_Tabela + " WHERE iflx_tag = '" + tag.ToString() + "'");
				}
				catch (Exception) { }
			}
		}
		#endregion
	}
}
