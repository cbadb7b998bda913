/*
 * Builds a per-session commission report for one seller over a date range. Old report rows for the
 * session are deleted first. Then one query totals the seller's sales orders, and the code inserts
 * one row per seller slot that matches. Each inserted row holds the liquid total after PIS/COFINS,
 * the seller's share, the adjusted commission rate and the commission value. The later query
 * depends on the earlier zero-to-one update of the liquidity factor, because it divides by that
 * factor.
 */
using System;
using System.Data;
using System.Text;

namespace BriveVan.Objetos._Especifico.AZ
{
    /// <summary>
    /// Holds only the static report builder below, so no instance state is involved.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Writes its output into AZ_Report_Sell_Order_Comission_Seller and returns nothing.
        /// Callers read the results back from that table by the session ID.
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional(EVRANO.ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, CALTARIX.Atmos.Objetos.Parceiro_Negocios.clsVendedor objVendedor, CALTARIX.Atmos.Objetos.clsSessao objSessao)
        {
            StringBuilder stbQry = new StringBuilder();
            EVRANO.SQLEdit objSQLEdit;
            double dParticipacao = 0;
            double dTotalVenda = 0;
            double dTotalVenda_Original = 0;
            double dPIS_COFINS = 0;
            double dPCT_Comissao = 0;
            // Read once per call, before the loop. Orders registered on or after this date use the
            // reduced PIS/COFINS base (gross minus the rounded reducer); orders registered before
            // it use the full gross.
            DateTime dtPIS_COFINS_com_BaseMenosICMS = Convert.ToDateTime(CALTARIX.Atmos.Objetos.clsParametro.Pegar(objConexao, "AZ_PROPORCIONAL_ICMS_BASE_PIS_COFINS_DATA", "").Valor);
            // Single quotes are doubled because both IDs are concatenated into SQL string
            // literals. The unescaped objVendedor.ID is still used later, for the in-memory
            // comparisons.
            string sSessao_ID = (objSessao.ID ?? string.Empty).Replace("'", "''");
            string sVendedor_ID = (objVendedor.ID ?? string.Empty).Replace("'", "''");

            // Clears this session's earlier rows so that rerunning the report replaces its output
            // instead of adding to it.
            objConexao.Executar_Sql("DELETE FROM AZ_Report_Sell_Order_Comission_Seller WHERE azrp_sessa_id = '" + sSessao_ID + "'");

            // Runs before the SELECT, which divides seli_unit_pric by seli_fator_liquidez. Any
            // zero factor left in place would make that division fail.
            objConexao.Executar_Sql("UPDATE Sell_Order_Iten SET seli_fator_liquidez = 1 WHERE seli_fator_liquidez = 0");

            // total_liquido divides the unit price by the liquidity factor, total_bruto does not,
            // and total_sell_price uses the product price. All three use the net quantity (ordered
            // minus cancelled). Example: unit 100, factor 1.25, qty 3, cancelled 1 gives liquido
            // 160 and bruto 200.
            stbQry.Append("SELECT selo_regi_date, selo_pkey, selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey, selo_cust_comissao_base_perc, selo_valu, seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi, seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4, moty_calc_pis, CAST(SUM((seli_unit_pric / seli_fator_liquidez) * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_liquido, CAST(SUM(seli_unit_pric * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_bruto, CAST(SUM(seli_prod_sell_price * (seli_qty - seli_qty_cancelado)) AS MONEY) AS total_sell_price ");
            stbQry.Append("FROM Sell_Order ");
            stbQry.Append("INNER JOIN Sell_Order_Iten ON selo_pkey = seli_selo_fkey ");
            stbQry.Append("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey ");
            stbQry.Append("WHERE");
            stbQry.Append("    moty_venda = 1");
            // Whole days are covered, from 00:00:00 of the start date to 23:59:59 of the end date,
            // whatever time of day the DateTime arguments carry.
            stbQry.Append("    AND selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // One row per order and combination of item share and rate; its totals cover only
            // the items of that combination.
            stbQry.Append("    AND (selo_sell_fkey = '" + sVendedor_ID + "' OR selo_sell2_fkey = '" + sVendedor_ID + "' OR selo_sell3_fkey = '" + sVendedor_ID + "' OR selo_sell4_fkey = '" + sVendedor_ID + "')");
            // The GROUP BY columns must list every non-aggregated SELECT column; adding a selected
            // column means adding it here too.
            stbQry.Append(" GROUP BY selo_regi_date, selo_pkey, selo_sell_fkey, selo_sell2_fkey, selo_sell3_fkey, selo_sell4_fkey, selo_cust_comissao_base_perc, selo_valu, seli_sell1_comi, seli_sell2_comi, seli_sell3_comi, seli_sell4_comi, seli_comi_base_perc, seli_comi_base_perc_v2, seli_comi_base_perc_v3, seli_comi_base_perc_v4, moty_calc_pis");

            // The grouped rows land in Tables[0]. An empty result inserts nothing, but the earlier
            // DELETE and UPDATE have already run.
            System.Data.DataSet dsQry = objConexao.Carregar_DataSet(stbQry.ToString());

            // The four slot blocks below are independent ifs. If the seller appears in more than
            // one slot of the same order, one report row is inserted per matching slot.
            foreach (DataRow objRow in dsQry.Tables[0].Rows)
            {
                // The whitespace check matters because a NULL slot reads as an empty string.
                // Without it, a seller whose ID is empty would match every empty slot.
                if (!string.IsNullOrWhiteSpace(objRow["selo_sell_fkey"].ToString()) && objRow["selo_sell_fkey"].ToString() == objVendedor.ID)
                {
                    objSQLEdit = new EVRANO.SQLEdit();
                    objSQLEdit.AddNew("AZ_Report_Sell_Order_Comission_Seller", EVRANO.SQLEdit.eType.Insert);
                    // CommandText makes NEWID() go into the statement as a SQL expression, so the
                    // server generates the key instead of storing the literal text.
                    objSQLEdit.Fd("azrp_pkey", "NEWID()", EVRANO.SQLEdit.eSQLEdit_DataType.CommandText);
                    objSQLEdit.Fd("azrp_sell_fkey", objVendedor.ID, EVRANO.SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("azrp_selo_fkey", objRow["Selo_Pkey"].ToString(), EVRANO.SQLEdit.eSQLEdit_DataType.String);

                    // Slot 1 takes its share of the commission from seli_sell1_comi. Slots 2 to 4
                    // read seli_sell2_comi to seli_sell4_comi in the same way.
                    dParticipacao = Convert.ToDouble(objRow["seli_sell1_comi"]);
                    objSQLEdit.Fd("azrp_participacao", dParticipacao);

                    dTotalVenda = Convert.ToDouble(objRow["total_liquido"]);
                    dTotalVenda_Original = Convert.ToDouble(objRow["total_bruto"]);
                    // The reducer is the part of the gross removed by the liquidity factor,
                    // rounded to cents. Example: 200 - 160 = 40.00.
                    double dRedutor = Math.Round(dTotalVenda_Original - dTotalVenda, 2);

                    // PIS/COFINS is only computed when the server's database name is AZ
                    // (case-insensitive) and the movement type's moty_calc_pis flag is set;
                    // otherwise it is zero.
                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objRow["moty_calc_pis"]))
                        {
                            // There are three bands. Up to the fixed cutoff the charge is 3.65% of
                            // gross. After it and before the parameter date it is 9.25% of gross.
                            // From the parameter date on it is 9.25% of (gross - reducer).
                            // Example: gross 200, reducer 40 gives 200 × 0.0365 = 7.30, or 18.50,
                            // or 160 × 0.0925 = 14.80.
                            if (Convert.ToDateTime(objRow["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotalVenda_Original * 0.0365;
                            else
                            {
                                if (Convert.ToDateTime(objRow["selo_regi_date"]) < dtPIS_COFINS_com_BaseMenosICMS)
                                    dPIS_COFINS = dTotalVenda_Original * 0.0925;
                                else
                                    dPIS_COFINS = (dTotalVenda_Original - dRedutor) * 0.0925;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    // The tax is taken off the liquid total, not the gross. Example: 160 - 14.80 =
                    // 145.20 is the base for the commission value.
                    dTotalVenda -= dPIS_COFINS;
                    objSQLEdit.Fd("azrp_total_liquido", dTotalVenda);
                    objSQLEdit.Fd("azrp_pis_cofins", dPIS_COFINS);

                    dPCT_Comissao = Convert.ToDouble(objRow["seli_comi_base_perc"]);
                    // Example: base rate 5 and share 50 give an effective rate of 2.5.
                    dPCT_Comissao = (dPCT_Comissao * dParticipacao) / 100; // Ajustando a participação do vendedor sobre a comissão.
                    objSQLEdit.Fd("azrp_comissao_perc", dPCT_Comissao);
                    // Example: 2.5 × 145.20 / 100 = 3.63 is stored as the commission value.
                    objSQLEdit.Fd("azrp_comissao_valor", (dPCT_Comissao * dTotalVenda) / 100);
                    objSQLEdit.Fd("azrp_total_sell_price", Convert.ToDouble(objRow["total_sell_price"]));
                    objSQLEdit.Fd("azrp_sessa_id", objSessao.ID);
                    // CreateSQL assembles the INSERT text into SQL, which is only executed on the
                    // next line; each slot uses a fresh SQLEdit so no fields carry over.
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                // Same calculation as slot 1, but the share comes from seli_sell2_comi and the
                // base rate from seli_comi_base_perc_v2.
                if (!string.IsNullOrWhiteSpace(objRow["selo_sell2_fkey"].ToString()) && objRow["selo_sell2_fkey"].ToString() == objVendedor.ID)
                {
                    objSQLEdit = new EVRANO.SQLEdit();
                    objSQLEdit.AddNew("AZ_Report_Sell_Order_Comission_Seller", EVRANO.SQLEdit.eType.Insert);
                    objSQLEdit.Fd("azrp_pkey", "NEWID()", EVRANO.SQLEdit.eSQLEdit_DataType.CommandText);
                    objSQLEdit.Fd("azrp_sell_fkey", objVendedor.ID, EVRANO.SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("azrp_selo_fkey", objRow["Selo_Pkey"].ToString(), EVRANO.SQLEdit.eSQLEdit_DataType.String);

                    dParticipacao = Convert.ToDouble(objRow["seli_sell2_comi"]);
                    objSQLEdit.Fd("azrp_participacao", dParticipacao);

                    dTotalVenda = Convert.ToDouble(objRow["total_liquido"]);
                    dTotalVenda_Original = Convert.ToDouble(objRow["total_bruto"]);
                    double dRedutor = Math.Round(dTotalVenda_Original - dTotalVenda, 2);

                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objRow["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(objRow["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotalVenda_Original * 0.0365;
                            else
                            {
                                if (Convert.ToDateTime(objRow["selo_regi_date"]) < dtPIS_COFINS_com_BaseMenosICMS)
                                    dPIS_COFINS = dTotalVenda_Original * 0.0925;
                                else
                                    dPIS_COFINS = (dTotalVenda_Original - dRedutor) * 0.0925;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    dTotalVenda -= dPIS_COFINS;
                    objSQLEdit.Fd("azrp_total_liquido", dTotalVenda);
                    objSQLEdit.Fd("azrp_pis_cofins", dPIS_COFINS);

                    dPCT_Comissao = Convert.ToDouble(objRow["seli_comi_base_perc_v2"]);
                    dPCT_Comissao = (dPCT_Comissao * dParticipacao) / 100; // Ajustando a participação do vendedor sobre a comissão.
                    objSQLEdit.Fd("azrp_comissao_perc", dPCT_Comissao);
                    objSQLEdit.Fd("azrp_comissao_valor", (dPCT_Comissao * dTotalVenda) / 100);
                    objSQLEdit.Fd("azrp_total_sell_price", Convert.ToDouble(objRow["total_sell_price"]));
                    objSQLEdit.Fd("azrp_sessa_id", objSessao.ID);
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                // Same calculation for slot 3, using seli_sell3_comi and seli_comi_base_perc_v3.
                if (!string.IsNullOrWhiteSpace(objRow["selo_sell3_fkey"].ToString()) && objRow["selo_sell3_fkey"].ToString() == objVendedor.ID)
                {
                    objSQLEdit = new EVRANO.SQLEdit();
                    objSQLEdit.AddNew("AZ_Report_Sell_Order_Comission_Seller", EVRANO.SQLEdit.eType.Insert);
                    objSQLEdit.Fd("azrp_pkey", "NEWID()", EVRANO.SQLEdit.eSQLEdit_DataType.CommandText);
                    objSQLEdit.Fd("azrp_sell_fkey", objVendedor.ID, EVRANO.SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("azrp_selo_fkey", objRow["Selo_Pkey"].ToString(), EVRANO.SQLEdit.eSQLEdit_DataType.String);

                    dParticipacao = Convert.ToDouble(objRow["seli_sell3_comi"]);
                    objSQLEdit.Fd("azrp_participacao", dParticipacao);

                    dTotalVenda = Convert.ToDouble(objRow["total_liquido"]);
                    dTotalVenda_Original = Convert.ToDouble(objRow["total_bruto"]);
                    double dRedutor = Math.Round(dTotalVenda_Original - dTotalVenda, 2);

                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objRow["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(objRow["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotalVenda_Original * 0.0365;
                            else
                            {
                                if (Convert.ToDateTime(objRow["selo_regi_date"]) < dtPIS_COFINS_com_BaseMenosICMS)
                                    dPIS_COFINS = dTotalVenda_Original * 0.0925;
                                else
                                    dPIS_COFINS = (dTotalVenda_Original - dRedutor) * 0.0925;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    dTotalVenda -= dPIS_COFINS;
                    objSQLEdit.Fd("azrp_total_liquido", dTotalVenda);
                    objSQLEdit.Fd("azrp_pis_cofins", dPIS_COFINS);

                    dPCT_Comissao = Convert.ToDouble(objRow["seli_comi_base_perc_v3"]);
                    dPCT_Comissao = (dPCT_Comissao * dParticipacao) / 100; // Ajustando a participação do vendedor sobre a comissão.
                    objSQLEdit.Fd("azrp_comissao_perc", dPCT_Comissao);
                    objSQLEdit.Fd("azrp_comissao_valor", (dPCT_Comissao * dTotalVenda) / 100);
                    objSQLEdit.Fd("azrp_total_sell_price", Convert.ToDouble(objRow["total_sell_price"]));
                    objSQLEdit.Fd("azrp_sessa_id", objSessao.ID);
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                // Same calculation for slot 4, using seli_sell4_comi and seli_comi_base_perc_v4.
                if (!string.IsNullOrWhiteSpace(objRow["selo_sell4_fkey"].ToString()) && objRow["selo_sell4_fkey"].ToString() == objVendedor.ID)
                {
                    objSQLEdit = new EVRANO.SQLEdit();
                    objSQLEdit.AddNew("AZ_Report_Sell_Order_Comission_Seller", EVRANO.SQLEdit.eType.Insert);
                    objSQLEdit.Fd("azrp_pkey", "NEWID()", EVRANO.SQLEdit.eSQLEdit_DataType.CommandText);
                    objSQLEdit.Fd("azrp_sell_fkey", objVendedor.ID, EVRANO.SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("azrp_selo_fkey", objRow["Selo_Pkey"].ToString(), EVRANO.SQLEdit.eSQLEdit_DataType.String);

                    dParticipacao = Convert.ToDouble(objRow["seli_sell4_comi"]);
                    objSQLEdit.Fd("azrp_participacao", dParticipacao);

                    dTotalVenda = Convert.ToDouble(objRow["total_liquido"]);
                    dTotalVenda_Original = Convert.ToDouble(objRow["total_bruto"]);
                    double dRedutor = Math.Round(dTotalVenda_Original - dTotalVenda, 2);

                    if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "AZ")
                    {
                        if (Convert.ToBoolean(objRow["moty_calc_pis"]))
                        {
                            if (Convert.ToDateTime(objRow["selo_regi_date"]) <= Convert.ToDateTime("2020-12-31 23:59:59"))
                                dPIS_COFINS = dTotalVenda_Original * 0.0365;
                            else
                            {
                                if (Convert.ToDateTime(objRow["selo_regi_date"]) < dtPIS_COFINS_com_BaseMenosICMS)
                                    dPIS_COFINS = dTotalVenda_Original * 0.0925;
                                else
                                    dPIS_COFINS = (dTotalVenda_Original - dRedutor) * 0.0925;
                            }
                        }
                        else
                            dPIS_COFINS = 0;
                    }
                    else
                        dPIS_COFINS = 0;

                    dTotalVenda -= dPIS_COFINS;
                    objSQLEdit.Fd("azrp_total_liquido", dTotalVenda);
                    objSQLEdit.Fd("azrp_pis_cofins", dPIS_COFINS);

                    dPCT_Comissao = Convert.ToDouble(objRow["seli_comi_base_perc_v4"]);
                    dPCT_Comissao = (dPCT_Comissao * dParticipacao) / 100; // Ajustando a participação do vendedor sobre a comissão.
                    objSQLEdit.Fd("azrp_comissao_perc", dPCT_Comissao);
                    objSQLEdit.Fd("azrp_comissao_valor", (dPCT_Comissao * dTotalVenda) / 100);
                    objSQLEdit.Fd("azrp_total_sell_price", Convert.ToDouble(objRow["total_sell_price"]));
                    objSQLEdit.Fd("azrp_sessa_id", objSessao.ID);
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
            }
        }
    }
}
