/*
 * Computes sales commissions for a date range and stores them as items of a new commission-run
 * record, all inside one database transaction. Processar builds the run from the filters, saves
 * it, and reads every sale item in the range with its movement type, product group and customer
 * branch. For each item it works out a net base after tax deductions and an adjustment factor,
 * then has Lancar_Item write one row per seller on the order. Lancar_GR_Vendas_Ajustes_Manuais
 * then adds manual adjustment rows for the same run. If a seller filter is set, rows of other
 * sellers are deleted before the commit.
 */
using CALTARIX;
using System;
using System.Data;
using BriveVan.Objetos;
using System.Text;
using CALTARIX.Extensions;
using BriveVan.Objetos._Especifico.AZ;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Holds the run created by the last call to Processar; the private helpers read its ID to link
    /// every inserted item to that run.
    /// </summary>
    public class Apuracao_Vendas : ClasseBaseConexao
    {
        #region Propriedades
        /// <summary>
        /// Set at the start of Processar and reset to null when processing fails, so after a
        /// failure callers never see a run whose items were rolled back.
        /// </summary>
        public clsApuracao_Vendas Processo_Apuracao_Vendas { get; private set; }
        #endregion

        #region Construtor
        public Apuracao_Vendas(clsSessao objSessao) : base(objSessao)
        {
        }

        public Apuracao_Vendas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Apuracao_Vendas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns null on success or the caught exception on failure instead of throwing, so
        /// callers must check the return value. Any error after the transaction begins rolls back
        /// the run and all of its items together.
        /// </summary>
        public Exception Processar(Apuracao_Vendas_Filtros Filtros)
        {
            Exception Retorno = null;

            // Criando processo Apuração Vendas
            Processo_Apuracao_Vendas = new clsApuracao_Vendas(mySessao, myConexao);
            // A null Vendedor means all sellers; when set, the filtering happens only at the end,
            // after every seller's rows have been written.
            Processo_Apuracao_Vendas.Vendedor_Especifico = Filtros.Vendedor;
            Processo_Apuracao_Vendas.Periodo_Inicio = Filtros.Data_Inicial.CALTARIX_Hora_Inicial();
            // Keeps only the calendar day of Data_Final and moves it to the last second of that
            // day, e.g. the 15th at 10:30 becomes the 15th at 23:59:59, matching the upper bound
            // used in the SELECT.
            Processo_Apuracao_Vendas.Periodo_Fim = Filtros.Data_Final.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            Processo_Apuracao_Vendas.Observacoes = Filtros.Observacoes;

            // Correção base cálculo PIS ICMS, Este tratamento é necessário devido ter gerado inconsistências nos cálculos por conta do fator de liquidez zerado
            myConexao.Executar_Sql("UPDATE Sell_Order_Iten SET seli_fator_liquidez = 1 WHERE seli_fator_liquidez = 0");

            //Verificando cliente atendido
            string sClienteAtendido_Empresa = myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper();

            //Pegando data do parametro AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA
            DateTime dtParametro_Proporcional_ICMS_Base_Pis_Cofins_Data = DateTime.MinValue;

            // Iniciando conexão
            myConexao.Transacao_Begin();

            // Processando Apuração Vendas...
            try
            {
                // Read inside the try, so a missing or unconvertible parameter value rolls the run
                // back. For other databases the date stays at MinValue and is never compared.
                if (sClienteAtendido_Empresa == "AZ")
                    dtParametro_Proporcional_ICMS_Base_Pis_Cofins_Data = Convert.ToDateTime(clsParametro.Pegar(myConexao, "AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA", "").Valor);

                // Salvando processo PL Apuração Vendas
                Processo_Apuracao_Vendas.Inserir();

                #region SQL Principal
                // The line net of ICMS divides the unit price by seli_fator_liquidez; the UPDATE
                // before the transaction sets zero factors to 1, so that division is not reached
                // with a zero.
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("SELECT");
                sbSQL.AppendLine("   selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey,");
                sbSQL.AppendLine("   seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi,");
                sbSQL.AppendLine("   seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4,");
                sbSQL.AppendLine("   selo_pkey, seli_id, seli_orde, seli_prod_fkey, selo_regi_date,");
                sbSQL.AppendLine("   seli_prod_desc_tecn, seli_prod_desc_tecn_es, seli_prod_desc_tecn_en,");
                sbSQL.AppendLine("   TRIM(prod_bar__code) AS prod_bar__code, prod_desc,moty_calc_pis,");
                // Example: unit price 10, factor 1.2, quantity 5 with 1 cancelled gives a net of
                // 10 / 1.2 * 4 = 33.33, while the next column gives a gross of 10 * 4 = 40.
                sbSQL.AppendLine("   (seli_unit_pric / seli_fator_liquidez) * (seli_qty - seli_qty_cancelado) AS Total_Produto_Liquido_ICMS,");
                sbSQL.AppendLine("   seli_unit_pric * (seli_qty - seli_qty_cancelado) AS Total_Produto_Bruto,");
                sbSQL.AppendLine("   seli_qty, seli_qty_cancelado, seli_prod_sell_price, seli_unit_pric, seli_fator_liquidez, ");
                sbSQL.AppendLine("   seli_qty, seli_qty_cancelado, seli_prod_sell_price, seli_unit_pric, seli_fator_liquidez, ");
                sbSQL.AppendLine("   selo_moty_fkey, moty_desc, prod_grprd_id, grprd_caminho_logico, ");
                sbSQL.AppendLine("   CASE ");
                // The final customer's branch takes priority over the order customer's; an empty
                // string is returned when neither has one.
                sbSQL.AppendLine("       WHEN Cliente_Final.cust_ramo_fkey IS NOT NULL THEN Ramo_CF.ramo_pkey ");
                sbSQL.AppendLine("       ELSE ");
                sbSQL.AppendLine("           CASE ");
                sbSQL.AppendLine("               WHEN Cliente.cust_ramo_fkey IS NOT NULL THEN Ramo_C.ramo_pkey ");
                sbSQL.AppendLine("               ELSE '' ");
                sbSQL.AppendLine("           END ");
                sbSQL.AppendLine("   END AS ramo_pkey, ");
                sbSQL.AppendLine("   CASE ");
                sbSQL.AppendLine("       WHEN Cliente_Final.cust_ramo_fkey IS NOT NULL THEN Ramo_CF.ramo_desc ");
                sbSQL.AppendLine("       ELSE ");
                sbSQL.AppendLine("           CASE ");
                sbSQL.AppendLine("               WHEN Cliente.cust_ramo_fkey IS NOT NULL THEN Ramo_C.ramo_desc ");
                sbSQL.AppendLine("               ELSE '' ");
                sbSQL.AppendLine("           END ");
                sbSQL.AppendLine("   END AS ramo_desc ");
                sbSQL.AppendLine("FROM Sell_Order_Iten");
                sbSQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
                sbSQL.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
                sbSQL.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
                sbSQL.AppendLine("LEFT JOIN Customer AS Cliente_Final ON selo_final_cust_fkey = Cliente_Final.cust_pkey");
                sbSQL.AppendLine("LEFT JOIN Customer AS Cliente ON selo_cust_fkey = Cliente.cust_pkey");
                sbSQL.AppendLine("LEFT JOIN Ramos AS Ramo_CF ON Cliente_Final.cust_ramo_fkey = Ramo_CF.ramo_pkey");
                sbSQL.AppendLine("LEFT JOIN Ramos AS Ramo_C ON Cliente.cust_ramo_fkey = Ramo_C.ramo_pkey");
                sbSQL.AppendLine("LEFT JOIN Grupo_Produto ON prod_grprd_id = grprd_id ");
                sbSQL.AppendLine("WHERE");
                // Each optional condition ends with AND, so the date range that follows always
                // closes the WHERE clause, even when neither option is set.
                if (Filtros.Tipo_Movimento_Apenas_Venda) sbSQL.AppendLine("    moty_venda = 1 AND ");
                if (Filtros.Tipo_Movimento != null) sbSQL.AppendLine("    selo_moty_fkey = '" + Escapar_Sql(Filtros.Tipo_Movimento.Pkey) + "' AND ");
                // Only the date parts of the filters are used here, so the range always runs from
                // the start of the first day to the last second of the final day.
                sbSQL.AppendLine(String.Format("    selo_regi_date BETWEEN '{0:yyyy-MM-dd 00:00:00}' AND '{1:yyyy-MM-dd 23:59:59}'", Filtros.Data_Inicial, Filtros.Data_Final));
                #endregion

                DataSet Dt = myConexao.Carregar_DataSet(sbSQL.ToString());

                foreach (DataRow dr in Dt.Tables[0].Rows)
                {
                    string sSell_Pkey = "";

                    // Both totals already exclude cancelled quantity, so an item that is fully
                    // cancelled gives zero for both and zero commission.
                    decimal dTotal_Liquido = Convert.ToDecimal(dr["Total_Produto_Liquido_ICMS"]);
                    decimal dTotal_Bruto = Convert.ToDecimal(dr["Total_Produto_Bruto"]);
                    // The gap between gross and ICMS-net, rounded to cents, is treated as the ICMS
                    // amount; with the numbers above it is 40 - 33.33 = 6.67.
                    decimal dTotal_Pis_Cofins_ICMS = Math.Round((dTotal_Bruto - dTotal_Liquido), 2);
                    decimal dTotal_Pis_Cofins_Compensar = 0;

                    string sSmodty_pkey = dr["selo_moty_fkey"].ToString();
                    string sSmodty_Desc = dr["moty_desc"].ToString();

                    // A DBNull check is still needed because a customer can point to a branch key
                    // with no matching Ramos row, which makes the CASE return NULL instead of an
                    // empty string.
                    string sRamo_pkey = (dr["ramo_pkey"] == DBNull.Value ? String.Empty : dr["ramo_pkey"].ToString());
                    string sRamo_desc = (dr["ramo_desc"] == DBNull.Value ? String.Empty : dr["ramo_desc"].ToString());

                    string sGrProd_id = (dr["prod_grprd_id"] == DBNull.Value ? String.Empty : dr["prod_grprd_id"].ToString());
                    string sGrProd_caminho = (dr["grprd_caminho_logico"] == DBNull.Value ? String.Empty : dr["grprd_caminho_logico"].ToString());
                    // 1 means no adjustment; every commission value below is multiplied by this
                    // factor.
                    decimal dFatorAjuste_Comissão = 1;
                    string sObs_Comissao = String.Empty;

                    //Ajuste comissão por tipo de movimento
                    if (sSmodty_pkey == "010058")
                    {
                        // A matching movement type doubles the commission and skips the branch and
                        // group checks entirely.
                        dFatorAjuste_Comissão = 2;
                        sObs_Comissao = "|AJUSTE POR MOVIMENTO " + sSmodty_Desc + " | ";
                    }
                    else
                    {
                        //Ajuste comissão por ramo de atividade
                        if (sRamo_pkey == "010018")
                        {
                            // The branch and group checks run in sequence: the factor keeps the
                            // last match, but the observation text collects all of them. A branch
                            // match followed by group "2" ends at 0.7 with both notes.
                            dFatorAjuste_Comissão = 2;
                            sObs_Comissao = sObs_Comissao + "|AJUSTE POR RAMO DE ATIVIDADE " + sRamo_desc + "| ";
                        }

                        //Ajuste comissão por grupo de produto
                        if (sGrProd_id == "2")
                        {
                            dFatorAjuste_Comissão = (decimal)0.7;
                            sObs_Comissao = sObs_Comissao + "|AJUSTE POR GRUPO " + sGrProd_caminho + "| ";
                        }

                        //Ajuste comissão por grupo de produto
                        if (sGrProd_id == "3")
                        {
                            dFatorAjuste_Comissão = 2;
                            sObs_Comissao = sObs_Comissao + "|AJUSTE POR GRUPO " + sGrProd_caminho + "| ";
                        }
                    }

                    //Verificando se cliente atendido é AZ, caso sim faz diferença para calculo PIS e COFINS devido parametro
                    if (sClienteAtendido_Empresa == "AZ")
                    {
                        //Verificando se o movimento calcula pis cofins.
                        if (Convert.ToBoolean(dr["moty_calc_pis"]))
                        {
                            // Sales up to the fixed cutoff deduct 3.65% of gross. Later sales
                            // deduct 9.25% of gross if dated before the parameter date, or 9.25%
                            // of gross minus the ICMS amount otherwise. Example after the
                            // parameter date: (40 - 6.67) * 0.0925 = 3.08.
                            if (Convert.ToDateTime(dr["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                            {
                                dTotal_Pis_Cofins_Compensar = dTotal_Bruto * (decimal)0.0365;
                            }
                            else
                            {
                                //verificando se data da venda for menor que data do parametro
                                if (Convert.ToDateTime(dr["selo_regi_date"]) < dtParametro_Proporcional_ICMS_Base_Pis_Cofins_Data)
                                {
                                    dTotal_Pis_Cofins_Compensar = dTotal_Bruto * (decimal)0.0925;
                                }
                                else
                                {
                                    dTotal_Pis_Cofins_Compensar = (dTotal_Bruto - dTotal_Pis_Cofins_ICMS) * (decimal)0.0925;
                                }

                            }
                        }
                        else
                        {
                            // Movements that do not calculate PIS/COFINS deduct nothing. On other
                            // databases this value stays at its initial zero, so the net is just
                            // the ICMS-net total.
                            dTotal_Pis_Cofins_Compensar = 0;
                        }
                    }

                    // Every seller's commission is based on this result; continuing the example,
                    // 33.33 - 3.08 = 30.25.
                    dTotal_Liquido = dTotal_Liquido - dTotal_Pis_Cofins_Compensar;

                    //Vendedor 1
                    decimal dParticipacaoPerc = 0;
                    decimal dComissaoPerc = 0;
                    decimal dComissaoValor = 0;
                    // Seller 1 is always written, even when the key is empty, because
                    // DBNull.ToString() yields an empty string and there is no guard here.
                    sSell_Pkey = dr["selo_sell_fkey"].ToString();
                    dParticipacaoPerc = Convert.ToDecimal(dr["seli_sell1_comi"]);
                    // The seller's share scales the item's base percentage, e.g. base 5 with 50
                    // participation gives 2.5. The value is then 2.5 * 30.25 / 100 * factor 1 =
                    // 0.76.
                    dComissaoPerc = Convert.ToDecimal(dr["seli_comi_base_perc"]) * dParticipacaoPerc / 100;
                    dComissaoValor = dComissaoPerc * dTotal_Liquido / 100 * dFatorAjuste_Comissão;
                    // The ICMS difference and the PIS/COFINS deduction are stored with each
                    // seller's row, so an item with several sellers repeats them on each row.
                    Lancar_Item(Conexao, dr, sSell_Pkey, 1, dParticipacaoPerc, dComissaoPerc, dComissaoValor, dTotal_Pis_Cofins_ICMS, dTotal_Pis_Cofins_Compensar, dFatorAjuste_Comissão, sObs_Comissao);

                    //Vendedor 2
                    sSell_Pkey = dr["selo_sell2_fkey"].ToString();
                    // Sellers 2 to 4 get a row only when their key is not blank, and each uses its
                    // own participation and base percentage columns.
                    if (!sSell_Pkey.IsNullOrWhiteSpace())
                    {
                        decimal dSell2_Participacao = Convert.ToDecimal(dr["seli_sell2_comi"]);
                        decimal dSell2_Participacao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v2"]) * dSell2_Participacao / 100;
                        decimal dSell2_Participacao_Valor = dSell2_Participacao_Perc * dTotal_Liquido / 100 * dFatorAjuste_Comissão;
                        Lancar_Item(Conexao, dr, sSell_Pkey, 2, dSell2_Participacao, dSell2_Participacao_Perc, dSell2_Participacao_Valor, dTotal_Pis_Cofins_ICMS, dTotal_Pis_Cofins_Compensar, dFatorAjuste_Comissão, sObs_Comissao);
                    }

                    //Vendedor 3
                    sSell_Pkey = dr["selo_sell3_fkey"].ToString();
                    if (!sSell_Pkey.IsNullOrWhiteSpace())
                    {
                        decimal dSell3_Participacao = Convert.ToDecimal(dr["seli_sell3_comi"]);
                        decimal dSell3_Participacao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v3"]) * dSell3_Participacao / 100;
                        decimal dSell3_Participacao_Valor = dSell3_Participacao_Perc * dTotal_Liquido / 100 * dFatorAjuste_Comissão;
                        Lancar_Item(Conexao, dr, sSell_Pkey, 3, dSell3_Participacao, dSell3_Participacao_Perc, dSell3_Participacao_Valor, dTotal_Pis_Cofins_ICMS, dTotal_Pis_Cofins_Compensar, dFatorAjuste_Comissão, sObs_Comissao);
                    }

                    //Vendedor 4
                    sSell_Pkey = dr["selo_sell4_fkey"].ToString();
                    if (!sSell_Pkey.IsNullOrWhiteSpace())
                    {
                        decimal dSell4_Participacao = Convert.ToDecimal(dr["seli_sell4_comi"]);
                        decimal dSell4_Participacao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v4"]) * dSell4_Participacao / 100;
                        decimal dSell4_Participacao_Valor = dSell4_Participacao_Perc * dTotal_Liquido / 100 * dFatorAjuste_Comissão;
                        Lancar_Item(Conexao, dr, sSell_Pkey, 4, dSell4_Participacao, dSell4_Participacao_Perc, dSell4_Participacao_Valor, dTotal_Pis_Cofins_ICMS, dTotal_Pis_Cofins_Compensar, dFatorAjuste_Comissão, sObs_Comissao);
                    }
                }

                #region Lançar GR Vendas - Ajustes Manuais
                // Runs after the loop and inside the same transaction, so a failure there also
                // undoes all the sale-item rows.
                Lancar_GR_Vendas_Ajustes_Manuais(myConexao, Filtros);
                #endregion

                //Se foi seleciona Vendedor salvar apenas o mesmo
                if (Filtros.Vendedor != null)
                {
                    // The sales query ignores the seller filter, so rows for every seller are
                    // written first and then pruned here. The manual adjustments were already
                    // limited to this seller by their own query.
                    myConexao.Executar_Sql("DELETE FROM AZ_Apuracao_Vendas_Iten WHERE azavi_azavd_id = " + Processo_Apuracao_Vendas.ID + " AND azavi_sell_fkey != '" + Escapar_Sql(Filtros.Vendedor.ID) + "'");
                }

                // Commits the item inserts, the manual adjustments and the pruning together.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                Retorno = ex;
                // The zero-factor UPDATE ran before the transaction began, so it is not undone by
                // this rollback.
                myConexao.Transacao_Rollback();
                Processo_Apuracao_Vendas = null;
            }

            return Retorno;
        }

        /// <summary>
        /// Writes one item row for a sale item and one seller position. Product, quantity and price
        /// data are copied from the query row, so the columns it reads must stay in the main
        /// SELECT.
        /// </summary>
        private void Lancar_Item(ConexaoSqlClient objConexao, DataRow dr, string sSell_Pkey, int iVPosicao, decimal dParticipacao, decimal dComissao_Perc, decimal dComissao_Valor, decimal dICMS_Valor, decimal dPIS_COFINS_Valor, decimal dAjuste_Comissao_Perc, string sAjuste_Comissao_Obs)
        {
            //Processamento (Salvando Apuração Venda Item)
            SQLEdit objSQLEdit = new SQLEdit();
            objSQLEdit.AddNew("AZ_Apuracao_Vendas_Iten", SQLEdit.eType.Incluir);
            objSQLEdit.Fd("azavi_azavd_id", Processo_Apuracao_Vendas.ID, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_selo_fkey", dr["selo_pkey"].ToString());

            objSQLEdit.Fd("azavi_sell_fkey", sSell_Pkey);
            // The position (1 to 4) tells which of the order's seller slots produced the row.
            objSQLEdit.Fd("azavi_sell_vposicao", iVPosicao, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_sell_participacao", dParticipacao, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_sell_comissao_perc", dComissao_Perc, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_sell_comissao_valor", dComissao_Valor, SQLEdit.eSQLEdit_DataType.Numero);
            // The item ID and order must be numeric; a non-numeric or null value makes
            // Convert.ToInt32 throw, which rolls back the whole run.
            objSQLEdit.Fd("azavi_seli_id", Convert.ToInt32(dr["seli_id"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_nItem", Convert.ToInt32(dr["seli_orde"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_prod_fkey", dr["seli_prod_fkey"].ToString());
            objSQLEdit.Fd("azavi_codigo", dr["prod_bar__code"].ToString());
            objSQLEdit.Fd("azavi_descricao", dr["prod_desc"].ToString());
            objSQLEdit.Fd("azavi_seli_prod_desc_tecn", dr["seli_prod_desc_tecn"].ToString());
            objSQLEdit.Fd("azavi_seli_prod_desc_tecn_es", dr["seli_prod_desc_tecn_es"].ToString());
            objSQLEdit.Fd("azavi_seli_prod_desc_tecn_en", dr["seli_prod_desc_tecn_en"].ToString());
            objSQLEdit.Fd("azavi_seli_qty", Convert.ToDecimal(dr["seli_qty"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_seli_qty_cancelado", Convert.ToDecimal(dr["seli_qty_cancelado"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_seli_prod_sell_price", Convert.ToDecimal(dr["seli_prod_sell_price"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_seli_unit_pric", Convert.ToDecimal(dr["seli_unit_pric"]), SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_seli_fator_liquidez", Convert.ToDecimal(dr["seli_fator_liquidez"]), SQLEdit.eSQLEdit_DataType.Numero);
            // Receives the rounded gross-minus-net difference from Processar, not a rate.
            objSQLEdit.Fd("azavi_icms_valor", dICMS_Valor, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_pis_cofins_valor", dPIS_COFINS_Valor, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_sell_ajuste_comissao_perc", dAjuste_Comissao_Perc, SQLEdit.eSQLEdit_DataType.Numero);
            objSQLEdit.Fd("azavi_sell_ajuste_comissao_obs", sAjuste_Comissao_Obs);
            objSQLEdit.CreateSQL();
            objConexao.Executar_Sql(objSQLEdit.SQL);
        }

        /// <summary>
        /// Turns each manual sales adjustment in the date range into an item of the current run, so
        /// reports treat it like a sale line. Only adjustments linked to an adjustment header, an
        /// existing customer and an existing seller are returned, because all three are inner
        /// joins.
        /// </summary>
        private void Lancar_GR_Vendas_Ajustes_Manuais(ConexaoSqlClient objConexao, Apuracao_Vendas_Filtros Filtros)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT");
            sbSQL.AppendLine("    grvaj_id,");
            sbSQL.AppendLine("    grvnd_sell_fkey,");
            sbSQL.AppendLine("    grvnd_cust_fkey,");
            sbSQL.AppendLine("    grvnd_data_venda,");
            sbSQL.AppendLine("    grvnd_participacao,");
            sbSQL.AppendLine("    grvnd_valor,");
            sbSQL.AppendLine("    cust_pkey,");
            sbSQL.AppendLine("    cust_code,");
            sbSQL.AppendLine("    cust_alia,");
            sbSQL.AppendLine("    cust_desc,");
            sbSQL.AppendLine("    cust_status,");
            sbSQL.AppendLine("    cust_city,");
            sbSQL.AppendLine("    cust_coun,");
            sbSQL.AppendLine("    sell_alia");
            sbSQL.AppendLine("FROM GR_Vendas");
            sbSQL.AppendLine("INNER JOIN GR_Vendas_Ajuste ON grvnd_grvaj_id = grvaj_id");
            sbSQL.AppendLine("INNER JOIN Customer ON grvnd_cust_fkey = cust_pkey");
            sbSQL.AppendLine("INNER JOIN Seller ON grvnd_sell_fkey = sell_pkey");
            sbSQL.AppendLine("WHERE");

            // Uses the same whole-day bounds as the main sales query, so both sources cover the
            // same range.
            sbSQL.AppendLine(String.Format("    grvnd_data_venda BETWEEN '{0:yyyy-MM-dd 00:00:00}' AND '{1:yyyy-MM-dd 23:59:59}'", Filtros.Data_Inicial, Filtros.Data_Final));
            sbSQL.AppendLine("    AND cust_status <> '10'");//trava para regional desativada
            // Unlike the main query, this query filters by seller directly, so the later delete in
            // Processar finds nothing of its own to remove.
            if (Filtros.Vendedor != null) sbSQL.AppendLine("    AND grvnd_sell_fkey = '" + Escapar_Sql(Filtros.Vendedor.ID) + "'");

            DataSet Dt = objConexao.Carregar_DataSet(sbSQL.ToString());
            foreach (DataRow dr in Dt.Tables[0].Rows)
            {
                // The stored amount is taken as the commission value directly; no base percentage,
                // tax deduction or adjustment factor is applied.
                decimal dParticipacao = Convert.ToDecimal(dr["grvnd_participacao"]);
                decimal dParticipacao_Valor = Convert.ToDecimal(dr["grvnd_valor"]);

                //Processamento (Salvando Apuração Venda Item)
                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.AddNew("AZ_Apuracao_Vendas_Iten", SQLEdit.eType.Incluir);
                objSQLEdit.Fd("azavi_azavd_id", Processo_Apuracao_Vendas.ID, SQLEdit.eSQLEdit_DataType.Numero);
                // No order, sale item or product is linked; these nulls are what separate
                // adjustment rows from sale rows, along with the fixed observation text.
                objSQLEdit.Fd("azavi_selo_fkey", null);
                objSQLEdit.Fd("azavi_sell_fkey", dr["grvnd_sell_fkey"].ToString());
                // Always recorded as seller position 1, quantity 1 with nothing cancelled, factor
                // 1 and zero taxes. The amount is used as both price and unit price, so totals
                // rebuilt from these columns equal the adjustment value.
                objSQLEdit.Fd("azavi_sell_vposicao", 1, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_sell_participacao", dParticipacao, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_sell_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_sell_comissao_valor", dParticipacao_Valor, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_seli_id", null);
                objSQLEdit.Fd("azavi_nItem", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_prod_fkey", null);
                objSQLEdit.Fd("azavi_codigo", String.Empty);
                objSQLEdit.Fd("azavi_descricao", String.Empty);
                objSQLEdit.Fd("azavi_seli_prod_desc_tecn", DBNull.Value);
                objSQLEdit.Fd("azavi_seli_prod_desc_tecn_es", DBNull.Value);
                objSQLEdit.Fd("azavi_seli_prod_desc_tecn_en", DBNull.Value);
                objSQLEdit.Fd("azavi_seli_qty", 1, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_seli_qty_cancelado", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_seli_prod_sell_price", dParticipacao_Valor, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_seli_unit_pric", dParticipacao_Valor, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_seli_fator_liquidez", 1, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_icms_valor", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_pis_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objSQLEdit.Fd("azavi_observacoes", "PEDIDO FILIAL");
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input becomes an empty string through Convert.ToString.
        /// </summary>
        private static string Escapar_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }
        #endregion
    }

    /// <summary>
    /// Carries the options read by Processar and the manual-adjustment query. The defaults mean all
    /// sellers, all movement types and MinValue dates.
    /// </summary>
    public class Apuracao_Vendas_Filtros
    {
        public clsVendedor Vendedor { get; set; } = null;

        /// <summary>
        /// Only the date part counts in the queries; any time of day is discarded.
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = String.Empty;

        /// <summary>
        /// When set, only orders with this movement type's key are read; it can be combined with
        /// the sales-only flag.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento { get; set; } = null;

        public bool Tipo_Movimento_Todos = false;

        /// <summary>
        /// When true, only movement types flagged as sales are read. It does not affect the manual
        /// adjustments.
        /// </summary>
        public bool Tipo_Movimento_Apenas_Venda = false;
    }
}
