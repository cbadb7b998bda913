/*
 * Builds a per-session commission report for one seller over a date range. The method first
 * deletes the session's earlier report rows and turns zero liquidity factors into 1. It then loads
 * the seller's sales orders for the period, grouped so that each row carries the order's item
 * totals for one combination of item commission columns. For every row, each of the four seller
 * slots that holds this seller produces one report row. That row gets its own PIS/COFINS
 * deduction, net total and commission, and is inserted tagged with the session ID, which the
 * opening delete uses on the next run.
 */
using CALTARIX;
using System;
using System.Data;
using System.Text;

namespace BriveVan.Objetos._Especifico.AZ
{
    /// <summary>
    /// Holds only the static report generator below; it keeps no state between calls.
    /// </summary>
    public class Util
    {

        /// <summary>
        /// The period covers whole days: the start date from 00:00:00 through the end date at
        /// 23:59:59. The seller is matched by ID against all four seller columns of the order. The
        /// session ID both tags the inserted rows and selects the rows that are deleted first.
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // The working variables are reused by all four slot blocks; each block assigns them
            // again before use, so no value carries over from one slot to the next.
            StringBuilder sbSql = new StringBuilder();
            SQLEdit objSql;
            decimal dVenda_Participacao;
            decimal dTotal_Liquido;
            decimal dPIS_COFINS;
            decimal dComissao_Perc;
            // The cutoff comes from the parameter table and is parsed as a date. Orders registered
            // before it are taxed on the gross total; orders at or after it are taxed on gross
            // minus the computed ICMS.
            DateTime dData_Venda_Final = Convert.ToDateTime(clsParametro.Pegar(objConexao, "AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA", "").Valor);
            // Single quotes are doubled so the ID fits inside the quoted literals of the WHERE
            // clause; a null ID becomes an empty string. The slot checks further down compare
            // against the raw objVendedor.ID.
            string sVendedor_ID = (objVendedor.ID ?? string.Empty).Replace("'", "''");

            // Removing this session's earlier rows first means a rerun replaces the report rather
            // than adding to it.
            objConexao.Executar_Sql("DELETE FROM AZ_Report_Sell_Order_Comission_Seller WHERE azrp_sessa_id = " + objSessao.ID);
            // The query below divides unit price by seli_fator_liquidez, so a stored 0 would make
            // that division fail. This update rewrites the column for every item in the table, not
            // only for items in this report.
            objConexao.Executar_Sql("UPDATE Sell_Order_Iten SET seli_fator_liquidez = 1 WHERE seli_fator_liquidez = 0");

            // For each group, total_liquido is the sum of unit price divided by the factor times
            // the uncancelled quantity. Example: price 100, factor 1.2, qty 3, cancelled 1 gives
            // 100/1.2*2 = 166.6667 after the MONEY cast, and total_bruto is 100*2 = 200.
            // total_sell_price uses the product's list price instead of the unit price.
            sbSql.Append("SELECT selo_regi_date, selo_pkey, selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey, selo_cust_comissao_base_perc, selo_valu, seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi, seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4, moty_calc_pis, CAST(SUM((seli_unit_pric / seli_fator_liquidez) * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_liquido, CAST(SUM(seli_unit_pric * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_bruto, CAST(SUM(seli_prod_sell_price * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_sell_price ");
            sbSql.Append("FROM Sell_Order ");
            sbSql.Append("INNER JOIN Sell_Order_Iten ON selo_pkey = seli_selo_fkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey ");
            sbSql.Append("WHERE");
            sbSql.Append("    moty_venda = 1");
            sbSql.Append("    AND selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            sbSql.Append("    AND (selo_sell_fkey = '" + sVendedor_ID + "' OR selo_sell2_fkey = '" + sVendedor_ID + "' OR selo_sell3_fkey = '" + sVendedor_ID + "' OR selo_sell4_fkey = '" + sVendedor_ID + "')");
            // Grouping also by the per-item commission columns splits an order into several rows
            // whenever its items carry different percentages; each row then sums only the items in
            // its own group.
            sbSql.Append(" GROUP BY selo_regi_date, selo_pkey, selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey, selo_cust_comissao_base_perc, selo_valu, seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi, seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4, moty_calc_pis");

            // One row per order and combination of item commission columns; its totals cover
            // only the items of that combination.
            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            // A single row can yield up to four inserts, one for each slot whose seller column
            // equals the seller's ID. If the same seller fills two slots, two rows are written for
            // the same order.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Vendedor 1
                if (!string.IsNullOrWhiteSpace(dr["selo_sell_fkey"].ToString()) && dr["selo_sell_fkey"].ToString() == objVendedor.ID)
                {
                    objSql = new SQLEdit();
                    objSql.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT);
                    // NEWID() is passed as the key value of each inserted row.
                    objSql.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Int, 0, false);
                    objSql.Fd("azrp_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    // The query returns the column as selo_pkey; DataRow lookup falls back to a
                    // case-insensitive match, so this name finds it.
                    objSql.Fd("azrp_selo_fkey", dr["Selo_Pkey"].ToString(), SQLEdit.eSQLEdit_DataType.Text, 0, false);

                    // Percentual de participação do vendedor
                    dVenda_Participacao = Convert.ToDecimal(dr["seli_sell1_comi"]);
                    // Participation is stored as read; below it scales the base commission
                    // percentage, as a value out of 100.
                    objSql.Fd("azrp_participacao", dVenda_Participacao, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Valores
                    dTotal_Liquido = Convert.ToDecimal(dr["total_liquido"]);
                    decimal dTotal_venda_bruta = Convert.ToDecimal(dr["total_bruto"]);
                    // The difference between gross and net is taken as the ICMS amount, rounded to
                    // cents. With the example figures, 200 - 166.6667 = 33.33.
                    decimal dTotal_ICMS_Calculado = Math.Round(dTotal_venda_bruta - dTotal_Liquido, 2);

                    // The PIS/COFINS deduction applies only when the server database name is
                    // WELSANIA, compared without regard to case. On any other database it stays zero
                    // and the net total is left as the factor gives it.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        // Movement types that do not flag PIS calculation get no deduction,
                        // whatever the date.
                        if (Convert.ToBoolean(dr["moty_calc_pis"]))
                        {
                            // Three cases, with gross 200 and ICMS 33.33: orders up to the fixed
                            // year-end pay 3.65% of gross (7.30), orders before the parameter
                            // cutoff pay 9.25% of gross (18.50), and all later orders pay 9.25% of
                            // gross minus ICMS (166.67 * 0.0925 = 15.416975).
                            if (Convert.ToDateTime(dr["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotal_venda_bruta * 0.0365M;
                            else
                            {
                                if (Convert.ToDateTime(dr["selo_regi_date"]) < dData_Venda_Final)
                                {
                                    dPIS_COFINS = dTotal_venda_bruta * 0.0925M;
                                }
                                else
                                    dPIS_COFINS = (dTotal_venda_bruta - dTotal_ICMS_Calculado) * 0.0925M;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    // The net total is reduced by the deduction; continuing the example, 166.6667
                    // - 15.416975 = 151.249725. This reduced value is both stored and used as the
                    // commission base.
                    dTotal_Liquido -= dPIS_COFINS;

                    objSql.Fd("azrp_total_liquido", dTotal_Liquido, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_pis_cofins", dPIS_COFINS, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Comissão
                    dComissao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc"]);
                    // The effective rate is the base rate weighted by participation: a base of 5
                    // with participation 50 gives 2.5.
                    dComissao_Perc = ((dComissao_Perc * dVenda_Participacao) / 100);

                    objSql.Fd("azrp_comissao_perc", dComissao_Perc, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    // The commission value applies the effective rate to the reduced net: 2.5 *
                    // 151.249725 / 100 = 3.781243125.
                    objSql.Fd("azrp_comissao_valor", ((dComissao_Perc * dTotal_Liquido) / 100), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // The list-price total is stored as it came from the query, without the tax
                    // deduction.
                    objSql.Fd("azrp_total_sell_price", Convert.ToDecimal(dr["total_sell_price"]), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Tagging with the session ID is what lets the delete at the start of the next
                    // run find and remove these rows.
                    objSql.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // The statement text exists only after CreateSQL runs, so this call must come
                    // before objSql.SQL is read.
                    objSql.CreateSQL();

                    // Each report row is inserted with its own statement as soon as it is built.
                    objConexao.Executar_Sql(objSql.SQL);
                }

                // Vendedor 2
                if (!string.IsNullOrWhiteSpace(dr["selo_sell2_fkey"].ToString()) && dr["selo_sell2_fkey"].ToString() == objVendedor.ID)
                {
                    // The second slot repeats the first slot's calculation, reading participation
                    // from seli_sell2_comi and the base rate from seli_comi_base_perc_v2.
                    objSql = new SQLEdit();
                    objSql.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT);
                    objSql.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Int, 0, false);
                    objSql.Fd("azrp_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    objSql.Fd("azrp_selo_fkey", dr["Selo_Pkey"].ToString(), SQLEdit.eSQLEdit_DataType.Text, 0, false);

                    // Percentual de participação do vendedor
                    dVenda_Participacao = Convert.ToDecimal(dr["seli_sell2_comi"]);
                    objSql.Fd("azrp_participacao", dVenda_Participacao, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Valores
                    dTotal_Liquido = Convert.ToDecimal(dr["total_liquido"]);
                    decimal dTotal_venda_bruta = Convert.ToDecimal(dr["total_bruto"]);
                    decimal dTotal_ICMS_Calculado = Math.Round(dTotal_venda_bruta - dTotal_Liquido, 2);

                    // As in the first slot, the deduction is computed only when the upper-cased
                    // database name equals "AZ"; the name is fetched again for each slot.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(dr["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(dr["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotal_venda_bruta * 0.0365M;
                            else
                            {
                                if (Convert.ToDateTime(dr["selo_regi_date"]) < dData_Venda_Final)
                                {
                                    dPIS_COFINS = dTotal_venda_bruta * 0.0925M;
                                }
                                else
                                    dPIS_COFINS = (dTotal_venda_bruta - dTotal_ICMS_Calculado) * 0.0925M;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    dTotal_Liquido -= dPIS_COFINS;

                    objSql.Fd("azrp_total_liquido", dTotal_Liquido, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_pis_cofins", dPIS_COFINS, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Comissão
                    dComissao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v2"]);
                    // The second slot takes its base rate from the _v2 column, so each slot can
                    // carry a different rate for the same item group.
                    dComissao_Perc = ((dComissao_Perc * dVenda_Participacao) / 100);

                    objSql.Fd("azrp_comissao_perc", dComissao_Perc, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_comissao_valor", ((dComissao_Perc * dTotal_Liquido) / 100), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_total_sell_price", Convert.ToDecimal(dr["total_sell_price"]), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.CreateSQL();

                    objConexao.Executar_Sql(objSql.SQL);
                }

                // Vendedor 3
                if (!string.IsNullOrWhiteSpace(dr["selo_sell3_fkey"].ToString()) && dr["selo_sell3_fkey"].ToString() == objVendedor.ID)
                {
                    // The third slot uses seli_sell3_comi for participation and
                    // seli_comi_base_perc_v3 for the base rate; everything else matches the first
                    // slot.
                    objSql = new SQLEdit();
                    objSql.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT);
                    objSql.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Int, 0, false);
                    objSql.Fd("azrp_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    objSql.Fd("azrp_selo_fkey", dr["Selo_Pkey"].ToString(), SQLEdit.eSQLEdit_DataType.Text, 0, false);

                    // Percentual de participação do vendedor
                    dVenda_Participacao = Convert.ToDecimal(dr["seli_sell3_comi"]);
                    objSql.Fd("azrp_participacao", dVenda_Participacao, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Valores
                    dTotal_Liquido = Convert.ToDecimal(dr["total_liquido"]);
                    decimal dTotal_venda_bruta = Convert.ToDecimal(dr["total_bruto"]);
                    decimal dTotal_ICMS_Calculado = Math.Round(dTotal_venda_bruta - dTotal_Liquido, 2);

                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(dr["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(dr["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotal_venda_bruta * 0.0365M;
                            else
                            {
                                if (Convert.ToDateTime(dr["selo_regi_date"]) < dData_Venda_Final)
                                {
                                    dPIS_COFINS = dTotal_venda_bruta * 0.0925M;
                                }
                                else
                                    dPIS_COFINS = (dTotal_venda_bruta - dTotal_ICMS_Calculado) * 0.0925M;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    // The third slot also subtracts the deduction before the net total is used as
                    // its commission base.
                    dTotal_Liquido -= dPIS_COFINS;

                    objSql.Fd("azrp_total_liquido", dTotal_Liquido, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_pis_cofins", dPIS_COFINS, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Comissão
                    dComissao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v3"]);
                    dComissao_Perc = ((dComissao_Perc * dVenda_Participacao) / 100);

                    objSql.Fd("azrp_comissao_perc", dComissao_Perc, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_comissao_valor", ((dComissao_Perc * dTotal_Liquido) / 100), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_total_sell_price", Convert.ToDecimal(dr["total_sell_price"]), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.CreateSQL();

                    objConexao.Executar_Sql(objSql.SQL);
                }

                // Vendedor 4
                if (!string.IsNullOrWhiteSpace(dr["selo_sell4_fkey"].ToString()) && dr["selo_sell4_fkey"].ToString() == objVendedor.ID)
                {
                    // The fourth slot uses seli_sell4_comi and seli_comi_base_perc_v4; a seller
                    // matched only here still gets a full report row.
                    objSql = new SQLEdit();
                    objSql.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT);
                    objSql.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Int, 0, false);
                    objSql.Fd("azrp_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    objSql.Fd("azrp_selo_fkey", dr["Selo_Pkey"].ToString(), SQLEdit.eSQLEdit_DataType.Text, 0, false);

                    // Percentual de participação do vendedor
                    dVenda_Participacao = Convert.ToDecimal(dr["seli_sell4_comi"]);
                    objSql.Fd("azrp_participacao", dVenda_Participacao, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Valores
                    dTotal_Liquido = Convert.ToDecimal(dr["total_liquido"]);
                    decimal dTotal_venda_bruta = Convert.ToDecimal(dr["total_bruto"]);
                    decimal dTotal_ICMS_Calculado = Math.Round(dTotal_venda_bruta - dTotal_Liquido, 2);

                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(dr["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(dr["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotal_venda_bruta * 0.0365M;
                            else
                            {
                                if (Convert.ToDateTime(dr["selo_regi_date"]) < dData_Venda_Final)
                                {
                                    dPIS_COFINS = dTotal_venda_bruta * 0.0925M;
                                }
                                else
                                    dPIS_COFINS = (dTotal_venda_bruta - dTotal_ICMS_Calculado) * 0.0925M;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    // The fourth slot's net total likewise falls by its PIS/COFINS before its rate
                    // is applied.
                    dTotal_Liquido -= dPIS_COFINS;

                    objSql.Fd("azrp_total_liquido", dTotal_Liquido, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_pis_cofins", dPIS_COFINS, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    // Comissão
                    dComissao_Perc = Convert.ToDecimal(dr["seli_comi_base_perc_v4"]);
                    dComissao_Perc = ((dComissao_Perc * dVenda_Participacao) / 100);

                    objSql.Fd("azrp_comissao_perc", dComissao_Perc, SQLEdit.eSQLEdit_DataType.Float, 0, false);
                    objSql.Fd("azrp_comissao_valor", ((dComissao_Perc * dTotal_Liquido) / 100), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_total_sell_price", Convert.ToDecimal(dr["total_sell_price"]), SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Float, 0, false);

                    objSql.CreateSQL();

                    // After all four slot checks the loop moves on to the next grouped row, and
                    // the method returns once every row is processed.
                    objConexao.Executar_Sql(objSql.SQL);
                }
            }
        }
    }
}
