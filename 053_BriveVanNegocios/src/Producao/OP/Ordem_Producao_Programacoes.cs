/*
 * Manages the scheduled batches of one production order against the database.
 * Ordem_Producao_Programacoes loads the order's existing schedule rows through a stored procedure
 * and builds NovaProgramacao snapshots of the order and its materials. For a chosen quantity, a
 * snapshot recomputes each material's need, available stock and shortfall, and builds a sequence
 * label. Programar then writes a schedule header plus one allocation per material in a single
 * transaction. Programar stores each material's GridCol_Saldo_Necessario, which stays 0 unless
 * Atualizar_Saldo_Necessario ran first, so the expected order is Carregar, Nova_Programacao,
 * Atualizar_Saldo_Necessario, Programar. Ordem_Producao_Item copies one material row from a
 * DataRow into read-only grid fields.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Producao.OP_Programacao;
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
    #region Classes

    /// <summary>
    /// Holds the order being scheduled and its loaded schedule list, and passes the inherited
    /// myConexao to every object it creates. Carregar and Programar return a caught exception
    /// instead of throwing; the other members let exceptions propagate.
    /// </summary>
    public class Ordem_Producao_Programacoes : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        #region Interface INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Backing list for Programacoes; it stays null until Carregar succeeds.
        /// </summary>
        private List<Ordem_Producao_Programacao> myProgramacoes = null;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name when the argument is
        /// omitted; the Programacoes setter passes the name explicitly anyway.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #endregion

        #region Propriedades

        /// <summary>
        /// Carregar replaces this only when it is given a non-null order. Every other instance
        /// member reads it without a null check, so it must be set before they are called.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get;
            set;
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the list reference is
        /// unchanged, which Carregar relies on after filling the backing field directly.
        /// </summary>
        public List<Ordem_Producao_Programacao> Programacoes
        {
            get
            {
                return myProgramacoes;
            }
            private set
            {
                myProgramacoes = value;
                NotifyPropertyChanged("Programacoes");
            }
        }

        #endregion

        #region Construtores

		/// <summary>
		/// The constructors only forward the session and, optionally, a connection string or an
		/// existing connection to ClasseBaseConexao, which supplies the myConexao used throughout.
		/// </summary>
		public Ordem_Producao_Programacoes(clsSessao objSessao) : base(objSessao) { }

        public Ordem_Producao_Programacoes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public Ordem_Producao_Programacoes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region Metodos

		/// <summary>
		/// Loads the order's schedule rows into a new list and returns null, or returns the caught
		/// exception. A null argument keeps the current Ordem_Producao, which is how ReCarregar
		/// refreshes; if no order was ever set, the resulting NullReferenceException is returned.
		/// Rows come from the first table of the stored procedure, each wrapped in an
		/// Ordem_Producao_Programacao that shares this connection.
		/// </summary>
		public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                if (objOrdem_Producao != null)
                {
                    Ordem_Producao = objOrdem_Producao;
                    // If the order arrives without its key, the key is fetched first. The
                    // connection is lent to the order only for the Carregar_Atributo call and is
                    // then detached again.
                    if (Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    {
                        Ordem_Producao.Conexao = myConexao;
                        Ordem_Producao.Carregar_Atributo(Ordem_Producao, "Pkey");
                        Ordem_Producao.Conexao = null;
                    }
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacoes_Carregar");
                // Guid.Parse throws FormatException when the key is not GUID text, and that
                // exception becomes the returned value.
                objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey));
                myConexao.Carregar_Stored_Procedure(objSP);

                // A fresh list is built on every load, so references already handed out keep the
                // old rows.
                myProgramacoes = new List<Ordem_Producao_Programacao>();
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Ordem_Producao_Programacao objProg = new Ordem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objProg.Carregar(dr);
                    myProgramacoes.Add(objProg);
                }

                // Assigning through the property raises PropertyChanged for Programacoes.
                Programacoes = myProgramacoes;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Refreshes using the order kept from the last Carregar call.
        /// </summary>
        public Exception ReCarregar()
        {
            return Carregar(null);
        }

        /// <summary>
        /// Refreshes the order's pending balance, then returns a NovaProgramacao snapshot read for
        /// the order key. The connection is attached only when the order has none or it is closed,
        /// and it stays attached afterwards, unlike in Nova_Programacao_Romaneio. There is no
        /// try/catch, so database or key-parse errors reach the caller.
        /// </summary>
        public NovaProgramacao Nova_Programacao()
        {
            //Atualiza a conexão
            if (Ordem_Producao.Conexao == null || Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                Ordem_Producao.Conexao = myConexao;

            // Runs before the snapshot query, so whatever it updates is already in place when
            // NovaProgramacao reads the order.
            Ordem_Producao.Atualizar_Saldo_Pendente();

            NovaProgramacao objNewProgramar = new NovaProgramacao(myConexao, Ordem_Producao.Pkey);

            return objNewProgramar;
        }

        /// <summary>
        /// Same sequence for NovaProgramacaoRomaneio, except the connection is always attached for
        /// the balance update and then cleared, so the order holds no connection afterwards.
        /// </summary>
        public NovaProgramacaoRomaneio Nova_Programacao_Romaneio()
        {
            //Atualiza a conexão
            this.Ordem_Producao.Conexao = myConexao;

            this.Ordem_Producao.Atualizar_Saldo_Pendente();

            this.Ordem_Producao.Conexao = null;

            NovaProgramacaoRomaneio objNewProgramar = new NovaProgramacaoRomaneio(myConexao, Ordem_Producao.Pkey);

            return objNewProgramar;
        }

        /// <summary>
        /// Creates one schedule from a filled snapshot and returns null on success. The out
        /// parameter can still hold the header built before a failure, so callers should test the
        /// returned exception first.
        /// </summary>
        public Exception Programar(NovaProgramacao parametros, out clsOrdem_Producao_Programacao objProgramacao)
        {
            objProgramacao = null;
            try
            {
                int iQtde_Itens_Inativos = 0;

                // Product state is re-read from the database before anything is written. A query
                // error is returned as is; if any material is inactive, the method returns an
                // informative message carrying the count, and no transaction is started.
                Exception exRetorno = parametros.Atualizar_Situacao_Ativo_Inativo(out iQtde_Itens_Inativos);
                if (exRetorno != null)
                    return exRetorno;
                else if (iQtde_Itens_Inativos > 0)
                    return new MensagemInformativa_Exception(string.Format(Idiomas.Mensagens.Ordem_Producao_Msg_00002, iQtde_Itens_Inativos));

                // Everything from here to the commit runs in one transaction, so the header, its
                // allocations and the report link are stored together or rolled back together.
                myConexao.Transacao_Begin();

                objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objProgramacao.Data_Previsao_Conclusao = parametros.Previsao_Conclusao;
                objProgramacao.Data_Previsao_Inicio = parametros.Previsao_Inicio;
                objProgramacao.Lote_Previsto = parametros.Lote_Previsto;
                objProgramacao.Observacoes = parametros.Observacoes;
                objProgramacao.Ordem_Producao = Ordem_Producao;
                objProgramacao.Quantidade = parametros.Quantidade_Programada;
                objProgramacao.Sequencia = parametros.Sequencia;
                objProgramacao.Tipo_Movimento_Transf_Entrada = parametros.Picking_Mov_Entrada;
                objProgramacao.Tipo_Movimento_Transf_Saida = parametros.Picking_Mov_Saida;
                objProgramacao.Tipo_Programacao = parametros.Tipo;
                // Inserted before the loop: every allocation references this object, and the
                // update below reads its Pkey.
                objProgramacao.Inserir();

                // One allocation per material, each pointing at its item and product only by key
                // through session-less stub objects. The allocated balance is
                // GridCol_Saldo_Necessario as last computed, or 0 if Atualizar_Saldo_Necessario
                // was never called.
                foreach (NovaProgramacao.MP oItem in parametros.Materias_Prima)
                {
                    clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objAlocacao.Ordem_Producao_Programacao = objProgramacao;

                    objAlocacao.Ordem_Producao_Item = new clsOrdem_Producao_Item(null) { ID = oItem.GridCol_Poit_Pkey };
                    objAlocacao.Produto = new clsProduto(null) { ID = oItem.GridCol_Prod_Pkey };
                    objAlocacao.Saldo_Alocado = oItem.GridCol_Saldo_Necessario;
                    objAlocacao.Inserir();
                }

                // Only for customization code "AZ": Process_Flow_Report rows of this order that
                // have no schedule yet are tied to the new one.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    myConexao.Executar_Sql("UPDATE Process_Flow_Report SET flcr_prom_fkey = '" + objProgramacao.Pkey + "' WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + objProgramacao.Ordem_Producao_Pkey + "'");
                }

                myConexao.Transacao_Commit(false);

                // The reload makes Programacoes include the schedule just committed.
                ReCarregar();

                return null;
            }
            catch (Exception ex)
            {
                // Undoes the header, allocations and report link written since the transaction
                // began, then returns the exception.
                myConexao.Transacao_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Sums prom_qty over all schedule movements of the order; ISNULL makes an order with none
        /// give 0. The numeric ID is used unless it equals int.MinValue, which is treated here as
        /// no ID; otherwise the Pkey is used, and with neither a CampoNaoPreenchido_Exception is
        /// returned. Query failures are rethrown, not returned.
        /// </summary>
        public Exception Pegar_Quantidade_Total_Programada(out double dQuantidade_Programada)
        {
            dQuantidade_Programada = 0;

            try
            {
                string sSQL = string.Empty;
                if (Ordem_Producao.ID != int.MinValue)
                    sSQL = String.Format("SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey WHERE pror_id = {0}", Ordem_Producao.ID);
                else if (!Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    sSQL = "SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment WHERE prom_pror_fkey = '" + Ordem_Producao.Pkey + "'";
                else
                    return new CampoNaoPreenchido_Exception("ID ou PKEY");

                dQuantidade_Programada = Convert.ToDouble(myConexao.Pegar_Campo(sSQL, null));

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the movement types offered for raw-material transfer. Parameter ERP_WIP_PICKING,
        /// read with default "0", chooses the filter: "1" selects types flagged
        /// moty_transf_picking. Any other value selects types flagged moty_transf_almx with
        /// moty_gera_nota = 0. Both filters require moty_movi_esto = 1 and moty_stat = 0.
        /// </summary>
        public static DataSet Pegar_Tipo_Movimento_MP_WIP(ConexaoSqlClient objConexao)
        {
            string sSQL;
            if (clsParametro.Pegar(objConexao, "ERP_WIP_PICKING", "0").Valor == "1")
                sSQL = "SELECT * FROM Moviment_Type WHERE moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_picking = 1";
            else
                sSQL = "SELECT * FROM Moviment_Type WHERE moty_gera_nota = 0 AND moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_almx = 1";

            DataSet objDS = objConexao.Carregar_DataSet(sSQL);

            return objDS;
        }

        /// <summary>
        /// Returns the quantity of a product already scheduled, read from the Total column of the
        /// stored procedure's first row. The warehouse and the excluded order are optional: a null
        /// object sends DBNull for its parameter. A non-null object has its Pkey parsed with
        /// Guid.Parse, which throws on non-GUID text.
        /// </summary>
        public static double Pegar_Saldo_MP_Programado(ConexaoSqlClient objConexao, clsProduto objProduto, clsAlmoxarifado objAlmoxarifado_mp, clsOrdem_Producao objOP_Desconsiderada)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Ordem_Producao_Programacoes_Pegar_Saldo_MP_Programado");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
            if (objAlmoxarifado_mp != null)
                objSP.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado_mp.Pkey));
            else
                objSP.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (objOP_Desconsiderada != null)
                objSP.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOP_Desconsiderada.Pkey));
            else
                objSP.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);


            objConexao.Carregar_Stored_Procedure(objSP);

            // An empty result means nothing is scheduled and is reported as 0.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            else
                return 0;
        }

        #endregion

        /// <summary>
        /// Snapshot of one order and its materials, filled once by the constructor and then updated
        /// in place. Atualizar_Saldo_Necessario and Atualizar_Situacao_Ativo_Inativo each open
        /// their own connection from the logon string, while Pegar_Sequencia uses whichever
        /// connection it is given.
        /// </summary>
        public class NovaProgramacao
        {
            #region Propriedades

            public string OP_Pror_Pkey
            {
                get;
                private set;
            }

            public string OP_Prod_Fkey
            {
                get;
                private set;
            }

            public string Item_Fabricado_Codigo
            {
                get;
                private set;
            }

            public string Item_Fabricado_Descricao
            {
                get;
                private set;
            }

            public string Item_Fabricado_UN
            {
                get;
                private set;
            }

            public double OP_Qtde
            {
                get;
                private set;
            }

            public double OP_Qtde_Pendente
            {
                get;
                private set;
            }

            public double OP_Qtde_Programada
            {
                get;
                private set;
            }

            /// <summary>
            /// Set by the constructor as OP_Qtde minus OP_Qtde_Programada; for example, 1000
            /// ordered with 600 already scheduled gives 400. It is not recomputed when
            /// Quantidade_Programada changes.
            /// </summary>
            public double OP_Qtde_Programacao_Pendente
            {
                get;
                private set;
            }

            /// <summary>
            /// Empty when the order row has no warehouse key, since DBNull.ToString returns an
            /// empty string.
            /// </summary>
            public string OP_pror_mp_almx_fkey
            {
                get;
                private set;
            }

            public DateTime Previsao_Inicio
            {
                get;
                set;
            }

            public DateTime Previsao_Conclusao
            {
                get;
                set;
            }

            public clsTipo_Movimento Picking_Mov_Entrada
            {
                get;
                set;
            }

            public clsTipo_Movimento Picking_Mov_Saida
            {
                get;
                set;
            }

            /// <summary>
            /// Changed only by a successful Atualizar_Saldo_Necessario; Programar copies it into
            /// the schedule header.
            /// </summary>
            public double Quantidade_Programada
            {
                get;
                private set;
            }

            /// <summary>
            /// Label from Pegar_Sequencia in the form start-end/total, set together with
            /// Quantidade_Programada.
            /// </summary>
            public string Sequencia
            {
                get;
                private set;
            }

            public string Observacoes
            {
                get;
                set;
            }

            /// <summary>
            /// The constructor replaces this initial list.
            /// </summary>
            public List<MP> Materias_Prima
            {
                get;
                private set;
            } = new List<MP>();

            public clsOrdem_Producao_Programacao.eTipo Tipo
            {
                get;
                set;
            }

            public string Lote_Previsto { get; set; }

            /// <summary>
            /// Counts from the flags as last set, by the constructor or by
            /// Atualizar_Situacao_Ativo_Inativo; it runs no query.
            /// </summary>
            public int Quantidade_Itens_Inativos
            {
                get
                {
                    return Materias_Prima.Count(mp => !mp.GridCol_Produto_Ativo);
                }
            }

            #endregion

            /// <summary>
            /// Runs one stored procedure for the order key and reads two result tables: the first
            /// gives one MP per material row, the second gives the order itself. Exceptions are not
            /// caught here.
            /// </summary>
            public NovaProgramacao(ConexaoSqlClient objConexao, string sPror_Pkey)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacao_Nova_Instancia");
                objSP.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                objConexao.Carregar_Stored_Procedure(objSP);

                Materias_Prima = new List<MP>();

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    MP oItem = new MP();
                    oItem.GridCol_Poit_Pkey = dr["poit_pkey"].ToString();
                    oItem.GridCol_Prod_Pkey = dr["poit_prod_fkey"].ToString();
                    oItem.GridCol_poit_qty_estrutura = Convert.ToDouble(dr["poit_qty_estrutura"]);
                    oItem.GridCol_prod_service = Convert.ToBoolean(dr["prod_service"]);
                    oItem.GridCol_Codigo = dr["prod_bar__code"].ToString();
                    oItem.GridCol_Descricao = dr["prod_desc"].ToString();
                    oItem.GridCol_UN = dr["prod_unit"].ToString();
                    // Computed balances start neutral (no need, no shortfall, 100 percent covered)
                    // until Atualizar_Saldo_Necessario runs.
                    oItem.GridCol_Saldo_Necessario = 0;
                    oItem.GridCol_Saldo_Fisico_Menos_Programado = 0;
                    oItem.GridCol_Insuficiencia = 0;
                    oItem.GridCol_Perc_Atendimento = 100;
                    // The active flag is true only when the trimmed prod_type text equals "2".
                    oItem.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";

                    Materias_Prima.Add(oItem);
                }

                // Row 0 of the second table is required; an empty table throws
                // IndexOutOfRangeException.
                DataRow drOP = objSP.Retorno_DataSet.Tables[1].Rows[0];
                OP_Pror_Pkey = sPror_Pkey;
                OP_Prod_Fkey = drOP["pror_prod_fkey"].ToString();
                Item_Fabricado_Codigo = drOP["prod_bar__code"].ToString();
                Item_Fabricado_Descricao = drOP["prod_desc"].ToString();
                Item_Fabricado_UN = drOP["prod_unit"].ToString();
                OP_pror_mp_almx_fkey = drOP["pror_mp_almx_fkey"].ToString();
                OP_Qtde = Convert.ToDouble(drOP["pror_qty"]);
                OP_Qtde_Pendente = Convert.ToDouble(drOP["pror_qtde_pendente"]);
                OP_Qtde_Programada = Convert.ToDouble(drOP["Qtde_Programada"]);
                OP_Qtde_Programacao_Pendente = OP_Qtde - OP_Qtde_Programada;


            }

            /// <summary>
            /// For a proposed quantity, fills each material's need, net available stock, shortfall
            /// and coverage percentage, then sets Sequencia and Quantidade_Programada. It returns
            /// null, or the caught exception. On failure, materials handled before the error keep
            /// their new values, while Sequencia and Quantidade_Programada keep their old ones.
            /// </summary>
            public Exception Atualizar_Saldo_Necessario(double dQtde_Programada)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    clsAlmoxarifado objAlmoxarifado_MP = new clsAlmoxarifado(null);
                    // Every stock lookup uses this warehouse stub. If the key is empty, Guid.Parse
                    // in Pegar_Saldo_MP_Programado throws on the first material that has a stock
                    // record, and that exception is returned.
                    objAlmoxarifado_MP.Pkey = OP_pror_mp_almx_fkey;

                    // A separate connection, closed in finally if it ended up open, so the
                    // caller's connection is not involved.
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    foreach (MP objOP_Material in Materias_Prima)
                    {
                        // Need is the scheduled quantity times the per-material factor; for
                        // example, 50 scheduled with a factor of 2.5 gives 125.
                        double dQtde_Necessaria = dQtde_Programada * objOP_Material.GridCol_poit_qty_estrutura;
                        objOP_Material.GridCol_Saldo_Necessario = dQtde_Necessaria;

                        if (!objOP_Material.GridCol_prod_service)
                        {
                            clsProduto objProduto = new clsProduto(null) { ID = objOP_Material.GridCol_Prod_Pkey };

                            clsEstoque objEstoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            objEstoque.Almoxarifado = objAlmoxarifado_MP;
                            objEstoque.Produto = objProduto;
                            // If the product has no stock record in the warehouse, available stock
                            // is taken as zero and the whole need is a shortfall.
                            if (objEstoque.Carregar_Por_Produto())
                            {
                                // Quantity already scheduled for this product in the same
                                // warehouse, with no order excluded; subtracting it keeps stock
                                // promised to existing schedules from counting as available again.
                                double dSaldo_Programado = Pegar_Saldo_MP_Programado(objConexao, objProduto, objAlmoxarifado_MP, null);

                                double dSaldo_Fisico = objEstoque.Saldo_Fisico - dSaldo_Programado;
                                objOP_Material.GridCol_Saldo_Fisico_Menos_Programado = dSaldo_Fisico;

                                double dInsuficiencia = 0;

                                // Shortfall example: physical 200 minus 120 scheduled leaves 80,
                                // so a need of 125 gives a shortfall of 45.
                                if (dQtde_Necessaria > dSaldo_Fisico)
                                    dInsuficiencia = dQtde_Necessaria - dSaldo_Fisico;

                                objOP_Material.GridCol_Insuficiencia = dInsuficiencia;

                                if (dInsuficiencia == 0)
                                    objOP_Material.GridCol_Perc_Atendimento = 100;
                                else
                                {
                                    // With the numbers above, coverage is 80 / 125 * 100 = 64;
                                    // when the need is not positive, coverage is 100 and the
                                    // division by zero is avoided.
                                    if (dQtde_Necessaria > 0)
                                        objOP_Material.GridCol_Perc_Atendimento = dSaldo_Fisico / dQtde_Necessaria * 100;
                                    else
                                        objOP_Material.GridCol_Perc_Atendimento = 100;
                                }

                            }
                            else
                            {
                                // Without a stock record, available stock counts as zero, so the
                                // whole need is the shortfall and coverage is 0 percent, or 100
                                // when nothing is needed.
                                objOP_Material.GridCol_Saldo_Fisico_Menos_Programado = 0;
                                objOP_Material.GridCol_Insuficiencia = dQtde_Necessaria > 0 ? dQtde_Necessaria : 0;
                                objOP_Material.GridCol_Perc_Atendimento = dQtde_Necessaria > 0 ? 0 : 100;
                            }
                        }
                        else
                        {
                            // Service materials skip the stock check and always show full
                            // coverage.
                            objOP_Material.GridCol_Saldo_Fisico_Menos_Programado = 0;
                            objOP_Material.GridCol_Insuficiencia = 0;
                            objOP_Material.GridCol_Perc_Atendimento = 100;
                        }
                    }

                    // Reached only after every material was processed without an exception.
                    Sequencia = Pegar_Sequencia(objConexao, dQtde_Programada);
                    Quantidade_Programada = dQtde_Programada;

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Builds the sequence label from the order quantities and scheduled quantities of a
            /// group of related orders. The group is this order plus other orders for the same
            /// product that share its dependency row. Orders with a qualifying RQD_Disposicao row
            /// are left out of the group. dDesvio_Total_Programado shifts only the start of the
            /// range.
            /// </summary>
            public string Pegar_Sequencia(ConexaoSqlClient objConexao, double dQtde_Programada, double dDesvio_Total_Programado = 0)
            {
                string sWhere_Lista_OP = string.Empty;

                StringBuilder objSQL = new StringBuilder();
                objSQL.Append("SELECT podp_seli_fkey, podp_dep_pror_fkey ");
                objSQL.Append("FROM Production_Order_Dependency ");
                objSQL.Append("WHERE podp_pror_fkey = '" + OP_Pror_Pkey + "'");
                DataSet objDS = objConexao.Carregar_DataSet(objSQL.ToString());

                // Only the first dependency row of this order is used; with no row, or with both
                // keys null, the group is this order alone.
                if (objDS.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = objDS.Tables[0].Rows[0];
                    // Each key is matched by value when present and by IS NULL when absent, so
                    // orders join the group only if both keys agree.
                    if (!dr["podp_seli_fkey"].Equals(DBNull.Value)
                        || !dr["podp_dep_pror_fkey"].Equals(DBNull.Value))
                    {
                        if (!dr["podp_seli_fkey"].Equals(DBNull.Value))
                            sWhere_Lista_OP = string.Format("podp_seli_fkey = '{0}' AND ", dr["podp_seli_fkey"]);
                        else
                            sWhere_Lista_OP = "podp_seli_fkey IS NULL AND ";

                        if (!dr["podp_dep_pror_fkey"].Equals(DBNull.Value))
                            sWhere_Lista_OP += String.Format("podp_dep_pror_fkey = '{0}' AND ", dr["podp_dep_pror_fkey"]);
                        else
                            sWhere_Lista_OP += "podp_dep_pror_fkey IS NULL AND ";

                        // Drops the trailing " AND " (five characters), so the clause can follow
                        // the AND appended in the next query.
                        sWhere_Lista_OP = sWhere_Lista_OP.Substring(0, sWhere_Lista_OP.Length - 5);
                    }
                }

                string sLista_OP;
                if (!sWhere_Lista_OP.IsNullOrWhiteSpace())
                {
                    //carrega Lista de Ops que possui a mesma dependencia
                    objSQL = new StringBuilder();
                    objSQL.Append("SELECT podp_pror_fkey, ");
                    // RQD holds the first RQD_Disposicao key for that order whose rework sequence
                    // is null or -1, or NULL when there is none.
                    objSQL.Append("    (SELECT TOP 1 rqdd_pkey FROM RQD_Disposicao WHERE rqdd_pror_fkey = podp_pror_fkey AND ISNULL(rqdd_sequencia_retrabalho, -1) = -1) AS RQD ");
                    objSQL.Append("FROM Production_Order_Dependency ");
                    objSQL.Append("INNER JOIN Production_Order ON podp_pror_fkey = pror_pkey ");
                    objSQL.Append("WHERE podp_pror_fkey <> '" + OP_Pror_Pkey + "' ");
                    objSQL.Append("    AND pror_prod_fkey = '" + OP_Prod_Fkey + "' ");
                    objSQL.Append("    AND " + sWhere_Lista_OP + "");
                    objDS = objConexao.Carregar_DataSet(objSQL.ToString());

                    if (objDS.Tables[0].Rows.Count > 0)
                    {
                        // The list always starts with this order, so it is never empty even when
                        // every other order is filtered out.
                        sLista_OP = "'" + OP_Pror_Pkey + "', ";
                        foreach (DataRow dr in objDS.Tables[0].Rows)
                        {
                            // Only orders without such a disposition row join the list.
                            if (dr["RQD"].Equals(DBNull.Value))
                            {
                                sLista_OP = string.Format("{0}'{1}', ", sLista_OP, dr["podp_pror_fkey"]);
                            }
                            
                        }                        
                        // Strips the final ", " left by the loop.
                        sLista_OP = sLista_OP.Substring(0, sLista_OP.Length - 2);
                    }
                    else
                    {
                        sLista_OP = "'" + OP_Pror_Pkey + "'";
                    }
                }
                else
                {
                    sLista_OP = "'" + OP_Pror_Pkey + "'";
                }

                //Total Geral da dependencia informada
                double dTotal_OP_Dependente = Convert.ToDouble(objConexao.Pegar_Campo("SELECT SUM(pror_qty) AS Total FROM Production_Order WHERE pror_pkey IN (" + sLista_OP + ")", null));
                double dTotal_Programado = Convert.ToDouble(objConexao.Pegar_Campo("SELECT ISNULL(SUM(prom_qty), 0) AS Total FROM Production_Order_Moviment WHERE prom_pror_fkey IN (" + sLista_OP + ")", null));

                // Example: group orders total 300, 100 already scheduled, 50 now, no deviation,
                // gives "101-150/300". The doubles are formatted with the current culture.
                return string.Format("{0}-{1}/{2}", dTotal_Programado + dDesvio_Total_Programado + 1, dTotal_Programado + dQtde_Programada, dTotal_OP_Dependente);
            }

            /// <summary>
            /// Re-reads each material's product type, refreshes its active flag and counts the
            /// inactive ones. It returns null, or the caught exception, using its own connection
            /// that is closed in finally.
            /// </summary>
            public Exception Atualizar_Situacao_Ativo_Inativo(out int iQtde_Itens_Inativos)
            {
                iQtde_Itens_Inativos = 0;

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    foreach (MP oMP in Materias_Prima)
                    {
                        oMP.GridCol_Produto_Ativo = objConexao.Pegar_Campo("SELECT prod_type FROM Product WHERE prod_pkey = '" + oMP.GridCol_Prod_Pkey + "'", null).ToString().Trim() == "2";

                        if (!oMP.GridCol_Produto_Ativo)
                            iQtde_Itens_Inativos++;
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    // On failure the count is set to 9999 alongside the returned exception;
                    // Programar checks the exception before the count.
                    iQtde_Itens_Inativos = 9999;
                    return ex;
                }
                finally
                {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// One material row of the snapshot. The constructor fills the keys, factor, service
            /// flag, code, description and unit. Atualizar_Saldo_Necessario recomputes the four
            /// balance fields, and the active flag is refreshed by
            /// Atualizar_Situacao_Ativo_Inativo.
            /// </summary>
            public class MP
            {
                public string GridCol_Poit_Pkey
                {
                    get;
                    set;
                }

                public string GridCol_Prod_Pkey
                {
                    get;
                    set;
                }

                /// <summary>
                /// Factor multiplied by the scheduled quantity to give GridCol_Saldo_Necessario.
                /// </summary>
                public double GridCol_poit_qty_estrutura
                {
                    get;
                    set;
                }

                /// <summary>
                /// When true, the stock check is skipped and coverage is always 100.
                /// </summary>
                public bool GridCol_prod_service
                {
                    get;
                    set;
                }

                public string GridCol_Codigo
                {
                    get;
                    set;
                }

                public string GridCol_Descricao
                {
                    get;
                    set;
                }

                public string GridCol_UN
                {
                    get;
                    set;
                }

                public double GridCol_Saldo_Necessario
                {
                    get;
                    set;
                }

                /// <summary>
                /// Physical stock minus quantity already scheduled; it can be negative, and it is 0
                /// for service items or when there is no stock record.
                /// </summary>
                public double GridCol_Saldo_Fisico_Menos_Programado
                {
                    get;
                    set;
                }

                public double GridCol_Insuficiencia
                {
                    get;
                    set;
                }

                /// <summary>
                /// Percentage of the need covered by net available stock; 100 when there is no
                /// shortfall or no need.
                /// </summary>
                public double GridCol_Perc_Atendimento
                {
                    get;
                    set;
                }

                public bool GridCol_Produto_Ativo
                {
                    get;
                    set;
                } = false;
            }
        }

        /// <summary>
        /// Returned by Nova_Programacao_Romaneio; its constructor runs
        /// sp_Ordem_Producao_Programacoes_NovaProgramacaoRomaneio_Nova_Instancia for the order key,
        /// parsed with Guid.Parse, and it has no try/catch.
        /// </summary>
        public class NovaProgramacaoRomaneio
        {
            #region Propriedades

            public string Ordem_Producao
            {
                get;
                set;
            } = string.Empty;

            /// <summary>
            /// Starts at int.MinValue, the same no-value marker this file uses for ID.
            /// </summary>
            public int Proximo
            {
                get;
                set;
            } = int.MinValue;

            public List<MP> Materias_Prima
            {
                get;
                private set;
            } = new List<MP>();

            #endregion

            public NovaProgramacaoRomaneio(ConexaoSqlClient objConexao, string sPror_Pkey)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacaoRomaneio_Nova_Instancia");
                objSP.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                objConexao.Carregar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// Material row of quantity columns, each starting at 0.
            /// </summary>
            public class MP
            {
                public string GridCol_Codigo
                {
                    get;
                    set;
                }

                public string GridCol_Descricao
                {
                    get;
                    set;
                }

                public string GridCol_UN
                {
                    get;
                    set;
                }

                public double GridCol_Qtde_Total
                {
                    get;
                    set;
                } = 0;

                public double GridCol_Qtde_Carregada
                {
                    get;
                    set;
                } = 0;

                public double GridCol_Qtde_Cancelada
                {
                    get;
                    set;
                } = 0;

                public double GridCol_Qtde_Pendente
                {
                    get;
                    set;
                } = 0;

                public double GridCol_Qtde_Carregar
                {
                    get;
                    set;
                } = 0;

                public double GridCol_Qtde_Cancelar
                {
                    get;
                    set;
                } = 0;
            }
        }
    }

    /// <summary>
    /// Wraps one order material row for display. Carregar copies the row into the grid properties,
    /// which have private setters, and keeps a key-only clsOrdem_Producao_Item in Programacao.
    /// </summary>
    public class Ordem_Producao_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        #region Interface INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #endregion

        #region Propriedades

        /// <summary>
        /// Carregar writes this field directly, so loading raises no PropertyChanged for
        /// Programacao.
        /// </summary>
        private clsOrdem_Producao_Item myItem = null;
        public clsOrdem_Producao_Item Programacao
        {
            get
            {
                return myItem;
            }
            private set
            {
                myItem = value;
                NotifyPropertyChanged("Programacao");
            }
        }

        #region Controles do Grid

        public string GridCol_ID
        {
            get;
            private set;
        }

        public bool GridCol_Produto_Ativo
        {
            get;
            private set;
        }

        public string GridCol_Prod_Pkey
        {
            get;
            private set;
        }

        public string GridCol_Codigo
        {
            get;
            private set;
        }

        public string GridCol_Descricao
        {
            get;
            private set;
        }

        public string GridCol_UN
        {
            get;
            private set;
        }

        public double GridCol_Qtde_Unitaria_FT
        {
            get;
            private set;
        }

        public double GridCol_Qtde_Total_Requerida
        {
            get;
            private set;
        }

        public double GridCol_Qtde_Utilizada_OP
        {
            get;
            private set;
        }

        public double GridCol_Saldo_Disponivel
        {
            get;
            private set;
        }

        public double GridCol_Saldo_Empenhado
        {
            get;
            private set;
        }

        public double GridCol_Saldo_Quarentena
        {
            get;
            private set;
        }

        public double GridCol_Saldo_Fisico
        {
            get;
            private set;
        }

        #endregion

        #endregion

        #region Construtores

        public Ordem_Producao_Item(clsSessao objSessao) : base(objSessao) { }

        public Ordem_Producao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Ordem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        public void Carregar(DataRow dr)
        {
            myItem = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem.ID = dr["poit_pkey"].ToString();

            GridCol_ID = dr["poit_pkey"].ToString();
            // True only when the trimmed prod_type text equals "2", the same test NovaProgramacao
            // uses.
            GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";
            GridCol_Prod_Pkey = dr["prod_pkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
            GridCol_UN = dr["prod_unit"].ToString();
            GridCol_Qtde_Unitaria_FT = Convert.ToDouble(dr["poit_qty_estrutura"]);
            GridCol_Qtde_Total_Requerida = Convert.ToDouble(dr["poit_qty_requisitado"]);
            GridCol_Qtde_Utilizada_OP = Convert.ToDouble(dr["Utilizado"]);
            GridCol_Saldo_Disponivel = Convert.ToDouble(dr["Saldo_Disponivel"]);
            GridCol_Saldo_Empenhado = Convert.ToDouble(dr["Saldo_Empenhado"]);
            GridCol_Saldo_Quarentena = Convert.ToDouble(dr["Saldo_Quarentena"]);
            GridCol_Saldo_Fisico = Convert.ToDouble(dr["Saldo_Fisico"]);
        }
    }

    #endregion
}
