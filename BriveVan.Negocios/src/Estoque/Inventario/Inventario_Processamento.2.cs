/*
 * Runs an inventory's stock update as repeated database blocks. Around the blocks it handles the
 * reservation, a resumable execution record, deadlock retry, progress events and an audit log
 * entry for each outcome of a run. Processar wraps _Processar: it logs a concluded, interrupted,
 * not-performed or error event through Registrar_Execucao. It turns a logging failure into an
 * exception that still states what happened to stock. _Processar reserves the inventory, starts an
 * execution and calls Executar_Bloco until the procedure reports nothing left, checking
 * Interromper between blocks. It releases its reservation while the connection is open. Counters
 * and the execution ID reach the caller through the shared Inventario_Processamento_Parametros
 * object.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>Processa os itens contados no inventário, movimentando o estoque</summary>
    public class Inventario_Processamento : ClasseBaseConexao
    {
        /// <summary>
        /// Raised synchronously on the thread running Processar, before and after each block.
        /// Handlers receive copies of the progress values, as built in Disparar_Progresso.
        /// </summary>
        public event EventHandler<Inventario_Processamento_Progresso_EventArgs> CALTARIX_Inventario_Processamento_Progresso;
        //-----------------------------------------------------------------------------
        public const string cntFonte_Evento = "BriveVan.Negocios.Estoque.Inventario.Inventario_Processamento";
        /// <summary>
        /// Executar_Bloco makes at most this many attempts per block. The fifth deadlock in a row
        /// propagates to Processar's error path.
        /// </summary>
        private const int cntTentativas_Deadlock = 5;
        //-----------------------------------------------------------------------------
        private volatile bool myInterromper = false;
        //-----------------------------------------------------------------------------
        public Inventario_Processamento(clsSessao objSessao) : base(objSessao)
        {

        }
        public Inventario_Processamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public Inventario_Processamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        //-----------------------------------------------------------------------------
        /// <summary>Solicita a interrupção do processamento do inventário</summary>
        /// <remarks>O bloco em execução ainda é finalizado. Os demais itens do inventário serão retomados em uma próxima execução</remarks>
        public void Interromper()
        {
            // Only sets a volatile flag, so it can be called from another thread while Processar
            // runs. _Processar clears the flag when it starts, so a request made before Processar
            // begins is discarded.
            myInterromper = true;
        }
        //-----------------------------------------------------------------------------
        /// <summary>Valida o inventário antes do processamento</summary>
        public DataTable Validar(Int32 iInve_ID)
        {
            // Runs only the validation procedure on myConexao and returns its first table
            // unchanged. It does not reserve the inventory or create an execution.
            Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Validar");
            db.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID, false);
            //
            myConexao.Carregar_Stored_Procedure(db);
            return db.Retorno_DataSet.Tables[0];
        }
        //-----------------------------------------------------------------------------
        /// <summary>Prévia dos saldos que serão alterados</summary>
        public DataTable Pegar_Previa(Int32 iInve_ID, DateTime dData_Kardex)
        {
            Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Previa");
            db.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID, false);
            // Only the date part of dData_Kardex is sent, so a time of day never changes the
            // preview.
            db.Adicionar_Parametro("@data_kardex", SqlDbType.Date, dData_Kardex.Date, false);
            //
            myConexao.Carregar_Stored_Procedure(db);
            return db.Retorno_DataSet.Tables[0];
        }
        //-----------------------------------------------------------------------------
        /// <summary>Retorna a data fixa do saldo inicial do inventário, ou DateTime.MinValue quando não houver data fixa</summary>
        public DateTime Pegar_Data_Kardex_Fixa(Int32 iInve_ID)
        {
            Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Pegar_Data_Fixa");
            db.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID, false);
            //
            myConexao.Carregar_Stored_Procedure(db);
            // An empty result and a null data_kardex_fixa both map to DateTime.MinValue. A real
            // date is returned without its time part.
            if ((db.Retorno_DataSet.Tables[0].Rows.Count == 0) || (db.Retorno_DataSet.Tables[0].Rows[0]["data_kardex_fixa"] == DBNull.Value))
                return DateTime.MinValue;
            else
                return Convert.ToDateTime(db.Retorno_DataSet.Tables[0].Rows[0]["data_kardex_fixa"]).Date;
        }
        //-----------------------------------------------------------------------------
        /// <summary>Retorna a execução em aberto do inventário, ou null quando não houver</summary>
        public Inventario_Processamento_Execucao Pegar_Execucao_Aberta(Int32 iInve_ID)
        {
            Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Pegar_Execucao");
            db.Adicionar_Parametro("@inve_id", SqlDbType.Int, iInve_ID, false);
            //
            myConexao.Carregar_Stored_Procedure(db);
            // No row means there is no open execution. Otherwise only the first row is read, and a
            // null in any column converted to a date or number throws.
            if (db.Retorno_DataSet.Tables[0].Rows.Count == 0) return null;

            var objRow = db.Retorno_DataSet.Tables[0].Rows[0];
            return new Inventario_Processamento_Execucao()
            {
                ID = Convert.ToInt32(objRow["ivprc_id"]),
                Moty_Entrada = objRow["ivprc_moty_entrada_fkey"].ToString(),
                Moty_Saida = objRow["ivprc_moty_saida_fkey"].ToString(),
                Movimento_Entrada = objRow["Movimento_Entrada"].ToString(),
                Movimento_Saida = objRow["Movimento_Saida"].ToString(),
                Data_Kardex = Convert.ToDateTime(objRow["ivprc_data_kardex"]),
                Documento = objRow["ivprc_documento"].ToString(),
                Observacoes = objRow["ivprc_observacoes"].ToString(),
                Usuario = objRow["cuse_desc"].ToString(),
                Inicio = Convert.ToDateTime(objRow["ivprc_inicio"]),
                Itens_Total = Convert.ToInt32(objRow["ivprc_itens_total"]),
                Itens_Processados = Convert.ToInt32(objRow["ivprc_itens_processados"])
            };
        }
        //-----------------------------------------------------------------------------
        /// <summary>Processa o inventário, movimentando o estoque</summary>
        /// <returns>null quando o processamento é concluído. Uma MensagemInformativa_Exception quando o processamento é interrompido ou impedido por uma validação</returns>
        public Exception Processar(Inventario_Processamento_Parametros objParametros)
        {
            // A null argument throws before anything is logged. Every other outcome, including
            // failures inside _Processar, passes through Registrar_Execucao.
            if (objParametros == null) throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objParametros"));

            // Taken before _Processar starts its own clock. The logged Duração therefore slightly
            // exceeds objParametros.Duracao, and it is measured even in cases where Duracao stays
            // zero.
            DateTime dtInicioEvento = DateTime.Now;
            Exception excRetorno;
            //
            try
            {
                excRetorno = _Processar(objParametros);
            }
            catch (Exception exc)
            {
                // Falha técnica: o evento de erro é gravado em uma nova conexão, a exceção original é preservada
                try { Registrar_Execucao(null, Eventos.eEventos.Inventario_Processamento_Erro, objParametros, dtInicioEvento, exc.Message); }
                catch (Exception excRegistro) { exc.Data["Falha_Registro_Evento"] = excRegistro.Message; }
                // Rethrows the original exception with its stack trace. A logging failure is only
                // attached under the Falha_Registro_Evento key of its Data dictionary, so the
                // caller still sees the real cause.
                throw;
            }
            //
            try
            {
                // The outcomes are told apart by the return value and the Interrompido flag. Null
                // means finished and a message with Interrompido set means the user stopped the
                // run. Any other message is a validation, a lost reservation or the exit for items
                // that cannot be processed.
                if (excRetorno == null)
                {
                    // N0 formats with the current culture's group separator and no decimals; under
                    // an English culture, for example, 12345 becomes 12,345.
                    string sResumo = string.Format("{0} item(ns) processado(s), {1} movimento(s) gerado(s) no Kardex, {2} linha(s) do Kardex recalculada(s). Duração: {3}.",
                                                   objParametros.Itens_Processados.ToString("N0"), objParametros.Kardex_Gerados.ToString("N0"), objParametros.Kardex_Recalculados.ToString("N0"),
                                                   objParametros.Duracao.ToString(@"hh\:mm\:ss"));
                    // The success, stop and not-performed events use myConexao, the run's own
                    // connection. Only the error path above opens a separate one.
                    Registrar_Execucao(myConexao, Eventos.eEventos.Inventario_Processamento_Concluido, objParametros, dtInicioEvento, sResumo);
                }
                else if (objParametros.Interrompido)
                {
                    Registrar_Execucao(myConexao, Eventos.eEventos.Inventario_Processamento_Interrompido, objParametros, dtInicioEvento, excRetorno.Message);
                }
                else
                {
                    // Validação que impediu o processamento
                    Registrar_Execucao(myConexao, Eventos.eEventos.Inventario_Processamento_Nao_Realizado, objParametros, dtInicioEvento, excRetorno.Message);
                }
            }
            catch (Exception excRegistro)
            {
                // When logging fails, the message must still tell whether stock changed. A
                // non-null result with items already processed is reported as interrupted, even
                // when it came from the exit for items that cannot be processed. The logging
                // exception is kept as InnerException.
                string sSituacao;
                //
                if (excRetorno == null)
                    sSituacao = "foi concluído e o estoque foi atualizado";
                else if (objParametros.Itens_Processados > 0)
                    sSituacao = string.Format("foi interrompido com {0:N0} item(ns) já processado(s)", objParametros.Itens_Processados);
                else
                    sSituacao = "não foi realizado e nada foi alterado";
                //
                throw new Exception("O processamento do inventário " + sSituacao + ", mas não foi possível gravar o registro da execução no log: " + excRegistro.Message, excRegistro);
            }
            //
            return excRetorno;
        }
        //-----------------------------------------------------------------------------
        /// <summary>Processamento real do inventário</summary>
        /// <returns>null quando o processamento é concluído. Uma MensagemInformativa_Exception quando o processamento é interrompido ou impedido por uma validação</returns>
        private Exception _Processar(Inventario_Processamento_Parametros objParametros)
        {
            // Zero also means the timeout was not replaced yet. The finally block restores the
            // saved value only when it is positive, so an exception before the swap leaves the
            // connection as it was.
            int iCommand_Timeout_Anterior = 0;
            // Gates the release in the finally block, so a run that did not obtain the reservation
            // never frees another station's hold.
            Boolean lReservado = false;

            try
            {
                DateTime dtInicio = DateTime.Now;
                myInterromper = false;

                // The counters are reset on every call, so they describe only this session, even
                // when the execution is a retomada. The execution record read by
                // Pegar_Execucao_Aberta carries its own ivprc_itens_processados count.
                objParametros.Itens_Processados = 0;
                objParametros.Kardex_Gerados = 0;
                objParametros.Kardex_Recalculados = 0;
                objParametros.Interrompido = false;
                objParametros.Retomada = false;
                objParametros.Duracao = TimeSpan.Zero;

                // CommandTimeout das procedures de execução
                iCommand_Timeout_Anterior = myConexao.CommandTimeout;
                // The replaced timeout covers every procedure run from here until the finally
                // block: reservation, start, each block, finalization and the release.
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                Inventario_Processamento_Progresso_EventArgs evtArgs = new Inventario_Processamento_Progresso_EventArgs();
                evtArgs.Descricao = "Reservando o inventário...";
                Disparar_Progresso(evtArgs);

                // Reserva exclusiva do inventário: impede que duas estações processem o mesmo inventário ao mesmo tempo
                Stored_Procedure dbReservar = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Reservar");
                dbReservar.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID, false);
                myConexao.Carregar_Stored_Procedure(dbReservar);

                // Only the first row's reservado column is read. A false value returns before
                // Iniciar, so no execution starts and Processar logs the run as not performed.
                lReservado = Convert.ToBoolean(dbReservar.Retorno_DataSet.Tables[0].Rows[0]["reservado"]);
                if (!lReservado) return new MensagemInformativa_Exception("Este inventário está sendo processado em outra estação neste momento.");

                evtArgs.Descricao = "Preparando a execução...";
                Disparar_Progresso(evtArgs);

                Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Iniciar");
                db.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID, false);
                db.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                db.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID, false);
                db.Adicionar_Parametro("@moty_entrada", SqlDbType.Char, objParametros.Moty_Entrada, false);
                db.Adicionar_Parametro("@moty_saida", SqlDbType.Char, objParametros.Moty_Saida, false);
                db.Adicionar_Parametro("@data_kardex", SqlDbType.Date, objParametros.Data_Kardex.Date, false);
                db.Adicionar_Parametro("@documento", SqlDbType.VarChar, objParametros.Documento ?? string.Empty, false);
                db.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, objParametros.Observacoes ?? string.Empty, false);
                //
                try
                {
                    // Only errors numbered 52120 to 52129 become a returned message, which
                    // Processar logs as not performed. Any other SqlException or error propagates
                    // to Processar's error path, and the finally block still releases the
                    // reservation.
                    myConexao.Carregar_Stored_Procedure(db);
                }
                catch (SqlException e) when ((e.Number >= 52120) && (e.Number <= 52129))
                {
                    // Validações do início do processamento
                    return new MensagemInformativa_Exception(e.Message);
                }
                //
                objParametros.Execucao_ID = Convert.ToInt32(db.Retorno_DataSet.Tables[0].Rows[0]["ivprc_id"]);
                // Records whether this start is a retomada. The flag is logged but does not change
                // how the loop runs.
                objParametros.Retomada = Convert.ToBoolean(db.Retorno_DataSet.Tables[0].Rows[0]["retomada"]);
                //
                int iRestantes = int.MaxValue;
                // iRestantes starts at int.MaxValue so the loop runs at least once. iTotal stays 0
                // until the first block reports its counts.
                int iTotal = 0;
                int iBlocos = 0;
                //
                while (iRestantes > 0)
                {
                    // The flag is checked only here, between blocks, so a running block always
                    // finishes and its items stay processed. Finalizar is then skipped, which
                    // leaves the execution open for the retomada.
                    if (myInterromper)
                    {
                        objParametros.Interrompido = true;
                        objParametros.Duracao = DateTime.Now - dtInicio;
                        //
                        return new MensagemInformativa_Exception(string.Format("Processamento interrompido a pedido do usuário, com {0:N0} item(ns) processado(s) nesta sessão. Os demais serão processados na retomada, com os mesmos parâmetros.", objParametros.Itens_Processados));
                    }
                    //
                    iBlocos++;
                    // Before the first block the total is unknown. Later texts reuse
                    // Progresso_Atual from the previous iteration, which is the count done before
                    // this block.
                    evtArgs.Descricao = (iTotal == 0) ? "Atualizando o estoque: primeiro bloco de itens..." : string.Format("Atualizando o estoque: {0:N0} de {1:N0} item(ns), bloco {2:N0}...", evtArgs.Progresso_Atual, iTotal, iBlocos);
                    Disparar_Progresso(evtArgs);

                    DataRow dr = Executar_Bloco(objParametros);
                    //
                    int iProcessados = Convert.ToInt32(dr["itens_processados"]);
                    // The loop ends on the procedure's own count of remaining items, not on a
                    // local count.
                    iRestantes = Convert.ToInt32(dr["itens_restantes"]);
                    //
                    objParametros.Itens_Processados += iProcessados;
                    objParametros.Kardex_Gerados += Convert.ToInt32(dr["kardex_gerados"]);
                    objParametros.Kardex_Recalculados += Convert.ToInt32(dr["kardex_recalculados"]);
                    //
                    if (iTotal == 0) iTotal = objParametros.Itens_Processados + iRestantes;
                    //
                    evtArgs.Progresso_Total = iTotal;
                    // Worked example: a first block returns 1000 processed and 4500 remaining, so
                    // iTotal becomes 5500 and Progresso_Atual 1000. A second block of 1000 leaves
                    // 3500, giving 2000 of 5500. iTotal counts only items pending when this
                    // session began, because Itens_Processados was reset.
                    evtArgs.Progresso_Atual = iTotal - iRestantes;
                    evtArgs.Descricao = string.Format("Atualizando o estoque: {0:N0} de {1:N0} item(ns)...", evtArgs.Progresso_Atual, iTotal);
                    Disparar_Progresso(evtArgs);
                    //
                    if ((iProcessados == 0) && (iRestantes > 0))
                    {
                        // Restam apenas itens que não podem ser processados: sem esta saída a execução não terminaria
                        return new MensagemInformativa_Exception(string.Format("{0:N0} item(ns) da contagem não puderam ser processados. Valide o inventário para ver as pendências.", iRestantes));
                    }
                }
                //
                evtArgs.Descricao = "Concluindo...";
                Disparar_Progresso(evtArgs);

                db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Finalizar");
                db.Adicionar_Parametro("@ivprc_id", SqlDbType.Int, objParametros.Execucao_ID, false);
                // Reached only after a block reports zero remaining items. The interrupt,
                // validation and stalled-item exits return earlier without finalizing.
                myConexao.Executar_Stored_Procedure(db);

                objParametros.Duracao = DateTime.Now - dtInicio;

                evtArgs.Descricao = "Concluído!";
                Disparar_Progresso(evtArgs);

                return null;
            }
            finally
            {
                // Libera a reserva para que o inventário possa ser processado novamente
                if (lReservado && (myConexao != null) && (myConexao.Estado_Conexao == ConnectionState.Open))
                {
                    // Errors during the release are discarded so they cannot replace the method's
                    // return value or an exception already leaving the try block. With a closed
                    // connection the release is skipped.
                    try
                    {
                        Stored_Procedure dbLiberar = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Liberar");
                        dbLiberar.Adicionar_Parametro("@inve_id", SqlDbType.Int, objParametros.Inve_ID, false);
                        myConexao.Executar_Stored_Procedure(dbLiberar);
                    }
                    catch { }
                }

                if ((myConexao != null) && (iCommand_Timeout_Anterior > 0)) myConexao.CommandTimeout = iCommand_Timeout_Anterior;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>Executa um bloco de itens, repetindo o bloco quando ocorre deadlock</summary>
        private DataRow Executar_Bloco(Inventario_Processamento_Parametros objParametros)
        {
            int iTentativas = 0;
            //
            while (true)
            {
                // Each attempt builds a fresh Stored_Procedure with the same execution ID and
                // block size.
                iTentativas++;

                Stored_Procedure db = new Stored_Procedure("sp_Negocios_Inventario_Processamento_Executar_Bloco");
                db.Adicionar_Parametro("@ivprc_id", SqlDbType.Int, objParametros.Execucao_ID, false);
                db.Adicionar_Parametro("@tamanho_bloco", SqlDbType.Int, objParametros.Tamanho_Bloco, false);
                //
                try
                {
                    // SQL Server reports a deadlock victim with error 1205. The filter retries
                    // after blocking the thread for 500 ms times the attempt number: 500, 1000,
                    // 1500 and 2000 ms, 5 s in all. The fifth deadlock, or any other error,
                    // propagates.
                    myConexao.Carregar_Stored_Procedure(db);
                    // Only the first row is returned. _Processar reads itens_processados,
                    // itens_restantes, kardex_gerados and kardex_recalculados from it.
                    return db.Retorno_DataSet.Tables[0].Rows[0];
                }
                catch (SqlException e) when ((e.Number == 1205) && (iTentativas < cntTentativas_Deadlock))
                {
                    // Deadlock: aguarda e repete o bloco
                    System.Threading.Thread.Sleep(500 * iTentativas);
                }
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>Registra o evento da execução no log de segurança</summary>
        /// <param name="objConexao">Conexão da transação do processamento, ou null para registrar o evento em uma nova conexão</param>
        private void Registrar_Execucao(ConexaoSqlClient objConexao, Eventos.eEventos Evento, Inventario_Processamento_Parametros objParametros, DateTime dtInicio, String sResumo)
        {
            // Marks a connection this method opened itself. A caller's connection is never closed
            // here; only the transaction opened on it is committed or rolled back.
            bool lFechar_Conexao_Propria = false;
            bool lTransacao_Iniciada = false;
            //
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    lFechar_Conexao_Propria = true;
                }
                //
                string sDuracao = (DateTime.Now - dtInicio).ToString(@"hh\:mm\:ss");
                //
                objConexao.Transacao_Begin();
                // Set only after Transacao_Begin succeeds and cleared after the commit, so the
                // catch rolls back only a transaction that is still pending.
                lTransacao_Iniciada = true;
                //
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, cntFonte_Evento,
                                                      objParametros.Inve_ID.ToString(), string.Empty, sResumo, null,
                                                      new KeyValuePair<String, String>("Inventário", objParametros.Inve_ID.ToString()),
                                                      new KeyValuePair<String, String>("Execução", objParametros.Execucao_ID.ToString()),
                                                      new KeyValuePair<String, String>("Retomada", (objParametros.Retomada ? "Sim" : "Não")),
                                                      new KeyValuePair<String, String>("Data_Kardex", objParametros.Data_Kardex.ToString("dd/MM/yyyy")),
                                                      new KeyValuePair<String, String>("Movimento_Entrada", objParametros.Moty_Entrada ?? string.Empty),
                                                      new KeyValuePair<String, String>("Movimento_Saída", objParametros.Moty_Saida ?? string.Empty),
                                                      new KeyValuePair<String, String>("Itens_Processados", objParametros.Itens_Processados.ToString("N0")),
                                                      new KeyValuePair<String, String>("Kardex_Gerados", objParametros.Kardex_Gerados.ToString("N0")),
                                                      new KeyValuePair<String, String>("Kardex_Recalculados", objParametros.Kardex_Recalculados.ToString("N0")),
                                                      new KeyValuePair<String, String>("Duração", sDuracao));
                //
                objConexao.Transacao_Commit(false);
                lTransacao_Iniciada = false;
            }
            catch
            {
                // After the rollback the error is rethrown. Processar either attaches it to the
                // run's exception or wraps it in a message about the stock.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && lTransacao_Iniciada) objConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                // The catch runs before this block, so a rollback happens while the connection is
                // still open and before it is closed.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open) && lFechar_Conexao_Propria) objConexao.Fechar();
            }
        }
        //-----------------------------------------------------------------------------
        private void Disparar_Progresso(Inventario_Processamento_Progresso_EventArgs evtArgs)
        {
            // Copying the delegate avoids a null call if the last handler unsubscribes between the
            // check and the call. Each call sends a new EventArgs copy, so handlers neither see
            // nor change the instance _Processar keeps updating.
            EventHandler<Inventario_Processamento_Progresso_EventArgs> eventoLocal = CALTARIX_Inventario_Processamento_Progresso;
            //
            if (eventoLocal != null)
            {
                eventoLocal(this, new Inventario_Processamento_Progresso_EventArgs
                {
                    Progresso_Total = evtArgs.Progresso_Total,
                    Progresso_Atual = evtArgs.Progresso_Atual,
                    Descricao = evtArgs.Descricao
                });
            }
        }
    }
    //-----------------------------------------------------------------------------
    public class Inventario_Processamento_Parametros
    {
        #region "Propriedades"
        // Parâmetros informados pelo usuário na tela de processamento
        public Int32 Inve_ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Sent to the start procedure and written to the log, where a null value appears as an
        /// empty string.
        /// </summary>
        public String Moty_Entrada { get; set; } = string.Empty;
        public String Moty_Saida { get; set; } = string.Empty;
        /// <summary>
        /// Only the date part reaches the database, and the log shows it as dd/MM/yyyy.
        /// </summary>
        public DateTime Data_Kardex { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Default document text. A null Documento or Observacoes is sent to the start procedure as
        /// an empty string.
        /// </summary>
        public String Documento { get; set; } = "INVENTÁRIO";
        public String Observacoes { get; set; } = string.Empty;
        //-----------------------------------------------------------------------------
        // Ajustes da execução
        public Int32 Tamanho_Bloco { get; set; } = 1000;
        public Int32 Command_Timeout { get; set; } = 1800;
        //-----------------------------------------------------------------------------
        // Alimentadas pelo processamento
        public Int32 Execucao_ID { get; set; } = 0;
        /// <summary>
        /// This and the fields below are outputs written by _Processar. Values set before calling
        /// Processar are reset at the start of the run.
        /// </summary>
        public Boolean Retomada { get; set; } = false;
        public Boolean Interrompido { get; set; } = false;
        public Int32 Itens_Processados { get; set; } = 0;
        public Int32 Kardex_Gerados { get; set; } = 0;
        public Int32 Kardex_Recalculados { get; set; } = 0;
        /// <summary>
        /// Stays zero unless the run finishes or the user interrupts it; a lost reservation, a
        /// start validation or the stalled-item exit leave it at zero.
        /// </summary>
        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;
        #endregion
    }
    //-----------------------------------------------------------------------------
    /// <summary>Execução de processamento do inventário</summary>
    public class Inventario_Processamento_Execucao
    {
        /// <summary>
        /// Holds the first row of the Pegar_Execucao procedure. Its Itens_Total and
        /// Itens_Processados come from the stored execution record, not from the in-memory counters
        /// of Inventario_Processamento_Parametros.
        /// </summary>
        public Int32 ID { get; set; }
        public String Moty_Entrada { get; set; }
        public String Moty_Saida { get; set; }
        public String Movimento_Entrada { get; set; }
        public String Movimento_Saida { get; set; }
        public DateTime Data_Kardex { get; set; }
        public String Documento { get; set; }
        public String Observacoes { get; set; }
        public String Usuario { get; set; }
        public DateTime Inicio { get; set; }
        public Int32 Itens_Total { get; set; }
        public Int32 Itens_Processados { get; set; }
    }
    //-----------------------------------------------------------------------------
    public class Inventario_Processamento_Progresso_EventArgs : EventArgs
    {
        #region "Propriedades"
        /// <summary>
        /// Zero means the total is not known yet; it is set only after the first block returns.
        /// </summary>
        public Int32 Progresso_Total { get; set; } = 0;
        public Int32 Progresso_Atual { get; set; } = 0;
        public String Descricao { get; set; } = string.Empty;
        #endregion
    }
}
