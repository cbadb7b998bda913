/*
 * Manages the production map of a production order (OP). The map is a set of rows in
 * Production_Order_Map, one per unit of the order. The rows are created when the map is opened,
 * can later be linked to a programação, moved to another OP or retagged, and are removed when the
 * map is deleted. Apart from the formatter, the public methods report failures by returning an
 * Exception, with null meaning success and MensagemInformativa_Exception carrying a message for
 * the user. Each method takes an optional ConexaoSqlClient: without one it builds its own
 * connection and closes it in finally, while a connection passed in is left open so several calls
 * can share one transaction.
 */
using CALTARIX;
using CALTARIX.Bancario.BB;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Has a constructor taking a session and a connection string, but all of its operations are
    /// static and get the session and logon data through GlobalUtil.
    /// </summary>
    public class Ordem_Producao_Mapa : ClasseBaseNegocios
    {
        #region CONSTRUTORES

        public Ordem_Producao_Mapa(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao) { }

        #endregion

        /// <summary>
        /// One programação linked to the map, as returned by
        /// sp_Negocios_Ordem_Producao_Mapa_Excluir_Validacoes. Excluir uses it both to block the
        /// deletion and to describe in the audit event the links that were lost.
        /// </summary>
        public class Programacao_Vinculada
        {
            /// <summary>
            /// int.MinValue is the "no id" value, the same value the methods of this class test on
            /// their id parameters.
            /// </summary>
            public int Prom_ID { get; set; } = int.MinValue;
            public string Sequencia { get; set; } = string.Empty;
            /// <summary>
            /// Number of map positions of the order that this programação holds, shown in the
            /// messages built by Formatar_Programacoes.
            /// </summary>
            public int Posicoes { get; set; }
            /// <summary>
            /// When true for any entry, Excluir refuses to delete the map. The procedure derives
            /// the flag; its message speaks of baixa, produção or apontamento already recorded.
            /// </summary>
            public bool Impede_Exclusao { get; set; }
        }

        /// <summary>
        /// Loads the order by id and then hands it to _Abrir. This overload has no catch, so an
        /// exception thrown while building or loading the order reaches the caller instead of being
        /// returned. Failures from _Abrir itself come back as a returned value.
        /// </summary>
        public static Exception Abrir(string sLog_Fonte, int iPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // The order is loaded on the same connection that _Abrir will use, so a local
                // connection is created once and closed once, in finally.
                clsOrdem_Producao op = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                op.ID = iPror_ID;

                // A missing order is reported as a user message, and no map work is attempted.
                if (!op.Carregar())
                    return new MensagemInformativa_Exception($"Ordem de Produção não localizada (ID {iPror_ID}).");

                return _Abrir(sLog_Fonte, op, objConexao);
            }
            finally
            {
                // Only a connection this method created is closed. A caller's connection stays
                // open, even if _Abrir rolled its transaction back.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Entry point for a caller that already holds a loaded order. Its only job is to supply a
        /// connection when none is given and to close that connection afterwards, since _Abrir
        /// never closes it.
        /// </summary>
        public static Exception Abrir(string sLog_Fonte, clsOrdem_Producao op, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                return _Abrir(sLog_Fonte, op, objConexao);
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Shared body of both Abrir overloads. The order must be loaded, have a whole positive
        /// quantity, and have no map rows yet. The procedure and the audit event run in one
        /// transaction, so the map rows and the event are committed or rolled back together. An
        /// unexpected error is returned after the rollback, as in the other methods.
        /// </summary>
        private static Exception _Abrir(string sLog_Fonte, clsOrdem_Producao op, ConexaoSqlClient objConexao)
        {
            bool bTransacao_Ativa = false;

            try
            {
                // An order object whose ID is still int.MinValue counts as not given, the same as
                // null.
                if ((op == null) || (op.ID == int.MinValue))
                    return new MensagemInformativa_Exception("Ordem de Produção não informada para a abertura do mapa.");

                // Fractional quantities are rejected because one row is generated per unit. For
                // example, 12.5 truncates to 12, which differs from 12.5, so the map is refused;
                // 12.000 truncates to 12 and passes.
                if (op.Quantidade != decimal.Truncate(op.Quantidade))
                    return new MensagemInformativa_Exception($"A OP {op.Numero} tem quantidade fracionada ({op.Quantidade}). O mapa só pode ser aberto para quantidade inteira, pois é gerada uma unidade por linha.");

                // Zero or a negative quantity would open an empty or meaningless map.
                if (op.Quantidade <= 0)
                    return new MensagemInformativa_Exception($"A OP {op.Numero} não possui quantidade para abertura do mapa.");

                // The shared connection is passed, so the count does not close it. A failure of
                // the count stops the opening before any transaction begins.
                Exception exAberta = Pegar_Quantidade_Aberta(op.ID, out int iQuantidade_Aberta, objConexao);
                if (exAberta != null)
                    return exAberta;

                // Any existing row means the map is already open. Opening twice would duplicate
                // positions, so the user must delete the map first.
                if (iQuantidade_Aberta > 0)
                    return new MensagemInformativa_Exception($"O mapa da OP {op.Numero} já foi aberto ({iQuantidade_Aberta} unidade(s)). Exclua o mapa atual antes de abri-lo novamente.");

                // The transaction starts only after the checks, so the early returns above never
                // leave a transaction open.
                objConexao.Transacao_Begin();
                bTransacao_Ativa = true;

                // The procedure receives only the order id and the session. The rows themselves
                // are generated on the database side.
                Stored_Procedure spAbrir = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Abrir");
                spAbrir.Adicionar_Parametro("@pror_id", SqlDbType.Int, op.ID, false);
                spAbrir.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                objConexao.Executar_Stored_Procedure(spAbrir);

                // The event quantity reuses the truncation already checked above, so an order of
                // 12.000 is logged as "12 posição(ões)".
                GlobalUtil.Seguranca.Registrar_Evento
                    (
                        objConexao,
                        eEventos.OP_Abrir_Mapa,
                        sLog_Fonte,
                        op.Numero,
                        op.ID.ToString(),
                        $"Mapa aberto com {decimal.Truncate(op.Quantidade)} posição(ões)."
                    );

                objConexao.Transacao_Commit(false);
                bTransacao_Ativa = false;

                return null;
            }
            catch (Exception ex)
            {
                // Rollback runs only while the flag says a transaction is active. After a commit
                // the flag is false, so a later error cannot trigger a rollback of committed work.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bTransacao_Ativa))
                    objConexao.Transacao_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Counts the map rows of an order. The result is only non-zero when a map is open, which
        /// is how _Abrir detects that a map already exists. iQuantidade is set to 0 before the try,
        /// so a caller that ignores the returned exception reads 0.
        /// </summary>
        public static Exception Pegar_Quantidade_Aberta(int iPror_ID, out int iQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            iQuantidade = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // COUNT always yields one value, including 0 when the order has no rows, so the
                // conversion does not see an empty result.
                iQuantidade = Convert.ToInt32(objConexao.Pegar_Campo
                    (
                        $"SELECT COUNT(0) FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {iPror_ID}",
                        null
                    ));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same count as the other overload, plus how many rows are still free. A row is free when
        /// it has no programação (pomap_prom_id is NULL). Example: 8 rows, 3 of them linked, gives
        /// Quantidade 8 and Quantidade_Disponivel 5.
        /// </summary>
        public static Exception Pegar_Quantidade_Aberta(int iPror_ID, out int iQuantidade, out int iQuantidade_Disponivel, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            iQuantidade = 0;
            iQuantidade_Disponivel = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // ISNULL covers the case of an order with no rows, where SUM returns NULL instead
                // of 0. Both outputs are then 0.
                DataSet dsResultado = objConexao.Carregar_DataSet
                    (
                        "SELECT COUNT(0) AS Quantidade, " +
                            "ISNULL(SUM(CASE WHEN pomap_prom_id IS NULL THEN 1 ELSE 0 END), 0) AS Quantidade_Disponivel " +
                        $"FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {iPror_ID}"
                    );

                // The aggregate query always returns exactly one row, so reading Rows[0] is valid
                // even when the order has no map.
                iQuantidade = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Quantidade"]);
                iQuantidade_Disponivel = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Quantidade_Disponivel"]);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reads the programações linked to the order's map through the validation procedure used
        /// before deleting the map. The list is created before the try, so on failure the caller
        /// gets an empty list along with the exception.
        /// </summary>
        public static Exception Pegar_Programacoes_Vinculadas(int iPror_ID, out List<Programacao_Vinculada> listProgramacoes, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            listProgramacoes = new List<Programacao_Vinculada>();

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Excluir_Validacoes");
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                // Carregar_Stored_Procedure fills sp.Retorno_DataSet. Only its first table is
                // read, one Programacao_Vinculada per row.
                objConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Sequencia is trimmed so that the messages built from it carry no padding
                    // from the database value.
                    listProgramacoes.Add(new Programacao_Vinculada()
                    {
                        Prom_ID = Convert.ToInt32(row["prom_id"]),
                        Sequencia = row["Sequencia"].ToString().Trim(),
                        Posicoes = Convert.ToInt32(row["Posicoes"]),
                        Impede_Exclusao = Convert.ToBoolean(row["Impede_Exclusao"])
                    });
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Deletes the whole map of an order. Steps, in order: load the order for its Numero; open
        /// a transaction; read the linked programações and refuse if any blocks the deletion; run
        /// the delete procedure; write an audit event listing the links that were lost; commit. The
        /// checks and the deletion run in the same transaction, on the same connection.
        /// </summary>
        public static Exception Excluir(string sLog_Fonte, int iPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            bool bTransacao_Ativa = false;

            try
            {
                if (iPror_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção não identificada para a exclusão do mapa.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // The order is loaded only to get its Numero for the event, and to reject ids that
                // do not exist before any transaction is opened.
                clsOrdem_Producao op = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                op.ID = iPror_ID;

                if (!op.Carregar())
                    return new MensagemInformativa_Exception($"Ordem de Produção não localizada (ID {iPror_ID}).");

                objConexao.Transacao_Begin();
                bTransacao_Ativa = true;

                #region VALIDAÇÕES NUMA LEITURA ÚNICA

                // The read gets the same connection, so it runs inside the open transaction and
                // does not close the connection. The exception it returns is checked explicitly,
                // because it is not thrown.
                Exception exValidacoes = Pegar_Programacoes_Vinculadas(iPror_ID, out List<Programacao_Vinculada> listProgramacoes, objConexao);

                if (exValidacoes != null)
                {
                    // The helper returned its error instead of throwing, so the catch below will
                    // not run. The rollback and the flag reset must be done here.
                    objConexao.Transacao_Rollback();
                    bTransacao_Ativa = false;
                    return exValidacoes;
                }

                // Only the blocking entries go into the refusal message. The full list is kept for
                // the audit text below.
                List<Programacao_Vinculada> listBloqueadoras = listProgramacoes.Where(programacao => programacao.Impede_Exclusao).ToList();

                if (listBloqueadoras.Count > 0)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Ativa = false;

                    // Formatar_Programacoes caps the list, so a refusal shows at most 10 sequences
                    // plus a line with the remaining count.
                    return new MensagemInformativa_Exception(
                        "O mapa não pode ser excluído porque as programações abaixo já tiveram baixa, produção ou apontamento:" +
                        Environment.NewLine + Formatar_Programacoes(listBloqueadoras));
                }

                #endregion

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Excluir");
                // The procedure's return value is the number of rows it deleted. It is used only
                // in the event text, not checked against anything.
                sp.Adicionar_Parametro_Retorno("@excluidas", SqlDbType.Int);
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                string sDescricao = $"Mapa excluído ({Convert.ToInt32(sp.Retorno_Valor)} posição(ões)).";

                // When this line runs, no entry blocks the deletion. Every linked programação
                // listed here lost its link, and is recorded so the audit event shows it.
                if (listProgramacoes.Count > 0)
                    sDescricao += Environment.NewLine + "Programações que perderam o vínculo:" + Environment.NewLine + Formatar_Programacoes(listProgramacoes);

                GlobalUtil.Seguranca.Registrar_Evento
                    (
                        objConexao,
                        eEventos.OP_Excluir_Mapa,
                        sLog_Fonte,
                        op.Numero,
                        op.ID.ToString(),
                        sDescricao
                    );

                objConexao.Transacao_Commit(false);
                bTransacao_Ativa = false;

                return null;
            }
            catch (Exception ex)
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bTransacao_Ativa))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds one bullet line per programação for the user and audit messages. Only the first
        /// 10 are listed; any beyond that are summed into one extra line. Example: with 13 entries
        /// it prints 10 lines and then "e mais 3 programação(ões)". TrimEnd drops the final newline
        /// that AppendLine adds. An empty list gives an empty string.
        /// </summary>
        public static string Formatar_Programacoes(List<Programacao_Vinculada> listProgramacoes)
        {
            StringBuilder sb = new StringBuilder();

            foreach (Programacao_Vinculada programacao in listProgramacoes.Take(10))
                sb.AppendLine($"• Sequência {programacao.Sequencia} — {programacao.Posicoes} posição(ões)");

            if (listProgramacoes.Count > 10)
                sb.AppendLine($"• e mais {listProgramacoes.Count - 10} programação(ões)");

            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Counts the map positions of one order that are already linked to one given programação.
        /// An order or programação with no such rows gives 0.
        /// </summary>
        public static Exception Pegar_Quantidade_Da_Programacao(int iPror_ID, int iProm_ID, out int iQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            iQuantidade = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                iQuantidade = Convert.ToInt32(objConexao.Pegar_Campo
                    (
                        $"SELECT COUNT(0) FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {iPror_ID} AND pomap_prom_id = {iProm_ID}",
                        null
                    ));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Links the chosen map positions to a programação. The ids are sent as one comma-separated
        /// text, so [12, 15, 18] becomes "12,15,18". The procedure returns how many it actually
        /// linked. This method opens no transaction of its own, so when the count differs it only
        /// returns the message and leaves any rollback to the caller's transaction.
        /// </summary>
        public static Exception Vincular_Programacao(int iPror_ID, int iProm_ID, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            try
            {
                if (iPror_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");

                if (iProm_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");

                // Both null and an empty list are refused before any connection is opened.
                if ((listPomap_ID == null) || (listPomap_ID.Count == 0))
                    return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para o vínculo com a programação.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Vincular_Programacao");
                sp.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                sp.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, iProm_ID, false);
                sp.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, string.Join(",", listPomap_ID), false);
                objConexao.Executar_Stored_Procedure(sp);

                int iVinculadas = Convert.ToInt32(sp.Retorno_Valor);

                // Fewer linked than selected means some positions were no longer available when
                // the procedure ran. Example: 5 selected and 3 linked gives "Das 5 ... apenas 3".
                if (iVinculadas != listPomap_ID.Count)
                    return new MensagemInformativa_Exception(
                        $"Das {listPomap_ID.Count} posição(ões) selecionadas no mapa, apenas {iVinculadas} continuavam disponíveis. " +
                        "Outra programação assumiu essas posições enquanto esta tela estava aberta. Refaça a seleção no mapa.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Takes the same parameters and performs the same count check as Vincular_Programacao, but
        /// through its own procedure and inside its own transaction. The procedure's work is
        /// committed only when every selected position was handled, so a partial result leaves
        /// nothing changed.
        /// </summary>
        public static Exception Alreraizar_Programacao(int iPror_ID, int iProm_ID, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            bool bTransacao_Ativa = false;

            try
            {
                if (iPror_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");

                if (iProm_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");

                if (listPomap_ID == null || listPomap_ID.Count == 0)
                    return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para o vínculo com a programação.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // The transaction is opened on the given connection or on the local one. Commit
                // and rollback below apply to it.
                objConexao.Transacao_Begin();
                bTransacao_Ativa = true;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Alreraizar_Programacao");
                sp.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                sp.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, iProm_ID, false);
                sp.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, string.Join(",", listPomap_ID), false);
                objConexao.Executar_Stored_Procedure(sp);

                int iVinculadas = Convert.ToInt32(sp.Retorno_Valor);

                // On a mismatch the transaction is rolled back before returning. The positions
                // that were handled are undone as well, and the user is asked to redo the
                // selection.
                if (iVinculadas != listPomap_ID.Count)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Ativa = false;

                    return new MensagemInformativa_Exception(
                        $"Das {listPomap_ID.Count} posição(ões) marcadas no mapa, apenas {iVinculadas} continuavam disponíveis. " +
                        "Outra programação assumiu alguma delas enquanto esta tela estava aberta. Refaça a seleção no mapa.");
                }

                objConexao.Transacao_Commit(false);
                bTransacao_Ativa = false;

                return null;
            }
            catch (Exception ex)
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bTransacao_Ativa))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Moves the selected map positions from one order to another, inside a transaction and
        /// recording the session. The procedure returns how many it moved. Per the message, a
        /// position that has been programado is no longer free to change order, and any shortfall
        /// undoes the whole move.
        /// </summary>
        public static Exception Dividir(int iPror_ID_Origem, int iPror_ID_Destino, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            bool bTransacao_Ativa = false;

            try
            {
                if (iPror_ID_Origem == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção de origem não identificada para a divisão do mapa.");

                if (iPror_ID_Destino == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção de destino não identificada para a divisão do mapa.");

                // An empty selection is refused before a connection or transaction is created.
                if ((listPomap_ID == null) || (listPomap_ID.Count == 0))
                    return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para a divisão.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Ativa = true;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Dividir");
                sp.Adicionar_Parametro_Retorno("@movidas", SqlDbType.Int);
                sp.Adicionar_Parametro("@pomap_pror_id_origem", SqlDbType.Int, iPror_ID_Origem, false);
                sp.Adicionar_Parametro("@pomap_pror_id_destino", SqlDbType.Int, iPror_ID_Destino, false);
                // Same comma-separated id list as in the linking methods; for example [4, 9] is
                // sent as "4,9".
                sp.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, string.Join(",", listPomap_ID), false);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                int iMovidas = Convert.ToInt32(sp.Retorno_Valor);

                // Example: 4 positions selected and 3 moved means one was programmed meanwhile.
                // The rollback keeps the 3 on the origin order.
                if (iMovidas != listPomap_ID.Count)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Ativa = false;

                    return new MensagemInformativa_Exception(
                        $"Das {listPomap_ID.Count} posição(ões) selecionadas no mapa, apenas {iMovidas} continuavam livres para mudar de OP. " +
                        "Alguma delas foi programada enquanto esta tela estava aberta. Refaça a seleção do mapa.");
                }

                objConexao.Transacao_Commit(false);
                bTransacao_Ativa = false;

                return null;
            }
            catch (Exception ex)
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bTransacao_Ativa))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Asks the procedure to link the order's map positions to a programação as a whole,
        /// without a list of ids. It then checks the resulting count against the quantity the
        /// caller says the programação covers. No transaction is opened here, and a mismatch only
        /// produces a message. Example: expected 8 and the procedure reports 6, so the message says
        /// the programação holds 6 positions but answers for 8 units.
        /// </summary>
        public static Exception Vincular_Programacao_Total(int iPror_ID, int iProm_ID, int iQuantidade_Esperada, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            try
            {
                if (iPror_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");

                if (iProm_ID == int.MinValue)
                    return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Vincular_Programacao_Total");
                sp.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                sp.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, iProm_ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                int iVinculadas = Convert.ToInt32(sp.Retorno_Valor);

                if (iVinculadas != iQuantidade_Esperada)
                    return new MensagemInformativa_Exception(
                        $"A programação ficou com {iVinculadas} posição(ões) do mapa, mas responde por {iQuantidade_Esperada} unidade(s). " +
                        "Revise o vínculo do mapa dessa programação.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sets the Tag_01 text of a single map position, identified by pomap_id alone. No count is
        /// returned or checked, and success means only that the procedure ran without throwing.
        /// </summary>
        public static Exception Alterar_Tag_01(int iPror_ID, int pomap_id, string pomap_tag_01, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Alterar_Tag_01");
                sp.Adicionar_Parametro("@pomap_id", SqlDbType.Int, pomap_id, false);
                // The text goes to the procedure as a parameter, typed VarChar.
                sp.Adicionar_Parametro("@pomap_tag_01", SqlDbType.VarChar, pomap_tag_01, false);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && (bConexaoLocal))
                    objConexao.Fechar();
            }
        }
    }
}
