/*
 * Creates and lists production scheduling entries ("programações") for one production order and
 * computes the raw-material figures and sequence label a new entry needs. The outer class loads
 * the order's existing entries and, in one database transaction, writes a new entry with its
 * allocations. Its two nested classes prepare a new entry: NovaProgramacao for a quantity-based
 * entry and NovaProgramacaoRomaneio for one driven by per-item load and cancel quantities. The
 * expected order is Carregar, then Nova_Programacao or Nova_Programacao_Romaneio, then filling the
 * returned object, then Programar or Programar_Por_Romaneio, which reloads the list on success.
 * Most methods return an Exception instead of throwing, with null meaning success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Holds one production order (Ordem_Producao) and its loaded schedule list, sharing the
    /// database connection myConexao inherited from ClasseBaseConexao with every step that writes.
    /// </summary>
    public class Ordem_Producao_Programacoes : ClasseBaseConexao , INotifyPropertyChanged
    {
        /// <summary>
        /// Backing list for Programacoes; Carregar fills it directly and then reassigns it through
        /// the property so that listeners get a single change notification once the list is
        /// complete.
        /// </summary>
        private List<OP_Programacao.Ordem_Producao_Programacao> myProgramacoes;

        /// <summary>
        /// Propriedade que notifica alterações em algum membro anotado da classe
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Método que notifica a alteração no membro anotado
        /// </summary>
        /// <param name="propertyName">Passa o nome da propriedade</param>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            // The event argument carries the caller's member name through CallerMemberName, so the
            // Programacoes setter reports "Programacoes" without passing it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Prepara um valor para ser usado dentro de um literal de texto SQL
        /// </summary>
        private static string Texto_Sql(object valor)
        {
            // Doubles every single quote so the text can sit between quotes in the SQL strings
            // built below; a null value becomes an empty string through Convert.ToString.
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Must be set, directly or through Carregar, before any other instance method runs, since
        /// each one reads its Pkey, ID or Conexao.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao { get; set; }

        public List<OP_Programacao.Ordem_Producao_Programacao> Programacoes
        {
            get
            {
                return myProgramacoes;
            }
            private set
            {
                myProgramacoes = value;
                // Raised only through this setter, so code that writes myProgramacoes directly
                // does not notify listeners.
                this.NotifyPropertyChanged();
            }
        }

        public Ordem_Producao_Programacoes(clsSessao objSessao) : base(objSessao)
        { }

        public Ordem_Producao_Programacoes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public Ordem_Producao_Programacoes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Loads the schedule entries of the given order, or of the order already held when the
        /// argument is null, which is how ReCarregar works. Errors, including a missing order, come
        /// back as the return value and null means success.
        /// </summary>
        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                if (objOrdem_Producao != null)
                {
                    this.Ordem_Producao = objOrdem_Producao;
                    // When the caller passes an order without its Pkey, the order is given this
                    // class's connection and its Pkey is read before the stored procedure needs
                    // it; Guid.Parse below fails on a blank key.
                    if (Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    {
                        this.Ordem_Producao.Conexao = myConexao;
                        Ordem_Producao.Carregar_Atributo(Ordem_Producao, "Pkey");
                    }
                }

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacoes_Carregar");
                objStored_Procedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey));
                this.myConexao.Carregar_Stored_Procedure(objStored_Procedure);
                // A new list is built on every load, so entries from an earlier load never carry
                // over.
                myProgramacoes = new List<OP_Programacao.Ordem_Producao_Programacao>();

                foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes its own entry object bound to the current session and this
                    // class's connection, and it reads its fields from the row.
                    OP_Programacao.Ordem_Producao_Programacao objProgramacao = new OP_Programacao.Ordem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objProgramacao.Carregar(dr);
                    myProgramacoes.Add(objProgramacao);
                }

                Programacoes = myProgramacoes;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception ReCarregar()
        {
            // Reuses the order already held; its returned exception is ignored by Programar and
            // Programar_Por_Romaneio after they commit.
            return this.Carregar(null);
        }

        /// <summary>
        /// Gives the order a usable connection when it has none or the connection is closed,
        /// refreshes its pending balance, and then builds the preparation object from the database
        /// through the order's Pkey.
        /// </summary>
        public NovaProgramacao Nova_Programacao()
        {
            if (Ordem_Producao.Conexao == null || Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
            { Ordem_Producao.Conexao = myConexao; }
            Ordem_Producao.Atualizar_Saldo_Pendente();
            return new NovaProgramacao(myConexao, Ordem_Producao.Pkey);
        }

        public NovaProgramacaoRomaneio Nova_Programacao_Romaneio()
        {
            if (Ordem_Producao.Conexao == null || Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
            { Ordem_Producao.Conexao = myConexao; }
            Ordem_Producao.Atualizar_Saldo_Pendente();
            return new NovaProgramacaoRomaneio(myConexao, Ordem_Producao.Pkey);
        }

        /// <summary>
        /// Writes a new quantity-based entry from a filled NovaProgramacao.
        /// Atualizar_Saldo_Necessario must have run on the parameters first, because it alone sets
        /// Quantidade_Programada, Sequencia and each item's needed quantity; without it the entry
        /// is written with quantity 0 and no sequence. On success the schedule list is reloaded and
        /// objProgramacao holds the inserted entry.
        /// </summary>
        public Exception Programar(Ordem_Producao_Programacoes.NovaProgramacao parametros, out clsOrdem_Producao_Programacao objProgramacao)
        {
            objProgramacao = null;
            try
            {
                int iQtdeInativos;
                // The active check runs on its own connection before the transaction starts, so a
                // refusal here leaves nothing written.
                Exception ex = parametros.Atualizar_Situacao_Ativo_Inativo(out iQtdeInativos);
                if (ex != null)
                { return ex; }

                // Any inactive raw material stops the entry with an informational message that
                // carries the count, rather than an error.
                if (iQtdeInativos > 0)
                { return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00002, iQtdeInativos)); }

                // Every write from here to the commit shares one transaction on myConexao, so the
                // entry, its map links and its allocations are saved together or not at all.
                myConexao.Transacao_Begin();

                objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objProgramacao.Data_Previsao_Conclusao = parametros.Previsao_Conclusao;
                objProgramacao.Data_Previsao_Inicio = parametros.Previsao_Inicio;
                objProgramacao.Lote_Previsto = parametros.Lote_Previsto;
                objProgramacao.Observacoes = parametros.Observacoes;
                objProgramacao.Ordem_Producao = this.Ordem_Producao;
                objProgramacao.Quantidade = parametros.Quantidade_Programada;
                objProgramacao.Sequencia = parametros.Sequencia;
                objProgramacao.Tipo_Movimento_Transf_Entrada = parametros.Picking_Mov_Entrada;
                objProgramacao.Tipo_Movimento_Transf_Saida = parametros.Picking_Mov_Saida;
                objProgramacao.Tipo_Programacao = parametros.Tipo;

                // Inserted first so that objProgramacao.ID and Pkey exist for the map links,
                // allocations and customization updates that reference it.
                objProgramacao.Inserir();

                // Map positions are optional; an empty or null list skips linking.
                if (parametros.Posicoes_Mapa != null && parametros.Posicoes_Mapa.Count > 0)
                {
                    Exception exVinculo = Ordem_Producao_Mapa.Vincular_Programacao(Ordem_Producao.ID, objProgramacao.ID, parametros.Posicoes_Mapa, myConexao);
                    if (exVinculo != null)
                    {
                        // A link failure is returned rather than thrown, so the rollback has to be
                        // done here before returning.
                        myConexao.Transacao_Rollback();
                        return exVinculo;
                    }
                }

                // One allocation is written per raw material, including items whose needed
                // quantity is 0, and each takes the needed quantity computed by
                // Atualizar_Saldo_Necessario.
                foreach (NovaProgramacao.MP MP in parametros.Materias_Prima)
                {
                    new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, myConexao)
                    {
                        Ordem_Producao_Programacao = objProgramacao,
                        Ordem_Producao_Item = new clsOrdem_Producao_Item(null) { ID = MP.GridCol_Poit_Pkey },
                        Produto = new clsProduto(null) { Pkey = MP.GridCol_Prod_Pkey },
                        Saldo_Alocado = MP.GridCol_Saldo_Necessario,
                    }.Inserir();
                }

                // Runs only when the logged-on company's customization ID equals the value checked
                // here; it attaches unassigned Process_Flow_Report rows of this order to the new
                // entry, then calls a stored procedure with the order and entry keys, all inside
                // the same transaction.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    myConexao.Executar_Sql("UPDATE Process_Flow_Report SET flcr_prom_fkey = '" + Texto_Sql(objProgramacao.Pkey) + "' WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Texto_Sql(objProgramacao.Ordem_Producao_Pkey) + "'");

                    Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Atribuicao_Rota");
                    objStored_Procedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Ordem_Producao_Pkey));
                    objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey));
                    myConexao.Executar_Stored_Procedure(objStored_Procedure);
                }

                myConexao.Transacao_Commit(false);
                // Commits before reloading, so the reload reads the new entry through the same
                // connection.
                ReCarregar();
                return null;
            }
            catch (Exception ex)
            {
                // Undoes whatever part of the transaction ran before the failure; the exception
                // goes back to the caller.
                myConexao.Transacao_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Writes an entry whose lines come from per-item load and cancel quantities rather than
        /// from a scheduled quantity. The entry's own quantity is 0, both dates are today's server
        /// date, and its sequence is the "order number/next number" label from Numero_Romaneio.
        /// </summary>
        public Exception Programar_Por_Romaneio(Ordem_Producao_Programacoes.NovaProgramacaoRomaneio parametros, out clsOrdem_Producao_Programacao objProgramacao)
        {
            objProgramacao = null;
            try
            {
                int iQtdeInativos;
                // Passing true checks only items with a non-zero load quantity, so an inactive
                // item that is only being cancelled does not block the entry.
                Exception ex = parametros.Atualizar_Situacao_Ativo_Inativo(out iQtdeInativos, true);
                if (ex != null)
                { return ex; }

                if (iQtdeInativos > 0)
                { return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00002, iQtdeInativos)); }

                // At least one item must have a positive load or cancel quantity; otherwise
                // nothing would be recorded and the caller gets an informational message.
                if (parametros.Quantidade_Itens_a_Cancelar == 0 && parametros.Quantidade_Itens_a_Carregar == 0)
                { return new MensagemInformativa_Exception("Nenhum item possui saldo especificado para Carregamento ou Cancelamento."); }

                myConexao.Transacao_Begin();

                // The date comes from the database server, not the local clock, and only its date
                // part is kept below.
                DateTime dDataHoje = myConexao.Pegar_Data_Servidor();

                // A fresh copy of the order is loaded on the transaction's connection so that
                // Ajustar_Empenho below works on current data within the same transaction.
                clsOrdem_Producao objOrdemProducao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objOrdemProducao.Pkey = this.Ordem_Producao.Pkey;
                objOrdemProducao.ID = this.Ordem_Producao.ID;
                objOrdemProducao.Carregar();

                objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objProgramacao.Data_Previsao_Conclusao = dDataHoje.Date;
                objProgramacao.Data_Previsao_Inicio = dDataHoje.Date;
                objProgramacao.Lote_Previsto = String.Empty;
                objProgramacao.Observacoes = parametros.Observacoes;
                objProgramacao.Ordem_Producao = objOrdemProducao;
                objProgramacao.Quantidade = 0;
                objProgramacao.Sequencia = parametros.Numero_Romaneio;
                objProgramacao.Tipo_Movimento_Transf_Entrada = null;
                objProgramacao.Tipo_Movimento_Transf_Saida = null;
                objProgramacao.Tipo_Programacao = clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio;

                objProgramacao.Inserir();

                // Every item gets an allocation, even one with zero load and zero cancel.
                foreach (NovaProgramacaoRomaneio.MP MP in parametros.Materias_Prima)
                {
                    clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, myConexao)
                    {
                        Ordem_Producao_Programacao = objProgramacao,
                        Ordem_Producao_Item = new clsOrdem_Producao_Item(null) { ID = MP.GridCol_Poit_Pkey },
                        Produto = new clsProduto(null) { Pkey = MP.GridCol_Prod_Pkey },
                        Saldo_Alocado = MP.GridCol_Qtde_Carregar
                    };
                    // The cancelled quantity is recorded after the insert as a negative deviation;
                    // for example Carregar 12 and Cancelar 5 give an allocation of 12 and a
                    // deviation of -5.
                    objAlocacao.Inserir();

                    //Lança a quantidade cancelada como desvio negativo
                    objAlocacao.Atualizar_Saldo_Desvio(MP.GridCol_Qtde_Cancelar * -1);
                }

                // Runs after all allocations exist and before the commit, so the commitment
                // adjustment sees the new lines.
                objOrdemProducao.Ajustar_Empenho(null);

                myConexao.Transacao_Commit(false);
                ReCarregar();
                return null;
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Sums the scheduled quantities of every entry of the held order, preferring the numeric
        /// ID and falling back to the Pkey; ISNULL makes an order with no entries return 0.
        /// </summary>
        public Exception Pegar_Quantidade_Total_Programada(out decimal dQuantidade_Programada)
        {
            dQuantidade_Programada = 0;
            try
            {
                string sSql = String.Empty;

                // int.MinValue is treated here as "no ID".
                if (this.Ordem_Producao.ID != int.MinValue)
                { sSql = String.Format("SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey WHERE pror_id = {0}", this.Ordem_Producao.ID); }
                else if (!this.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                { sSql = "SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment WHERE prom_pror_fkey = '" + Texto_Sql(this.Ordem_Producao.Pkey) + "'"; }
                else
                { return new CampoNaoPreenchido_Exception("ID ou PKEY"); }

                dQuantidade_Programada = Convert.ToDecimal(this.myConexao.Pegar_Campo(sSql));

                return null;
            }
            catch (Exception)
            {
                // Unlike the other methods, query failures are rethrown rather than returned; only
                // the missing-key case comes back as a return value.
                throw;
            }
        }

        /// <summary>
        /// Lists the movement types a raw-material transfer may use, choosing between two filters
        /// by the ERP_WIP_PICKING parameter, which counts as "0" when it is not set.
        /// </summary>
        public static DataSet Pegar_Tipo_Movimento_MP_WIP(ConexaoSqlClient objConexao)
		{
			string sSql;
			if (clsParametro.Pegar(objConexao, "ERP_WIP_PICKING", "0").Valor == "1")
			{
				// Parameter "1": active stock-moving types flagged for picking transfer.
				sSql = "SELECT * FROM Moviment_Type WHERE moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_picking = 1";
			}
			else
			{
				// Any other value: active stock-moving types flagged for warehouse transfer that
				// have moty_gera_nota = 0.
				sSql = "SELECT * FROM Moviment_Type WHERE moty_gera_nota = 0 AND moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_almx = 1";
			}
			return objConexao.Carregar_DataSet(sSql);
		}

		/// <summary>
		/// Returns the total quantity of a product already scheduled, as computed by the stored
		/// procedure, optionally limited to one warehouse and optionally leaving one order out. It
		/// returns 0 when the procedure yields no rows.
		/// </summary>
		public static decimal Pegar_Saldo_MP_Programado(ConexaoSqlClient objConexao, clsProduto objProduto, clsAlmoxarifado objAlmoxarifado_mp, clsOrdem_Producao objOP_Desconsiderada)
		{
			Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Ordem_Producao_Programacoes_Pegar_Saldo_MP_Programado");
			objStored_Procedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey);
			// A null warehouse or a null excluded order is sent as DBNull, so the procedure
			// receives both parameters in every case.
			if (objAlmoxarifado_mp != null)
			{
				objStored_Procedure.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado_mp.Pkey));
			}
			else
			{
				objStored_Procedure.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
			}
			if (objOP_Desconsiderada != null)
			{
				objStored_Procedure.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOP_Desconsiderada.Pkey));
			}
			else
			{
				objStored_Procedure.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
			}
			objConexao.Carregar_Stored_Procedure(objStored_Procedure);
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				return Convert.ToDecimal(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
			}
			return decimal.Zero;
		}

		/// <summary>
		/// Prepares a quantity-based entry: the constructor reads the order header and its raw
		/// materials, the screen sets dates, movement types, type and notes,
		/// Atualizar_Saldo_Necessario computes the figures for a chosen quantity, and Programar
		/// saves the result.
		/// </summary>
		public class NovaProgramacao
		{
			/// <summary>
			/// Map positions to link to the new entry; Programar skips linking when the list is
			/// empty.
			/// </summary>
			public List<int> Posicoes_Mapa { get; set; } = new List<int>();
			/// <summary>
			/// Matérias-Primas (Propriedade somente para Leitura)
			/// </summary>
			public List<Ordem_Producao_Programacoes.NovaProgramacao.MP> Materias_Prima { get; private set; } = new List<Ordem_Producao_Programacoes.NovaProgramacao.MP>();

			/// <summary>
			/// Reads two result sets from the stored procedure: table 0 gives one row per raw
			/// material and table 1 gives the order header. Table 1 must have at least one row,
			/// otherwise indexing Rows[0] throws out of the constructor.
			/// </summary>
			public NovaProgramacao(ConexaoSqlClient objConexao, string sPror_Pkey)
			{
				Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacao_Nova_Instancia");
				objStored_Procedure.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
				objConexao.Carregar_Stored_Procedure(objStored_Procedure);

				Materias_Prima = new List<MP>();
				foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
				{
					MP objMP = new MP();
					objMP.GridCol_Poit_Pkey = dr["poit_pkey"].ToString();
					objMP.GridCol_Prod_Pkey = dr["poit_prod_fkey"].ToString();
					objMP.GridCol_poit_qty_estrutura = Convert.ToDecimal(dr["poit_qty_estrutura"]);
					objMP.GridCol_prod_service = Convert.ToBoolean(dr["prod_service"]);
					objMP.GridCol_Codigo = dr["prod_bar__code"].ToString();
					objMP.GridCol_Descricao = dr["prod_desc"].ToString();
					objMP.GridCol_UN = dr["prod_unit"].ToString();
					// Derived columns start as zero need and 100% coverage until
					// Atualizar_Saldo_Necessario fills them in.
					objMP.GridCol_Saldo_Necessario = 0;
					objMP.GridCol_Saldo_Fisico_Menos_Programado = 0;
					objMP.GridCol_Insuficiencia = 0;
					objMP.GridCol_Perc_Atendimento = 100;
					// An item counts as active only when its prod_type, trimmed, equals "2".
					objMP.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";
					Materias_Prima.Add(objMP);
				}

				DataRow dr2 = objStored_Procedure.Retorno_DataSet.Tables[1].Rows[0];

				this.OP_Pror_Pkey = sPror_Pkey;
				this.OP_Prod_Fkey = dr2["pror_prod_fkey"].ToString();
				this.Item_Fabricado_Codigo = dr2["prod_bar__code"].ToString();
				this.Item_Fabricado_Descricao = dr2["prod_desc"].ToString();
				this.Item_Fabricado_UN = dr2["prod_unit"].ToString();
				this.OP_pror_mp_almx_fkey = dr2["pror_mp_almx_fkey"].ToString();
				this.OP_Qtde = Convert.ToDecimal(dr2["pror_qty"]);
				this.OP_Qtde_Pendente = Convert.ToDecimal(dr2["pror_qtde_pendente"]);
				this.OP_Qtde_Programada = Convert.ToDecimal(dr2["Qtde_Programada"]);
				// Quantity still open for scheduling, for example an order of 1000 with 600
				// already scheduled gives 400.
				this.OP_Qtde_Programacao_Pendente = this.OP_Qtde - this.OP_Qtde_Programada;
			}

			#region Propriedades Controle

			public string OP_Pror_Pkey { get; private set; }
			public string OP_Prod_Fkey { get; private set; }

			public string Item_Fabricado_Codigo { get; private set; }

			public string Item_Fabricado_Descricao { get; private set; }

			public string Item_Fabricado_UN { get; private set; }

			public decimal OP_Qtde { get; private set; }

			public decimal OP_Qtde_Pendente { get; private set; }

			public decimal OP_Qtde_Programada { get; private set; }

			public decimal OP_Qtde_Programacao_Pendente { get; private set; }

			public string OP_pror_mp_almx_fkey { get; private set; }

			/// <summary>
			/// Set by the caller and copied unchanged onto the new entry by Programar.
			/// </summary>
			public DateTime Previsao_Inicio { get; set; }
			public DateTime Previsao_Conclusao { get; set; }
			public clsTipo_Movimento Picking_Mov_Entrada { get; set; }
			public clsTipo_Movimento Picking_Mov_Saida { get; set; }

			/// <summary>
			/// Quantidade programada (Recuperado após chamar o método Atualizar_Saldo_Necessario)
			/// </summary>
			public decimal Quantidade_Programada { get; private set; }

			/// <summary>
			/// Seqüência (Recuperado após chamar o método Atualizar_Saldo_Necessario)
			/// </summary>
			public string Sequencia { get; private set; }

			public string Observacoes { get; set; }

			public clsOrdem_Producao_Programacao.eTipo Tipo { get; set; }

			public string Lote_Previsto { get; set; }

			#endregion

			#region Métodos / Propriedades para Controle de Tela

			/// <summary>
			/// Quantidade de MPs Inativas (Não atende requisito de produto ser "Maquinado")
			/// </summary>
			public int Quantidade_Itens_Inativos
			{
				// Reads the flags as they stand without querying; Atualizar_Situacao_Ativo_Inativo
				// refreshes them from the database.
				get { return this.Materias_Prima.Count(mp => !mp.GridCol_Produto_Ativo); }
			}

			/// <summary>
			/// Atualiza os saldos necessários para programação a partir da quantidade programada
			/// </summary>
			/// <param name="dQtde_Programada">Quantidade de programação a ser simulada para atualizar as MPs</param>
			/// <returns>Exception caso ocorra erro</returns>
			public Exception Atualizar_Saldo_Necessario(decimal dQtde_Programada)
			{
				ConexaoSqlClient myConexao = null;
				try
				{
					clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(null) { Pkey = this.OP_pror_mp_almx_fkey };

					// Opens a separate connection from the logon connection string, so these reads
					// are outside any transaction of the outer class; the finally block closes it.
					myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					foreach (MP MP in this.Materias_Prima)
					{
						// Need scales the per-unit structure quantity by the simulated quantity,
						// for example 50 × 2.5 = 125.
						decimal dSaldo_Necessario = dQtde_Programada * MP.GridCol_poit_qty_estrutura;
						MP.GridCol_Saldo_Necessario = dSaldo_Necessario;

						// Service items take no stock, so they skip the stock lookup and always
						// show full coverage.
						if (!MP.GridCol_prod_service)
						{
							clsProduto objProdutoMP = new clsProduto(null) { Pkey = MP.GridCol_Prod_Pkey };

							clsEstoque objEstoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, myConexao);
							objEstoque.Almoxarifado = objAlmoxarifado;
							objEstoque.Produto = objProdutoMP;

							// If no stock record is found, available stock is taken as zero and
							// the whole need is a shortfall.
							if (objEstoque.Carregar_Por_Produto())
							{
								//Remove qtde. já programada do saldo físico
								decimal dSaldo_Programado = Ordem_Producao_Programacoes.Pegar_Saldo_MP_Programado(myConexao, objProdutoMP, objAlmoxarifado, null);
								// Available stock is physical stock minus what every order has
								// already scheduled in the same warehouse, since no order is
								// excluded; for example 200 − 120 = 80.
								decimal dSaldo_Fisico_Menos_Programado = objEstoque.Saldo_Fisico - dSaldo_Programado;
								MP.GridCol_Saldo_Fisico_Menos_Programado = dSaldo_Fisico_Menos_Programado;

								//Atualiza o saldo insuficiente
								decimal dInsuficiencia = 0;
								// Shortfall is the part of the need that availability does not
								// cover and is never negative: with need 125 and 80 available it
								// is 45, and coverage becomes 80 / 125 × 100 = 64%. The last
								// coverage branch is reached only when the need is zero or
								// negative and availability is lower still.
								if (dSaldo_Necessario > dSaldo_Fisico_Menos_Programado)
								{ dInsuficiencia = dSaldo_Necessario - dSaldo_Fisico_Menos_Programado; }
								MP.GridCol_Insuficiencia = dInsuficiencia;

								//Atualiza o percentual de atendimento
								if (dInsuficiencia == 0)
								{ MP.GridCol_Perc_Atendimento = 100M; }
								else if (dSaldo_Necessario > 0)
								{ MP.GridCol_Perc_Atendimento = (dSaldo_Fisico_Menos_Programado / dSaldo_Necessario) * 100M; }
								else
								{ MP.GridCol_Perc_Atendimento = 100M; }
							}
							else
							{
								// No stock record means nothing is available, so a positive need
								// is an entire shortfall with 0% coverage.
								MP.GridCol_Saldo_Fisico_Menos_Programado = 0;
								MP.GridCol_Insuficiencia = dSaldo_Necessario > 0 ? dSaldo_Necessario : 0;
								MP.GridCol_Perc_Atendimento = dSaldo_Necessario > 0 ? 0 : 100;
							}
						}
						else
						{
							MP.GridCol_Saldo_Fisico_Menos_Programado = 0;
							MP.GridCol_Insuficiencia = 0;
							MP.GridCol_Perc_Atendimento = 100;
						}
					}

					// Sequence and quantity are set only after every item succeeds, so on an
					// exception they keep their earlier values.
					this.Sequencia = this.Pegar_Sequencia(myConexao, dQtde_Programada);
					this.Quantidade_Programada = dQtde_Programada;

					return null;
				}
				catch (Exception ex)
				{
					return ex;
				}
				finally
				{
					// Closes only a connection that is still open, which also covers a failure
					// while opening it.
					if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
					{ myConexao.Fechar(); }
				}
			}

			/// <summary>
			/// Retorna a sequência para a quantidade programada
			/// </summary>
			/// <param name="objConexao">Objeto de Conexão para ser executado a stored</param>
			/// <param name="dQtde_Programada">Quantidade programada</param>
			/// <param name="dDesvio_Total_Programado">Desvio total programado</param>
			/// <returns>Seqüência com base na quantidade programada</returns>
			public string Pegar_Sequencia(ConexaoSqlClient objConexao, decimal dQtde_Programada, decimal dDesvio_Total_Programado = 0)
			{
				// Builds a "first-last/total" label for the quantity being scheduled. The
				// numbering is shared with other orders of the same product that have the same
				// dependency values, so consecutive entries across those orders continue each
				// other's range.
				string sFiltroSeliDepFkey = String.Empty;
				StringBuilder sb = new StringBuilder();
				sb.Append("SELECT podp_seli_fkey, podp_dep_pror_fkey ");
				sb.Append("FROM Production_Order_Dependency ");
				sb.Append("WHERE podp_pror_fkey = '" + Texto_Sql(this.OP_Pror_Pkey) + "'");

				DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

				string sPror_Fkeys;
				// Only the first dependency row of this order is used to build the filter.
				if (ds.Tables[0].Rows.Count > 0)
				{
					DataRow dr = ds.Tables[0].Rows[0];
					// A null column becomes an IS NULL condition, so orders match only when both
					// columns agree, nulls included; when both are null the filter stays empty and
					// only this order is counted.
					if (!dr["podp_seli_fkey"].Equals(DBNull.Value) || !dr["podp_dep_pror_fkey"].Equals(DBNull.Value))
					{
						if (!dr["podp_seli_fkey"].Equals(DBNull.Value))
						{ sFiltroSeliDepFkey = String.Format("podp_seli_fkey = '{0}' AND ", Texto_Sql(dr["podp_seli_fkey"])); }
						else
						{ sFiltroSeliDepFkey = "podp_seli_fkey IS NULL AND "; }

						if (!dr["podp_dep_pror_fkey"].Equals(DBNull.Value))
						{ sFiltroSeliDepFkey = String.Format("{0}podp_dep_pror_fkey = '{1}' AND ", sFiltroSeliDepFkey, Texto_Sql(dr["podp_dep_pror_fkey"])); }
						else
						{ sFiltroSeliDepFkey += "podp_dep_pror_fkey IS NULL AND "; }

						// Removes the trailing " AND " (5 characters) left by the last condition.
						sFiltroSeliDepFkey = sFiltroSeliDepFkey.Substring(0, sFiltroSeliDepFkey.Length - 5);
					}
				}

				if (!sFiltroSeliDepFkey.IsNullOrWhiteSpace())
				{
					sb = new StringBuilder();
					sb.Append("SELECT podp_pror_fkey, ");
					// RQD holds a disposition of the order whose rework sequence is null or -1; an
					// order with such a disposition is left out of the group below.
					sb.Append("    (SELECT TOP 1 rqdd_pkey FROM RQD_Disposicao WHERE rqdd_pror_fkey = podp_pror_fkey AND ISNULL(rqdd_sequencia_retrabalho, -1) = -1) AS RQD ");
					sb.Append("FROM Production_Order_Dependency ");
					sb.Append("INNER JOIN Production_Order ON podp_pror_fkey = pror_pkey ");
					sb.Append("WHERE podp_pror_fkey <> '" + Texto_Sql(this.OP_Pror_Pkey) + "' ");
					sb.Append("    AND pror_prod_fkey = '" + Texto_Sql(this.OP_Prod_Fkey) + "' ");
					sb.Append("    AND " + sFiltroSeliDepFkey);

					ds = objConexao.Carregar_DataSet(sb.ToString());
					if (ds.Tables[0].Rows.Count > 0)
					{
						// This order is always in the key list; matching orders without a
						// disposition are appended.
						sPror_Fkeys = "'" + Texto_Sql(this.OP_Pror_Pkey) + "', ";
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							if (dr["RQD"].Equals(DBNull.Value))
							{ sPror_Fkeys = String.Format("{0}'{1}', ", sPror_Fkeys, Texto_Sql(dr["podp_pror_fkey"])); }
						}

						// Removes the trailing ", " (2 characters) left by the loop.
						sPror_Fkeys = sPror_Fkeys.Substring(0, sPror_Fkeys.Length - 2);
					}
					else
					{ sPror_Fkeys = "'" + Texto_Sql(this.OP_Pror_Pkey) + "'"; }
				}
				else
				{ sPror_Fkeys = "'" + Texto_Sql(this.OP_Pror_Pkey) + "'"; }

				decimal dQtde_OP = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT SUM(pror_qty) AS Total FROM Production_Order WHERE pror_pkey IN (" + sPror_Fkeys + ")"));
				decimal dQtde_Ja_Programado = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT ISNULL(SUM(prom_qty), 0) AS Total FROM Production_Order_Moviment WHERE prom_pror_fkey IN (" + sPror_Fkeys + ")"));

				// For example, with 200 already scheduled in the group, no deviation, 50 requested
				// and 1000 ordered, the label is "201-250/1000".
				return this.Formatar_Qtde_Sequencia(dQtde_Ja_Programado + dDesvio_Total_Programado + 1) + "-" + this.Formatar_Qtde_Sequencia(dQtde_Ja_Programado + dQtde_Programada) + "/" + this.Formatar_Qtde_Sequencia(dQtde_OP);
			}

			/// <summary>
			/// Keeps up to eight decimal places and drops trailing zeros, so 250.5000 prints as
			/// "250.5" and 250 as "250".
			/// </summary>
			private string Formatar_Qtde_Sequencia(decimal dQuantidade)
			{ return dQuantidade.ToString("0.########"); }

			/// <summary>
			/// Atualiza a situação dos produtos de acordo com a situação de Maquinado
			/// </summary>
			/// <param name="iQtde_Itens_Inativos">Quantidade de itens inativos</param>
			/// <returns>Exception caso Ocorra algum erro</returns>
			public Exception Atualizar_Situacao_Ativo_Inativo(out int iQtde_Itens_Inativos)
			{
				// Re-reads each raw material's prod_type on a separate connection, stores the
				// refreshed active flag on the item and counts the inactive ones.
				iQtde_Itens_Inativos = 0;
				ConexaoSqlClient myConexao = null;
				try
				{
					myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					foreach (MP MP in this.Materias_Prima)
					{
						MP.GridCol_Produto_Ativo = myConexao.Pegar_Campo("SELECT prod_type FROM Product WHERE prod_pkey = '" + Texto_Sql(MP.GridCol_Prod_Pkey) + "'").ToString().Trim() == "2";
						if (!MP.GridCol_Produto_Ativo) { ++iQtde_Itens_Inativos; }
					}

					return null;
				}
				catch (Exception ex)
				{
					// On failure the count is set above zero, so a caller that only tests the
					// count still sees the items as not ready.
					iQtde_Itens_Inativos = 9999;
					return ex;
				}
				finally
				{
					if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
					{ myConexao.Fechar(); }
				}
			}

			/// <summary>
			/// Classe Matéria-Prima (Controle de tela)
			/// </summary>
			public class MP
			{
				#region Propriedades Controle (GridCol)

				public string GridCol_Poit_Pkey { get; set; }

				public string GridCol_Prod_Pkey { get; set; }

				/// <summary>
				/// Quantity of this material per unit of the manufactured item;
				/// Atualizar_Saldo_Necessario multiplies it by the scheduled quantity.
				/// </summary>
				public decimal GridCol_poit_qty_estrutura { get; set; }

				public bool GridCol_prod_service { get; set; }

				public string GridCol_Codigo { get; set; }

				public string GridCol_Descricao { get; set; }

				public string GridCol_UN { get; set; }

				/// <summary>
				/// The following four values are filled by Atualizar_Saldo_Necessario and hold
				/// their constructor defaults until then.
				/// </summary>
				public decimal GridCol_Saldo_Necessario { get; set; }

				public decimal GridCol_Saldo_Fisico_Menos_Programado { get; set; }

				public decimal GridCol_Insuficiencia { get; set; }

				public decimal GridCol_Perc_Atendimento { get; set; }

				public bool GridCol_Produto_Ativo { get; set; }

				#endregion
			}
			#endregion
		}

		/// <summary>
		/// Prepares an entry whose lines carry a load quantity and a cancel quantity per item;
		/// Programar_Por_Romaneio turns the loads into allocations and the cancels into negative
		/// deviations.
		/// </summary>
		public class NovaProgramacaoRomaneio
		{
            #region Propriedades Controle

            public string Ordem_Producao { get; set; } = String.Empty;

			/// <summary>
			/// int.MinValue until the constructor reads the next number from the database.
			/// </summary>
			public int Proximo { get; set; } =  int.MinValue;

            public string Observacoes { get; set; } = String.Empty;

            /// <summary>
            /// Matérias-Primas "MÃE" (Item Fabricado)
            /// </summary>
            public List<NovaProgramacaoRomaneio.MP> Materias_Prima { get; private set; } = new List<NovaProgramacaoRomaneio.MP>();

			#endregion

			/// <summary>
			/// Table 0 of the stored procedure gives the items with their total, loaded, cancelled
			/// and pending quantities plus suggested load and cancel values; table 1 must have a
			/// row holding the order number and next number.
			/// </summary>
			public NovaProgramacaoRomaneio(ConexaoSqlClient objConexao, string sPror_Pkey)
			{
				Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacaoRomaneio_Nova_Instancia");
				objStored_Procedure.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
				objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                Materias_Prima = new List<MP>();
				foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    MP objMP = new MP();
                    objMP.GridCol_Codigo = dr["prod_bar__code"].ToString();
                    objMP.GridCol_Descricao = dr["prod_desc"].ToString();
                    objMP.GridCol_UN = dr["prod_unit"].ToString();
                    objMP.GridCol_Qtde_Total = Convert.ToDecimal(dr["Qtde_Total"]);
                    objMP.GridCol_Qtde_Carregada = Convert.ToDecimal(dr["Qtde_Carregada"]);
                    objMP.GridCol_Qtde_Cancelada = Convert.ToDecimal(dr["Qtde_Cancelada"]);
                    objMP.GridCol_Qtde_Pendente = Convert.ToDecimal(dr["Qtde_Pendente"]);
                    objMP.GridCol_Qtde_Carregar = Convert.ToDecimal(dr["Carregar"]);
                    objMP.GridCol_Qtde_Cancelar = Convert.ToDecimal(dr["Cancelar"]);
                    objMP.GridCol_Poit_Pkey = dr["poit_pkey"].ToString();
                    objMP.GridCol_Prod_Pkey = dr["poit_prod_fkey"].ToString();
                    objMP.GridCol_poit_qty_estrutura = Convert.ToDecimal(dr["poit_qty_estrutura"]);
                    objMP.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";

                    this.Materias_Prima.Add(objMP);
                }

                DataRow dr2 = objStored_Procedure.Retorno_DataSet.Tables[1].Rows[0];
                this.Ordem_Producao = dr2["pror_docu_numb"].ToString();
				// Convert.ToInt32 throws if the column is null, which makes the constructor fail.
				this.Proximo = Convert.ToInt32(dr2["Proximo"]);
            }

            #region Métodos / Propriedades para Controle de Tela

            public string Numero_Romaneio
            {
                get
                {
                    // For example order number "1500" with next number 3 gives "1500/3", the value
                    // used as the new entry's sequence.
                    return $"{this.Ordem_Producao}/{this.Proximo}";
                }
            }

            /// <summary>
            /// Quantidade de MPs Inativas (Não atende requisito de produto ser "Maquinado")
            /// </summary>
            public int Quantidade_Itens_Inativos
            { get { return this.Materias_Prima.Count(mp => !mp.GridCol_Produto_Ativo); } }

			/// <summary>
            /// Quantidade de itens à Cancelar
            /// </summary>
			public int Quantidade_Itens_a_Cancelar
			{ get { return this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Cancelar > 0); } }

			/// <summary>
			/// Quantidade de itens à Carregar
			/// </summary>
			public int Quantidade_Itens_a_Carregar
			{ get { return this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Carregar > 0); } }

            /// <summary>
            /// Quantidade de itens Pendente 
            /// </summary>
            public int Quantidade_Itens_Pendente
            { get { return this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Pendente > 0); } }
            
			/// <summary>
            /// Atualiza a situação dos produtos de acordo com a situação de Maquinado
            /// </summary>
            /// <param name="iQtde_Itens_Inativos">Quantidade de itens inativos</param>
            /// <returns>Exception caso Ocorra algum erro</returns>
            public Exception Atualizar_Situacao_Ativo_Inativo(out int iQtde_Itens_Inativos, bool Apenas_Itens_a_Carregar = false)
            {
                iQtde_Itens_Inativos = 0;
                ConexaoSqlClient myConexao = null;
                try
                {
                    myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    foreach (MP MP in this.Materias_Prima)
                    {
                        // When limited to items being loaded, an item with a load of exactly zero
                        // is neither queried nor counted, and its active flag keeps its previous
                        // value.
                        if (Apenas_Itens_a_Carregar && MP.GridCol_Qtde_Carregar == 0)
                        { continue; }

                        MP.GridCol_Produto_Ativo = myConexao.Pegar_Campo("SELECT prod_type FROM Product WHERE prod_pkey = '" + Texto_Sql(MP.GridCol_Prod_Pkey) + "'").ToString().Trim() == "2";
                        if (!MP.GridCol_Produto_Ativo)
                        { ++iQtde_Itens_Inativos; }
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    // Set above zero on failure so that a count-only check still stops.
                    iQtde_Itens_Inativos = 9999;
                    return ex;
                }
                finally
                {
                    if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    { myConexao.Fechar(); }
                }
            }

            /// <summary>
            /// Classe Matéria-Prima (Controle de tela)
            /// </summary>
            public class MP
            {
                #region Propriedades Controle (GridCol)

                public string GridCol_Codigo { get; set; }

                public string GridCol_Descricao { get; set; }

                public string GridCol_UN { get; set; }

                public decimal GridCol_Qtde_Total { get; set; }

                public decimal GridCol_Qtde_Carregada { get; set; }

                public decimal GridCol_Qtde_Cancelada { get; set; }

                public decimal GridCol_Qtde_Pendente { get; set; }

                /// <summary>
                /// Becomes the allocated quantity in Programar_Por_Romaneio;
                /// Quantidade_Itens_a_Carregar counts only items where it is positive.
                /// </summary>
                public decimal GridCol_Qtde_Carregar { get; set; }

                /// <summary>
                /// Recorded as a negative deviation on the item's allocation;
                /// Quantidade_Itens_a_Cancelar counts only items where it is positive.
                /// </summary>
                public decimal GridCol_Qtde_Cancelar { get; set; }

                public string GridCol_Poit_Pkey { get; set; }

                public string GridCol_Prod_Pkey { get; set; }

                public decimal GridCol_poit_qty_estrutura { get; set; }

                public bool GridCol_Produto_Ativo { get; set; }

                #endregion
            }

            #endregion
        }
	}
}
