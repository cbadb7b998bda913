/*
 * Runs an export as a fixed sequence of stored procedures against the connection from
 * ClasseBaseConexao, reporting progress through three events and writing a log header plus one
 * detail row per action. Each public export first raises CALTARIX_Iniciar, then inserts a log
 * header whose returned key is kept in myID_Log. It then runs numbered steps through _Executar,
 * which raises a progress event, runs one procedure and logs start and outcome through
 * Registrar_LOG. Exportar follows the numbered steps with lot-class passes done in C# over two
 * result sets, while Exportar_NOVO does that work in one final procedure. Both stop at the first
 * failure and return it as an Exception, and raise CALTARIX_Finalizar and return null only after
 * every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;
using System.Security.Cryptography;

namespace BriveVan.Negocios.Integracao.Linter
{
    /// <summary>
    /// Each export method keeps its state in myID_Log and in its own locals, so one instance should
    /// run one export at a time, because a second run replaces the log key that the first run's
    /// detail rows use.
    /// </summary>
    public class Drummer : ClasseBaseConexao
    {
        /// <summary>
        /// The step count is announced to CALTARIX_Iniciar and used as the maximum in every step's
        /// progress event. Exportar_NOVO also uses it as the number of its last step, so adding a
        /// step means raising this value.
        /// </summary>
        private const int cntMaximoEtapas = 22;
        /// <summary>
        /// Key of the current run's log header, set from the value returned by
        /// sp_Drummer_LOG_Adicionar. It stays -1 until the first export sets it, and Registrar_LOG
        /// sends whatever value it holds at that moment.
        /// </summary>
        private int myID_Log = -1;


        //EVENTOS
        public event EventHandler<CALTARIX_IniciarEventArgs> CALTARIX_Iniciar;
        /// <summary>
        /// Raised with empty EventArgs only when an export reaches its end without error. A
        /// subscriber cannot use this event to learn about a failure, because a failed export
        /// returns early and never raises it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Finalizar;
        /// <summary>
        /// Raised synchronously from the exporting thread before each numbered step and for each
        /// row or class in the lot-class passes. The maximum it carries changes between those
        /// phases, so a listener should read ProgressoMaximo from every event.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_ProgressoEventArgs> CALTARIX_Atualizar_Progresso;

        //CLASSES EVENT-ARGS
        public class CALTARIX_IniciarEventArgs : EventArgs
        {
            /// <summary>
            /// Carries the step count announced at the start. Both export methods pass
            /// cntMaximoEtapas here.
            /// </summary>
            public CALTARIX_IniciarEventArgs(int iEtapas)
            {
                Etapas = iEtapas;
            }

            // Propriedade com getters e setters
            public int Etapas { get; private set; }
        }

        public class CALTARIX_Atualizar_ProgressoEventArgs : EventArgs
        {
            public string Mensagem { get; private set; } = string.Empty;

            /// <summary>
            /// Progress is reported as the pair current and maximum. For the numbered steps that
            /// means, for example, 5 of 22. In the lot-class loops of Exportar the maximum is the
            /// row count, or the distinct class count, of the pass being run.
            /// </summary>
            public CALTARIX_Atualizar_ProgressoEventArgs(int iProgressoAtual, int iProgressoMaximo, string sMensagem)
            {
                ProgressoAtual = iProgressoAtual;
                ProgressoMaximo = iProgressoMaximo;
                Mensagem = sMensagem;
            } 
                        
            // Propriedade com getters e setters
            public int ProgressoAtual { get; private set; }
            public int ProgressoMaximo { get; private set; }
        }

        // ===== Construtor
        public Drummer(clsSessao objSessao) : base(objSessao)  { }
        /// <summary>
        /// Both extra constructors only forward to the base class, which supplies mySessao and
        /// myConexao to every method here.
        /// </summary>
        public Drummer(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Drummer(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        // ===== Funções Públicas
        public Exception Exportar()
        {
            // Preciso disparar o evento OnStart
            CALTARIX_IniciarEventArgs objEventArgsInicio = new CALTARIX_IniciarEventArgs(cntMaximoEtapas);
            // Exportar reports failures by returning the exception rather than throwing it. A
            // caller must test the result: null means every step and pass completed.
            if(CALTARIX_Iniciar!=null)
            {
                CALTARIX_Iniciar(this, objEventArgsInicio);
            }

            // ----- Atribui ID do LOG ------
            Stored_Procedure objSTLog = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            // The log header is created before any step runs, so that every Registrar_LOG call
            // made afterwards is attached to this run's key.
            try
            {
                objSTLog.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, mySessao.ID, false);
                objSTLog.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objSTLog);
                // Retorno_Valor comes from the @chave return parameter registered just above. If
                // it cannot be converted, the catch returns that error before any step runs.
                this.myID_Log = Convert.ToInt32(objSTLog.Retorno_Valor);
            }
            catch (Exception exLog)
            {
                // An early return here leaves CALTARIX_Iniciar raised but no progress event and no
                // CALTARIX_Finalizar.
                return exLog;
            }

            Exception objExcep;

            // ----- LIMPANDO DADOS ------
            objExcep = _Executar(1, "sp_Drummer_Reset", "Limpando dados anteriores...");
            // Every step below follows this pattern: run, then stop at the first failure. Steps
            // that already succeeded are not undone, so the tables can be left partly filled until
            // the next run's reset step.
            if (objExcep is not null) { return objExcep; }


            // =====================
            //  INSERINDO CADASTROS
            // =====================
            // ----- INSERINDO: PARADAS ------
            objExcep = _Executar(2, "sp_Drummer_Paradas", "EXPORTANDO: Paradas");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: FUNCIONÁRIOS ------
            objExcep = _Executar(3, "sp_Drummer_Funcionarios", "EXPORTANDO: Funcionários");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: CENTROS DE TRABALHO ------
            objExcep = _Executar(4, "sp_Drummer_Centro_Trabalho", "EXPORTANDO: Centros de Trabalho");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: RECURSOS ------
            objExcep = _Executar(5, "sp_Drummer_Recurso", "EXPORTANDO: Recursos");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: ITENS ------
            objExcep = _Executar(6, "sp_Drummer_Itens", "EXPORTANDO: Itens");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: ROTEIROS ------
            objExcep = _Executar(7, "sp_Drummer_Roteiros", "EXPORTANDO: Roteiros");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: ESTRUTURAS -----
            objExcep = _Executar(8, "sp_Drummer_Estruturas", "EXPORTANDO: Estruturas");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: CLIENTES ------
            objExcep = _Executar(9, "sp_Drummer_Clientes", "EXPORTANDO: Clientes");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: FORNECEDORES -----
            objExcep = _Executar(10, "sp_Drummer_Fornecedores", "EXPORTANDO: Fornecedores");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: PEDIDO DE COMPRAS -----
            objExcep = _Executar(11, "sp_Drummer_Pedidos_Compra", "EXPORTANDO: Pedidos de Compra");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: ORDENS DE PRODUÇÃO -----
            objExcep = _Executar(12, "sp_Drummer_Ordens_Producao", "EXPORTANDO: Ordens de Produção");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: ESTOQUE -----
            objExcep = _Executar(13, "sp_Drummer_Estoque", "EXPORTANDO: Estoque");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: PEDIDOS DE VENDA -----
            objExcep = _Executar(14, "sp_Drummer_Pedidos_Venda", "EXPORTANDO: Pedidos de Venda");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: OPERACOES ORDENS PRODUÇÃO -----
            objExcep = _Executar(15, "sp_Drummer_Operacoes_Ordens_Producao", "EXPORTANDO: Operações de Ordens de Produção");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: NECESSIDADES DE CAPACIDADE -----
            objExcep = _Executar(16, "sp_Drummer_Necessidades_Ordens_Producao", "EXPORTANDO: Necessidades de Ordens de Produção");
            if (objExcep is not null) { return objExcep; }



            // ----- INSERINDO: CONTROLE MES -----
            objExcep = _Executar(17, "sp_Drummer_Apontamento_Ordens_Producao", "EXPORTANDO: Apontamentos Produtivos");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: APONTAMENTO PARADAS -----
            objExcep = _Executar(18, "sp_Drummer_Apontamento_Paradas", "EXPORTANDO: Apontamentos de Improdutivos");
            if (objExcep is not null) { return objExcep; }

            // ----- INSERINDO: RESTRIÇÕES SECUNDÁRIAS -----
            objExcep = _Executar(19, "sp_Drummer_Restricoes_Secundarias", "EXPORTANDO: Restrições Secundárias");
            if (objExcep is not null) { return objExcep; }

            // ----- INSERINDO: INDISPONIBILIDADE DE RECURSOS -----
            objExcep = _Executar(20, "sp_Drummer_Indisponibilidade_Restricoes", "EXPORTANDO: Indisponibilidade Restrições");
            if (objExcep is not null) { return objExcep; }

            // ----- INSERINDO: INFO QUE AINDA FALTAM -----
            objExcep = _Executar(21, "sp_Drummer_Ajustes_Finais", "EXPORTANDO: Ajustes Finais");
            // Step 21 is the last one that goes through _Executar here, so the progress bar stands
            // at 21 of 22 when the lot-class passes take over with their own maxima.
            if (objExcep is not null) { return objExcep; }

            // Collects every "Material:temperature" pair produced by both passes, without commas.
            // The third pass below reads this list, so it must be filled before that pass runs.
            List<string> lstClasse = new List<string>();
            // Declared outside the try blocks because the Roteiros pass reads Tables[1] of the
            // same result loaded in the first pass. If that load fails, the method has already
            // returned, so the second pass is never reached with a null objST.
            Stored_Procedure objST = null;

            // ---------------------------------------------
            // ---------------------------------------------
            // ---------------------------------------------
            // Para corrigir problema, agora temos que tratar Classe de Lote diferente no RFC que o Drummer trata
            // Aqui estamos preenchendo o campo de classe na tabela Drummer_Operacoes_Ordens_Producao e Drummer_Roteiros
            // com valores baseados em temperatura minima e máxima
            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");

                objST = new Stored_Procedure("sp_Drummer_Pegar_Classe_Lote");
                // Loads the procedure's result into Retorno_DataSet. Tables[0] feeds the
                // production-order operations pass and Tables[1] feeds the routes pass.
                myConexao.Carregar_Stored_Procedure(objST);

                int iProgresso = 0;
                string sStr;
                sStr = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                CALTARIX_Atualizar_ProgressoEventArgs objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, objST.Retorno_DataSet.Tables[0].Rows.Count, sStr);
                if (CALTARIX_Atualizar_Progresso != null)
                {
                    CALTARIX_Atualizar_Progresso(this, objEventArgs);
                }

                foreach (DataRow objRow in objST.Retorno_DataSet.Tables[0].Rows)
                {
                    string sClasse = string.Empty;
                    // Convert.ToDecimal throws on a DBNull value. A row with no minimum or maximum
                    // therefore ends this pass through the catch below, with the updates for
                    // earlier rows already applied.
                    decimal iMinima = Convert.ToDecimal(objRow["dritn_temperatura_minima"]);
                    // One class per 10 degrees, counted up from the minimum. The step count is
                    // truncated. For example, min 20 and max 45 give 25 / 10 = 2.5, cut to 2, so
                    // 3 classes (20, 30, 40). Max 46 gives 2.6, also cut to 2, so no class lies
                    // past the maximum. A range wider than 327,670 degrees does not fit Int16
                    // and throws, ending the pass through the catch below.
                    int iTotal_Classes = Convert.ToInt16(Math.Truncate((Convert.ToDecimal(objRow["dritn_temperatura_maxima"]) - iMinima) / 10)) + 1;

                    // The count is zero or less when the maximum lies at least 10 below the
                    // minimum. For example, min 50 and max 30 give -20 / 10 = -2, and -2 + 1 = -1,
                    // so the row is skipped. Because truncation goes toward zero, min 50 and max
                    // 45 give -0.5 cut to 0, so one class (50) is still produced.
                    if(iTotal_Classes > 0)
                    {  
                        for (int i = 0; i < iTotal_Classes; i++)
                        {
                            // Builds the comma-joined text, for example "M:20,M:30,M:40," for
                            // material M from 20 to 45. The decimal is turned into text by default
                            // string conversion.
                            sClasse += objRow["Material"] + ":" + (iMinima + (i * 10)) + ",";
                            lstClasse.Add(objRow["Material"] + ":" + (iMinima + (i * 10)));
                        }
                        // Drops the trailing comma. This is reached only when at least one class
                        // was appended, so the string is never empty at this point.
                        sClasse = sClasse.Substring(0, sClasse.Length - 1);

                        Stored_Procedure objST2 = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Operacoes_Ordens_Producao");
                        // The row's droop_id selects which operation row receives the class text,
                        // so the result set must include that column.
                        objST2.Adicionar_Parametro("@droop_id", SqlDbType.Int, Convert.ToInt32(objRow["droop_id"]), false);
                        objST2.Adicionar_Parametro("@classe", SqlDbType.VarChar, sClasse, false);
                        myConexao.Executar_Stored_Procedure(objST2);
                    }

                    // The counter advances for skipped rows too, so the progress count ends equal
                    // to the row count.
                    iProgresso += 1;
                    objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, objST.Retorno_DataSet.Tables[0].Rows.Count, sStr);
                    if (CALTARIX_Atualizar_Progresso != null)
                    {
                        CALTARIX_Atualizar_Progresso(this, objEventArgs);
                    }
                }

                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                // Returning here skips the routes and class-table passes and CALTARIX_Finalizar.
                // Classes already written for earlier rows remain in place.
                return ex;
            }



            // ---------------------------
            // Roteiros
            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", "INÍCIO EXECUÇÃO");

                int iProgresso = 0;
                string sStr;
                sStr = "Apurando Classe de Lote: Drummer_Roteiros";
                
                // Same 10-degree rule as the pass above, applied to the second table. Here the
                // update is keyed by drrot_id and goes to the routes procedure.
                CALTARIX_Atualizar_ProgressoEventArgs objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, objST.Retorno_DataSet.Tables[1].Rows.Count, sStr);
                if (CALTARIX_Atualizar_Progresso != null)
                {
                    CALTARIX_Atualizar_Progresso(this, objEventArgs);
                }

                foreach (DataRow objRow in objST.Retorno_DataSet.Tables[1].Rows)
                {
                    string sClasse = string.Empty;
                    decimal iMinima = Convert.ToDecimal(objRow["dritn_temperatura_minima"]);
                    int iTotal_Classes = Convert.ToInt16(Math.Truncate((Convert.ToDecimal(objRow["dritn_temperatura_maxima"]) - iMinima) / 10)) + 1;

                    if (iTotal_Classes > 0)
                    {
                        for (int i = 0; i < iTotal_Classes; i++)
                        {
                            sClasse += objRow["Material"] + ":" + (iMinima + (i * 10)) + ",";
                            lstClasse.Add(objRow["Material"] + ":" + (iMinima + (i * 10)));
                        }
                        sClasse = sClasse.Substring(0, sClasse.Length - 1);

                        Stored_Procedure objST2 = new Stored_Procedure("sp_Drummer_Atualizar_Classe_Drummer_Roteiros");
                        // A row whose drrot_id is DBNull throws here, ending this pass through its
                        // catch.
                        objST2.Adicionar_Parametro("@drrot_id", SqlDbType.Int, Convert.ToInt32(objRow["drrot_id"]), false);
                        objST2.Adicionar_Parametro("@classe", SqlDbType.VarChar, sClasse, false);
                        myConexao.Executar_Stored_Procedure(objST2);
                    }

                    iProgresso += 1;
                    objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, objST.Retorno_DataSet.Tables[1].Rows.Count, sStr);
                    if (CALTARIX_Atualizar_Progresso != null)
                    {
                        CALTARIX_Atualizar_Progresso(this, objEventArgs);
                    }
                }
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Roteiros", ex.Message);
                return ex;
            }


            // -------------
            // *** Criando tabela de classes de lote automatica

            // Tem que chamar o SP para popular a tabela com valores
            // que atualmente tem no drummer_operacoes_ordens_producao e drummer_roteiros
            // A split nas classes de lote e depois inserir na tabela de após distincto
            try
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "INÍCIO EXECUÇÃO");

                // Pegando apenas valores Distincts de lstClasse
                List<string> lstClasseDistinct = lstClasse.Distinct().ToList();

                // Distinct removes pairs repeated within a table or across both tables. For
                // example, material M from 20 to 30 in both tables adds M:20 and M:30 twice, and
                // only two inserts follow.
                int iProgresso = 0;
                string sStr;
                sStr = "Apurando Classe de Lote: Drummer_Operacoes_Ordens_Producao";
                CALTARIX_Atualizar_ProgressoEventArgs objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, lstClasseDistinct.Count, sStr);
                if (CALTARIX_Atualizar_Progresso != null)
                {
                    CALTARIX_Atualizar_Progresso(this, objEventArgs);
                }
                foreach (var sClasse in lstClasseDistinct)
                {
                    Stored_Procedure objSTClasse = new Stored_Procedure("sp_Drummer_Inserir_Classes_Lote");
                    objSTClasse.Adicionar_Parametro("@drcll_id", SqlDbType.VarChar, sClasse, false);
                    try
                    {
                        // A failure of a single insert is swallowed and the loop moves on to the
                        // next class. Only errors outside this inner try, such as a progress
                        // handler or logging throwing, end the pass.
                        myConexao.Executar_Stored_Procedure(objSTClasse);
                    }
                    catch
                    {
                        // se não tem problema, significa que já existe e não é pra inserir
                    }

                    // The counter advances whether or not the insert succeeded, so progress
                    // reaches the distinct count.
                    iProgresso += 1;
                    objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso, lstClasseDistinct.Count, sStr);
                    if (CALTARIX_Atualizar_Progresso != null)
                    {
                        CALTARIX_Atualizar_Progresso(this, objEventArgs);
                    }
                }

                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", "EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                this.Registrar_LOG("Classe de Lote: Drummer_Operacoes_Ordens_Producao", ex.Message);
                return ex;
            }


            // ------- FINALIZAR EXPORTAÇÃO --------
            if (CALTARIX_Finalizar != null)
            {
                // Reached only after all 21 steps and the three passes succeeded.
                CALTARIX_Finalizar(this, new EventArgs());
            }

            return null;
        }

        /// <summary>
        /// Same contract and same return-on-first-failure rule as Exportar. Steps 1, 15 and 17 call
        /// the _NOVO procedures, and the lot-class work is one stored procedure instead of C# loops
        /// over result sets.
        /// </summary>
        public Exception Exportar_NOVO()
        {
            // Preciso disparar o evento OnStart
            CALTARIX_IniciarEventArgs objEventArgsInicio = new CALTARIX_IniciarEventArgs(cntMaximoEtapas);
            if (CALTARIX_Iniciar != null)
            {
                CALTARIX_Iniciar(this, objEventArgsInicio);
            }

            // ----- Atribui ID do LOG ------
            Stored_Procedure objSTLog = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            try
            {
                objSTLog.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, mySessao.ID, false);
                objSTLog.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objSTLog);
                this.myID_Log = Convert.ToInt32(objSTLog.Retorno_Valor);
            }
            catch (Exception exLog)
            {
                return exLog;
            }

            Exception objExcep;

            // ----- LIMPANDO DADOS ------
            objExcep = _Executar(1, "sp_Drummer_Reset_NOVO", "Limpando dados anteriores...");
            // The reset here uses sp_Drummer_Reset_NOVO. All other steps up to 21 run the same
            // procedures as Exportar, except 15 and 17.
            if (objExcep is not null) { return objExcep; }


            // =====================
            //  INSERINDO CADASTROS
            // =====================
            // ----- INSERINDO: PARADAS ------
            objExcep = _Executar(2, "sp_Drummer_Paradas", "EXPORTANDO: Paradas");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: FUNCIONÁRIOS ------
            objExcep = _Executar(3, "sp_Drummer_Funcionarios", "EXPORTANDO: Funcionários");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: CENTROS DE TRABALHO ------
            objExcep = _Executar(4, "sp_Drummer_Centro_Trabalho", "EXPORTANDO: Centros de Trabalho");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: RECURSOS ------
            objExcep = _Executar(5, "sp_Drummer_Recurso", "EXPORTANDO: Recursos");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: ITENS ------
            objExcep = _Executar(6, "sp_Drummer_Itens", "EXPORTANDO: Itens");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: ROTEIROS ------
            objExcep = _Executar(7, "sp_Drummer_Roteiros", "EXPORTANDO: Roteiros");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: ESTRUTURAS -----
            objExcep = _Executar(8, "sp_Drummer_Estruturas", "EXPORTANDO: Estruturas");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: CLIENTES ------
            objExcep = _Executar(9, "sp_Drummer_Clientes", "EXPORTANDO: Clientes");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: FORNECEDORES -----
            objExcep = _Executar(10, "sp_Drummer_Fornecedores", "EXPORTANDO: Fornecedores");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: PEDIDO DE COMPRAS -----
            objExcep = _Executar(11, "sp_Drummer_Pedidos_Compra", "EXPORTANDO: Pedidos de Compra");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: ORDENS DE PRODUÇÃO -----
            objExcep = _Executar(12, "sp_Drummer_Ordens_Producao", "EXPORTANDO: Ordens de Produção");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: ESTOQUE -----
            objExcep = _Executar(13, "sp_Drummer_Estoque", "EXPORTANDO: Estoque");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: PEDIDOS DE VENDA -----
            objExcep = _Executar(14, "sp_Drummer_Pedidos_Venda", "EXPORTANDO: Pedidos de Venda");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: OPERACOES ORDENS PRODUÇÃO -----
            objExcep = _Executar(15, "sp_Drummer_Operacoes_Ordens_Producao_NOVO", "EXPORTANDO: Operações de Ordens de Produção");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: NECESSIDADES DE CAPACIDADE -----
            objExcep = _Executar(16, "sp_Drummer_Necessidades_Ordens_Producao", "EXPORTANDO: Necessidades de Ordens de Produção");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: CONTROLE MES -----
            objExcep = _Executar(17, "sp_Drummer_Apontamento_Ordens_Producao_NOVO", "EXPORTANDO: Apontamentos Produtivos");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: APONTAMENTO PARADAS -----
            objExcep = _Executar(18, "sp_Drummer_Apontamento_Paradas", "EXPORTANDO: Apontamentos de Improdutivos");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: RESTRIÇÕES SECUNDÁRIAS -----
            objExcep = _Executar(19, "sp_Drummer_Restricoes_Secundarias", "EXPORTANDO: Restrições Secundárias");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: INDISPONIBILIDADE DE RECURSOS -----
            objExcep = _Executar(20, "sp_Drummer_Indisponibilidade_Restricoes", "EXPORTANDO: Indisponibilidade Restrições");
            if (objExcep is not null) { return objExcep; }


            // ----- INSERINDO: INFO QUE AINDA FALTAM -----
            objExcep = _Executar(21, "sp_Drummer_Ajustes_Finais", "EXPORTANDO: Ajustes Finais");
            if (objExcep is not null) { return objExcep; }


            // -------------
            // *** Criando tabela de classes de lote automatica
            objExcep = _Executar(cntMaximoEtapas, "sp_Drummer_Classe_Lote_NOVO", "Apurando Classe de Lote");
            // This is step 22, numbered by cntMaximoEtapas itself, so the bar reads 22 of 22 when
            // it starts. It replaces the three C# passes, so lstClasse and the per-row updates are
            // not used on this path.
            if (objExcep is not null) { return objExcep; }



            // ------- FINALIZAR EXPORTAÇÃO --------
            if (CALTARIX_Finalizar != null)
            {
                CALTARIX_Finalizar(this, new EventArgs());
            }
            
            return null;
        }



        // ===== Funções Privadas


        private Exception _Executar(int iProgresso_Atual, string sStored_Procedure, string sAcao)
        {
            // Progress is raised before the procedure runs, so the event reports the step being
            // started, not one already finished. The maximum here is always cntMaximoEtapas.
            CALTARIX_Atualizar_ProgressoEventArgs objEventArgs = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso_Atual, cntMaximoEtapas, sAcao);
            if (CALTARIX_Atualizar_Progresso != null)
            {
                CALTARIX_Atualizar_Progresso(this, objEventArgs);
            }

            // The procedure is called with no parameters, so each step must take what it needs
            // from the database itself.
            Stored_Procedure objST = new Stored_Procedure(sStored_Procedure);
            try
            {
                // The detail row records the procedure name, so the log shows which procedure
                // started even when the action text is shared.
                this.Registrar_LOG(sAcao, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                myConexao.Executar_Stored_Procedure(objST);
                
                this.Registrar_LOG(sAcao, sStored_Procedure + ": EXECUÇÃO OK");

                return null;
            }
            catch(Exception ex)
            {
                // The error message is logged under the same action text. This log call is outside
                // any try, so if it throws, that exception leaves _Executar instead of being
                // returned.
                this.Registrar_LOG(sAcao, ex.Message);
                return ex;
            }
        }

        /// <summary>
        /// Adds one detail row under the current header, using the action and result texts. It
        /// throws on failure, and every caller relies on its own try, or lack of one, for that
        /// case.
        /// </summary>
        private void Registrar_LOG(string sAcao, string sResultado)
        {
            Stored_Procedure objST = new Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            // Uses the key set at the start of the export, so this must not be called before the
            // header insert. Before that, the value sent is -1.
            objST.Adicionar_Parametro("@drlgd_drlog_id", SqlDbType.Int, this.myID_Log, false);
            objST.Adicionar_Parametro("@drlgd_acao", SqlDbType.VarChar, sAcao, false);
            objST.Adicionar_Parametro("@drlgd_resultado", SqlDbType.VarChar, sResultado, false);

            myConexao.Executar_Stored_Procedure(objST);
        }
    }
}
