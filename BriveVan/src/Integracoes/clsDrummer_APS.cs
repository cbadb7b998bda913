/*
 * Runs a fixed sequence of parameterless stored procedures on one SQL connection, recording the
 * run in a log header and in detail rows for each step. Exportar and Exportar_NOVO both open the
 * connection and create a log header whose returned key is carried by every later detail row. Both
 * then call _Executar once per step, which writes a start row and then either an OK row or the
 * exception message. Exportar then builds batch class strings in C# from two result tables and
 * inserts the distinct ones, while Exportar_NOVO runs sp_Drummer_Classe_Lote_NOVO as its last step
 * instead. A throwing step ends the sequence, and the finally block closes an open connection and
 * ends interactive progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Objetos;
using static BriveVan.Util;


namespace BriveVan.Integracoes
{




    internal class clsDrummer_APS
    {
        /// <summary>
        /// Non-interactive entry point: builds a session whose ID is "0" and runs Exportar_NOVO
        /// without progress display. Any exception is caught and dropped here, so the outcome of
        /// the run shows only in the log rows written by Registrar_LOG before the failure.
        /// </summary>
        public static void Exportar_Background()
        {
            clsSessao objSessao = new clsSessao(null);
            objSessao.ID = "0";
            try
            {
                Exportar_NOVO(false, objSessao);
            }
            catch
            {
            }
        }

        /// <summary>
        /// In interactive mode the progress bar is started with a size of 22. Steps 1 to 21 move it
        /// to their own step number through _Executar. Each batch class phase below then restarts
        /// it with its own row or class count.
        /// </summary>
        public static void Exportar(bool bInterativo, clsSessao objSessao)
        {


            if (bInterativo == true)
            {
                Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS", "Abrindo conexão...", 22, false);
            }


            // Declared outside the try so the finally block can reach it. If the constructor
            // throws, it stays null, and the ?. check in finally skips the close.
            ConexaoSqlClient objConexao = null;
            try
            {
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Creates the log header for this run, tied to the session ID. The output key @chave
            // is read into iID_LOG, and every detail row written below refers to it.
            Stored_Procedure objLOG = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            objLOG.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID);
            objLOG.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objLOG);
            int iID_LOG = Convert.ToInt32(objLOG.Retorno_Valor);

            // Steps run strictly in this order, one stored procedure each. If one throws,
            // _Executar logs the message and rethrows, so no later step or batch class phase runs.
            _Executar(bInterativo, 1, objConexao, "sp_Drummer_Reset", iID_LOG, "Limpando dados anteriores...");
            _Executar(bInterativo, 2, objConexao, "sp_Drummer_Paradas", iID_LOG, "EXPORTANDO: Paradas");
            _Executar(bInterativo, 3, objConexao, "sp_Drummer_Funcionarios", iID_LOG, "EXPORTANDO: Funcionários");
            _Executar(bInterativo, 4, objConexao, "sp_Drummer_Centro_Trabalho", iID_LOG, "EXPORTANDO: Centros de Trabalho");
            _Executar(bInterativo, 5, objConexao, "sp_Drummer_Recurso", iID_LOG, "EXPORTANDO: Recursos");
            _Executar(bInterativo, 6, objConexao, "sp_Drummer_Itens", iID_LOG, "EXPORTANDO: Itens");
            _Executar(bInterativo, 7, objConexao, "sp_Drummer_Roteiros", iID_LOG, "EXPORTANDO: Roteiros");
            _Executar(bInterativo, 8, objConexao, "sp_Drummer_Estruturas", iID_LOG, "EXPORTANDO: Estruturas");
            _Executar(bInterativo, 9, objConexao, "sp_Drummer_Clientes", iID_LOG, "EXPORTANDO: Clientes");
            _Executar(bInterativo, 10, objConexao, "sp_Drummer_Fornecedores", iID_LOG, "EXPORTANDO: Fornecedores");
            _Executar(bInterativo, 11, objConexao, "sp_Drummer_Pedidos_Compra", iID_LOG, "EXPORTANDO: Pedidos de Compra");
            _Executar(bInterativo, 12, objConexao, "sp_Drummer_Ordens_Producao", iID_LOG, "EXPORTANDO: Ordens de Produção");
            _Executar(bInterativo, 13, objConexao, "sp_Drummer_Estoque", iID_LOG, "EXPORTANDO: Estoque");
            _Executar(bInterativo, 14, objConexao, "sp_Drummer_Pedidos_Venda", iID_LOG, "EXPORTANDO: Pedidos de Venda");
            _Executar(bInterativo, 15, objConexao, "sp_Drummer_Operacoes_Ordens_Producao", iID_LOG, "EXPORTANDO: Operações de Ordens de Produção");
            _Executar(bInterativo, 16, objConexao, "sp_Drummer_Necessidades_Ordens_Producao", iID_LOG, "EXPORTANDO: Necessidades de Ordens de Produção");
            _Executar(bInterativo, 17, objConexao, "sp_Drummer_Apontamento_Ordens_Producao", iID_LOG, "EXPORTANDO: Apontamentos Produtivos");
            _Executar(bInterativo, 18, objConexao, "sp_Drummer_Apontamento_Paradas", iID_LOG, "EXPORTANDO: Apontamentos de Improdutivos");
            _Executar(bInterativo, 19, objConexao, "sp_Drummer_Restricoes_Secundarias", iID_LOG, "EXPORTANDO: Restrições Secundárias");
            _Executar(bInterativo, 20, objConexao, "sp_Drummer_Indisponibilidade_Restricoes", iID_LOG, "EXPORTANDO: Indisponibilidade Restrições");
            _Executar(bInterativo, 21, objConexao, "sp_Drummer_Ajustes_Finais", iID_LOG, "EXPORTANDO: Ajustes Finais");

            #region Classe de Lote

            // Shared across the operation and route phases: it receives every
            // "Material:temperature" entry, duplicates included, for the distinct insert phase at
            // the end.
            List<string> lClasse = new List<string>();
            Stored_Procedure objRegistro_Operacoes;

            //Operacoes
            try
            {
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");

                // One call loads a DataSet in which table 0 holds operation rows keyed by droop_id
                // and table 1 holds route rows keyed by drrot_id. The route phase reads table 1
                // from this same object, so it relies on this load having succeeded.
                objRegistro_Operacoes = new Stored_Procedure("sp_Drummer_Pegar_Classe_Lote");
                objConexao.Carregar_Stored_Procedure(objRegistro_Operacoes);

                if (bInterativo == true)
                {
                    // Restarts the bar with this table's row count as its size. Every row
                    // increments it once, including rows that are skipped.
                    Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao", 0, objRegistro_Operacoes.Retorno_DataSet.Tables[0].Rows.Count);
                }

                foreach (DataRow dtrRegistro in objRegistro_Operacoes.Retorno_DataSet.Tables[0].Rows)
                {
                    // Builds the comma-separated list for this row only. lClasse receives the same
                    // entries without the separators.
                    string sClasse = string.Empty;

                    decimal dTemperatura_Minima = Convert.ToDecimal(dtrRegistro["dritn_temperatura_minima"]);
                    decimal dTemperatura_Maxima = Convert.ToDecimal(dtrRegistro["dritn_temperatura_maxima"]);
                    // One batch class per 10-degree step, both ends included. The step count is
                    // truncated, and Convert.ToInt16 throws OverflowException outside the Int16
                    // range. For example, 20 to 60 gives 40 / 10 = 4, plus 1, so 5 classes (20,
                    // 30, 40, 50, 60). 20 to 55 gives 3.5, truncated to 3, plus 1, so 4 classes
                    // (20, 30, 40, 50). 40 to 20 gives -1 and the row is skipped.
                    int iQte_Materiais = (Convert.ToInt16(Math.Truncate((dTemperatura_Maxima - dTemperatura_Minima) / 10m)) + 1);

                    // A row is skipped only when the maximum is at least 10 below the minimum. For
                    // example, 30 to 25 gives -0.5, truncated to 0, plus 1, so the row still gets
                    // one class, at 30.
                    if (iQte_Materiais > 0)
                    {

                        for (int i = 0; i < iQte_Materiais; i++)
                        {
                            // Classes step up from the minimum in tens, so the maximum itself
                            // appears only when the range is a multiple of 10. The decimal is
                            // formatted with the current culture and keeps its stored scale, so a
                            // minimum of 20.5 gives "Material:20.5", then "Material:30.5".
                            sClasse = sClasse + dtrRegistro["Material"].ToString() + ":" + (dTemperatura_Minima + (i * 10)).ToString() + ",";
                            lClasse.Add(dtrRegistro["Material"].ToString() + ":" + (dTemperatura_Minima + (i * 10)).ToString());
                        }

                        // The loop has run at least once when iQte_Materiais is above zero, so
                        // there is always a trailing comma to remove here.
                        sClasse = sClasse.Substring(0, sClasse.Length - 1);

                        // Writes this row's joined class list back through its droop_id, with one
                        // database call per row that has at least one class.
                        Stored_Procedure objAtualiza = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Operacoes_Ordens_Producao");
                        objAtualiza.Adicionar_Parametro("@droop_id", SqlDbType.Int, Convert.ToInt32(dtrRegistro["droop_id"]));
                        objAtualiza.Adicionar_Parametro("@classe", SqlDbType.VarChar, sClasse);
                        objConexao.Executar_Stored_Procedure(objAtualiza);

                    }

                    if (bInterativo == true)
                    {
                        Util.Trabalho.Progresso.Incrementar();
                    }

                }
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                // Logs the exception message under the same action label and rethrows. The route
                // and insert phases are then skipped, and the finally block still closes the
                // connection.
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                throw;
            }

            //Roteiros
            try
            {
                // Repeats the operation-phase derivation on table 1 of the same DataSet. Each
                // route row is written back by drrot_id, and its classes go into the same shared
                // list.
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Roteiros", "INÍCIO EXECUÇÃO");

                if (bInterativo == true)
                {
                    Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Roteiros", 0, objRegistro_Operacoes.Retorno_DataSet.Tables[1].Rows.Count);
                }

                foreach (DataRow dtrRegistro in objRegistro_Operacoes.Retorno_DataSet.Tables[1].Rows)
                {
                    string sClasse = string.Empty;

                    decimal dTemperatura_Minima = Convert.ToDecimal(dtrRegistro["dritn_temperatura_minima"]);
                    decimal dTemperatura_Maxima = Convert.ToDecimal(dtrRegistro["dritn_temperatura_maxima"]);
                    int iQte_Materiais = (Convert.ToInt16(Math.Truncate((dTemperatura_Maxima - dTemperatura_Minima) / 10m)) + 1);

                    if (iQte_Materiais > 0)
                    {

                        for (int i = 0; i < iQte_Materiais; i++)
                        {
                            sClasse = sClasse + dtrRegistro["Material"].ToString() + ":" + (dTemperatura_Minima + (i * 10)).ToString() + ",";
                            lClasse.Add(dtrRegistro["Material"].ToString() + ":" + (dTemperatura_Minima + (i * 10)).ToString());
                        }

                        sClasse = sClasse.Substring(0, sClasse.Length - 1);

                        Stored_Procedure objAtualiza = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Roteiros");
                        objAtualiza.Adicionar_Parametro("@drrot_id", SqlDbType.Int, Convert.ToInt32(dtrRegistro["drrot_id"]));
                        objAtualiza.Adicionar_Parametro("@classe", SqlDbType.VarChar, sClasse);
                        objConexao.Executar_Stored_Procedure(objAtualiza);

                    }

                    if (bInterativo == true)
                    {
                        Util.Trabalho.Progresso.Incrementar();
                    }
                }
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Roteiros", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Roteiros", ex.Message);
                throw;
            }


            //Classe
            try
            {
                // This phase logs under the same action label as the operation phase, so in the
                // log the two are told apart only by the order of their rows.
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");

                // Distinct compares strings ordinally. An identical "Material:20" from an
                // operation row and from a route row therefore becomes a single insert, but
                // "Material:20" and "Material:20.0" stay as two.
                List<string> lista_distinct = lClasse.Distinct().ToList();

                if (bInterativo == true)
                {
                    Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao", 0, lista_distinct.Count);
                }

                foreach (string sClasse in lista_distinct)
                {
                    Stored_Procedure objAtualiza = new Stored_Procedure("sp_Drummer_Inserir_Classes_Lote");
                    objAtualiza.Adicionar_Parametro("@drcll_id", SqlDbType.VarChar, sClasse);
                    // Each class is inserted on its own. A failing insert is caught and dropped,
                    // the loop moves on, and the phase still logs EXECUÇÃO OK.
                    try
                    {
                        objConexao.Executar_Stored_Procedure(objAtualiza);
                    }
                    catch
                    {

                    }
                    if (bInterativo == true)
                    {
                        Util.Trabalho.Progresso.Incrementar();
                    }

                }
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG(objConexao, iID_LOG, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                throw;
            }

            #endregion

            }
            finally
            {
                // Closes the connection only when it is open. The null-conditional check covers a
                // constructor failure before the assignment.
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objConexao = null;

                if (bInterativo == true)
                {
                    // Runs whether the export succeeded or threw, so the interactive progress
                    // display always ends.
                    Util.Trabalho.Descansar();
                }
            }
        }



        /// <summary>
        /// Uses the same log header, connection handling and step sequence as Exportar. It calls
        /// the _NOVO procedures for the reset, the production order operations and the production
        /// records. Step 22, sp_Drummer_Classe_Lote_NOVO, replaces the C# batch class phases, so
        /// every step goes through _Executar and the bar ends at its full size of 22.
        /// </summary>
        public static void Exportar_NOVO(bool bInterativo, clsSessao objSessao)
        {


            if (bInterativo == true)
            {
                Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS", "Abrindo conexão...", 22, false);
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objLOG = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
                objLOG.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID);
                objLOG.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objConexao.Executar_Stored_Procedure(objLOG);
                int iID_LOG = Convert.ToInt32(objLOG.Retorno_Valor);

                _Executar(bInterativo, 1, objConexao, "sp_Drummer_Reset_NOVO", iID_LOG, "Limpando dados anteriores...");
                _Executar(bInterativo, 2, objConexao, "sp_Drummer_Paradas", iID_LOG, "EXPORTANDO: Paradas");
                _Executar(bInterativo, 3, objConexao, "sp_Drummer_Funcionarios", iID_LOG, "EXPORTANDO: Funcionários");
                _Executar(bInterativo, 4, objConexao, "sp_Drummer_Centro_Trabalho", iID_LOG, "EXPORTANDO: Centros de Trabalho");
                _Executar(bInterativo, 5, objConexao, "sp_Drummer_Recurso", iID_LOG, "EXPORTANDO: Recursos");
                _Executar(bInterativo, 6, objConexao, "sp_Drummer_Itens", iID_LOG, "EXPORTANDO: Itens");
                _Executar(bInterativo, 7, objConexao, "sp_Drummer_Roteiros", iID_LOG, "EXPORTANDO: Roteiros");
                _Executar(bInterativo, 8, objConexao, "sp_Drummer_Estruturas", iID_LOG, "EXPORTANDO: Estruturas");
                _Executar(bInterativo, 9, objConexao, "sp_Drummer_Clientes", iID_LOG, "EXPORTANDO: Clientes");
                _Executar(bInterativo, 10, objConexao, "sp_Drummer_Fornecedores", iID_LOG, "EXPORTANDO: Fornecedores");
                _Executar(bInterativo, 11, objConexao, "sp_Drummer_Pedidos_Compra", iID_LOG, "EXPORTANDO: Pedidos de Compra");
                _Executar(bInterativo, 12, objConexao, "sp_Drummer_Ordens_Producao", iID_LOG, "EXPORTANDO: Ordens de Produção");
                _Executar(bInterativo, 13, objConexao, "sp_Drummer_Estoque", iID_LOG, "EXPORTANDO: Estoque");
                _Executar(bInterativo, 14, objConexao, "sp_Drummer_Pedidos_Venda", iID_LOG, "EXPORTANDO: Pedidos de Venda");
                _Executar(bInterativo, 15, objConexao, "sp_Drummer_Operacoes_Ordens_Producao_NOVO", iID_LOG, "EXPORTANDO: Operações de Ordens de Produção");
                _Executar(bInterativo, 16, objConexao, "sp_Drummer_Necessidades_Ordens_Producao", iID_LOG, "EXPORTANDO: Necessidades de Ordens de Produção");
                _Executar(bInterativo, 17, objConexao, "sp_Drummer_Apontamento_Ordens_Producao_NOVO", iID_LOG, "EXPORTANDO: Apontamentos Produtivos");
                _Executar(bInterativo, 18, objConexao, "sp_Drummer_Apontamento_Paradas", iID_LOG, "EXPORTANDO: Apontamentos de Improdutivos");
                _Executar(bInterativo, 19, objConexao, "sp_Drummer_Restricoes_Secundarias", iID_LOG, "EXPORTANDO: Restrições Secundárias");
                _Executar(bInterativo, 20, objConexao, "sp_Drummer_Indisponibilidade_Restricoes", iID_LOG, "EXPORTANDO: Indisponibilidade Restrições");
                _Executar(bInterativo, 21, objConexao, "sp_Drummer_Ajustes_Finais", iID_LOG, "EXPORTANDO: Ajustes Finais");
                _Executar(bInterativo, 22, objConexao, "sp_Drummer_Classe_Lote_NOVO", iID_LOG, "Apurando Classe de Lote");

            }
            finally
            {
                // Closes only an open connection, and the null check covers a failed constructor.
                // The reference is a local variable and is not cleared here.
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                if (bInterativo == true) Util.Trabalho.Descansar();
            }
        }


        /// <summary>
        /// Runs one parameterless stored procedure as step iProgresso_Atual and brackets it with
        /// detail rows in log iID_Log. A failure is logged with its message and rethrown, so the
        /// caller's sequence stops at this step.
        /// </summary>
        static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, string sStored_Procedure, int iID_Log, string sEtapa)
        {

            if (bInterativo == true)
            {
                // Sets the bar to an absolute position rather than incrementing it, so each call
                // must pass its own step number in call order.
                Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            }

            Stored_Procedure objRegistro = new Stored_Procedure(sStored_Procedure);

            try
            {
                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                objConexao.Executar_Stored_Procedure(objRegistro);

                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);
                throw;
            }


        }



        /// <summary>
        /// Adds one detail row under log header iID_Log on the caller's open connection, passing
        /// action and result as VarChar. Errors are not caught here, so a logging failure reaches
        /// the caller just like a step failure.
        /// </summary>
        public static void Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            Stored_Procedure objLOG_Detalhe = new Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            objLOG_Detalhe.Adicionar_Parametro("@drlgd_drlog_id", SqlDbType.Int, iID_Log);
            objLOG_Detalhe.Adicionar_Parametro("@drlgd_acao", SqlDbType.VarChar, sAcao);
            objLOG_Detalhe.Adicionar_Parametro("@drlgd_resultado", SqlDbType.VarChar, sResultado);
            objConexao.Executar_Stored_Procedure(objLOG_Detalhe);
        }
    }
}
