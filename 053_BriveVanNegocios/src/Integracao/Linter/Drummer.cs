/*
 * Runs an export as a chain of stored procedures on the inherited connection. It then derives
 * temperature class strings from two result tables, writes them back per row, and inserts the
 * distinct classes. Exportar first creates a log header whose returned key is kept in myID_Log.
 * Every later step, through _Executar or directly, writes detail lines against that key with
 * Registrar_LOG. Callers follow the run through CALTARIX_Iniciar, CALTARIX_Atualizar_Progresso and
 * CALTARIX_Finalizar. Each stage catches its own failure and hands it back as Exportar's return
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.Linter
{
    /// <summary>
    /// mySessao and myConexao, used throughout, come from ClasseBaseConexao, which is set up by
    /// whichever of the three constructors is called.
    /// </summary>
    public class Drummer:ClasseBaseConexao
    {
        /// <summary>
        /// Raised once, at the start of Exportar, carrying cntMaximoEtapas as the total number of
        /// steps.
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
        /// ProgressoMaximo is 22 for the fixed procedure steps. In the later class phases it is
        /// instead the row count or the distinct class count, so a listener must read it from each
        /// event and not assume it stays the same.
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
        /// All three events are raised with the null-conditional operator, so a run with no
        /// subscribers works. Handlers run synchronously inside Exportar.
        /// </summary>
        public event System.EventHandler<CALTARIX_IniciarEventArgs> CALTARIX_Iniciar;
        public event System.EventHandler<EventArgs> CALTARIX_Finalizar;
        public event System.EventHandler<CALTARIX_Atualizar_ProgressoEventArgs> CALTARIX_Atualizar_Progresso;

        public Drummer(clsSessao objSessao) : base(objSessao) { }
        public Drummer(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Drummer(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Propriedades da Classe
        /// <summary>
        /// Used both as the total in the start event and as the maximum in every _Executar progress
        /// event. The fixed steps are numbered 1 to 21 only.
        /// </summary>
        private const int cntMaximoEtapas = 22;

        /// <summary>
        /// Stays -1 until the log header procedure returns a key. Registrar_LOG sends this value as
        /// the parent key of every detail row, so the header must be created first.
        /// </summary>
        private int myID_Log = -1;
        #endregion

        #region Funções da Classe
        /// <summary>
        /// Returns null on success. The first failing step ends the run and returns its exception,
        /// and CALTARIX_Finalizar is then never raised. The order matters: the reset runs first, and
        /// every later step runs only if all earlier ones succeeded.
        /// </summary>
        public Exception Exportar()
        {
            Exception e;
            CALTARIX_IniciarEventArgs objIniciarEventArgs = new CALTARIX_IniciarEventArgs(Drummer.cntMaximoEtapas);
            // The start event fires before the log header exists, so a failure right after it
            // leaves subscribers with a start and no finish event.
            CALTARIX_Iniciar?.Invoke(this, objIniciarEventArgs);

            EVRANO.Stored_Procedure objBanco = new EVRANO.Stored_Procedure("sp_Drummer_LOG_Adicionar");
            try
            {
                objBanco.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, this.mySessao.ID);
                // The procedure's return value, read after execution through Retorno_Valor, is the
                // new log header's key.
                objBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                this.myConexao.Executar_Stored_Procedure(objBanco);
                this.myID_Log = Convert.ToInt32(objBanco.Retorno_Valor);
            }
            catch (Exception ex)
            {
                // Returned without calling Registrar_LOG, since there is no log key yet to attach
                // a detail row to.
                return ex;
            }

            // 1 - Progresso: Executa a primeira SP (Drummer_Reset)
            e = _Executar(1, "sp_Drummer_Reset", "Limpando dados anteriores...");
            if (e != null) return e;

            // 2 - Progresso: Executa a segunda SP (Drummer_Paradas)
            e = _Executar(2, "sp_Drummer_Paradas", "EXPORTANDO: Paradas");
            if (e != null) return e;

            // 3 - Progresso: Executa a terceira SP (Drummer_Funcionarios)
            e = _Executar(3, "sp_Drummer_Funcionarios", "EXPORTANDO: Funcionários");
            if (e != null) return e;

            // 4 - Progresso: Executa a quarta SP (Drummer_Centro_Trabalho)
            e = _Executar(4, "sp_Drummer_Centro_Trabalho", "EXPORTANDO: Centros de Trabalho");
            if (e != null) return e;

            // 5 - Progresso: Executa a quinta SP (Drummer_Recurso)
            e = _Executar(5, "sp_Drummer_Recurso", "EXPORTANDO: Recursos");
            if (e != null) return e;

            // 6 - Progresso: Executa a sexta SP (Drummer_Itens)
            e = _Executar(6, "sp_Drummer_Itens", "EXPORTANDO: Itens");
            if (e != null) return e;

            // 7 - Progresso: Executa a sétima SP (Drummer_Roteiros)
            e = _Executar(7, "sp_Drummer_Roteiros", "EXPORTANDO: Roteiros");
            if (e != null) return e;

            // 8 - Progresso: Executa a oitava SP (Drummer_Estruturas)
            e = _Executar(8, "sp_Drummer_Estruturas", "EXPORTANDO: Estruturas");
            if (e != null) return e;

            // 9 - Progresso: Executa a nona SP (Drummer_Clientes)
            e = _Executar(9, "sp_Drummer_Clientes", "EXPORTANDO: Clientes");
            if (e != null) return e;

            // 10 - Progresso: Executa a décima SP (Drummer_Fornecedores)
            e = _Executar(10, "sp_Drummer_Fornecedores", "EXPORTANDO: Fornecedores");
            if (e != null) return e;

            // 11 - Progresso: Executa a décima primeira SP (Drummer_Pedidos_Compra)
            e = _Executar(11, "sp_Drummer_Pedidos_Compra", "EXPORTANDO: Pedidos de Compra");
            if (e != null) return e;

            // 12 - Progresso: Executa a décima segunda SP (Drummer_Ordens_Producao)
            e = _Executar(12, "sp_Drummer_Ordens_Producao", "EXPORTANDO: Ordens de Produção");
            if (e != null) return e;

            // 13 - Progresso: Executa a décima terceira SP (Drummer_Estoque)
            e = _Executar(13, "sp_Drummer_Estoque", "EXPORTANDO: Estoque");
            if (e != null) return e;

            // 14 - Progresso: Executa a décima quarta SP (Drummer_Pedidos_Venda)
            e = _Executar(14, "sp_Drummer_Pedidos_Venda", "EXPORTANDO: Pedidos de Venda");
            if (e != null) return e;

            // 15 - Progresso: Executa a décima quinta SP (Drummer_Operacoes_Ordens_Producao)
            e = _Executar(15, "sp_Drummer_Operacoes_Ordens_Producao", "EXPORTANDO: Operações de Ordens de Produção");
            if (e != null) return e;

            // 16 - Progresso: Executa a décima sexta SP (Drummer_Necessidades_Ordens_Producao)
            e = _Executar(16, "sp_Drummer_Necessidades_Ordens_Producao", "EXPORTANDO: Necessidades de Ordens de Produção");
            if (e != null) return e;

            // 17 - Progresso: Executa a décima sétima SP (Drummer_Apontamento_Ordens_Producao)
            e = _Executar(17, "sp_Drummer_Apontamento_Ordens_Producao", "EXPORTANDO: Apontamentos Produtivos");
            if (e != null) return e;

            // 18 - Progresso: Executa a décima oitava SP (Drummer_Apontamento_Paradas)
            e = _Executar(18, "sp_Drummer_Apontamento_Paradas", "EXPORTANDO: Apontamentos de Improdutivos");
            if (e != null) return e;

            // 19 - Progresso: Executa a décima nona SP (Drummer_Restricoes_Secundarias)
            e = _Executar(19, "sp_Drummer_Restricoes_Secundarias", "EXPORTANDO: Restrições Secundárias");
           if (e != null) return e;

            // 20 - Progresso: Executa a vigésima SP (Drummer_Indisponibilidade_Restricoes)
            e = _Executar(20, "sp_Drummer_Indisponibilidade_Restricoes", "EXPORTANDO: Indisponibilidade Restrições");
            if (e != null) return e;

            // 21 - Progresso: Executa a vigésima primeira SP (Drummer_Ajustes_Finais)
            e = _Executar(21, "sp_Drummer_Ajustes_Finais", "EXPORTANDO: Ajustes Finais");
            if (e != null) return e;

            // Collects "Material:temperature" entries from both class phases, duplicates included.
            // They are deduplicated only before the final insert phase.
            List<String> oTemperaturas = new List<string>();
            try
            {
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                // Carregar_Stored_Procedure fills Retorno_DataSet. Tables[0] feeds this phase and
                // Tables[1] the next, so objBanco must not be reassigned between the two blocks.
                objBanco = new EVRANO.Stored_Procedure("sp_Drummer_Pegar_Classe_Lote");
                this.myConexao.Carregar_Stored_Procedure(objBanco);
                int iProgressoAtual = 0;
                string sMensagem = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                // An initial 0-of-N event, where N is the row count of the first table, resets the
                // listener's scale for this phase.
                CALTARIX_Atualizar_ProgressoEventArgs objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, objBanco.Retorno_DataSet.Tables[0].Rows.Count, sMensagem);
                CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);
                                
                foreach (DataRow row in objBanco.Retorno_DataSet.Tables[0].Rows)
                {
                    string sHiddenTemperaturas = null;
                    double dblTemperaturaMinima = Convert.ToDouble(row["dritn_temperatura_minima"]);
                    double dblTemperaturaMaxima = Convert.ToDouble(row["dritn_temperatura_maxima"]);
                    // One class for every 10 degrees, counting both ends. For example, min 20 and
                    // max 45 gives (25/10)=2.5, which is truncated to 2, plus 1 for 3 classes:
                    // 20, 30 and 40. When max is below min by 10 or more, the count drops to 0
                    // or below and the row is skipped.
                    int iQuantidadeTemperaturas = Convert.ToInt16(Math.Truncate((dblTemperaturaMaxima - dblTemperaturaMinima) / 10)) + 1;
                    
                    if (iQuantidadeTemperaturas > 0)
                    {
                        for (int i = 0; i < iQuantidadeTemperaturas; i++)
                        {
                            // With material M, minimum 20 and 3 classes, this builds
                            // "M:20,M:30,M:40,". The temperature is formatted by string.Format
                            // using the current culture.
                            sHiddenTemperaturas += string.Format("{0}:{1},", row["Material"], (dblTemperaturaMinima + (i * 10)));
                            // Same entry as in the joined string but without the separator, kept
                            // for the class insert phase.
                            oTemperaturas.Add(string.Format("{0}:{1}", row["Material"], (dblTemperaturaMinima + (i * 10))));
                        }
                        // The loop ran at least once because the count is positive, so there is
                        // always a trailing comma to drop. "M:20,M:30,M:40," becomes
                        // "M:20,M:30,M:40".
                        sHiddenTemperaturas = sHiddenTemperaturas.Substring(0, sHiddenTemperaturas.Length - 1);

                        EVRANO.Stored_Procedure objBancoLote = new EVRANO.Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Operacoes_Ordens_Producao");
                        // The row's droop_id tells the update procedure which row receives the
                        // joined class string.
                        objBancoLote.Adicionar_Parametro("@droop_id", SqlDbType.Int, Convert.ToInt32(row["droop_id"]));
                        objBancoLote.Adicionar_Parametro("@classe", SqlDbType.VarChar, sHiddenTemperaturas);
                        this.myConexao.Executar_Stored_Procedure(objBancoLote);
                    }
                    
                    // Advances for skipped rows too, so the final event always reaches the table's
                    // row count.
                    iProgressoAtual++;
                    objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, objBanco.Retorno_DataSet.Tables[0].Rows.Count, sMensagem);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);
                }
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch(Exception ex)
            {
                // The failure is logged with its message and returned, so the Roteiros and insert
                // phases do not run.
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                return ex;
            }
            #region Roteiros - colocar classes lote no EVRANO
            // Reads Tables[1] from the same dataset loaded above. If the procedure returned only
            // one table, the indexer throws, and the catch below logs and returns that exception.
            try
            {
                Registrar_LOG("Classe de Lote: Drummer_Roteiros", "INÍCIO EXECUÇÃO");
                int iProgressoAtual = 0;
                string sMensagem = "Apurando Classe de Lote: Drummer_Roteiros";
                CALTARIX_Atualizar_ProgressoEventArgs objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, objBanco.Retorno_DataSet.Tables[1].Rows.Count, sMensagem);
                CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);

                foreach (DataRow row in objBanco.Retorno_DataSet.Tables[1].Rows)
                {
                    string sHiddenTemperaturas = null;
                    double dblTemperaturaMinima = Convert.ToDouble(row["dritn_temperatura_minima"]);
                    double dblTemperaturaMaxima = Convert.ToDouble(row["dritn_temperatura_maxima"]);
                    int iQuantidadeTemperaturas = Convert.ToInt16(Math.Truncate((dblTemperaturaMaxima - dblTemperaturaMinima) / 10)) + 1;

                    if (iQuantidadeTemperaturas > 0)
                    {
                        for (int i = 0; i < iQuantidadeTemperaturas; i++)
                        {
                            sHiddenTemperaturas += string.Format("{0}:{1},", row["Material"], (dblTemperaturaMinima + (i * 10)));
                            oTemperaturas.Add(string.Format("{0}:{1}", row["Material"], (dblTemperaturaMinima + (i * 10))));
                        }
                        sHiddenTemperaturas = sHiddenTemperaturas.Substring(0, sHiddenTemperaturas.Length - 1);

                        // Same pattern as the first phase, but against the routing rows, keyed by
                        // drrot_id.
                        EVRANO.Stored_Procedure objBancoLote = new EVRANO.Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Roteiros");
                        objBancoLote.Adicionar_Parametro("@drrot_id", SqlDbType.Int, Convert.ToInt32(row["drrot_id"]));
                        objBancoLote.Adicionar_Parametro("@classe", SqlDbType.VarChar, sHiddenTemperaturas);
                        this.myConexao.Executar_Stored_Procedure(objBancoLote);
                    }
                    
                    iProgressoAtual++;
                    objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, objBanco.Retorno_DataSet.Tables[1].Rows.Count, sMensagem);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);
                }
                Registrar_LOG("Classe de Lote: Drummer_Roteiros", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG("Classe de Lote: Drummer_Roteiros", ex.Message);
                return ex;
            }
            #endregion
            #region Classes Lote
            try
            {
                // Logged under the same action text as the first phase, so the log tells the two
                // apart only by order.
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");
                // Distinct compares whole strings. "M:20" produced by both tables is inserted
                // once, while "M:20" and "N:20" are both kept.
                List<String> oTemperaturasFinal = oTemperaturas.Distinct().ToList();
                int iProgressoAtual=0;
                string sMensagem = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                CALTARIX_Atualizar_ProgressoEventArgs objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, oTemperaturasFinal.Count, sMensagem);
                CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);

                foreach (string oTemperatura in oTemperaturasFinal)
                {
                    EVRANO.Stored_Procedure objBanco2 = new EVRANO.Stored_Procedure("sp_Drummer_Inserir_Classes_Lote");
                    // The whole "Material:temperature" string is the key passed to the insert
                    // procedure.
                    objBanco2.Adicionar_Parametro("@drcll_id", SqlDbType.VarChar, oTemperatura);
                    // An exception from one insert is caught here and not logged. The loop and the
                    // progress count go on to the next class, so the outer catch sees only other
                    // failures.
                    try
                    {
                        this.myConexao.Executar_Stored_Procedure(objBanco2);
                    }
                    catch
                    {
                    }
                    iProgressoAtual++;
                    objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgressoAtual, oTemperaturasFinal.Count, sMensagem);
                    CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);
                }
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                return ex;
            }
            #endregion
            // Reached only after every stage succeeded, so a listener that gets this event knows
            // the run returned null.
            CALTARIX_Finalizar?.Invoke(this, new EventArgs());
            return null;
        }
        /// <summary>
        /// Runs one parameterless procedure as numbered step iProgresso_Atual out of
        /// cntMaximoEtapas. It logs a start and an OK detail row, then returns null on success or
        /// the caught exception.
        /// </summary>
        private Exception _Executar(int iProgresso_Atual, string sStored_Procedure, string sAcao)
        {
            CALTARIX_Atualizar_ProgressoEventArgs objAtualizarProgressoEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso_Atual, Drummer.cntMaximoEtapas, sAcao);
            // The progress event fires before the procedure runs and outside the try, so the
            // listener already shows the step while it executes.
            CALTARIX_Atualizar_Progresso?.Invoke(this, objAtualizarProgressoEventArgs);

            EVRANO.Stored_Procedure objBanco = new EVRANO.Stored_Procedure(sStored_Procedure);
            try
            {
                Registrar_LOG(sAcao, sStored_Procedure + ": INÍCIO EXECUÇÃO");
                this.myConexao.Executar_Stored_Procedure(objBanco);
                Registrar_LOG(sAcao, sStored_Procedure + ": EXECUÇÃO OK");
                return null;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its type or stack.
                Registrar_LOG(sAcao, ex.Message);
                return ex;
            }
        }

        /// <summary>
        /// Adds one detail row under the current log header. Exceptions are not caught here, so a
        /// failing log write goes to whatever handler encloses the call.
        /// </summary>
        private void Registrar_LOG(string sAcao, string sResultado)
        {
            EVRANO.Stored_Procedure objBanco = new EVRANO.Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            objBanco.Adicionar_Parametro("@drlgd_drlog_id", SqlDbType.Int, this.myID_Log);
            objBanco.Adicionar_Parametro("@drlgd_acao", SqlDbType.VarChar, sAcao);
            objBanco.Adicionar_Parametro("@drlgd_resultado", SqlDbType.VarChar, sResultado);
            this.myConexao.Executar_Stored_Procedure(objBanco);
        }
        #endregion
    }
}
