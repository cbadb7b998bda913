/*
 * Rebuilds the GR sales repository for one year. Processar validates and loads the goal schemes,
 * the final month and the sellers, then takes a server-wide application lock. It then recomputes
 * each seller's sales and goal data month by month, and finally calls a cleanup procedure per goal
 * scheme to drop rows outside the processed range. Pegar_Metas, Pegar_Mes_Final and
 * Pegar_Vendedores feed Processar, Obter_Trava and Liberar_Trava bracket the work, and
 * Disparar_Progresso reports through the event. Expected problems come back as a returned
 * MensagemInformativa_Exception, while unexpected failures roll back the open transaction and are
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.GR
{
    public class GR_Vendas_Processamento : BriveVan.Objetos.ClasseBaseConexao
    {
        private const String cntRecurso_Trava = "BriveVan.Negocios.GR.GR_Vendas_Processamento";

        /// <summary>
        /// Raised at each stage change and for every seller/month step; subscribers receive the
        /// same EventArgs instance each time, changed between raises.
        /// </summary>
        public event EventHandler<GR_Vendas_Processamento_Progresso_EventArgs> CALTARIX_GR_Vendas_Processamento_Progresso;

        public GR_Vendas_Processamento(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public GR_Vendas_Processamento(BriveVan.Objetos.clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public GR_Vendas_Processamento(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns null on success, or an informational exception for expected conditions: missing
        /// schemes, a bad month, no sellers or a busy lock. Any other error is rethrown after
        /// rolling back the current transaction. A null argument is replaced by a default
        /// parameters object.
        /// </summary>
        public Exception Processar(GR_Vendas_Processamento_Parametros objParametros)
        {
            // Set before the try so finally can restore the connection timeout, and so catch and
            // finally know whether a transaction is open and whether the lock must be released.
            Int32 iTimeout_Original = 0;
            Boolean bEm_Transacao = false;
            Boolean bTrava_Obtida = false;

            try
            {
                if (objParametros == null) objParametros = new GR_Vendas_Processamento_Parametros();

                DateTime dtInicio = DateTime.Now;

                // Outputs are reset first, so an early return or exception leaves them empty
                // instead of holding a previous run's values.
                objParametros.Metas_Processadas.Clear();
                objParametros.Ano_Processado = 0;
                objParametros.Mes_Final_Processado = 0;
                objParametros.Vendedores_Processados = 0;
                objParametros.Residuos_Removidos = 0;
                objParametros.Duracao = TimeSpan.Zero;

                iTimeout_Original = myConexao.CommandTimeout;
                // The whole run uses the caller's timeout, 3600 by default; finally puts the
                // original value back.
                myConexao.CommandTimeout = objParametros.Command_Timeout;

                GR_Vendas_Processamento_Progresso_EventArgs evtProgresso = new GR_Vendas_Processamento_Progresso_EventArgs();
                evtProgresso.Etapa_Total = 3;
                evtProgresso.Etapa_Atual = 1;
                evtProgresso.Etapa_Descricao = "Preparando o processamento";
                evtProgresso.Progresso_Descricao = "Carregando esquemas de meta e vendedores...";
                Disparar_Progresso(evtProgresso);

                List<BriveVan.Objetos.clsGR_Meta> lstMetas;
                // On success the list holds at least one scheme and all schemes share one year, so
                // lstMetas[0].Ano is the year for every scheme.
                Exception excMetas = Pegar_Metas(objParametros, out lstMetas);
                if (excMetas != null)
                    return excMetas;
                Int32 iAno = lstMetas[0].Ano;

                Int32 iMes_Final;
                Exception excMes_Final = Pegar_Mes_Final(objParametros, iAno, out iMes_Final);
                if (excMes_Final != null)
                    return excMes_Final;

                List<BriveVan.Objetos.clsVendedor> lstVendedores = Pegar_Vendedores(objParametros);
                if (lstVendedores.Count == 0)
                    return new MensagemInformativa_Exception("Nenhum vendedor ativo foi encontrado para o processamento.");

                // The lock is requested only after all validation, so failing checks never hold
                // it. A concurrent run gets this message at once instead of waiting. bTrava_Obtida
                // is set right after, so finally releases the lock even if processing fails.
                if (!Obter_Trava())
                    return new MensagemInformativa_Exception("Já existe um processamento do repositório do GR Vendas em andamento (pela tela ou pelo CaltaTo). Aguarde o término e tente novamente.");
                bTrava_Obtida = true;

                evtProgresso.Etapa_Atual = 2;
                evtProgresso.Etapa_Descricao = "Processando o repositório";
                // One step per seller per month, e.g. final month 3 with 4 sellers gives 12 steps.
                evtProgresso.Progresso_Total = iMes_Final * lstVendedores.Count;
                evtProgresso.Progresso_Atual = 0;
                // Processamento mensal, vendedor a vendedor: cada vendedor apura seu repositório em uma transação própria.
                for (Int32 iPos_Vendedor = 0; iPos_Vendedor < lstVendedores.Count; iPos_Vendedor++)
                {
                    // Uma transação por vendedor: apura os meses e gera as metas do vendedor, preservando a consistência do repositório
                    myConexao.Transacao_Begin();
                    // Committed per seller. If a later seller fails, only that seller's
                    // transaction is rolled back, and earlier sellers keep their committed data.
                    bEm_Transacao = true;

                    for (Int32 iMes = 1; iMes <= iMes_Final; iMes++)
                    {
                        DateTime dtInicial_Competencia = DateTime.MinValue;
                        DateTime dtFinal_Competencia = DateTime.MinValue;
                        // Derives the start and end of the month's competence period from its
                        // first day; these dates bound both the sales computation and the goal
                        // data below.
                        CALTARIX.Funcoes.Datas.Pegar_Periodo(new DateTime(iAno, iMes, 1), 0, out dtInicial_Competencia, out dtFinal_Competencia);

                        evtProgresso.Progresso_Descricao = "Processando - VENDEDOR: " + (iPos_Vendedor + 1).ToString() + " de " + lstVendedores.Count.ToString() +
                                                           " - " + lstVendedores[iPos_Vendedor].Fantasia + " - MÊS: " + dtInicial_Competencia.ToString("MM/yyyy");
                        Disparar_Progresso(evtProgresso);

                        // 1) Apuração das vendas
                        BriveVan.Negocios.GR.clsGR_Vendas.Apurar_Vendas(myConexao, dtInicial_Competencia, dtFinal_Competencia, lstVendedores[iPos_Vendedor], mySessao);

                        // 2) Dados de cada meta
                        foreach (BriveVan.Objetos.clsGR_Meta oMeta in lstMetas)
                        {
                            BriveVan.Negocios.GR.clsGR_Vendas.Gerar_Dados_Meta(myConexao, oMeta, dtInicial_Competencia, dtFinal_Competencia, lstVendedores[iPos_Vendedor], mySessao);
                        }

                        evtProgresso.Progresso_Atual++;
                    }

                    myConexao.Transacao_Commit(false);
                    bEm_Transacao = false;
                }

                // 3) Remoção dos dados fora do período processado, para as metas processadas e para os vendedores processados.
                //    O total retornado pela stored procedure de cada meta é acumulado em objParametros.Residuos_Removidos.
                evtProgresso.Etapa_Atual = 3;
                evtProgresso.Etapa_Descricao = "Removendo dados fora do período processado";
                evtProgresso.Progresso_Descricao = "Limpando o repositório...";
                Disparar_Progresso(evtProgresso);

                // Builds a comma-delimited list with commas at both ends, so every ID, first and
                // last included, is enclosed by commas; e.g. IDs "12 " and "7" become ",12,7,".
                String sVendedores = "," + String.Join(",", lstVendedores.Select(x => x.ID.Trim())) + ",";

                foreach (BriveVan.Objetos.clsGR_Meta oMeta in lstMetas)
                {
                    CALTARIX.Stored_Procedure oProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_GR_Vendas_Processamento_Limpar_Residuos");
                    oProcedure.Adicionar_Parametro("@grmet_id", SqlDbType.Int, oMeta.ID, false);
                    oProcedure.Adicionar_Parametro("@ano", SqlDbType.Int, iAno, false);
                    oProcedure.Adicionar_Parametro("@mes_final", SqlDbType.Int, iMes_Final, false);
                    oProcedure.Adicionar_Parametro("@vendedores", SqlDbType.VarChar, sVendedores, false);
                    // True when no single seller was requested, i.e. the run covered the whole
                    // seller list.
                    oProcedure.Adicionar_Parametro("@todos_vendedores", SqlDbType.Bit, String.IsNullOrWhiteSpace(objParametros.Vendedor_ID), false);
                    oProcedure.Adicionar_Parametro_Retorno("@removidos", SqlDbType.Int);
                    // Each scheme's cleanup commits on its own; a failure rolls back only the
                    // current scheme's cleanup, and schemes already cleaned stay committed.
                    myConexao.Transacao_Begin();
                    bEm_Transacao = true;
                    myConexao.Executar_Stored_Procedure(oProcedure);
                    myConexao.Transacao_Commit(false);
                    bEm_Transacao = false;
                    // Adds this scheme's removed count to the running total, e.g. 5 and 3 across
                    // two schemes give 8.
                    objParametros.Residuos_Removidos += Convert.ToInt32(oProcedure.Retorno_Valor);
                }

                evtProgresso.Progresso_Descricao = "Concluído!";
                Disparar_Progresso(evtProgresso);

                foreach (BriveVan.Objetos.clsGR_Meta oMeta in lstMetas)
                {
                    // One "ID - Name" entry per processed scheme.
                    objParametros.Metas_Processadas.Add(oMeta.ID + " - " + oMeta.Nome);
                }
                objParametros.Ano_Processado = iAno;
                objParametros.Mes_Final_Processado = iMes_Final;
                objParametros.Vendedores_Processados = lstVendedores.Count;
                objParametros.Duracao = DateTime.Now - dtInicio;

                return null;
            }
            catch
            {
                // Rollback runs only when a transaction is actually open on an open connection;
                // the bare throw keeps the original stack trace.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open && bEm_Transacao)
                    myConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                if (bTrava_Obtida)
                    Liberar_Trava();
                // A zero original value is not written back, which also covers an exception raised
                // before the timeout was read.
                if (myConexao != null && iTimeout_Original > 0)
                    myConexao.CommandTimeout = iTimeout_Original;
            }
        }

        /// <summary>
        /// Explicit scheme IDs take priority: duplicates are dropped by Distinct, each ID must
        /// load, and all schemes must share one year. Without IDs, every scheme of Ano is taken, or
        /// of the current year when Ano is 0 or less, and an empty result is an error.
        /// </summary>
        private Exception Pegar_Metas(GR_Vendas_Processamento_Parametros objParametros, out List<BriveVan.Objetos.clsGR_Meta> objMetas)
        {
            objMetas = new List<BriveVan.Objetos.clsGR_Meta>();

            if (objParametros.Metas.Count > 0)
            {
                foreach (Int32 iMeta_ID in objParametros.Metas.Distinct())
                {
                    BriveVan.Objetos.clsGR_Meta oMeta = new BriveVan.Objetos.clsGR_Meta(mySessao, myConexao);
                    oMeta.ID = iMeta_ID.ToString();
                    if (!oMeta.Carregar())
                        return new MensagemInformativa_Exception("O esquema de meta " + iMeta_ID.ToString() + " não foi encontrado.");
                    objMetas.Add(oMeta);
                }
                // Checked after all loads, so a scheme that is not found is reported before a year
                // mismatch.
                if (objMetas.Select(x => x.Ano).Distinct().Count() > 1)
                    return new MensagemInformativa_Exception("Os esquemas de meta informados são de anos diferentes. Processe um ano de cada vez.");
            }
            else
            {
                Int32 iAno = (objParametros.Ano > 0 ? objParametros.Ano : DateTime.Now.Year);
                objMetas = BriveVan.Objetos.clsGR_Meta.Pegar_Metas(myConexao).Where(x => x.Ano == iAno).ToList();
                if (objMetas.Count == 0)
                    return new MensagemInformativa_Exception("Nenhum esquema de meta foi encontrado para o ano " + iAno.ToString() + ".");
            }

            return null;
        }

        private Exception Pegar_Mes_Final(GR_Vendas_Processamento_Parametros objParametros, Int32 iAno, out Int32 iMes_Final)
        {
            // An explicit month from 1 to 12 is used as given and a value above 12 is rejected.
            // Zero or a negative value falls through to a default derived from the year.
            iMes_Final = objParametros.Mes_Final;

            if (iMes_Final > 0)
            {
                if (iMes_Final > 12)
                    return new MensagemInformativa_Exception("Mês final inválido: " + iMes_Final.ToString() + ". Informe um mês de 1 a 12.");
                return null;
            }

            // A past year takes all 12 months, the current year stops at the current month or the
            // one before, and a future year needs an explicit month.
            DateTime dtAgora = DateTime.Now;
            if (iAno < dtAgora.Year)
            {
                iMes_Final = 12;
            }
            else if (iAno == dtAgora.Year)
            {
                // Example: in March without the flag the final month is 2; in January it stays 1,
                // so January is processed even when the current month is not requested.
                if (objParametros.Incluir_Mes_Corrente)
                    iMes_Final = dtAgora.Month;
                else
                    iMes_Final = (dtAgora.Month > 1 ? dtAgora.Month - 1 : 1);
            }
            else
            {
                return new MensagemInformativa_Exception("O esquema de meta é do ano " + iAno.ToString() + ", que ainda não começou. Informe o mês final para processá-lo.");
            }

            return null;
        }

        /// <summary>
        /// With Vendedor_ID set, only that seller is loaded by ID. Otherwise the list is built from
        /// the first result table of the stored procedure, reading each seller's ID and trade name.
        /// The list can be empty, which Processar turns into a message.
        /// </summary>
        private List<BriveVan.Objetos.clsVendedor> Pegar_Vendedores(GR_Vendas_Processamento_Parametros objParametros)
        {
            List<BriveVan.Objetos.clsVendedor> lstVendedores = new List<BriveVan.Objetos.clsVendedor>();

            if (!String.IsNullOrWhiteSpace(objParametros.Vendedor_ID))
            {
                BriveVan.Objetos.clsVendedor oVendedor = new BriveVan.Objetos.clsVendedor(mySessao, myConexao);
                oVendedor.ID = objParametros.Vendedor_ID;
                oVendedor.Carregar();
                lstVendedores.Add(oVendedor);
            }
            else
            {
                // São considerados todos os vendedores ativos.
                CALTARIX.Stored_Procedure oProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_GR_Vendas_Processamento_Pegar_Vendedores");
                myConexao.Carregar_Stored_Procedure(oProcedure);
                foreach (DataRow oRow in oProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // The ID is kept as returned here; Processar trims it when building the
                    // cleanup list.
                    lstVendedores.Add(new BriveVan.Objetos.clsVendedor(mySessao, myConexao)
                    {
                        ID = oRow["sell_pkey"].ToString(),
                        Fantasia = oRow["sell_alia"].ToString().Trim()
                    });
                }
            }

            return lstVendedores;
        }

        private Boolean Obter_Trava()
        {
            // With a zero timeout sp_getapplock returns at once. Session ownership keeps the lock
            // across the per-seller commits until Liberar_Trava releases it on the same
            // connection.
            DataSet dsTrava = myConexao.Carregar_DataSet(
                "DECLARE @Resultado INT; " +
                "EXEC @Resultado = sp_getapplock @Resource = 'BriveVan.Negocios.GR.GR_Vendas_Processamento', " +
                "@LockMode = 'Exclusive', @LockOwner = 'Session', @LockTimeout = 0; " +
                "SELECT @Resultado AS Resultado");
            Int32 iResultado = Convert.ToInt32(dsTrava.Tables[0].Rows[0]["Resultado"]);
            // sp_getapplock returns 0 or 1 when the lock is granted and a negative code otherwise
            // (timeout, cancel, deadlock or error).
            return (iResultado >= 0);
        }

        /// <summary>
        /// Errors are swallowed so that releasing the lock in Processar's finally never replaces
        /// the original exception. Nothing is sent if the connection is not open.
        /// </summary>
        private void Liberar_Trava()
        {
            try
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Executar_Sql("EXEC sp_releaseapplock @Resource = 'BriveVan.Negocios.GR.GR_Vendas_Processamento', @LockOwner = 'Session'");
            }
            catch { }
        }

        private void Disparar_Progresso(GR_Vendas_Processamento_Progresso_EventArgs evtArgs)
        {
            if (CALTARIX_GR_Vendas_Processamento_Progresso != null)
                CALTARIX_GR_Vendas_Processamento_Progresso(this, evtArgs);
        }
    }

    /// <summary>
    /// Properties up to Command_Timeout are inputs; the rest are outputs, filled by Processar only
    /// after a complete run.
    /// </summary>
    public class GR_Vendas_Processamento_Parametros
    {
        public List<Int32> Metas { get; set; } = new List<int>();
        public Int32 Ano { get; set; } = 0;
        public Int32 Mes_Final { get; set; } = 0;
        public Boolean Incluir_Mes_Corrente { get; set; } = false;
        public String Vendedor_ID { get; set; } = String.Empty;
        /// <summary>
        /// 60 * 60 = 3600, applied to the connection's CommandTimeout for the whole run.
        /// </summary>
        public Int32 Command_Timeout { get; set; } = (60 * 60);

        public List<String> Metas_Processadas { get; set; } = new List<String>();
        public Int32 Ano_Processado { get; set; } = 0;
        public Int32 Mes_Final_Processado { get; set; } = 0;
        public Int32 Vendedores_Processados { get; set; } = 0;
        public Int32 Residuos_Removidos { get; set; } = 0;
        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;
    }

    /// <summary>
    /// Etapa_* track the three stages. Progresso_Total and Progresso_Atual count seller-month steps
    /// during stage 2 and keep their final values through stage 3.
    /// </summary>
    public class GR_Vendas_Processamento_Progresso_EventArgs : EventArgs
    {
        public Int32 Etapa_Total { get; set; } = 0;
        public Int32 Etapa_Atual { get; set; } = 0;
        public String Etapa_Descricao { get; set; } = String.Empty;
        public Int32 Progresso_Total { get; set; } = 0;
        public Int32 Progresso_Atual { get; set; } = 0;
        public String Progresso_Descricao { get; set; } = String.Empty;
    }
}
