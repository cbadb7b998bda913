/*
 * Recalculates the sales-goal repository for one year, month by month from January up to a final
 * month, for one or all vendors and one or more goal schemes. Processar checks its inputs through
 * Pegar_Metas, Pegar_Mes_Final and Pegar_Vendedores. It then takes a SQL Server application lock
 * so that only one run happens at a time. For each vendor it computes every month and commits, and
 * then it removes leftover rows outside the processed period, one goal scheme at a time. Progress
 * goes out through an event, and results are written back into the parameters object that the
 * caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;

namespace BriveVan.Negocios.GR
{
    /// <summary>
    /// Every query uses the myConexao connection and the mySessao session taken from the base
    /// class, so the command timeout and the lock both belong to that single connection.
    /// </summary>
    public class GR_Vendas_Processamento : ClasseBaseConexao
    {
        private const string cntRecurso_Trava = "BriveVan.Negocios.GR.GR_Vendas_Processamento";

        /// <summary>
        /// Raised synchronously, and every raise passes the same argument object with its values
        /// changed in place, so a handler that needs earlier values must copy them.
        /// </summary>
        public event EventHandler<GR_Vendas_Processamento_Progresso_EventArgs> CALTARIX_GR_Vendas_Processamento_Progresso;

        public GR_Vendas_Processamento(clsSessao objSessao) : base(objSessao)
        {

        }

        public GR_Vendas_Processamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public GR_Vendas_Processamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Returns an exception object instead of throwing it for expected conditions such as a
        /// missing goal scheme, a bad month, no vendors or the lock being busy. Returns null on
        /// success. Unexpected errors are rethrown after the open transaction is rolled back.
        /// </summary>
        public Exception Processar(GR_Vendas_Processamento_Parametros objParametros)
        {
            // These three flags tell the catch and finally blocks what to undo; iCommandTimeout
            // stays 0 until the original timeout has been captured.
            int iCommandTimeout = 0;
            bool bTransacao = false;
            bool bTrava = false;

            try
            {
                if (objParametros == null)
                {
                    // A null argument runs with the defaults: the current year, every goal scheme
                    // of that year, every active vendor, and a 3600-second timeout.
                    objParametros = new GR_Vendas_Processamento_Parametros();
                }

                DateTime dInicio = DateTime.Now;

                // Clears the outputs first so that a reused parameters object never shows results
                // from an earlier run; they are filled only when the run succeeds.
                objParametros.Metas_Processadas.Clear();
                objParametros.Ano_Processado = 0;
                objParametros.Mes_Final_Processado = 0;
                objParametros.Vendedores_Processados = 0;
                objParametros.Residuos_Removidos = 0;
                objParametros.Duracao = TimeSpan.Zero;

                iCommandTimeout = myConexao.CommandTimeout;
                // Swaps in the long processing timeout; the finally block puts the caller's value
                // back.
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                var evtProgresso = new GR_Vendas_Processamento_Progresso_EventArgs();
                evtProgresso.Etapa_Total = 3;
                evtProgresso.Etapa_Atual = 1;
                evtProgresso.Etapa_Descricao = "Preparando o processamento";
                evtProgresso.Progresso_Descricao = "Carregando esquemas de meta e vendedores...";
                Disparar_Progresso(evtProgresso);

                List<clsGR_Meta> lstMetas;
                // All validation happens before the lock is taken, so a rejected request never
                // holds the lock.
                Exception objException = Pegar_Metas(objParametros, out lstMetas);
                if (objException != null)
                {
                    return objException;
                }

                // The list cannot be empty at this point, because Pegar_Metas returns an error for
                // no schemes, and all schemes share one year, so the first scheme's year applies
                // to all of them.
                int iAno = lstMetas[0].Ano;

                int iMes_Final;
                objException = Pegar_Mes_Final(objParametros, iAno, out iMes_Final);
                if (objException != null)
                {
                    return objException;
                }

                List<clsVendedor> lstVendedores = Pegar_Vendedores(objParametros);
                if (lstVendedores.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum vendedor ativo foi encontrado para o processamento.");
                }

                // With a lock timeout of 0 this fails at once, without waiting, if another session
                // holds the lock.
                if (!Obter_Trava())
                {
                    return new MensagemInformativa_Exception("Já existe um processamento do repositório do GR Vendas em andamento (pela tela ou pelo CaltaTo). Aguarde o término e tente novamente.");
                }
                bTrava = true;

                evtProgresso.Etapa_Atual = 2;
                evtProgresso.Etapa_Descricao = "Processando o repositório";
                // Counts one step per vendor-month; for example, a final month of 3 with 10
                // vendors gives 30 steps.
                evtProgresso.Progresso_Total = iMes_Final * lstVendedores.Count;
                evtProgresso.Progresso_Atual = 0;

                for (int iVendedor = 0; iVendedor < lstVendedores.Count; iVendedor++)
                {
                    // Opens one transaction per vendor and commits it after the vendor's last
                    // month. If the run fails, only the current vendor is rolled back, and vendors
                    // finished earlier stay committed.
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    for (int iMes = 1; iMes <= iMes_Final; iMes++)
                    {
                        DateTime dData_Ini;
                        DateTime dData_Fin;
                        // Starts from the first day of the month; the returned start and end dates
                        // bound every calculation for that month.
                        Datas.Pegar_Periodo(new DateTime(iAno, iMes, 1), 0, out dData_Ini, out dData_Fin);

                        evtProgresso.Progresso_Descricao = "Processando - VENDEDOR: " + (iVendedor + 1).ToString() + " de " + lstVendedores.Count.ToString() + " - "
                            + lstVendedores[iVendedor].Fantasia + " - MÊS: " + dData_Ini.ToString("MM/yyyy");
                        Disparar_Progresso(evtProgresso);

                        // Vendor-level sales are calculated once per vendor-month, before the loop
                        // over goal schemes, rather than being repeated for each scheme.
                        clsGR_Vendas.Apurar_Vendas(myConexao, dData_Ini, dData_Fin, lstVendedores[iVendedor], mySessao);

                        foreach (clsGR_Meta objMeta in lstMetas)
                        {
                            clsGR_Vendas.Gerar_Dados_Meta(myConexao, objMeta, dData_Ini, dData_Fin, lstVendedores[iVendedor], mySessao);
                        }

                        // The counter moves forward only after every goal scheme for that month is
                        // done.
                        evtProgresso.Progresso_Atual++;
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }

                evtProgresso.Etapa_Atual = 3;
                evtProgresso.Etapa_Descricao = "Removendo dados fora do período processado";
                evtProgresso.Progresso_Descricao = "Limpando o repositório...";
                Disparar_Progresso(evtProgresso);

                // Wraps the trimmed IDs in commas so that each one can be matched whole; IDs "001
                // " and "002" become ",001,002,".
                string sVendedores = "," + string.Join(",", lstVendedores.Select(x => x.ID.Trim())) + ",";

                foreach (clsGR_Meta objMeta in lstMetas)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_GR_Vendas_Processamento_Limpar_Residuos");
                    objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);
                    objSP.Adicionar_Parametro("@ano", SqlDbType.Int, iAno, false);
                    objSP.Adicionar_Parametro("@mes_final", SqlDbType.Int, iMes_Final, false);
                    objSP.Adicionar_Parametro("@vendedores", SqlDbType.VarChar, sVendedores, false);
                    // True when no single vendor was requested, so the procedure knows the list
                    // covers every active vendor.
                    objSP.Adicionar_Parametro("@todos_vendedores", SqlDbType.Bit, string.IsNullOrWhiteSpace(objParametros.Vendedor_ID), false);
                    objSP.Adicionar_Parametro_Retorno("@removidos", SqlDbType.Int);

                    // Each scheme's cleanup runs in its own transaction, so schemes cleaned
                    // earlier stay committed if a later one fails.
                    myConexao.Transacao_Begin();
                    bTransacao = true;
                    myConexao.Executar_Stored_Procedure(objSP);
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    // Adds up the removed-row count that each call returns, across all schemes.
                    objParametros.Residuos_Removidos += Convert.ToInt32(objSP.Retorno_Valor);
                }

                evtProgresso.Progresso_Descricao = "Concluído!";
                Disparar_Progresso(evtProgresso);

                // Each processed scheme is listed as "ID - Name".
                foreach (clsGR_Meta objMeta in lstMetas)
                {
                    objParametros.Metas_Processadas.Add(objMeta.ID + " - " + objMeta.Nome);
                }
                objParametros.Ano_Processado = iAno;
                objParametros.Mes_Final_Processado = iMes_Final;
                objParametros.Vendedores_Processados = lstVendedores.Count;
                objParametros.Duracao = DateTime.Now - dInicio;

                return null;
            }
            catch
            {
                // Rolls back only when a transaction is open and the connection is still open; the
                // bare throw then rethrows the original exception with its stack trace.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                }
                throw;
            }
            finally
            {
                // The session-owned lock does not end when a transaction commits, so it has to be
                // released here on success and on failure alike.
                if (bTrava)
                {
                    Liberar_Trava();
                }

                // The timeout is restored only if it was captured, which means a value of 0 from
                // the caller is never written back.
                if (myConexao != null && iCommandTimeout > 0)
                {
                    myConexao.CommandTimeout = iCommandTimeout;
                }
            }
        }

        /// <summary>
        /// Either loads the requested schemes by ID or takes all schemes of the target year. An
        /// error is returned for an unknown ID, for schemes from different years, or for a year
        /// that has no schemes.
        /// </summary>
        private Exception Pegar_Metas(GR_Vendas_Processamento_Parametros objParametros, out List<clsGR_Meta> objMetas)
        {
            objMetas = new List<clsGR_Meta>();

            if (objParametros.Metas.Count > 0)
            {
                // Distinct drops repeated IDs, so the same scheme is never processed twice.
                foreach (int iMeta_ID in objParametros.Metas.Distinct())
                {
                    var objMeta = new clsGR_Meta(mySessao, myConexao);
                    objMeta.ID = iMeta_ID.ToString();

                    if (!objMeta.Carregar())
                    {
                        return new MensagemInformativa_Exception("O esquema de meta " + iMeta_ID.ToString() + " não foi encontrado.");
                    }

                    objMetas.Add(objMeta);
                }

                // Requested schemes from different years are rejected, because Processar handles a
                // single year.
                if (objMetas.Select(x => x.Ano).Distinct().Count() > 1)
                {
                    return new MensagemInformativa_Exception("Os esquemas de meta informados são de anos diferentes. Processe um ano de cada vez.");
                }
            }
            else
            {
                // A zero or negative Ano falls back to the current year.
                int iAno = (objParametros.Ano > 0 ? objParametros.Ano : DateTime.Now.Year);

                objMetas = clsGR_Meta.Pegar_Metas(myConexao).Where(x => x.Ano == iAno).ToList();

                if (objMetas.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum esquema de meta foi encontrado para o ano " + iAno.ToString() + ".");
                }
            }

            return null;
        }

        /// <summary>
        /// An explicit month from 1 to 12 is used as given, whatever the year. A month of 0 or
        /// below is worked out from the year: a past year gives 12, the current year gives this
        /// month or the one before it, and a future year is an error.
        /// </summary>
        private Exception Pegar_Mes_Final(GR_Vendas_Processamento_Parametros objParametros, int iAno, out int iMes_Final)
        {
            iMes_Final = objParametros.Mes_Final;

            if (iMes_Final > 0)
            {
                if (iMes_Final > 12)
                {
                    return new MensagemInformativa_Exception("Mês final inválido: " + iMes_Final.ToString() + ". Informe um mês de 1 a 12.");
                }

                return null;
            }

            DateTime dAgora = DateTime.Now;

            if (iAno < dAgora.Year)
            {
                iMes_Final = 12;
            }
            else if (iAno == dAgora.Year)
            {
                if (objParametros.Incluir_Mes_Corrente)
                {
                    iMes_Final = dAgora.Month;
                }
                else
                {
                    // Excludes the current month but never goes below January; in March this gives
                    // 2, and in January it gives 1.
                    iMes_Final = (dAgora.Month > 1 ? dAgora.Month - 1 : 1);
                }
            }
            else
            {
                return new MensagemInformativa_Exception("O esquema de meta é do ano " + iAno.ToString() + ", que ainda não começou. Informe o mês final para processá-lo.");
            }

            return null;
        }

        /// <summary>
        /// One requested vendor is loaded through its own object. Otherwise the vendor list comes
        /// from a procedure, and only each row's ID and trimmed alias are filled in.
        /// </summary>
        private List<clsVendedor> Pegar_Vendedores(GR_Vendas_Processamento_Parametros objParametros)
        {
            List<clsVendedor> objVendedores = new List<clsVendedor>();

            if (!string.IsNullOrWhiteSpace(objParametros.Vendedor_ID))
            {
                var objVendedor = new clsVendedor(mySessao, myConexao);
                objVendedor.ID = objParametros.Vendedor_ID;
                objVendedor.Carregar();

                objVendedores.Add(objVendedor);
            }
            else
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_GR_Vendas_Processamento_Pegar_Vendedores");
                myConexao.Carregar_Stored_Procedure(objSP);

                // Reads columns sell_pkey and sell_alia from the first table of the result.
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    var objVendedor = new clsVendedor(mySessao, myConexao);
                    objVendedor.ID = objRow["sell_pkey"].ToString();
                    objVendedor.Fantasia = objRow["sell_alia"].ToString().Trim();

                    objVendedores.Add(objVendedor);
                }
            }

            return objVendedores;
        }

        /// <summary>
        /// Tenta obter o lock de servidor de processamento do GR Vendas.
        /// Lock de sessão no SQL Server, recurso 'BriveVan.Negocios.GR.GR_Vendas_Processamento', compartilhado entre a tela e o CaltaTo.
        /// </summary>
        private bool Obter_Trava()
        {
            // Owner 'Session' keeps the lock across the per-vendor commits. sp_getapplock returns
            // 0 or more when the lock is granted and a negative value otherwise.
            string sSql = "DECLARE @Resultado INT; EXEC @Resultado = sp_getapplock @Resource = 'BriveVan.Negocios.GR.GR_Vendas_Processamento', @LockMode = 'Exclusive', @LockOwner = 'Session', @LockTimeout = 0; SELECT @Resultado AS Resultado";
            DataSet objResultado = myConexao.Carregar_DataSet(sSql);

            // A negative code, such as a timeout, means another run holds the lock.
            return Convert.ToInt32(objResultado.Tables[0].Rows[0]["Resultado"]) >= 0;
        }

        /// <summary>
        /// Release errors are swallowed, because this runs inside Processar's finally block, where
        /// a new exception would replace the one already being thrown.
        /// </summary>
        private void Liberar_Trava()
        {
            try
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Executar_Sql("EXEC sp_releaseapplock @Resource = 'BriveVan.Negocios.GR.GR_Vendas_Processamento', @LockOwner = 'Session'");
                }
            }
            catch { }
        }

        /// <summary>
        /// Without this null check, raising the event with no subscribers would throw.
        /// </summary>
        private void Disparar_Progresso(GR_Vendas_Processamento_Progresso_EventArgs evtArgs)
        {
            if (this.CALTARIX_GR_Vendas_Processamento_Progresso != null)
            {
                this.CALTARIX_GR_Vendas_Processamento_Progresso(this, evtArgs);
            }
        }
    }

    /// <summary>
    /// The properties down to Command_Timeout are inputs, and the ones after them are outputs that
    /// Processar fills.
    /// </summary>
    public class GR_Vendas_Processamento_Parametros
    {
        /// <summary>
        /// Ano a ser processado (se as metas não forem fornecidas). O padrão é o ano corrente.
        /// </summary>
        public int Ano { get; set; }

        /// <summary>
        /// Mês final do período a ser processado (início em janeiro). Se ficar em branco, será determinado pelo ano das metas.
        /// </summary>
        public int Mes_Final { get; set; }

        /// <summary>
        /// Quando o ano das metas é o corrente e o mês final não é informado, inclui o mês corrente no período.
        /// Por padrão, o mês corrente fica de fora.
        /// </summary>
        public bool Incluir_Mes_Corrente { get; set; }

        /// <summary>
        /// Códigos dos esquemas de meta a processar (todos do mesmo ano). Se vazio, processa todos os esquemas do ano.
        /// </summary>
        public List<int> Metas { get; set; } = new List<int>();

        /// <summary>
        /// Processa somente o vendedor informado. Se vazio, processa todos os vendedores ativos.
        /// </summary>
        public string Vendedor_ID { get; set; } = string.Empty;

        /// <summary>
        /// Em segundos. Tempo limite dos comandos durante o processamento.
        /// O padrão é de 3600 segundos (1 hora).
        /// </summary>
        public int Command_Timeout { get; set; } = 3600;

        /// <summary>
        /// Cleared at the start of every run and set only when the run succeeds.
        /// </summary>
        public List<string> Metas_Processadas { get; set; } = new List<string>();
        public int Ano_Processado { get; set; }
        public int Mes_Final_Processado { get; set; }
        public int Vendedores_Processados { get; set; }
        public int Residuos_Removidos { get; set; }
        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;
    }

    /// <summary>
    /// Etapa counts the three stages of the run, and Progresso counts vendor-months within stage
    /// two.
    /// </summary>
    public class GR_Vendas_Processamento_Progresso_EventArgs : EventArgs
    {
        public int Etapa_Total { get; set; }
        public int Etapa_Atual { get; set; }
        public int Progresso_Total { get; set; }
        public int Progresso_Atual { get; set; }
        public string Etapa_Descricao { get; set; } = string.Empty;
        public string Progresso_Descricao { get; set; } = string.Empty;
    }
}
