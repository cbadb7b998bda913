/*
 * Applies an inventory count to stock by running a chain of stored procedures on the instance
 * connection. Processar wraps _Processar, which reserves the inventory and starts or resumes an
 * execution record. It then calls Executar_Bloco repeatedly until the procedure reports no items
 * left, marks the execution finished and releases the reservation. Counters and flags flow back
 * through the Inventario_Processamento_Parametros object the caller passes in. Expected stops come
 * back as a returned exception and unexpected errors are thrown; in both cases Processar records
 * an event. Validar, Pegar_Previa, Pegar_Data_Kardex_Fixa and Pegar_Execucao_Aberta are read-only
 * queries, each reading the first result table of one procedure.
 */
using System;
using System.Data;
using System.Threading;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>
    /// Processa (aplica) um inventário no estoque da empresa: gera os movimentos
    /// no Kardex, em blocos de itens, com recálculo do Kardex.
    ///
    /// A lógica de negócio roda no banco, nas procedures
    /// "sp_Negocios_Inventario_Processamento_*". Aqui fica apenas a cascata de
    /// chamadas.
    /// </summary>
    public class Inventario_Processamento : ClasseBaseConexao
    {
        #region Atributos

        /// <summary>
        /// Source name passed with every event written by Registrar_Execucao.
        /// </summary>
        public const string cntFonte_Evento = "BriveVan.Negocios.Estoque.Inventario.Inventario_Processamento";

        /// <summary>
        /// Maximum attempts Executar_Bloco makes for one block: deadlocks on attempts 1 to 4 are
        /// retried, and a deadlock on the fifth is rethrown.
        /// </summary>
        private const int cntTentativas_Deadlock = 5;

        /// <summary>
        /// Set by Interromper and cleared at the start of each _Processar run. It is volatile so
        /// that the block loop sees a write made from another thread without locking.
        /// </summary>
        private volatile Boolean myInterromper = false;

        #endregion

        #region Eventos

        /// <summary>
        /// Raised by Disparar_Progresso on the thread running Processar, with a new arguments
        /// object on each raise.
        /// </summary>
        public event EventHandler<Inventario_Processamento_Progresso_EventArgs> CALTARIX_Inventario_Processamento_Progresso;

        #endregion

        #region Construtores

        public Inventario_Processamento(clsSessao objSessao) : base(objSessao)
        {
        }

        public Inventario_Processamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Inventario_Processamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Solicita a interrupção do processamento em execução, antes do
        /// próximo bloco do loop.
        /// </summary>
        public void Interromper()
        {
            // The flag is only checked before the next block starts. A block already running in
            // the database finishes, and its items are counted as processed.
            myInterromper = true;
        }

        /// <summary>
        /// Verifica, sem alterar nada, se o inventário pode ser processado.
        /// </summary>
        public DataTable Validar(int iInve_ID)
        {
            CALTARIX.Stored_Procedure objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Validar");

            objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID);

            myConexao.Carregar_Stored_Procedure(objPC);

            // Only the first result table is returned, with whatever columns the procedure
            // selects.
            return objPC.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Pré-visualização do impacto do inventário na data escolhida, sem
        /// alterar nada.
        /// </summary>
        public DataTable Pegar_Previa(int iInve_ID, DateTime dData_Kardex)
        {
            CALTARIX.Stored_Procedure objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Previa");

            objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID);
            // The time part is dropped, so the preview works per calendar day.
            objPC.Adicionar_Parametro("@data_kardex", SqlDbType.Date, dData_Kardex.Date);

            myConexao.Carregar_Stored_Procedure(objPC);

            return objPC.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Data fixa (somente data) do Kardex para o inventário. Retorna
        /// DateTime.MinValue quando não houver uma definida.
        /// </summary>
        public DateTime Pegar_Data_Kardex_Fixa(int iInve_ID)
        {
            CALTARIX.Stored_Procedure objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Pegar_Data_Fixa");

            objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID);

            myConexao.Carregar_Stored_Procedure(objPC);

            // An empty result and a null column both mean no fixed date, so callers compare
            // against DateTime.MinValue rather than null.
            if (objPC.Retorno_DataSet.Tables[0].Rows.Count == 0 || objPC.Retorno_DataSet.Tables[0].Rows[0]["data_kardex_fixa"] == DBNull.Value)
            {
                return DateTime.MinValue;
            }

            // The time part is discarded to match the Date-typed @data_kardex values sent
            // elsewhere.
            return Convert.ToDateTime(objPC.Retorno_DataSet.Tables[0].Rows[0]["data_kardex_fixa"]).Date;
        }

        /// <summary>
        /// Retorna a execução deste inventário ainda não finalizada (ou null
        /// quando não houver nenhuma), com os parâmetros utilizados — usada
        /// para oferecer a retomada de um processamento interrompido.
        /// </summary>
        public Inventario_Processamento_Execucao Pegar_Execucao_Aberta(int iInve_ID)
        {
            CALTARIX.Stored_Procedure objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Pegar_Execucao");

            objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID);

            myConexao.Carregar_Stored_Procedure(objPC);

            // No row means this inventory has no unfinished execution.
            if (objPC.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            DataRow drwRow = objPC.Retorno_DataSet.Tables[0].Rows[0];

            // Only the first row is read. Convert.ToInt32 and Convert.ToDateTime throw if those
            // columns are null, while a null string column becomes empty through ToString.
            return new Inventario_Processamento_Execucao()
            {
                ID = Convert.ToInt32(drwRow["ivprc_id"]),
                Moty_Entrada = drwRow["ivprc_moty_entrada_fkey"].ToString(),
                Moty_Saida = drwRow["ivprc_moty_saida_fkey"].ToString(),
                Movimento_Entrada = drwRow["Movimento_Entrada"].ToString(),
                Movimento_Saida = drwRow["Movimento_Saida"].ToString(),
                Data_Kardex = Convert.ToDateTime(drwRow["ivprc_data_kardex"]),
                Documento = drwRow["ivprc_documento"].ToString(),
                Observacoes = drwRow["ivprc_observacoes"].ToString(),
                Usuario = drwRow["cuse_desc"].ToString(),
                Inicio = Convert.ToDateTime(drwRow["ivprc_inicio"]),
                Itens_Total = Convert.ToInt32(drwRow["ivprc_itens_total"]),
                Itens_Processados = Convert.ToInt32(drwRow["ivprc_itens_processados"])
            };
        }

        /// <summary>
        /// Processa (aplica) o inventário. Ao final, concluído, interrompido ou
        /// não realizado, registra o evento correspondente na conexão da
        /// instância; em caso de falha, em uma conexão própria. Retorna a
        /// exceção ocorrida (ou null, quando concluído) — o processamento é
        /// interrompível e retomável.
        /// </summary>
        public Exception Processar(Inventario_Processamento_Parametros objParametros)
        {
            // A null argument is the one case thrown before any work or logging happens.
            if (objParametros == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objParametros"));
            }

            // Start time for the logged duration. It also covers reservation and startup, unlike
            // objParametros.Duracao, which is measured inside _Processar.
            DateTime dtInicio = DateTime.Now;
            Exception objException;

            try
            {
                // Expected stops come back here as a value; only unexpected failures reach the
                // catch below.
                objException = _Processar(objParametros);
            }
            catch (Exception ex)
            {
                // Passing null makes Registrar_Execucao open its own connection instead of using
                // the instance connection.
                try
                {
                    Registrar_Execucao(null, eEventos.Inventario_Processamento_Erro, objParametros, dtInicio, ex.Message);
                }
                catch (Exception exLog)
                {
                    // A logging failure is attached to the original exception instead of replacing
                    // it.
                    ex.Data["Falha_Registro_Evento"] = exLog.Message;
                }

                // The bare throw keeps the original stack trace.
                throw;
            }

            try
            {
                // The event type follows the outcome. Null means completed, and Interrompido means
                // a user stop. Any other returned exception is logged as not done, even when a
                // stalled block came after some items were already processed.
                if (objException == null)
                {
                    String sResumo = String.Format("{0} item(ns) processado(s), {1} movimento(s) gerado(s) no Kardex, {2} linha(s) do Kardex recalculada(s). Duração: {3}.", objParametros.Itens_Processados.ToString("N0"), objParametros.Kardex_Gerados.ToString("N0"), objParametros.Kardex_Recalculados.ToString("N0"), objParametros.Duracao.ToString(@"hh\:mm\:ss"));

                    Registrar_Execucao(myConexao, eEventos.Inventario_Processamento_Concluido, objParametros, dtInicio, sResumo);
                }
                else if (objParametros.Interrompido)
                {
                    Registrar_Execucao(myConexao, eEventos.Inventario_Processamento_Interrompido, objParametros, dtInicio, objException.Message);
                }
                else
                {
                    Registrar_Execucao(myConexao, eEventos.Inventario_Processamento_Nao_Realizado, objParametros, dtInicio, objException.Message);
                }
            }
            catch (Exception ex)
            {
                // The stock work has already happened at this point, so the message tells the user
                // what state the inventory is in before it reports the logging failure.
                String sSituacao;

                if (objException == null)
                {
                    sSituacao = "foi concluído e o estoque foi atualizado";
                }
                else if (objParametros.Itens_Processados > 0)
                {
                    sSituacao = String.Format("foi interrompido com {0:N0} item(ns) já processado(s)", objParametros.Itens_Processados);
                }
                else
                {
                    sSituacao = "não foi realizado e nada foi alterado";
                }

                // The log error becomes the inner exception. On this path the returned outcome is
                // reported only through the message text.
                throw new Exception("O processamento do inventário " + sSituacao + ", mas não foi possível gravar o registro da execução no log: " + ex.Message, ex);
            }

            return objException;
        }

        /// <summary>
        /// Execução principal do processamento, na conexão da própria
        /// instância. Retorna a exceção que interrompeu o processamento (ou
        /// null, quando concluído).
        /// </summary>
        private Exception _Processar(Inventario_Processamento_Parametros objParametros)
        {
            // Zero means the timeout was never read, and the finally block uses that to skip
            // restoring it.
            int iTimeoutAnterior = 0;
            // Set only after the reservation succeeds, so the finally block releases only a
            // reservation this call holds.
            Boolean bReservado = false;
            DateTime dtInicioExecucao;
            Inventario_Processamento_Progresso_EventArgs evtArgs;
            CALTARIX.Stored_Procedure objPC;

            try
            {
                dtInicioExecucao = DateTime.Now;
                // Clears any earlier stop request, so Interromper only affects a run that is
                // already in progress.
                myInterromper = false;

                // Results are reset on each call, so the counts cover this session only, even when
                // the execution is resumed.
                objParametros.Itens_Processados = 0;
                objParametros.Kardex_Gerados = 0;
                objParametros.Kardex_Recalculados = 0;
                objParametros.Interrompido = false;
                objParametros.Retomada = false;
                objParametros.Duracao = TimeSpan.Zero;

                // The longer timeout applies to the whole run, including every block, and the
                // finally block puts the old value back.
                iTimeoutAnterior = myConexao.CommandTimeout;
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                evtArgs = new Inventario_Processamento_Progresso_EventArgs();
                evtArgs.Descricao = "Reservando o inventário...";
                Disparar_Progresso(evtArgs);

                objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Reservar");
                objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID);
                myConexao.Carregar_Stored_Procedure(objPC);

                // The reservation procedure reports a held inventory through the reserved flag,
                // not through an error.
                bReservado = Convert.ToBoolean(objPC.Retorno_DataSet.Tables[0].Rows[0]["reservado"]);

                if (!bReservado)
                {
                    // Returned rather than thrown, since nothing was changed. The finally block
                    // skips the release because bReservado is still false.
                    return new MensagemInformativa_Exception("Este inventário está sendo processado em outra estação neste momento.");
                }

                evtArgs.Descricao = "Preparando a execução...";
                Disparar_Progresso(evtArgs);

                objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Iniciar");
                objPC.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID);
                objPC.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                objPC.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID);
                objPC.Adicionar_Parametro("@moty_entrada", SqlDbType.Char, objParametros.Moty_Entrada);
                objPC.Adicionar_Parametro("@moty_saida", SqlDbType.Char, objParametros.Moty_Saida);
                objPC.Adicionar_Parametro("@data_kardex", SqlDbType.Date, objParametros.Data_Kardex.Date);
                // Nulls become empty strings, so the VarChar parameters always carry a value.
                objPC.Adicionar_Parametro("@documento", SqlDbType.VarChar, objParametros.Documento ?? String.Empty);
                objPC.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, objParametros.Observacoes ?? String.Empty);

                try
                {
                    // Errors numbered 52120 to 52129 from this procedure become a returned
                    // informational message. Any other SQL error propagates to Processar.
                    myConexao.Carregar_Stored_Procedure(objPC);
                }
                catch (SqlException ex) when (ex.Number >= 52120 && ex.Number <= 52129)
                {
                    return new MensagemInformativa_Exception(ex.Message);
                }

                // The execution id ties every later block and the finish call to the same record.
                // Retomada tells whether the started execution is a resumption.
                objParametros.Execucao_ID = Convert.ToInt32(objPC.Retorno_DataSet.Tables[0].Rows[0]["ivprc_id"]);
                objParametros.Retomada = Convert.ToBoolean(objPC.Retorno_DataSet.Tables[0].Rows[0]["retomada"]);

                // Starting at Int32.MaxValue forces at least one block to run before the procedure
                // reports how many items remain.
                int iRestantes = Int32.MaxValue;
                int iItens_Total = 0;
                int iBlocos = 0;

                while (iRestantes > 0)
                {
                    // Stopping here leaves the execution unfinished, so Pegar_Execucao_Aberta can
                    // offer it for a later resume. The reservation is still released in finally.
                    if (myInterromper)
                    {
                        objParametros.Interrompido = true;
                        objParametros.Duracao = DateTime.Now - dtInicioExecucao;

                        return new MensagemInformativa_Exception(String.Format("Processamento interrompido a pedido do usuário, com {0:N0} item(ns) processado(s) nesta sessão. Os demais serão processados na retomada, com os mesmos parâmetros.", objParametros.Itens_Processados));
                    }

                    iBlocos++;
                    // Before the first block the total is unknown. Later messages show the
                    // previous block's progress and the current block number.
                    evtArgs.Descricao = iItens_Total == 0 ? "Atualizando o estoque: primeiro bloco de itens..." : String.Format("Atualizando o estoque: {0:N0} de {1:N0} item(ns), bloco {2:N0}...", evtArgs.Progresso_Atual, iItens_Total, iBlocos);
                    Disparar_Progresso(evtArgs);

                    // Retries deadlocks internally. Any other failure leaves the loop and is
                    // thrown to Processar.
                    DataRow drwBloco = Executar_Bloco(objParametros);

                    int iItens_Processados = Convert.ToInt32(drwBloco["itens_processados"]);
                    iRestantes = Convert.ToInt32(drwBloco["itens_restantes"]);

                    objParametros.Itens_Processados += iItens_Processados;
                    objParametros.Kardex_Gerados += Convert.ToInt32(drwBloco["kardex_gerados"]);
                    objParametros.Kardex_Recalculados += Convert.ToInt32(drwBloco["kardex_recalculados"]);

                    // The total is fixed from the first block as processed plus remaining. For
                    // example, 1000 processed with 4500 left gives 5500, so progress shows 1000 of
                    // 5500, then 2000 of 5500 after the next 1000.
                    if (iItens_Total == 0)
                    {
                        iItens_Total = objParametros.Itens_Processados + iRestantes;
                    }

                    evtArgs.Progresso_Total = iItens_Total;
                    evtArgs.Progresso_Atual = iItens_Total - iRestantes;
                    evtArgs.Descricao = String.Format("Atualizando o estoque: {0:N0} de {1:N0} item(ns)...", evtArgs.Progresso_Atual, iItens_Total);
                    Disparar_Progresso(evtArgs);

                    // A block that processes nothing while items remain would loop forever, so the
                    // run stops and reports the remaining count. Counters already added are kept.
                    if (iItens_Processados == 0 && iRestantes > 0)
                    {
                        return new MensagemInformativa_Exception(String.Format("{0:N0} item(ns) da contagem não puderam ser processados. Valide o inventário para ver as pendências.", iRestantes));
                    }
                }

                evtArgs.Descricao = "Concluindo...";
                Disparar_Progresso(evtArgs);

                // Reached only when the procedure reports zero remaining items.
                objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Finalizar");
                objPC.Adicionar_Parametro("@ivprc_id", SqlDbType.Int, objParametros.Execucao_ID);
                myConexao.Executar_Stored_Procedure(objPC);

                // Duracao covers only the work inside this method. It is set here and on
                // interruption, and stays zero for the other returned stops.
                objParametros.Duracao = DateTime.Now - dtInicioExecucao;

                evtArgs.Descricao = "Concluído!";
                Disparar_Progresso(evtArgs);

                return null;
            }
            finally
            {
                // Runs on every exit, including returned stops and thrown errors. The release is
                // attempted only if this call made the reservation and the connection is still
                // open.
                if (bReservado && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Melhor esforço: libera o inventário para ser processado novamente.
                    try
                    {
                        CALTARIX.Stored_Procedure objPCLib = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Liberar");
                        objPCLib.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID);
                        myConexao.Executar_Stored_Procedure(objPCLib);
                    }
                    catch
                    {
                    }
                }

                // The caller's timeout is restored only when a positive value was read earlier.
                if (myConexao != null && iTimeoutAnterior > 0)
                {
                    myConexao.CommandTimeout = iTimeoutAnterior;
                }
            }
        }

        /// <summary>
        /// Executa um bloco da procedure, repetindo-o em caso de deadlock (1205).
        /// </summary>
        private DataRow Executar_Bloco(Inventario_Processamento_Parametros objParametros)
        {
            // Delays grow linearly: 500, 1000, 1500 and 2000 ms after deadlocks on attempts 1 to
            // 4. A deadlock on attempt 5, or any other error, propagates to the caller.
            int iTentativas = 0;

            while (true)
            {
                iTentativas++;

                CALTARIX.Stored_Procedure objPC = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Processamento_Executar_Bloco");

                objPC.Adicionar_Parametro("@ivprc_id", SqlDbType.Int, objParametros.Execucao_ID);
                objPC.Adicionar_Parametro("@tamanho_bloco", SqlDbType.Int, objParametros.Tamanho_Bloco);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objPC);
                    // Only the first row of the first table is read; it carries the block's counts
                    // and the remaining items.
                    return objPC.Retorno_DataSet.Tables[0].Rows[0];
                }
                catch (SqlException ex) when (ex.Number == 1205 && iTentativas < cntTentativas_Deadlock)
                {
                    Thread.Sleep(500 * iTentativas);
                }
            }
        }

        /// <summary>
        /// Registra o evento na conexão informada (ou em uma conexão própria,
        /// quando nula), dentro de uma transação.
        /// </summary>
        private void Registrar_Execucao(CALTARIX.ConexaoSqlClient objConexao, eEventos Evento, Inventario_Processamento_Parametros objParametros, DateTime dtInicio, String sResumo)
        {
            // These flags record what this method opened, so the catch rolls back only its own
            // transaction and the finally closes only a connection it created.
            Boolean bFechar_Conexao = false;
            Boolean bTransacao_Aberta = false;

            try
            {
                if (objConexao == null)
                {
                    // Used when Processar is handling a thrown error; the connection string comes
                    // from the global logon.
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Measured from the start time taken in Processar, so it includes reservation and
                // startup.
                String sDuracao = (DateTime.Now - dtInicio).ToString(@"hh\:mm\:ss");

                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                // The details are read from the parameters object, so they show the counters as
                // they stood when the run ended.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, cntFonte_Evento, objParametros.Inve_ID.ToString(), String.Empty, sResumo, null, new System.Collections.Generic.KeyValuePair<String, String>("Inventário", objParametros.Inve_ID.ToString()), new System.Collections.Generic.KeyValuePair<String, String>("Execução", objParametros.Execucao_ID.ToString()), new System.Collections.Generic.KeyValuePair<String, String>("Retomada", objParametros.Retomada ? "Sim" : "Não"), new System.Collections.Generic.KeyValuePair<String, String>("Data_Kardex", objParametros.Data_Kardex.ToString("dd/MM/yyyy")), new System.Collections.Generic.KeyValuePair<String, String>("Movimento_Entrada", objParametros.Moty_Entrada ?? String.Empty), new System.Collections.Generic.KeyValuePair<String, String>("Movimento_Saída", objParametros.Moty_Saida ?? String.Empty), new System.Collections.Generic.KeyValuePair<String, String>("Itens_Processados", objParametros.Itens_Processados.ToString("N0")), new System.Collections.Generic.KeyValuePair<String, String>("Kardex_Gerados", objParametros.Kardex_Gerados.ToString("N0")), new System.Collections.Generic.KeyValuePair<String, String>("Kardex_Recalculados", objParametros.Kardex_Recalculados.ToString("N0")), new System.Collections.Generic.KeyValuePair<String, String>("Duração", sDuracao));

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
            }
            catch
            {
                // Rolls back only when the transaction was begun and the connection is still open,
                // then rethrows to Processar.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Aberta)
                {
                    objConexao.Transacao_Rollback();
                }

                throw;
            }
            finally
            {
                // A connection passed in by the caller is left open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar_Conexao)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void Disparar_Progresso(Inventario_Processamento_Progresso_EventArgs evtArgs)
        {
            // Copying the delegate to a local avoids a race in which the last handler unsubscribes
            // between the null check and the call.
            EventHandler<Inventario_Processamento_Progresso_EventArgs> _event = CALTARIX_Inventario_Processamento_Progresso;

            if (_event != null)
            {
                // Each raise gets a new object, so a handler that keeps or changes it does not
                // affect the arguments the loop keeps reusing.
                _event(this, new Inventario_Processamento_Progresso_EventArgs()
                {
                    Progresso_Total = evtArgs.Progresso_Total,
                    Progresso_Atual = evtArgs.Progresso_Atual,
                    Descricao = evtArgs.Descricao
                });
            }
        }

        #endregion
    }
}
