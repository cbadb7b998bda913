/*
 * Handles three jobs for a sales document. First, it writes the header and items into interception
 * tables under a GUID tag and session, then reads back and applies prices that a customer rule
 * changed there. Second, it explodes kits: it loads a product's technical sheet recursively
 * (cached per product), adds the components as ordinary items linked by a shared key, rescales
 * them and prices each component. Third, it manages the foreign-currency list price and discount,
 * with a cached parameter and an exchange rate derived from the items. Public methods that take an
 * optional connection open one when none is given and close it in finally only if they opened it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas {
	
	public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class {
		
		/// <summary>
		/// Grava o documento (ou só um item dele) nas tabelas de interceptação, marcado pela tag.
		/// </summary>
		private void _Preencher_Interceptacao(ConexaoSqlClient objConexao, Guid tag, int iSessao, TItem itemUnico) {
			// Column names are built from the prefixes, so a prefix X gives header columns such as
			// iflx_X_id and iflx_X_site.
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			string sPrefixo = "iflx_" + Interceptacao_Prefixo + "_";
			string sPrefixo_Item = "iflx_" + Interceptacao_Prefixo_Item + "_";
			
			SQLEdit objRS = new SQLEdit();
			objRS.AddNew(Interceptacao_Tabela, SQLEdit.eType.Sql_Server);
			// The tag and session mark every row written here, and _Ler_Preco_Interceptacao later
			// finds the item row by the same tag.
			objRS.Fd("iflx_tag", tag.ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
			objRS.Fd("iflx_sessa_id", iSessao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
			// sqlEdit_NoChanges writes the value as a raw SQL expression, so GETDATE() and NULL
			// reach the statement unquoted.
			objRS.Fd("iflx_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
			// int.MinValue marks a header not yet saved, so id and pkey are written as SQL NULL
			// instead of the placeholder values.
			if (cabecalho.ID != int.MinValue) {
				objRS.Fd(sPrefixo + "id", cabecalho.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo + "pkey", cabecalho.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
			}
			else {
				objRS.Fd(sPrefixo + "id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
				objRS.Fd(sPrefixo + "pkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
			}
			objRS.Fd(sPrefixo + "site", cabecalho.Filial_ID, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
			objRS.Fd(sPrefixo + "regi_date", cabecalho.Data_Emissao, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime, 0, false);
			// _Fd_Texto writes NULL for blank values and trimmed text otherwise.
			_Fd_Texto(objRS, sPrefixo + "moty_fkey", cabecalho.Tipo_Movimento_ID);
			_Fd_Texto(objRS, sPrefixo + "cust_fkey", cabecalho.Cliente_ID);
			objRS.Fd(sPrefixo + "valu", cabecalho.Valor_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
			_Fd_Texto(objRS, sPrefixo + "sell_fkey", cabecalho.Vendedor_1_ID);
			_Fd_Texto(objRS, sPrefixo + "sell2_fkey", cabecalho.Vendedor_2_ID);
			objRS.Fd(sPrefixo + "sell3_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
			objRS.Fd(sPrefixo + "sell4_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
			_Fd_Texto(objRS, sPrefixo + "carr_fkey", cabecalho.Transportadora_ID);
			// Unlike _Fd_Texto, these two fields are written as trimmed strings even when blank,
			// never as NULL.
			objRS.Fd(sPrefixo + "carr_paid", cabecalho.SPED_Tipo_Frete_Sigla.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
			objRS.Fd(sPrefixo + "seri", cabecalho.Serie_Fiscal_ID.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
			_Fd_Texto(objRS, sPrefixo + "tall_fkey", cabecalho.Condicao_Pagamento_ID);
			_Fd_Texto(objRS, sPrefixo + "mone_fkey", cabecalho.Moeda_Estrangeira_ID);
			_Fd_Texto(objRS, sPrefixo + "sopo_fkey", cabecalho.Tipo_Pedido_Venda_ID);
			objRS.Fd(sPrefixo + "desp_acce", cabecalho.Valor_Despesas_Acessorias, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
			objRS.Fd(sPrefixo + "disc_valo", cabecalho.Desconto_Valor, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
			objRS.Fd(sPrefixo + "carr_valo", cabecalho.Valor_Frete, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
			_Fd_Texto(objRS, sPrefixo + "cana_fkey", cabecalho.CRM_Canal_Relacionamento_ID);
			// The header row is inserted before any item row.
			objRS.CreateSQL();
			objConexao.Executar_Sql(objRS.SQL);
			
			List<TItem> itens;
			// With itemUnico only that item is written; otherwise every item of the document is
			// written in its current order.
			if (itemUnico != null) {
				itens = new List<TItem>();
				itens.Add(itemUnico);
			}
			else {
				itens = Itens_Venda.ToList();
			}
			
			// iTotal counts all items of the document, not just the list written. When writing all
			// items, iOrdem is the position 1, 2, 3 and so on. For a single item, its own Ordem is
			// used, or iTotal when Ordem is unset (int.MinValue). Example: a document of 5 items
			// and a single item with no Ordem gives orde 5; one with Ordem 3 gives 3.
			int iTotal = Itens_Venda.Count();
			int iOrdem = 0;
			foreach (TItem item in itens) {
				IVenda_Item i = Item_Venda(item);
				iOrdem++;
				if (itemUnico != null) {
					iOrdem = i.Ordem == int.MinValue ? iTotal : i.Ordem;
				}
				
				objRS = new SQLEdit();
				objRS.AddNew(Interceptacao_Tabela + "_Iten", SQLEdit.eType.Sql_Server);
				objRS.Fd("iflx_tag", tag.ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
				objRS.Fd("iflx_sessa_id", iSessao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd("iflx_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
				_Fd_Texto(objRS, sPrefixo_Item + "pkey", i.Pkey);
				// The item's link to the header is written only for a saved header; otherwise the
				// column is left out of the insert.
				if (cabecalho.ID != int.MinValue) {
					objRS.Fd(sPrefixo_Item + "selo_fkey", cabecalho.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
				}
				_Fd_Texto(objRS, sPrefixo_Item + "prod_fkey", i.Produto_ID);
				objRS.Fd(sPrefixo_Item + "orde", iOrdem, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "qty", i.Quantidade, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "orig_pric", i.Preco_Original, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "unit_pric", i.Unitario, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "perc_ipi", i.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "prod_sell_price", i.Preco_Venda_Produto, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				// The delivery columns are added to this same item insert.
				_Preencher_Entrega_Interceptacao(objRS, item);
				objRS.Fd(sPrefixo_Item + "cust_invo", i.Pedido_Cliente, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
				objRS.Fd(sPrefixo_Item + "pric_list", i.Lista_Preco.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
				objRS.Fd(sPrefixo_Item + "fator_liquidez", i.Fator_Liquidez, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "preco_moeda_estrangeira", i.Preco_Moeda_Estrangeira, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				objRS.Fd(sPrefixo_Item + "cotacao_moeda", i.Cotacao_Moeda, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				_Fd_Texto(objRS, sPrefixo_Item + "almx_fkey", i.Almoxarifado_ID);
				objRS.Fd(sPrefixo_Item + "num_item_pc", i.Numero_Item_Pedido_Cliente, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
				// DateTime.MinValue means no delivery date and is stored as NULL.
				if (i.Data_Entrega == DateTime.MinValue) {
					objRS.Fd(sPrefixo_Item + "entrega_fabrica", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
				}
				else {
					objRS.Fd(sPrefixo_Item + "entrega_fabrica", i.Data_Entrega, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime, 0, false);
				}
				
				// The twenty free numeric fields go into columns numbered with two digits: index 0
				// gives joke_numeric_01 and index 19 gives joke_numeric_20.
				decimal[] campos = new decimal[] {
					i.Campo_Livre_Numerico_01, i.Campo_Livre_Numerico_02, i.Campo_Livre_Numerico_03, i.Campo_Livre_Numerico_04,
					i.Campo_Livre_Numerico_05, i.Campo_Livre_Numerico_06, i.Campo_Livre_Numerico_07, i.Campo_Livre_Numerico_08,
					i.Campo_Livre_Numerico_09, i.Campo_Livre_Numerico_10, i.Campo_Livre_Numerico_11, i.Campo_Livre_Numerico_12,
					i.Campo_Livre_Numerico_13, i.Campo_Livre_Numerico_14, i.Campo_Livre_Numerico_15, i.Campo_Livre_Numerico_16,
					i.Campo_Livre_Numerico_17, i.Campo_Livre_Numerico_18, i.Campo_Livre_Numerico_19, i.Campo_Livre_Numerico_20
				};
				for (int iCampo = 0; iCampo < campos.Length; iCampo++) {
					objRS.Fd(string.Format("{0}joke_numeric_{1:00}", sPrefixo_Item, iCampo + 1), campos[iCampo], SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
				}
				objRS.CreateSQL();
				objConexao.Executar_Sql(objRS.SQL);
			}
		}
		
		/// <summary>
		/// Os preços do item gravado na interceptação com a tag.
		/// </summary>
		private DataRow _Ler_Preco_Interceptacao(ConexaoSqlClient objConexao, Guid tag) {
			// Reads only the original and unit price of the item row written under the tag.
			// Returns null when no row exists.
			string sPrefixo_Item = "iflx_" + Interceptacao_Prefixo_Item + "_";
			DataSet dts = objConexao.Carregar_DataSet(string.Format(
				"SELECT {0}orig_pric AS orig_pric, {1}unit_pric AS unit_pric FROM {2}_Iten WHERE iflx_tag = '{3}'",
				sPrefixo_Item, sPrefixo_Item, Interceptacao_Tabela, tag));
			// Only the first row is used, which matches a write of a single item under the tag.
			if (dts.Tables[0].Rows.Count != 0) {
				return dts.Tables[0].Rows[0];
			}
			return null;
		}
		
		/// <summary>
		/// Leva ao item os preços que a regra do cliente mudou na interceptação, com um alerta para cada mudança.
		/// </summary>
		private static void _Aplicar_Preco_Interceptacao(IVenda_Item item, DataRow drAntes, DataRow drDepois, List<string> alertas) {
			// Without both the before and after rows there is nothing to compare, and the item is
			// left untouched.
			if (drAntes == null || drDepois == null) {
				return;
			}
			
			// The alert names the product by its code, or by its trimmed ID when the code is
			// blank.
			string sProduto = item.Produto_Codigo.IsNullOrWhiteSpace() ? item.Produto_ID.Trim() : item.Produto_Codigo.Trim();
			string[] campos = new string[] { "orig_pric", "unit_pric" };
			string[] nomes = new string[] { "preço original", "preço unitário" };
			for (int iCampo = 0; iCampo < campos.Length; iCampo++) {
				// A NULL after value is skipped. A NULL before value becomes decimal.MinValue, so
				// any non-null after value counts as a change. Example: before 10.00 and after
				// 9.50 sets the price to 9.50 and adds one alert.
				if (drDepois[campos[iCampo]] == DBNull.Value) {
					continue;
				}
				
				decimal dDepois = Convert.ToDecimal(drDepois[campos[iCampo]]);
				decimal dAntes = drAntes[campos[iCampo]] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(drAntes[campos[iCampo]]);
				if (dDepois == dAntes) {
					continue;
				}
				
				// The alert reports the value the item held just before the change, not the value
				// in the before row.
				decimal dAtual = iCampo == 0 ? item.Preco_Original : item.Unitario;
				if (iCampo == 0) {
					item.Preco_Original = dDepois;
				}
				else {
					item.Unitario = dDepois;
				}
				// The format shows two to four decimals, e.g. 1234.5 prints with .50 and 1.23456
				// with four places.
				alertas.Add(string.Format("Item {0}: a regra do cliente ajustou o {1} de {2:#,##0.00##} para {3:#,##0.00##}.",
					sProduto, nomes[iCampo], dAtual, dDepois));
			}
		}
		
		/// <summary>
		/// Adds a text column: NULL when the value is blank or whitespace, the trimmed text
		/// otherwise.
		/// </summary>
		protected static void _Fd_Texto(SQLEdit objRS, string sCampo, string sValor) {
			if (sValor.IsNullOrWhiteSpace()) {
				objRS.Fd(sCampo, "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
				return;
			}
			objRS.Fd(sCampo, sValor.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
		}
		
		/// <summary>
		/// Os itens de uma explosão, pela chave que liga os componentes ao kit.
		/// </summary>
		public List<TItem> Itens_Kit(string sChave) {
			// A blank key returns an empty list, so items outside a kit (blank Explosao_Chave)
			// never match. Both sides are trimmed and compared ignoring case.
			if (sChave.IsNullOrWhiteSpace()) {
				return new List<TItem>();
			}
			return Itens_Venda
				.Where(i => string.Equals(Item_Venda(i).Explosao_Chave.Trim(), sChave.Trim(), StringComparison.OrdinalIgnoreCase))
				.ToList();
		}
		
		/// <summary>
		/// Monta o kit do produto e o incorpora à venda. Os componentes entram como itens comuns.
		/// </summary>
		public Exception Adicionar_Kit(string sProduto_Pai_ID, decimal dQuantidade, int? iLista, out List<TItem> componentes,
			ConexaoSqlClient objConexao = null)
		{
			// sChave is a new GUID per call, shared by every component added here. Two additions
			// of the same kit therefore form separate groups for Itens_Kit and
			// Alterar_Quantidade_Kit.
			string sChave;
			
			componentes = new List<TItem>();
			// bFechar records that this method opened the connection and must close it.
			bool bFechar = false;
			try {
				if (sProduto_Pai_ID.IsNullOrWhiteSpace()) {
					return new MensagemInformativa_Exception("Informe o produto do kit.");
				}
				
				if (dQuantidade <= 0M) {
					return new MensagemInformativa_Exception("Informe a quantidade do kit.");
				}
				
				if (objConexao == null) {
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar = true;
				}
				
				Venda_Formacao_Preco formacao;
				// The price formation and the condition surcharge load before the sheet, so a
				// failure here adds no item.
				Exception excecao = _Formacao_Preco(objConexao, out formacao);
				if (excecao != null) {
					return excecao;
				}
				
				decimal dAcrescimo_Condicao;
				
				excecao = _Acrescimo_Condicao(objConexao, out dAcrescimo_Condicao);
				if (excecao != null) {
					return excecao;
				}
				
				// _Ficha_Kit returns the cached sheet when there is one, and null for a product
				// without a sheet.
				Ficha_Kit ficha = _Ficha_Kit(objConexao, sProduto_Pai_ID.Trim());
				
				if (ficha == null || ficha.Componentes.Count == 0) {
					return new MensagemInformativa_Exception(
						"O produto " + sProduto_Pai_ID.Trim() + " não tem ficha técnica com componentes para entrar como kit.");
				}
				
				sChave = Guid.NewGuid().ToString();
				foreach (Componente_Kit componente in ficha.Componentes) {
					// Component quantity is the accumulated sheet factor times the kit quantity,
					// rounded by the formation rules. Example: factor 2.5 and kit quantity 4 give
					// 10 before rounding.
					decimal dQtde = formacao.Arredondamento.Quantidade(componente.Fator * dQuantidade);
					TItem item = _Adicionar_Item_Venda(i => {
						i.Produto = new clsProduto(null) { Pkey = componente.Produto_ID };
						i.Produto_Codigo = componente.Produto_Codigo;
						i.Descricao_Produto = componente.Descricao;
						i.Apelido_Produto = componente.Apelido;
						i.Produto_Unidade = componente.Unidade;
						i.Produto_Situacao_Tributaria = componente.Situacao_Tributaria;
						i.Produto_Origem = componente.Origem;
						i.Quantidade = dQtde;
						i.Quantidade_Total = dQtde;
						i.Explosao_Produto_Pai_ID = sProduto_Pai_ID.Trim();
						i.Explosao_Chave = sChave;
						// The kit quantity is stored on each component; Alterar_Quantidade_Kit
						// needs it to rescale.
						i.Explosao_Quantidade_Pai = dQuantidade;
					});
					componentes.Add(item);
					
					Mudanca_Preco alteracao;
					excecao = _Precificar(formacao, item, iLista, false, dAcrescimo_Condicao, true, out alteracao);
					// A non-blank Motivo in the price change is turned into an error naming the
					// component.
					if (excecao == null && alteracao.Motivo.IsNullOrWhiteSpace() == false) {
						excecao = new MensagemInformativa_Exception(
							"Componente " + componente.Produto_Codigo + " do kit: " + alteracao.Motivo);
					}
					
					// On any error, every component added so far, including the current one, is
					// undone and the out list is cleared, so the caller gets an empty list with
					// the exception.
					if (excecao != null) {
						foreach (TItem item_ in componentes) {
							_Desfazer_Item_Venda(item_);
						}
						componentes.Clear();
						return excecao;
					}
				}
				return null;
			}
			catch (Exception exc) {
				// Exceptions are returned rather than thrown, including the nesting-depth error
				// raised by _Explodir.
				return exc;
			}
			finally {
				// Closes only a connection this method opened, and only if it is open.
				if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
					objConexao.Fechar();
				}
			}
		}
		
		/// <summary>
		/// Muda a quantidade do kit, refazendo a quantidade dos componentes na mesma proporção.
		/// </summary>
		public Exception Alterar_Quantidade_Kit(string sChave, decimal dQuantidade, ConexaoSqlClient objConexao = null) {
			bool bFechar = false;
			try {
				List<TItem> itens = Itens_Kit(sChave);
				if (itens.Count == 0) {
					return new MensagemInformativa_Exception("O kit não foi encontrado no " + Nome_Documento + ".");
				}
				
				if (dQuantidade <= 0M) {
					return new MensagemInformativa_Exception("Informe a quantidade do kit.");
				}
				
				// All components must share the same positive kit quantity, or the proportion
				// cannot be rebuilt.
				decimal dAnterior = Item_Venda(itens[0]).Explosao_Quantidade_Pai;
				if (dAnterior <= 0M || itens.Any(i => Item_Venda(i).Explosao_Quantidade_Pai != dAnterior)) {
					return new MensagemInformativa_Exception(
						"A quantidade do kit não está registrada nos componentes, e a proporção não pode ser refeita. Exclua o kit e inclua de novo.");
				}
				
				if (objConexao == null) {
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar = true;
				}
				
				// The connection is opened only after every check passes, just to load the
				// rounding rules.
				Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
				foreach (TItem item in itens) {
					IVenda_Item i = Item_Venda(item);
					// Each quantity is scaled by new/old kit quantity and then rounded. Example:
					// old 2, new 3 and component quantity 5 give 7.5 before rounding.
					i.Quantidade = arredondamento.Quantidade(i.Quantidade / dAnterior * dQuantidade);
					i.Quantidade_Total = arredondamento.Quantidade(i.Quantidade_Total / dAnterior * dQuantidade);
					i.Explosao_Quantidade_Pai = dQuantidade;
					// Each rescaled component is marked as edited.
					_Marcar_Item_Editado(item);
				}
				return null;
			}
			catch (Exception exc) {
				return exc;
			}
			finally {
				if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
					objConexao.Fechar();
				}
			}
		}
		
		/// <summary>
		/// Preço do componente de kit: o preço da ficha, quando houver; senão o formado pelo componente
		/// (ou pelo pai, se a ficha usa o preço do pai), primeiro pela lista 0 e depois pela lista pedida.
		/// </summary>
		private Exception _Formar_Componente_Kit(Venda_Formacao_Preco formacao, IVenda_Item i, int? iLista, IList<decimal> campos,
			out Venda_Preco_Formado preco)
		{
			// Returns null with preco null when the item is not a kit component or its product is
			// not on the sheet; the caller must read a null preco as no kit price.
			preco = null;
			if (i.Explosao_Chave.IsNullOrWhiteSpace() || i.Explosao_Produto_Pai_ID.IsNullOrWhiteSpace()) {
				return null;
			}
			
			Ficha_Kit ficha = _Ficha_Kit(formacao.Conexao, i.Explosao_Produto_Pai_ID.Trim());
			// Components are matched by trimmed product ID, and the first match on the exploded
			// sheet wins.
			Componente_Kit componente = ficha == null
				? null
				: ficha.Componentes.FirstOrDefault(c => c.Produto_ID == i.Produto_ID.Trim());
			
			if (componente == null) {
				return null;
			}
			
			// With a positive sheet price, the component is still formed so the lists come from
			// the cascade. The rounded sheet price then replaces the two price positions.
			if (componente.Preco_Ficha > 0M) {
				Venda_Preco_Formado cascata;
				Exception excecao_ = formacao.Formar(i.Produto_ID, iLista, campos, out cascata);
				if (excecao_ != null) {
					return excecao_;
				}
				decimal dFicha = formacao.Arredondamento.Unitario(componente.Preco_Ficha);
				preco = new Venda_Preco_Formado(cascata.Lista, dFicha, cascata.Lista_Sugerida, dFicha);
				return null;
			}
			
			// When the sheet sets Preco_Pai, the price is formed from the parent product instead
			// of the component.
			string sTabela = ficha.Preco_Pai ? i.Explosao_Produto_Pai_ID.Trim() : i.Produto_ID.Trim();
			Venda_Preco_Formado efetivo;
			// List 0 is tried first and accepted only without error and with a price above zero.
			// Otherwise the requested list is used, and its result and error are returned.
			// Example: list 0 yields 0, so iLista decides.
			if (formacao.Formar(sTabela, 0, campos, out efetivo) == null && efetivo.Preco > 0M) {
				preco = efetivo;
				return null;
			}
			return formacao.Formar(sTabela, iLista, campos, out preco);
		}
		
		/// <summary>
		/// A ficha do kit, com os componentes já explodidos (kits dentro de kits descem um nível a cada passada).
		/// </summary>
		private Ficha_Kit _Ficha_Kit(ConexaoSqlClient objConexao, string sProduto_ID) {
			// The cache is keyed by the ID as passed. A stored null marks a product without a
			// sheet, so it is not queried again.
			Ficha_Kit ficha;
			if (myFichas_Kit.TryGetValue(sProduto_ID, out ficha)) {
				return ficha;
			}
			
			// Table 0 of the result holds the header (preco_pai and multiplo), and table 1 holds
			// the component rows.
			DataSet fold = _Ler_Ficha(objConexao, sProduto_ID, null);
			
			if (fold.Tables[0].Rows.Count == 0) {
				myFichas_Kit[sProduto_ID] = null;
				return null;
			}
			
			DataRow cabecalho = fold.Tables[0].Rows[0];
			ficha = new Ficha_Kit {
				Preco_Pai = Convert.ToBoolean(cabecalho["preco_pai"]),
			};
			
			// The explosion starts at level 1 with the header multiple as the factor.
			_Explodir(objConexao, fold.Tables[1], Convert.ToDecimal(cabecalho["multiplo"]), 1, ficha.Componentes);
			
			myFichas_Kit[sProduto_ID] = ficha;
			return ficha;
		}
		
		/// <summary>
		/// Flattens the component rows depth first into one list, multiplying the factors down each
		/// branch. Going past cntKit_Niveis_Maximo levels throws, which stops a sheet that refers
		/// back to itself.
		/// </summary>
		private void _Explodir(ConexaoSqlClient objConexao, DataTable dtComponentes, decimal dFator, int iNivel,
			List<Componente_Kit> componentes)
		{
			if (iNivel > cntKit_Niveis_Maximo) {
				throw new MensagemInformativa_Exception(
					string.Format(
						"A ficha técnica do kit tem mais de {0} níveis. Confira se um componente não aponta para a própria ficha.",
						cntKit_Niveis_Maximo));
			}
			
			foreach (DataRow r in dtComponentes.Rows) {
				string sProduto_ID = r["prmi_prod_fkey"].ToString().Trim();
				// Factors accumulate: multiple 1, a row quantity of 2 and a nested row quantity of
				// 3 give a factor of 6 for the nested component.
				decimal dFator_Item = dFator * Convert.ToDecimal(r["prmi_qty"]);
				
				// A row with usa_filhos is replaced by the components of its own sheet, read with
				// the optional offline key. No component is added for that row itself.
				if (Convert.ToBoolean(r["usa_filhos"])) {
					Guid? prmo_offline = r["prmi_offline_prmo_fkey"] == DBNull.Value ? (Guid?)null : (Guid)r["prmi_offline_prmo_fkey"];
					DataSet fold = _Ler_Ficha(objConexao, sProduto_ID, prmo_offline);
					_Explodir(objConexao, fold.Tables[1], dFator_Item, iNivel + 1, componentes);
					continue;
				}
				
				componentes.Add(new Componente_Kit {
					Produto_ID = sProduto_ID,
					Produto_Codigo = r["prod_bar__code"].ToString(),
					Descricao = r["prod_desc"].ToString(),
					Apelido = r["prod_alia"].ToString(),
					Unidade = r["prod_unit"].ToString(),
					Situacao_Tributaria = r["prod_trib_situ"].ToString(),
					Origem = r["prod_trib_situ_a"].ToString(),
					Fator = dFator_Item,
					Preco_Ficha = Convert.ToDecimal(r["prmi_sell_price"]),
				});
			}
		}
		
		/// <summary>
		/// Runs the stored procedure for the product, passing DBNull when there is no offline key,
		/// and returns its data set.
		/// </summary>
		private static DataSet _Ler_Ficha(ConexaoSqlClient objConexao, string sProduto_ID, Guid? prmo_offline) {
			Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Venda_Kit_Componentes");
			cmd.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID);
			cmd.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, prmo_offline.HasValue ? (object)prmo_offline.Value : DBNull.Value);
			objConexao.Carregar_Stored_Procedure(cmd);
			return cmd.Retorno_DataSet;
		}
		
		/// <summary>
		/// Descarta a memória da moeda: a cotação, as referências dos itens e o parâmetro da lista própria.
		/// </summary>
		protected void _Limpar_Moeda() {
			// After this reset, Cotacao falls back to the item rates again and Lista_Moeda_Propria
			// re-reads the parameter.
			myCotacao = 0M;
			myMoeda_Referencia = new Dictionary<IVenda_Item, decimal>();
			myLista_Moeda_Propria = null;
		}
		
		/// <summary>
		/// O parâmetro ERP_VENDAS_MOEDA_LISTA_PROPRIA, lido uma vez e guardado.
		/// </summary>
		public bool Lista_Moeda_Propria(ConexaoSqlClient objConexao) {
			if (myLista_Moeda_Propria.HasValue == false) {
				// Only the value "1" gives true; the default "0" or any other value gives false.
				// The result is cached until _Limpar_Moeda.
				myLista_Moeda_Propria = clsParametro.Pegar(objConexao, cntERP_VENDAS_MOEDA_LISTA_PROPRIA, "0").Valor.ToString().Trim() == "1";
			}
			return myLista_Moeda_Propria.Value;
		}
		
		/// <summary>
		/// O percentual de desconto do preço em moeda estrangeira sobre o preço original em moeda.
		/// </summary>
		public decimal Desconto_Moeda(TItem item) {
			IVenda_Item i = Item_Venda(item);
			if (i == null || i.Preco_Moeda_Estrangeira_Original <= 0M) {
				return 0M;
			}
			// Percent = (1 − price/original) × 100, rounded to 2 places away from zero. Example:
			// original 10.00 and price 8.50 give 15.00; a price above the original gives a
			// negative result.
			return Math.Round((1M - i.Preco_Moeda_Estrangeira / i.Preco_Moeda_Estrangeira_Original) * 100M, 2, MidpointRounding.AwayFromZero);
		}
		
		/// <summary>
		/// Define a lista em moeda do item, mantendo o desconto em moeda atual.
		/// </summary>
		public Exception Definir_Lista_Moeda(TItem item, decimal dLista_Moeda, ConexaoSqlClient objConexao = null) {
			IVenda_Item i = item == null ? null : Item_Venda(item);
			// Keeps the item's current currency discount and applies it over the new list price.
			return _Definir_Moeda_Pela_Lista(item, i, dLista_Moeda, i == null ? 0M : Desconto_Moeda(item), objConexao);
		}
		
		/// <summary>
		/// Define o desconto em moeda do item sobre a lista em moeda atual.
		/// </summary>
		public Exception Definir_Desconto_Moeda(TItem item, decimal dPercentual, ConexaoSqlClient objConexao = null) {
			// Only the upper bound is checked here; the percentage must not exceed 100.
			if (dPercentual > 100M) {
				return new MensagemInformativa_Exception("O desconto em moeda não pode passar de 100%.");
			}
			IVenda_Item i = item == null ? null : Item_Venda(item);
			return _Definir_Moeda_Pela_Lista(item, i, i == null ? 0M : i.Preco_Moeda_Estrangeira_Original, dPercentual, objConexao);
		}
		
		/// <summary>
		/// Grava a lista e o preço em moeda do item e reaplica a moeda, mantendo o unitário em real já informado.
		/// </summary>
		private Exception _Definir_Moeda_Pela_Lista(TItem item, IVenda_Item i, decimal dLista_Moeda, decimal dPercentual, ConexaoSqlClient objConexao) {
			bool bFechar = false;
			try {
				if (i == null) {
					return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");
				}
				
				if (Moeda_Ligada == false) {
					return new MensagemInformativa_Exception("A lista em moeda só vale para " + Nome_Documento + " em moeda estrangeira.");
				}
				
				if (Cotacao <= 0M) {
					return new MensagemInformativa_Exception("Informe a cotação da moeda estrangeira.");
				}
				
				if (dLista_Moeda < 0M) {
					return new MensagemInformativa_Exception("A lista em moeda não pode ser negativa.");
				}

				// The checks that need no database come first; the connection is opened only for
				// the parameter and the rounding rules.
				if (objConexao == null) {
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar = true;
				}

				if (Lista_Moeda_Propria(objConexao) == false) {
					return new MensagemInformativa_Exception("Nesta base a lista em moeda é o próprio preço em moeda. Informe o preço em moeda.");
				}

				Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
				// The list is rounded to 2 places and the price = list × (1 − pct/100), rounded
				// again. Example: list 12.345 becomes 12.35, and 10% gives 11.115, stored as
				// 11.12.
				decimal dPreco_Moeda = Math.Round(dLista_Moeda, 2, MidpointRounding.AwayFromZero);
				
				i.Preco_Moeda_Estrangeira_Original = dPreco_Moeda;
				i.Preco_Moeda_Estrangeira = Math.Round(dPreco_Moeda * (1M - dPercentual / 100M), 2, MidpointRounding.AwayFromZero);
				// The unit price in reais is saved before the currency is applied and restored
				// when positive, so a price already entered survives; a zero price keeps the value
				// converted from the currency.
				decimal dPreco_Real = i.Unitario;
				
				Venda_Documento<TItem>._Aplicar_Preco_Moeda(i, Percentual_Desconto_Item(item), Cotacao, arredondamento, true);
				if (dPreco_Real > 0M) {
					i.Unitario = dPreco_Real;
				}
				// The currency reference is recorded only after the prices settle.
				_Referenciar_Moeda(i);
				
				// The item may not belong to the document yet; only a member is marked edited and
				// the document flagged as changed.
				if (Itens_Venda.Contains(item)) {
					_Marcar_Item_Editado(item);
					_Marcar_Alterado();
				}
				
				return null;
			}
			catch (Exception exc) {
				return exc;
			}
			finally {
				if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
					objConexao.Fechar();
				}
			}
		}
		
		/// <summary>
		/// Returns 0 when currency is off. Otherwise it returns the cached rate when positive, or
		/// else the first positive item rate in Ordem order. The getter does not store the value it
		/// finds.
		/// </summary>
		public decimal Cotacao {
			get {
				if (!Moeda_Ligada) {
					return 0M;
				}
				if (myCotacao > 0M) {
					return myCotacao;
				}
				IVenda_Item i = Itens_Venda.Select(j => Item_Venda(j)).OrderBy(j => j.Ordem).FirstOrDefault(j => j.Cotacao_Moeda > 0M);
				return i == null ? 0M : i.Cotacao_Moeda;
			}
		}
	}
}
