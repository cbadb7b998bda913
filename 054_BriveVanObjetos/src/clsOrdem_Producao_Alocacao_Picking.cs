/*
 * Records a picking for a production-order allocation. In the same transaction, it moves the
 * picked quantity between the order's Almoxarifado_MP and Almoxarifado_WIP. Inserir inserts the
 * picking row and then calls _Transferir, which posts the stock transfer, links the two resulting
 * kardex entries to the picking row and adjusts the item's empenho. The allocation, and everything
 * reached through it, is loaded lazily from its key. Carregar reads a picking back by ID, and
 * Pegar_Empenhos lists the empenhos of the allocation's item.
 */
using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos {
	public class clsOrdem_Producao_Alocacao_Picking : ClasseBase {
		/// <summary>
		/// Note text for the kardex transfer. The four slots take the order number, the order Pkey,
		/// the programacao ID and the order item ID; _Transferir fills them.
		/// </summary>
		private const string cntObservacoes_Pickink_Kardex = "PICKING | OP:{0} ID:{1} | PROM_ID:{2} | POIT_ID:{3}";

		private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;
		/// <summary>
		/// Loaded on first read from myPomhp_prhy_id and then cached. While the connection is open,
		/// as it is inside Inserir's transaction, the allocation shares it. Otherwise the
		/// allocation uses its own connection, which is closed after loading. The setter copies the
		/// allocation's ID into the key that Inserir sends.
		/// </summary>
		public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao {
			get {
				if (myOrdem_Producao_Alocacao == null && myPomhp_prhy_id != string.Empty ) {
					if (myConexao.Estado_Conexao == ConnectionState.Open) {
						myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
						myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
						myOrdem_Producao_Alocacao.Carregar();
					}
					else {
						myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
						myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
						myOrdem_Producao_Alocacao.Carregar();
						myOrdem_Producao_Alocacao.Conexao.Fechar();
					}
				}

				return myOrdem_Producao_Alocacao;
			}

			set {
				myOrdem_Producao_Alocacao = value;
				myPomhp_prhy_id = myOrdem_Producao_Alocacao?.ID;
			}
		}

		private string myPomhp_prhy_id = string.Empty;
		public string ID { get; set; } = string.Empty;
		public DateTime Data { get; private set; } = DateTime.MinValue;
		public double Quantidade { get; set; } = 0;
		public string Localizacao { get; set; } = string.Empty;

		public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao) : base(objSessao) {
		}

		public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
		}

		public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
		}

		private void Salvar() {
		}

		public void Inserir() {
			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Inserir");
			objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			objProcedure.Adicionar_Parametro("@pomhp_prhy_id", SqlDbType.Int, myPomhp_prhy_id, false);
			objProcedure.Adicionar_Parametro("@pomhp_sessa_id", SqlDbType.Int, mySessao.ID, false);
			objProcedure.Adicionar_Parametro("@pomhp_qtde", SqlDbType.Decimal, Quantidade, false);
			objProcedure.Adicionar_Parametro("@pomhp_localizacao", SqlDbType.VarChar, Localizacao, false);

			// Tracks whether a transaction is open, so the catch rolls back only a transaction
			// that was begun. The flag is cleared after commit, so a failure after that point does
			// not try to roll back a committed transaction.
			bool bTransacao = false;
			try {
				myConexao.Transacao_Begin();
				bTransacao = true;
				myConexao.Executar_Stored_Procedure(objProcedure);
				ID = objProcedure.Retorno_Valor.ToString();

				// Stock moves only when the two warehouses differ, and the sign of Quantidade
				// picks the direction. For example, Quantidade = -5 moves 5 from Almoxarifado_WIP
				// back to Almoxarifado_MP, while Quantidade = 0 moves nothing.
				if (Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP.Pkey != Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP.Pkey) {
					if (Quantidade > 0)
						_Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP, this.Quantidade);
					else if(Quantidade < 0)
						_Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP, this.Quantidade * -1);
				}

				myConexao.Transacao_Commit(false);
				bTransacao = false;
				myCarregado = true;
			}
			catch (Exception ex) {
				if (bTransacao) myConexao.Transacao_Rollback();
				throw ex.Traduzir_Erro();
			}
		}

		/// <summary>
		/// Returns false when no row matches and leaves the fields unchanged; the dataset is
		/// disposed either way.
		/// </summary>
		public bool Carregar() {
			if (string.IsNullOrWhiteSpace(ID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Carregar_ID");
			objProcedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);
			try { myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw ex.Traduzir_Erro(); }

			if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0) {
				_Carregar_Campos(objProcedure.Retorno_DataSet);
			}

			bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objProcedure.Retorno_DataSet.Dispose();
			objProcedure = null;

			return bRetorno;
		}

		private void _Carregar_Campos(DataSet dsQry) {
			myCarregado = true;
			this.ID = dsQry.Tables[0].Rows[0]["pomhp_id"].ToString();
			this.Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomhp_data"]);
			this.Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pomhp_qtde"]);
			this.Localizacao = dsQry.Tables[0].Rows[0]["pomhp_localizacao"].ToString();
			myPomhp_prhy_id = dsQry.Tables[0].Rows[0]["pomhp_prhy_id"].ToString();
		}

		/// <summary>
		/// Must run after the insert, because the kardex association step sends this record's ID.
		/// </summary>
		private void _Transferir(clsAlmoxarifado objOrigem, clsAlmoxarifado objDestino, double dQuantidade) {
			clsKardex_Chave_Transferencia objRetorno_Kardex;
			string sObservacoes = string.Format(cntObservacoes_Pickink_Kardex, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Pkey, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.ID, Ordem_Producao_Alocacao.Ordem_Producao_Item.ID);
			// The transfer hands back the origin and destination kardex entries through the out
			// parameter; their IDs are stored against this picking next.
			objOrigem.Transferir(objDestino, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Saida, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Entrada, Ordem_Producao_Alocacao.Produto, dQuantidade, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero, sObservacoes, out objRetorno_Kardex);

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Transferir_Associar_Kardex");
			objProcedure.Adicionar_Parametro("@pomhp_origem_kard_fkey", SqlDbType.Int, objRetorno_Kardex.Kardex_Origem.ID, false);
			objProcedure.Adicionar_Parametro("@pomhp_destino_kard_fkey", SqlDbType.Int, objRetorno_Kardex.Kardex_Destino.ID, false);
			objProcedure.Adicionar_Parametro("@pomhp_id", SqlDbType.Int, ID, false);
			myConexao.Executar_Stored_Procedure(objProcedure);

			// After the stock has moved, the empenho of the allocation's item is adjusted.
			Ordem_Producao_Alocacao.Ordem_Producao_Item.Ajustar_Empenho();
		}

		/// <summary>
		/// Loads the record first if it is not loaded yet, so the allocation key is known. The
		/// empenhos are then read on this connection for the allocation's order item.
		/// </summary>
		public List<clsEmpenho> Pegar_Empenhos() {
			if (string.IsNullOrWhiteSpace(ID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }
			if (!Carregado) Carregar();
			return clsEstoque.Pegar_Empenhos(myConexao, Ordem_Producao_Alocacao.Ordem_Producao_Item);
		}
	}
}
