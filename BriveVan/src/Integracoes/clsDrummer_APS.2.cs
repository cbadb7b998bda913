/*
 * Exports ATMOS data into the DRUMMER APS tables by running a fixed chain of stored procedures
 * over one SqlClient connection. Each run first creates a log header and gets its key, and every
 * later detail row points to that key. Both Exportar and Exportar_NOVO send each step through
 * _Executar, which moves the progress bar when interactive and logs the start, then the OK or the
 * error message before rethrowing. Because of that rethrow, a failed step stops every step after
 * it. Exportar then works out lot classes in C# from temperature ranges, while Exportar_NOVO hands
 * that job to one more procedure.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Global.Componentes;
using BriveVan.Objetos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Integracoes
{
    /// <summary>
    /// Class used to handle all processes necessaries to EXPORT and IMPORT data from the ATMOS software to the DRUMMER - APS software
    /// Classe utilizada para realizar todos os processos necessários para EXPORTAR e IMPORTAR dados do software ATMOS para o software DRUMMER - APS
    /// </summary>
    class clsDrummer_APS
    {
        /// <summary>
        /// Function used to export DRUMMER data to future use in background
        /// </summary>
        public static void Exportar_Background()
        {
            // The session is built with null and given the ID "0", and that value is what the log
            // header records for runs started in the background.
            clsSessao objSessao = new clsSessao(null);
            objSessao.ID = "0";

            // Every exception from Exportar_NOVO is discarded here, so a background caller never
            // sees a failure. Only detail rows that _Executar or Registrar_LOG managed to write
            // before the rethrow record it.
            try 
            { 
                Exportar_NOVO(false, objSessao); 
            }
            catch { }
        }

        /// <summary>
        /// Procedure used to EXPORT data from the ATMOS software to the DRUMMER - APS software */
        /// Rotina utilizada para realizar a exportação dos dados do software ATMOS para o software DRUMMER - APS
        /// </summary>
        /// <param name="bInterativo">True se chamado de dentro do ATMOS (tela pixelizada)</param>
        /// <param name="objSessao">Dados da sessão do Atmos (usado para log)</param>
        public static void Exportar(bool bInterativo, clsSessao objSessao)
        {
            #region Setup Inicial
            // The total of 22 matches the highest step number passed to _Executar in
            // Exportar_NOVO. Here the lot class stages later call Atualizar with their own row
            // counts instead.
            if (bInterativo) Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS", "Abrindo conexão...", 22);

            // The connection is created before the try, so if this constructor throws, the finally
            // block does not run. Exportar_NOVO creates it inside its try instead.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);
            try
            {

            //Registra o início do Log de Operações
            Stored_Procedure objSP_Log = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            // objSessao.ID is bound to an Int parameter, so it must hold text that converts to an
            // integer.
            objSP_Log.Adicionar_Parametro("@drlog_sessa_id", System.Data.SqlDbType.Int, objSessao.ID);
            objSP_Log.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objSP_Log);
            // The value returned in @chave is the key of the new log header. Every Registrar_LOG
            // call below passes it on so that detail rows link to this run.
            int iID_Log = Convert.ToInt32(objSP_Log.Retorno_Valor);
            #endregion

            #region Start Procedures
            // The reset runs before the 20 export steps, which then run in this fixed order, each
            // only after the one before it succeeded.
            _Executar(bInterativo, 1 , objConexao, "sp_Drummer_Reset", iID_Log, "Limpando dados anteriores...");

            _Executar(bInterativo, 2, objConexao, "sp_Drummer_Paradas", iID_Log, "EXPORTANDO: Paradas");
            _Executar(bInterativo, 3, objConexao, "sp_Drummer_Funcionarios", iID_Log, "EXPORTANDO: Funcionários");
            _Executar(bInterativo, 4, objConexao, "sp_Drummer_Centro_Trabalho", iID_Log, "EXPORTANDO: Centros de Trabalho");
            _Executar(bInterativo, 5, objConexao, "sp_Drummer_Recurso", iID_Log, "EXPORTANDO: Recursos");
            _Executar(bInterativo, 6, objConexao, "sp_Drummer_Itens", iID_Log, "EXPORTANDO: Itens");
            _Executar(bInterativo, 7, objConexao, "sp_Drummer_Roteiros", iID_Log, "EXPORTANDO: Roteiros");
            _Executar(bInterativo, 8, objConexao, "sp_Drummer_Estruturas", iID_Log, "EXPORTANDO: Estruturas");
            _Executar(bInterativo, 9, objConexao, "sp_Drummer_Clientes", iID_Log, "EXPORTANDO: Clientes");
            _Executar(bInterativo, 10, objConexao, "sp_Drummer_Fornecedores", iID_Log, "EXPORTANDO: Fornecedores");
            _Executar(bInterativo, 11, objConexao, "sp_Drummer_Pedidos_Compra", iID_Log, "EXPORTANDO: Pedidos de Compra");
            _Executar(bInterativo, 12, objConexao, "sp_Drummer_Ordens_Producao", iID_Log, "EXPORTANDO: Ordens de Produção");
            _Executar(bInterativo, 13, objConexao, "sp_Drummer_Estoque", iID_Log, "EXPORTANDO: Estoque");
            _Executar(bInterativo, 14, objConexao, "sp_Drummer_Pedidos_Venda", iID_Log, "EXPORTANDO: Pedidos de Venda");
            _Executar(bInterativo, 15, objConexao, "sp_Drummer_Operacoes_Ordens_Producao", iID_Log, "EXPORTANDO: Operações de Ordens de Produção");
            _Executar(bInterativo, 16, objConexao, "sp_Drummer_Necessidades_Ordens_Producao", iID_Log, "EXPORTANDO: Necessidades de Ordens de Produção");
            _Executar(bInterativo, 17, objConexao, "sp_Drummer_Apontamento_Ordens_Producao", iID_Log, "EXPORTANDO: Apontamentos Produtivos");
            _Executar(bInterativo, 18, objConexao, "sp_Drummer_Apontamento_Paradas", iID_Log, "EXPORTANDO: Apontamentos de Improdutivos");
            _Executar(bInterativo, 19, objConexao, "sp_Drummer_Restricoes_Secundarias", iID_Log, "EXPORTANDO: Restrições Secundárias");
            _Executar(bInterativo, 20, objConexao, "sp_Drummer_Indisponibilidade_Restricoes", iID_Log, "EXPORTANDO: Indisponibilidade Restrições");

            _Executar(bInterativo, 21, objConexao, "sp_Drummer_Ajustes_Finais", iID_Log, "EXPORTANDO: Ajustes Finais");
            #endregion

            #region Classe Lote

            #region Algoritmo
            // Collects every "Material:temperature" key produced from both result tables, so that
            // each class is inserted only once in the third stage.
            List<string> ids = new List<string>();
            try
            {
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                objSP_Log = new Stored_Procedure("sp_Drummer_Pegar_Classe_Lote");
                // One call loads a DataSet with two tables: Tables[0] holds operation rows keyed
                // by droop_id and Tables[1] holds routing rows keyed by drrot_id. objSP_Log keeps
                // this DataSet until the second loop reads Tables[1].
                objConexao.Carregar_Stored_Procedure(objSP_Log);

                if (bInterativo) Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao", 0, objSP_Log.Retorno_DataSet.Tables[0].Rows.Count);
                foreach (DataRow item in objSP_Log.Retorno_DataSet.Tables[0].Rows)
                {
                    string classe = string.Empty;

                    // A null temperature makes Convert.ToDecimal throw. The catch below then logs
                    // the message and rethrows, which ends the whole export.
                    decimal inicio = Convert.ToDecimal(item["dritn_temperatura_minima"]);
                    decimal final = Convert.ToDecimal(item["dritn_temperatura_maxima"]);

                    // Each class spans 10 degrees, counting both ends. Example: minimum 20 and
                    // maximum 45 gives (25/10)=2.5, which is truncated to 2, plus 1, so 3 classes at 20,
                    // 30 and 40.
                    int intervalos = Convert.ToInt16(Math.Truncate((final - inicio) / 10)) + 1;

                    // This is false only when the maximum is at least 10 below the minimum.
                    // Example: min 30, max 20 gives Truncate(-1)+1 = 0, so the row gets no update.
                    // Min 30, max 25 gives Truncate(-0.5)+1 = 1, a single class at 30.
                    if (intervalos > 0)
                    {
                        for (int i = 0; i < intervalos; i++)
                        {
                            // Builds a comma-separated list for the row. For material M with min
                            // 20 and max 45 it becomes "M:20,M:30,M:40,". The number is written
                            // with the current culture and keeps the scale of the stored decimal,
                            // so 20.50 stays "20.50".
                            classe += item["Material"].ToString() + ":" + (inicio + i * 10).ToString() + ",";
                            ids.Add(item["Material"].ToString() + ":" + (inicio + i * 10).ToString());
                        }

                        // Drops the trailing comma. This is safe because intervalos > 0 guarantees
                        // the loop appended at least one entry.
                        classe = classe.Substring(0, classe.Length - 1);

                        // One update call per row writes the full class list for that operation
                        // id.
                        Stored_Procedure objSP_ClasseLote_OP = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Operacoes_Ordens_Producao");
                        objSP_ClasseLote_OP.Adicionar_Parametro("@droop_id", System.Data.SqlDbType.Int, Convert.ToInt32(item["droop_id"]));
                        objSP_ClasseLote_OP.Adicionar_Parametro("@classe", System.Data.SqlDbType.VarChar, classe);

                        objConexao.Executar_Stored_Procedure(objSP_ClasseLote_OP);
                    }

                    // The bar advances for skipped rows too, so it still reaches the row count set
                    // above.
                    if (bInterativo) Util.Trabalho.Progresso.Incrementar();
                }
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception e)
            {
                // The error text is saved as the stage result, then rethrown. The outer finally
                // still closes the connection.
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", e.Message);
                throw;
            }

            try
            {
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Roteiros", "INÍCIO EXECUÇÃO");

                // Uses the second table of the same DataSet, so it relies on
                // sp_Drummer_Pegar_Classe_Lote returning at least two result sets.
                if (bInterativo) Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Roteiros", 0, objSP_Log.Retorno_DataSet.Tables[1].Rows.Count);
                foreach (DataRow item in objSP_Log.Retorno_DataSet.Tables[1].Rows)
                {
                    string classe = string.Empty;

                    decimal inicio = Convert.ToDecimal(item["dritn_temperatura_minima"]);
                    decimal final = Convert.ToDecimal(item["dritn_temperatura_maxima"]);

                    // The interval count works exactly as in the first loop. The classes found
                    // here are added to the same ids list, so keys shared with operation rows are
                    // inserted once.
                    int intervalos = Convert.ToInt16(Math.Truncate((final - inicio) / 10)) + 1;

                    if (intervalos > 0)
                    {
                        for (int i = 0; i < intervalos; i++)
                        {
                            classe += item["Material"].ToString() + ":" + (inicio + i * 10).ToString() + ",";
                            ids.Add(item["Material"].ToString() + ":" + (inicio + i * 10).ToString());
                        }

                        classe = classe.Substring(0, classe.Length - 1);
                        // Writes the class list to the routing row identified by drrot_id instead
                        // of an operation row.
                        Stored_Procedure objSP_ClasseLote_ROT = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Roteiros");
                        objSP_ClasseLote_ROT.Adicionar_Parametro("@drrot_id", System.Data.SqlDbType.Int, Convert.ToInt32(item["drrot_id"]));
                        objSP_ClasseLote_ROT.Adicionar_Parametro("@classe", System.Data.SqlDbType.VarChar, classe);

                        objConexao.Executar_Stored_Procedure(objSP_ClasseLote_ROT);
                    }

                    if (bInterativo) Util.Trabalho.Progresso.Incrementar();
                }
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Roteiros", "EXECUÇÃO OK");
            }
            catch (Exception e)
            {
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Roteiros", e.Message);
                throw;
            }

            try
            {
                // This insert stage is logged under the same action text as the first loop, so the
                // two are told apart in the log only by their order.
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                // Distinct compares the strings exactly. "M:20" from an operation row and "M:20"
                // from a routing row collapse into one entry, while "M:20" and "M:20.00" stay
                // separate.
                List<string> loteDistinct = ids.Distinct().ToList();
                if (bInterativo) Util.Trabalho.Progresso.Atualizar("Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao", 0, loteDistinct.Count);
                foreach (string item in loteDistinct)
                {
                    objSP_Log = new Stored_Procedure("sp_Drummer_Inserir_Classes_Lote");
                    objSP_Log.Adicionar_Parametro("@drcll_id", System.Data.SqlDbType.VarChar, item);
                    // Any error from a single insert is discarded and the loop goes on. This stage
                    // therefore logs EXECUÇÃO OK even when some inserts failed.
                    try
                    {
                        objConexao.Executar_Stored_Procedure(objSP_Log);
                    }
                    catch { }
                    if (bInterativo) Util.Trabalho.Progresso.Incrementar();
                }
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception e)
            {
                Registrar_LOG(objConexao, iID_Log, "Classe de Lote: Drummer_Operacoes_Ordens_Producao", e.Message);
                throw;
            }
            #endregion

            #endregion

            }
            finally
            {
                // Runs on success and on any rethrown failure once the try was entered, so the
                // connection is released either way.
                objConexao.Fechar();
                objConexao = null;

                // Ends the interactive progress display after both success and failure.
                if (bInterativo) Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Procedure used to EXPORT data from the ATMOS software to the DRUMMER - APS NOVO software
        /// Rotina utilizada para realizar a exportação dos dados do software ATMOS para o software DRUMMER - APS NOVO
        /// </summary>
        /// <param name="bInterativo">True se chamado de dentro do ATMOS (tela pixelizada)</param>
        /// <param name="objSessao">Dados da sessão do Atmos (usado para log)</param>
        public static void Exportar_NOVO(bool bInterativo, clsSessao objSessao)
        {
            #region Setup Inicial
            if (bInterativo) Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS", "Abrindo conexão...", 22);

            // Starts as null so the finally block can tell whether the constructor ran before it
            // touches the connection.
            ConexaoSqlClient objConexao = null;

            try
            {
                // Created inside the try here, so even if it fails, the finally block still runs
                // and ends the progress display.
                objConexao = new ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);

                //Registra o início do Log de Operações
                Stored_Procedure objSP_Log = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
                objSP_Log.Adicionar_Parametro("@drlog_sessa_id", System.Data.SqlDbType.Int, objSessao.ID);
                objSP_Log.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                objConexao.Executar_Stored_Procedure(objSP_Log);

                int iID_Log = Convert.ToInt32(objSP_Log.Retorno_Valor);
                #endregion

                #region Start Procedures
                // Differs from Exportar only in the reset procedure, the two operation and booking
                // procedures ending in _NOVO at steps 15 and 17, and step 22, which stands in for
                // the C# lot class loops.
                _Executar(bInterativo, 1, objConexao, "sp_Drummer_Reset_NOVO", iID_Log, "Limpando dados anteriores...");

                _Executar(bInterativo, 2, objConexao, "sp_Drummer_Paradas", iID_Log, "EXPORTANDO: Paradas");
                _Executar(bInterativo, 3, objConexao, "sp_Drummer_Funcionarios", iID_Log, "EXPORTANDO: Funcionários");
                _Executar(bInterativo, 4, objConexao, "sp_Drummer_Centro_Trabalho", iID_Log, "EXPORTANDO: Centros de Trabalho");
                _Executar(bInterativo, 5, objConexao, "sp_Drummer_Recurso", iID_Log, "EXPORTANDO: Recursos");
                _Executar(bInterativo, 6, objConexao, "sp_Drummer_Itens", iID_Log, "EXPORTANDO: Itens");
                _Executar(bInterativo, 7, objConexao, "sp_Drummer_Roteiros", iID_Log, "EXPORTANDO: Roteiros");
                _Executar(bInterativo, 8, objConexao, "sp_Drummer_Estruturas", iID_Log, "EXPORTANDO: Estruturas");
                _Executar(bInterativo, 9, objConexao, "sp_Drummer_Clientes", iID_Log, "EXPORTANDO: Clientes");
                _Executar(bInterativo, 10, objConexao, "sp_Drummer_Fornecedores", iID_Log, "EXPORTANDO: Fornecedores");
                _Executar(bInterativo, 11, objConexao, "sp_Drummer_Pedidos_Compra", iID_Log, "EXPORTANDO: Pedidos de Compra");
                _Executar(bInterativo, 12, objConexao, "sp_Drummer_Ordens_Producao", iID_Log, "EXPORTANDO: Ordens de Produção");
                _Executar(bInterativo, 13, objConexao, "sp_Drummer_Estoque", iID_Log, "EXPORTANDO: Estoque");
                _Executar(bInterativo, 14, objConexao, "sp_Drummer_Pedidos_Venda", iID_Log, "EXPORTANDO: Pedidos de Venda");
                _Executar(bInterativo, 15, objConexao, "sp_Drummer_Operacoes_Ordens_Producao_NOVO", iID_Log, "EXPORTANDO: Operações de Ordens de Produção");
                _Executar(bInterativo, 16, objConexao, "sp_Drummer_Necessidades_Ordens_Producao", iID_Log, "EXPORTANDO: Necessidades de Ordens de Produção");
                _Executar(bInterativo, 17, objConexao, "sp_Drummer_Apontamento_Ordens_Producao_NOVO", iID_Log, "EXPORTANDO: Apontamentos Produtivos");
                _Executar(bInterativo, 18, objConexao, "sp_Drummer_Apontamento_Paradas", iID_Log, "EXPORTANDO: Apontamentos de Improdutivos");
                _Executar(bInterativo, 19, objConexao, "sp_Drummer_Restricoes_Secundarias", iID_Log, "EXPORTANDO: Restrições Secundárias");
                _Executar(bInterativo, 20, objConexao, "sp_Drummer_Indisponibilidade_Restricoes", iID_Log, "EXPORTANDO: Indisponibilidade Restrições");

                _Executar(bInterativo, 21, objConexao, "sp_Drummer_Ajustes_Finais", iID_Log, "EXPORTANDO: Ajustes Finais");
                // Step 22 is the last step and matches the total of 22 given to Progresso.Iniciar,
                // so the bar reaches its end here.
                _Executar(bInterativo, 22, objConexao, "sp_Drummer_Classe_Lote_NOVO", iID_Log, "Apurando Classe de Lote");

                #endregion
            }
            finally
            {
                // 1. Fechar conexão de forma segura
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // Fechar is called only when Estado_Conexao reports Open, so a connection in
                    // any other state is left as it is.
                    objConexao.Fechar();
                }
 
                if (bInterativo) Util.Trabalho.Descansar();
            }
        }
        #region Private - Executar / Registrar LOG
        /// <summary>
        /// Função genérica que EXECUTA a Stored Procedure, atualiza Progress Bar e registra no LOG (inicio e final/erro)
        /// </summary>
        /// <param name="bInterativo">True se chamado de dentro do ATMOS (tela pixelizada)</param>
        /// <param name="iProgresso_Atual">Valor atual do Progresso Bar</param>
        /// <param name="objConexao">Conectora principal de banco de dados</param>
        /// <param name="sStored_Procedure">Nome da Stored Procedure a ser executada</param>
        /// <param name="iID_Log">Identificador do log principal</param>
        /// <param name="sEtapa">Nome da operação que será mostrado no LOG DETALHE</param>
        private static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, string sStored_Procedure, int iID_Log, string sEtapa)
        {
            // The two-argument Atualizar shows the step text and sets the bar to the step number,
            // for example 7 of 22 for Roteiros.
            if (bInterativo) Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            // The procedure is run with no parameters, so each step must work out what it exports
            // on the server side.
            Stored_Procedure objSP_Exportar = new Stored_Procedure(sStored_Procedure);
            try
            {
                // The start is logged before the procedure runs, so the log shows which step was
                // reached even when the process fails inside it.
                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                objConexao.Executar_Stored_Procedure(objSP_Exportar);

                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception e)
            {
                // Only e.Message is stored as the detail result. The bare throw then passes the
                // same exception, with its stack, on to the caller.
                Registrar_LOG(objConexao, iID_Log, sEtapa, e.Message);
                throw;
            }
        }

        /// <summary>
        /// Função genérica que realiza registro de LOG de operações
        /// </summary>
        /// <param name="objConexao">Conectora principal de banco de dados</param>
        /// <param name="iID_Log">Identificador do log principal</param>
        /// <param name="sAcao">Nome da operação que será mostrado no LOG DETALHE</param>
        /// <param name="sResultado">Texto que será exibido em caso de erro</param>
        public static void Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            // Adds one detail row under the given log header on the caller's connection. It is
            // public, so other code can add entries to the same run's log.
            Stored_Procedure objSP_Log = new Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            objSP_Log.Adicionar_Parametro("@drlgd_drlog_id", System.Data.SqlDbType.Int, iID_Log);
            objSP_Log.Adicionar_Parametro("@drlgd_acao", System.Data.SqlDbType.VarChar, sAcao);
            objSP_Log.Adicionar_Parametro("@drlgd_resultado", System.Data.SqlDbType.VarChar, sResultado);

            // Runs on the caller's open connection. Any failure here goes up to whoever called
            // Registrar_LOG, including the catch blocks that call it before rethrowing.
            objConexao.Executar_Stored_Procedure(objSP_Log);
        }
        #endregion

    }
}
