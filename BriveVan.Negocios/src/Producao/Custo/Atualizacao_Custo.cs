/*
 * Recomputes the replacement cost of composite products one level at a time and records each run
 * as a logged event. Processar is the entry point and wraps _Processar. _Processar can first check
 * for recursion and compute structure depth. It then asks the database for the levels to process
 * and runs one stored procedure per level, each in its own transaction, raising progress events as
 * it goes. The counters, maximum level and duration are written back onto the parameters object,
 * and Registrar_Execucao logs them. Pegar_Log reads those entries back and splits each memo into a
 * summary and an options string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Producao.Estrutura;

namespace BriveVan.Negocios.Producao.Custo
{
    public class Atualizacao_Custo : ClasseBaseConexao
    {
        const int cntMax_Iteracoes_Profundidade = 100;

        /// <summary>
        /// Written as the source of every log entry, and Pegar_Log filters on it. Changing it hides
        /// earlier runs from Pegar_Log.
        /// </summary>
        public const string cntFonte_Evento = "BriveVan.Negocios.Producao.Custo.Atualizacao_Custo";
        /// <summary>
        /// Separates the summary from the options in the memo. Pegar_Log splits on this exact text,
        /// so both sides must use the same value.
        /// </summary>
        const string cntPrefixo_Opcoes = "Opções: ";

        /// <summary>
        /// Raised many times during one run with the same arguments instance, which is changed
        /// between calls.
        /// </summary>
        public event EventHandler<Atualizacao_Custo_Progresso_EventArgs> CALTARIX_Atualizacao_Custo_Progresso;

        public Atualizacao_Custo(clsSessao objSessao) : base(objSessao)
        {
            return;
        }

        public Atualizacao_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            return;
        }

        public Atualizacao_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            return;
        }

        /// <summary>
        /// Returns null when costs were updated, or an informational exception when the run stopped
        /// before changing anything. Every outcome is logged. Thrown failures are logged as errors
        /// and rethrown, and a null parameters object means default options.
        /// </summary>
        public Exception Processar(Atualizacao_Custo_Parametros objParametros)
        {
            DateTime dtInicio;
            Exception objMensagem;

            if (objParametros == null)
            {
                objParametros = new Atualizacao_Custo_Parametros();
            }

            dtInicio = DateTime.Now;

            try
            {
                // A non-null result means recursion or an unstable depth was found and no cost was
                // touched.
                objMensagem = _Processar(objParametros);
            }
            catch (Exception ex)
            {
                try
                {
                    // Passing null makes Registrar_Execucao open and close a connection of its own
                    // instead of using myConexao.
                    Registrar_Execucao(null, eEventos.Custo_Atualizacao_Erro, objParametros, dtInicio, ex.Message);
                }
                catch (Exception exLog)
                {
                    // The original exception is rethrown unchanged, so a logging failure only
                    // travels in its Data dictionary.
                    ex.Data["Falha_Registro_Evento"] = exLog.Message;
                }

                throw;
            }

            try
            {
                if (objMensagem == null)
                {
                    // The "hh" format shows only the hours component, so days are dropped: a
                    // 25-hour run prints as 01:00:00.
                    string sResumo = $"{objParametros.Produtos_Atualizados.ToString("N0")} produto(s) com o custo de reposição atualizado. Profundidade máxima das estruturas: {objParametros.Nivel_Maximo.ToString("N0")}. Duração: {objParametros.Duracao.ToString(@"hh\:mm\:ss")}.";
                    Registrar_Execucao(myConexao, eEventos.Custo_Atualizacao_Concluida, objParametros, dtInicio, sResumo);
                }
                else
                {
                    Registrar_Execucao(myConexao, eEventos.Custo_Atualizacao_Nao_Realizada, objParametros, dtInicio, objMensagem.Message);
                }
            }
            catch (Exception exLog)
            {
                string sEstado = (objMensagem == null) ? "foi concluído e o custo foi atualizado" : "não foi realizado e nada foi alterado";
                // Levels are committed one by one, so the message states whether costs were
                // already changed when only the log write failed.
                throw new Exception($"O processamento {sEstado}, mas não foi possível gravar o registro da execução no log: {exLog.Message}", exLog);
            }

            return objMensagem;
        }

        /// <summary>
        /// Writes one security event inside its own transaction. The origin defaults to "Não
        /// informada" and is cut to 30 characters. The memo is the summary plus the options line,
        /// and every flag and counter is also attached as a key/value pair. A connection is opened
        /// here only when none is passed, and only that one is closed.
        /// </summary>
        private void Registrar_Execucao(ConexaoSqlClient objConexao, eEventos Evento, Atualizacao_Custo_Parametros objParametros, DateTime dtInicio, string sResumo)
        {
            bool bFecharConexao = false;
            bool bTransacaoAberta = false;
            string sOrigem;
            string sDuracao;
            string sMemo;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                sOrigem = String.IsNullOrWhiteSpace(objParametros.LOG_Origem) ? "Não informada" : objParametros.LOG_Origem.Trim();
                // For example, a 45-character origin is stored as its first 30 characters.
                if (sOrigem.Length > 30)
                {
                    sOrigem = sOrigem.Substring(0, 30);
                }

                // Measured up to the moment of logging, so it also covers the log step and can
                // differ from objParametros.Duracao.
                sDuracao = (DateTime.Now - dtInicio).ToString(@"hh\:mm\:ss");
                // The layout is summary, a line break, then the prefix and options, which is what
                // Pegar_Log parses back.
                sMemo = sResumo + Environment.NewLine + cntPrefixo_Opcoes + objParametros.Pegar_Linha_Comando_Equivalente();

                objConexao.Transacao_Begin();
                bTransacaoAberta = true;

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, cntFonte_Evento, sOrigem, String.Empty, sMemo, null, new KeyValuePair<string, string>("Origem", sOrigem), new KeyValuePair<string, string>("Duração", sDuracao), new KeyValuePair<string, string>("Produtos_Atualizados", objParametros.Produtos_Atualizados.ToString("N0")), new KeyValuePair<string, string>("Profundidade_Máxima", objParametros.Nivel_Maximo.ToString("N0")), new KeyValuePair<string, string>("Rastrear_Recursividade", _Sim_Nao(objParametros.Verificar_Recursividade)), new KeyValuePair<string, string>("Calcular_Profundidade", _Sim_Nao(objParametros.Calcular_Profundidade)), new KeyValuePair<string, string>("Incluir_Nível_Zero", _Sim_Nao(objParametros.Incluir_Nivel_Zero)), new KeyValuePair<string, string>("Atualizar_Preço_Venda", _Sim_Nao(objParametros.Atualizar_Preco_Venda)), new KeyValuePair<string, string>("Ignorar_Serviço", _Sim_Nao(objParametros.Ignorar_Servico)), new KeyValuePair<string, string>("Ignorar_Descartável_F6", _Sim_Nao(objParametros.Ignorar_Descartavel_F6)), new KeyValuePair<string, string>("Ignorar_Custo_Zero", _Sim_Nao(objParametros.Ignorar_Custo_Zero)));
                objConexao.Transacao_Commit(false);
                bTransacaoAberta = false;
            }
            catch
            {
                // The rollback runs only when this method began the transaction and the connection
                // is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacaoAberta)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                throw;
            }
            finally
            {
                // A connection supplied by the caller is left open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        private static string _Sim_Nao(bool bValor)
        {
            return bValor ? "Sim" : "Não";
        }

        /// <summary>
        /// Loads up to iMaximo entries for this event source and adds three computed columns.
        /// Situacao maps the three run events to a label and leaves any other or null message ID
        /// empty. Resumo and Opcoes come from splitting the memo at the options prefix. When the
        /// prefix is absent, the whole memo is Resumo and Opcoes stays empty.
        /// </summary>
        public DataTable Pegar_Log(int iMaximo = 200)
        {
            Stored_Procedure objSp;
            DataTable dtbLog;

            objSp = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Pegar_Log");
            objSp.Adicionar_Parametro("@cpdev_fonte", SqlDbType.VarChar, cntFonte_Evento, false);
            objSp.Adicionar_Parametro("@maximo", SqlDbType.Int, iMaximo, false);
            myConexao.Carregar_Stored_Procedure(objSp);

            dtbLog = objSp.Retorno_DataSet.Tables[0];
            dtbLog.Columns.Add("Situacao", typeof(string));
            dtbLog.Columns.Add("Resumo", typeof(string));
            dtbLog.Columns.Add("Opcoes", typeof(string));

            foreach (DataRow objLinha in dtbLog.Rows)
            {
                int iMsg;

                iMsg = objLinha["cpdev_msg_id"] == DBNull.Value ? 0 : Convert.ToInt32(objLinha["cpdev_msg_id"]);

                if (iMsg == eEventos.Custo_Atualizacao_Concluida.ID)
                {
                    objLinha["Situacao"] = "Concluída";
                }
                else if (iMsg == eEventos.Custo_Atualizacao_Nao_Realizada.ID)
                {
                    objLinha["Situacao"] = "Não realizada";
                }
                else if (iMsg == eEventos.Custo_Atualizacao_Erro.ID)
                {
                    objLinha["Situacao"] = "Erro";
                }
                else
                {
                    objLinha["Situacao"] = string.Empty;
                }

                string sMemo;
                string sResumo;
                string sOpcoes;
                int iPosPrefixo;

                sMemo = objLinha["cpdev_memo"] == DBNull.Value ? string.Empty : objLinha["cpdev_memo"].ToString();
                sResumo = sMemo;
                sOpcoes = string.Empty;
                // The last occurrence is used, so the same text inside an error message earlier in
                // the memo does not split it early.
                iPosPrefixo = sMemo.LastIndexOf(cntPrefixo_Opcoes);

                if (iPosPrefixo >= 0)
                {
                    sResumo = sMemo.Substring(0, iPosPrefixo);
                    sOpcoes = sMemo.Substring(iPosPrefixo + cntPrefixo_Opcoes.Length).Trim();
                }

                // For example, "5 produto(s)...\r\n" becomes "5 produto(s)... | ", and the
                // trailing bar and spaces are then removed, leaving "5 produto(s)...".
                objLinha["Resumo"] = sResumo.Replace("\r\n", " | ").Replace("\n", " | ").Trim().TrimEnd('|').Trim();
                objLinha["Opcoes"] = sOpcoes;
            }

            return dtbLog;
        }

        /// <summary>
        /// Resets the result counters and applies the parameter's command timeout. The number of
        /// steps is one plus each optional check that is enabled. Recursion or a negative depth
        /// returns an informational exception before any cost changes. Each level then runs and
        /// commits in its own transaction, so a failure rolls back only the current level and
        /// earlier levels stay updated.
        /// </summary>
        Exception _Processar(Atualizacao_Custo_Parametros objParametros)
        {
            DateTime dtInicio;
            int iTimeoutOriginal = 0;
            bool bTransacaoAberta = false;

            try
            {
                Atualizacao_Custo_Progresso_EventArgs evtArgs;
                int iNivelMin;
                Stored_Procedure objSpNiveis;
                Stored_Procedure objSpAtualizar;

                dtInicio = DateTime.Now;
                objParametros.Produtos_Atualizados = 0;
                objParametros.Nivel_Maximo = 0;
                objParametros.Duracao = TimeSpan.Zero;

                // Saved so the finally block can put it back, which it does only when the saved
                // value is above zero.
                iTimeoutOriginal = myConexao.CommandTimeout;
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                evtArgs = new Atualizacao_Custo_Progresso_EventArgs();
                evtArgs.Etapa_Atual = 0;
                // With both checks enabled, Etapa_Total ends at 3 and the cost update is step 3.
                evtArgs.Etapa_Total = 1;

                if (objParametros.Verificar_Recursividade) evtArgs.Etapa_Total++;
                if (objParametros.Calcular_Profundidade) evtArgs.Etapa_Total++;

                // --- Recursividade ---
                if (objParametros.Verificar_Recursividade)
                {
                    Estrutura_Recursividade objRecursividade;
                    Estrutura_Recursividade_Resultado objResultado;

                    evtArgs.Etapa_Atual++;
                    evtArgs.Etapa_Descricao = "Rastreando recursividade nas fichas técnicas";
                    evtArgs.Progresso_Total = 0;
                    evtArgs.Progresso_Atual = 0;
                    evtArgs.Progresso_Descricao = "Analisando a árvore de materiais...";

                    _Atualizacao_Custo_Progresso(evtArgs);

                    objRecursividade = new Estrutura_Recursividade(mySessao, myConexao);
                    // The result stays on the parameters object for the caller even when no
                    // recursion is found.
                    objResultado = objRecursividade.Detectar(Estrutura_Recursividade.eEscopo.Ficha_Tecnica_Online);
                    objParametros.Recursividade = objResultado;

                    if (objResultado.Existe_Recursividade)
                    {
                        return new MensagemInformativa_Exception(objResultado.Mensagem);
                    }
                }

                // --- Cálculo da profundidade ---
                if (objParametros.Calcular_Profundidade)
                {
                    Stored_Procedure objSpProfundidade;
                    int iNivel;

                    evtArgs.Etapa_Atual++;
                    evtArgs.Etapa_Descricao = "Calculando a profundidade das estruturas";
                    evtArgs.Progresso_Total = 0;
                    evtArgs.Progresso_Atual = 0;
                    evtArgs.Progresso_Descricao = "Ordenando a árvore de materiais...";

                    _Atualizacao_Custo_Progresso(evtArgs);

                    objSpProfundidade = new Stored_Procedure("sp_Negocios_Estrutura_Calcular_Profundidade");
                    objSpProfundidade.Adicionar_Parametro("@max_iteracoes", SqlDbType.Int, cntMax_Iteracoes_Profundidade, false);
                    objSpProfundidade.Adicionar_Parametro_Retorno("@nivel_maximo", SqlDbType.Int);

                    myConexao.Executar_Stored_Procedure(objSpProfundidade);

                    // The procedure's return value. A negative value means the depth calculation
                    // found no stable level.
                    iNivel = Convert.ToInt32(objSpProfundidade.Retorno_Valor);

                    if (iNivel < 0)
                    {
                        return new MensagemInformativa_Exception("O cálculo da profundidade das estruturas não chegou a um resultado estável, o que indica recursividade na ficha técnica (produto que é componente de si mesmo). Nenhum custo foi alterado. Rode a análise de recursividade da ficha técnica para localizar as ocorrências.");
                    }

                    // When the depth step is off, Nivel_Maximo stays at the 0 set above.
                    objParametros.Nivel_Maximo = iNivel;
                }

                // --- Atualização dos custos, nível a nível ---
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Atualizando o custo de reposição dos produtos compostos";
                evtArgs.Progresso_Total = 0;
                evtArgs.Progresso_Atual = 0;
                evtArgs.Progresso_Descricao = "Preparando...";

                _Atualizacao_Custo_Progresso(evtArgs);

                // Level 0 is skipped unless Incluir_Nivel_Zero asks for it.
                iNivelMin = 1;

                if (objParametros.Incluir_Nivel_Zero)
                {
                    iNivelMin = 0;
                }

                objSpNiveis = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Pegar_Niveis");
                objSpNiveis.Adicionar_Parametro("@nivel_minimo", SqlDbType.Int, iNivelMin, false);
                myConexao.Carregar_Stored_Procedure(objSpNiveis);

                // The first pass totals Produtos over all rows, so Progresso_Total is known before
                // any level runs.
                foreach (DataRow objLinha in objSpNiveis.Retorno_DataSet.Tables[0].Rows)
                {
                    evtArgs.Progresso_Total += Convert.ToInt32(objLinha["Produtos"]);
                }

                foreach (DataRow objLinha in objSpNiveis.Retorno_DataSet.Tables[0].Rows)
                {
                    int iNivel;
                    int iQuantidade;

                    iNivel = Convert.ToInt32(objLinha["Nivel"]);
                    iQuantidade = Convert.ToInt32(objLinha["Produtos"]);

                    evtArgs.Progresso_Descricao = $"Apurando o nível {iNivel} da árvore ({iQuantidade} produto(s))...";
                    _Atualizacao_Custo_Progresso(evtArgs);

                    objSpAtualizar = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Processar_Nivel");
                    objSpAtualizar.Adicionar_Parametro("@nivel", SqlDbType.Int, iNivel, false);
                    objSpAtualizar.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, objParametros.Ignorar_Servico, false);
                    objSpAtualizar.Adicionar_Parametro("@ignorar_f6", SqlDbType.Bit, objParametros.Ignorar_Descartavel_F6, false);
                    objSpAtualizar.Adicionar_Parametro("@atualizar_preco_venda", SqlDbType.Bit, objParametros.Atualizar_Preco_Venda, false);
                    objSpAtualizar.Adicionar_Parametro("@ignorar_custo_zero", SqlDbType.Bit, objParametros.Ignorar_Custo_Zero, false);
                    objSpAtualizar.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, Pegar_Usuario_Log(), false);
                    objSpAtualizar.Adicionar_Parametro("@build", SqlDbType.VarChar, Pegar_Build_Log(), false);
                    objSpAtualizar.Adicionar_Parametro("@fonte", SqlDbType.VarChar, objParametros.LOG_Fonte, false);
                    objSpAtualizar.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, objParametros.LOG_Observacoes, false);
                    objSpAtualizar.Adicionar_Parametro_Retorno("@atualizados", SqlDbType.Int);

                    // The transaction wraps only this level and is committed before the next row
                    // is read.
                    myConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    myConexao.Executar_Stored_Procedure(objSpAtualizar);

                    myConexao.Transacao_Commit(false);
                    bTransacaoAberta = false;

                    // Produtos_Atualizados adds the count returned by the procedure, while
                    // Progresso_Atual adds the listed quantity for the level, so the two totals
                    // can differ.
                    objParametros.Produtos_Atualizados += Convert.ToInt32(objSpAtualizar.Retorno_Valor);
                    evtArgs.Progresso_Atual += iQuantidade;

                    _Atualizacao_Custo_Progresso(evtArgs);
                }

                evtArgs.Progresso_Descricao = "Concluído!";
                _Atualizacao_Custo_Progresso(evtArgs);

                objParametros.Duracao = DateTime.Now - dtInicio;

                return null;
            }
            catch
            {
                // Only the level in progress is rolled back, and the exception is rethrown to
                // Processar for logging.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacaoAberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                }

                throw;
            }
            finally
            {
                if (myConexao != null && iTimeoutOriginal > 0)
                {
                    myConexao.CommandTimeout = iTimeoutOriginal;
                }
            }
        }

        /// <summary>
        /// Handlers run synchronously and receive the shared arguments object. Any values a handler
        /// keeps must be copied.
        /// </summary>
        private void _Atualizacao_Custo_Progresso(Atualizacao_Custo_Progresso_EventArgs evtArgs)
        {
            if (CALTARIX_Atualizacao_Custo_Progresso != null)
            {
                CALTARIX_Atualizacao_Custo_Progresso.Invoke(this, evtArgs);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no user or its ID is blank.
        /// </summary>
        private string Pegar_Usuario_Log()
        {
            if (myUsuario == null || String.IsNullOrWhiteSpace(myUsuario.ID))
            {
                return string.Empty;
            }

            return myUsuario.ID;
        }

        /// <summary>
        /// Returns an empty string when there is no session build, and otherwise the build cut to
        /// at most 120 characters.
        /// </summary>
        private string Pegar_Build_Log()
        {
            if (mySessao == null || String.IsNullOrWhiteSpace(mySessao.Build))
            {
                return string.Empty;
            }

            if (mySessao.Build.Length > 120)
            {
                return mySessao.Build.Substring(0, 120);
            }

            return mySessao.Build;
        }
    }
}
