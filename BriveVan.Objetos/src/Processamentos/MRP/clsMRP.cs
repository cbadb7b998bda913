/*
 * Runs an MRP calculation through stored procedures and does the per-row arithmetic in C#.
 * Processar optionally recalculates structure depth, then opens a process record whose returned
 * key becomes ID_MRP_Processo, which every later call passes. It then attaches the Almoxarifados
 * and Pedidos_Ignorar_Demanda entries, registers demands and availabilities, and computes needs
 * per product in one or two passes. Within a pass, needs are recorded and availabilities are
 * allocated to demands in the order the procedures return them. In the Com_Ficha_Tecnica pass,
 * consumed needs are also exploded recursively into indirect component demands. One progress-args
 * object is mutated and raised through a single event throughout, and holidays are cached per run
 * for working-day lead times.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Collections.Generic;
using BriveVan.Objetos;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP : ClasseBase
    {
        #region "Constantes"
        const int cntMax_Iteracoes_Profundidade = 100;          //Nível máximo que a estrutura poderá ter
        /// <summary>
        /// Applied to myConexao.CommandTimeout only while the depth procedure runs; the previous
        /// timeout is restored afterward.
        /// </summary>
        const int cntCommand_Timeout_Profundidade = 3600;       //Tempo máximo que a execução do cálculo de profundidade poderá ter
        #endregion

        #region "Eventos"
        /// <summary>
        /// Raised with the same clsMRP_Progresso_EventArgs instance by the depth step and by each
        /// need pass, both before the work starts and once per product row, so handlers see an
        /// object whose values keep changing after the call returns.
        /// </summary>
        public event EventHandler<clsMRP_Progresso_EventArgs> CALTARIX_Profundidade_Ficha_Tecnica_Progresso;
        #endregion

        #region "Variáveis"
        /// <summary>
        /// Bounds of the range the cached holiday set covers; they start inverted (De at MaxValue,
        /// Ate at MinValue) and only mean something once myFeriados has been loaded.
        /// </summary>
        private DateTime myFeriados_De = DateTime.MaxValue;
        private DateTime myFeriados_Ate = DateTime.MinValue;
        /// <summary>
        /// Set at the start of Processar; every private step reads the process key and flags from
        /// it, so those steps depend on Processar having assigned it.
        /// </summary>
        private clsMRP_Parametros myMRP_Parametros;
        /// <summary>
        /// Holiday cache for Feriados_Lead_Time; Processar nulls it so each run reloads holidays
        /// for its own Filial.
        /// </summary>
        private HashSet<DateTime> myFeriados;
        #endregion

        #region "Construtores"
        private clsMRP(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsMRP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMRP(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region métodos Públicos
        /// <summary>
        /// Step counting example: with Calcular_Profundidade_Estruturas and
        /// Calcular_Empenho_Indireto both set, Etapa_Total is 1 + 2 = 3. The depth step then raises
        /// Etapa_Atual to 1, and the two need passes raise it to 2 and 3.
        /// </summary>
        public void Processar(clsMRP_Parametros objMRP_Parametros)
        {
            myMRP_Parametros = objMRP_Parametros;

            myFeriados = null;                  //Zerar a HashSet

            clsMRP_Progresso_EventArgs myEtapa1 = new clsMRP_Progresso_EventArgs();
            myEtapa1.Etapa_Atual = 0;
            myEtapa1.Etapa_Total = 0;

            if (myMRP_Parametros.Calcular_Profundidade_Estruturas)
                myEtapa1.Etapa_Total++;

            if (myMRP_Parametros.Calcular_Empenho_Indireto)
                myEtapa1.Etapa_Total += 2;
            else
                myEtapa1.Etapa_Total++;

            // Runs before the process is opened, so an exception from a cyclic structure stops the
            // run before any process record is created.
            if (myMRP_Parametros.Calcular_Profundidade_Estruturas)
                Calcular_Profundidade_Ficha_Tecnica(myEtapa1);

            // Opens the process record; the procedure's return value (@chave) becomes the key that
            // scopes every row written afterward.
            Stored_Procedure myProc = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo");
            myProc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            myProc.Adicionar_Parametro("@mrppr_nome", SqlDbType.VarChar, myMRP_Parametros.Nome);
            myProc.Adicionar_Parametro("@mrppr_explosao_bom", SqlDbType.Bit, myMRP_Parametros.Calcular_Empenho_Indireto);
            myProc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            myConexao.Executar_Stored_Procedure(myProc);

            // Kept as a string; it is sent back to Int parameters from here on, and Excluir later
            // rejects it when blank.
            myMRP_Parametros.ID_MRP_Processo = myProc.Retorno_Valor.ToString();
            // One link row per selected Almoxarifado; Pkey must be Guid text or Guid.Parse throws
            // FormatException.
            foreach (clsAlmoxarifado myAlmoxarifado in myMRP_Parametros.Almoxarifados)
            {
                myProc = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_Almoxarifado");
                myProc.Adicionar_Parametro("@mrpal_mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myProc.Adicionar_Parametro("@mrpal_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado.Pkey));
                myConexao.Executar_Stored_Procedure(myProc);
            }

            // Links each Pedidos_Ignorar_Demanda entry to the process before demands are
            // registered below.
            foreach (clsPedido_Venda myPedido_Venda in myMRP_Parametros.Pedidos_Ignorar_Demanda)
            {
                myProc = new Stored_Procedure("sp_clsMRP_2019_Processar_Abrir_Processo_PV_Ignorado");
                myProc.Adicionar_Parametro("@mrppi_mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myProc.Adicionar_Parametro("@mrppi_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda.Pkey));
                myConexao.Executar_Stored_Procedure(myProc);
            }


            //--------------------------------------------
            //Processar ordens de produção com saldo zerado, mas pendente != 0
            clsOrdem_Producao.Atualizar_Saldo_Pendente(myConexao);
            //--------------------------------------------
            //Etapa - Registrar demandas e disponibilidades
            _Registrar_MRP_Demanda();
            // Availabilities are registered after demands, and both before the need passes, which
            // read them back per product.
            _Registrar_MRP_Disponibilidade();

            //--------------------------------------------
            //Calcular as necessidades em função dos itens fabricados
            if (myMRP_Parametros.Calcular_Empenho_Indireto)
            {
                // The Com_Ficha_Tecnica pass runs first and is the only one that explodes consumed
                // needs into indirect component demands; the Sem_Ficha_Tecnica pass follows it.
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Com_Ficha_Tecnica, myEtapa1);
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Sem_Ficha_Tecnica, myEtapa1);
            }
            else
            {
                // A single pass with no explosion, so no indirect demands are created when
                // Calcular_Empenho_Indireto is off.
                _Calcular_Necessidade_Itens_Fabricados(eEscopo.Todos, myEtapa1);
            }
            //--------------------------------------------
        }

        /// <summary>
        /// Deletes a process by ID_MRP_Processo. A blank key fails before any database call, and
        /// procedure errors are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public void Excluir(clsMRP_Parametros objMRP_Parametros)
        {

            if (string.IsNullOrWhiteSpace(objMRP_Parametros.ID_MRP_Processo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID_MRP_Processo"));

            Stored_Procedure myProc = new Stored_Procedure("sp_clsMRP_2019_Excluir");
            myProc.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, objMRP_Parametros.ID_MRP_Processo);

            try
            {
                myConexao.Executar_Stored_Procedure(myProc);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }
        #endregion

        #region "Métodos Privados"
        /// <summary>
        /// Registers the process demands. When WorkingDays_Itens_Fabricados is set, it then
        /// rewrites each returned demand's lead time from a working-day count to the calendar-day
        /// span it covers, with one update call per row.
        /// </summary>
        private void _Registrar_MRP_Demanda()
        {
            Stored_Procedure myProc = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda");
            myProc.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Executar_Stored_Procedure(myProc);

            if (myMRP_Parametros.WorkingDays_Itens_Fabricados)
            {
                //Vou agora dar update nos Leadtimes para pegar apenas os dias uteis, não podemos considerar finais de semana e feriados na fórmula de explosão de filhos
                myProc = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_WorkingDays_Itens_Fabricados");
                myProc.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                myConexao.Carregar_Stored_Procedure(myProc);
                foreach (DataRow myRow in myProc.Retorno_DataSet.Tables[0].Rows)
                {
                    int iLeadTime = Convert.ToInt32(myRow["mrpdm_lead_time"]);
                    DateTime dDtFinal = Convert.ToDateTime(myRow["mrpdm_data_final"]);
                    // Steps back iLeadTime working days from the final date using the cached
                    // holidays, and the calendar gap becomes the new lead time. For example, if a
                    // lead of 3 returns a date 5 calendar days before the final date, 5 is stored.
                    DateTime dNew = dDtFinal.CALTARIX_AddWorkingDays(iLeadTime * -1, Feriados_Lead_Time(dDtFinal, iLeadTime));
                    TimeSpan diff = dDtFinal.Subtract(dNew);
                    // Convert.ToInt16 rounds a fractional day count to the nearest whole number
                    // (ties to even) and throws OverflowException outside the Int16 range.
                    int iNew = Convert.ToInt16(diff.TotalDays);

                    Stored_Procedure myProc2 = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Demanda_Atualizar_LeadTime");
                    myProc2.Adicionar_Parametro("@mrpdm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myRow["mrpdm_id"].ToString()));
                    myProc2.Adicionar_Parametro("@mrpdm_lead_time", System.Data.SqlDbType.Int, iNew);
                    myConexao.Executar_Stored_Procedure(myProc2);
                }
            }
        }

        /// <summary>
        /// Returns holidays for myMRP_Parametros.Filial over a window from (|lead| * 2 + 30) days
        /// before dData_Final up to dData_Final; for a lead of 5 that is 40 days back. Here dFim is
        /// the earlier bound and dInicio the later one. The cached set is reused when the window
        /// fits inside myFeriados_De..myFeriados_Ate. Otherwise it is reloaded with each
        /// overflowing side pushed one extra year out and the other side kept.
        /// </summary>
        private HashSet<DateTime> Feriados_Lead_Time(DateTime dData_Final, int iLead_Time)
        {
            DateTime dFim = dData_Final.Date.AddDays(-(((Math.Abs(iLead_Time) * 2) + 30)));
            DateTime dInicio = dData_Final.Date;

            // Capturar/Reutilizar feriados do período
            if (myFeriados == null || dFim < myFeriados_De || dInicio > myFeriados_Ate)
            {
                // Calcular as datas
                DateTime dDe = (myFeriados == null || dFim < myFeriados_De) ? (dFim.Year > 1 ? dFim.AddYears(-1) : dFim) : myFeriados_De;
                // The year checks keep AddYears from leaving the DateTime range at its first and
                // last years.
                DateTime dAte = (myFeriados == null || dInicio > myFeriados_Ate) ? (dInicio.Year < 9999 ? dInicio.AddYears(1) : dInicio) : myFeriados_Ate;

                // The reload covers the old range plus the new window, so windows that fit before
                // still fit afterward.
                myFeriados = BriveVan.Objetos.Processamentos.MRP.clsCalendario.Listar_Datas_Feriados(myConexao, myMRP_Parametros.Filial, dDe, dAte);
                myFeriados_De = dDe;
                myFeriados_Ate = dAte;
            }
            return myFeriados;
        }

        private void _Registrar_MRP_Disponibilidade()
        {
            Stored_Procedure myProc = new Stored_Procedure("sp_clsMRP_2019_Registrar_MRP_Disponibilidade");
            myProc.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Executar_Stored_Procedure(myProc);
        }

        /// <summary>
        /// Computes needs for one scope of products. For each product it records a net need, then
        /// allocates real availabilities and then the first replenishment availability to its
        /// pending demands. It records any leftover replenishment as a need demand and, in the
        /// Com_Ficha_Tecnica scope, explodes consumed needs into component demands.
        /// </summary>
        private void _Calcular_Necessidade_Itens_Fabricados(eEscopo Escopo_Processamento, clsMRP_Progresso_EventArgs evtArgs)
        {
            evtArgs.Progresso_Descricao = "Procurando itens..";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            Stored_Procedure myProc;
            if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
            {
                // Each scope branch advances Etapa_Atual by one, matching the counts Processar put
                // into Etapa_Total.
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens com Ficha Técnica";
                myProc = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Fabricados");
            }
            else if (Escopo_Processamento == eEscopo.Sem_Ficha_Tecnica)
            {
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade em Itens sem Ficha Técnica";
                myProc = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Nao_Fabricados");
            }
            else
            {
                evtArgs.Etapa_Atual++;
                evtArgs.Etapa_Descricao = "Cálculo da Necessidade";
                myProc = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Pegar_Produtos_Todos");
            }

            myProc.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myConexao.Carregar_Stored_Procedure(myProc);
            // The Progresso counters are only reset when products exist; with no rows, they keep
            // the previous step's values.
            if (myProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                evtArgs.Progresso_Atual = 0;
                evtArgs.Progresso_Total = myProc.Retorno_DataSet.Tables[0].Rows.Count;

                foreach (DataRow myRow in myProc.Retorno_DataSet.Tables[0].Rows)
                {
                    evtArgs.Progresso_Atual++;
                    evtArgs.Progresso_Descricao = "Calculando necessidade do item...";
                    CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

                    decimal dNecessidade = 0;
                    decimal dSaldoVirtual = 0;
                    Stored_Procedure myProc2 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Saldos");
                    myProc2.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                    myProc2.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                    myConexao.Carregar_Stored_Procedure(myProc2);
                    // A product is processed only when the balance query returns exactly one row;
                    // zero or several rows skip it entirely, recording neither need nor
                    // consumption.
                    if (myProc2.Retorno_DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataRow myRow2 = myProc2.Retorno_DataSet.Tables[0].Rows[0];
                        dSaldoVirtual = Convert.ToDecimal(myRow2["Saldo_Fisico"]) - Convert.ToDecimal(myRow2["Demanda"]);      //Essa variável eu preciso do Saldo Virtual antigo do produto, ou seja, antes de Processar a MRP
                        decimal dMinimo = Convert.ToDecimal(myRow2["prod_min__qty"]);
                        decimal dMaximo = Convert.ToDecimal(myRow2["prod_max__qty"]);
                        decimal dEncomendados = Convert.ToDecimal(myRow2["Saldo_Encomendado"]);
                        decimal dEmProducao = Convert.ToDecimal(myRow2["Saldo_Em_Producao"]);
                        decimal dEmQuarentena = Convert.ToDecimal(myRow2["Saldo_Em_Quarentena"]);

                        // The need is the target quantity minus the virtual balance and everything
                        // incoming or held. Example with Estoque_Maximo: max 100, Saldo_Fisico 30
                        // and Demanda 50 (virtual -20), Saldo_Encomendado 10, Saldo_Em_Producao 5
                        // and Saldo_Em_Quarentena 0 give 100 + 20 - 10 - 5 - 0 = 105. The result
                        // can be negative, and any other eAlvo value leaves it at 0.
                        if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Demanda)
                        {
                            dNecessidade = 0 - dSaldoVirtual - dEncomendados - dEmProducao - dEmQuarentena;
                        }
                        else if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Minimo)
                        {
                            dNecessidade = dMinimo - dSaldoVirtual - dEncomendados - dEmProducao - dEmQuarentena;
                        }
                        else if (myMRP_Parametros.Alvo_Reposicao == clsMRP_Parametros.eAlvo.Estoque_Maximo)
                        {
                            dNecessidade = dMaximo - dSaldoVirtual - dEncomendados - dEmProducao - dEmQuarentena;
                        }

                        // Registered whatever its sign, including zero.
                        Stored_Procedure myProc3 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Registrar_Necessidade");
                        myProc3.Adicionar_Parametro("@mrpsu_mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myProc3.Adicionar_Parametro("@mrpsu_prod_fkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myProc3.Adicionar_Parametro("@mrpsu_qtde", System.Data.SqlDbType.Decimal, dNecessidade);
                        myConexao.Executar_Stored_Procedure(myProc3);

                        // Each real availability is spent greedily over the product's pending
                        // demands in the order the procedure returns them. The demands are fetched
                        // again for every availability, after the consumptions recorded for the
                        // previous one.
                        myProc3 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Reais");
                        myProc3.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myProc3.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myConexao.Carregar_Stored_Procedure(myProc3);

                        foreach (DataRow myRow3 in myProc3.Retorno_DataSet.Tables[0].Rows)
                        {
                            decimal dRestante = Convert.ToDecimal(myRow3["mrpsu_qtde"]);

                            Stored_Procedure myProc4 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            myProc4.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myProc4.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myProc4);
                            foreach (DataRow myRowDemanda in myProc4.Retorno_DataSet.Tables[0].Rows)
                            {
                                decimal dAlocado = 0;
                                decimal dDemanda = Convert.ToDecimal(myRowDemanda["Demanda_Pendente"]);
                                // Allocation example: dRestante 10 against pending demands 4 and 8
                                // allocates 4 (leaving 6), then 6 (leaving 0), and the next demand
                                // hits the break.
                                if (dRestante <= 0)
                                {
                                    break;
                                }
                                else if (dRestante >= dDemanda)
                                {
                                    dAlocado = dDemanda;
                                }
                                else if (dRestante < dDemanda)
                                {
                                    dAlocado = dRestante;
                                }

                                dRestante -= dAlocado;

                                _Registrar_Consumo(myRowDemanda["mrpdm_id"].ToString(), myRow3["mrpsu_id"].ToString(), dAlocado);
                            }
                        }
                        // Only the first replenishment row is used, with the same greedy
                        // allocation as above.
                        myProc3 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Disponibilidades_Resposicao");
                        myProc3.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                        myProc3.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                        myConexao.Carregar_Stored_Procedure(myProc3);
                        if (myProc3.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow myRow3 = myProc3.Retorno_DataSet.Tables[0].Rows[0];
                            decimal dRestante = Convert.ToDecimal(myRow3["mrpsu_qtde"]);

                            Stored_Procedure myProc4 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Demandas");
                            myProc4.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myProc4.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myProc4);
                            foreach (DataRow myRowDemanda in myProc4.Retorno_DataSet.Tables[0].Rows)
                            {
                                decimal dAlocado = 0;
                                decimal dDemanda = Convert.ToDecimal(myRowDemanda["Demanda_Pendente"]);
                                if (dRestante <= 0)
                                {
                                    break;
                                }
                                else if (dRestante >= dDemanda)
                                {
                                    dAlocado = dDemanda;
                                }
                                else if (dRestante < dDemanda)
                                {
                                    dAlocado = dRestante;
                                }

                                dRestante -= dAlocado;

                                _Registrar_Consumo(myRowDemanda["mrpdm_id"].ToString(), myRow3["mrpsu_id"].ToString(), dAlocado);

                            }
                            // Replenishment not absorbed by current demands is registered as a
                            // need demand of its own, linked to that supply row.
                            if (dRestante > 0)
                            {
                                _Registrar_Demanda_Necessidade(myRow["mrpdm_prod_fkey"].ToString(), myRow3["mrpsu_id"].ToString(), dRestante);
                            }
                        }



                        //--------------------------------------------------------------------------------------------
                        if (Escopo_Processamento == eEscopo.Com_Ficha_Tecnica)
                        {
                            //Pegar consumos para explodir filhos
                            myProc3 = new Stored_Procedure("sp_clsMRP_2019_Calcular_Necessidade_Itens_Fabricados_Pegar_Consumo_Necessidade");
                            myProc3.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                            myProc3.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["mrpdm_prod_fkey"].ToString());
                            myConexao.Carregar_Stored_Procedure(myProc3);
                            foreach (DataRow myRow4 in myProc3.Retorno_DataSet.Tables[0].Rows)
                            {
                                bool bExplodir = true;

                                // Skips explosion when the component's projected balance already
                                // meets its minimum. Example: Saldo_Fisico 20, Demanda_Real 15,
                                // Saldo_Quarentena 0, Saldo_Encomendado 3 and Saldo_Em_Producao 2
                                // give 10, which is at least a prod_min__qty of 8, so nothing is
                                // exploded.
                                if (myMRP_Parametros.Considerar_Apenas_Abaixo_do_Minimo)
                                {
                                    decimal dDemanda_Real = Convert.ToDecimal(myRow4["Demanda_Real"]);
                                    decimal dFisico_Real = Convert.ToDecimal(myRow4["Saldo_Fisico"]) - dDemanda_Real;
                                    decimal dQuarentena = Convert.ToDecimal(myRow4["Saldo_Quarentena"]);
                                    decimal dEncomendado = Convert.ToDecimal(myRow4["Saldo_Encomendado"]);
                                    decimal dEmProducao_Filho = Convert.ToDecimal(myRow4["Saldo_Em_Producao"]);
                                    decimal dMinimo_Filho = Convert.ToDecimal(myRow4["prod_min__qty"]);

                                    if ((dFisico_Real + dQuarentena + dEncomendado + dEmProducao_Filho) >= dMinimo_Filho)
                                    {
                                        bExplodir = false;
                                    }
                                }


                                if (bExplodir)
                                {
                                    decimal dQuantidade = Convert.ToDecimal(myRow4["mrpdc_qtde"]);
                                    DateTime dData_Final = Convert.ToDateTime(myRow4["mrpdm_data_final"]);
                                    int iLead_Time = Convert.ToInt32(myRow4["mrpdm_lead_time"]);
                                    string sMrpdm_id = myRow4["mrpdm_id"].ToString();

                                    // The empty offline key makes the first-level query send
                                    // DBNull; the demand id passed here is carried unchanged
                                    // through every recursion level.
                                    _Explodir_Filhos_Recursivo(dQuantidade, myRow["mrpdm_prod_fkey"].ToString(), sMrpdm_id, string.Empty, dData_Final, iLead_Time);
                                }
                            }
                        }
                        //--------------------------------------------------------------------------------------------
                    }
                }
            }
        }

        /// <summary>
        /// Records that demand sMrpdm_id consumes dQuantidade of supply sMrpsu_id; both ids must be
        /// Guid text or Guid.Parse throws.
        /// </summary>
        private void _Registrar_Consumo(string sMrpdm_id, string sMrpsu_id, decimal dQuantidade)
        {
            Stored_Procedure myProc5 = new Stored_Procedure("sp_clsMRP_2019_Registrar_Consumo");
            myProc5.Adicionar_Parametro("@mrpdc_mrpdm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sMrpdm_id));
            myProc5.Adicionar_Parametro("@mrpdc_mrpsu_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id));
            myProc5.Adicionar_Parametro("@mrpdc_qtde", System.Data.SqlDbType.Decimal, dQuantidade);
            myConexao.Executar_Stored_Procedure(myProc5);
        }

        /// <summary>
        /// Records a need demand for sProd_Pkey in the current process, tied to supply sMrpsu_id.
        /// </summary>
        private void _Registrar_Demanda_Necessidade(string sProd_Pkey, string sMrpsu_id, decimal dQuantidade)
        {
            Stored_Procedure myProc5 = new Stored_Procedure("sp_clsMRP_2019_Registrar_Demanda_Necessidade");
            myProc5.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
            myProc5.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_Pkey);
            myProc5.Adicionar_Parametro("@mrpdc_mrpsu_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sMrpsu_id));
            myProc5.Adicionar_Parametro("@mrpdc_qtde", System.Data.SqlDbType.Decimal, dQuantidade);
            myConexao.Executar_Stored_Procedure(myProc5);
        }

        /// <summary>
        /// Walks a product's structure items, multiplying quantities level by level and moving due
        /// dates back by each parent's lead time. Items with prmo_use_child set are not recorded
        /// themselves; instead their own items are explored under the item's offline structure key.
        /// Every other item becomes an indirect demand linked to sDemanda_Pai_Mrpdm_id, the
        /// originating demand, at any depth.
        /// </summary>
        private void _Explodir_Filhos_Recursivo(decimal dQuantidade, string sProd_Pkey, string sDemanda_Pai_Mrpdm_id, string sPrmi_offline_prmo_fkey, DateTime dData_Final, int iLead_Time)
        {
            Stored_Procedure myProc5 = new Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Pegar_Itens");
            if (string.IsNullOrWhiteSpace(sPrmi_offline_prmo_fkey))
                myProc5.Adicionar_Parametro("@prmi_offline_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            else
                myProc5.Adicionar_Parametro("@prmi_offline_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPrmi_offline_prmo_fkey));
            myProc5.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(myProc5);

            foreach (DataRow myRow in myProc5.Retorno_DataSet.Tables[0].Rows)
            {
                // Example: 10 parent units with prmi_qty 2.5 need 25, and a parent due on day D
                // with a lead of 4 makes the item due 4 calendar days before D.
                decimal dNew_Quantidade = dQuantidade * Convert.ToDecimal(myRow["prmi_qty"]);
                DateTime dNewDtFinal = dData_Final.AddDays(iLead_Time * -1);
                int iNewLeadTime = Convert.ToInt32(myRow["prod_lead_time"]);

                //WorkingDays
                if ((iNewLeadTime > 0) && (myMRP_Parametros.WorkingDays_Itens_Fabricados) && (!myRow["prod_prmo_fkey"].Equals(DBNull.Value)))
                {
                    // Only items with a positive lead, the working-days flag and a non-null
                    // prod_prmo_fkey have their lead converted to calendar days, the same way as
                    // in _Registrar_MRP_Demanda.
                    DateTime dNew = dNewDtFinal.CALTARIX_AddWorkingDays((iNewLeadTime * -1), Feriados_Lead_Time(dNewDtFinal, iNewLeadTime));
                    TimeSpan diff = dNewDtFinal.Subtract(dNew);
                    iNewLeadTime = Convert.ToInt16(diff.TotalDays);
                }


                if (Convert.ToBoolean(myRow["prmo_use_child"]))
                {
                    // A DBNull offline key becomes an empty string through ToString, which the
                    // next call sends as DBNull.
                    _Explodir_Filhos_Recursivo(dNew_Quantidade, myRow["prmi_prod_fkey"].ToString(), sDemanda_Pai_Mrpdm_id, myRow["prmi_offline_prmo_fkey"].ToString(), dNewDtFinal, iNewLeadTime);
                }
                else
                {
                    Stored_Procedure myProc6 = new Stored_Procedure("sp_clsMRP_2019_Explodir_Filhos_Recursivo_Adicionar_Demanda_Indireta");
                    myProc6.Adicionar_Parametro("@mrppr_id", System.Data.SqlDbType.Int, myMRP_Parametros.ID_MRP_Processo);
                    myProc6.Adicionar_Parametro("@mrpdm_imediato_mrpdm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sDemanda_Pai_Mrpdm_id));
                    myProc6.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myRow["prmi_prod_fkey"].ToString());
                    myProc6.Adicionar_Parametro("@mrpdm_data_final", System.Data.SqlDbType.DateTime, dNewDtFinal);
                    myProc6.Adicionar_Parametro("@mrpdm_lead_time", System.Data.SqlDbType.Int, iNewLeadTime);
                    myProc6.Adicionar_Parametro("@mrpdc_qtde", System.Data.SqlDbType.Decimal, dNew_Quantidade);
                    myConexao.Executar_Stored_Procedure(myProc6);
                }
            }
        }
        #endregion

        #region "Funções Antigas"
        public void Calcular_Profundidade_Ficha_Tecnica(clsMRP_Progresso_EventArgs evtArgs)
        {
            evtArgs.Etapa_Atual++;
            evtArgs.Etapa_Descricao = "Calculando Profundidade das Estruturas";
            evtArgs.Progresso_Atual = 0;
            evtArgs.Progresso_Total = 0;
            evtArgs.Progresso_Descricao = "Ordenando a árvore de materiais...";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);

            //--------------------------------------------------
            //código que resolve a profundidade

            int iTimeoutAntigo = myConexao.CommandTimeout;
            try
            {
                myConexao.CommandTimeout = cntCommand_Timeout_Profundidade;

                Stored_Procedure myProc = new Stored_Procedure("sp_Negocios_Estrutura_Calcular_Profundidade");
                myProc.Adicionar_Parametro("@max_iteracoes", SqlDbType.Int, cntMax_Iteracoes_Profundidade);
                myProc.Adicionar_Parametro_Retorno("@nivel_maximo", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(myProc);
                int iLevels = Convert.ToInt32(myProc.Retorno_Valor);

                if (iLevels < 0)
                    throw new MensagemInformativa_Exception("Não foi possível calcular a profundidade das estruturas porque há recursividade na ficha técnica: algum produto é componente de si mesmo, direta ou indiretamente. Rode a análise de recursividade da ficha técnica para localizar as ocorrências e corrija-as antes de repetir o processamento.");
            }
            finally
            {
                myConexao.CommandTimeout = iTimeoutAntigo;
            }

            //--------------------------------------------------
            evtArgs.Progresso_Descricao = "Concluído!";
            CALTARIX_Profundidade_Ficha_Tecnica_Progresso?.Invoke(this, evtArgs);
        }
        #endregion

        #region "Eventos/Classes Internas"

        /// <summary>
        /// Selects which product-list procedure a need pass uses; only Com_Ficha_Tecnica triggers
        /// component explosion.
        /// </summary>
        private enum eEscopo
        {
            Com_Ficha_Tecnica,
            Sem_Ficha_Tecnica,
            Todos
        }
        #endregion
    }

    /// <summary>
    /// Progress state shared across the run: the Etapa properties count the major steps, and the
    /// Progresso properties count products inside the current step.
    /// </summary>
    public class clsMRP_Progresso_EventArgs : EventArgs
    {
        public int Etapa_Total { get; set; }
        public int Etapa_Atual { get; set; }
        public string Etapa_Descricao { get; set; } = string.Empty;
        public int Progresso_Total { get; set; }
        public int Progresso_Atual { get; set; }
        public string Progresso_Descricao { get; set; } = string.Empty;
    }
}
