/*
 * Adds customer-specific behaviour to the generic sales document, switched on by Especifico_AZ or
 * reached through the Renlatra members. On the AZ side, the seller participation (V1, V2, V3)
 * comes from the customer or from the first item, is cached in myAZ_Participacao and is written
 * onto every item. Commission is worked out from the average discount against list price, placed
 * in a discount-band table cached in myAZ_Faixas_Comissao. On the Renlatra side, a price formation
 * is built from a stored-procedure row, the user's directives and a tax calculation, is checked
 * against limits, and is written back onto the item. Its inputs go into free numeric fields so
 * that opening the formation again reloads them. Methods that take an optional connection open one
 * when none is given, and close it in finally only when they opened it themselves.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
	public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
	{
		/// <summary>Participação dos vendedores (V1, V2 e V3 respectivamente) lida do
		/// cadastro do cliente e aplicada aos itens do documento.</summary>
		protected void _AZ_Padroes_Cliente(CALTARIX.ConexaoSqlClient objConexao, DataRow dr)
		{
			// Outside AZ, myAZ_Participacao is left untouched, so _AZ_Participacao_Atual will
			// later fall back to the reference item.
			if (!Especifico_AZ) return;

			string[] aColunas_Comissao = { 
				"cust_sell_1_comissao_perc", 
				"cust_sell_2_comissao_perc", 
				"cust_sell_3_comissao_perc" };

			DataRow drComissao = dr;

			// The row passed in may lack the three commission columns. In that case they are
			// reloaded from Customer by cust_pkey, with single quotes in the key doubled so the
			// key stays one SQL string literal.
			if (!aColunas_Comissao.All(Col => dr.Table.Columns.Contains(Col)))
				{
				string sPkey = dr["cust_pkey"].ToString().Trim().Replace("'", "''");
				DataTable dtComissao = objConexao.Carregar_DataSet("SELECT " + String.Join(", ", aColunas_Comissao) +
					" FROM Customer WHERE cust_pkey = '" + sPkey + "'").Tables[0];

				// When no customer row is found, drComissao stays null and the next step turns all
				// three shares into zero.
				drComissao = dtComissao.Rows.Count == 0 ? null : dtComissao.Rows[0];
				}

			// Array positions 0, 1 and 2 follow aColunas_Comissao, meaning V1, V2 and V3, and
			// DBNull becomes zero. For example, columns 60, 40 and NULL give {60, 40, 0}.
			myAZ_Participacao = aColunas_Comissao.Select(Col => drComissao == null || drComissao[Col] == DBNull.Value
				? decimal.Zero : Convert.ToDecimal(drComissao[Col])).ToArray();

			// Every item already in the document is overwritten with the customer's shares.
			_AZ_Aplicar_Participacao();
		}

		/// <summary>Participação de referência: a do cliente ou, na falta, a do item
		/// de menor ordem.</summary>
		private decimal[] _AZ_Participacao_Atual()
		{
			// Once set, by the customer or by an earlier call, the cached array is returned as is,
			// so later edits to items don't change it.
			if (myAZ_Participacao != null) return myAZ_Participacao;

			// The reference item is the one with the lowest Ordem. An empty document gives null
			// and therefore three zeros, and that zero array is cached as well.
			IVenda_Item itemReferencia = Itens_Venda.Select(Item_Venda)
				.OrderBy(Item => Item.Ordem).FirstOrDefault();

			myAZ_Participacao = itemReferencia == null
				? new decimal[] { decimal.Zero, decimal.Zero, decimal.Zero }
				: new[] { itemReferencia.Comissao_Aliquota_V1,
						  itemReferencia.Comissao_Aliquota_V2,
						  itemReferencia.Comissao_Aliquota_V3 };

			return myAZ_Participacao;
		}

		/// <summary>
		/// Copies the current participation onto every item, with index 0 going to V1, 1 to V2 and
		/// 2 to V3.
		/// </summary>
		private void _AZ_Aplicar_Participacao()
		{
			decimal[] aParticipacao = _AZ_Participacao_Atual();

			foreach (TItem item in Itens_Venda)
				{
				IVenda_Item i = Item_Venda(item);
				i.Comissao_Aliquota_V1 = aParticipacao[0];
				i.Comissao_Aliquota_V2 = aParticipacao[1];
				i.Comissao_Aliquota_V3 = aParticipacao[2];
				}
		}

		/// <summary>Apuração da comissão pelo desconto médio praticado sobre o preço de
		/// lista, enquadrado na tabela de faixas de desconto.</summary>
		private Venda_AZ_Comissao _AZ_Apurar_Comissao(CALTARIX.ConexaoSqlClient objConexao)
		{
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			List<IVenda_Item> itens = Itens_Venda.Select(Item_Venda).ToList();

			decimal dValor_Liquido = 0, dValor_Tabela = 0, dValor_Total = 0;

			foreach (IVenda_Item item in itens)
				{
				// A positive Fator_Liquidez divides the unit price, rounded to 4 places; zero or
				// negative keeps Unitario. For example, 110 / 1.1 gives 100.0000.
				decimal dUnitario_Liquido = item.Fator_Liquidez > 0
					? Math.Round(item.Unitario / item.Fator_Liquidez, 4, MidpointRounding.AwayFromZero)
					: item.Unitario;

				// Net value is rounded to 2 places per item before it is summed, so the total is a
				// sum of rounded line values.
				dValor_Liquido += Math.Round(item.Quantidade_Total * dUnitario_Liquido, 2, MidpointRounding.AwayFromZero);
				// The list-price value is accumulated unrounded, because it only serves as the
				// denominator of the average discount.
				dValor_Tabela += item.Preco_Original * item.Quantidade_Total;

				decimal dValor_Item = Math.Round(item.Quantidade_Total * item.Unitario, 2, MidpointRounding.AwayFromZero);
				// Gross value is the line value plus IPI as a percentage plus the ICMS-ST amount,
				// rounded per item. For example, 10 × 100 = 1000, with 5% IPI gives 1050, plus 20
				// of ST gives 1070.
				dValor_Total += Math.Round(dValor_Item * (1 + item.IPI_Aliquota / 100) + item.ICMS_ST_Valor, 2, MidpointRounding.AwayFromZero);
				}

			// The header discount percentage is taken off the gross total only. The net and list
			// values stay as they are.
			dValor_Total -= dValor_Total * cabecalho.Desconto_Percentual / 100;

			// The average discount is 100 − net × 100 / list, or zero when there are no items or
			// no list value, which keeps it from dividing by zero. For example, net 900 on list
			// 1000 gives 10; net 1100 gives −10, which means overprice.
			decimal dDesconto_Medio = itens.Count > 0 && dValor_Tabela > 0 ? 100 - dValor_Liquido * 100 / dValor_Tabela : 0;
			// Extra expenses are added as discount points, so they can push the document into a
			// worse band.
			dDesconto_Medio += cabecalho.Comissao_Despesas_Extras_Percentual;

			// This call also loads myAZ_Faixas_Comissao on first use, and the band lookup further
			// down depends on that, so it must run first. The discount is rounded to 2 places for
			// band placement.
			decimal dBase_Real = _AZ_Base_Real_Comissao(objConexao, Math.Round(dDesconto_Medio, 2, MidpointRounding.AwayFromZero));

			//PIS/COFINS de 3,65% até o fim da regra antiga, desde então 9,25%
			decimal dPIS_COFINS = cabecalho.Data_Emissao.Date <= cntAZ_FIM_PIS_COFINS_ANTIGO ? 3.65m : 9.25m;

			// Base_Valor is the net value minus PIS/COFINS as a percentage of the discounted gross
			// total. Each seller's base is the header percentage scaled by the real base; for
			// example, 50 × 80 / 100 gives 40.00. Desconto_Medio is stored unrounded.
			Venda_AZ_Comissao res = new Venda_AZ_Comissao()
				{
				Base_Valor = Math.Round(dValor_Liquido - dValor_Total * dPIS_COFINS / 100, 2, MidpointRounding.AwayFromZero),
				Desconto_Medio = dDesconto_Medio,
				Base_Real_Percentual = dBase_Real,
				Base_Apurada_V1 = Math.Round(cabecalho.Comissao_Base_Percentual_V1 * dBase_Real / 100, 2, MidpointRounding.AwayFromZero),
				Base_Apurada_V2 = Math.Round(cabecalho.Comissao_Base_Percentual_V2 * dBase_Real / 100, 2, MidpointRounding.AwayFromZero),
				Base_Apurada_V3 = Math.Round(cabecalho.Comissao_Base_Percentual_V3 * dBase_Real / 100, 2, MidpointRounding.AwayFromZero)
				};

			// "Usada" indica a faixa que o desconto médio enquadrou
			decimal dDesconto_Enquadramento = Math.Round(dDesconto_Medio, 2, MidpointRounding.AwayFromZero);
			// Bands are in ascending order, so LastOrDefault picks the highest threshold that is
			// not above the discount, the same band the loop in _AZ_Base_Real_Comissao stops on.
			// Null means the discount is below every band, so no band is marked. ReferenceEquals
			// works because the list holds the same tuple instances.
			Tuple<decimal, decimal> oFaixa_Usada = myAZ_Faixas_Comissao.LastOrDefault(Faixa => Faixa.Item1 <= dDesconto_Enquadramento);

			res.Faixas = myAZ_Faixas_Comissao.Select(Faixa => new Venda_AZ_Faixa_Comissao()
				{ Desconto_Ate = Faixa.Item1, Base_Percentual = Faixa.Item2, Usada = ReferenceEquals(Faixa, oFaixa_Usada) }).ToList();

			// The label uses the unrounded discount. Values from −0.5 to 0.5 inclusive fall into
			// A, above that into C, and below it into B.
			if (dDesconto_Medio > 0.5m)
				{
				res.Etiqueta = "C";
				res.Etiqueta_Descricao = "C - Desconto";
				}
			else if (dDesconto_Medio < -0.5m)
				{
				res.Etiqueta = "B";
				res.Etiqueta_Descricao = "B - Overprice";
				}
			else
				{
				res.Etiqueta = "A";
				res.Etiqueta_Descricao = "A - Lista de Preço";
				}

			return res;
		}

		/// <summary>Percentual de base da comissão na faixa da "Comission_Table_Discount"
		/// que enquadra o desconto médio; 100 quando nenhuma faixa o enquadra.</summary>
		private decimal _AZ_Base_Real_Comissao(CALTARIX.ConexaoSqlClient objConexao, decimal dDesconto_Medio)
		{
			//as faixas são carregadas uma única vez por documento
			if (myAZ_Faixas_Comissao == null)
				myAZ_Faixas_Comissao = objConexao.Carregar_DataSet(
					"SELECT ctds_discount_perc, ctds_comission_base_perc FROM Comission_Table_Discount ORDER BY ctds_discount_perc")
					.Tables[0].Rows.Cast<DataRow>()
					.Select(Row => Tuple.Create(
						Convert.ToDecimal(Row["ctds_discount_perc"]),
						Convert.ToDecimal(Row["ctds_comission_base_perc"])))
					.ToList();

			// The result stays 100 when the table is empty or the discount is below the first
			// threshold. For bands (5, 90) and (10, 80): discount 3 gives 100, 7 gives 90 and 12
			// gives 80. The early break relies on the ascending ORDER BY.
			decimal dBase = 100;
			foreach (var oFaixa in myAZ_Faixas_Comissao)
				{
				if (oFaixa.Item1 > dDesconto_Medio)
					break;
				dBase = oFaixa.Item2;
				}

			return dBase;
		}

		/// <summary>
		/// Problems are added as Nao_Permitido restrictions instead of being thrown, so the caller
		/// sees all of them at once. The contract administrator check applies only to orders, not
		/// to quotes.
		/// </summary>
		protected void _AZ_Validar(bool bOrcamento, string sFuncionario_Administrativo_ID, List<clsRestricoes_Item> restricoes)
		{
			if (!Especifico_AZ)
				return;

			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			string sContexto = bOrcamento ? "Orçamento" : "Pedido";

			decimal[] aParticipacao = _AZ_Participacao_Atual();
			// The sum must be exactly 100, so three shares of 33.33 (total 99.99) are rejected.
			if (aParticipacao.Sum() != 100)
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
					$"A soma das participações do Vendedor 1, 2 e 3 deve resultar em 100% (hoje {aParticipacao.Sum():N2}%).", "");

			if (cabecalho.Vendedor_Emitente_ID.IsNullOrWhiteSpace())
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
					$"O Vendedor que Efetiva o {sContexto} é obrigatório.", "");

			// A year of 1900 or earlier, such as DateTime.MinValue, is treated as no date entered.
			if (cabecalho.Data_Solicitacao.Year <= 1900)
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
					"A Data de Solicitação do documento é obrigatória.", "");

			if (!bOrcamento && sFuncionario_Administrativo_ID.IsNullOrWhiteSpace())
				Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
					"A definição de Administrador do Contrato é obrigatória.", "");

			foreach (TItem item in Itens_Venda)
				{
				IVenda_Item oItem = Item_Venda(item);
				// The allowed range is 0 to 3 inclusive, and each item outside it gets its own
				// restriction.
				if (oItem.Criticidade < 0 || oItem.Criticidade > 3)
					Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
						$"O item {oItem.Produto_Codigo.Trim()} está com criticidade {oItem.Criticidade}. A criticidade vai de 0 a 3.", "");
				}
			}

		/// <summary>Completa a Data de Solicitação com a hora atual.</summary>
		protected void _AZ_Hora_Solicitacao()
		{
			if (!Especifico_AZ)
				return;

			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			// An empty date is left empty so that _AZ_Validar still reports it.
			if (cabecalho.Data_Solicitacao.Year <= 1900)
				return;

			DateTime hoje = DateTime.Now;
			// Keeps the chosen day and replaces its time with the current local time to the
			// second. For example, a date at 00:00 becomes the same day at the current hh:mm:ss.
			cabecalho.Data_Solicitacao = cabecalho.Data_Solicitacao.Date.Add(new TimeSpan(hoje.Hour, hoje.Minute, hoje.Second));
			}

		/// <summary>Indica se o parâmetro "PV_QUICK_SYSTEM" está ativo.</summary>
		public static bool AZ_Quick_System_Ligado(CALTARIX.ConexaoSqlClient objConexao = null)
		{
			// Returns false for non-AZ companies without opening any connection.
			if (!Especifico_AZ)
				return false;

			// Records whether this method created the connection, so a connection supplied by the
			// caller is never closed here.
			bool bConectou_Aqui = false;
			try
				{
				if (objConexao == null)
					{
					objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConectou_Aqui = true;
					}

				// The return inside try still runs the finally block, which closes a connection
				// opened locally.
				return _Parametro_Ativo(objConexao, cntPV_QUICK_SYSTEM);
				}
			finally
				{
				if (bConectou_Aqui && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
				}
			}

		/// <summary>Produto e chave do item selecionado, desde que o produto possua
		/// ficha técnica.</summary>
		/// <returns>null quando o produto possui ficha técnica; caso contrário, a
		/// exceção com a mensagem.</returns>
		public Exception AZ_Produto_Quick_System(TItem item, out string sProduto_ID, out string sItem_Chave, CALTARIX.ConexaoSqlClient objConexao = null)
			{
			// Both out values start empty, so every early return leaves them defined.
			sProduto_ID = string.Empty;
			sItem_Chave = string.Empty;

			bool bConectou_Aqui = false;
			try
				{
				// The item must belong to this document, and a null item gets the same message.
				if (item == null || !Itens_Venda.Contains(item))
					return new MensagemInformativa_Exception("Selecione um produto primeiro.");

				IVenda_Item oItem = Item_Venda(item);

				if (objConexao == null)
					{
					objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConectou_Aqui = true;
					}

				object oPrmo_ID = objConexao.Pegar_Campo(
					"SELECT prod_prmo_fkey FROM Product WHERE prod_pkey = '" + oItem.Produto_ID.Trim().Replace("'", "''") + "'", null);

				// The product counts as having a technical sheet when prod_prmo_fkey is neither
				// missing nor NULL.
				bool bTemFicha = oPrmo_ID != null && oPrmo_ID != DBNull.Value;

				if (!bTemFicha)
					return new MensagemInformativa_Exception("O produto " + oItem.Produto_Codigo.Trim() + " não possui ficha técnica.");

				sProduto_ID = oItem.Produto_ID.Trim();
				// Only items already saved (ID > 0) give their key; new items return an empty key.
				sItem_Chave = oItem.ID > 0 ? (oItem.Pkey ?? string.Empty).Trim() : string.Empty;
				return null;
				}
			catch (Exception erro)
				{
				// Any failure, including a connection error, is returned as the result instead of
				// being thrown.
				return erro;
				}
			finally
				{
				if (bConectou_Aqui && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
				}
			}

		/// <summary>Substituição de um item por um novo do mesmo produto: quantidade,
		/// entrega, almoxarifado, pedido do cliente, observações e criticidade são
		/// preservados, e os campos do documento são copiados do original.</summary>
		public Exception AZ_Substituir_Item_Quick_System(TItem item, out TItem novo, out List<clsRestricoes_Item> restricoes, out List<string> alertas, CALTARIX.ConexaoSqlClient objConexao = null)
			{
			// Outs are set up first so that the caller gets an empty item and empty lists on every
			// early return.
			novo = default(TItem);
			restricoes = new List<clsRestricoes_Item>();
			alertas = new List<string>();

			bool bConectou_Aqui = false;
			try
				{
				if (item == null || !Itens_Venda.Contains(item))
					return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");

				if (objConexao == null)
					{
					objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConectou_Aqui = true;
					}

				IVenda_Item oOriginal = Item_Venda(item);

				// a Lista_Preco do item original guarda o indicador: a substituição o replica
				int? intLancamento_ID = int.TryParse((oOriginal.Lista_Preco ?? string.Empty).Trim(), out int i) ? (int?)i : null;

				// A Lista_Preco of " 12 " passes 12, while a blank or non-numeric value passes
				// null. An error from Novo_Item ends the replacement.
				Exception erro = Novo_Item(oOriginal.Produto_ID, intLancamento_ID, out TItem oNovo, objConexao);
				if (erro != null)
					return erro;

				IVenda_Item oSubstituto = Item_Venda(oNovo);

				// These values are copied after creation so they override whatever defaults
				// Novo_Item filled in.
				oSubstituto.Quantidade = oOriginal.Quantidade;
				oSubstituto.Quantidade_Total = oOriginal.Quantidade_Total;
				oSubstituto.Data_Entrega = oOriginal.Data_Entrega;
				oSubstituto.Almoxarifado_ID = oOriginal.Almoxarifado_ID;
				oSubstituto.Pedido_Cliente = oOriginal.Pedido_Cliente;
				oSubstituto.Numero_Item_Pedido_Cliente = oOriginal.Numero_Item_Pedido_Cliente;
				oSubstituto.Observacoes = oOriginal.Observacoes;
				oSubstituto.Criticidade = oOriginal.Criticidade;

				_Copiar_Campos_Documento(oOriginal, oSubstituto);

				// The factory delivery date is copied only when both items are order items.
				if (oOriginal is clsPedido_Venda_Item oPedido_Original && oSubstituto is clsPedido_Venda_Item oPedido_Substituto)
					oPedido_Substituto.Data_Entrega_Fabrica = oPedido_Original.Data_Entrega_Fabrica;

				// Substituir_Item performs the swap and fills the output item, restrictions and
				// alerts.
				return Substituir_Item(item, oNovo, out novo, out restricoes, out alertas, objConexao);
				}
			catch (Exception erro)
				{
				return erro;
				}
			finally
				{
				if (bConectou_Aqui && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
				}
			}

		/// <summary>Indica se a empresa logada usa a customização Renlatra.</summary>
		public static bool Especifico_Renlatra
			{
			get
				{
				// A missing Empresa counts as an empty customization ID, and the comparison is
				// trimmed and ignores case.
				return string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_RENLATRA, StringComparison.OrdinalIgnoreCase);
				}
			}

		/// <summary>Monta a formação de preço do item a partir dos dados do produto e do
		/// cliente, define o modo conforme as diretivas do usuário e, fora da exportação,
		/// apura o ICMS.</summary>
		public Exception Renlatra_Abrir_Formacao(TItem rascunho, out Venda_Renlatra_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
			{
			formacao = null;

			bool bConectou_Aqui = false;
			try
				{
				// The draft must already have a product, because the stored procedure and the tax
				// calculation are keyed by it.
				if (rascunho == null || Item_Venda(rascunho).Produto_ID.IsNullOrWhiteSpace())
					return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");

				if (objConexao == null)
					{
					objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConectou_Aqui = true;
					}

				DataRow dados;
				Exception erro = _Renlatra_Dados(objConexao, Item_Venda(rascunho).Produto_ID, out dados);
				if (erro != null)
					return erro;

				Venda_Renlatra_Formacao_Preco oFormacao = _Renlatra_Montar_Formacao(rascunho, dados);

				// The mode is set after the formation is built, because the formation object must
				// exist to receive it.
				erro = _Renlatra_Modo(objConexao, oFormacao);
				if (erro != null)
					return erro;

				// Export documents (Moeda_Ligada) skip the tax calculation, so the formation's
				// ICMS fields keep their initial values.
				if (!oFormacao.Exportacao)
					{
					erro = _Renlatra_ICMS(objConexao, rascunho, oFormacao, dados);
					if (erro != null)
						return erro;
					}

				// Calculation runs last so the result reflects the mode and the ICMS values.
				oFormacao.Calcular();
				formacao = oFormacao;
				return null;
				}
			catch (Exception erro)
				{
				return erro;
				}
			finally
				{
				if (bConectou_Aqui && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
				}
			}

		/// <summary>Restrições dos valores da formação que estão fora dos limites; a
		/// diretiva de formação livre as libera.</summary>
		public static List<clsRestricoes_Item> Renlatra_Restricoes(Venda_Renlatra_Formacao_Preco formacao)
			{
			List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
			// A null formation gives an empty list, never null.
			if (formacao == null)
				return restricoes;

			// Each out-of-limit description becomes a Requer_Autorizacao restriction tied to the
			// free-formation directive, which is the directive that can authorise it.
			foreach (string sDescricao in formacao.Fora_Dos_Limites())
				restricoes.Add(new clsRestricoes_Item()
					{ Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, Descricao = sDescricao, Diretiva = cntDRTV_RENLATRA_FORMACAO_PRECO_LIVRE });

			return restricoes;
			}

		/// <summary>Aplica o preço formado ao rascunho e guarda os campos de apoio da
		/// formação nos campos livres do item. Com Moeda_Ligada o preço é definido na
		/// moeda do documento; sem ela vira o preço original do item.</summary>
		public Exception Renlatra_Aplicar_Formacao(TItem rascunho, Venda_Renlatra_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
			{
			bool bConectou_Aqui = false;
			try
				{
				if (rascunho == null || formacao == null)
					return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");

				// The formation is recalculated first so that values edited after opening are
				// checked. A zero price is rejected before any connection is opened.
				formacao.Calcular();
				if (formacao.Preco_Venda <= 0)
					return new MensagemInformativa_Exception("O preço formado está zerado. Confira o custo, a cotação e os percentuais.");

				if (objConexao == null)
					{
					objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bConectou_Aqui = true;
					}

				IVenda_Item oItem = Item_Venda(rascunho);

				// In currency mode the price is set in the document currency and Preco_Original is
				// zeroed. Otherwise the formed price becomes the original and sale price with no
				// surcharge, and a unit-price discount entry applies it.
				if (Moeda_Ligada)
					{
					if (Cotacao <= 0)
						return new MensagemInformativa_Exception("Informe a cotação da moeda antes de formar o preço.");

					// In currency mode only fields 01, 03, 06 and 07 are stored.
					// _Renlatra_Montar_Formacao reads 02, 04 and 05 back only outside export, to
					// match.
					oItem.Preco_Original = 0;
					Exception erro = Definir_Preco_Moeda(rascunho, formacao.Preco_Venda, objConexao);
					if (erro != null)
						return erro;

					// A positive Campo_Livre_Numerico_01 marks the item as price-formed, and both
					// _Renlatra_Compor_Preco and _Renlatra_Montar_Formacao check for it.
					oItem.Campo_Livre_Numerico_01 = formacao.Custo_NET;
					oItem.Campo_Livre_Numerico_03 = formacao.Markup;
					oItem.Campo_Livre_Numerico_06 = formacao.Comissao_1;
					oItem.Campo_Livre_Numerico_07 = formacao.Comissao_2;
					}
				else
					{
					oItem.Preco_Original = formacao.Preco_Venda;
					oItem.Preco_Venda_Produto = formacao.Preco_Venda;
					oItem.Acrescimo_Percentual = 0;

					Exception erro = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Unitario, formacao.Preco_Venda, objConexao);
					if (erro != null)
						return erro;

					oItem.Campo_Livre_Numerico_01 = formacao.Custo_NET;
					oItem.Campo_Livre_Numerico_02 = formacao.Fator_Importacao;
					oItem.Campo_Livre_Numerico_03 = formacao.Markup;
					oItem.Campo_Livre_Numerico_04 = formacao.Cotacao;
					oItem.Campo_Livre_Numerico_05 = formacao.Negociacao;
					oItem.Campo_Livre_Numerico_06 = formacao.Comissao_1;
					oItem.Campo_Livre_Numerico_07 = formacao.Comissao_2;
					}

				// The price reference is fixed only after all price fields have been written.
				_Fixar_Referencia_Preco_Venda(rascunho);

				return null;
				}
			catch (Exception erro)
				{
				return erro;
				}
			finally
				{
				if (bConectou_Aqui && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
				}
			}

		/// <summary>Preço de negociação do item cujo preço foi formado: o preço original
		/// sem o acréscimo.</summary>
		private Exception _Renlatra_Compor_Preco(IVenda_Item i, ref Venda_Preco_Formado preco)
			{
			// Items without a formed cost keep the price passed in unchanged.
			if (i.Campo_Livre_Numerico_01 <= 0)
				return null;

			decimal dNegociacao = 0;
			// Removes the surcharge from the original price; for example, 110 with a 10% surcharge
			// gives 100. The −100 guard keeps the divisor positive, and otherwise negotiation
			// stays 0.
			if (i.Preco_Original > 0 && i.Acrescimo_Percentual > -100)
				dNegociacao = i.Preco_Original / (1 + (i.Acrescimo_Percentual / 100));

			// The negotiated price replaces the second and fourth values, while the list values
			// are kept.
			preco = new Venda_Preco_Formado(preco.Lista, dNegociacao, preco.Lista_Sugerida, dNegociacao);
			return null;
			}

		/// <summary>Dados do produto e do cliente do documento, em um único procedimento
		/// armazenado.</summary>
		protected Exception _Renlatra_Dados(CALTARIX.ConexaoSqlClient objConexao, string sProduto_ID, out DataRow dados)
			{
			dados = null;

			Stored_Procedure spd = new Stored_Procedure("sp_Negocios_Venda_Renlatra_Formacao_Preco_Base");
			spd.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProduto_ID, false);
			// A blank client is sent as DBNull instead of an empty key.
			spd.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, (Cabecalho_Venda.Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cabecalho_Venda.Cliente_ID), false);
			objConexao.Carregar_Stored_Procedure(spd);

			// Only the first row is used, and an empty result is reported as an informative
			// message.
			if (spd.Retorno_DataSet.Tables[0].Rows.Count == 0)
				return new MensagemInformativa_Exception("O produto " + sProduto_ID.Trim() + " não foi encontrado.");

			dados = spd.Retorno_DataSet.Tables[0].Rows[0];
			return null;
			}

		/// <summary>Modo da formação conforme as diretivas do usuário: Livre, Restrito
		/// ou, sem nenhuma delas, Fixo.</summary>
		protected Exception _Renlatra_Modo(CALTARIX.ConexaoSqlClient objConexao, Venda_Renlatra_Formacao_Preco formacao)
			{
			BriveVan.Objetos.clsUsuario oUsuario = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado;
			if (oUsuario == null)
				return new MensagemInformativa_Exception("Não foi possível identificar o usuário para formar o preço.");

			bool bPode_Livre = BriveVan.Objetos.clsUsuario.Possui_Acesso(objConexao, oUsuario,
				new BriveVan.Objetos.clsDiretiva(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = cntDRTV_RENLATRA_FORMACAO_PRECO_LIVRE });

			// The free directive is checked first, so a user who has both directives gets Livre.
			if (bPode_Livre)
				formacao.Modo = Venda_Renlatra_Formacao_Preco.eModo.Livre;
			else if (BriveVan.Objetos.clsUsuario.Possui_Acesso(objConexao, oUsuario,
				new BriveVan.Objetos.clsDiretiva(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = cntDRTV_RENLATRA_FORMACAO_PRECO_RESTRITA }))
				formacao.Modo = Venda_Renlatra_Formacao_Preco.eModo.Restrito;
			else
				formacao.Modo = Venda_Renlatra_Formacao_Preco.eModo.Fixo;

			return null;
			}

		/// <summary>Alíquota, base e ICMS efetivo da formação, apurados pelo cálculo
		/// de impostos do item.</summary>
		protected Exception _Renlatra_ICMS(CALTARIX.ConexaoSqlClient objConexao, TItem rascunho, Venda_Renlatra_Formacao_Preco formacao, DataRow dados)
			{
			Venda_Calculo oCalculo = _Renlatra_Novo_Calculo(objConexao);
			// Runs the item tax calculation for the draft's product, using the header's branch,
			// movement type and client set in _Renlatra_Novo_Calculo.
			oCalculo.Adicionar_Item(Item_Venda(rascunho).Produto_ID, 1, 100, rascunho);

			Exception erro = oCalculo.Calcular();
			if (erro != null)
				return erro;

			// Only the first calculated item is used, since exactly one was added.
			Venda_Calculo_Item oCalculo_Item = oCalculo.Itens.FirstOrDefault();
			if (oCalculo_Item == null)
				return new MensagemInformativa_Exception("Não foi possível calcular os impostos do item para formar o preço.");

			_Renlatra_Aplicar_ICMS(formacao, oCalculo_Item, dados);

			return null;
			}

		private Venda_Calculo _Renlatra_Novo_Calculo(CALTARIX.ConexaoSqlClient objConexao)
			{
			IVenda_Cabecalho oCabecalho = Cabecalho_Venda;

			return new Venda_Calculo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao)
				{
				Filial_ID = oCabecalho.Filial_ID,
				Tipo_Movimento_ID = oCabecalho.Tipo_Movimento_ID,
				Cliente_ID = oCabecalho.Cliente_ID
				};
			}

		private static void _Renlatra_Aplicar_ICMS(Venda_Renlatra_Formacao_Preco formacao, Venda_Calculo_Item item, DataRow dados)
			{
			bool bConsumidor_Final = Convert.ToBoolean(dados["cust_consumidor_final"]);
			bool bSP = string.Equals(dados["cust_stat"].ToString().Trim(), "SP", StringComparison.OrdinalIgnoreCase);

			// A final consumer outside SP uses the internal rate of the destination state from the
			// procedure row; everyone else uses the calculated rate.
			formacao.ICMS_Aliquota = bConsumidor_Final && !bSP ? Convert.ToDecimal(dados["aliquota_interna_uf"]) : item.ICMS_Aliquota;
			formacao.ICMS_Base_Percentual = item.ICMS_Base_Calculo_Percentual;
			// The effective rate is the rate times the base percentage. For example, 18 × 61.11 /
			// 100 = 10.9998, which rounds to 11.00.
			formacao.ICMS_Efetivo = Math.Round(formacao.ICMS_Aliquota * formacao.ICMS_Base_Percentual / 100, 2, MidpointRounding.AwayFromZero);
			}

		private Venda_Renlatra_Formacao_Preco _Renlatra_Montar_Formacao(TItem item, DataRow dados)
			{
			IVenda_Item oItem = Item_Venda(item);

			// Defaults come from the procedure row, and the commissions come from the header V1
			// and V2.
			Venda_Renlatra_Formacao_Preco formacao = new Venda_Renlatra_Formacao_Preco()
				{
				Produto_ID = oItem.Produto_ID,
				Exportacao = Moeda_Ligada,
				Nacional = Convert.ToBoolean(dados["nacional"]),
				Custo_NET = Convert.ToDecimal(dados["custo_net"]),
				Fator_Importacao = Convert.ToDecimal(dados["fator_importacao"]),
				Markup = Convert.ToDecimal(dados["markup_sugerido"]),
				Comissao_1 = Cabecalho_Venda.Comissao_Aliquota_V1,
				Comissao_2 = Cabecalho_Venda.Comissao_Aliquota_V2,
				PIS_COFINS = Convert.ToDecimal(dados["pis_cofins"]),
				Markup_Base = Convert.ToDecimal(dados["markup_base"]),
				Cotacao_Base = Convert.ToDecimal(dados["cotacao_base"]),
				Restrita_Markup_Pontos = Convert.ToDecimal(dados["restrita_markup_pontos"]),
				Restrita_Cotacao_Percentual = Convert.ToDecimal(dados["restrita_cotacao_perc"]),
				Restrita_Negociacao_Maxima = Convert.ToDecimal(dados["restrita_negociacao_max"])
				};

			// National products use an exchange rate of 1; imported ones start from the base rate.
			formacao.Cotacao = formacao.Nacional ? 1 : formacao.Cotacao_Base;

			// An item formed earlier reloads its stored values instead of the defaults. In export
			// only fields 01, 03, 06 and 07 exist, matching what the apply step writes.
			if (oItem.Campo_Livre_Numerico_01 > 0)
				{
				formacao.Custo_NET = oItem.Campo_Livre_Numerico_01;
				formacao.Markup = oItem.Campo_Livre_Numerico_03;
				formacao.Comissao_1 = oItem.Campo_Livre_Numerico_06;
				formacao.Comissao_2 = oItem.Campo_Livre_Numerico_07;

				if (!formacao.Exportacao)
					{
					formacao.Fator_Importacao = oItem.Campo_Livre_Numerico_02;
					formacao.Cotacao = oItem.Campo_Livre_Numerico_04;
					formacao.Negociacao = oItem.Campo_Livre_Numerico_05;
				}
				}

			// Records the starting negotiation value before the user edits it.
			formacao.Negociacao_Inicial = formacao.Negociacao;
			return formacao;
			}
		}
	}
