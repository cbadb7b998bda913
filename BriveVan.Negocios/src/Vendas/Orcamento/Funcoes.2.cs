/*
 * Validates a set of sales budgets before they become orders and, when nothing blocks them, stages
 * their items for the order step. Gerar_Pedido reads the budgets through a stored procedure and
 * raises CALTARIX_GerarPedido_Validando for each budget as progress. It collects blocking or
 * approval restrictions from built-in checks, from Orcamento_Pedido_Validacoes and from an
 * optional interception procedure. Only when the restriction list is empty does it write pending
 * item quantities into Sell_Order_Budget_Iten_To_Selo under the session ID, and a
 * CALTARIX_GerarPedido_Confirmar handler can then cancel, which removes those rows again.
 * Existe_Codigo is a separate static check for a duplicate document number in a branch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX.Extensions;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Funcoes : ClasseBaseNegocios
    {
        #region Eventos
        #region CALTARIX_GerarPedido_Validando
        /// <summary>
        /// Progress data for CALTARIX_GerarPedido_Validando: Gerar_Pedido reuses one instance for
        /// the whole run, sets Total once and increments Atual before each raise, so with 3 budgets
        /// the handlers see Atual 1, 2 and 3 against Total 3.
        /// </summary>
        public class GerarPedidoVal_EventArgs : EventArgs
        {
            public int Atual { get; set; } = 0;
            public int Total { get; set; } = 0;
            public string Orcamento { get; set; } = string.Empty;
            public GerarPedidoVal_EventArgs() : base() { }
        }
        public EventHandler<GerarPedidoVal_EventArgs> CALTARIX_GerarPedido_Validando;
        #endregion

        #region CALTARIX_GerarPedido_Confirmar
        /// <summary>
        /// Set Cancelar to true in a CALTARIX_GerarPedido_Confirmar handler to make Gerar_Pedido
        /// delete the rows it has just staged for this session.
        /// </summary>
        public class Gerar_Pedido_EventArgs : EventArgs
        {
            public bool Cancelar { get; set; } = false;
            public Gerar_Pedido_EventArgs() : base() { }
        }
        public EventHandler<Gerar_Pedido_EventArgs> CALTARIX_GerarPedido_Confirmar;
        #endregion
        #endregion

        public Funcoes(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Returns true when at least one budget in the branch already has the given document
        /// number; a null code is compared as an empty string, and single quotes in it are doubled
        /// so the number stays one SQL literal.
        /// </summary>
        public static bool Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, string codigo)
        {
            string sSql =
                "SELECT COUNT(0) AS TOTAL FROM Sell_Order_BUdget " +
                "WHERE sebu_docu_numb = '" + (codigo ?? string.Empty).Replace("'", "''") + "' " +
                "AND sebu_site = '" + filial.ID + "'";

            return Convert.ToInt32(objConexao.Pegar_Campo(sSql)) != 0;
        }


        /// <summary>
        /// Returns the exception from validation or interception instead of throwing it, while
        /// database errors propagate; restricoes and mensagem_alerta always start as new lists, so
        /// callers get only this run's findings.
        /// </summary>
        public Exception Gerar_Pedido(List<string> listSebu_id, out List<clsRestricoes_Item> restricoes, out List<string> mensagem_alerta)
        {
            Exception myException = null;
            restricoes = new List<clsRestricoes_Item>();
            mensagem_alerta = new List<string>();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                // Name of an optional interception stored procedure, read once per call; when it
                // is blank, the interception step is skipped for every budget.
                string sSP_Interceptacao_Fluxo_Sebu_To_Selo = clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO", "").Valor.ToString().Trim();
                
                Stored_Procedure spOrcamentos = new Stored_Procedure("sp_Negocios_Vendas_Orcamento_Gerar_Pedido_Pegar_Dados");
                // All budget IDs go in as one comma-separated string, e.g. 12, 15 and 20 become
                // "12,15,20", and the loop below handles one result row per budget.
                spOrcamentos.Adicionar_Parametro("@sebu_id_in", SqlDbType.VarChar, string.Join(",", listSebu_id), false);
                objConexao.Carregar_Stored_Procedure(spOrcamentos);

                GerarPedidoVal_EventArgs confirmar = new GerarPedidoVal_EventArgs();
                confirmar.Total = spOrcamentos.Retorno_DataSet.Tables[0].Rows.Count;

                DataTable dtOrcamentos = spOrcamentos.Retorno_DataSet.Tables[0];
                foreach (DataRow drOrcamento in dtOrcamentos.Rows)
                {
                    confirmar.Atual++;
                    confirmar.Orcamento = drOrcamento["sebu_docu_numb"].ToString();
                    CALTARIX_GerarPedido_Validando?.Invoke(this, confirmar);

                    if (!Convert.ToBoolean(drOrcamento["sebu_aprovado"]))
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Bloqueada;
                        restricao.Descricao = string.Format("{0} | O orçamento não está aprovado, impedido que seja transformado em pedido.", drOrcamento["sebu_docu_numb"]);
                        restricoes.Add(restricao);
                    }

                    if (!drOrcamento["sebu_revisao_proxima"].ToString().IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Bloqueada;
                        restricao.Descricao = string.Format("{0} | O orçamento foi revisado e uma versão superior foi gerada, impedindo novas gerações de pedido de venda a partir dele.", drOrcamento["sebu_docu_numb"]);
                        restricoes.Add(restricao);
                    }

                    // Read again for each budget; only the exact value "1" makes the customer
                    // order number mandatory, and a zero Tamanho_sebi_cust_invo from the procedure
                    // then blocks that budget.
                    string sSelo_Pedi_Clie_Obrig = clsParametro.Pegar(objConexao, "SELO_PEDI_CLIE_OBRIG", "").Valor.ToString().Trim();
                    if (sSelo_Pedi_Clie_Obrig == "1" && Convert.ToInt32(drOrcamento["Tamanho_sebi_cust_invo"]) == 0)
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Bloqueada;
                        restricao.Descricao = string.Format("{0} | É obrigatório informar o Pedido do Cliente em todos os itens da cotação antes de gerar Pedido.", drOrcamento["sebu_docu_numb"]);
                        restricoes.Add(restricao);
                    }

                    // Each budget gets its own validator loaded from its row; Validar adds to the
                    // shared restricoes list, and its result replaces myException.
                    Orcamento_Pedido_Validacoes objValidacoes = new Orcamento_Pedido_Validacoes(mySessao.ID, myString_Conexao);
                    objValidacoes.Carregar(Orcamento_Pedido_Validacoes.eTipoDoc.Orcamento, drOrcamento);
                    myException = objValidacoes.Validar(ref restricoes, objConexao);

                    // INTERCEPTAÇÃO DO FLUXO
                    if (myException == null && !sSP_Interceptacao_Fluxo_Sebu_To_Selo.IsNullOrWhiteSpace())
                        myException = this.Interceptcao_Fluxo_Sebu_To_Selo(sSP_Interceptacao_Fluxo_Sebu_To_Selo, drOrcamento["sebu_pkey"].ToString(), ref restricoes, ref mensagem_alerta, objConexao);
                }

                // Any restriction, whether blocking or needing approval, stops the staging step,
                // so nothing is written unless every budget passed.
                if (restricoes.Count == 0)
                {
                    // Clears rows left by an earlier run in the same session so the staged set
                    // holds only the current budgets.
                    _Limpar_Sessao(objConexao);

                    StringBuilder sSql = new StringBuilder();
                    sSql.AppendLine("INSERT INTO Sell_Order_Budget_Iten_To_Selo (sebic_sessa_id, sebic_sebi_id, sebic_sebu_id, sebic_qtde, sebic_qtde_pendente)");
                    // Each item is staged with quantity 0 and its still-open quantity, e.g. 10
                    // ordered with 4 already converted gives 6 pending.
                    sSql.AppendLine("SELECT " + mySessao.ID + ", sebi_id, sebu_id, 0, (sebi_qty - sebi_qty_converted) ");
                    sSql.AppendLine("FROM Sell_Order_Budget_Iten");
                    sSql.AppendLine("INNER JOIN Sell_Order_Budget ON sebi_sebu_fkey = sebu_pkey");
                    sSql.AppendLine("WHERE sebu_id IN (" + string.Join(",", listSebu_id) + ")");
                    objConexao.Executar_Sql(sSql.ToString());

                    Gerar_Pedido_EventArgs confirmacao = new Gerar_Pedido_EventArgs();
                    // Raised only after the rows exist, so a handler can read the staged items
                    // before it decides whether to cancel.
                    CALTARIX_GerarPedido_Confirmar?.Invoke(this, confirmacao);
                    if (confirmacao.Cancelar)
                    {
                        _Limpar_Sessao(objConexao);
                        return myException;
                    }
                }

                return myException;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the connection opened here on every exit path, including rethrown
                // exceptions and the cancel return.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        /// <summary>
        /// Deletes every staged item row for the current session ID; used before staging and again
        /// when the confirmation is cancelled.
        /// </summary>
        private void _Limpar_Sessao(ConexaoSqlClient objConexao)
        {
            objConexao.Executar_Sql("DELETE FROM Sell_Order_Budget_Iten_To_Selo WHERE sebic_sessa_id = " + mySessao.ID);
        }


        // *** INTERCEPTAÇÃO DO FLUXO
        private Exception Interceptcao_Fluxo_Sebu_To_Selo(string sSP, string sebu_pkey, ref List<clsRestricoes_Item> restricoes, ref List<string> mensagem_alerta, ConexaoSqlClient objConexao)
        {
            try
            {
                // A fresh tag for each call lets the query below pick only the events that this
                // procedure run wrote.
                Guid uiTag = Guid.NewGuid();

                Stored_Procedure sp = new Stored_Procedure(sSP);
                // The procedure receives only the session ID and the tag; its results are then
                // read back from Interceptacao_Fluxo_Eventos by that tag.
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                sp.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, uiTag, false);
                objConexao.Executar_Stored_Procedure(sp);

                string sSql = string.Format("SELECT * FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '{0}'", uiTag);
                DataSet dataset_resultado = objConexao.Carregar_DataSet(sSql);

                foreach (DataRow dr in dataset_resultado.Tables[0].Rows)
                {
                    // Event type "0" becomes an alert message only; "1" becomes a restriction
                    // needing approval, with its directive, and any other type becomes a blocking
                    // restriction.
                    if (dr["ifevt_tipo"].ToString() == "0")
                    {
                        mensagem_alerta.Add(dr["ifevt_descricao"].ToString());
                    }
                    else
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();

                        if (dr["ifevt_tipo"].ToString() == "1")
                        {
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Aprovacao;
                            restricao.Diretiva = dr["ifevt_diretiva"].ToString();
                        }
                        else
                        {
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Bloqueada;
                        }

                        restricao.Descricao = dr["ifevt_descricao"].ToString();
                        restricoes.Add(restricao);
                    }
                }

                // Either returns null or rethrows, so from this call the caller's myException only
                // ever receives null.
                return null;
            }

            catch (Exception)
            {
                throw;
            }
        }
    }
}
