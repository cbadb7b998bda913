/*
 * Builds the commission report rows for one seller over a date range and tags them with the
 * caller's session. It first deletes that session's earlier rows and sets every item liquidity
 * factor of zero to 1. It then runs one grouped query over sale orders in the period where the
 * seller fills any of four seller slots. For each result row and each slot that holds the seller,
 * it derives a deduction amount, a net total, a commission percentage and a commission value, and
 * inserts one row. The delete and the update must run before the query, because the query divides
 * by that factor and the inserts reuse the session ID.
 */
#nullable disable

using System;
using System.Data;

namespace BriveVan.Objetos._Especifico.AZ
{
    /// <summary>
    /// Holds a single static routine and keeps no state between calls.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// dData_Inicial and dData_Final are taken by calendar day only; their time parts are
        /// replaced, so the whole final day is included. objSessao.ID is used both to clear old
        /// rows and to tag the new ones.
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional(CALTARIX.ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // Accumulates the text of the selection query piece by piece; it is executed once,
            // just before the loop.
            System.Text.StringBuilder objTabela = new System.Text.StringBuilder();

            // These locals are shared by the four seller blocks below. Each block assigns them
            // again before it reads them, so no value carries from one block or row into the next.
            CALTARIX.SQLEdit cmdSalvar;
            decimal dParticipacao = 0;
            decimal dTotalComPisCofinsIcms = 0;
            decimal dTotalSemPisCofinsIcms = 0;
            decimal dPisCofins = 0;
            decimal dPercentualComPisCofinsIcms = 0;
            // Read once per call, before anything is deleted. If the stored value cannot be
            // converted to a date, Convert.ToDateTime throws and the method stops with the report
            // table untouched.
            DateTime dData_Proporcional_ICMS_Base_PIS_COFINS = Convert.ToDateTime(clsParametro.Pegar(objConexao, "AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA", "").Valor);
            // Single quotes are doubled so the ID can sit inside the SQL string literals of the
            // query. A null ID becomes empty here, but the loop compares against the raw
            // objVendedor.ID, so a null ID inserts nothing.
            string sVendedorId = (objVendedor.ID ?? String.Empty).Replace("'", "''");

            //Limpa as vendas de acordo com a sessão do usuário.
            objConexao.Executar_Sql("DELETE FROM AZ_Report_Sell_Order_Comission_Seller WHERE azrp_sessa_id = " + objSessao.ID);
            // Runs over the whole item table, not only this period, and must come before the
            // query: the total_liquido column divides by this factor, and a zero would make the
            // division fail.
            objConexao.Executar_Sql("UPDATE Sell_Order_Iten SET seli_fator_liquidez = 1 WHERE seli_fator_liquidez = 0");

            #region Itens que contribuiu na venda de acordo com a comissão ou com a participação na venda.

            // Text is appended without separating spaces in places such as after WHERE, so each
            // fragment starts with its own leading spaces to keep the SQL valid.
            objTabela.Append("SELECT ");
            objTabela.Append("         selo_regi_date");
            objTabela.Append("         ,selo_pkey");
            objTabela.Append("         ,selo_sell_fkey");
            objTabela.Append("         ,selo_sell2_fkey");
            objTabela.Append("         ,selo_sell3_fkey");
            objTabela.Append("         ,selo_sell4_fkey");
            objTabela.Append("         ,selo_cust_comissao_base_perc");
            objTabela.Append("         ,selo_valu");
            objTabela.Append("         ,seli_sell1_comi");
            objTabela.Append("         ,seli_sell2_comi");
            objTabela.Append("         ,seli_sell3_comi");
            objTabela.Append("         ,seli_sell4_comi");
            objTabela.Append("         ,seli_comi_base_perc");
            objTabela.Append("         ,seli_comi_base_perc_v2");
            objTabela.Append("         ,seli_comi_base_perc_v3");
            objTabela.Append("         ,seli_comi_base_perc_v4");
            objTabela.Append("         ,moty_calc_pis ");
            // Net total per group: unit price divided by the liquidity factor, times the quantity
            // not cancelled. Example: price 10, quantity 5, 1 cancelled, factor 1.25 gives 10 /
            // 1.25 * 4 = 32.00. With factor 1 it equals total_bruto.
            objTabela.Append("         ,CAST(SUM((seli_unit_pric / seli_fator_liquidez) * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_liquido ");
            // Gross total of the same quantities without the factor. For the example above it is
            // 10 * 4 = 40.00, so the gap between the two totals is 8.00.
            objTabela.Append("         ,CAST(SUM(seli_unit_pric * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_bruto ");
            // Total at the item's stored sell price, kept only for the report and used in no
            // calculation below.
            objTabela.Append("         ,CAST(SUM(seli_prod_sell_price * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_sell_price ");
            objTabela.Append("FROM Sell_Order ");
            objTabela.Append("INNER JOIN Sell_Order_Iten ON selo_pkey = seli_selo_fkey ");
            objTabela.Append("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey ");
            objTabela.Append("WHERE");
            objTabela.Append("    moty_venda = 1");
            // BETWEEN includes both ends, so the range runs from the first second of the first day
            // to the last second of the final day.
            objTabela.Append("    AND selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // An order qualifies when the seller is in any of the four slots; the loop then
            // decides which slots get a row.
            objTabela.Append("    AND (selo_sell_fkey = '" + sVendedorId + "' OR selo_sell2_fkey = '" + sVendedorId + "' OR selo_sell3_fkey = '" + sVendedorId + "' OR selo_sell4_fkey = '" + sVendedorId + "')");
            // The grouping includes the per-item participation and commission base columns, so one
            // order whose items differ in those values yields several result rows, and each gets
            // its own report row.
            objTabela.Append(" GROUP BY selo_regi_date, selo_pkey, selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey, selo_cust_comissao_base_perc, selo_valu, seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi, seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4, moty_calc_pis");
            #endregion
            
            // A row can match more than one slot if the same seller fills several of them; each
            // match inserts a separate row.
            foreach (DataRow objLinha in objConexao.Carregar_DataSet(objTabela.ToString()).Tables[0].Rows)
            {
                #region Vendedor 1
                // ToString on a DBNull slot gives an empty string, so empty slots are skipped
                // before the ID comparison.
                if (!String.IsNullOrWhiteSpace(objLinha["selo_sell_fkey"].ToString()) && objLinha["selo_sell_fkey"].ToString() == objVendedor.ID)
                {
                    cmdSalvar = new CALTARIX.SQLEdit();
                    cmdSalvar.AddNew("AZ_Report_Sell_Order_Comission_Seller", CALTARIX.SQLEdit.eType.ADD_WO_PKEY);
                    // The key is passed with the SQL type, unlike the STR and NUM values, so the
                    // server function call is sent as given instead of as a quoted value.
                    cmdSalvar.Fd("azrp_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.SQL);
                    cmdSalvar.Fd("azrp_sell_fkey", objVendedor.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    cmdSalvar.Fd("azrp_selo_fkey", objLinha["Selo_Pkey"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    // Participation comes from the slot 1 item column; it scales the commission
                    // percentage below.
                    dParticipacao = Convert.ToDecimal(objLinha["seli_sell1_comi"]);
                    cmdSalvar.Fd("azrp_participacao", dParticipacao, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    //Busca o valor total dos produtos com a aliquota líquida.
                    dTotalSemPisCofinsIcms = Convert.ToDecimal(objLinha["total_liquido"]);
                    dTotalComPisCofinsIcms = Convert.ToDecimal(objLinha["total_bruto"]);

                    // The gap between gross and net totals, rounded to two places; it is only used
                    // in the last date branch. Example: 40.00 - 32.00 = 8.00.
                    decimal dIcms = Math.Round(dTotalComPisCofinsIcms - dTotalSemPisCofinsIcms, 2);

                    // This call runs again for every matching slot of every row. The deduction
                    // only applies when its result equals "AZ" regardless of case; any other
                    // result leaves it at zero.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        // The deduction also requires the movement type's calc flag; without it
                        // the amount is zero.
                        if (Convert.ToBoolean(objLinha["moty_calc_pis"]))
                        {
                            //Se a data for menor ou igual a data definida no segundo trecho do código, utiliza o percentual antigo.
                            if (Convert.ToDateTime(objLinha["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                            {
                                // Orders up to the fixed cutoff use 3.65% of the gross total.
                                // Example: 40.00 * 0.0365 = 1.46.
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0365M);
                            }
                            else if (Convert.ToDateTime(objLinha["selo_regi_date"]) < dData_Proporcional_ICMS_Base_PIS_COFINS)
                            {
                                //Utiliza o novo percentual no valor completo dos produtos.
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0925M);
                            }
                            else
                            {
                                //Utiliza o novo percentual sem o valor do ICMS no valor completo dos produtos.
                                dPisCofins = ((dTotalComPisCofinsIcms - dIcms) * 0.0925M);
                            }
                        }
                        else
                        {
                            dPisCofins = 0;
                        }
                    }
                    else
                    {
                        dPisCofins = 0;
                    }

                    // Net total after the deduction, not rounded. Example with the last branch:
                    // gross 40.00 minus gap 8.00 gives 32.00, times 0.0925 gives 2.96, so 32.00 -
                    // 2.96 = 29.04.
                    dTotalSemPisCofinsIcms = dTotalSemPisCofinsIcms - dPisCofins;

                    cmdSalvar.Fd("azrp_total_liquido", dTotalSemPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_pis_cofins", dPisCofins, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    // Commission percentage is the item base percentage scaled by participation.
                    // Example: base 5 and participation 50 give 5 * 50 / 100 = 2.5.
                    dPercentualComPisCofinsIcms = (Convert.ToDecimal(objLinha["seli_comi_base_perc"]) * dParticipacao) / 100.0M;
                    cmdSalvar.Fd("azrp_comissao_perc", dPercentualComPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    // Commission value applies that percentage to the net total after the
                    // deduction. Example: 2.5 * 29.04 / 100 = 0.726, stored unrounded.
                    cmdSalvar.Fd("azrp_comissao_valor", (dPercentualComPisCofinsIcms * dTotalSemPisCofinsIcms) / 100.0M, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    // List-price total of this row's items, excluding cancelled quantities. It is not
                    // divided by the factor and nothing is deducted from it.
                    cmdSalvar.Fd("azrp_total_sell_price", Convert.ToDecimal(objLinha["total_sell_price"]), CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    // Ties the row to this session so the delete at the start of the next call
                    // with the same session clears it.
                    cmdSalvar.Fd("azrp_sessa_id", objSessao.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    // The insert text is only produced by CreateSQL, so it must come after every
                    // field is set and before the SQL property is read.
                    cmdSalvar.CreateSQL();

                    // Each insert runs on its own; a failure part way through leaves the rows
                    // already inserted for this session in place.
                    objConexao.Executar_Sql(cmdSalvar.SQL);
                }
                #endregion
                #region Vendedor 2
                // Slot 2 follows the same steps as slot 1, but reads seli_sell2_comi and
                // seli_comi_base_perc_v2.
                if (!String.IsNullOrWhiteSpace(objLinha["selo_sell2_fkey"].ToString()) && objLinha["selo_sell2_fkey"].ToString() == objVendedor.ID)
                {
                    cmdSalvar = new CALTARIX.SQLEdit();
                    cmdSalvar.AddNew("AZ_Report_Sell_Order_Comission_Seller", CALTARIX.SQLEdit.eType.ADD_WO_PKEY);
                    cmdSalvar.Fd("azrp_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.SQL);
                    cmdSalvar.Fd("azrp_sell_fkey", objVendedor.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    cmdSalvar.Fd("azrp_selo_fkey", objLinha["Selo_Pkey"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    // Participation for the second slot; a null value in the column makes
                    // Convert.ToDecimal return zero, giving a zero commission.
                    dParticipacao = Convert.ToDecimal(objLinha["seli_sell2_comi"]);
                    cmdSalvar.Fd("azrp_participacao", dParticipacao, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    //Busca o valor total dos produtos com a aliquota líquida.
                    dTotalSemPisCofinsIcms = Convert.ToDecimal(objLinha["total_liquido"]);
                    dTotalComPisCofinsIcms = Convert.ToDecimal(objLinha["total_bruto"]);
                    
                    // Same gap as in slot 1, computed from the totals just read for this row.
                    decimal dIcms = Math.Round(dTotalComPisCofinsIcms  - dTotalSemPisCofinsIcms , 2);

                    // Same rule as in slot 1: the deduction is zero unless the call returns "AZ"
                    // regardless of case and the movement type flag is set.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objLinha["moty_calc_pis"]))
                        {
                            //Se a data for menor ou igual a data definida no segundo trecho do código, utiliza o percentual antigo.
                            if (Convert.ToDateTime(objLinha["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                            {
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0365M);
                            }
                            else if (Convert.ToDateTime(objLinha["selo_regi_date"]) < dData_Proporcional_ICMS_Base_PIS_COFINS)
                            {
                                //Utiliza o novo percentual no valor completo dos produtos.
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0925M);
                            }
                            else
                            {
                                //Utiliza o novo percentual sem o valor do ICMS no valor completo dos produtos.
                                dPisCofins = ((dTotalComPisCofinsIcms - dIcms) * 0.0925M);
                            }
                        }
                        else
                        {
                            dPisCofins = 0;
                        }
                    }
                    else
                    {
                        dPisCofins = 0;
                    }

                    // The net total is replaced by itself minus the deduction, so the value
                    // written below already has the deduction taken out.
                    dTotalSemPisCofinsIcms = dTotalSemPisCofinsIcms - dPisCofins;

                    cmdSalvar.Fd("azrp_total_liquido", dTotalSemPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_pis_cofins", dPisCofins, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    // Uses the second base percentage column, so the same order can give slot 2 a
                    // different commission percentage than slot 1.
                    dPercentualComPisCofinsIcms = (Convert.ToDecimal(objLinha["seli_comi_base_perc_v2"]) * dParticipacao) / 100.0M;
                    cmdSalvar.Fd("azrp_comissao_perc", dPercentualComPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_comissao_valor", (dPercentualComPisCofinsIcms * dTotalSemPisCofinsIcms) / 100.0M, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_total_sell_price", Convert.ToDecimal(objLinha["total_sell_price"]), CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_sessa_id", objSessao.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.CreateSQL();

                    // Executed at once, so the inserts end up in slot order within each row.
                    objConexao.Executar_Sql(cmdSalvar.SQL);
                }
                #endregion
                #region Vendedor 3
                // Slot 3 uses seli_sell3_comi and seli_comi_base_perc_v3.
                if (!String.IsNullOrWhiteSpace(objLinha["selo_sell3_fkey"].ToString()) && objLinha["selo_sell3_fkey"].ToString() == objVendedor.ID)
                {
                    cmdSalvar = new CALTARIX.SQLEdit();
                    cmdSalvar.AddNew("AZ_Report_Sell_Order_Comission_Seller", CALTARIX.SQLEdit.eType.ADD_WO_PKEY);
                    cmdSalvar.Fd("azrp_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.SQL);
                    cmdSalvar.Fd("azrp_sell_fkey", objVendedor.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    cmdSalvar.Fd("azrp_selo_fkey", objLinha["Selo_Pkey"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    dParticipacao = Convert.ToDecimal(objLinha["seli_sell3_comi"]);
                    cmdSalvar.Fd("azrp_participacao", dParticipacao, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    //Busca o valor total dos produtos com a aliquota líquida.
                    decimal dTotalLiquido = Convert.ToDecimal(objLinha["total_liquido"]);
                    dTotalComPisCofinsIcms = Convert.ToDecimal(objLinha["total_bruto"]);

                    // Gap between gross and the untouched net total, rounded to two places as in
                    // the other slots.
                    decimal dIcms = Math.Round(dTotalComPisCofinsIcms - dTotalLiquido, 2);

                    // Same rule as in slot 1: the deduction is zero unless the call returns "AZ"
                    // regardless of case and the movement type flag is set.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objLinha["moty_calc_pis"]))
                        {
                            //Se a data for menor ou igual a data definida no segundo trecho do código, utiliza o percentual antigo.
                            if (Convert.ToDateTime(objLinha["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                            {
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0365M);
                            }
                            else if (Convert.ToDateTime(objLinha["selo_regi_date"]) < dData_Proporcional_ICMS_Base_PIS_COFINS)
                            {
                                //Utiliza o novo percentual no valor completo dos produtos.
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0925M);
                            }
                            else
                            {
                                //Utiliza o novo percentual sem o valor do ICMS no valor completo dos produtos.
                                dPisCofins = ((dTotalComPisCofinsIcms - dIcms) * 0.0925M);
                            }
                        }
                        else
                        {
                            dPisCofins = 0;
                        }
                    }
                    else
                    {
                        dPisCofins = 0;
                    }

                    // Net total after the deduction, built from the separate local rather than by
                    // reassigning the shared variable.
                    dTotalSemPisCofinsIcms = dTotalLiquido - dPisCofins;

                    cmdSalvar.Fd("azrp_total_liquido", dTotalSemPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_pis_cofins", dPisCofins, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    // Third base percentage column scaled by this slot's participation.
                    dPercentualComPisCofinsIcms = (Convert.ToDecimal(objLinha["seli_comi_base_perc_v3"]) * dParticipacao) / 100.0M;
                    cmdSalvar.Fd("azrp_comissao_perc", dPercentualComPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_comissao_valor", (dPercentualComPisCofinsIcms * dTotalSemPisCofinsIcms) / 100.0M, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_total_sell_price", Convert.ToDecimal(objLinha["total_sell_price"]), CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_sessa_id", objSessao.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.CreateSQL();

                    objConexao.Executar_Sql(cmdSalvar.SQL);
                }
                #endregion
                #region Vendedor 4
                // Slot 4 uses seli_sell4_comi and seli_comi_base_perc_v4 and otherwise repeats
                // slot 1.
                if (!String.IsNullOrWhiteSpace(objLinha["selo_sell4_fkey"].ToString()) && objLinha["selo_sell4_fkey"].ToString() == objVendedor.ID)
                {
                    cmdSalvar = new CALTARIX.SQLEdit();
                    cmdSalvar.AddNew("AZ_Report_Sell_Order_Comission_Seller", CALTARIX.SQLEdit.eType.ADD_WO_PKEY);
                    cmdSalvar.Fd("azrp_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.SQL);
                    cmdSalvar.Fd("azrp_sell_fkey", objVendedor.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    cmdSalvar.Fd("azrp_selo_fkey", objLinha["Selo_Pkey"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.STR);
                    dParticipacao = Convert.ToDecimal(objLinha["seli_sell4_comi"]);
                    cmdSalvar.Fd("azrp_participacao", dParticipacao, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    //Busca o valor total dos produtos com a aliquota líquida.
                    dTotalSemPisCofinsIcms = Convert.ToDecimal(objLinha["total_liquido"]);
                    dTotalComPisCofinsIcms = Convert.ToDecimal(objLinha["total_bruto"]);

                    // Same rounded gap, used only when the order date is on or after the date
                    // parameter read at the start.
                    decimal dIcms = Math.Round(dTotalComPisCofinsIcms - dTotalSemPisCofinsIcms, 2);

                    // Same rule as in slot 1: the deduction is zero unless the call returns "AZ"
                    // regardless of case and the movement type flag is set.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objLinha["moty_calc_pis"]))
                        {
                            //Se a data for menor ou igual a data definida no segundo trecho do código, utiliza o percentual antigo.
                            if (Convert.ToDateTime(objLinha["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                            {
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0365M);
                            }
                            else if (Convert.ToDateTime(objLinha["selo_regi_date"]) < dData_Proporcional_ICMS_Base_PIS_COFINS)
                            {
                                //Utiliza o novo percentual no valor completo dos produtos.
                                dPisCofins = (dTotalComPisCofinsIcms * 0.0925M);
                            }
                            else
                            {
                                //Utiliza o novo percentual sem o valor do ICMS no valor completo dos produtos.
                                dPisCofins = ((dTotalComPisCofinsIcms - dIcms) * 0.0925M);
                            }
                        }
                        else
                        {
                            dPisCofins = 0;
                        }
                    }
                    else
                    {
                        dPisCofins = 0;
                    }

                    // Deduction taken out of the net total before the commission value is
                    // computed.
                    dTotalSemPisCofinsIcms = dTotalSemPisCofinsIcms - dPisCofins;

                    cmdSalvar.Fd("azrp_total_liquido", dTotalSemPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_pis_cofins", dPisCofins, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);

                    // Fourth base percentage column; a zero participation gives a zero percentage
                    // and a zero commission value.
                    dPercentualComPisCofinsIcms = (Convert.ToDecimal(objLinha["seli_comi_base_perc_v4"]) * dParticipacao) / 100.0M;
                    cmdSalvar.Fd("azrp_comissao_perc", dPercentualComPisCofinsIcms, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_comissao_valor", (dPercentualComPisCofinsIcms * dTotalSemPisCofinsIcms) / 100.0M, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_total_sell_price", Convert.ToDecimal(objLinha["total_sell_price"]), CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.Fd("azrp_sessa_id", objSessao.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.NUM);
                    cmdSalvar.CreateSQL();

                    // Last insert for this row; the loop then moves to the next grouped row. No
                    // summary is returned, and callers read the rows back by session.
                    objConexao.Executar_Sql(cmdSalvar.SQL);
                }
                #endregion
            }
        }      
    }
}
