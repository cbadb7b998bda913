/*
 * Runs a material requirements planning pass, almost all of it through stored procedures.
 * Processar first opens a process record and gets its ID back. It then registers the process's
 * warehouses, ignored sales orders, direct demand and availability, and computes the need per
 * product, optionally exploding bills of materials into indirect demand. The returned ID is
 * written into the shared parameters object and passed to the later procedure calls of the run, so
 * Excluir also needs that ID filled. One progress event reports every stage using a single args
 * object that is mutated in place, and a holiday set is cached per run to turn working-day lead
 * times into calendar days.
 */
using CALTARIX;
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP : ClasseBase
    {
        /// <summary>
        /// Set by Processar and read by every private step. Processar also writes the new process
        /// ID back into it, so the caller's object holds that ID afterwards.
        /// </summary>
        private clsMRP_Parametros myMRP_Parametros;

        #region Enums
        private enum eEscopo
        {
            Com_Ficha_Tecnica,
            Sem_Ficha_Tecnica,
            Todos
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Raised with the same args instance every time, so a handler that keeps the reference
        /// will see later changes. It is invoked null-conditionally, so having no subscriber is
        /// allowed.
        /// </summary>
        public event EventHandler<clsMRP_Progresso_EventArgs> CALTARIX_Profundidade_Ficha_Tecnica_Progresso;
        #endregion

        private clsMRP(clsSessao objSessao) : base(objSessao) { }
        public clsMRP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMRP(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Processamento
        /// <summary>
        /// The order of steps matters: the depth calculation, then opening the process (which
        /// yields the ID), then warehouses and ignored orders, then the open production order
        /// balances, demand, availability and need. Every step after the opening call uses the ID
        /// it returned.
        /// </summary>
        public void Processar(clsMRP_Parametros objMRP_Parametros)
        {
            myMRP_Parametros = objMRP_Parametros;
            // Clears the holiday cache so that each run reloads holidays for the current Filial
            // instead of reusing a previous run's set.
            myFeriados = null;

            clsMRP_Progresso_EventArgs evtArgs = new clsMRP_Progresso_EventArgs();
            evtArgs.Etapa_Atual = 0;
            // Etapa_Total must match the number of Etapa_Atual++ calls made later. With depth on
            // and indirect commitment on, that is 1 + 2 = 3 stages; with both off, it is 0 + 1 = 1
            // stage.
            evtArgs.Etapa_Total = 0;

            if(myMRP_Parametros.Calcular_Profundidade_Estruturas == true) evtArgs.Etapa_Total++; //Se vai calcular as profundidades, aumenta uma etapa.
            
            if(myMRP_Parametros.Calcular_Empenho_Indireto == true) evtArgs.Etapa_Total = evtArgs.Etapa_Total + 2; //Tem 2 etapas
            else evtArgs.Etapa_Total++; //tem só uma


            //ALTERACAO PROFUNDIDADE FICHA TECNICA
            if(myMRP_Parametros.Calcular_Profundidade_Estruturas)
            {
                // Runs before the process record exists. If it throws because the structure is
                // recursive, nothing for this run has been registered yet.
                Calcular_Profundidade_Ficha_Tecnica(evtArgs);
            }

            //PROCESSO
            Stored_Procedure objProcesso = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo");
            objProcesso.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objProcesso.Adicionar_Parametro("@mrppr_nome", SqlDbType.VarChar, myMRP_Parametros.Nome, false);
            objProcesso.Adicionar_Parametro("@mrppr_explosao_bom", SqlDbType.Bit, myMRP_Parametros.Calcular_Empenho_Indireto, false);
            // The integer key of the new process comes back through this return parameter and is
            // read right after the call.
            objProcesso.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myConexao.Executar_Stored_Procedure(objProcesso);
            // Kept as a string because the parameters object stores it that way and Excluir tests
            // it with IsNullOrWhiteSpace.
            myMRP_Parametros.ID_MRP_Processo = objProcesso.Retorno_Valor.ToString();

            //ALMOXARIFADOS
            foreach (var item in myMRP_Parametros.Almoxarifados)
            {
                objProcesso = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_Almoxarifado");
                objProcesso.Adicionar_Parametro("@mrpal_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                // Guid.Parse throws FormatException when Pkey is not a GUID. By then the process
                // header has already been written.
                objProcesso.Adicionar_Parametro("@mrpal_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.Pkey), false);
                myConexao.Executar_Stored_Procedure(objProcesso);
            }

            //PEDIDOS IGNORADOS
            foreach (var item in myMRP_Parametros.Pedidos_Ignorar_Demanda)
            {
                objProcesso = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_PV_Ignorado");
                objProcesso.Adicionar_Parametro("@mrppi_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                // Same GUID rule as for warehouses: each ignored sales order is linked to the
                // process by its parsed Pkey.
                objProcesso.Adicionar_Parametro("@mrppi_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.Pkey), false);
                myConexao.Executar_Stored_Procedure(objProcesso);
            }

            //ATUALIZAR ORDENS DE PRODUCAO
            clsOrdem_Producao.Atualizar_Saldo_Pendente(myConexao);

            //DEMANDAS DIRETAS
            _Registrar_MRP_Demanda();
            
            //DISPONIBILIDADE
            _Registrar_MRP_Disponibilidade();

            //CALCULO NECESSIDADE COM EXPLOSAO
            if (myMRP_Parametros.Calcular_Empenho_Indireto) //Ativado
            {
                //PRODUTO COM FICHA TECNICA RECURSIVIDADE
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Com_Ficha_Tecnica, evtArgs);
                //PRODUTO SEM FICHA TECNICA
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Sem_Ficha_Tecnica, evtArgs);
            }
            else //Desativado
            {
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Todos, evtArgs);
            }
        }
        #endregion
        #region Excluir Processo)
        /// <summary>
        /// Needs ID_MRP_Processo to be filled, normally by an earlier Processar on the same
        /// parameters object. A blank ID raises a translated field-not-filled error before any
        /// database call, and any procedure failure is rethrown after translation.
        /// </summary>
        public void Excluir(clsMRP_Parametros objMRP_Parametros)
        {
            if (string.IsNullOrWhiteSpace(objMRP_Parametros.ID_MRP_Processo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID_MRP_Processo"));
            }
                        
            Stored_Procedure objMRP = new Stored_Procedure("sp_clsMRP_2019_Excluir");
            objMRP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, objMRP_Parametros.ID_MRP_Processo, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objMRP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
        #region Calcular MRP)
        /// <summary>
        /// Registers the direct demands for the process. When working days are enabled for
        /// manufactured items, it reloads the affected demand rows and rewrites each lead time from
        /// working days into calendar days.
        /// </summary>
        private void _Registrar_MRP_Demanda()
        {
            Stored_Procedure objDemanda = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda");
            objDemanda.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
            myConexao.Executar_Stored_Procedure(objDemanda);

            //WORKINGDAYS_VALIDA
            if (myMRP_Parametros.WorkingDays_Itens_Fabricados)
            {
                objDemanda = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_WorkingDays_Itens_Fabricados");
                objDemanda.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                myConexao.Carregar_Stored_Procedure(objDemanda);

                foreach (DataRow itens in objDemanda.Retorno_DataSet.Tables[0].Rows)
                {
                    int lead_time = Convert.ToInt32(itens["mrpdm_lead_time"]);
                    DateTime data_final = Convert.ToDateTime(itens["mrpdm_data_final"]);
                    // Walks lead_time working days back from the final date, skipping the cached
                    // holidays. For example, if that start lands 7 calendar days before the final
                    // date, the stored lead time becomes 7.
                    DateTime inicio_methd_quantity = data_final.CALTARIX_AddWorkingDays(lead_time * -1, Feriados_Lead_Time(data_final, lead_time));
                    TimeSpan ts = data_final.Subtract(inicio_methd_quantity);
                    // Convert.ToInt16 rounds a fractional TotalDays to the nearest even integer
                    // and throws OverflowException above 32767 days.
                    int new_lead_time = Convert.ToInt16(ts.TotalDays);

                    Stored_Procedure objLead_Time = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_Atualizar_LeadTime");
                    objLead_Time.Adicionar_Parametro("@mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(itens["mrpdm_id"].ToString()), false);
                    objLead_Time.Adicionar_Parametro("@mrpdm_lead_time", SqlDbType.Int, new_lead_time, false);
                    myConexao.Executar_Stored_Procedure(objLead_Time);
                }
            }
        }
        #endregion
        #region Working Days
        /// <summary>
        /// Holiday cache shared by every lead-time conversion in a run. myFeriados_De and
        /// myFeriados_Ate bound the range it was loaded for.
        /// </summary>
        private HashSet<DateTime> myFeriados = null;
        /// <summary>
        /// Starts at the extreme values so that any requested window counts as not yet covered.
        /// </summary>
        private DateTime myFeriados_De = DateTime.MaxValue;
        private DateTime myFeriados_Ate = DateTime.MinValue;

        /// <summary>
        /// The window reaches back 2 × |lead| + 30 calendar days from the final date. For a lead of
        /// 10, that is 50 days before it, which leaves room for weekends and holidays when counting
        /// working days back. The method returns the cached set, reloading it only when the window
        /// falls outside the loaded range.
        /// </summary>
        private HashSet<DateTime> Feriados_Lead_Time(DateTime dData_Final, int iLead_Time)
        {
            DateTime dDe = dData_Final.Date.AddDays(-(Math.Abs(iLead_Time) * 2 + 30));
            DateTime dAte = dData_Final.Date;

            //Preenche o conjunto de feriados com os anos necessários
            if (myFeriados == null || dDe < myFeriados_De || dAte > myFeriados_Ate)
            {
                // Only a bound that needs to grow is widened, and it gets one extra year of
                // padding; the other bound keeps its cached value, so the reloaded set still
                // covers the earlier range. The year checks keep AddYears from going outside
                // DateTime's range.
                DateTime dDe_Novo = myFeriados == null || dDe < myFeriados_De ? (dDe.Year > 1 ? dDe.AddYears(-1) : dDe) : myFeriados_De;
                DateTime dAte_Novo = myFeriados == null || dAte > myFeriados_Ate ? (dAte.Year < 9999 ? dAte.AddYears(1) : dAte) : myFeriados_Ate;
                // Replaces the whole set with a fresh load for the widened range; it does not
                // merge into the old set.
                myFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, myMRP_Parametros.Filial, dDe_Novo, dAte_Novo);
                myFeriados_De = dDe_Novo;
                myFeriados_Ate = dAte_Novo;
            }

            return myFeriados;
        }
        #endregion
        #region Cálculo MRP

        /// <summary>
        /// Registers the supply side (availabilities) for the process, which the need calculation
        /// then allocates against demands.
        /// </summary>
        private void _Registrar_MRP_Disponibilidade()
        {
            Stored_Procedure objDisponibilidade = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Disponibilidade");
            objDisponibilidade.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
            myConexao.Executar_Stored_Procedure(objDisponibilidade);
        }

        /// <summary>
        /// For each product in the chosen scope, it loads the balances and computes and registers
        /// the need under the replenishment target. It then allocates real availability to pending
        /// direct demands and replenishment availability to what is still pending. Any leftover
        /// replenishment is registered as demand from need, and in the Com_Ficha_Tecnica scope the
        /// product's consumptions are exploded into component demands.
        /// </summary>
        private void _Calcular_Necessidade_Itens_Fabricados(eEscopo Escopo_Processamento, clsMRP_Progresso_EventArgs evtArgs)
        {
            evtArgs.Progresso_Descricao = "Procurando itens..";
            // Raised before Etapa_Atual is advanced, so this first notification still carries the
            // previous stage's number and description.
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);
            Stored_Procedure objRecursivos;
            if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
            {
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens com Ficha Técnica";
                objRecursivos = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Fabricados");
            }
            else if (Escopo_Processamento == eEscopo.Sem_Ficha_Tecnica)
            {
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens sem Ficha Técnica";
                objRecursivos = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Nao_Fabricados");
            }
            else
            {
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade";
                objRecursivos = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Todos");
            }
            
            objRecursivos.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
            myConexao.Carregar_Stored_Procedure(objRecursivos);
            // When there are no products, progress counters keep their previous values and no
            // further calls are made in this stage.
            if (objRecursivos.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                evtArgs.Progresso_Atual = 0;
                // Progresso_Atual is incremented before each report, so the last report reads n of
                // n.
                evtArgs.Progresso_Total = objRecursivos.Retorno_DataSet.Tables[0].Rows.Count;

                //PROCURAR PRODUTOS FABRICADOS DIRETAMENTE
                foreach (DataRow nivel0 in objRecursivos.Retorno_DataSet.Tables[0].Rows)
                {
                    evtArgs.Progresso_Atual++;
                    evtArgs.Progresso_Descricao = "Calculando necessidade do item...";
                    CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);
                    decimal Necessidade_Saida = 0;
                    decimal Saldo_Total = 0;

                    //Pegar os saldos do item para gerar a necessidade
                    Stored_Procedure objSaldos = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Saldos");
                    objSaldos.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                    objSaldos.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                    myConexao.Carregar_Stored_Procedure(objSaldos);

                    // Needs exactly one balance row. With zero or several rows, the product is
                    // skipped completely: no need, no allocation and no explosion.
                    if (objSaldos.Retorno_DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataRow dr = objSaldos.Retorno_DataSet.Tables[0].Rows[0];

                        //Calcular saldo sem considerar as necessidades
                        Saldo_Total = Convert.ToDecimal(dr["Saldo_Fisico"]) - Convert.ToDecimal(dr["Demanda"]);
                        // Saldo_Total above is physical stock minus demand, so it is negative when
                        // demand exceeds stock.
                        decimal Prod_Min__Qty = Convert.ToDecimal(dr["prod_min__qty"]);
                        decimal Prod_Max__Qty = Convert.ToDecimal(dr["prod_max__qty"]);
                        decimal Saldo_Total_Encomendado = Convert.ToDecimal(dr["Saldo_Encomendado"]);
                        decimal Saldo_Total_Em_Producao = Convert.ToDecimal(dr["Saldo_Em_Producao"]);
                        decimal Saldo_Total_Em_Quarentena = Convert.ToDecimal(dr["Saldo_Em_Quarentena"]);

                        //REGRA DEMANDA
                        if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Demanda)
                        {
                            // Example: physical 10 and demand 25 give Saldo_Total −15. With 5
                            // ordered, 3 in production and 0 in quarantine, the need is 15 − 5 − 3
                            // − 0 = 7.
                            Necessidade_Saida = (0 - Saldo_Total) - Saldo_Total_Encomendado - Saldo_Total_Em_Producao - Saldo_Total_Em_Quarentena;
                        }
                        //REGRA ESTOQUE MINIMO
                        else if(myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Minimo)
                        {
                            // With the same figures and a minimum of 20, the need is (20 + 15) − 8
                            // = 27.
                            Necessidade_Saida = (Prod_Min__Qty - Saldo_Total) - Saldo_Total_Encomendado - Saldo_Total_Em_Producao - Saldo_Total_Em_Quarentena;
                        }
                        //REGRA ESTOQUE MAXIMO
                        else if(myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Maximo)
                        {
                            // Same formula with the maximum as target. If Alvo_Reposicao matches
                            // none of the three rules, the need stays 0.
                            Necessidade_Saida = (Prod_Max__Qty - Saldo_Total) - Saldo_Total_Encomendado - Saldo_Total_Em_Producao - Saldo_Total_Em_Quarentena;
                        }

                        //REGISTRAR A NECESSIDADE
                        Stored_Procedure objNecessidade = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Registrar_Necessidade");
                        objNecessidade.Adicionar_Parametro("@mrpsu_mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                        objNecessidade.Adicionar_Parametro("@mrpsu_prod_fkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                        // The value is sent as computed and can be zero or negative when the stock
                        // already covers the target.
                        objNecessidade.Adicionar_Parametro("@mrpsu_qtde", SqlDbType.Decimal, Necessidade_Saida, false);
                        myConexao.Executar_Stored_Procedure(objNecessidade);
                        
                        //ATENDER INTERNAMENTE DISPONIBILIDADES
                        Stored_Procedure objMRP_Disponibilidade_Real = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Reais");
                        objMRP_Disponibilidade_Real.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                        objMRP_Disponibilidade_Real.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                        // Real availabilities are allocated first, before any replenishment
                        // availability.
                        myConexao.Carregar_Stored_Procedure(objMRP_Disponibilidade_Real);

                        foreach (DataRow itens_disponivel_real in objMRP_Disponibilidade_Real.Retorno_DataSet.Tables[0].Rows)
                        {
                            decimal mrpsu_qtde = Convert.ToDecimal(itens_disponivel_real["mrpsu_qtde"]);

                            //DISPONIBILIDADE REAL >= DEMANDA DIRETA
                            Stored_Procedure objMRP_Demanda_Direta = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            objMRP_Demanda_Direta.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                            objMRP_Demanda_Direta.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                            // The pending demands are queried again for every availability row,
                            // not once per product.
                            myConexao.Carregar_Stored_Procedure(objMRP_Demanda_Direta);

                            foreach (DataRow itens_demanda_direta_real in objMRP_Demanda_Direta.Retorno_DataSet.Tables[0].Rows)
                            {
                                decimal Quantidade_A_Registrar_Consumo = 0;
                                decimal Demanda_Pendente = Convert.ToDecimal(itens_demanda_direta_real["Demanda_Pendente"]);

                                if (mrpsu_qtde > 0)
                                {
                                    // Consumes min(availability, pending). Example: availability
                                    // 12 against pending demands of 5 and 10 consumes 5, then 7,
                                    // leaving 0. A demand with 0 pending is recorded as a zero
                                    // consumption.
                                    if (mrpsu_qtde >= Demanda_Pendente)
                                    {
                                        Quantidade_A_Registrar_Consumo = Demanda_Pendente;
                                    }
                                    else if (mrpsu_qtde < Demanda_Pendente)
                                    {
                                        Quantidade_A_Registrar_Consumo = mrpsu_qtde;
                                    }

                                    mrpsu_qtde = mrpsu_qtde - Quantidade_A_Registrar_Consumo;

                                    //Registrar o Consumo
                                    _Registrar_Consumo(itens_demanda_direta_real["mrpdm_id"].ToString(), itens_disponivel_real["mrpsu_id"].ToString(), Quantidade_A_Registrar_Consumo);
                                }
                                else
                                {
                                    // Leaves only the demand loop; the next availability row is
                                    // still processed.
                                    break; //sai do foreach
                                }
                            }
                        }

                        //DISPONIBILIDADE REPOSICAO >= DEMANDA DIRETA
                        objMRP_Disponibilidade_Real = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Resposicao");
                        objMRP_Disponibilidade_Real.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                        objMRP_Disponibilidade_Real.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                        // Replenishment availability is allocated only after real availability has
                        // taken its share.
                        myConexao.Carregar_Stored_Procedure(objMRP_Disponibilidade_Real);
                        
                        if (objMRP_Disponibilidade_Real.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            // Only the first replenishment row is used; any further rows are
                            // ignored.
                            DataRow itens_disponivel_reposicao = objMRP_Disponibilidade_Real.Retorno_DataSet.Tables[0].Rows[0];
                            decimal mrpsu_qtde = Convert.ToDecimal(itens_disponivel_reposicao["mrpsu_qtde"]);

                            //DEMANDAS DIRETAS RESTANTES	REPOSICAO
                            Stored_Procedure objMRP_Demanda_Direta_Restante = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            objMRP_Demanda_Direta_Restante.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                            objMRP_Demanda_Direta_Restante.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                            // Demands are queried again so that the consumptions just registered
                            // from real availability are reflected.
                            myConexao.Carregar_Stored_Procedure(objMRP_Demanda_Direta_Restante);

                            foreach (DataRow itens_demanda_direta_restante in objMRP_Demanda_Direta_Restante.Retorno_DataSet.Tables[0].Rows)
                            {
                                decimal Quantidade_A_Registrar_Consumo = 0;
                                decimal Demanda_Pendente = Convert.ToDecimal(itens_demanda_direta_restante["Demanda_Pendente"]);
                                
                                if (mrpsu_qtde > 0)
                                {
                                    if (mrpsu_qtde >= Demanda_Pendente)
                                    {
                                        Quantidade_A_Registrar_Consumo = Demanda_Pendente;
                                    }
                                    else if (mrpsu_qtde < Demanda_Pendente)
                                    {
                                        Quantidade_A_Registrar_Consumo = mrpsu_qtde;
                                    }

                                    mrpsu_qtde = mrpsu_qtde - Quantidade_A_Registrar_Consumo;

                                    //Registrar o Consumo
                                    _Registrar_Consumo(itens_demanda_direta_restante["mrpdm_id"].ToString(), itens_disponivel_reposicao["mrpsu_id"].ToString(), Quantidade_A_Registrar_Consumo);
                                }
                                else
                                {
                                    break; //sai do foreach
                                }
                            }

                            //Calcular a demanda indireta e registrar
                            if (mrpsu_qtde > 0)
                            {
                                // Replenishment left after covering direct demands is registered
                                // as demand driven by need. Example: 30 available against pending
                                // 5 and 10 leaves 15 registered here.
                                _Registrar_Demanda_Necessidade(nivel0["mrpdm_prod_fkey"].ToString(), itens_disponivel_reposicao["mrpsu_id"].ToString(), mrpsu_qtde);
                            }
                        }
                                
                        //SÓ EXPLODE SE CONSIDERAR FICHA TECNICA
                        if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
                        {
                            //DEMANDAS INDIRETAS
                            Stored_Procedure objMRP_Necessidade_Demanda_Indireta = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Consumo_Necessidade");
                            objMRP_Necessidade_Demanda_Indireta.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                            objMRP_Necessidade_Demanda_Indireta.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, nivel0["mrpdm_prod_fkey"].ToString(), false);
                            // Returns the consumption rows for this product, each with its
                            // demand's date, lead time and the child balances used by the filter
                            // below.
                            myConexao.Carregar_Stored_Procedure(objMRP_Necessidade_Demanda_Indireta);

                            foreach (DataRow itens_demanda_indireta in objMRP_Necessidade_Demanda_Indireta.Retorno_DataSet.Tables[0].Rows)
                            {
                                //Adiciona um IF para a nova opção de trazer apenas Itens abaixo do estoque mínimo
                                bool Itens_Explodir_Filhos = true;

                                //Case o parametro Considerar_Apenas_Abaixo_do_Minimo esteja marcado, considerar a comparação do filho
                                if (myMRP_Parametros.Considerar_Apenas_Abaixo_do_Minimo == true)
                                {
                                    decimal Demanda_Real = Convert.ToDecimal(itens_demanda_indireta["Demanda_Real"]);
                                    decimal Saldo_Fisico = Convert.ToDecimal(itens_demanda_indireta["Saldo_Fisico"]);
                                    decimal Saldo_Total_Filho = Saldo_Fisico - Demanda_Real;
                                    decimal Saldo_Total_Em_Quarentena_Filho = Convert.ToDecimal(itens_demanda_indireta["Saldo_Quarentena"]);
                                    decimal Saldo_Total_Encomendado_Filho = Convert.ToDecimal(itens_demanda_indireta["Saldo_Encomendado"]);
                                    decimal Saldo_Total_Em_Producao_Filho = Convert.ToDecimal(itens_demanda_indireta["Saldo_Em_Producao"]);
                                    decimal Prod_Min__Qty_Filho = Convert.ToDecimal(itens_demanda_indireta["prod_min__qty"]);

                                    //Se não atender a regra do minimo, não traz esse componente
                                    if ((Saldo_Total_Filho + Saldo_Total_Em_Quarentena_Filho + Saldo_Total_Encomendado_Filho + Saldo_Total_Em_Producao_Filho) >= Prod_Min__Qty_Filho)
                                    {
                                        Itens_Explodir_Filhos = false;
                                    }
                                }

                                if (Itens_Explodir_Filhos)
                                {
                                    decimal mrpdc_qtde = Convert.ToDecimal(itens_demanda_indireta["mrpdc_qtde"]);
                                    DateTime dData_Final = Convert.ToDateTime(itens_demanda_indireta["mrpdm_data_final"]);
                                    int iLead_Time = Convert.ToInt32(itens_demanda_indireta["mrpdm_lead_time"]);
                                    string Demanda_Pai_Mrpdm_id = itens_demanda_indireta["mrpdm_id"].ToString();

                                    // Starts at the top level with an empty alternative-structure
                                    // key, which is sent as DBNull.
                                    _Explodir_Filhos_Recursivo(mrpdc_qtde, nivel0["mrpdm_prod_fkey"].ToString(), Demanda_Pai_Mrpdm_id, string.Empty, dData_Final, iLead_Time);
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Links one demand to one supply entry for the given quantity. Both IDs must be GUID
        /// strings or Guid.Parse throws.
        /// </summary>
        private void _Registrar_Consumo(string sMrpdm_id, string sMrpsu_id, decimal dQuantidade)
        {

            Stored_Procedure objConsumo = new Stored_Procedure("sp_clsMRP_2019_Registrar_Consumo");
            objConsumo.Adicionar_Parametro("@mrpdc_mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpdm_id), false);
            objConsumo.Adicionar_Parametro("@mrpdc_mrpsu_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id), false);
            objConsumo.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, dQuantidade, false);
            myConexao.Executar_Stored_Procedure(objConsumo);

        }

        /// <summary>
        /// Records the part of a supply entry left after its direct demands, tied to the product
        /// and the process.
        /// </summary>
        private void _Registrar_Demanda_Necessidade(string sProd_Pkey, string sMrpsu_id, decimal dQuantidade)
        {
            Stored_Procedure objPegarWorkingDates = new Stored_Procedure("sp_clsMRP_2019_Registrar_Demanda_Necessidade");
            objPegarWorkingDates.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
            objPegarWorkingDates.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey, false);
            objPegarWorkingDates.Adicionar_Parametro("@mrpdc_mrpsu_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id), false);
            objPegarWorkingDates.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, dQuantidade, false);
            myConexao.Executar_Stored_Procedure(objPegarWorkingDates);
        }

        /// <summary>
        /// Walks one level of the structure. Each line's quantity is the parent quantity times
        /// prmi_qty, and its final date is moved back by the parent's lead time in calendar days.
        /// Lines flagged prmo_use_child recurse with the child's own lead time and alternative key;
        /// the others become indirect demands. Example: parent 4 × prmi_qty 2.5 = 10, then a child
        /// line of 3 gives 30.
        /// </summary>
        private void _Explodir_Filhos_Recursivo(decimal dQuantidade, string sProd_Pkey, string sDemanda_Pai_Mrpdm_id, string sPrmi_offline_prmo_fkey, DateTime dData_Final, int iLead_Time)
        {
            Stored_Procedure objBOM = new Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Pegar_Itens");
            if (string.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
                objBOM.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            else
                objBOM.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmi_offline_prmo_fkey), false);

            objBOM.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objBOM);            
            
            foreach (DataRow linhasBOM in objBOM.Retorno_DataSet.Tables[0].Rows)
            {
                decimal Quantidade_Total = dQuantidade * Convert.ToDecimal(linhasBOM["prmi_qty"]);

                // Depends only on the method's inputs, so it is the same date for every line at
                // this level.
                DateTime dData_Final_Total = dData_Final.AddDays((double)(iLead_Time * -1));

                int iLead_Time_Total = Convert.ToInt32(linhasBOM["prod_lead_time"]);
                // A zero or negative product lead time skips the working-day conversion and is
                // passed on unchanged.
                if (iLead_Time_Total > 0)
                {
                    //WORKINGDAYS_VALIDA
                    if (myMRP_Parametros.WorkingDays_Itens_Fabricados && !linhasBOM["prod_prmo_fkey"].Equals(DBNull.Value)) //Valida se a caixa de considerar Itens Fabricados está ativo
                    {
                        DateTime Method_Quantity = dData_Final_Total.CALTARIX_AddWorkingDays(iLead_Time_Total * -1, Feriados_Lead_Time(dData_Final_Total, iLead_Time_Total));
                        TimeSpan ts = dData_Final_Total.Subtract(Method_Quantity);
                        iLead_Time_Total = Convert.ToInt16(ts.TotalDays);
                    }
                }

                if (Convert.ToBoolean(linhasBOM["prmo_use_child"]))
                {
                    // The top-level demand ID is passed unchanged, so indirect demands at every
                    // depth point at the original demand.
                    _Explodir_Filhos_Recursivo(Quantidade_Total, linhasBOM["prmi_prod_fkey"].ToString(), sDemanda_Pai_Mrpdm_id, linhasBOM["prmi_offline_prmo_fkey"].ToString(), dData_Final_Total, iLead_Time_Total);
                }
                else
                {
                    //ESTE STORED FOI COLOCADO DENTRO DO ELSE PARA REGISTRAR SOMENTE OS ITENS QUE NÃO POSSUEM FICHAS TÉCNICAS.
                    Stored_Procedure Stored_Procedure = new Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Adicionar_Demanda_Indireta");
                    Stored_Procedure.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo, false);
                    // Refers to the top-level demand from the need calculation, not to the
                    // immediate parent line.
                    Stored_Procedure.Adicionar_Parametro("@mrpdm_imediato_mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(sDemanda_Pai_Mrpdm_id), false);
                    Stored_Procedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, linhasBOM["prmi_prod_fkey"].ToString(), false);
                    Stored_Procedure.Adicionar_Parametro("@mrpdm_data_final", SqlDbType.DateTime, dData_Final_Total, false);
                    Stored_Procedure.Adicionar_Parametro("@mrpdm_lead_time", SqlDbType.Int, iLead_Time_Total, false);
                    Stored_Procedure.Adicionar_Parametro("@mrpdc_qtde", SqlDbType.Decimal, Quantidade_Total, false);
                    myConexao.Executar_Stored_Procedure(Stored_Procedure);
                }
            }
        }
        #endregion
        #region Profundidade Ficha Técnica
        /// <summary>
        /// Public, so it can also run outside Processar; it advances Etapa_Atual on the args it is
        /// given. It raises a longer command timeout only for this call and restores it in finally,
        /// even when the procedure fails or a cycle is found.
        /// </summary>
        public void Calcular_Profundidade_Ficha_Tecnica(clsMRP_Progresso_EventArgs evtArgs)
        {
            //Progresso
            evtArgs.Etapa_Atual++;
            evtArgs.Etapa_Descricao = "Calculando Profundidade das Estruturas";
            evtArgs.Progresso_Atual = 0;
            evtArgs.Progresso_Total = 0;
            evtArgs.Progresso_Descricao = "Ordenando a árvore de materiais...";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            int iCommand_Timeout_Default = myConexao.CommandTimeout;
            try
            {
                myConexao.CommandTimeout = cntCommand_Timeout_Profundidade;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Estrutura_Calcular_Profundidade");
                sp.Adicionar_Parametro("@max_iteracoes", SqlDbType.Int, cntMax_Iteracoes_Profundidade, false);
                // The procedure returns the deepest level it reached, and a negative value signals
                // a product that contains itself.
                sp.Adicionar_Parametro_Retorno("@nivel_maximo", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(sp);

                // On a cycle, an informative exception is thrown; the finally block still restores
                // the timeout, and the "Concluído!" report is not raised.
                if (Convert.ToInt32(sp.Retorno_Valor) < 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Não foi possível calcular a profundidade das estruturas porque há recursividade na ficha técnica: algum produto é componente de si mesmo, direta ou indiretamente. Rode a análise de recursividade da ficha técnica para localizar as ocorrências e corrija-as antes de repetir o processamento.");
                }
            }
            finally
            {
                myConexao.CommandTimeout = iCommand_Timeout_Default;
            }

            //Progresso
            evtArgs.Progresso_Descricao = "Concluído!";
            // Reached only on success, with Progresso_Total still at 0.
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);
        }

        #region Constantes
        /// <summary>
        /// Iteration limit passed to the depth procedure.
        /// </summary>
        private const int cntMax_Iteracoes_Profundidade = 100;
        /// <summary>
        /// Timeout applied to the connection during the depth calculation only.
        /// </summary>
        private const int cntCommand_Timeout_Profundidade = 3600;
        #endregion
        #endregion
    }
    #region Progresso
    /// <summary>
    /// Etapa_* count the stages of a run, and Progresso_* count items within the current stage. One
    /// instance is reused and changed between reports.
    /// </summary>
    public class clsMRP_Progresso_EventArgs : EventArgs
    {
        public int Etapa_Total { get; set; } = 0;
        public int Etapa_Atual { get; set; } = 0;
        public string Etapa_Descricao { get; set; } = string.Empty;
        public int Progresso_Total { get; set; } = 0;
        public int Progresso_Atual { get; set; } = 0;
        public string Progresso_Descricao { get; set; } = string.Empty;
    }
    #endregion

    /// <summary>
    /// Input for Processar and Excluir. ID_MRP_Processo is filled by Processar. The lists are
    /// get-only, so callers add items to them, and each item's Pkey must parse as a GUID.
    /// </summary>
    public class clsMRP_Parametros
    {
        /// <summary>
        /// Numbering starts at 1, so an uninitialized value (0) matches none of the need rules and
        /// leaves the need at 0.
        /// </summary>
        public enum eAlvo
        {
            Estoque_Maximo = 1,
            Estoque_Minimo, 
            Demanda 
        }
        public string ID_MRP_Processo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public List<clsAlmoxarifado> Almoxarifados { get; } = new List<clsAlmoxarifado>();
        public List<clsPedido_Venda> Pedidos_Ignorar_Demanda { get; } = new List<clsPedido_Venda>();
        public bool Calcular_Empenho_Indireto { get; set; } = false;
        /// <summary>
        /// Defaults to true, so the depth calculation runs unless it is turned off.
        /// </summary>
        public bool Calcular_Profundidade_Estruturas { get; set; } = true;
        public eAlvo Alvo_Reposicao { get; set; } = eAlvo.Estoque_Maximo;
        /// <summary>
        /// When true, a component is exploded only if its projected balance is below its minimum.
        /// </summary>
        public bool Considerar_Apenas_Abaixo_do_Minimo { get; set; } = true;
        public bool WorkingDays_Itens_Fabricados { get; set; } = false;
        /// <summary>
        /// Passed to the holiday lookup that the working-day lead-time conversion uses.
        /// </summary>
        public string Filial { get; set; } = string.Empty;
    }
}
