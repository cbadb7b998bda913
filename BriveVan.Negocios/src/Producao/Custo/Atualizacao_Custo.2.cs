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
    /// <summary>
    /// Service that reprocesses the replacement cost of composite products level by level and logs
    /// each run. The progress event is raised on the calling thread, so subscribers run
    /// synchronously inside the processing.
    /// </summary>
    public class Atualizacao_Custo : ClasseBaseConexao
    {

        /// <summary>
        /// Número máximo de iterações aceito pelo cálculo da profundidade.
        /// </summary>
        private const int cntMax_Iteracoes_Profundidade = 100;

        /// <summary>Fonte do evento registrado no log de eventos.</summary>
        public const string cntFonte_Evento = "BriveVan.Negocios.Producao.Custo.Atualizacao_Custo";

        /// <summary>Prefixo que antecede a linha de opções registrada dentro da mensagem do log.</summary>
        private const string cntPrefixo_Opcoes = "Opções: ";


        /// <summary>Dispara, ao longo do processamento, o andamento global (etapas, níveis e produtos).</summary>
        public event EventHandler<Atualizacao_Custo_Progresso_EventArgs> CALTARIX_Atualizacao_Custo_Progresso;


        /// <summary>
        /// Construtor do Serviço de Atualização de Custo.
        /// </summary>
        /// <param name="objSessao">clsSessao (obrigatório)</param>
        public Atualizacao_Custo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor do Serviço de Atualização de Custo.
        /// </summary>
        /// <param name="objSessao">clsSessao (obrigatório)</param>
        /// <param name="sString_Conexao">Connection string para operações com banco de dados (opcional)</param>
        public Atualizacao_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor do Serviço de Atualização de Custo.
        /// </summary>
        /// <param name="objSessao">clsSessao (obrigatório)</param>
        /// <param name="objConexao">Objeto de conexão com banco de dados (opcional)</param>
        public Atualizacao_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }



        /// <summary>
        /// Reprocessa o custo de reposição dos produtos compostos, nível a nível da árvore de materiais,
        /// e registra a execução no log de eventos.<br />
        /// Retorna <c>null</c> quando o processamento é concluído, ou a exceção informativa que explica
        /// por que nada foi alterado.
        /// </summary>
        public Exception Processar(Atualizacao_Custo_Parametros objParametros)
        {
            // A null parameter object is replaced by defaults, so the caller cannot read results
            // back from it in that case.
            if (objParametros == null) objParametros = new Atualizacao_Custo_Parametros();

            // Start time is taken before processing so the logged duration also covers the failure
            // path.
            DateTime dtInicio = DateTime.Now;
            Exception exResultado;
            try
            {
                // A returned exception means a planned abort with nothing changed (recursion found
                // or depth unstable); a thrown exception means an actual failure.
                exResultado = _Processar(objParametros);
            }
            catch (Exception ex)
            {
                // A falha na gravação do log não pode substituir a exceção original
                try { Registrar_Execucao(null, eEventos.Custo_Atualizacao_Erro, objParametros, dtInicio, ex.Message); }
                catch (Exception exLog) { ex.Data["Falha_Registro_Evento"] = exLog.Message; }
                // The original exception is rethrown with its stack intact; a logging failure only
                // adds a Data entry to it.
                throw;
            }

            // Success and planned-abort runs are logged on the service connection, while the error
            // path above opens its own connection, since the service connection may be in a broken
            // state after a failure.
            try
            {
                if (exResultado == null)
                {
                    // Counts use the "N0" format (thousand separators, no decimals). Duration uses
                    // hh:mm:ss, so a run of 25 hours shows as "01:00:00" because the days part is
                    // dropped.
                    string sResumo = string.Format("{0} produto(s) com o custo de reposição atualizado. Profundidade máxima das estruturas: {1}. Duração: {2}.",
                        objParametros.Produtos_Atualizados.ToString("N0"), objParametros.Nivel_Maximo.ToString("N0"), objParametros.Duracao.ToString(@"hh\:mm\:ss"));
                    Registrar_Execucao(myConexao, eEventos.Custo_Atualizacao_Concluida, objParametros, dtInicio, sResumo);
                }
                else
                {
                    Registrar_Execucao(myConexao, eEventos.Custo_Atualizacao_Nao_Realizada, objParametros, dtInicio, exResultado.Message);
                }
            }
            catch (Exception exLog)
            {
                // When logging fails, the message still tells the user whether the costs were
                // changed, because the level transactions were already committed or never started.
                string sSituacao = exResultado == null ? "foi concluído e o custo foi atualizado" : "não foi realizado e nada foi alterado";
                throw new Exception("O processamento " + sSituacao + ", mas não foi possível gravar o registro da execução no log: " + exLog.Message, exLog);
            }

            // Null on success, otherwise the informative exception, which is returned and not
            // thrown.
            return exResultado;
        }



        /// <summary>
        /// Registra o evento dessa execução do reprocesso de custo no log de eventos, com a origem,
        /// a duração, os resultados e as opções utilizadas.<br />
        /// Sem conexão informada, abre uma conexão à parte, fechada ao final; a gravação é feita em transação própria.
        /// </summary>
        private void Registrar_Execucao(ConexaoSqlClient objConexao, eEventos Evento, Atualizacao_Custo_Parametros objParametros, DateTime dtInicio, string sResumo)
        {
            // These flags record what this method itself opened, so the catch and finally only
            // undo its own connection and transaction.
            bool bFechar = false;
            bool bTransacao = false;

            try
            {
                // With no connection given (the error path), a separate connection is opened from
                // the logon connection string and is always closed in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // A origem deve ser identificada pelo chamador
                string sOrigem = string.IsNullOrWhiteSpace(objParametros.LOG_Origem) ? "Não informada" : objParametros.LOG_Origem.Trim();
                // The origin is cut to 30 characters, likely to fit the origin column of the event
                // log.
                if (sOrigem.Length > 30) sOrigem = sOrigem.Substring(0, 30);

                // hh:mm:ss drops whole days, as in the summary.
                string sDuracao = (DateTime.Now - dtInicio).ToString(@"hh\:mm\:ss");
                // The memo is the summary, then a line starting with cntPrefixo_Opcoes. Pegar_Log
                // splits on the last occurrence of that prefix, so this layout and the prefix must
                // stay in step with it.
                string sMemo = sResumo + Environment.NewLine + cntPrefixo_Opcoes + objParametros.Pegar_Linha_Comando_Equivalente();

                // The event is written in its own transaction, separate from the level
                // transactions, which are already committed by this point.
                objConexao.Transacao_Begin();
                bTransacao = true;

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, cntFonte_Evento, sOrigem, string.Empty, sMemo, null,
                    new KeyValuePair<string, string>("Origem", sOrigem),
                    new KeyValuePair<string, string>("Duração", sDuracao),
                    new KeyValuePair<string, string>("Produtos_Atualizados", objParametros.Produtos_Atualizados.ToString("N0")),
                    new KeyValuePair<string, string>("Profundidade_Máxima", objParametros.Nivel_Maximo.ToString("N0")),
                    new KeyValuePair<string, string>("Rastrear_Recursividade", Sim_Nao(objParametros.Verificar_Recursividade)),
                    new KeyValuePair<string, string>("Calcular_Profundidade", Sim_Nao(objParametros.Calcular_Profundidade)),
                    new KeyValuePair<string, string>("Incluir_Nível_Zero", Sim_Nao(objParametros.Incluir_Nivel_Zero)),
                    new KeyValuePair<string, string>("Atualizar_Preço_Venda", Sim_Nao(objParametros.Atualizar_Preco_Venda)),
                    new KeyValuePair<string, string>("Ignorar_Serviço", Sim_Nao(objParametros.Ignorar_Servico)),
                    new KeyValuePair<string, string>("Ignorar_Descartável_F6", Sim_Nao(objParametros.Ignorar_Descartavel_F6)),
                    new KeyValuePair<string, string>("Ignorar_Custo_Zero", Sim_Nao(objParametros.Ignorar_Custo_Zero)));

                objConexao.Transacao_Commit(false);
                bTransacao = false;
            }
            catch
            {
                // Rollback happens only if Begin succeeded and Commit was not reached, and only
                // while the connection is still open.
                if (objConexao?.Estado_Conexao == ConnectionState.Open && bTransacao) objConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }
        /// <summary>
        /// Yes/No text for the option flags recorded in the event.
        /// </summary>
        private static string Sim_Nao(bool bValor)
        {
            return bValor ? "Sim" : "Não";
        }

        /// <summary>
        /// Retorna o histórico de reprocessos de custo registrado no log de eventos, com a situação, o resumo
        /// e a linha de opções desmembrados do texto salvo.
        /// </summary>
        /// <param name="iMaximo">Limite de registros retornados (mais recentes)</param>
        public DataTable Pegar_Log(int iMaximo = 200)
        {
            // Reads back only events whose source is cntFonte_Evento, so renaming that constant
            // hides the earlier history.
            Stored_Procedure objStp = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Pegar_Log");
            objStp.Adicionar_Parametro("@cpdev_fonte", SqlDbType.VarChar, cntFonte_Evento);
            objStp.Adicionar_Parametro("@maximo", SqlDbType.Int, iMaximo);

            myConexao.Carregar_Stored_Procedure(objStp);

            // The three derived columns are added to the returned table and filled row by row.
            // They are not stored anywhere.
            DataTable dtb = objStp.Retorno_DataSet.Tables[0];
            dtb.Columns.Add("Situacao", typeof(string));
            dtb.Columns.Add("Resumo", typeof(string));
            dtb.Columns.Add("Opcoes", typeof(string));

            foreach (DataRow linha in dtb.Rows)
            {
                // A null message ID becomes 0, which matches none of the three events and leaves
                // Situacao empty.
                int iEvtID = linha["cpdev_msg_id"] == DBNull.Value ? 0 : Convert.ToInt32(linha["cpdev_msg_id"]);
                if (iEvtID == ((Evento_Enumeration)eEventos.Custo_Atualizacao_Concluida).ID) linha["Situacao"] = "Concluída";
                else if (iEvtID == ((Evento_Enumeration)eEventos.Custo_Atualizacao_Nao_Realizada).ID) linha["Situacao"] = "Não realizada";
                else if (iEvtID == ((Evento_Enumeration)eEventos.Custo_Atualizacao_Erro).ID) linha["Situacao"] = "Erro";
                else linha["Situacao"] = string.Empty;

                string sMemo = linha["cpdev_memo"] == DBNull.Value ? string.Empty : linha["cpdev_memo"].ToString();

                string sResumo = sMemo;
                string sOpcoes = string.Empty;

                // LastIndexOf is used so that an error message which happens to contain the prefix
                // text does not split the memo early.
                int iPos = sMemo.LastIndexOf(cntPrefixo_Opcoes);
                if (iPos >= 0)
                {
                    sResumo = sMemo.Substring(0, iPos);
                    sOpcoes = sMemo.Substring(iPos + cntPrefixo_Opcoes.Length).Trim();
                }

                // Line breaks become " | " so the summary fits on one grid row, and trailing
                // separators are trimmed away.
                linha["Resumo"] = sResumo.Replace("\r\n", " | ").Replace("\n", " | ").Trim().TrimEnd('|').Trim();
                linha["Opcoes"] = sOpcoes;
            }

            return dtb;
        }



        /// <summary>
        /// Runs the steps in this order: recursion check, then depth, then the update level by
        /// level. Each level commits before the next starts, so an error partway through leaves the
        /// lower levels already updated.
        /// </summary>
        private Exception _Processar(Atualizacao_Custo_Parametros objParametros)
        {
            // Zero means the timeout was never captured, so finally does not restore it.
            int iTimeout = 0;
            bool bTransacao = false;

            try
            {
                DateTime dtInicio = DateTime.Now;

                // Zera os resultados da execução para o reuso do mesmo objeto de parâmetros não acumular números de uma execução para a outra
                objParametros.Produtos_Atualizados = 0;
                objParametros.Nivel_Maximo = 0;
                objParametros.Duracao = TimeSpan.Zero;

                // O Command Timeout é ajustado durante o processamento e retornado ao valor anterior no finally
                iTimeout = myConexao.CommandTimeout;
                // The long timeout (3600 s by default) applies to every command on this connection
                // until finally restores it.
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                Atualizacao_Custo_Progresso_EventArgs poEvtProgresso = new Atualizacao_Custo_Progresso_EventArgs();
                poEvtProgresso.Etapa_Atual = 0;
                poEvtProgresso.Etapa_Total = 1;
                // The update step always counts, so the step total is 1 to 3 depending on the
                // options.
                if (objParametros.Verificar_Recursividade) poEvtProgresso.Etapa_Total++;
                if (objParametros.Calcular_Profundidade) poEvtProgresso.Etapa_Total++;

                // Havendo recursividade na ficha técnica, nada é alterado; o resultado da análise fica nos parâmetros
                if (objParametros.Verificar_Recursividade)
                {
                    poEvtProgresso.Etapa_Atual++;
                    poEvtProgresso.Etapa_Descricao = "Rastreando recursividade nas fichas técnicas";
                    poEvtProgresso.Progresso_Total = 0;
                    poEvtProgresso.Progresso_Atual = 0;
                    poEvtProgresso.Progresso_Descricao = "Analisando a árvore de materiais...";
                    Disparar_Progresso(poEvtProgresso);

                    Estrutura_Recursividade objRecursividade = new Estrutura_Recursividade(mySessao, myConexao);
                    Estrutura_Recursividade_Resultado objResultado = objRecursividade.Detectar(Estrutura_Recursividade.eEscopo.Ficha_Tecnica_Online);
                    objParametros.Recursividade = objResultado;

                    if (objResultado.Existe_Recursividade)
                    {
                        // Returned, not thrown, so Processar logs it as "not performed" and the
                        // caller can show the message without treating it as a failure.
                        return new MensagemInformativa_Exception(objResultado.Mensagem);
                    }
                }

                // Um nível máximo negativo indica que o cálculo da profundidade não estabilizou
                if (objParametros.Calcular_Profundidade)
                {
                    poEvtProgresso.Etapa_Atual++;
                    poEvtProgresso.Etapa_Descricao = "Calculando a profundidade das estruturas";
                    poEvtProgresso.Progresso_Total = 0;
                    poEvtProgresso.Progresso_Atual = 0;
                    poEvtProgresso.Progresso_Descricao = "Ordenando a árvore de materiais...";
                    Disparar_Progresso(poEvtProgresso);

                    Stored_Procedure spProfundidade = new Stored_Procedure("sp_Negocios_Estrutura_Calcular_Profundidade");
                    // The iteration cap is passed as a parameter. A negative result means the
                    // procedure reached the cap without the levels settling.
                    spProfundidade.Adicionar_Parametro("@max_iteracoes", SqlDbType.Int, cntMax_Iteracoes_Profundidade);
                    spProfundidade.Adicionar_Parametro_Retorno("@nivel_maximo", SqlDbType.Int);
                    myConexao.Executar_Stored_Procedure(spProfundidade);

                    // Nivel_Maximo stays 0 when the depth step is off, so the logged depth then
                    // reads 0.
                    int iNivelMaximo = Convert.ToInt32(spProfundidade.Retorno_Valor);
                    if (iNivelMaximo < 0)
                    {
                        return new MensagemInformativa_Exception("O cálculo da profundidade das estruturas não chegou a um resultado estável, o que indica recursividade na ficha técnica (produto que é componente de si mesmo). Nenhum custo foi alterado. Rode a análise de recursividade da ficha técnica para localizar as ocorrências.");
                    }

                    objParametros.Nivel_Maximo = iNivelMaximo;
                }

                // A atualização é feita nível a nível, cada nível em transação própria.
                poEvtProgresso.Etapa_Atual++;
                poEvtProgresso.Etapa_Descricao = "Atualizando o custo de reposição dos produtos compostos";
                poEvtProgresso.Progresso_Total = 0;
                poEvtProgresso.Progresso_Atual = 0;
                poEvtProgresso.Progresso_Descricao = "Preparando...";
                Disparar_Progresso(poEvtProgresso);

                // Level 0 is skipped by default. Incluir_Nivel_Zero adds it.
                int iNivelMinimo = objParametros.Incluir_Nivel_Zero ? 0 : 1;

                Stored_Procedure spNiveis = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Pegar_Niveis");
                spNiveis.Adicionar_Parametro("@nivel_minimo", SqlDbType.Int, iNivelMinimo);
                myConexao.Carregar_Stored_Procedure(spNiveis);

                // Total de produtos é pré calculado para a barra de progresso refletir o avanço por produtos, não por níveis
                foreach (DataRow linha in spNiveis.Retorno_DataSet.Tables[0].Rows)
                {
                    // Example: three levels with 10, 5 and 2 products give a total of 17, and the
                    // bar moves 10, then 15, then 17.
                    poEvtProgresso.Progresso_Total += Convert.ToInt32(linha["Produtos"]);
                }

                // Rows are processed in the order the procedure returns them. A level's cost
                // depends on the levels below it, so that ordering must be kept.
                foreach (DataRow linha in spNiveis.Retorno_DataSet.Tables[0].Rows)
                {
                    int iNivel = Convert.ToInt32(linha["Nivel"]);
                    int iProdutos = Convert.ToInt32(linha["Produtos"]);

                    poEvtProgresso.Progresso_Descricao = string.Format("Apurando o nível {0} da árvore ({1} produto(s))...", iNivel, iProdutos);
                    Disparar_Progresso(poEvtProgresso);

                    Stored_Procedure spNivel = new Stored_Procedure("sp_Negocios_Atualizacao_Custo_Processar_Nivel");
                    spNivel.Adicionar_Parametro("@nivel", SqlDbType.Int, iNivel);
                    spNivel.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, objParametros.Ignorar_Servico);
                    spNivel.Adicionar_Parametro("@ignorar_f6", SqlDbType.Bit, objParametros.Ignorar_Descartavel_F6);
                    spNivel.Adicionar_Parametro("@atualizar_preco_venda", SqlDbType.Bit, objParametros.Atualizar_Preco_Venda);
                    spNivel.Adicionar_Parametro("@ignorar_custo_zero", SqlDbType.Bit, objParametros.Ignorar_Custo_Zero);
                    spNivel.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, Pegar_Usuario_Log());
                    spNivel.Adicionar_Parametro("@build", SqlDbType.VarChar, Pegar_Build_Log());
                    spNivel.Adicionar_Parametro("@fonte", SqlDbType.VarChar, objParametros.LOG_Fonte);
                    spNivel.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, objParametros.LOG_Observacoes);
                    spNivel.Adicionar_Parametro_Retorno("@atualizados", SqlDbType.Int);

                    myConexao.Transacao_Begin();
                    // The flag marks an open transaction, so the outer catch rolls back only the
                    // level that was being processed.
                    bTransacao = true;

                    myConexao.Executar_Stored_Procedure(spNivel);
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    // Counts the rows the procedure reports as updated, which can be lower than
                    // iProdutos when zero-cost or ignored products are skipped.
                    objParametros.Produtos_Atualizados += Convert.ToInt32(spNivel.Retorno_Valor);

                    poEvtProgresso.Progresso_Atual += iProdutos;
                    Disparar_Progresso(poEvtProgresso);
                }

                poEvtProgresso.Progresso_Descricao = "Concluído!";
                Disparar_Progresso(poEvtProgresso);

                objParametros.Duracao = DateTime.Now - dtInicio;

                return null;
            }
            catch
            {
                if (myConexao?.Estado_Conexao == ConnectionState.Open && bTransacao) myConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                // Restored even on an early return or an exception, so the shared connection keeps
                // its previous timeout.
                if (myConexao != null && iTimeout > 0) myConexao.CommandTimeout = iTimeout;
            }
        }

        /// <summary>
        /// Dispara o evento de progresso para quem estiver assinado.
        /// </summary>
        private void Disparar_Progresso(Atualizacao_Custo_Progresso_EventArgs evtArgs)
        {
            CALTARIX_Atualizacao_Custo_Progresso?.Invoke(this, evtArgs);
        }

        private string Pegar_Usuario_Log()
        {
            // An empty string is sent when there is no user, so the procedure never receives null.
            return myUsuario == null || string.IsNullOrWhiteSpace(myUsuario.ID) ? string.Empty : myUsuario.ID;
        }
        private string Pegar_Build_Log()
        {
            if (mySessao == null || string.IsNullOrWhiteSpace(mySessao.Build)) return string.Empty;
            // The build text is cut to 120 characters, likely to fit the log column.
            return mySessao.Build.Length > 120 ? mySessao.Build.Substring(0, 120) : mySessao.Build;
        }
    }
}
