/*
 * Wraps one item of a pre-DFe NF-e for a validation grid. Carregar loads the item by ID and reads
 * its related order, movement type and product objects. It then loads the ICMS, IPI, PIS, COFINS,
 * Prod and SPED records, each linked to that item. The GridCol_ properties read these objects, so
 * they are unusable before Carregar. Conferir sets the checked flag but will not mark an item
 * checked without a linked product. Editing the local NCM or net weight writes to the product on a
 * new connection, in its own transaction, together with a Produto_Alterado event, and any error is
 * reported rather than thrown.
 */
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Linq;
using System.Reflection;

namespace BriveVan.Negocios.DFe.Pre_DFe {
	public class Pre_DFe_NFe_Validador_Itens : ClasseBaseConexao {
		// Gerais
		public enum eConferido { Pendente = 0, Conferido = 1 }
		/// <summary>
		/// Returned as the error message when NCM or weight is edited on an item with no linked
		/// product.
		/// </summary>
		private const string cntMsgNoProd = "Não há produto vinculado para receber a atualização de valor";
		/// <summary>
		/// {0} takes the old value and {1} the new one, and the result becomes the event's
		/// Info_Observacoes.
		/// </summary>
		private const string cntLogMemo_NCM = "Edição no Grid: NCM (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";
		private const string cntLogMemo_Peso = "Edição no Grid: Peso Líquido (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";

		// Acesso público - Objetos
		public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det { get; private set; }
		public clsPre_DFe_NFe_Det_ICMS Pre_DFe_NFe_Det_ICMS { get; private set; }
		public clsPre_DFe_NFe_Det_IPI Pre_DFe_NFe_Det_IPI { get; private set; }
		public clsPre_DFe_NFe_Det_PIS Pre_DFe_NFe_Det_PIS { get; private set; }
		public clsPre_DFe_NFe_Det_COFINS Pre_DFe_NFe_Det_COFINS { get; private set; }
		public clsPre_DFe_NFe_Det_Prod Pre_DFe_NFe_Det_Prod { get; private set; }
		public clsPre_DFe_NFe_Det_SPED Pre_DFe_NFe_Det_SPED { get; private set; }

		// Métodos do Grid
		public int GridCol_Conferido { get; set; }
		public string GridCol_Det_ID { get => Pre_DFe_NFe_Det.ID; }
		/// <summary>
		/// "N0" uses the current culture, so 1234 shows with a group separator, such as "1,234" or
		/// "1.234".
		/// </summary>
		public string GridCol_nItem { get => Pre_DFe_NFe_Det.nItem.ToString("N0"); }
		public string GridCol_nItem_XML { get => Pre_DFe_NFe_Det.Numero_Item_XML.ToString("N0"); }
		public string GridCol_cProd { get => Pre_DFe_NFe_Det_Prod.cProd; }
		public string GridCol_xProd { get => Pre_DFe_NFe_Det_Prod.xProd; }
		public string GridCol_Nosso_Codigo { get => Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Codigo : string.Empty; }
		public string GridCol_Nossa_Descricao { get => Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Descricao : string.Empty; }
		public string GridCol_uCom { get => Pre_DFe_NFe_Det_Prod.uCom; }
		/// <summary>
		/// Shows the quantity in the converted unit: qCom times the factor, rounded to 3 decimals
		/// with midpoints away from zero. For example, 2.5 × 12 = 30.000, and 0.0005 becomes 0.001.
		/// </summary>
		public decimal GridCol_qCom { get => System.Math.Round(Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.Fator_Conversao, 3, System.MidpointRounding.AwayFromZero); }
		public decimal GridCol_vUnCom {
			// With factor 1 this is the document's unit price. Otherwise it is the total divided
			// by the converted quantity: qCom 2, vUnCom 60 and factor 12 give 120 / 24 = 5. A
			// converted quantity of 0 makes decimal division throw DivideByZeroException.
			get => Pre_DFe_NFe_Det_Prod.Fator_Conversao == 1 ? Pre_DFe_NFe_Det_Prod.vUnCom : GridCol_Total_Item / GridCol_qCom;
		}
		public decimal GridCol_Fator { get => Pre_DFe_NFe_Det_Prod.Fator_Conversao; }
		/// <summary>
		/// The total uses the original qCom and vUnCom, so the conversion factor does not change
		/// it.
		/// </summary>
		public decimal GridCol_Total_Item { get => Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.vUnCom; }
		public string GridCol_xPed { get => Pre_DFe_NFe_Det_Prod.xPed; }
		public string GridCol_nItemPed { get => Pre_DFe_NFe_Det_Prod.nItemPed; }
		public string GridCol_Nosso_Pedido {
			get {
				// A single linked order item takes precedence and shows as "Numero | Ordem".
				if (Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
					return string.Format("{0} | {1}", Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Numero, Pre_DFe_NFe_Det.Pedido_Compra_Item.Ordem);
				// Otherwise every linked order is listed with a count prefix, so two links give
				// "[2]: (100 | 1) (101 | 3)". Trim removes the trailing space.
				if (Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0) {
					var sPedidos = string.Format("[{0}]: ", Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count);
					foreach (var prDetPed in Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos)
						sPedidos += string.Format("({0} | {1}) ",
												  prDetPed.Pedido_Compra_Item.Pedido_Compra.Numero.Trim(),
												  prDetPed.Pedido_Compra_Item.Ordem);
					return sPedidos.Trim();
				}
				// With no order links at all, the column is empty.
				return string.Empty;
			}
		}
		public string GridCol_Tipo_Movimento {
			get => Pre_DFe_NFe_Det.Tipo_Movimento == null ?
				   string.Empty :
				   Pre_DFe_NFe_Det.Tipo_Movimento.Codigo + " - " + Pre_DFe_NFe_Det.Tipo_Movimento.Nome;
		}
		public string GridCol_orig { get => Pre_DFe_NFe_Det_ICMS.orig; }
		public string GridCol_Origem { get => Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.CST_Origem != null ? Pre_DFe_NFe_Det.Produto.CST_Origem.ID : string.Empty; }
		public string GridCol_UN { get => Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.Unidade_Medida != null ? Pre_DFe_NFe_Det.Produto.Unidade_Medida.ID : string.Empty; }
		public string GridCol_CFOP { get => Pre_DFe_NFe_Det_Prod.CFOP; }
		public string GridCol_CFOP_Local {
			get {
				// The first digit of the note's CFOP picks which CFOP of the movement type to
				// show. 1 or 5 selects internal, 2 or 6 interstate, and 3 or 7 foreign. An empty
				// CFOP makes Substring throw ArgumentOutOfRangeException.
				if (Pre_DFe_NFe_Det.Tipo_Movimento != null) {
					// CFOP interno
					if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "5" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "1") return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interno.CALTARIX_Pegar_Numeros();
					// CFOP Interestadual
					if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "6" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "2") return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interestadual.CALTARIX_Pegar_Numeros();
					// CFOP exterior
					if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "7" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "3") return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Operacao_Exterior.CALTARIX_Pegar_Numeros();
					// Any other first digit shows nothing.
					return string.Empty;
				}
				// Without a movement type there is nothing to map, so the column is empty.
				return string.Empty;
			}
		}
		public string GridCol_NCM { get => Pre_DFe_NFe_Det_Prod.NCM; }
		public string GridCol_NCM_Local {
			// Shows the product's NCM passed through CALTARIX_Pegar_Numeros, or empty when no
			// product is linked.
			get => Pre_DFe_NFe_Det.Produto != null ? (Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.NCM.CALTARIX_Pegar_Numeros() : string.Empty) : string.Empty;
			// Edits are ignored when no product is linked. Otherwise the update's returned
			// exception goes to the global error handler, so the grid edit itself does not throw.
			set {
				if (Pre_DFe_NFe_Det.Produto != null) {
					var excErro = Atualizar_NCM(value);
					if (excErro != null) BriveVan.Global.GlobalUtil.Erros.Processar_Erro(excErro);
				}
			}
		}
		public decimal GridCol_Peso_Liquido_Local {
			// Reads 0 when no product is linked.
			get => Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Peso_Liquido : 0;
			// Same pattern as the NCM setter: no product means no action, and errors are handed to
			// the global handler.
			set {
				if (Pre_DFe_NFe_Det.Produto != null) {
					var excErro = Atualizar_Peso_Liquido(value);
					if (excErro != null) BriveVan.Global.GlobalUtil.Erros.Processar_Erro(excErro);
				}
			}
		}
		public string GridCol_infAdProd { get => Pre_DFe_NFe_Det.infAdProd; }
		public string GridCol_Prod_Pkey { get => Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Pkey : string.Empty; }
		public string GridCol_CST_ICMS { get => Pre_DFe_NFe_Det_ICMS.CST; }
		public decimal GridCol_vFrete { get => Pre_DFe_NFe_Det_Prod.vFrete; }
		public decimal GridCol_vSeg { get => Pre_DFe_NFe_Det_Prod.vSeg; }
		public decimal GridCol_vDesc { get => Pre_DFe_NFe_Det_Prod.vDesc; }
		public decimal GridCol_vOutro { get => Pre_DFe_NFe_Det_Prod.vOutro; }



		// Construtors
		public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao) : base(objSessao) { }
		public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		// Métodos da Classe
		public void Carregar(string sID) {
			// Principal
			Pre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			// The ID must be set before Carregar because the item is loaded by it.
			Pre_DFe_NFe_Det.ID = sID;
			Pre_DFe_NFe_Det.Carregar();
			// Pedido de Compra
			_ = Pre_DFe_NFe_Det.Pedido_Compra_Item;
			// These discards only read each related object so their getters run during Carregar.
			// The null-conditional chain stops at the first missing link instead of throwing.
			_ = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra;
			_ = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra?.Almoxarifado;
			_ = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra?.Fornecedor;
			// Tipo de Movimento
			_ = Pre_DFe_NFe_Det?.Tipo_Movimento;
			// Produto
			_ = Pre_DFe_NFe_Det?.Produto;
			_ = Pre_DFe_NFe_Det?.Produto?.Unidade_Medida;
			_ = Pre_DFe_NFe_Det?.Produto?.CST_Origem;
			_ = Pre_DFe_NFe_Det?.Produto?.CST_ICMS;
			_ = Pre_DFe_NFe_Det?.Produto?.CST_IPI;
			_ = Pre_DFe_NFe_Det?.Produto?.CST_PIS;
			_ = Pre_DFe_NFe_Det?.Produto?.CST_COFINS;


			// ICMS
			Pre_DFe_NFe_Det_ICMS = new clsPre_DFe_NFe_Det_ICMS(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			// Each sub-record is given the already loaded item before its own Carregar runs, so
			// this order must follow the item's load.
			Pre_DFe_NFe_Det_ICMS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_ICMS.Carregar();

			// IPI
			Pre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			Pre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_IPI.Carregar();

			// PIS
			Pre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			Pre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_PIS.Carregar();

			// COFINS
			Pre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			Pre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_COFINS.Carregar();

			// Prod
			Pre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			Pre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_Prod.Carregar();

			// SPED
			Pre_DFe_NFe_Det_SPED = new clsPre_DFe_NFe_Det_SPED(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
			Pre_DFe_NFe_Det_SPED.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
			Pre_DFe_NFe_Det_SPED.Carregar();
		}

		/// <summary>
		/// Returns false only when asked to mark checked an item with no linked product, and it
		/// then stays Pendente. Unchecking always succeeds.
		/// </summary>
		public bool Conferir(bool bConferido) {
			if (bConferido) {
				if (Pre_DFe_NFe_Det.Produto == null) {
					GridCol_Conferido = (int)Pre_DFe_NFe_Validador_Itens.eConferido.Pendente;
					return false;
				}
				GridCol_Conferido = (int)Pre_DFe_NFe_Validador_Itens.eConferido.Conferido;
				return true;
			}
			GridCol_Conferido = (int)Pre_DFe_NFe_Validador_Itens.eConferido.Pendente;
			return true;
		}

		public void Aplicar_Mascara_Unidade(decimal dFator, bool bUsuario_Aplicou_Fator_Conversao) {
			// Shares this instance's Conexao with the Prod record before delegating the factor and
			// unit mask to it.
			Pre_DFe_NFe_Det_Prod.Conexao = Conexao;
			Pre_DFe_NFe_Det_Prod.Aplicar_Fator_Mascara_Unidade(dFator, bUsuario_Aplicou_Fator_Conversao);
		}

		/// <summary>
		/// Returns null on success or the caught exception on failure, never throwing past the
		/// no-product check. A new connection is opened from the logon string and assigned to the
		/// product, and the transaction begins. The old NCM is read before the update so the event
		/// can log both values. The update and event share that connection, then it is committed
		/// and closed. On failure, rollback and close each sit in their own try, so their errors
		/// cannot replace the original exception. This includes the case where the connection was
		/// never created.
		/// </summary>
		public Exception Atualizar_NCM(string sNCM) {
			if (Pre_DFe_NFe_Det.Produto == null) return new Exception(cntMsgNoProd);
			CALTARIX.ConexaoSqlClient objConexao_Loc = null;
			try {
				// Conectando e iniciando a transação
				objConexao_Loc = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
				// The product keeps this local connection as its Conexao after the method ends,
				// because nothing restores the previous one.
				Pre_DFe_NFe_Det.Produto.Conexao = objConexao_Loc;
				objConexao_Loc.Transacao_Begin();

				// Prepara o Evento com os dados originais
				var sValor_Antigo = Pre_DFe_NFe_Det.Produto.NCM;
				var sValor_Novo = sNCM;

				// Atualiza o campo no Produto
				Pre_DFe_NFe_Det.Produto.Atualizar_NCM(sNCM);

				// Registra o evento
				var objInfo_Params = new clsCALTARIX_Evento_Params_Full {
					Fonte = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
					Info_Observacoes = string.Format(cntLogMemo_NCM, sValor_Antigo, sValor_Novo),
					Documento = Pre_DFe_NFe_Det.Produto.Codigo,
					Info_Chave = Pre_DFe_NFe_Det.Produto.Pkey
				};
				// The event is registered on the same connection as the update, inside the
				// transaction begun above. Fonte names this type and method.
				clsCALTARIX_Evento.Registrar_Evento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao_Loc, eEventos.Produto_Alterado, objInfo_Params);

				// Commit
				objConexao_Loc.Transacao_Commit(false);
				objConexao_Loc.Fechar();
				return null;
			} catch (Exception Exc) {
				try { objConexao_Loc.Transacao_Rollback(); } catch { }
				try { objConexao_Loc.Fechar(); } catch { }
				return Exc;
			}
		}

		/// <summary>
		/// Mirrors Atualizar_NCM for net weight, with the same connection, transaction, event and
		/// error-return rules.
		/// </summary>
		public Exception Atualizar_Peso_Liquido(decimal dPeso_Liquido) {
			if (Pre_DFe_NFe_Det.Produto == null) return new Exception(cntMsgNoProd);
			CALTARIX.ConexaoSqlClient objConexao_Loc = null;
			try {
				// Conectando e iniciando a transação
				objConexao_Loc = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
				Pre_DFe_NFe_Det.Produto.Conexao = objConexao_Loc;
				objConexao_Loc.Transacao_Begin();

				// Prepara o Evento com os dados originais
				var sValor_Antigo = Pre_DFe_NFe_Det.Produto.Peso_Liquido.ToString();
				// Both weights are logged with decimal.ToString in the current culture, so the
				// decimal separator follows it.
				var sValor_Novo = dPeso_Liquido.ToString();

				// Atualiza o campo no Produto
				Pre_DFe_NFe_Det.Produto.Atualizar_Peso_Liquido(dPeso_Liquido);

				// Registra o evento
				var objInfo_Params = new clsCALTARIX_Evento_Params_Full {
					Fonte = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
					Info_Observacoes = string.Format(cntLogMemo_Peso, sValor_Antigo, sValor_Novo),
					Documento = Pre_DFe_NFe_Det.Produto.Codigo,
					Info_Chave = Pre_DFe_NFe_Det.Produto.Pkey
				};
				clsCALTARIX_Evento.Registrar_Evento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao_Loc, eEventos.Produto_Alterado, objInfo_Params);

				// Commit
				objConexao_Loc.Transacao_Commit(false);
				objConexao_Loc.Fechar();
				return null;
			} catch (Exception Exc) {
				try { objConexao_Loc.Transacao_Rollback(); } catch { }
				try { objConexao_Loc.Fechar(); } catch { }
				return Exc;
			}
		}
	}
}
