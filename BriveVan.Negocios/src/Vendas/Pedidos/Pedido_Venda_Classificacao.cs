/*
 * Reads and changes two classifications of sales orders, the order type and the order position,
 * with each change recorded in the event log under the session user's ID. Every public method
 * returns an Exception instead of throwing, with null meaning success, and opens and closes its
 * own connection only when the caller passes none. The two write paths check their input, open a
 * transaction and call a stored procedure for each order. They then turn the procedure's result
 * row into an event and a report line in Resultado, and commit. Any failure rolls back through
 * _Desfazer and empties the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Classificacao de pedidos de venda: tipo do pedido e posicao.
    /// Update em lote com relatorio de mudanca e log de eventos com identificacao do usuario.
    /// </summary>
    public static class Pedido_Venda_Classificacao
    {
        /// <summary>
        /// SQL error number the procedures raise to refuse an order; the catch filters below turn
        /// it into a MensagemInformativa_Exception that carries the procedure's message, while
        /// other SqlExceptions pass through unchanged.
        /// </summary>
        private const int cntERRO_IMPEDIMENTO = 52259;
        /// <summary>
        /// Passed to Pedido_Venda.Registrar_Evento as the source of every event this class logs.
        /// </summary>
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Classificacao";

        #region [ Tipo do pedido ]

        /// <summary>
        /// Pre-checagem antes de abrir a tela de tipo: mesma verificacao de almoxarifado.
        /// </summary>
        public static Exception Validar_Abertura_Tipo(out List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            // Tipo screens have no restrictions of their own; they reuse the warehouse check
            // unchanged.
            return Pedido_Venda_Almoxarifado.Validar_Abertura(out restricoes, objConexao);
        }

        /// <summary>Retorna, por referencia de saida, a chave do tipo de pedido atual.</summary>
        public static Exception Tipo_Atual(int iSelo_ID, out string sTipo_ID, ConexaoSqlClient objConexao = null)
        {
            // Set before the try so the out value is empty, not unassigned, when the query fails.
            sTipo_ID = string.Empty;
            // True only when this method created the connection, so finally never closes a
            // caller's connection.
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // The SQL ISNULL/RTRIM turns a NULL type into '' and strips CHAR padding; iSelo_ID
                // is an int, so formatting it into the text cannot break the statement.
                object oTipo = objConexao.Pegar_Campo(string.Format("SELECT ISNULL(RTRIM(selo_sopo_fkey), '') FROM Sell_Order WHERE selo_id = {0}", iSelo_ID));
                // A missing order (no row) or a NULL also ends up as string.Empty, so callers
                // cannot tell 'no order' from 'unclassified'.
                sTipo_ID = (oTipo == null || oTipo is DBNull) ? string.Empty : oTipo.ToString();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Altera o tipo dos pedidos em lote. sTipo_ID vazio = <<NÃO CLASSIFICADO>>.
        /// Regra de negocio na procedure; restricoes identificadas reexibidas ao usuario para
        /// autorizacao. Pedidos que ja estavam no tipo destino sao reportados, nao duplicados.
        /// </summary>
        public static Exception Alterar_Tipo(List<int> pedidos, string sTipo_ID, List<clsRestricoes_Item> autorizacoes, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            // Assigned at once so the out parameter is valid on every early return.
            resultado = new Resultado();
            bool bFechar_Conexao = false;
            // True only between Transacao_Begin and Transacao_Commit; _Desfazer rolls back only
            // while it is set.
            bool bTransacao = false;

            try
            {
                // Checked before any connection is opened, so an empty request touches no
                // database.
                if (pedidos == null || pedidos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Escolha o pedido.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                /* RESTRICOES: so o almoxarifado. As restricoes nao autorizadas voltam ao usuario. */
                Exception exception = Validar_Abertura_Tipo(out var restricoesCondicoes, objConexao);
                if (exception != null)
                {
                    return exception;
                }

                // Keeps each restriction with no matching authorization. A match needs Situacao
                // Autorizado, the same Descricao and the same Diretiva, with null treated as ''.
                // An authorization with Diretiva '' therefore clears a restriction whose Diretiva
                // is null. When autorizacoes is null, every restriction is kept.
                List<clsRestricoes_Item> restricoes = restricoesCondicoes.Where(r => autorizacoes == null || !autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Descricao == r.Descricao && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty))).ToList();
                if (restricoes.Count > 0)
                {
                    // Returned before the transaction starts, so nothing is written and the caller
                    // can show the remaining restrictions for authorization.
                    return new Venda_Restricoes_Exception(restricoes);
                }

                // A null or blank sTipo_ID becomes '', which the procedure receives as DBNull,
                // meaning no type.
                string sTipo = (sTipo_ID ?? string.Empty).Trim();

                // Single quotes are doubled so the key stays one SQL literal. A COUNT of 0 stops
                // the batch before any procedure runs.
                if (sTipo != string.Empty && Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(*) FROM Sell_Order_Position WHERE sopo_pkey = '" + sTipo.Replace("'", "''") + "'")) == 0)
                {
                    /* Valida o tipo antes de chamar a procedure. */
                    return new MensagemInformativa_Exception("O tipo de pedido escolhido não foi encontrado.");
                }

                // One transaction spans the whole batch: either every order changes or, after a
                // failure, none does.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // Distinct means duplicate IDs run once; for [10, 10, 12] the procedure runs
                // twice.
                foreach (int iSelo_ID in pedidos.Distinct())
                {
                    /* Regra de negocio vive na procedure sp_Negocios_Pedido_Venda_Alterar_Tipo. */
                    Stored_Procedure spAlterar = new Stored_Procedure("sp_Negocios_Pedido_Venda_Alterar_Tipo");
                    spAlterar.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);
                    spAlterar.Adicionar_Parametro("@sopo_pkey", SqlDbType.Char, sTipo == string.Empty ? (object)DBNull.Value : sTipo);
                    spAlterar.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);

                    try
                    {
                        objConexao.Carregar_Stored_Procedure(spAlterar);
                    }
                    catch (SqlException sqlException) when (sqlException.Number == cntERRO_IMPEDIMENTO)
                    {
                        // Thrown rather than returned so the outer catch rolls back the orders
                        // already changed in this batch.
                        throw new MensagemInformativa_Exception(sqlException.Message);
                    }

                    // The procedure is expected to return one row with numero, mudou, anterior and
                    // novo; a missing row throws and rolls the batch back.
                    DataRow rw = spAlterar.Retorno_DataSet.Tables[0].Rows[0];
                    string sNumero = rw["numero"].ToString();

                    // Orders already in the target type go only to Sem_Mudanca, with no event
                    // logged.
                    if (!Convert.ToBoolean(rw["mudou"]))
                    {
                        resultado.Sem_Mudanca.Add(sNumero);
                    }
                    else
                    {
                        string sAnterior = rw["anterior"].ToString();
                        string sNovo = rw["novo"].ToString();

                        // The event is written on the same connection inside the transaction, so a
                        // later rollback also removes it.
                        Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Tipo_Alterado, cntFONTE, iSelo_ID, sNumero, "Tipo: " + sAnterior + " para " + sNovo,
                            new KeyValuePair<string, string>("Anterior", sAnterior),
                            new KeyValuePair<string, string>("Novo", sNovo));

                        resultado.Alterados.Add("Pedido " + sNumero + ": " + sAnterior + " para " + sNovo);
                    }
                }

                // Reached only after every order succeeded.
                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                _Desfazer(objConexao, bTransacao, bFechar_Conexao);
                // A new, empty Resultado replaces the lists built before the failure, since those
                // changes were rolled back.
                resultado = new Resultado();
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        #region [ Posicao do pedido ]

        /// <summary>
        /// One selectable position; an instance with ID null stands for the unclassified choice.
        /// </summary>
        public class Posicao
        {
            public int? ID { get; internal set; }
            public string Codigo { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;

            public override string ToString()
            {
                // Shows "Codigo - Descricao", or the unclassified label when ID is null, whatever
                // Codigo holds.
                return ID.HasValue ? Codigo + " - " + Descricao : "<<NÃO CLASSIFICADO>>";
            }
        }

        public class Posicao_Pedido
        {
            /// <summary>
            /// int.MinValue marks an instance that was not filled from the database.
            /// </summary>
            public int Selo_ID { get; internal set; } = int.MinValue;
            public string Numero { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            /// <summary>
            /// Null when the order has no position.
            /// </summary>
            public int? Posicao_ID { get; internal set; }
            public List<Posicao> Posicoes { get; internal set; } = new List<Posicao>();
        }

        /// <summary>Posicao atual do pedido e catalogo de posicoes ativas.</summary>
        public static Exception Carregar_Posicao(int iSelo_ID, out Posicao_Pedido pedido, ConexaoSqlClient objConexao = null)
        {
            pedido = null;
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Pedido_Venda_Posicao_Carregar");
                spCarregar.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);

                DataSet dtsRetorno;

                try
                {
                    objConexao.Carregar_Stored_Procedure(spCarregar);
                }
                catch (SqlException sqlException) when (sqlException.Number == cntERRO_IMPEDIMENTO)
                {
                    /* Pedidos que a procedure recusa: o operador ve o motivo. */
                    return new MensagemInformativa_Exception(sqlException.Message);
                }

                dtsRetorno = spCarregar.Retorno_DataSet;

                // Table 1 is the catalog of positions and table 0 the order row. An empty catalog
                // stops here, before the order row is read.
                if (dtsRetorno.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não há posição de pedido cadastrada. Cadastre as posições antes de alterar a posição do pedido.");
                }

                DataRow rw = dtsRetorno.Tables[0].Rows[0];

                Posicao_Pedido pedidoCarregado = new Posicao_Pedido
                {
                    Selo_ID = Convert.ToInt32(rw["selo_id"]),
                    Numero = rw["numero"].ToString(),
                    Cliente = rw["cliente"].ToString(),
                    Posicao_ID = rw["posicao_id"] == DBNull.Value ? (int?)null : Convert.ToInt32(rw["posicao_id"])
                };

                // Index 0 is always the unclassified entry, so Posicoes has one more item than the
                // catalog; three catalog rows give four entries.
                pedidoCarregado.Posicoes.Add(new Posicao());

                foreach (DataRow rwPosicao in dtsRetorno.Tables[1].Rows)
                {
                    pedidoCarregado.Posicoes.Add(new Posicao
                    {
                        ID = Convert.ToInt32(rwPosicao["posicao_id"]),
                        Codigo = rwPosicao["codigo"].ToString(),
                        Descricao = rwPosicao["descricao"].ToString()
                    });
                }

                // Assigned only after the list is complete, so callers never get a half-built
                // object.
                pedido = pedidoCarregado;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Altera a posicao do pedido, registrando a observacao no LOG de eventos. Observacao
        /// vazia nao entra na descricao do evento.
        /// </summary>
        public static Exception Alterar_Posicao(int iSelo_ID, int? iPosicao_ID, string sObservacao, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            resultado = new Resultado();
            bool bFechar_Conexao = false;
            bool bTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // A null position is not looked up, because it means clearing the position.
                if (iPosicao_ID.HasValue && Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(*) FROM EVRANO_Posicao_Pedidos WHERE poped_id = " + iPosicao_ID.Value)) == 0)
                {
                    return new MensagemInformativa_Exception("A posição escolhida não foi encontrada.");
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                /* Regra de negocio vive na procedure sp_Negocios_Pedido_Venda_Alterar_Posicao. */
                Stored_Procedure spAlterar = new Stored_Procedure("sp_Negocios_Pedido_Venda_Alterar_Posicao");
                spAlterar.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);
                // DBNull tells the procedure to leave the order unclassified.
                spAlterar.Adicionar_Parametro("@poped_id", SqlDbType.Int, iPosicao_ID.HasValue ? (object)iPosicao_ID.Value : DBNull.Value);
                // Trimmed, so a note of only spaces reaches the procedure as ''.
                spAlterar.Adicionar_Parametro("@memo", SqlDbType.VarChar, (sObservacao ?? string.Empty).Trim());
                spAlterar.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);

                try
                {
                    objConexao.Carregar_Stored_Procedure(spAlterar);
                }
                catch (SqlException sqlException) when (sqlException.Number == cntERRO_IMPEDIMENTO)
                {
                    /* A procedure recusa a alteracao com 52259. */
                    throw new MensagemInformativa_Exception(sqlException.Message);
                }

                // No mudou column is read here. Every call that gets this far logs an event and
                // adds a line to Alterados, even when anterior equals novo.
                DataRow rw = spAlterar.Retorno_DataSet.Tables[0].Rows[0];
                string sNumero = rw["numero"].ToString();
                string sAnterior = rw["anterior"].ToString();
                string sNova = rw["novo"].ToString();
                string sObservacaoLimpa = (sObservacao ?? string.Empty).Trim();

                // An empty note is left out of the event text but still stored as an empty
                // Observacao value.
                Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Posicao_Alterada, cntFONTE, iSelo_ID, sNumero, "Posição: " + sAnterior + " para " + sNova + (sObservacaoLimpa == string.Empty ? string.Empty : ". Observação: " + sObservacaoLimpa),
                    new KeyValuePair<string, string>("Anterior", sAnterior),
                    new KeyValuePair<string, string>("Nova", sNova),
                    new KeyValuePair<string, string>("Observacao", sObservacaoLimpa));

                resultado.Alterados.Add("Pedido " + sNumero + ": " + sAnterior + " para " + sNova);

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                // Also catches the MensagemInformativa_Exception thrown above, so a refused change
                // is rolled back and returned, not thrown.
                _Desfazer(objConexao, bTransacao, bFechar_Conexao);
                resultado = new Resultado();
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        /// <summary>
        /// The report of a change: Alterados holds lines of the form "Pedido N: old to new", and
        /// Sem_Mudanca holds the numbers of orders already in the target.
        /// </summary>
        public class Resultado
        {
            public List<string> Alterados { get; internal set; } = new List<string>();
            public List<string> Sem_Mudanca { get; internal set; } = new List<string>();
        }

        #region [ Auxiliares estaticos ]

        /// <summary>
        /// Undoes a failed write. bTransacao shows whether a transaction is open, and
        /// bFecharConexao shows whether this class owns the connection.
        /// </summary>
        private static void _Desfazer(ConexaoSqlClient objConexao, bool bTransacao, bool bFecharConexao)
        {
            // Nothing to undo if no transaction was started or the connection is already closed.
            if (!bTransacao || objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
            {
                return;
            }

            if (bFecharConexao)
            {
                // An owned connection is unwound completely, rolling back until
                // Contador_Transacoes reaches 0, before finally closes it.
                while (objConexao.Contador_Transacoes > 0)
                {
                    objConexao.Transacao_Rollback();
                }
            }
            else
            {
                // On a caller's connection only the level opened here is rolled back, leaving the
                // caller's outer transactions for the caller to handle.
                objConexao.Transacao_Rollback();
            }
        }

        #endregion
    }
}
