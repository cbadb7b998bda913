/*
 * Runs an MRP calculation almost entirely through stored procedures on the inherited connection;
 * C# only orders the calls, loops over the returned rows and does the arithmetic between them.
 * Processar stores the parameters in a field, may recalculate structure depth, and opens a process
 * record whose returned key becomes ID_MRP_Processo. It then registers warehouses, ignored sales
 * orders, demand and availability, and computes needs per product scope. Every private helper
 * reads that field and its ID, so they only work after Processar has set them. Progress is
 * reported through one event whose single argument object each stage changes before raising it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP : ClasseBase
    {
        /// <summary>
        /// Set only at the start of Processar and read by every private helper for ID_MRP_Processo
        /// and the option flags; Excluir and Calcular_Profundidade_Ficha_Tecnica do not use it.
        /// </summary>
        private clsMRP_Parametros myMRP_Parametros;

        /// <summary>
        /// Chooses which product-list stored procedure _Calcular_Necessidade_Itens_Fabricados
        /// calls; only Com_Ficha_Tecnica also explodes the structure into indirect demand.
        /// </summary>
        enum eEscopo
        {
            Com_Ficha_Tecnica,
            Sem_Ficha_Tecnica,
            Todos
        }

        /// <summary>
        /// Raised by both the depth calculation and the need calculation with the same argument
        /// instance, so a handler that keeps the reference sees later changes; with no subscriber
        /// the ?. skips the call.
        /// </summary>
        public event EventHandler<clsMRP_Progresso_EventArgs> CALTARIX_Profundidade_Ficha_Tecnica_Progresso;

        /// <summary>
        /// Private, so outside callers must supply either a connection string or an existing
        /// connection.
        /// </summary>
        private clsMRP(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsMRP(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsMRP(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
     

        /// <summary>
        /// Reuses one progress argument object for the whole run; Etapa_Total is fixed up front so
        /// that the single Etapa_Atual increment of each stage ends exactly at the total.
        /// </summary>
        public void Processar(clsMRP_Parametros objMRP_Parametros)
        {
            myMRP_Parametros = objMRP_Parametros;


            clsMRP_Progresso_EventArgs objMRP_Progresso_EventArgs = new clsMRP_Progresso_EventArgs();
            objMRP_Progresso_EventArgs.Etapa_Atual = 0;
            objMRP_Progresso_EventArgs.Etapa_Total = 0;

            // Stage count matches the stages that will run: depth adds 1, indirect consumption
            // adds 2 (with and without structure) or else 1 (all products); e.g. both options on
            // gives 3, both off gives 1.
            if (myMRP_Parametros.Calcular_Profundidade_Estruturas)
            {
                objMRP_Progresso_EventArgs.Etapa_Total += 1;
            }

            if (myMRP_Parametros.Calcular_Empenho_Indireto)
            {
                objMRP_Progresso_EventArgs.Etapa_Total += 2;
            }
            else
            {
                objMRP_Progresso_EventArgs.Etapa_Total += 1;
            }

            if (myMRP_Parametros.Calcular_Profundidade_Estruturas)
            {
                // Runs before the process is opened and uses no ID_MRP_Processo, only the shared
                // progress arguments.
                Calcular_Profundidade_Ficha_Tecnica(objMRP_Progresso_EventArgs);
            }

            //Chama a StoredProcedure que abre o processo no banco
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo");
            myAWRSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            myAWRSP.Adicionar_Parametro("@mrppr_nome", SqlDbType.VarChar, myMRP_Parametros.Nome);
            myAWRSP.Adicionar_Parametro("@mrppr_explosao_bom", SqlDbType.Bit, myMRP_Parametros.Calcular_Empenho_Indireto);
            // The return value @chave becomes the process ID, kept as a string in the parameters
            // and passed back as an Int parameter on every later call; it overwrites any ID
            // already present.
            myAWRSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myConexao.Executar_Stored_Procedure(myAWRSP);
            myMRP_Parametros.ID_MRP_Processo = myAWRSP.Retorno_Valor.ToString();



            //Cadastrar os almoxarifados associados ao MRP
            foreach (clsAlmoxarifado myClsAlmoxarifado in myMRP_Parametros.Almoxarifados)
            {
                // One call per selected warehouse; Pkey must be a GUID string or Guid.Parse throws
                // FormatException after the process record was already opened. An empty list
                // registers none.
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_Almoxarifado");
                myAWRSP.Adicionar_Parametro("@mrpal_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myAWRSP.Adicionar_Parametro("@mrpal_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myClsAlmoxarifado.Pkey));
                myConexao.Executar_Stored_Procedure(myAWRSP);
            }

            //Cadastrar os pedidos de venda a serem ignorados
            foreach (clsPedido_Venda myClsPedidoVenda in myMRP_Parametros.Pedidos_Ignorar_Demanda)
            {
                // Same pattern for sales orders whose demand is to be ignored; their Pkey must
                // also parse as a GUID.
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_PV_Ignorado");
                myAWRSP.Adicionar_Parametro("@mrppi_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myAWRSP.Adicionar_Parametro("@mrppi_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myClsPedidoVenda.Pkey));
                myConexao.Executar_Stored_Procedure(myAWRSP);
            }

            //Verificar as OPs Finalizadas para atualizar o saldo pendente (como os valores podem ter incoerencia, deixa-se atualizar o saldo pendente aqui durante o processamento do MRP).
            clsOrdem_Producao.Atualizar_Saldo_Pendente(myConexao);

            //Registrar a Demanda
            this._Registrar_MRP_Demanda();

            //Registrar a Disponibilidade
            this._Registrar_MRP_Disponibilidade();

            // Only the Com_Ficha_Tecnica pass explodes structures into indirect demand; it runs
            // first, so any indirect demand it registers is already stored when the
            // Sem_Ficha_Tecnica pass runs.
            if (myMRP_Parametros.Calcular_Empenho_Indireto)
            {
                //Para os produtos COM ficha técnica então:
                this._Calcular_Necessidade_Itens_Fabricados(eEscopo.Com_Ficha_Tecnica, objMRP_Progresso_EventArgs);

                //Para os produtos SEM ficha técnica então:
                this._Calcular_Necessidade_Itens_Fabricados(eEscopo.Sem_Ficha_Tecnica, objMRP_Progresso_EventArgs);
            }
            else
            {
                //Para todos os produtos:
                this._Calcular_Necessidade_Itens_Fabricados(eEscopo.Todos, objMRP_Progresso_EventArgs);
            }
        }

        /// <summary>
        /// Deletes a process by its ID alone; the blank-ID check runs before any database call, and
        /// its exception is translated just as database errors are.
        /// </summary>
        public void Excluir(clsMRP_Parametros objMRP_Parametros)
        {
            if (String.IsNullOrWhiteSpace(objMRP_Parametros.ID_MRP_Processo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(objMRP_Parametros.ID_MRP_Processo)));
            }

            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Excluir");
            myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, objMRP_Parametros.ID_MRP_Processo);
            try
            {
                myConexao.Executar_Stored_Procedure(myAWRSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Registers demand for the process, then, when WorkingDays_Itens_Fabricados is set,
        /// rewrites each returned row's lead time from working days to the calendar-day span they
        /// cover.
        /// </summary>
        private void _Registrar_MRP_Demanda()
        {
            //Criar as tabelas temporárias e preencher as tabelas físicas que serão utilizadas no MRP
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda");
            myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Executar_Stored_Procedure(myAWRSP);
            if (myMRP_Parametros.WorkingDays_Itens_Fabricados)
            {
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_WorkingDays_Itens_Fabricados");
                myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myConexao.Carregar_Stored_Procedure(myAWRSP);
                // Each row's mrpdm_lead_time is counted back from mrpdm_data_final with
                // CALTARIX_AddWorkingDays, and the calendar-day distance to the shifted date
                // replaces it; e.g. if 5 working days back lands 7 calendar days earlier, 7 is
                // stored.
                foreach (DataRow myRow in myAWRSP.Retorno_DataSet.Tables[0].Rows)
                {
                    int liInt_Working_Days = Convert.ToInt32(myRow["mrpdm_lead_time"]);
                    DateTime ldt_Data_Final = Convert.ToDateTime(myRow["mrpdm_data_final"]);

                    DateTime ldt_Data_Inicial = ldt_Data_Final.CALTARIX_AddWorkingDays((liInt_Working_Days * -1));
                    TimeSpan diff = ldt_Data_Final.Subtract(ldt_Data_Inicial);
                    // Convert.ToInt16 rounds TotalDays to the nearest whole number (halves to
                    // even) and throws OverflowException above 32767 days; the Int16 result is
                    // then widened to int.
                    int liInt_Calendar_Days = Convert.ToInt16(diff.TotalDays);

                    EVRANO.Stored_Procedure myAWRSP_Update = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_Atualizar_LeadTime");
                    // The row id must be a GUID string for Guid.Parse.
                    myAWRSP_Update.Adicionar_Parametro("@mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(myRow["mrpdm_id"].ToString()));
                    myAWRSP_Update.Adicionar_Parametro("@mrpdm_lead_time", SqlDbType.Int, liInt_Calendar_Days);
                    myConexao.Executar_Stored_Procedure(myAWRSP_Update);
                }
            }
        }

        //Registrar a Disponibilidade
        private void _Registrar_MRP_Disponibilidade()
        {
            //Criar as tabelas temporárias e preencher as tabelas físicas que serão utilizadas no MRP
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Disponibilidade");
            myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Executar_Stored_Procedure(myAWRSP);
        }

        //Calcular a necessidade dos itens
        private void _Calcular_Necessidade_Itens_Fabricados(eEscopo Escopo_Processamento, clsMRP_Progresso_EventArgs evtArgs)
        {
            // Fetches the products of one scope, then for each product reads its balances,
            // computes and registers the replenishment need, allocates real and replenishment
            // availability to its pending demands, and in the Com_Ficha_Tecnica scope explodes
            // consumed demand through the structure. Each call advances Etapa_Atual by one.
            evtArgs.Progresso_Descricao = "Procurando itens..";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            EVRANO.Stored_Procedure myAWRSP;

            // Every branch increments the stage exactly once, matching how Processar counted the
            // stages.
            if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
            {
                evtArgs.Etapa_Atual += 1;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens com Ficha Técnica";
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Fabricados");
            }
            else if (Escopo_Processamento == eEscopo.Sem_Ficha_Tecnica)
            {
                evtArgs.Etapa_Atual += 1;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens sem Ficha Técnica";
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Nao_Fabricados");
            }
            else
            {
                evtArgs.Etapa_Atual += 1;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade";
                myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Todos");
            }

            myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Carregar_Stored_Procedure(myAWRSP);

            // With no products the loop is skipped and Progresso counters keep their previous
            // values; only the "Procurando itens.." event was raised for this stage.
            if (myAWRSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                evtArgs.Progresso_Atual = 0;
                evtArgs.Progresso_Total = myAWRSP.Retorno_DataSet.Tables[0].Rows.Count;
                // Progresso_Atual counts products 1..n and is reported before each product is
                // processed.
                foreach (DataRow myRow in myAWRSP.Retorno_DataSet.Tables[0].Rows)
                {
                    evtArgs.Progresso_Atual += 1;
                    evtArgs.Progresso_Descricao = "Calculando necessidade do item...";
                    CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

                    //Função que registra a SUGESTÃO DE NECESSIDADE de um item
                    Double ldecNecessidade = 0;

                    #region "Pegar Saldos Incial"
                    Double ldecFisico_Menos_Demanda = 0;
                    EVRANO.Stored_Procedure myAWRSP2 = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Saldos");
                    myAWRSP2.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                    myAWRSP2.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                    myConexao.Carregar_Stored_Procedure(myAWRSP2);
                    // Need registration, allocation and explosion all happen only when the balance
                    // query returns exactly one row; zero or several rows skip the product
                    // entirely.
                    if (myAWRSP2.Retorno_DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataRow myRow_Saldos = myAWRSP2.Retorno_DataSet.Tables[0].Rows[0];
                        // Net physical stock: negative when pending demand exceeds what is on
                        // hand.
                        ldecFisico_Menos_Demanda = Convert.ToDouble(myRow_Saldos["Saldo_Fisico"]) - Convert.ToDouble(myRow_Saldos["Demanda"]);
                        Double ldecMinimo = Convert.ToDouble(myRow_Saldos["prod_min__qty"]);
                        Double ldecMaximo = Convert.ToDouble(myRow_Saldos["prod_max__qty"]);
                        Double ldecEncomendado = Convert.ToDouble(myRow_Saldos["Saldo_Encomendado"]);
                        Double ldecEmProducao = Convert.ToDouble(myRow_Saldos["Saldo_Em_Producao"]);
                        Double ldecQuarentena = Convert.ToDouble(myRow_Saldos["Saldo_Em_Quarentena"]);



                        #region "Verificar se deve repor"
                        // The target sets the level to reach and supply already coming is
                        // subtracted. E.g. max 100, physical 30, demand 50, ordered 10, in
                        // production 5, quarantine 0: 100 - (-20) - 10 - 5 - 0 = 105; with the
                        // Demanda target 0 + 20 - 15 = 5. Results are not clamped, so a surplus
                        // registers a negative need, and any other target value leaves 0.
                        if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Demanda)
                        {
                            ldecNecessidade = 0 - ldecFisico_Menos_Demanda - ldecEncomendado - ldecEmProducao - ldecQuarentena;
                        }
                        else if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Minimo)
                        {
                            ldecNecessidade = ldecMinimo - ldecFisico_Menos_Demanda - ldecEncomendado - ldecEmProducao - ldecQuarentena;
                        }
                        else if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Maximo)
                        {
                            ldecNecessidade = ldecMaximo - ldecFisico_Menos_Demanda - ldecEncomendado - ldecEmProducao - ldecQuarentena;
                        }
                        #endregion "

                        #region "Registrar a Necessidade"
                        // Called for every product with a single balance row, including zero or
                        // negative quantities.
                        EVRANO.Stored_Procedure myAWRSP3 = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Registrar_Necessidade");
                        myAWRSP3.Adicionar_Parametro("@mrpsu_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myAWRSP3.Adicionar_Parametro("@mrpsu_prod_fkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myAWRSP3.Adicionar_Parametro("@mrpsu_qtde", SqlDbType.Decimal, ldecNecessidade);
                        myConexao.Executar_Stored_Procedure(myAWRSP3);
                        #endregion "

                        #region "Pegar Disponibilidade Real"
                        EVRANO.Stored_Procedure myAWRSP_Disp_Real = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Reais");
                        myAWRSP_Disp_Real.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myAWRSP_Disp_Real.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myConexao.Carregar_Stored_Procedure(myAWRSP_Disp_Real);
                        // Each real availability row is spent against the product's pending
                        // demands in the order the procedure returns them; the demand list is
                        // fetched again for each availability row.
                        foreach (DataRow myRow2 in myAWRSP_Disp_Real.Retorno_DataSet.Tables[0].Rows)
                        {
                            Double ldecSaldoAtual = Convert.ToDouble(myRow2["mrpsu_qtde"]);
                            //1. Pegar as demandas pendentes deste item
                            EVRANO.Stored_Procedure myAWRSP4 = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            myAWRSP4.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myAWRSP4.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myAWRSP4);
                            foreach (DataRow myRow4 in myAWRSP4.Retorno_DataSet.Tables[0].Rows)
                            {
                                Double ldecConsumoNecessidadeAtual = 0;
                                Double ldecDemandaPendente = Convert.ToDouble(myRow4["Demanda_Pendente"]);
                                // Greedy allocation: with balance 30 and pending demands 20 and
                                // 15, the first consumes 20 (balance 10), the second 10 (balance
                                // 0), and the next demand breaks out to the next availability row.
                                // A demand with 0 pending while balance remains records a zero
                                // consumption.
                                if (ldecSaldoAtual > 0)
                                {
                                    if (ldecSaldoAtual >= ldecDemandaPendente)
                                    {
                                        ldecConsumoNecessidadeAtual = ldecDemandaPendente;
                                    }
                                    else if (ldecSaldoAtual < ldecDemandaPendente)
                                    {
                                        ldecConsumoNecessidadeAtual = ldecSaldoAtual;
                                    }

                                    ldecSaldoAtual -= ldecConsumoNecessidadeAtual;

                                    //Registrar o consumo dessa necessidade
                                    _Registrar_Consumo(myRow4["mrpdm_id"].ToString(), myRow2["mrpsu_id"].ToString(), ldecConsumoNecessidadeAtual);
                                }
                                else
                                {
                                    //Não tem mais estoque, encerra o Loop para que passe para o próximo item.
                                    break;
                                }
                            }
                        }
                        #endregion "

                        #region "Pegar Disponibilidade Reposição"
                        // Only the first replenishment row is allocated, using the same greedy
                        // rule as the real availability loop above.
                        EVRANO.Stored_Procedure myAWRSP_Disp_Repos = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Resposicao");
                        myAWRSP_Disp_Repos.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myAWRSP_Disp_Repos.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myConexao.Carregar_Stored_Procedure(myAWRSP_Disp_Repos);
                        if (myAWRSP_Disp_Repos.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow myRow2 = myAWRSP_Disp_Repos.Retorno_DataSet.Tables[0].Rows[0];
                            Double ldecSaldoAtual = Convert.ToDouble(myRow2["mrpsu_qtde"]);
                            //1. Pegar as demandas pendentes deste item
                            EVRANO.Stored_Procedure myAWRSP4 = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            myAWRSP4.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myAWRSP4.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myAWRSP4);
                            foreach (DataRow myRow4 in myAWRSP4.Retorno_DataSet.Tables[0].Rows)
                            {
                                Double ldecConsumoNecessidadeAtual = 0;
                                Double ldecDemandaPendente = Convert.ToDouble(myRow4["Demanda_Pendente"]);
                                if (ldecSaldoAtual > 0)
                                {
                                    if (ldecSaldoAtual >= ldecDemandaPendente)
                                    {
                                        ldecConsumoNecessidadeAtual = ldecDemandaPendente;
                                    }
                                    else if (ldecSaldoAtual < ldecDemandaPendente)
                                    {
                                        ldecConsumoNecessidadeAtual = ldecSaldoAtual;
                                    }

                                    ldecSaldoAtual -= ldecConsumoNecessidadeAtual;

                                    //Registrar o consumo dessa necessidade
                                    _Registrar_Consumo(myRow4["mrpdm_id"].ToString(), myRow2["mrpsu_id"].ToString(), ldecConsumoNecessidadeAtual);
                                }
                                else
                                {
                                    //Não tem mais estoque, encerra o Loop para que passe para o próximo item.
                                    break;
                                }
                            }

                            // Replenishment left over after all pending demands is registered as a
                            // demand need against that replenishment row, e.g. 105 available
                            // against 80 pending leaves 25.
                            if (ldecSaldoAtual > 0)
                            {
                                this._Registrar_Demanda_Necessidade(myRow["mrpdm_prod_fkey"].ToString(), myRow2["mrpsu_id"].ToString(), ldecSaldoAtual);
                            }
                        }
                        #endregion "
                        #region MyRegion
                        // Structure explosion runs only in the Com_Ficha_Tecnica pass, once per
                        // consumption row returned for the product.
                        if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
                        {
                            #region "Explodir ficha técnica"
                            EVRANO.Stored_Procedure myAWRSP_Empenho_Indir = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Consumo_Necessidade");
                            myAWRSP_Empenho_Indir.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myAWRSP_Empenho_Indir.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myAWRSP_Empenho_Indir);
                            foreach (DataRow myRow2 in myAWRSP_Empenho_Indir.Retorno_DataSet.Tables[0].Rows)
                            {
                                Boolean PassaEstrutura = true;

                                // Skips explosion when projected supply already meets the minimum:
                                // physical 40 minus real demand 30 plus quarantine 0, ordered 5
                                // and in production 0 gives 15, which is at or above a minimum of
                                // 10, so no indirect demand is created for that row.
                                if (myMRP_Parametros.Considerar_Apenas_Abaixo_do_Minimo)
                                {
                                    Double ldecDemandaReal = Convert.ToDouble(myRow2["Demanda_Real"]);
                                    Double ldecFisico = Convert.ToDouble(myRow2["Saldo_Fisico"]);
                                    Double ldecFisico_Menos_Demanda2 = ldecFisico - ldecDemandaReal;
                                    Double ldecQuarent = Convert.ToDouble(myRow2["Saldo_Quarentena"]);
                                    Double ldecEncomend = Convert.ToDouble(myRow2["Saldo_Encomendado"]);
                                    Double ldecEmProducao2 = Convert.ToDouble(myRow2["Saldo_Em_Producao"]);
                                    Double ldecMinimo2 = Convert.ToDouble(myRow2["prod_min__qty"]);
                                    //Caso o Nível de Reposição seja Abaixo do Mínimo,
                                    //Vamos verificar se o produto entraria na necessidade
                                    //E com isso não passar na estrutura
                                    if (ldecFisico_Menos_Demanda2 + ldecQuarent + ldecEncomend + ldecEmProducao2 >= ldecMinimo2)
                                    {
                                        PassaEstrutura = false;
                                    }
                                }

                                if (PassaEstrutura)
                                {
                                    // The consumed quantity plus the demand's own final date and
                                    // lead time seed the explosion; passing String.Empty as the
                                    // key makes the first level query with DBNull.
                                    Double ldecConsumoNecessidade = Convert.ToDouble(myRow2["mrpdc_qtde"]);
                                    DateTime ldt_Data = Convert.ToDateTime(myRow2["mrpdm_data_final"]);
                                    int liLead_Time = Convert.ToInt32(myRow2["mrpdm_lead_time"]);
                                    string myDemanda_Pai_Mrpdm_id = myRow2["mrpdm_id"].ToString();

                                    //Explodir a ficha técnica
                                    _Explodir_Filhos_Recursivo(ldecConsumoNecessidade,
                                           myRow["mrpdm_prod_fkey"].ToString(),
                                           myDemanda_Pai_Mrpdm_id,
                                           String.Empty, ldt_Data, liLead_Time);
                                }
                            }
                            #endregion "
                        }
                        #endregion
                    }
                    #endregion "
                }
            }
        }

        /// <summary>
        /// Links one demand (mrpdm_id) to one supply (mrpsu_id) with the quantity taken; both IDs
        /// must be GUID strings.
        /// </summary>
        private void _Registrar_Consumo(string sMrpdm_id, string sMrpsu_id, Double dQuantidade)
        {
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_Consumo");
            myAWRSP.Adicionar_Parametro("@mrpdc_mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpdm_id));
            myAWRSP.Adicionar_Parametro("@mrpdc_mrpsu_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id));
            myAWRSP.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, dQuantidade);
            myConexao.Executar_Stored_Procedure(myAWRSP);
        }

        /// <summary>
        /// Registers leftover supply of a product as a demand need tied to the supply row; the
        /// process ID comes from the shared parameters field.
        /// </summary>
        private void _Registrar_Demanda_Necessidade(string sProd_Pkey, string sMrpsu_id, Double dQuantidade)
        {
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Registrar_Demanda_Necessidade");
            myAWRSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myAWRSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myAWRSP.Adicionar_Parametro("@mrpdc_mrpsu_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id));
            myAWRSP.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, dQuantidade);
            myConexao.Executar_Stored_Procedure(myAWRSP);
        }

        /// <summary>
        /// Walks the structure below sProd_Pkey, multiplying quantities down each level and
        /// shifting due dates back by the parent's lead time. Rows flagged prmo_use_child are not
        /// registered but recursed into with their own offline key, date and lead time; all others
        /// become indirect demand attached to sDemanda_Pai_Mrpdm_id, which stays the top-level
        /// demand at every depth. Recursion goes deeper only along flagged rows.
        /// </summary>
        private void _Explodir_Filhos_Recursivo(Double dQuantidade, string sProd_Pkey, string sDemanda_Pai_Mrpdm_id,
                                                 string sPrmi_offline_prmo_fkey, DateTime dData_Final, int iLead_Time)
        {
            #region "Pegar Estrutura"
            //Pegar os Itens
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Pegar_Itens");
            // DBNull.ToString() is empty, so a flagged child with no offline key also queries its
            // own children with DBNull.
            if (String.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
            {
                myAWRSP.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                myAWRSP.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmi_offline_prmo_fkey));
            }

            myAWRSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(myAWRSP);

            foreach (DataRow myRow in myAWRSP.Retorno_DataSet.Tables[0].Rows)
            {
                // E.g. parent quantity 10 and prmi_qty 2.5 give 25 for the child, and a flagged
                // child multiplies that 25 again at the next level.
                Double ldecQuantidade = dQuantidade * Convert.ToDouble(myRow["prmi_qty"]);
                // Each child is due when the parent's lead time begins: a parent due on day D with
                // lead time 3 gives its children day D - 3 in calendar days, the same for every
                // row of this call.
                DateTime ldtDataFinal = dData_Final.AddDays((iLead_Time * -1));

                // The child's own lead time is stored with its indirect demand and shifts the
                // dates of the next level when recursing.
                int liLead_Time = Convert.ToInt32(myRow["prod_lead_time"]);

                //Se tiver Lead_Time, então calcular para não ser retroativo, pois as demandas ficam negativas.
                if (liLead_Time > 0)
                {
                    //Se tiver a variável marcada, e se tiver nos itens & operações, então calcular 
                    //usando o Working Days para só pegar os dias úteis
                    if (myMRP_Parametros.WorkingDays_Itens_Fabricados && !myRow["prod_prmo_fkey"].Equals(DBNull.Value))
                    {
                        DateTime ldtDataInicial = ldtDataFinal.CALTARIX_AddWorkingDays((liLead_Time * -1));
                        TimeSpan diff = ldtDataFinal.Subtract(ldtDataInicial);
                        // Same Int16 rounding and overflow behaviour as in demand registration.
                        liLead_Time = Convert.ToInt16(diff.TotalDays);
                    }
                }

                if (Convert.ToBoolean(myRow["prmo_use_child"]))
                {
                    //Se estiver como 'Usar op sub-ordinada', então explode os filhos deste item em vez de registrar a demanda dele.
                    _Explodir_Filhos_Recursivo(ldecQuantidade, myRow["prmi_prod_fkey"].ToString(),
                                               sDemanda_Pai_Mrpdm_id, myRow["prmi_offline_prmo_fkey"].ToString(),
                                               ldtDataFinal, liLead_Time);
                }
                else
                {
                    //Registrar a Demanda Necessidade
                    EVRANO.Stored_Procedure myAWRSP2 = new EVRANO.Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Adicionar_Demanda_Indireta");
                    myAWRSP2.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                    myAWRSP2.Adicionar_Parametro("@mrpdm_imediato_mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(sDemanda_Pai_Mrpdm_id));
                    myAWRSP2.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myRow["prmi_prod_fkey"].ToString());
                    myAWRSP2.Adicionar_Parametro("@mrpdm_data_final", SqlDbType.DateTime, ldtDataFinal);
                    myAWRSP2.Adicionar_Parametro("@mrpdm_lead_time", SqlDbType.Int, liLead_Time);
                    myAWRSP2.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, ldecQuantidade);
                    myConexao.Executar_Stored_Procedure(myAWRSP2);
                }
            }
            #endregion "
        }

        /// <summary>
        /// Recomputes prod_nivel_arvore for structure components: resets previous results, walks
        /// every structure returned, starting each direct child at level 1, then calls a final
        /// adjustment procedure. It does not read the parameters field, so it can run outside
        /// Processar, but it still increments Etapa_Atual on the arguments passed in.
        /// </summary>
        public void Calcular_Profundidade_Ficha_Tecnica(clsMRP_Progresso_EventArgs evtArgs)
        {
            evtArgs.Etapa_Atual += 1;
            evtArgs.Etapa_Descricao = "Calculando Profundidade das Estruturas";
            evtArgs.Progresso_Descricao = "Limpando resultados anteriores...";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Reset");
            myConexao.Executar_Stored_Procedure(myAWRSP);
            evtArgs.Progresso_Descricao = "Procurando estruturas...";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Pegar_Fichas");
            myConexao.Carregar_Stored_Procedure(myAWRSP);
            if (myAWRSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                evtArgs.Progresso_Atual = 0;
                evtArgs.Progresso_Total = myAWRSP.Retorno_DataSet.Tables[0].Rows.Count;
                foreach (DataRow myRow in myAWRSP.Retorno_DataSet.Tables[0].Rows)
                {
                    evtArgs.Progresso_Atual += 1;
                    evtArgs.Progresso_Descricao = "Navegando pela estrutura...";
                    CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

                    EVRANO.Stored_Procedure myAWRSP2 = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Pegar_Filhos");
                    // prod_prmo_fkey of each returned structure must be a GUID string.
                    myAWRSP2.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRow["prod_prmo_fkey"].ToString()));
                    myConexao.Carregar_Stored_Procedure(myAWRSP2);
                    foreach (DataRow myRow2 in myAWRSP2.Retorno_DataSet.Tables[0].Rows)
                    {
                        _Calcular_Profundidade_Ficha_Tecnica_Recursivo(myRow2["prmi_prod_fkey"].ToString(), 0);
                    }
                }
            }

            myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Ajustar_Final");
            myConexao.Executar_Stored_Procedure(myAWRSP);
        }

        /// <summary>
        /// A level only ever rises: a product reached at level 1 through one structure and level 3
        /// through another ends at 3 whichever path runs first. Visited products are not
        /// remembered, so a component shared by several structures is walked again from each.
        /// </summary>
        private void _Calcular_Profundidade_Ficha_Tecnica_Recursivo(string sProd_Pkey, int iNivel)
        {
            iNivel += 1;

            //Pegar o produto
            EVRANO.Stored_Procedure myAWRSP = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Recursivo_Pegar_Produto");
            myAWRSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(myAWRSP);
            if (myAWRSP.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                // Comparing before writing keeps a shallower path from lowering a deeper level
                // already stored.
                if (Convert.ToInt16(myAWRSP.Retorno_DataSet.Tables[0].Rows[0]["prod_nivel_arvore"]) < iNivel)
                {
                    EVRANO.Stored_Procedure myAWRSP2 = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Recursivo_Setar_Nivel");
                    myAWRSP2.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
                    myAWRSP2.Adicionar_Parametro("@nivel", SqlDbType.Int, iNivel);
                    myConexao.Executar_Stored_Procedure(myAWRSP2);
                }

                if (!String.IsNullOrWhiteSpace(myAWRSP.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString())) //Se não tiver a Logistica (Ficha Técnica), considera que é uma matéria prima.
                {
                    EVRANO.Stored_Procedure myAWRSP3 = new EVRANO.Stored_Procedure("sp_clsMRP_Calcular_Profundidade_Ficha_Tecnica_Pegar_Filhos");
                    myAWRSP3.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAWRSP.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString()));
                    myConexao.Carregar_Stored_Procedure(myAWRSP3);
                    foreach (DataRow myRow2 in myAWRSP3.Retorno_DataSet.Tables[0].Rows)
                    {
                        _Calcular_Profundidade_Ficha_Tecnica_Recursivo(myRow2["prmi_prod_fkey"].ToString(), iNivel);
                    }
                }
            }
        }
    }
}
