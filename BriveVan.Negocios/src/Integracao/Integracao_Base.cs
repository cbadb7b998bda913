/*
 * Runs an integration as an ordered list of steps on one SQL connection, writes a run log and a
 * log for each step through abstract hooks, and raises start, progress and finish events. Executar
 * reads Etapas once, opens the run log, and runs each step through _Executar_Etapa until one
 * returns an exception. It then closes the run log and runs the optional final step. Failures come
 * back as a returned exception value instead of being thrown, and a SQL error from a step may
 * first be turned into a subclass-defined refusal or a configuration message.
 */
namespace BriveVan.Negocios.Integracao
{
    /// <summary>
    /// Classe abstrata para integrações executadas em etapas, com log e progresso.
    /// </summary>
    public abstract class Integracao_Base : ClasseBaseNegocios
    {
        #region Ctor
        protected Integracao_Base(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }
        #endregion Ctor

        #region Tipos Aninhados
        /// <summary>
        /// Carries the user-facing text built by Mensagem_Configuracao, with the original SQL error
        /// kept as the inner exception.
        /// </summary>
        public class Configuracao_Exception : CALTARIX.Exceptions.MensagemInformativa_Exception
        {
            public Configuracao_Exception(string sMensagem, System.Exception exOriginal)
                : base(sMensagem, exOriginal)
            { }
        }

        /// <summary>
        /// Immutable description of one step. Nome is shown in progress events and in configuration
        /// messages, and the whole object is handed to the subclass hooks.
        /// </summary>
        protected sealed class Etapa
        {
            public Etapa(string sInterface, string sNome)
            {
                Interface = sInterface;
                Nome = sNome;
            }

            public string Interface { get; private set; }
            public string Nome { get; private set; }
        }
        #endregion

        #region Eventos     
        /// <summary>
        /// Raised once per run before the log is opened, with the total number of progress
        /// positions, which counts the final step when there is one.
        /// </summary>
        public event System.EventHandler<CALTARIX_IniciarEventArgs> CALTARIX_Iniciar;

        public class CALTARIX_IniciarEventArgs : System.EventArgs
        {
            public CALTARIX_IniciarEventArgs(int iEtapas)
            {
                Etapas = iEtapas;
            }

            public int Etapas { get; private set; }
        }

        /// <summary>
        /// Raised from the finally block of Executar, so it fires on success, after a failed step
        /// and after an unexpected exception alike.
        /// </summary>
        public event System.EventHandler<System.EventArgs> CALTARIX_Finalizar;

        /// <summary>
        /// Raised before each step and before the final step, with a 1-based position and the same
        /// maximum that was sent to CALTARIX_Iniciar.
        /// </summary>
        public event System.EventHandler<CALTARIX_Atualizar_ProgressoEventArgs> CALTARIX_Atualizar_Progresso;

        public class CALTARIX_Atualizar_ProgressoEventArgs : System.EventArgs
        {
            public CALTARIX_Atualizar_ProgressoEventArgs(int iProgressoAtual, int iProgressoMaximo, string sMensagem)
            {
                ProgressoAtual = iProgressoAtual;
                ProgressoMaximo = iProgressoMaximo;
                Mensagem = sMensagem;
            }

            public int ProgressoAtual { get; private set; }
            public int ProgressoMaximo { get; private set; }
            public string Mensagem { get; private set; } = string.Empty;
        }
        #endregion Eventos

        #region Propriedades Virtuais e Abstratas
        /// <summary>
        /// Nome de exibição do Sistema da Integração, para uso em Mensagens ao Usuário quando ocorrer Erros da Integração com o Sistema.
        /// </summary>
        protected abstract string Nome_Sistema { get; }

        protected abstract System.Collections.Generic.IList<Etapa> Etapas { get; }

        /// <summary>
        /// Texto para exibir no último passo, algo tipo Finalizando; quando nulo, não há passo final.
        /// </summary>
        protected virtual string Nome_Passo_Final
        {
            // Executar reads this up to three times per run, so an override must return the same
            // value each time or the step count and the final-step check will disagree.
            get { return null; }
        }
        #endregion

        /// <summary>
        /// The id returned here is passed to every Log_Etapa_Iniciar call, to Log_Finalizar and to
        /// Executar_Passo_Final.
        /// </summary>
        protected abstract int Log_Iniciar(CALTARIX.ConexaoSqlClient objConexao);
        protected abstract int Log_Etapa_Iniciar(CALTARIX.ConexaoSqlClient objConexao, int iID_Log, Etapa objEtapa);
        /// <summary>
        /// Receives the step log id from Log_Etapa_Iniciar; any exception it throws is caught in
        /// _Executar_Etapa and ends the loop.
        /// </summary>
        protected abstract void Executar_Etapa(CALTARIX.ConexaoSqlClient objConexao, int iID_Etapa, Etapa objEtapa);
        protected abstract void Log_Etapa_Erro(CALTARIX.ConexaoSqlClient objConexao, int iID_Etapa, System.Exception ex);
        protected abstract void Log_Finalizar(CALTARIX.ConexaoSqlClient objConexao, int iID_Log);
        /// <summary>
        /// Runs after Log_Finalizar, even when a step has failed.
        /// </summary>
        protected virtual void Executar_Passo_Final(CALTARIX.ConexaoSqlClient objConexao, int iID_Log) { }

        /// <summary>
        /// First chance to map a SQL error from a step to a specific exception; returning null lets
        /// the configuration check and then the raw error apply.
        /// </summary>
        protected virtual System.Exception Traduzir_Recusa(Microsoft.Data.SqlClient.SqlException exSQL) { return null; }

        #region Logging
        #region Código das mensagens dizendo problemas técnicos de conexão

        /// <summary>
        /// SQL error numbers that Erro_De_Configuracao treats as setup problems rather than as a
        /// fault of the step.
        /// </summary>
        private static readonly int[] cntErros_Configuracao = new[]
        {
            208,
            4060,
            5313,
            7202,
            7303,
            7399
        };

        /// <summary>
        /// Returns false for a null exception; otherwise returns true only when Number is in
        /// cntErros_Configuracao.
        /// </summary>
        protected static bool Erro_De_Configuracao(Microsoft.Data.SqlClient.SqlException exSQL)
        {
            return exSQL != null
                && System.Linq.Enumerable.Contains(cntErros_Configuracao, exSQL.Number);
        }

        /// <summary>
        /// The message has the formatted no-response text with Nome_Sistema and the step name, then
        /// a blank line, the technical-detail header, and the original message on its own line.
        /// </summary>
        protected Configuracao_Exception Mensagem_Configuracao(Etapa objEtapa, System.Exception ex)
        {
            return new Configuracao_Exception(
                string.Format(Idiomas.Mensagens.Integracao_Configuracao_Sem_Resposta, Nome_Sistema, objEtapa.Nome)
                + System.Environment.NewLine + System.Environment.NewLine
                + Idiomas.Mensagens.Integracao_Detalhe_Tecnico + System.Environment.NewLine
                + ex.Message,
            ex);
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns null when everything finished, or the first step failure, possibly translated,
        /// or any exception thrown outside a step, such as one from Log_Iniciar or Log_Finalizar.
        /// </summary>
        public System.Exception Executar()
        {
            System.Exception result = null;
            var objConexao = default(CALTARIX.ConexaoSqlClient);

            try
            {
                System.Collections.Generic.IList<Etapa> cntEtapas = Etapas;
                // For example, three steps plus a final step name give a maximum of 4, and the
                // progress events carry positions 1 to 4.
                int iPasso_Maximo = cntEtapas.Count + (Nome_Passo_Final == null ? 0 : 1);
                int iPasso_Atual = 0;

                objConexao = new CALTARIX.ConexaoSqlClient(this.myString_Conexao);

                this.CALTARIX_Iniciar?.Invoke(this, new CALTARIX_IniciarEventArgs(iPasso_Maximo));

                int iID_Log = Log_Iniciar(objConexao);
                foreach (var objEtapa in cntEtapas)
                {
                    result = _Executar_Etapa(objConexao, iID_Log, ++iPasso_Atual, iPasso_Maximo, objEtapa);

                    if (result != null)
                        break;
                }

                // Also runs after a failed step, so the run log is closed however the loop ended.
                Log_Finalizar(objConexao, iID_Log);

                // The final step is not skipped when result holds a step failure; that failure is
                // still what Executar returns unless the final step throws.
                if (Nome_Passo_Final != null)
                {
                    this.CALTARIX_Atualizar_Progresso?.Invoke(this, new CALTARIX_Atualizar_ProgressoEventArgs(++iPasso_Atual, iPasso_Maximo, Nome_Passo_Final));
                    Executar_Passo_Final(objConexao, iID_Log);
                }
            }
            catch (System.Exception ex)
            {
                // An exception caught here replaces any step failure already held in result.
                return ex;
            }
            finally
            {
                // Closes the connection only when it is open; if the constructor failed,
                // objConexao is still null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                this.CALTARIX_Finalizar?.Invoke(this, System.EventArgs.Empty);
            }

            return result;
        }

        private System.Exception _Executar_Etapa(CALTARIX.ConexaoSqlClient objConexao, int iID_Log, int iPasso_Atual, int iMaximo, Etapa objEtapa)
        {
            this.CALTARIX_Atualizar_Progresso?.Invoke(this, new CALTARIX_Atualizar_ProgressoEventArgs(iPasso_Atual, iMaximo, objEtapa.Nome));

            // Called outside the try, so an error while opening the step log goes to Executar's
            // catch and is not written through Log_Etapa_Erro.
            var iID_Log_Etapa = Log_Etapa_Iniciar(objConexao, iID_Log, objEtapa);
            try
            {
                Executar_Etapa(objConexao, iID_Log_Etapa, objEtapa);
            }
            catch (System.Exception ex)
            {
                // Logs the raw exception before any translation, so the log keeps the original
                // error even when the caller receives a translated one.
                Log_Etapa_Erro(objConexao, iID_Log_Etapa, ex);

                var exSQL = ex as Microsoft.Data.SqlClient.SqlException;
                if (exSQL == null)
                    return ex;

                var exRecusa = Traduzir_Recusa(exSQL);
                if (exRecusa != null)
                    return exRecusa;

                if (Erro_De_Configuracao(exSQL))
                    return Mensagem_Configuracao(objEtapa, exSQL);

                return ex;
            }
            // Null signals success and lets Executar move on to the next step.
            return null;
        }
    }
}
