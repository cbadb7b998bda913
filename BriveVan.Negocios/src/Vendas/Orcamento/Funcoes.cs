/*
 * Turns sales quotes into sales orders in stages, with a staging table
 * (Sell_Order_Budget_Iten_To_Selo) as shared state, partitioned by the session ID. Gerar_Pedido
 * loads the requested quotes and collects restrictions for each one, then asks the Autorizar event
 * subscriber to approve them. It then fills the staging table with each item's pending quantity
 * and raises the confirm event. After that it validates discount limits on the staged quantities
 * and finally raises the convert event. Preparar_Conversao_Automatica can set every staged
 * quantity to its full pending value. Registrar_Pedidos_Gerados reads the staged rows to log which
 * orders came from which quote. Most failures come back as an Exception return value rather than
 * being thrown.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Relies on mySessao.ID and myString_Conexao from the base class; the session ID keys every
    /// staging row, so separate sessions never read or delete each other's rows.
    /// </summary>
    public class Funcoes : ClasseBaseNegocios
    {
        /// <summary>
        /// Reset at the start of each Gerar_Pedido run. _Autorizar fills it with copies, marked
        /// Autorizado, of every Requer_Autorizacao restriction the handler approved, across both
        /// authorization rounds.
        /// </summary>
        public List<clsRestricoes_Item> Autorizacoes { get; private set; } = new List<clsRestricoes_Item>();

        /// <summary>
        /// Raised once per loaded quote before its checks, reusing one args object whose Atual
        /// climbs from 1 to Total, so it can drive a progress display.
        /// </summary>
        public EventHandler<GerarPedidoVal_EventArgs> CALTARIX_GerarPedido_Validando;
        /// <summary>
        /// Raised after staging rows are inserted; a handler that sets Cancelar makes Gerar_Pedido
        /// delete the session's staging rows and stop.
        /// </summary>
        public EventHandler<Gerar_Pedido_EventArgs> CALTARIX_GerarPedido_Confirmar;
        /// <summary>
        /// Raised only for a non-empty restriction list. With no subscriber, Autorizado stays
        /// false, so any restriction stops generation.
        /// </summary>
        public EventHandler<Gerar_Pedido_Autorizar_EventArgs> CALTARIX_GerarPedido_Autorizar;
        /// <summary>
        /// Raised last, only after every check and authorization has passed; the staging rows are
        /// still in place at that point.
        /// </summary>
        public EventHandler CALTARIX_GerarPedido_Converter;

        /// <summary>
        /// When this parameter is "1", a quote that already has any Sell_Order row gets a
        /// Nao_Permitido restriction.
        /// </summary>
        public const string cntERP_VENDAS_ORC_BLOQ_MULT_PV = "ERP_VENDAS_ORC_BLOQ_MULT_PV";
        /// <summary>
        /// Number of days a quote stays valid; zero, negative or non-numeric values disable the
        /// expiry check.
        /// </summary>
        public const string cntSEBU_VALIDADE_ORCAMENTO = "SEBU_VALIDADE_ORCAMENTO";
        /// <summary>
        /// When "1", every quote gets a Requer_Autorizacao restriction, so the Autorizar handler is
        /// always consulted.
        /// </summary>
        public const string cntPASS_TO_GENERATE_SELL_ORDER = "PASS_TO_GENERATE_SELL_ORDER";
        /// <summary>
        /// When "1", Preparar_Conversao_Automatica stages the full pending quantity of every item.
        /// </summary>
        public const string cntSEBU_GERAR_AUTOMATICO = "SEBU_GERAR_AUTOMATICO";

        #region Construtores

        public Funcoes(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        { }
        #endregion

        #region Validações

        /// <summary>
        /// Verifica se um código de orçamento referente à filial informada exista.
        /// </summary>
        /// <param name="objConexao">Objeto de conexao com banco de dados.</param>
        /// <param name="filial">Filial.</param>
        /// <param name="codigo">Código do orçamento.</param>
        public static bool Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, string codigo)
        {
            // The procedure returns a TOTAL count; any non-zero count means true. At least one
            // result row is expected.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Existe_Numero");
            sp.Adicionar_Parametro("@sebu_site", SqlDbType.Char, filial.ID);
            sp.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.Char, codigo);

            objConexao.Carregar_Stored_Procedure(sp);
            return Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["TOTAL"]) != 0;
        }

        #endregion

        
        /// <summary>
        /// Loads the quote's installment rows for Validar_Credito; sSebu_Pkey must parse as a Guid
        /// or Guid.Parse throws.
        /// </summary>
        private static List<Orcamento_Pedido_Validacoes.Duplicata_Validacao> _Duplicatas_Credito(string sSebu_Pkey, ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Duplicatas_Carregar");
            sp.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSebu_Pkey));
            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(dr => new Orcamento_Pedido_Validacoes.Duplicata_Validacao()
            {
                Valor = Convert.ToDecimal(dr["setb_valu"]),
                Dias = Convert.ToInt32(dr["setb_days"]),
                Tipo_Pagamento_ID = dr["setb_acpa_fkey"].ToString().Trim()
            }).ToList();
        }

        /// <summary>
        /// Returns an Exception only when a validation or interception call returns one. It returns
        /// null both on success and whenever generation is stopped, so callers tell these apart
        /// through restricoes and the events raised. Exceptions thrown inside are rethrown after
        /// the connection is closed.
        /// </summary>
        public Exception Gerar_Pedido(List<string> listSebu_id, out List<clsRestricoes_Item> restricoes, out List<string> mensagem_alerta)
        {
            Exception ex = null;
            restricoes = new List<clsRestricoes_Item>();
            mensagem_alerta = new List<string>();
            // Cleared so authorizations from a previous run on the same instance are not reported
            // again.
            Autorizacoes = new List<clsRestricoes_Item>();
            
            // Empty or null input returns with empty outputs, before any connection is opened.
            if (listSebu_id == null || listSebu_id.Count == 0)
            {
                return null;
            }
            
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(myString_Conexao);

                // Names a stored procedure to run per quote; an empty value turns the interception
                // step off.
                string sp_escape_batch_sebu = clsParametro.Pegar(myConexao, "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO", String.Empty).Valor.ToString().Trim();
                bool lBlock_Mult = clsParametro.Pegar(myConexao, cntERP_VENDAS_ORC_BLOQ_MULT_PV, string.Empty).Valor.ToString().Trim() == "1";
                // A failed parse leaves dias_validade at 0, which disables the validity check
                // below.
                int.TryParse(clsParametro.Pegar(myConexao, cntSEBU_VALIDADE_ORCAMENTO, "0").Valor.ToString().Trim(), out int dias_validade);
                bool lExigir_Autorizacao = clsParametro.Pegar(myConexao, cntPASS_TO_GENERATE_SELL_ORDER, "0").Valor.ToString().Trim() == "1";
                // Today's date comes from the database server, with the time dropped, so expiry is
                // judged by server time rather than the client clock.
                DateTime hoje = Convert.ToDateTime(myConexao.Pegar_Campo("SELECT GETDATE()")).Date;

                #region Carregar orçamentos válidos e avisos de orçamentos não localizados
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Vendas_Orcamento_Gerar_Pedido_Pegar_Dados");
                // IDs are sent joined by commas, for example ["12","15"] becomes "12,15"; the
                // procedure returns only quotes it can find.
                sp.Adicionar_Parametro("@sebu_id_in", SqlDbType.VarChar, string.Join(",", listSebu_id));

                myConexao.Carregar_Stored_Procedure(sp);
                List<DataRow> orcamentos = sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();

                // Each requested ID with no matching returned row gets a Nao_Permitido
                // restriction. The input ID is trimmed before comparing with the row's sebu_id
                // text.
                foreach (string id_informado in listSebu_id.Where(id => !orcamentos.Any(r => r["sebu_id"].ToString() == id.Trim())))
                {
                    clsRestricoes_Item iRestricao = new clsRestricoes_Item();
                    iRestricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                    iRestricao.Descricao = "O orçamento de ID " + id_informado.Trim() + " não foi encontrado ou o cliente dele não existe mais.";
                    restricoes.Add(iRestricao);
                }

                GerarPedidoVal_EventArgs e = new GerarPedidoVal_EventArgs();
                e.Total = orcamentos.Count;

                foreach (DataRow dr_orcamento in orcamentos)
                {
                    e.Atual += 1;
                    e.Orcamento = dr_orcamento["sebu_docu_numb"].ToString();
                    CALTARIX_GerarPedido_Validando?.Invoke(this, e);


                    #region Validações que requerem autorização do cancelamento seguinte
                    // Each check below only adds a restriction and never leaves the loop, so the
                    // caller gets every problem for every quote in one pass.
                    if (!Convert.ToBoolean(dr_orcamento["sebu_aprovado"]))
                    {
                        clsRestricoes_Item item = new clsRestricoes_Item();
                        item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                        item.Descricao = string.Format("{0} | O orçamento não está aprovado, impedido que seja transformado em pedido.", dr_orcamento["sebu_docu_numb"]);
                        restricoes.Add(item);
                    }
                    // A non-empty next-revision value means a newer revision replaced this quote.
                    if (!dr_orcamento["sebu_revisao_proxima"].ToString().IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item item = new clsRestricoes_Item();
                        item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                        item.Descricao = string.Format("{0} | O orçamento foi revisado e uma versão superior foi gerada, impedindo novas gerações de pedido de venda a partir dele.", dr_orcamento["sebu_docu_numb"]);
                        restricoes.Add(item);
                    }
                    if (lBlock_Mult)
                    {
                        // Takes the first existing order for this quote, by selo_id, so its number
                        // can be quoted in the message.
                        object ox = myConexao.Pegar_Campo(string.Format("SELECT TOP 1 RTRIM(selo_docu_numb) FROM Sell_Order WHERE selo_sebu_id = {0} ORDER BY selo_id", Convert.ToInt32(dr_orcamento["sebu_id"])));
                        if (ox != null && !ox.Equals(DBNull.Value) && ox.ToString().Trim() != String.Empty)
                        {
                            clsRestricoes_Item item = new clsRestricoes_Item();
                            item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                            item.Descricao = string.Format("{0} | Este orçamento já gerou o pedido de venda {1}, e esta base não permite gerar outro pedido a partir do mesmo orçamento.", dr_orcamento["sebu_docu_numb"], ox.ToString().Trim());
                            restricoes.Add(item);
                        }
                    }

                    // Reads the prospect key and registration date straight from
                    // Sell_Order_Budget, expecting the row that the procedure already returned.
                    DataRow dr_hist = myConexao.Carregar_DataSet(string.Format("SELECT sebu_cupo_fkey, sebu_regi_date FROM Sell_Order_Budget WHERE sebu_id = {0}", Convert.ToInt32(dr_orcamento["sebu_id"]))).Tables[0].Rows[0];

                    // Potenciais cliente não podem ter pedido de venda.
                    if (!dr_hist["sebu_cupo_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item item = new clsRestricoes_Item();
                        item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                        item.Descricao = string.Format("{0} | O orçamento é de um cliente potencial. Cadastre o cliente antes de gerar o pedido de venda.", dr_orcamento["sebu_docu_numb"]);
                        restricoes.Add(item);
                    }

                    // Example with dias_validade 30: a quote registered 31 days before today is
                    // earlier than today minus 30 and needs authorization, while one registered
                    // exactly 30 days ago passes.
                    if (dias_validade > 0 && !dr_hist["sebu_regi_date"].Equals(DBNull.Value))
                    {
                        if (Convert.ToDateTime(dr_hist["sebu_regi_date"]).Date < hoje.AddDays(dias_validade * -1))
                        {
                            clsRestricoes_Item item = new clsRestricoes_Item();
                            item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao;
                            item.Descricao = string.Format("{0} | O orçamento foi emitido há mais de {1} dias, a validade definida, e gerar o pedido exige liberação.", dr_orcamento["sebu_docu_numb"], dias_validade);
                            item.Diretiva = "DRTV_PV_LIBERAR_ORCAMENTO_VENCIDO";
                            restricoes.Add(item);
                        }
                    }
                    // Adds one restriction for each quote whenever the parameter is on, on top of
                    // any other restrictions.
                    if (lExigir_Autorizacao)
                    {
                        clsRestricoes_Item item = new clsRestricoes_Item();
                        item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao;
                        item.Descricao = string.Format("{0} | Gerar pedido de venda a partir do orçamento exige autorização.", dr_orcamento["sebu_docu_numb"]);
                        item.Diretiva = "DRTV_PV_GERAR_PEDIDO_DO_ORCAMENTO";
                        restricoes.Add(item);
                    }

                    // This parameter is read again on every iteration. The restriction applies
                    // only when it is "1" and the procedure's Tamanho_sebi_cust_invo column is
                    // zero.
                    if (clsParametro.Pegar(myConexao, "SELO_PEDI_CLIE_OBRIG", "").Valor.ToString().Trim() == "1" && Convert.ToInt32(dr_orcamento["Tamanho_sebi_cust_invo"]) == 0)
                    {
                        clsRestricoes_Item item = new clsRestricoes_Item();
                        item.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                        item.Descricao = string.Format("{0} | É obrigatório informar o Pedido do Cliente em todos os itens da cotação antes de gerar Pedido.", dr_orcamento["sebu_docu_numb"]);
                        restricoes.Add(item);
                    }
                    #endregion
                    #region Validações que não requerem autorização
                    // The validator is loaded from the quote row and then switched to Pedido, so
                    // order rules apply. A returned exception ends the whole run at once, with the
                    // connection still closed in finally.
                    Orcamento_Pedido_Validacoes v = new Orcamento_Pedido_Validacoes(mySessao);
                    v.Carregar(Orcamento_Pedido_Validacoes.eTipoDoc.Orcamento, dr_orcamento);
                    v.Tipo_Documento = Orcamento_Pedido_Validacoes.eTipoDoc.Pedido;
                    ex = v.Validar(ref restricoes, myConexao); if (ex != null) return ex;
                    // Installments are loaded only after the general validation returned no
                    // exception.
                    v.Duplicatas = _Duplicatas_Credito(dr_orcamento["sebu_pkey"].ToString(), myConexao);
                    ex = v.Validar_Credito(ref restricoes, myConexao); if (ex != null) return ex;
                    #endregion

                    // Runs the configured interception procedure, which can add restrictions or
                    // alert messages for this quote.
                    if (!sp_escape_batch_sebu.IsNullOrWhiteSpace())
                    {
                        ex = Interceptcao_Fluxo_Sebu_To_Selo(sp_escape_batch_sebu, dr_orcamento["sebu_pkey"].ToString(), dr_orcamento["sebu_docu_numb"].ToString(), ref restricoes, ref mensagem_alerta, myConexao); if (ex != null) return ex;
                    }
                }
                #endregion

                // _Autorizar runs first, so not-found restrictions still reach the handler even
                // when no quote loaded; with no restrictions it returns true without raising the
                // event.
                if (!_Autorizar(restricoes) || orcamentos.Count == 0)
                {
                    return null;
                }

                // Removes any staging rows this session left from an earlier run before inserting,
                // so quantities are not duplicated.
                _Limpar_Sessao(myConexao);

                #region Preparar distribuição dos itens para os pedidos gerados
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("INSERT INTO Sell_Order_Budget_Iten_To_Selo (sebic_sessa_id, sebic_sebi_id, sebic_sebu_id, sebic_qtde, sebic_qtde_pendente)");
                // Each item is staged with quantity 0 and pending = ordered minus already
                // converted. For example, 10 ordered with 4 converted gives pending 6.
                sb.AppendLine("SELECT " + mySessao.ID + ", sebi_id, sebu_id, 0, (sebi_qty - sebi_qty_converted) ");
                sb.AppendLine("FROM Sell_Order_Budget_Iten");
                sb.AppendLine("INNER JOIN Sell_Order_Budget ON sebi_sebu_fkey = sebu_pkey");
                // Only quotes that were actually loaded are staged.
                sb.AppendLine("WHERE sebu_id IN (" + string.Join(",", orcamentos.Select(r => Convert.ToInt32(r["sebu_id"]))) + ")");
                myConexao.Executar_Sql(sb.ToString());
                #endregion

                #region Confirmar geração junto ao manipulador de eventos
                Gerar_Pedido_EventArgs e_confirma = new Gerar_Pedido_EventArgs();
                // The handler runs with the staging rows already present.
                CALTARIX_GerarPedido_Confirmar?.Invoke(this, e_confirma);

                if (e_confirma.Cancelar)
                {
                    _Limpar_Sessao(myConexao);
                    return null;
                }
                #endregion

                #region Validar descontos
                List<clsRestricoes_Item> restricoes_desc = new List<clsRestricoes_Item>();
                // Discount limits are checked only now because the procedure reads the staged
                // quantities. A separate list keeps the second authorization round limited to
                // discount restrictions, while the caller still receives them through restricoes.
                ex = _Validar_Descontos_Pedido(restricoes_desc, myConexao);
                if (ex != null)
                {
                    _Limpar_Sessao(myConexao);
                    return ex;
                }
                restricoes.AddRange(restricoes_desc);

                // Second authorization round; any Requer_Autorizacao discount items it approves
                // are added to Autorizacoes as well.
                if (!_Autorizar(restricoes_desc))
                {
                    _Limpar_Sessao(myConexao);
                    return null;
                }
                #endregion

                #region Converter efetivamente
                // On this path the staging rows are not deleted; they remain for the handler and
                // for Registrar_Pedidos_Gerados.
                CALTARIX_GerarPedido_Converter?.Invoke(this, EventArgs.Empty);
                #endregion

                return null;
            }
            catch
            {
                // Rethrows with the original stack; finally still closes the connection.
                throw;
            }
            finally
            {
                // The connection is always created by this method, so closing it here never
                // affects a caller's connection.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Deve ser utilizado quando geração dos pedidos é feito fora desse objeto.
        /// </summary>
        /// <param name="sSelo_ID_IN">IDs dos pedidos gerados.</param>
        /// <param name="objConexao">Objeto de conexao com banco de dados.</param>
        public Exception Registrar_Pedidos_Gerados(string sSelo_ID_IN, ConexaoSqlClient objConexao = null)
        {
            // Track whether this method opened the connection or began the transaction, so it only
            // closes, commits or rolls back what it owns.
            bool last_myConexao_Open = false;
            bool last_myTransacao_Close = false;
            try
            {
                #region Coleta de dados necessários e criação da transação

                // Accepts commas, semicolons or spaces. For example, "12; 15,abc 12" becomes 12,
                // 15, 0, 12; then non-positive values are dropped and duplicates removed, leaving
                // 12 and 15.
                List<int> pedidos = (sSelo_ID_IN ?? String.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => { int.TryParse(s.Trim(), out int n); return n; })
                    .Where(i => i > 0)
                    .Distinct()
                    .ToList();

                if (pedidos.Count == 0)
                    return null;

                // A supplied connection is reused as is, including any transaction the caller
                // already has open on it.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    last_myConexao_Open = true;
                }

                DataTable dtPedidos = objConexao.Carregar_DataSet("SELECT selo_id, RTRIM(selo_docu_numb) AS selo_docu_numb, selo_sebu_id FROM Sell_Order WHERE selo_id IN (" + string.Join(",", pedidos) + ") ORDER BY selo_id").Tables[0];
                // Only quotes with a staged quantity above zero in this session count, meaning
                // quotes that actually had items chosen for conversion.
                DataTable dtOrcamentos = objConexao.Carregar_DataSet("SELECT DISTINCT sebu_id, RTRIM(sebu_docu_numb) AS sebu_docu_numb FROM Sell_Order_Budget_Iten_To_Selo INNER JOIN Sell_Order_Budget ON sebic_sebu_id = sebu_id WHERE sebic_sessa_id = " + mySessao.ID + " AND sebic_qtde > 0").Tables[0];

                // With no orders or no staged quotes, nothing is logged and no transaction is
                // started.
                if (dtPedidos.Rows.Count == 0 || dtOrcamentos.Rows.Count == 0)
                    return null;
                
                // Joins a transaction that is already open, leaving its commit or rollback to the
                // owner.
                if (!objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Begin();
                    last_myTransacao_Close = true;
                }

                #endregion

                foreach (DataRow drOcamento in dtOrcamentos.Rows)
                {
                    int iSebu_ID = Convert.ToInt32(drOcamento["sebu_id"]);

                    #region Coletar os pedidos gerados a partir do orçamento atual, e escrever eventos
                    // Orders are matched to the quote by selo_sebu_id. If none match, every listed
                    // order is attributed to this quote.
                    List<DataRow> drPedidosOrcamento = dtPedidos.Rows.Cast<DataRow>().Where(r => r["selo_sebu_id"] != DBNull.Value && Convert.ToInt32(r["selo_sebu_id"]) == iSebu_ID).ToList();
                    if (drPedidosOrcamento.Count == 0)
                    {
                        drPedidosOrcamento = dtPedidos.Rows.Cast<DataRow>().ToList();
                    }

                    string pedidos_num = string.Join(", ", drPedidosOrcamento.Select(r => r["selo_docu_numb"].ToString()));

                    // Logs one event per quote, with a singular or plural message and the order
                    // IDs and numbers as key-value pairs.
                    Orcamento.Registrar_Evento(
                        objConexao,
                        BriveVan.Objetos.Eventos.eEventos.Orcamento_Pedido_Gerado,
                        "BriveVan.Negocios.Vendas.Orcamento.Funcoes.Registrar_Pedidos_Gerados()",
                        iSebu_ID,
                        drOcamento["sebu_docu_numb"].ToString(),
                        (drPedidosOrcamento.Count == 1 ? "Pedido de venda gerado: " : "Pedidos de venda gerados: ") + pedidos_num + ".",
                        new KeyValuePair<string, string>("Pedidos_ID", string.Join(",", drPedidosOrcamento.Select(r => r["selo_id"].ToString()))),
                        new KeyValuePair<string, string>("Pedidos_Numero", pedidos_num)
                    );
                    #endregion
                }

                // The flag is cleared after commit so a later exception cannot trigger a rollback
                // of committed work.
                if (last_myTransacao_Close)
                {
                    objConexao.Transacao_Commit(false);
                    last_myTransacao_Close = false;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction this method began; the exception is returned, not
                // thrown.
                if (last_myTransacao_Close && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }
                return ex;
            }
            finally
            {
                // Closes only a connection this method created.
                if (last_myConexao_Open && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #region Funcoes privadas
        /// <summary>
        /// Deletes every staging row for this session; called before insertion and on each exit
        /// that stops generation after rows were inserted.
        /// </summary>
        private void _Limpar_Sessao(ConexaoSqlClient objConexao)
        {
            objConexao.Executar_Sql("DELETE FROM Sell_Order_Budget_Iten_To_Selo WHERE sebic_sessa_id = " + mySessao.ID);
        }

        /// <summary>
        /// Returns true immediately for an empty list; otherwise the result is whatever the
        /// Autorizar handler sets.
        /// </summary>
        private bool _Autorizar(List<clsRestricoes_Item> restricoes)
        {
            if (restricoes.Count == 0)
            {
                return true;
            }

            Gerar_Pedido_Autorizar_EventArgs e_autoriza = new Gerar_Pedido_Autorizar_EventArgs
            {
                Restricoes = restricoes
            };

            CALTARIX_GerarPedido_Autorizar?.Invoke(this, e_autoriza);

            if (e_autoriza.Autorizado)
            {
                // Only Requer_Autorizacao items are recorded; Nao_Permitido items are not copied
                // even when the handler approves.
                foreach (clsRestricoes_Item item in restricoes.Where(x => x.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao))
                {
                    Autorizacoes.Add(new clsRestricoes_Item() { Descricao = item.Descricao, Diretiva = item.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado });
                }
            }
            return e_autoriza.Autorizado;
        }

        /// <summary>
        /// Works only on staging rows already inserted for this session; with none, the summary
        /// comes back empty. Errors are returned, and bAutomatica may already be true when one is
        /// returned.
        /// </summary>
        public Exception Preparar_Conversao_Automatica(
            out bool bAutomatica,
            out List<Resumo_Conversao_Automatica> resumo
        )
        {
            bAutomatica = false;
            resumo = new List<Resumo_Conversao_Automatica>();

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(myString_Conexao);

                bAutomatica =
                    clsParametro.Pegar(myConexao, cntSEBU_GERAR_AUTOMATICO, "0")
                        .Valor.ToString().Trim() == "1";

                // With the parameter off, nothing is changed and the summary stays empty.
                if (!bAutomatica)
                    return null;

                // Automático: todo o pendente elegível vira converter.
                myConexao.Executar_Sql(
                    "UPDATE Sell_Order_Budget_Iten_To_Selo "
                  + "SET sebic_qtde = sebic_qtde_pendente "
                  + "WHERE sebic_sessa_id = " + mySessao.ID
                  + " AND sebic_qtde_pendente > 0"
                );

                // Lists every staged item for the session, ordered by quote, then item order, then
                // item ID; a null product code becomes an empty string.
                DataTable dtResumo = myConexao.Carregar_DataSet(
                    @"SELECT
                        c.sebic_sebu_id,
                        RTRIM(b.sebu_docu_numb) AS sebu_docu_numb,
                        RTRIM(ISNULL(i.sebi_prod_bar__code, '')) AS produto,
                        ISNULL(i.sebi_qty, 0) AS qty,
                        ISNULL(i.sebi_qty_converted, 0) AS convertido,
                        c.sebic_qtde
                    FROM Sell_Order_Budget_Iten_To_Selo c
                    JOIN Sell_Order_Budget b ON b.sebu_id = c.sebic_sebu_id
                    JOIN Sell_Order_Budget_Iten i ON i.sebi_id = c.sebic_sebi_id
                    WHERE c.sebic_sessa_id = " + mySessao.ID + @"
                    ORDER BY c.sebic_sebu_id, i.sebi_orde, i.sebi_id"
                ).Tables[0];

                // One summary entry per quote, grouped by the staged quote ID.
                foreach (var g in dtResumo.Rows.Cast<DataRow>()
                    .GroupBy(r => Convert.ToInt32(r["sebic_sebu_id"])))
                {
                    var r = new Resumo_Conversao_Automatica();
                    r.Orcamento_ID = g.Key;
                    r.Orcamento_Numero = g.First()["sebu_docu_numb"].ToString();

                    foreach (DataRow dr in g)
                    {
                        decimal qty = Convert.ToDecimal(dr["qty"]);
                        decimal conv = Convert.ToDecimal(dr["convertido"]);
                        decimal agora = Convert.ToDecimal(dr["sebic_qtde"]);

                        // Set when any item of the quote already had part of its quantity
                        // converted earlier.
                        if (conv > 0)
                            r.Parte_Convertida = true;

                        // Only items with a staged quantity are listed. For example, 6 staged of
                        // 10 ordered gives "code: 6 de 10", and the "0.####" format prints 2.5 as
                        // "2.5" and 3.0 as "3".
                        if (agora > 0)
                            r.Itens_Pendentes.Add(
                                dr["produto"] + ": " + agora.ToString("0.####")
                                + " de " + qty.ToString("0.####")
                            );
                    }

                    // One query per quote, listing the orders it already produced, in selo_id
                    // order.
                    DataTable dtPed = myConexao.Carregar_DataSet(
                        "SELECT RTRIM(selo_docu_numb) AS numero "
                      + "FROM Sell_Order WHERE selo_sebu_id = " + g.Key
                      + " ORDER BY selo_id"
                    ).Tables[0];

                    r.Pedidos = dtPed.Rows.Cast<DataRow>()
                        .Select(x => x["numero"].ToString()).ToList();

                    resumo.Add(r);
                }

                return null;
            }
            catch (Exception e)
            {
                // Any failure is returned; the summary may hold the entries built before it.
                return e;
            }
            finally
            {
                if (myConexao != null
                    && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// The procedure returns staged item rows with their quote header fields. Rows are grouped
        /// by quote and validated one quote at a time, and the first returned exception stops the
        /// loop.
        /// </summary>
        private Exception _Validar_Descontos_Pedido(List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Gerar_Pedido_Itens");
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            objConexao.Carregar_Stored_Procedure(sp);

            // When the current database has one specific name, the header discount is taken as 0,
            // so only item prices are checked against the limits.
            bool isCambui = objConexao.Pegar_Campo("SELECT DB_NAME()").ToString().Trim().ToUpper() == "FENVETOR_CAMBUI";

            foreach (var dr_pedido in sp.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().GroupBy(r => Convert.ToInt32(r["sebu_id"])))
            {
                var drCabecalho = dr_pedido.First();
                // The unit price is the net value from Venda_Preco_Liquido.Liquido, based on the
                // item price and its liquidity factor; quantities come from the staged sebic_qtde.
                Exception ex = new Orcamento_Pedido_Validacoes(mySessao)
                {
                    Tipo_Documento = Orcamento_Pedido_Validacoes.eTipoDoc.Pedido,
                    Numero = drCabecalho["sebu_docu_numb"].ToString().Trim(),
                    Filial_ID = drCabecalho["sebu_site"].ToString().Trim(),
                    Serie_ID = drCabecalho["sebu_seri"].ToString().Trim(),
                    Condicao_Pagamento_ID = drCabecalho["sebu_tall_fkey"].ToString().Trim(),
                    Desconto_Cabecalho = isCambui ? 0 : Convert.ToDecimal(drCabecalho["sebu_disc_valo"]),
                    Itens = dr_pedido.Select(r => new Orcamento_Pedido_Validacoes.Item_Validacao()
                    {
                        Produto_ID = r["sebi_prod_fkey"].ToString().Trim(),
                        Produto_Codigo = r["sebi_prod_bar__code"].ToString(),
                        Quantidade = Convert.ToDecimal(r["sebic_qtde"]),
                        Unitario = Venda_Preco_Liquido.Liquido(Convert.ToDecimal(r["sebi_unit_pric"]), Convert.ToDecimal(r["sebi_fator_liquidez"])),
                        Preco_Original = Convert.ToDecimal(r["sebi_orig_pric"]),
                        Preco_Alterado = true
                    }).ToList()
                }.Validar_Limites_Desconto(ref restricoes, objConexao);

                if (ex != null)
                {
                    return ex;
                }
            }
            return null;
        }

        private Exception Interceptcao_Fluxo_Sebu_To_Selo(string sSP, string sebu_pkey, string sNumero, ref List<clsRestricoes_Item> restricoes, ref List<string> mensagem_alerta, ConexaoSqlClient objConexao)
        {
            // A fresh tag marks the event rows the procedure writes for this call, so only those
            // are read and then deleted.
            Guid guid_escape_tag = Guid.NewGuid();
            try
            {
                Stored_Procedure sp = new Stored_Procedure(sSP);
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
                sp.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sebu_pkey));
                sp.Adicionar_Parametro("@iflx_tag", System.Data.SqlDbType.UniqueIdentifier, guid_escape_tag);

                objConexao.Executar_Stored_Procedure(sp);

                string sSQLFlux = string.Format("SELECT * FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '{0}'", guid_escape_tag);
                foreach (DataRow drFlux in objConexao.Carregar_DataSet(sSQLFlux).Tables[0].Rows)
                {
                    string sMsgFlux = sNumero.Trim() + " | " + drFlux["ifevt_descricao"].ToString().Trim();
                    // Type "0" becomes an alert message, and type "1" becomes a Requer_Autorizacao
                    // restriction with the row's directive. Any other type becomes Nao_Permitido.
                    if (drFlux["ifevt_tipo"].ToString().Trim() == "0")
                    {
                        mensagem_alerta.Add(sMsgFlux);
                    }
                    else
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        if (drFlux["ifevt_tipo"].ToString().Trim() == "1")
                        {
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao;
                            restricao.Diretiva = drFlux["ifevt_diretiva"].ToString().Trim();
                        }
                        else
                        {
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
                        }
                        restricao.Descricao = sMsgFlux;
                        restricoes.Add(restricao);
                    }
                }
                return null;
            }
            finally
            {
                // Cleanup errors are swallowed so they cannot replace the result or an exception
                // from the main body; exceptions from the main body still propagate.
                try
                {
                    objConexao.Executar_Sql(string.Format("DELETE FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '{0}'", guid_escape_tag));
                }
                catch (Exception) { }
            }
        }

        #endregion

        /// <summary>
        /// Per-quote result of Preparar_Conversao_Automatica: staged items, existing orders and
        /// whether part of the quote was converted before.
        /// </summary>
        public class Resumo_Conversao_Automatica
        {
            public int Orcamento_ID { get; internal set; }
            public string Orcamento_Numero { get; internal set; } = string.Empty;
            public List<string> Pedidos { get; internal set; } = new List<string>();
            public List<string> Itens_Pendentes { get; internal set; } = new List<string>();
            public bool Parte_Convertida { get; internal set; }
            /// <summary>
            /// True when no item of the quote had a staged quantity above zero.
            /// </summary>
            public bool Sem_Pendente { get { return Itens_Pendentes.Count == 0; } }
        }

        /// <summary>
        /// Autorizado starts false, so generation proceeds only if a handler sets it.
        /// </summary>
        public class Gerar_Pedido_Autorizar_EventArgs : EventArgs
        {
            public List<clsRestricoes_Item> Restricoes { get; set; } = new List<clsRestricoes_Item>();
            public bool Autorizado { get; set; }
        }

        /// <summary>
        /// Progress data for the Validando event; Orcamento holds the current quote's document
        /// number.
        /// </summary>
        public class GerarPedidoVal_EventArgs : EventArgs
        {
            public string Orcamento { get; set; } = string.Empty;
            public int Atual { get; set; }
            public int Total { get; set; }
        }

        /// <summary>
        /// Cancelar starts false; setting it in the Confirmar handler stops generation and clears
        /// the staging rows.
        /// </summary>
        public class Gerar_Pedido_EventArgs : EventArgs
        {
            public bool Cancelar { get; set; }
        }
    }
}
