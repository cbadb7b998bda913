/*
 * Exports data by running a fixed series of stored procedures on the base class's connection,
 * logging each step and raising progress events. A run first creates a log header whose returned
 * key is kept in myID_Log, and every later step writes detail rows against it through
 * Registrar_LOG, so the header call must come first. Exportar runs 21 procedures through _Executar
 * and then derives lot classes from temperature ranges in C#. Exportar_NOVO runs mostly the same
 * procedures and hands lot classes to a 22nd procedure. Both stop at the first failure and return
 * that exception instead of throwing, and CALTARIX_Finalizar is raised only when every step
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Integracao.Linter
{
    public class Drummer : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Progress maximum passed to CALTARIX_Iniciar and to every step. Keep it equal to the
        /// number of steps in Exportar_NOVO.
        /// </summary>
        private const int cntMaximoEtapas = 22;
        /// <summary>
        /// Key of the log header row for the current run. It stays -1 until
        /// sp_Drummer_LOG_Adicionar returns a key, each run overwrites it, and Registrar_LOG sends
        /// it with every detail row.
        /// </summary>
        private int myID_Log = -1;

        /// <summary>
        /// Carries the total step count, raised once at the start of a run so a listener can size
        /// its progress display. Both export methods pass cntMaximoEtapas.
        /// </summary>
        public class CALTARIX_IniciarEventArgs : EventArgs
        {
            public int Etapas { get; private set; } = 0;

            public CALTARIX_IniciarEventArgs(int iEtapas)
            {
                this.Etapas = iEtapas;
            }
        }

        /// <summary>
        /// Progress report for one step or one processed row. In the step sequence the maximum is
        /// cntMaximoEtapas; in Exportar's lot-class phases it is that phase's row or item count, so
        /// the maximum can change within one run.
        /// </summary>
        public class CALTARIX_Atualizar_ProgressoEventArgs : EventArgs
        {
            public int ProgressoAtual { get; private set; } = 0;
            public int ProgressoMaximo { get; private set; } = 0;
            public string Mensagem { get; private set; } = string.Empty;

            public CALTARIX_Atualizar_ProgressoEventArgs(int iProgressoAtual, int iProgressoMaximo, string sMensagem)
            {
                this.ProgressoAtual = iProgressoAtual;
                this.ProgressoMaximo = iProgressoMaximo;
                this.Mensagem = sMensagem;
            }
        }

        /// <summary>
        /// Raised before the log header is created, so it fires even when the run fails at once.
        /// </summary>
        public event EventHandler<CALTARIX_IniciarEventArgs> CALTARIX_Iniciar;
        /// <summary>
        /// Raised only after the last step succeeds; any early return of an exception skips it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Finalizar;
        /// <summary>
        /// Raised before each step runs and, in Exportar, once more after each processed row.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_ProgressoEventArgs> CALTARIX_Atualizar_Progresso;

        /// <summary>
        /// The constructors pass session and connection to ClasseBaseConexao, which supplies the
        /// mySessao and myConexao used by every step.
        /// </summary>
        public Drummer(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Drummer(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Drummer(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Runs the export steps and then derives lot classes in this process. Returns null on
        /// success, or the first exception caught while creating the log header or by a step or
        /// class phase.
        /// </summary>
        public Exception Exportar()
        {
            // Holds the result of each step; null means the step succeeded and the next one may
            // run.
            Exception ex;
            CALTARIX_IniciarEventArgs e = new CALTARIX_IniciarEventArgs(cntMaximoEtapas);
            CALTARIX_Iniciar?.Invoke(this, e);

            // Creates this run's log header with the session ID and reads the new key from the
            // return parameter. If this fails nothing has been logged yet, so the exception is
            // returned without calling Registrar_LOG.
            var sp_LOG = new CALTARIX.Stored_Procedure("sp_Drummer_LOG_Adicionar");
            try
            {
                sp_LOG.Adicionar_Parametro("@drlog_sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);
                sp_LOG.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                this.myConexao.Executar_Stored_Procedure(sp_LOG);
                this.myID_Log = Convert.ToInt32(sp_LOG.Retorno_Valor);
            }
            catch (Exception exLog)
            {
                return exLog;
            }

            // Limpar dados anteriores
            ex = this._Executar(1, "sp_Drummer_Reset", "Limpando dados anteriores...");
            // Reset must succeed before any export step runs. Each step number is also its
            // progress value, so steps 1 to 21 report 1 to 21 of 22, and the lot-class phases
            // below report against their own counts.
            if (ex != null) return ex;

            // Exportar dados
            ex = this._Executar(2, "sp_Drummer_Paradas", "EXPORTANDO: Paradas");
            if (ex != null) return ex;
            ex = this._Executar(3, "sp_Drummer_Funcionarios", "EXPORTANDO: Funcionários");
            if (ex != null) return ex;
            ex = this._Executar(4, "sp_Drummer_Centro_Trabalho", "EXPORTANDO: Centros de Trabalho");
            if (ex != null) return ex;
            ex = this._Executar(5, "sp_Drummer_Recurso", "EXPORTANDO: Recursos");
            if (ex != null) return ex;
            ex = this._Executar(6, "sp_Drummer_Itens", "EXPORTANDO: Itens");
            if (ex != null) return ex;
            ex = this._Executar(7, "sp_Drummer_Roteiros", "EXPORTANDO: Roteiros");
            if (ex != null) return ex;
            ex = this._Executar(8, "sp_Drummer_Estruturas", "EXPORTANDO: Estruturas");
            if (ex != null) return ex;
            ex = this._Executar(9, "sp_Drummer_Clientes", "EXPORTANDO: Clientes");
            if (ex != null) return ex;
            ex = this._Executar(10, "sp_Drummer_Fornecedores", "EXPORTANDO: Fornecedores");
            if (ex != null) return ex;
            ex = this._Executar(11, "sp_Drummer_Pedidos_Compra", "EXPORTANDO: Pedidos de Compra");
            if (ex != null) return ex;
            ex = this._Executar(12, "sp_Drummer_Ordens_Producao", "EXPORTANDO: Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(13, "sp_Drummer_Estoque", "EXPORTANDO: Estoque");
            if (ex != null) return ex;
            ex = this._Executar(14, "sp_Drummer_Pedidos_Venda", "EXPORTANDO: Pedidos de Venda");
            if (ex != null) return ex;
            ex = this._Executar(15, "sp_Drummer_Operacoes_Ordens_Producao", "EXPORTANDO: Operações de Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(16, "sp_Drummer_Necessidades_Ordens_Producao", "EXPORTANDO: Necessidades de Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(17, "sp_Drummer_Apontamento_Ordens_Producao", "EXPORTANDO: Apontamentos Produtivos");
            if (ex != null) return ex;
            ex = this._Executar(18, "sp_Drummer_Apontamento_Paradas", "EXPORTANDO: Apontamentos de Improdutivos");
            if (ex != null) return ex;
            ex = this._Executar(19, "sp_Drummer_Restricoes_Secundarias", "EXPORTANDO: Restrições Secundárias");
            if (ex != null) return ex;
            ex = this._Executar(20, "sp_Drummer_Indisponibilidade_Restricoes", "EXPORTANDO: Indisponibilidade Restrições");
            if (ex != null) return ex;
            ex = this._Executar(21, "sp_Drummer_Ajustes_Finais", "EXPORTANDO: Ajustes Finais");
            if (ex != null) return ex;

            // Collects every Material:temperature pair produced by both class phases. It is shared
            // between them and de-duplicated in the third phase before insertion.
            List<string> dados = new List<string>();

            // Gerar o DataSet para tratamento das classes de lote
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Drummer_Pegar_Classe_Lote");
            // This phase reads table 0 of the loaded DataSet and the next phase reads table 1 of
            // the same one, so one load serves both.
            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                this.myConexao.Carregar_Stored_Procedure(sp);
                int itens = 0;
                string sAcao = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                // The first event reports 0 of the row count so a listener can reset its bar to
                // this phase's maximum.
                var e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, sp.Retorno_DataSet.Tables[0].Rows.Count, sAcao);
                CALTARIX_Atualizar_Progresso?.Invoke(this, e2);

                foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    string classe = string.Empty;

                    // Convert.ToDecimal throws on DBNull, which ends the phase through the catch
                    // below and returns that exception.
                    decimal tempMin = Convert.ToDecimal(row["dritn_temperatura_minima"]);
                    decimal tempMax = Convert.ToDecimal(row["dritn_temperatura_maxima"]);
                    // Number of ten-degree lot classes for the row's temperature range, counting
                    // both ends. Example: min 2, max 25 gives (23 / 10) = 2.3, which
                    // Math.Truncate cuts to 2, plus 1 gives 3 classes: 2, 12 and 22. A range
                    // such as 0 to 15 gives 1.5, which is cut to 1, so the last class is 10
                    // and none lies past the maximum.
                    var indc = Convert.ToInt16(Math.Truncate((tempMax - tempMin) / 10)) + 1;

                    // Handles a maximum far below the minimum: min 30, max 5 gives -25 / 10 =
                    // -2.5, truncated to -2, plus 1 is -1, so the row gets no class and is only
                    // counted. Min 10, max 5 gives 0 + 1 = 1 class at 10. A range too wide for
                    // Int16 makes Convert.ToInt16 throw, and the catch returns it.
                    if (indc > 0)
                    {
                        for (int i = 0; i < indc; i++)
                        {
                            // Builds the comma-separated list stored on the row while adding each
                            // pair to dados; for Material M, min 2, max 25 the list becomes
                            // M:2,M:12,M:22. string.Format uses the current culture, so a
                            // fractional temperature is written with that culture's decimal
                            // separator.
                            classe += string.Format("{0}:{1},", row["Material"], tempMin + (i * 10));
                            dados.Add(string.Format("{0}:{1}", row["Material"], tempMin + (i * 10)));
                        }
                        // Removes the trailing comma; indc > 0 guarantees at least one entry, so
                        // the string is never empty here.
                        classe = classe.Substring(0, classe.Length - 1);
                        // Writes the class list back to the row identified by droop_id, one call
                        // per row.
                        var sp2 = new CALTARIX.Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Operacoes_Ordens_Producao");
                        sp2.Adicionar_Parametro("@droop_id", System.Data.SqlDbType.Int, Convert.ToInt32(row["droop_id"]));
                        sp2.Adicionar_Parametro("@classe", System.Data.SqlDbType.VarChar, classe);
                        this.myConexao.Executar_Stored_Procedure(sp2);
                    }

                    // Every row is counted, classified or not, so the last event always reaches
                    // the row count.
                    itens++;
                    e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, sp.Retorno_DataSet.Tables[0].Rows.Count, sAcao);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, e2);
                }
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            } catch (Exception exc)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", exc.Message);
                return exc;
            }

            // Same derivation as above for table 1, writing each list to the row identified by
            // drrot_id; its pairs join the same dados list.
            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", "INÍCIO EXECUÇÃO");
                int itens = 0;
                string sAcao = "Apurando Classe de Lote: Drummer_Roteiros";
                // Relies on sp having been loaded by the previous phase, which returns on any
                // failure, so this phase never runs with an unloaded DataSet.
                var e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, sp.Retorno_DataSet.Tables[1].Rows.Count, sAcao);
                CALTARIX_Atualizar_Progresso?.Invoke(this, e2);

                foreach (DataRow row in sp.Retorno_DataSet.Tables[1].Rows)
                {
                    string classe = string.Empty;

                    decimal tempMin = Convert.ToDecimal(row["dritn_temperatura_minima"]);
                    decimal tempMax = Convert.ToDecimal(row["dritn_temperatura_maxima"]);
                    var indc = Convert.ToInt16(Math.Truncate((tempMax - tempMin) / 10)) + 1;

                    if (indc > 0)
                    {
                        for (int i = 0; i < indc; i++)
                        {
                            classe += string.Format("{0}:{1},", row["Material"], tempMin + (i * 10));
                            dados.Add(string.Format("{0}:{1}", row["Material"], tempMin + (i * 10)));
                        }
                        classe = classe.Substring(0, classe.Length - 1);
                        var sp2 = new CALTARIX.Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Roteiros");
                        sp2.Adicionar_Parametro("@drrot_id", System.Data.SqlDbType.Int, Convert.ToInt32(row["drrot_id"]));
                        sp2.Adicionar_Parametro("@classe", System.Data.SqlDbType.VarChar, classe);
                        this.myConexao.Executar_Stored_Procedure(sp2);
                    }

                    itens++;
                    e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, sp.Retorno_DataSet.Tables[1].Rows.Count, sAcao);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, e2);
                }
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", "EXECUÇÃO OK");
            }
            catch (Exception exc)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", exc.Message);
                return exc;
            }

            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                // Distinct drops pairs repeated across rows or across both tables, so each
                // Material:temperature is sent once.
                var dados2 = dados.Distinct().ToList();
                int itens = 0;
                string sAcao = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                var e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, dados2.Count, sAcao);
                CALTARIX_Atualizar_Progresso?.Invoke(this, e2);

                foreach (var item in dados2)
                {
                    // Each pair is sent as the @drcll_id value of its own call.
                    var sp2 = new CALTARIX.Stored_Procedure("sp_Drummer_Inserir_Classes_Lote");
                    sp2.Adicionar_Parametro("@drcll_id", System.Data.SqlDbType.VarChar, item);
                    // A failed insert for one pair is swallowed and the loop moves on, so the
                    // outer catch is reached only by exceptions from other calls such as logging
                    // or event handlers.
                    try
                    {
                        this.myConexao.Executar_Stored_Procedure(sp2);
                    }
                    catch { }

                    itens++;
                    e2 = new CALTARIX_Atualizar_ProgressoEventArgs(itens, dados2.Count, sAcao);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, e2);
                }
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception exc)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", exc.Message);
                return exc;
            }

            // Finalizou
            CALTARIX_Finalizar?.Invoke(this, new EventArgs());
            // Null tells the caller the whole run succeeded.
            return null;
        }

        /// <summary>
        /// Same header, reset and export sequence as Exportar, but with the _NOVO reset, operations
        /// and production-record procedures, and with lot classes derived by a 22nd stored
        /// procedure instead of in this process, so every progress event uses cntMaximoEtapas as
        /// its maximum. Returns null on success or the first exception.
        /// </summary>
        public Exception Exportar_NOVO()
        {
            Exception ex;
            CALTARIX_IniciarEventArgs e = new CALTARIX_IniciarEventArgs(cntMaximoEtapas);
            CALTARIX_Iniciar?.Invoke(this, e);

            var sp_LOG = new CALTARIX.Stored_Procedure("sp_Drummer_LOG_Adicionar");
            try
            {
                sp_LOG.Adicionar_Parametro("@drlog_sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);
                sp_LOG.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                this.myConexao.Executar_Stored_Procedure(sp_LOG);
                this.myID_Log = Convert.ToInt32(sp_LOG.Retorno_Valor);
            }
            catch (Exception exLog)
            {
                return exLog;
            }

            // Limpar dados anteriores
            ex = this._Executar(1, "sp_Drummer_Reset_NOVO", "Limpando dados anteriores...");
            if (ex != null) return ex;

            // Exportar dados
            ex = this._Executar(2, "sp_Drummer_Paradas", "EXPORTANDO: Paradas");
            if (ex != null) return ex;
            ex = this._Executar(3, "sp_Drummer_Funcionarios", "EXPORTANDO: Funcionários");
            if (ex != null) return ex;
            ex = this._Executar(4, "sp_Drummer_Centro_Trabalho", "EXPORTANDO: Centros de Trabalho");
            if (ex != null) return ex;
            ex = this._Executar(5, "sp_Drummer_Recurso", "EXPORTANDO: Recursos");
            if (ex != null) return ex;
            ex = this._Executar(6, "sp_Drummer_Itens", "EXPORTANDO: Itens");
            if (ex != null) return ex;
            ex = this._Executar(7, "sp_Drummer_Roteiros", "EXPORTANDO: Roteiros");
            if (ex != null) return ex;
            ex = this._Executar(8, "sp_Drummer_Estruturas", "EXPORTANDO: Estruturas");
            if (ex != null) return ex;
            ex = this._Executar(9, "sp_Drummer_Clientes", "EXPORTANDO: Clientes");
            if (ex != null) return ex;
            ex = this._Executar(10, "sp_Drummer_Fornecedores", "EXPORTANDO: Fornecedores");
            if (ex != null) return ex;
            ex = this._Executar(11, "sp_Drummer_Pedidos_Compra", "EXPORTANDO: Pedidos de Compra");
            if (ex != null) return ex;
            ex = this._Executar(12, "sp_Drummer_Ordens_Producao", "EXPORTANDO: Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(13, "sp_Drummer_Estoque", "EXPORTANDO: Estoque");
            if (ex != null) return ex;
            ex = this._Executar(14, "sp_Drummer_Pedidos_Venda", "EXPORTANDO: Pedidos de Venda");
            if (ex != null) return ex;
            ex = this._Executar(15, "sp_Drummer_Operacoes_Ordens_Producao_NOVO", "EXPORTANDO: Operações de Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(16, "sp_Drummer_Necessidades_Ordens_Producao", "EXPORTANDO: Necessidades de Ordens de Produção");
            if (ex != null) return ex;
            ex = this._Executar(17, "sp_Drummer_Apontamento_Ordens_Producao_NOVO", "EXPORTANDO: Apontamentos Produtivos");
            if (ex != null) return ex;
            ex = this._Executar(18, "sp_Drummer_Apontamento_Paradas", "EXPORTANDO: Apontamentos de Improdutivos");
            if (ex != null) return ex;
            ex = this._Executar(19, "sp_Drummer_Restricoes_Secundarias", "EXPORTANDO: Restrições Secundárias");
            if (ex != null) return ex;
            ex = this._Executar(20, "sp_Drummer_Indisponibilidade_Restricoes", "EXPORTANDO: Indisponibilidade Restrições");
            if (ex != null) return ex;
            ex = this._Executar(21, "sp_Drummer_Ajustes_Finais", "EXPORTANDO: Ajustes Finais");
            if (ex != null) return ex;
            // Passing cntMaximoEtapas as the step number makes this final step report 22 of 22;
            // adding a step means moving the constant and this position together.
            ex = this._Executar(cntMaximoEtapas, "sp_Drummer_Classe_Lote_NOVO", "Apurando Classe de Lote");
            if (ex != null) return ex;

            // Finalizou
            CALTARIX_Finalizar?.Invoke(this, new EventArgs());
            return null;
        }

        /// <summary>
        /// Runs one parameterless stored procedure as a numbered step: raises progress first, logs
        /// a start row, executes, then logs success and returns null. On failure it logs the
        /// exception message as the result and returns the exception, leaving the caller to stop
        /// the run.
        /// </summary>
        private Exception _Executar(int iProgresso_Atual, string sStored_Procedure, string sAcao)
        {
            CALTARIX_Atualizar_ProgressoEventArgs e = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso_Atual, cntMaximoEtapas, sAcao);
            CALTARIX_Atualizar_Progresso?.Invoke(this, e);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(sStored_Procedure);
            try
            {
                this.Registrar_LOG(sAcao, sStored_Procedure + ": INÍCIO EXECUÇÃO");
                this.myConexao.Executar_Stored_Procedure(sp);
                this.Registrar_LOG(sAcao, sStored_Procedure + ": EXECUÇÃO OK");
                return null;
            }
            catch (Exception ex)
            {
                this.Registrar_LOG(sAcao, ex.Message);
                return ex;
            }
        }

        /// <summary>
        /// Adds one detail row under the current header key with an action text and a result text.
        /// It catches nothing, so inside the steps' try blocks a logging failure is handled like a
        /// failure of the step itself.
        /// </summary>
        private void Registrar_LOG(string sAcao, string sResultado)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            sp.Adicionar_Parametro("@drlgd_drlog_id", System.Data.SqlDbType.Int, this.myID_Log);
            sp.Adicionar_Parametro("@drlgd_acao", System.Data.SqlDbType.VarChar, sAcao);
            sp.Adicionar_Parametro("@drlgd_resultado", System.Data.SqlDbType.VarChar, sResultado);
            this.myConexao.Executar_Stored_Procedure(sp);
        }
    }
}
