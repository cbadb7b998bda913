/*
 * Manages the production map of an order: the Production_Order_Map rows of an OP, each a position
 * that can be linked to a schedule through pomap_prom_id or moved to another OP. Every public
 * method is static and takes an optional connection. When none is passed, the method opens its own
 * and closes it in finally, so callers can chain several calls on one connection and transaction.
 * Failures are returned as an Exception, with MensagemInformativa_Exception carrying user-facing
 * validation text, and null means success. Opening, deleting, Alreraizar_Programacao and splitting
 * run in a transaction that is rolled back when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Mapa de produção (Production_Order_Map) de uma ordem de produção.
    /// </summary>
    public class Ordem_Producao_Mapa : ClasseBaseNegocios
    {
        /// <summary>
        /// Programação vinculada ao mapa, com a quantidade de posições e se impede a exclusão do mapa.
        /// </summary>
        public class Programacao_Vinculada
        {
            /// <summary>
            /// int.MinValue marks an unset ID. It is the same sentinel the methods below reject for
            /// OP and schedule IDs.
            /// </summary>
            public int Prom_ID { get; set; } = int.MinValue;
            public string Sequencia { get; set; } = string.Empty;
            public int Posicoes { get; set; } = 0;
            public bool Impede_Exclusao { get; set; } = false;
        }


        public Ordem_Producao_Mapa(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }


        /// <summary>
        /// Loads the order by ID on the given or a new connection and hands it to _Abrir. An ID
        /// that does not load produces an informational message, not an error, because Carregar
        /// returns false instead of throwing.
        /// </summary>
        public static Exception Abrir(string sLog_Fonte, int iPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                clsOrdem_Producao objOrdem = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOrdem.ID = iPror_ID;

                if (objOrdem.Carregar() == false) return new MensagemInformativa_Exception(String.Format("Ordem de Produção não localizada (ID {0}).", iPror_ID));


                return _Abrir(sLog_Fonte, objOrdem, objConexao);
            }
            finally
            {
                // Closes only a connection that this call opened and that is still open, so a
                // connection passed in by the caller stays usable after return.
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Works like the ID overload but skips loading the order, so the object passed in must
        /// already carry ID, Numero and Quantidade.
        /// </summary>
        public static Exception Abrir(string sLog_Fonte, clsOrdem_Producao op, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                return _Abrir(sLog_Fonte, op, objConexao);
            }
            finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Validates the order and refuses it when a map already has positions. It then creates the
        /// map and logs the event in one transaction, so either both persist or neither does.
        /// </summary>
        private static Exception _Abrir(string sLog_Fonte, clsOrdem_Producao op, ConexaoSqlClient objConexao)
        {
            bool bTransacao = false;

            try
            {
                if (op == null || op.ID == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção não informada para a abertura do mapa.");
                // Math.Truncate detects a fractional quantity. For example, 12.5 truncates to 12,
                // which differs from 12.5, so it is rejected; 12 truncates to 12 and passes.
                if (op.Quantidade != Math.Truncate(op.Quantidade)) return new MensagemInformativa_Exception(String.Format("A OP {0} tem quantidade fracionada ({1}). O mapa só pode ser aberto para quantidade inteira, pois é gerada uma unidade por linha.", op.Numero, op.Quantidade));
                // This check runs after the fraction check because 0 and negative whole numbers
                // pass that one. For example, 0 truncates to 0 and is only caught here.
                if (op.Quantidade <= 0) return new MensagemInformativa_Exception("A OP " + op.Numero + " não possui quantidade para abertura do mapa.");


                // Abrir o mapa exige que a OP ainda não tenha mapa.
                Exception exAbertura;
                int iQuantidade_Aberta;
                // The count uses this connection, so Pegar_Quantidade_Aberta neither opens nor
                // closes one of its own. It is read before the transaction starts.
                exAbertura = Pegar_Quantidade_Aberta(op.ID, out iQuantidade_Aberta, objConexao);
                if (exAbertura != null) return exAbertura;

                if (iQuantidade_Aberta > 0) return new MensagemInformativa_Exception(String.Format("O mapa da OP {0} já foi aberto ({1} unidade(s)). Exclua o mapa atual antes de abri-lo novamente.", op.Numero, iQuantidade_Aberta));


                // From here on, a thrown exception reaches the catch with bTransacao set, which
                // rolls back the procedure and the log entry together.
                objConexao.Transacao_Begin();
                bTransacao = true;


                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Abrir");
                objSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, op.ID, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);

                objConexao.Executar_Stored_Procedure(objSP);


                // The event is written on the same connection inside the transaction, so it is
                // undone with the map if the commit is not reached. The logged count is the
                // truncated quantity, for example 12 for 12.0.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Abrir_Mapa, sLog_Fonte,
                            op.Numero, op.ID.ToString(), String.Format("Mapa aberto com {0} posição(ões).", Math.Truncate(op.Quantidade)));


                objConexao.Transacao_Commit(false);
                // Clearing the flag after the commit keeps a later exception from trying to roll
                // back work that is already committed.
                bTransacao = false;


                return null;

            } catch (Exception ex)
            {
                // The rollback runs only while the flag is set, that is, after Transacao_Begin and
                // before the commit cleared it, and only on a connection that is still open.
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bTransacao) objConexao.Transacao_Rollback();
                return ex;
            }
        }


        /// <summary>
        /// Counts the map rows of an OP. _Abrir treats any count above zero as a map that is
        /// already open.
        /// </summary>
        public static Exception Pegar_Quantidade_Aberta(int iPror_ID, out int iQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            // Set before the try so the out value is 0 when the query fails.
            iQuantidade = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // The ID is an int formatted into the SQL text. NOLOCK lets the count run without
                // waiting on locks held by other transactions, so it can include rows that are not
                // yet committed.
                iQuantidade = Convert.ToInt32(objConexao.Pegar_Campo(String.Format(
                                              "SELECT COUNT(0) FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {0}", iPror_ID)));


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns both the total number of positions and the free ones, meaning those with no
        /// schedule in pomap_prom_id. For example, 10 rows of which 3 are linked give 10 and 7.
        /// </summary>
        public static Exception Pegar_Quantidade_Aberta(int iPror_ID, out int iQuantidade, out int iQuantidade_Disponivel, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            iQuantidade = 0;
            iQuantidade_Disponivel = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // ISNULL covers an OP with no rows: there SUM yields NULL while COUNT yields 0, so
                // both columns come back as 0.
                DataSet ds = objConexao.Carregar_DataSet("SELECT COUNT(0) AS Quantidade, " +
                                                         "ISNULL(SUM(CASE WHEN pomap_prom_id IS NULL THEN 1 ELSE 0 END), 0) AS Quantidade_Disponivel " +
                                                        $"FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {iPror_ID}");

                // An aggregate query without GROUP BY returns exactly one row, so Rows[0] exists
                // even for an OP that has no map.
                iQuantidade = Convert.ToInt32(ds.Tables[0].Rows[0]["Quantidade"]);
                iQuantidade_Disponivel = Convert.ToInt32(ds.Tables[0].Rows[0]["Quantidade_Disponivel"]);


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Lista as programações vinculadas ao mapa da OP, cada uma com a quantidade de posições e se impede a exclusão do mapa.
        /// </summary>
        public static Exception Pegar_Programacoes_Vinculadas(int iPror_ID, out List<Programacao_Vinculada> listProgramacoes, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            // Created before the try so the caller gets an empty list, not null, when loading
            // fails.
            listProgramacoes = new List<Programacao_Vinculada>();

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // The list comes from the procedure that validates deletion, which is why Excluir
                // can filter on Impede_Exclusao directly.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Excluir_Validacoes");
                objSP.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);

                objConexao.Carregar_Stored_Procedure(objSP);


                // Only the first result table is read. Sequencia is trimmed of surrounding spaces
                // before it goes into the text built by Formatar_Programacoes.
                foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    listProgramacoes.Add(new Programacao_Vinculada
                    {
                        Prom_ID = Convert.ToInt32(row["prom_id"]),
                        Sequencia = row["Sequencia"].ToString().Trim(),
                        Posicoes = Convert.ToInt32(row["Posicoes"]),
                        Impede_Exclusao = Convert.ToBoolean(row["Impede_Exclusao"])
                    });
                }


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Exclui o mapa de produção da OP. As programações que impedem a exclusão são verificadas dentro da transação.
        /// </summary>
        public static Exception Excluir(string sLog_Fonte, int iPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            bool bTransacao = false;

            try
            {
                // The ID check comes before any connection is opened, so an unset ID costs no
                // database work.
                if (iPror_ID == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção não identificada para a exclusão do mapa.");


                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                clsOrdem_Producao objOrdem = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOrdem.ID = iPror_ID;

                // Loading confirms that the order exists and supplies the Numero written to the
                // event log.
                if (objOrdem.Carregar() == false) return new MensagemInformativa_Exception(String.Format("Ordem de Produção não localizada (ID {0}).", iPror_ID));



                objConexao.Transacao_Begin();
                bTransacao = true;


                // The connection is passed on, so the list is read inside this transaction and not
                // on a separate connection.
                Exception exLista = Pegar_Programacoes_Vinculadas(iPror_ID, out List<Programacao_Vinculada> listProgramacoes, objConexao);
                if (exLista != null)
                {
                    // Each early return inside the transaction rolls it back before leaving,
                    // because the finally block only closes the connection.
                    objConexao.Transacao_Rollback();
                    bTransacao = false;
                    return exLista;
                }

                // A single schedule with Impede_Exclusao blocks the whole deletion. The message
                // lists at most ten of the blockers and counts the rest.
                List<Programacao_Vinculada> listBloqueios = listProgramacoes.Where(programacao => programacao.Impede_Exclusao).ToList();
                if (listBloqueios.Count > 0)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao = false;

                    return new MensagemInformativa_Exception("O mapa não pode ser excluído porque as programações abaixo já tiveram baixa, produção ou apontamento:" + Environment.NewLine + Formatar_Programacoes(listBloqueios));
                }


                // The procedure's return value is the number of positions removed, and here it
                // feeds only the log text.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Excluir");
                objSP.Adicionar_Parametro_Retorno("@excluidas", SqlDbType.Int);
                objSP.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);

                objConexao.Executar_Stored_Procedure(objSP);


                // For example, a return value of 12 produces the text "Mapa excluído (12
                // posição(ões))."
                string sLog_Descricao = String.Format("Mapa excluído ({0} posição(ões)).", Convert.ToInt32(objSP.Retorno_Valor));

                // Every linked schedule is appended here, not just the blockers, since none
                // blocked and each one loses its link when the map goes.
                if (listProgramacoes.Count > 0) sLog_Descricao += Environment.NewLine + "Programações que perderam o vínculo:" + Environment.NewLine + Formatar_Programacoes(listProgramacoes);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Excluir_Mapa, sLog_Fonte,
                            objOrdem.Numero, objOrdem.ID.ToString(), sLog_Descricao);


                objConexao.Transacao_Commit(false);
                bTransacao = false;


                return null;

            } catch (Exception ex)
            {
                // This is the same guarded rollback as in _Abrir. It only fires for exceptions
                // thrown between Transacao_Begin and the commit.
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bTransacao) objConexao.Transacao_Rollback();
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>Lista resumida das programações (até 10, com a contagem das restantes).</summary>
        public static string Formatar_Programacoes(List<Programacao_Vinculada> listProgramacoes)
        {
            // Builds one bullet per schedule for the first ten, then one line counting the rest.
            // For example, 13 schedules give ten lines plus "e mais 3 programação(ões)".
            StringBuilder sbLista = new StringBuilder();

            foreach (Programacao_Vinculada programacao in listProgramacoes.Take(10)) sbLista.AppendLine(string.Format("• Sequência {0} — {1} posição(ões)", programacao.Sequencia, programacao.Posicoes));

            if (listProgramacoes.Count > 10) sbLista.AppendLine(string.Format("• e mais {0} programação(ões)", listProgramacoes.Count - 10));

            // TrimEnd drops the final line break that AppendLine leaves, and an empty list yields
            // an empty string.
            return sbLista.ToString().TrimEnd();
        }


        /// <summary>
        /// Counts the map rows of one OP that are already linked to one schedule, using the same
        /// NOLOCK read as Pegar_Quantidade_Aberta.
        /// </summary>
        public static Exception Pegar_Quantidade_Da_Programacao(int iPror_ID, int iProm_ID, out int iQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            iQuantidade = 0;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                iQuantidade = Convert.ToInt32(objConexao.Pegar_Campo(String.Format(
                                              "SELECT COUNT(0) FROM Production_Order_Map (NOLOCK) WHERE pomap_pror_id = {0} AND pomap_prom_id = {1}", iPror_ID, iProm_ID)));


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Links the given positions to a schedule in a single procedure call, then checks that
        /// every one of them was linked.
        /// </summary>
        public static Exception Vincular_Programacao(int iPror_ID, int iProm_ID, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;

            try
            {
                if (iPror_ID == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");
                if (iProm_ID == int.MinValue) return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");
                // An empty list is rejected before any connection is opened, since there would be
                // nothing to link or count.
                if (listPomap_ID == null || listPomap_ID.Count == 0) return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para o vínculo com a programação.");


                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // No transaction is started here, so on a mismatch this method only returns the
                // message. Any rollback belongs to a transaction the caller holds on the
                // connection it passed in.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Vincular_Programacao");
                objSP.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                objSP.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                objSP.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, iProm_ID, false);
                // The IDs are sent as one comma-separated text; for example, [12, 15, 20] becomes
                // "12,15,20".
                objSP.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, String.Join(",", listPomap_ID), false);

                objConexao.Executar_Stored_Procedure(objSP);

                // The procedure's return value is how many positions it linked. For example, 5
                // selected with 4 linked produces the "apenas 4" message.
                int iVinculadas = Convert.ToInt32(objSP.Retorno_Valor);
                if (iVinculadas != listPomap_ID.Count) return new MensagemInformativa_Exception(String.Format("Das {0} posição(ões) selecionadas no mapa, apenas {1} continuavam disponíveis. ", listPomap_ID.Count, iVinculadas) +
                                                                                                "Outra programação assumiu essas posições enquanto esta tela estava aberta. Refaça a seleção no mapa.");


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Revalida, dentro de uma transação, as posições do mapa marcadas para a programação; se alguma
        /// não estiver mais disponível, a transação é desfeita.
        /// </summary>
        public static Exception Alreraizar_Programacao(int iPror_ID, int iProm_ID, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            bool bTransacao = false;

            try
            {
                if (iPror_ID == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");
                if (iProm_ID == int.MinValue) return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");
                if (listPomap_ID == null || listPomap_ID.Count == 0) return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para o vínculo com a programação.");


                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // The transaction is opened before the procedure runs, so the rollback below also
                // covers whatever the procedure wrote.
                objConexao.Transacao_Begin();
                bTransacao = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Alreraizar_Programacao");
                objSP.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                objSP.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, iPror_ID, false);
                objSP.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, iProm_ID, false);
                objSP.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, String.Join(",", listPomap_ID), false);

                objConexao.Executar_Stored_Procedure(objSP);

                int iVinculadas = Convert.ToInt32(objSP.Retorno_Valor);
                // A count different from the list size, for example 3 of 4, means some positions
                // were taken by another schedule. The whole batch is undone, so no partial link is
                // kept.
                if (iVinculadas != listPomap_ID.Count)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao = false;

                    return new MensagemInformativa_Exception(String.Format("Das {0} posição(ões) marcadas no mapa, apenas {1} continuavam disponíveis. ", listPomap_ID.Count, iVinculadas) +
                                                             "Outra programação assumiu alguma delas enquanto esta tela estava aberta. Refaça a seleção no mapa.");
                }

                // Committing only after the count matches makes this revalidation all-or-nothing.
                objConexao.Transacao_Commit(false);
                bTransacao = false;


                return null;

            } catch (Exception ex)
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bTransacao) objConexao.Transacao_Rollback();
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Move, dentro de uma transação, posições livres do mapa de uma OP para outra.
        /// </summary>
        public static Exception Dividir(int iPror_ID_Origem, int iPror_ID_Destino, List<int> listPomap_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            bool bTransacao = false;

            try
            {
                if (iPror_ID_Origem == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção de origem não identificada para a divisão do mapa.");
                if (iPror_ID_Destino == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção de destino não identificada para a divisão do mapa.");
                if (listPomap_ID == null || listPomap_ID.Count == 0) return new MensagemInformativa_Exception("Nenhuma posição do mapa foi informada para a divisão.");


                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                objConexao.Transacao_Begin();
                bTransacao = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Dividir");
                objSP.Adicionar_Parametro_Retorno("@movidas", SqlDbType.Int);
                objSP.Adicionar_Parametro("@pomap_pror_id_origem", SqlDbType.Int, iPror_ID_Origem, false);
                objSP.Adicionar_Parametro("@pomap_pror_id_destino", SqlDbType.Int, iPror_ID_Destino, false);
                objSP.Adicionar_Parametro("@pomap_id_in", SqlDbType.VarChar, String.Join(",", listPomap_ID), false);
                // The current session's ID is passed along with the move, as in _Abrir.
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);

                objConexao.Executar_Stored_Procedure(objSP);

                int iMovidas = Convert.ToInt32(objSP.Retorno_Valor);
                // Only free positions move. For example, if 4 are selected and one was programmed
                // in the meantime, the procedure returns 3 and the whole move is rolled back.
                if (iMovidas != listPomap_ID.Count)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao = false;

                    return new MensagemInformativa_Exception(String.Format("Das {0} posição(ões) selecionadas no mapa, apenas {1} continuavam livres para mudar de OP. ", listPomap_ID.Count, iMovidas) +
                                                             "Alguma delas foi programada enquanto esta tela estava aberta. Refaça a seleção do mapa.");
                }

                objConexao.Transacao_Commit(false);
                bTransacao = false;


                return null;

            } catch (Exception ex)
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bTransacao) objConexao.Transacao_Rollback();
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>Vincula as posições do mapa à programação e confere se a quantidade vinculada é a esperada.</summary>
        /// <param name="iPror_ID">Ordem de Produção do mapa.</param>
        /// <param name="iProm_ID">ID da programação que será vinculada às posições.</param>
        /// <param name="iQuantidade_Esperada">Quantidade da programação.</param>
        public static Exception Vincular_Programacao_Total(int iPror_ID, int iProm_ID, int iQuantidade_Esperada, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;

            try
            {
                if (iPror_ID == int.MinValue) return new MensagemInformativa_Exception("Ordem de Produção não identificada para o vínculo das posições do mapa.");
                if (iProm_ID == int.MinValue) return new MensagemInformativa_Exception("Programação não identificada para o vínculo das posições do mapa.");


                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // No position list is sent: the procedure works from the OP and schedule IDs alone
                // and returns how many positions the schedule ended up with.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Vincular_Programacao_Total");
                objSP.Adicionar_Parametro_Retorno("@vinculadas", SqlDbType.Int);
                objSP.Adicionar_Parametro("@pomap_pror_id",   SqlDbType.Int, iPror_ID, false);
                objSP.Adicionar_Parametro("@pomap_prom_id",   SqlDbType.Int, iProm_ID, false);

                objConexao.Executar_Stored_Procedure(objSP);

                // The result must equal the schedule's quantity; for example, 6 positions for 8
                // units returns the review message. No transaction is opened here, so nothing is
                // undone.
                int iVinculadas = Convert.ToInt32(objSP.Retorno_Valor);
                if (iVinculadas != iQuantidade_Esperada) return new MensagemInformativa_Exception(String.Format("A programação ficou com {0} posição(ões) do mapa, mas responde por {1} unidade(s). ",
                                                                                                                iVinculadas,  
                                                                                                                iQuantidade_Esperada) +
                                                                                                  "Revise o vínculo do mapa dessa programação.");


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }


        /// <summary>Altera o campo pomap_tag_01 de uma posição do mapa.</summary>
        /// <param name="iPror_ID">Ordem de Produção da posição.</param>
        /// <param name="pomap_id">ID da posição do mapa.</param>
        /// <param name="pomap_tag_01">Texto a gravar em Production_Order_Map.pomap_tag_01.</param>
        public static Exception Alterar_Tag_01(int iPror_ID, int pomap_id, string pomap_tag_01, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }


                // Writes the tag for a single position identified by pomap_id, with no transaction
                // and no result check.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Mapa_Alterar_Tag_01");
                objSP.Adicionar_Parametro("@pomap_id",       SqlDbType.Int,     pomap_id, false);
                objSP.Adicionar_Parametro("@pomap_tag_01",   SqlDbType.VarChar, pomap_tag_01, false);

                objConexao.Executar_Stored_Procedure(objSP);


                return null;

            } catch (Exception ex)
            {
                return ex;

            } finally
            {
                if ((objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) && bNovaConexao) objConexao.Fechar();
            }
        }
    }
}
