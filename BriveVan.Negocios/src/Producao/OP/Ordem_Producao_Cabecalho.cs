/*
 * Manages a production order's header: loading the order, listing what is linked to it as a
 * dependent (sales order items or other orders), linking and unlinking sales order items,
 * postponing its delivery date and adding components. Novo or Carregar must set the order before
 * the instance methods that read myOrdem_Producao. After a load, a successful link or a successful
 * unlink, _Carregar_Dependentes rebuilds both the dependents list and the critical-sales-order
 * message. Each write starts a transaction, runs a stored procedure, records a security event on
 * the same connection and then commits, so the change and its log entry land together. On
 * exception, the transaction is rolled back only if it was started and the connection is still
 * open, and the exception is rethrown. Successful writes return null.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Producao.Estrutura;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace BriveVan.Negocios.Producao.OP
{
	public class Ordem_Producao_Cabecalho : BriveVan.Objetos.ClasseBaseConexao, INotifyPropertyChanged
	{
		private BriveVan.Objetos.clsOrdem_Producao myOrdem_Producao;
		private List<Dep> myDependentes;
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		public BriveVan.Objetos.clsOrdem_Producao Ordem_Producao
		{
			get
			{
				return myOrdem_Producao;
			}
			set
			{
				myOrdem_Producao = value;
				NotifyPropertyChanged(nameof(Ordem_Producao));
			}
		}
		public List<Dep> Dependentes
		{
			get
			{
				return myDependentes;
			}
			set
			{
				myDependentes = value;
				NotifyPropertyChanged(nameof(Dependentes));
			}
		}

        /// <summary>
        /// Mensagem referente ao possível pedido de venda crítico ao qual a OP está atrelada
        /// </summary>
        public string Mensagem_PV_Critico { get; private set; } = string.Empty;

		public Ordem_Producao_Cabecalho(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
		{
		}

		public Ordem_Producao_Cabecalho(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public Ordem_Producao_Cabecalho(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		/// <summary>
		/// Creates an empty order bound to this instance's connection. It loads nothing, raises no
		/// notification and leaves the dependents list untouched.
		/// </summary>
		public void Novo()
		{
			myOrdem_Producao = new BriveVan.Objetos.clsOrdem_Producao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, base.myConexao);
		}

		/// <summary>
		/// Only an ID other than int.MinValue triggers a database load. Otherwise the header holds
		/// a fresh empty order and the dependents list is left as it was. The field is assigned
		/// directly, so no PropertyChanged is raised for Ordem_Producao; only Dependentes notifies,
		/// through _Carregar_Dependentes.
		/// </summary>
		public void Carregar(BriveVan.Objetos.clsOrdem_Producao objOrdem_Producao)
		{
			myOrdem_Producao = new BriveVan.Objetos.clsOrdem_Producao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, base.myConexao);
			if (objOrdem_Producao.ID != int.MinValue)
			{
				myOrdem_Producao.ID = objOrdem_Producao.ID;
				myOrdem_Producao.Pkey = objOrdem_Producao.Pkey;
				myOrdem_Producao.Carregar();
				var produto = myOrdem_Producao.Produto;
				var tipomov_fatura_e = myOrdem_Producao.Tipo_Movimento_Entrada;
				var tipomov_fatura_s = myOrdem_Producao.Tipo_Movimento_Saida;
				_Carregar_Dependentes(objOrdem_Producao);
			}
		}

        /// <summary>
        /// Rebuilds the dependents from the first table the procedure returns. The critical message
        /// is reset first so it never carries over from an earlier load. When several rows are
        /// critical, the last one wins: rows for documents A, B and C with criticidade 0, 2 and 1
        /// leave a message naming C.
        /// </summary>
        private void _Carregar_Dependentes(BriveVan.Objetos.clsOrdem_Producao objOrdem_Producao)
        {
            myDependentes = new List<Dep>();
            Mensagem_PV_Critico = string.Empty;

            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Pegar_Dependentes");
            objProc.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, objOrdem_Producao.ID, false);
            base.myConexao.Carregar_Stored_Procedure(objProc);
            foreach (DataRow row in objProc.Retorno_DataSet.Tables[0].Rows)
            {
                // seli_criticidade and Emissao are converted with no null check, so every row must
                // carry values for them.
                if (Convert.ToInt32(row["seli_criticidade"]) > 0)
                {
                    Mensagem_PV_Critico = string.Format("PEDIDO DE VENDA {0} CLASSIFICADO COMO CRÍTICO", row["Documento"]);
                }

                Dep novoDep = new Dep();
                novoDep.GridCol_podp_pkey = row["podp_pkey"].ToString();
                novoDep.GridCol_Entidade = row["Entidade"].ToString();
                novoDep.GridCol_Emissao = Convert.ToDateTime(row["Emissao"]);
                // Entrega and Entrega_Fabrica may be null in the result, and they map to null
                // dates on the row.
                if (!row["Entrega"].Equals(System.DBNull.Value))
                {
                    novoDep.GridCol_Entrega = Convert.ToDateTime(row["Entrega"]);
                }
                else
                {
                    novoDep.GridCol_Entrega = null;
                }
                if (!row["Entrega_Fabrica"].Equals(System.DBNull.Value))
                {
                    novoDep.GridCol_Entrega_Fabrica = Convert.ToDateTime(row["Entrega_Fabrica"]);
                }
                else
                {
                    novoDep.GridCol_Entrega_Fabrica = null;
                }
                novoDep.GridCol_Documento = row["Documento"].ToString();
                novoDep.GridCol_Cliente = row["cust_alia"].ToString();
                novoDep.GridCol_Usuario = row["cuse_desc"].ToString();
                // The sales order columns are copied only when selo_pkey is present. Otherwise
                // those grid fields keep their empty-string defaults, and the same holds for
                // pror_pkey below.
                if (!row["selo_pkey"].Equals(System.DBNull.Value))
                {
                    novoDep.GridCol_selo_pkey = row["selo_pkey"].ToString();
                    novoDep.GridCol_selo_id = row["selo_id"].ToString();
                    novoDep.GridCol_seli_id = row["seli_id"].ToString();
                }
                if (!row["pror_pkey"].Equals(System.DBNull.Value))
                {
                    novoDep.GridCol_pror_pkey = row["pror_pkey"].ToString();
                }
                myDependentes.Add(novoDep);
            }

            // Assigning through the property raises PropertyChanged for Dependentes. The field
            // already holds this same list.
            Dependentes = myDependentes;
        }


		/// <summary>
		/// Works entirely on the caller's connection and order. It reloads the sales order item
		/// from its ID and Pkey to obtain the item key and the sales order key. Guid.Parse throws
		/// on a non-GUID key before any transaction starts. Success returns null; failures are
		/// rethrown, not returned.
		/// </summary>
		public static System.Exception Atrelar_Dependente_Pedido_Venda(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsOrdem_Producao objOrdem_Producao, BriveVan.Objetos.clsPedido_Venda_Item item, decimal Quantidade, string sLog_Fonte = "")
		{
			bool blnTrans = false;

			try
			{
				BriveVan.Objetos.clsPedido_Venda_Item objPedidoVendaItem = new BriveVan.Objetos.clsPedido_Venda_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
				objPedidoVendaItem.ID = item.ID;
				objPedidoVendaItem.Pkey = item.Pkey;
				objPedidoVendaItem.Carregar();

				CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Atrelar_Dependente_Pedido_Venda");
				objProc.Adicionar_Parametro("@podp_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrdem_Producao.Pkey), false);
				objProc.Adicionar_Parametro("@podp_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedidoVendaItem.Pkey), false);
				objProc.Adicionar_Parametro("@podp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedidoVendaItem.Pedido_Venda_Pkey), false);
				objProc.Adicionar_Parametro("@podp_qty", System.Data.SqlDbType.Decimal, Quantidade, false);
				objConexao.Transacao_Begin();
				blnTrans = true;
				objConexao.Executar_Stored_Procedure(objProc);

				//Registra log
				if (!sLog_Fonte.IsNullOrWhiteSpace())
				{
					string sModificacoes = string.Format("Pedido de Venda Atrelado: {0} | Item: {1} | Cliente: {2} | Seli_ID: {3}", objPedidoVendaItem.Pedido_Venda.Numero, objPedidoVendaItem.Item_Posicao, objPedidoVendaItem.Pedido_Venda.Cliente.Fantasia, objPedidoVendaItem.ID);
                    // Replaces the caller's text with the order's runtime type name and this
                    // method's name. For a clsOrdem_Producao this gives
                    // "BriveVan.Objetos.clsOrdem_Producao.Atrelar_Dependente_Pedido_Venda()".
                    sLog_Fonte = objOrdem_Producao.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.OP_Atrelamento_PV_Incluir, sLog_Fonte, objOrdem_Producao.Numero, objOrdem_Producao.ID.ToString(), sModificacoes);
				}

				objConexao.Transacao_Commit(false);

				return null;
			}
			catch (System.Exception e)
			{
				// Rolls back only when Transacao_Begin has run and the connection is still open. A
				// failure while loading the item or parsing keys therefore just rethrows.
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						if (blnTrans)
						{
							objConexao.Transacao_Rollback();
						}
					}
				}

				throw;
			}
		}


		/// <summary>
		/// Same link as the static overload, but it uses this header's session, connection and
		/// loaded order, and it always logs with the given source. Reloading the dependents after
		/// the commit makes Dependentes and Mensagem_PV_Critico include the new link.
		/// </summary>
		public System.Exception Atrelar_Dependente_Pedido_Venda(string sLog_Fonte, BriveVan.Objetos.clsPedido_Venda_Item item, decimal Quantidade)
		{
			bool blnTrans = false;

			try
			{
				BriveVan.Objetos.clsPedido_Venda_Item objPedidoVendaItem = new BriveVan.Objetos.clsPedido_Venda_Item(mySessao, myConexao);
				objPedidoVendaItem.ID = item.ID;
				objPedidoVendaItem.Pkey = item.Pkey;
				objPedidoVendaItem.Carregar();

				CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Atrelar_Dependente_Pedido_Venda");
				objProc.Adicionar_Parametro("@podp_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myOrdem_Producao.Pkey), false);
				objProc.Adicionar_Parametro("@podp_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedidoVendaItem.Pkey), false);
				objProc.Adicionar_Parametro("@podp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedidoVendaItem.Pedido_Venda_Pkey), false);
				objProc.Adicionar_Parametro("@podp_qty", System.Data.SqlDbType.Decimal, Quantidade, false);
				myConexao.Transacao_Begin();
				blnTrans = true;
				myConexao.Executar_Stored_Procedure(objProc);

				//Registra log
				string sModificacoes = string.Format("Pedido de Venda Atrelado: {0} | Item: {1} | Cliente: {2} | Seli_ID: {3}", objPedidoVendaItem.Pedido_Venda.Numero, objPedidoVendaItem.Item_Posicao, objPedidoVendaItem.Pedido_Venda.Cliente.Fantasia, objPedidoVendaItem.ID);
				BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao, BriveVan.Objetos.Eventos.eEventos.OP_Atrelamento_PV_Incluir, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sModificacoes);

				myConexao.Transacao_Commit(false);

				//Efetua o carregamento dos dependentes
				_Carregar_Dependentes(myOrdem_Producao);

				return null;
			}
			catch (System.Exception e)
			{
				if (myConexao != null)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						if (blnTrans)
						{
							myConexao.Transacao_Rollback();
						}
					}
				}

				throw;
			}
		}

		/// <summary>
		/// Reads the log details before opening the transaction. When the procedure returns no row
		/// for the key, nothing is deleted or logged and null is returned. Only the first row is
		/// used, and the event is keyed by the main order's number and ID taken from that row.
		/// </summary>
		public static System.Exception Desatrelar_Dependente(CALTARIX.ConexaoSqlClient objConexao, string sLog_Fonte, string sMotivo, string sPodp_pkey)
		{
			bool blnTrans = false;

			try
			{
				//Pega as informações para inclusão do log
				CALTARIX.Stored_Procedure spLog = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente_Log");
				spLog.Adicionar_Parametro("@podp_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sPodp_pkey), false);
				objConexao.Carregar_Stored_Procedure(spLog);

				if (spLog.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente");
					objProc.Adicionar_Parametro("@podp_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sPodp_pkey), false);
					objConexao.Transacao_Begin();
					blnTrans = true;
					objConexao.Executar_Stored_Procedure(objProc);

					//Registra log
					DataRow dataRow = spLog.Retorno_DataSet.Tables[0].Rows[0];
					string sModificacoes = string.Empty;
					// The text describes a sales order item when podp_seli_fkey is set, or a
					// linked order when podp_dep_pror_fkey is set. If neither is set, the event is
					// logged with empty text.
					if (!dataRow["podp_seli_fkey"].Equals(System.DBNull.Value))
					{
						sModificacoes = string.Format("Pedido de Venda Destrelado: {0} | Item: {1} | Cliente: {2} | Seli_ID: {3} | Motivo: {4}", dataRow["selo_docu_numb"], dataRow["seli_orde"], dataRow["cust_alia"], dataRow["seli_id"], sMotivo);
					}
					else if (!dataRow["podp_dep_pror_fkey"].Equals(System.DBNull.Value))
					{
						sModificacoes = string.Format("OP Atrelada: {0} | Pror_ID: {1} | Motivo: {2}", dataRow["DEP_pror_docu_numb"], dataRow["DEP_pror_id"], sMotivo);
					}
					BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.OP_Atrelamento_PV_Remover, sLog_Fonte, dataRow["OP_PRINCIPAL_pror_docu_numb"].ToString(), dataRow["OP_PRINCIPAL_pror_id"].ToString(), sModificacoes);

					objConexao.Transacao_Commit(false);
				}

				return null;
			}
			catch (System.Exception e)
			{
				if (objConexao != null)
				{
					if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						if (blnTrans)
						{
							objConexao.Transacao_Rollback();
						}
					}
				}

				throw;
			}
		}

		/// <summary>
		/// The static version returns null on success and throws on failure. So the dependents
		/// reload here runs only after a completed unlink, using this instance's connection and
		/// order.
		/// </summary>
		public System.Exception Desatrelar_Dependente(string sLog_Fonte, string sMotivo, string sPodp_pkey)
		{
			System.Exception erro = Ordem_Producao_Cabecalho.Desatrelar_Dependente(this.myConexao, sLog_Fonte, sMotivo, sPodp_pkey);

			if (erro == null)
            {
				this._Carregar_Dependentes(this.myOrdem_Producao);
			}

			return erro;
		}

		/// <summary>
		/// When no previous deadline is given, Data_Final is reloaded from the database so the log
		/// can record the date being replaced. The in-memory order's Data_Final is not set to dData
		/// here.
		/// </summary>
		public System.Exception Prorrogar_Entrega(string sLog_Fonte, DateTime dData, string sMotivo, DateTime? dPrazo_Anterior = null)
		{
			bool blnTrans = false;

			try
			{
				if (!dPrazo_Anterior.HasValue)
                {
					Ordem_Producao.Carregar_Atributo(Ordem_Producao, "Data_Final");
					dPrazo_Anterior = Ordem_Producao.Data_Final;
				}

				CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Prorrogar_Entrega");
				objProc.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, myOrdem_Producao.ID, false);
				objProc.Adicionar_Parametro("@pror_prev_date", System.Data.SqlDbType.DateTime, dData, false);
				myConexao.Transacao_Begin();
				blnTrans = true;
				myConexao.Executar_Stored_Procedure(objProc);

				//Registra o LOG de Alteração de data
				string sModificacoes = string.Empty;
				// Both dates are written as year-month-day, followed by the caller's reason.
				sModificacoes = string.Format("Entrega prevista alterada de {0:yyyy-MM-dd} para {1:yyyy-MM-dd}. Motivo: {2}", Convert.ToDateTime(dPrazo_Anterior), dData, sMotivo);
				BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao, BriveVan.Objetos.Eventos.eEventos.OP_Entrega_Prorrogar, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sModificacoes);

				myConexao.Transacao_Commit(false);

				return null;
			}
			catch (System.Exception e)
			{
				if (myConexao != null)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						if (blnTrans)
						{
							myConexao.Transacao_Rollback();
						}
					}
				}

				throw;
			}
		}

        /// <summary>
        /// Works in two passes. The first pass checks every candidate item against the order's
        /// existing components and writes a note on each duplicate. If any duplicate is found, an
        /// informational exception is returned, not thrown, and nothing is written. The second pass
        /// registers every candidate in one transaction and logs an event carrying the product key.
        /// </summary>
        public System.Exception Adicionar_Componentes(string sLog_Fonte, List<BriveVan.Negocios.Producao.Estrutura.Estrutura_Item> itens, bool apenas_selecionados = false)
        {
            bool blnTrans = false;

            try
            {
                bool gtlLiberado = true;


                foreach (Estrutura_Item item in itens)
                {
                    // When apenas_selecionados is false, every item passes this filter; when it is
                    // true, only items with Util_Selecionado pass.
                    if (item.Util_Selecionado || !apenas_selecionados)
                    {
                        CALTARIX.Stored_Procedure spCheck = new CALTARIX.Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Adicionar_Componente_Pegar_Item");
                        spCheck.Adicionar_Parametro("@poit_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myOrdem_Producao.Pkey), false);
                        spCheck.Adicionar_Parametro("@poit_prod_fkey", System.Data.SqlDbType.Char, item.Produto_Pkey, false);
                        myConexao.Carregar_Stored_Procedure(spCheck);
                        // The check expects at least one row with a Total column. Any total above
                        // zero counts as already present.
                        if (Convert.ToDecimal(spCheck.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0) //Já existe o item, não adiciona
                        {
                            item.Util_Observacoes = "Este produto já consta na relação. Para alterar o seu saldo primeiro remova-o e em seguida proceda com a inserção.";
                            gtlLiberado = false;
                        }
                    }
                }


                if (!gtlLiberado)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Existem um ou mais itens que já constam na relação de componentes.");
                }

                myConexao.Transacao_Begin();
                blnTrans = true;

                // Binding the order to this connection makes Registrar_Item run inside the open
                // transaction.
                myOrdem_Producao.Conexao = myConexao;

                foreach (BriveVan.Negocios.Producao.Estrutura.Estrutura_Item item in itens)
                {
                    if (item.Util_Selecionado || !apenas_selecionados)
                    {
                        // The total quantity is the order quantity times the unit quantity: an
                        // order of 10 with a unit quantity of 2.5 registers 25.
                        myOrdem_Producao.Registrar_Item(new clsProduto(null) { Pkey = item.Produto_Pkey }, item.Quantidade_Unitaria, myOrdem_Producao.Quantidade * item.Quantidade_Unitaria);

                        System.Text.StringBuilder sModificacoes = new System.Text.StringBuilder();
                        sModificacoes.AppendLine("Produto: [" + item.Produto_Codigo + "] - [" + item.Produto_Descricao + "]");
                        sModificacoes.Append(string.Format("Qtde Unitária: {0}", item.Quantidade_Unitaria));
                        BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao, BriveVan.Objetos.Eventos.eEventos.OP_Componente_Adicionar, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), sModificacoes.ToString(), null, new KeyValuePair<string, string>("prod_pkey", item.Produto_Pkey));
                    }
                }
                myConexao.Transacao_Commit(false);
                // Clearing the flag keeps the catch from trying to roll back an already committed
                // transaction if Ajustar_Empenho, which runs after the commit, throws.
                blnTrans = false;
                myOrdem_Producao.Ajustar_Empenho();
                myOrdem_Producao.Conexao = null;

                return null;
            }
            catch (System.Exception)
            {
                if (myConexao != null)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        if (blnTrans)
                        {
                            myConexao.Transacao_Rollback();
                        }
                    }
                }

                throw;
            }
        }

		#region Classes auxiliares

		/// <summary>
		/// One row of the dependents grid. String fields default to empty so unfilled columns show
		/// blank, and the dates are nullable because the procedure may return none.
		/// </summary>
		public class Dep
		{
			public string GridCol_Entidade { get; set; } = string.Empty;
			public DateTime? GridCol_Emissao { get; set; }
			public DateTime? GridCol_Entrega { get; set; }
			public DateTime? GridCol_Entrega_Fabrica { get; set; }
			public string GridCol_Documento { get; set; } = string.Empty;
			public string GridCol_Cliente { get; set; } = string.Empty;
			public string GridCol_Usuario { get; set; } = string.Empty;
			public string GridCol_selo_pkey { get; set; } = string.Empty;
			public string GridCol_selo_id { get; set; } = string.Empty;
			public string GridCol_seli_id { get; set; } = string.Empty;
			public string GridCol_podp_pkey { get; set; } = string.Empty;
			public string GridCol_pror_pkey { get; set; } = string.Empty;
		}

		#endregion
	}

}
