/*
 * Distributes the pending product quantities of a production order, or of one of its movements,
 * onto that scope's flow report entries, and totals a numeric custom attribute over the orders
 * tied to a set of sale items. Atribuir_Produto_Rota reads the flow report entries. For each entry
 * it clears that entry's items, asks Atribuir_Produto_Rota_Pegar_SQL for the products that still
 * have a balance, and inserts the ones that fit the entry's operation. Pending balances are
 * recomputed from the items already written, so entries are processed in a fixed order and earlier
 * entries use up the balance first. Parameter values are placed into the SQL text through Escapar.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace BriveVan.Negocios._Especifico.AZ {
    /// <summary>
    /// Holds no fields. Atribuir_Produto_Rota works on the connection the caller passes in, while
    /// Pegar_Peso opens its own connection.
    /// </summary>
    public class Util_AZ {
        /// <summary>
        /// When sProm_Pkey is non-blank, this works on that movement's flow reports. Otherwise it
        /// works on the order's flow reports that have no movement. All reads, deletes and inserts
        /// go through the caller's connection, and no transaction is opened here.
        /// </summary>
        public static void Atribuir_Produto_Rota(string sPror_Pkey, string sProm_Pkey, CALTARIX.ConexaoSqlClient objConexao) {
            StringBuilder SQL = new StringBuilder();

            SQL.AppendLine("SELECT flcr_oper_fkey, flcr_pkey, oper_auto_picking, pror_poty_fkey");
            SQL.AppendLine("FROM Process_Flow_Report");
            SQL.AppendLine("INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey");
            SQL.AppendLine("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey");

            // The movement key wins when both keys are given, and sPror_Pkey plays no part in this
            // query then.
            if (!sProm_Pkey.IsNullOrWhiteSpace()) {
                SQL.AppendLine("WHERE flcr_prom_fkey = '" + Escapar(sProm_Pkey) + "'");
            } else {
                SQL.AppendLine("WHERE flcr_pror_fkey = '" + Escapar(sPror_Pkey) + "' AND flcr_prom_fkey IS NULL");
            }

            // Keeps only the three fixed operations and any operation flagged for auto picking.
            // Entries with any other operation never reach the loop and keep their items.
            SQL.AppendLine("    AND (");
            SQL.AppendLine("        flcr_oper_fkey IN (");
            SQL.AppendLine("            '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421',");
            SQL.AppendLine("            '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27',");
            SQL.AppendLine("            '56034C47-91DA-4F94-81CA-6E19B9DFBBC7'");
            SQL.AppendLine("        ) ");
            SQL.AppendLine("        OR oper_auto_picking = 1");
            SQL.AppendLine("    ) ");

            // Auto-picking entries sort first (0), then the three fixed keys in the listed order
            // (1 to 3). The order matters because each entry's pending quantities subtract the
            // items written by the entries before it. Entries with the same rank have no defined
            // order among them.
            SQL.AppendLine("ORDER BY");
            SQL.AppendLine("    CASE");
            SQL.AppendLine("        WHEN oper_auto_picking = 1 THEN 0");
            SQL.AppendLine("        WHEN flcr_oper_fkey = '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421' THEN 1");
            SQL.AppendLine("        WHEN flcr_oper_fkey = '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27' THEN 2");
            SQL.AppendLine("        WHEN flcr_oper_fkey = '56034C47-91DA-4F94-81CA-6E19B9DFBBC7' THEN 3");
            SQL.AppendLine("    END");

            DataSet ds = objConexao.Carregar_DataSet(SQL.ToString());
            foreach (DataRow Dr in ds.Tables[0].Rows) {
                string sFlcr_Pkey = Dr["flcr_pkey"].ToString();
                // Upper-cased so that the comparisons with the upper-case literals below match
                // however the key text comes back from the database.
                string sFlcr_Oper_Fkey = Dr["flcr_oper_fkey"].ToString().ToUpper();

                // Neither this key set nor the next one is in the query's IN list, so these
                // entries arrive only through oper_auto_picking = 1. This branch also needs a
                // non-blank pror_poty_fkey; ToUpper has no effect on that test. An entry with one
                // of these keys and a blank pror_poty_fkey matches none of the later checks, so
                // its items are left as they are.
                if (!Dr["pror_poty_fkey"].ToString().ToUpper().IsNullOrWhiteSpace() 
                    && (sFlcr_Oper_Fkey == "FA83B277-A320-4509-AD8E-04E4365021DC" 
                        || sFlcr_Oper_Fkey == "C47568BC-4843-4A9F-9AEA-B2AE8298E4DE"
                        || sFlcr_Oper_Fkey == "AAD14C60-20BC-43ED-ACBE-40E304E535A4")) {
                    // Clears this entry's own items before the pending query runs, so they no
                    // longer count against the balance. Example: 10 allocated, this entry held 10
                    // from a prior run, other entries hold 0. After the delete the pending
                    // quantity is 10 again, and a rerun rebuilds the same items instead of finding
                    // nothing left.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + sFlcr_Pkey + "'");

                    // Built again for each entry, not once before the loop, because inserts made
                    // for earlier entries lower Qtde_Pendente.
                    SQL = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsMoviment = objConexao.Carregar_DataSet(SQL.ToString());
                    // Takes every pending product with its whole remaining quantity, so later
                    // entries of the same scope find no balance left for these products.
                    foreach (DataRow DrMoviment in dsMoviment.Tables[0].Rows) {
                        SQLEdit sedt_Insert = new SQLEdit();
                        sedt_Insert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Insert);
                        sedt_Insert.Fd("flcri_flcr_fkey", sFlcr_Pkey);
                        sedt_Insert.Fd("flcri_prod_fkey", DrMoviment["Prod_Pkey"]);
                        // Qtde_Pendente is never null here. A null balance makes the "> 0" filter
                        // false, so such products are not returned.
                        sedt_Insert.Fd("flcri_qtde", Convert.ToDecimal(DrMoviment["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numeric);
                        sedt_Insert.CreateSQL();
                        objConexao.Executar_Sql(sedt_Insert.SQL);
                    }
                } else if (sFlcr_Oper_Fkey == "FC6C0711-CAB8-4053-AFC4-007A00AD5375"
                        || sFlcr_Oper_Fkey == "9936A1EF-9B9C-49CC-BFB5-6E40BD930F53"
                        || sFlcr_Oper_Fkey == "92DCBD95-CC41-4AC0-9549-864D4A1A7EEA"
                        || sFlcr_Oper_Fkey == "DC3D4AF2-D507-462E-A937-BB525C16C91C"
                        || sFlcr_Oper_Fkey == "2A3151FC-8242-49D2-B579-CA5D26AD586F"
                        || sFlcr_Oper_Fkey == "C5021668-8D48-499A-B39D-E0B21853E822") {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + sFlcr_Pkey + "'");

                    SQL = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsMoviment = objConexao.Carregar_DataSet(SQL.ToString());
                    foreach (DataRow DrMoviment in dsMoviment.Tables[0].Rows) {
                        if (DrMoviment["prod_bar__code"].ToString() == "AZ-390"
                            || DrMoviment["prod_bar__code"].ToString() == "AZ-389") {
                            SQLEdit sedt_Insert = new SQLEdit();
                            sedt_Insert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Insert);
                            sedt_Insert.Fd("flcri_flcr_fkey", sFlcr_Pkey);
                            sedt_Insert.Fd("flcri_prod_fkey", DrMoviment["Prod_Pkey"]);
                            sedt_Insert.Fd("flcri_qtde", Convert.ToDecimal(DrMoviment["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numeric);
                            sedt_Insert.CreateSQL();
                            objConexao.Executar_Sql(sedt_Insert.SQL);
                        }
                    }
                } else if (sFlcr_Oper_Fkey == "98FB1F8D-EB89-4D7F-ADB1-F207E91A0421") {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + sFlcr_Pkey + "'");

                    SQL = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsMoviment = objConexao.Carregar_DataSet(SQL.ToString());
                    foreach (DataRow DrMoviment in dsMoviment.Tables[0].Rows) {
                        if (DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("CORPO ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*CORPO ")) {
                            SQLEdit sedt_Insert = new SQLEdit();
                            sedt_Insert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Insert);
                            sedt_Insert.Fd("flcri_flcr_fkey", sFlcr_Pkey);
                            sedt_Insert.Fd("flcri_prod_fkey", DrMoviment["Prod_Pkey"]);
                            sedt_Insert.Fd("flcri_qtde", Convert.ToDecimal(DrMoviment["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numeric);
                            sedt_Insert.CreateSQL();
                            objConexao.Executar_Sql(sedt_Insert.SQL);
                        }
                    }
                } else if (sFlcr_Oper_Fkey == "61A2D06D-1D0E-455F-B2DE-AD179E8D0D27") {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + sFlcr_Pkey + "'");

                    SQL = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsMoviment = objConexao.Carregar_DataSet(SQL.ToString());
                    foreach (DataRow DrMoviment in dsMoviment.Tables[0].Rows) {
                        if (DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("REDUTOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*REDUTOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("ATUADOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*ATUADOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("ALAVANCA ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*ALAVANCA ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("MONITOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*MONITOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("SILENCIADOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*SILENCIADOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("FILTRO ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*FILTRO ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("SISTEMA QUANTUM ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*SISTEMA QUANTUM ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENÓIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENOIDE ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("SENSOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*SENSOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("POSICIONADOR ")
                            || DrMoviment["Prod_Desc"].ToString().ToUpper().StartsWith("*POSICIONADOR ")) {
                            SQLEdit sedt_Insert = new SQLEdit();
                            sedt_Insert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Insert);
                            sedt_Insert.Fd("flcri_flcr_fkey", sFlcr_Pkey);
                            sedt_Insert.Fd("flcri_prod_fkey", DrMoviment["Prod_Pkey"]);
                            sedt_Insert.Fd("flcri_qtde", Convert.ToDecimal(DrMoviment["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numeric);
                            sedt_Insert.CreateSQL();
                            objConexao.Executar_Sql(sedt_Insert.SQL);
                        }
                    }
                } else if (sFlcr_Oper_Fkey == "56034C47-91DA-4F94-81CA-6E19B9DFBBC7") {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + sFlcr_Pkey + "'");

                    SQL = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsMoviment = objConexao.Carregar_DataSet(SQL.ToString());
                    foreach (DataRow DrMoviment in dsMoviment.Tables[0].Rows) {
                        SQLEdit sedt_Insert = new SQLEdit();
                        sedt_Insert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Insert);
                        sedt_Insert.Fd("flcri_flcr_fkey", sFlcr_Pkey);
                        sedt_Insert.Fd("flcri_prod_fkey", DrMoviment["Prod_Pkey"]);
                        sedt_Insert.Fd("flcri_qtde", Convert.ToDecimal(DrMoviment["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numeric);
                        sedt_Insert.CreateSQL();
                        objConexao.Executar_Sql(sedt_Insert.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the query text without running it. The query lists the products with a positive
        /// pending balance. The base is the movement's prhy_saldo_alocado when sProm_Pkey is set,
        /// or else the order's poit_qty_requisitado. From it the query subtracts the flcri_qtde
        /// already placed on flow report items of the same scope. Example: 8 requested and items of
        /// 3 and 2 on the order's movement-less reports give Qtde_Pendente 3.
        /// </summary>
        public static StringBuilder Atribuir_Produto_Rota_Pegar_SQL(string sPror_Pkey, string sProm_Pkey) {
            StringBuilder SQL = new StringBuilder();

            if (!sProm_Pkey.IsNullOrWhiteSpace()) {
                SQL.AppendLine("SELECT");
                // The code is trimmed so that exact comparisons such as "WELSANIA-390" still match
                // padded values.
                SQL.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                SQL.AppendLine("    prod_desc,");
                SQL.AppendLine("    prod_unit,");
                SQL.AppendLine("    prhy_saldo_alocado,");
                SQL.AppendLine("    prhy_saldo_alocado - (");
                // Sums the items of every flow report of this movement, not just one entry. ISNULL
                // turns "no items yet" into 0, so the balance then equals the full allocation.
                SQL.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                SQL.AppendLine("        FROM Process_Flow_Report_Item ");
                SQL.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                SQL.AppendLine("        WHERE flcr_prom_fkey = prhy_prom_fkey ");
                SQL.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                SQL.AppendLine("    ) AS Qtde_Pendente,");
                // The caller reads "Prod_Pkey" and "Prod_Desc". DataRow lookup falls back to a
                // case-insensitive column match, so these lower-case aliases still resolve.
                SQL.AppendLine("    prhy_prod_fkey AS prod_pkey ");
                SQL.AppendLine("FROM Production_Order_Moviment_History ");
                SQL.AppendLine("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                SQL.AppendLine("WHERE");
                SQL.AppendLine("    prhy_prom_fkey = '" + Escapar(sProm_Pkey) + "'");
                SQL.AppendLine("    AND (");
                // The balance expression is repeated here because a SELECT alias cannot be
                // referenced in WHERE. The two copies must stay identical, or the returned rows
                // and their quantities will disagree.
                SQL.AppendLine("        prhy_saldo_alocado - (");
                SQL.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                SQL.AppendLine("            FROM Process_Flow_Report_Item ");
                SQL.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                SQL.AppendLine("            WHERE flcr_prom_fkey = prhy_prom_fkey ");
                SQL.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                SQL.AppendLine("        )");
                SQL.AppendLine("    ) > 0");
            } else {
                SQL.AppendLine("SELECT");
                SQL.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                SQL.AppendLine("    prod_desc,");
                SQL.AppendLine("    prod_unit,");
                SQL.AppendLine("    poit_qty_requisitado,");
                SQL.AppendLine("    poit_qty_requisitado - (");
                SQL.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                SQL.AppendLine("        FROM Process_Flow_Report_Item ");
                SQL.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                SQL.AppendLine("        WHERE ");
                // Only reports without a movement count. This matches the else-branch filter in
                // Atribuir_Produto_Rota, so the movement scope and the order scope never consume
                // each other's balance.
                SQL.AppendLine("            flcr_prom_fkey IS NULL ");
                SQL.AppendLine("            AND flcr_pror_fkey = poit_pror_fkey");
                SQL.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                SQL.AppendLine("    ) AS Qtde_Pendente,");
                SQL.AppendLine("    poit_prod_fkey AS prod_pkey ");
                SQL.AppendLine("FROM Production_Order_Moviment_Itens ");
                SQL.AppendLine("INNER JOIN Product ON poit_prod_fkey = prod_pkey ");
                SQL.AppendLine("WHERE");
                SQL.AppendLine("    poit_pror_fkey = '" + Escapar(sPror_Pkey) + "'");
                SQL.AppendLine("    AND (");
                SQL.AppendLine("        poit_qty_requisitado - (");
                SQL.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                SQL.AppendLine("            FROM Process_Flow_Report_Item ");
                SQL.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                SQL.AppendLine("            WHERE");
                SQL.AppendLine("                flcr_prom_fkey IS NULL ");
                SQL.AppendLine("                AND flcr_pror_fkey = poit_pror_fkey");
                SQL.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                SQL.AppendLine("        )");
                SQL.AppendLine("    ) > 0");
            }
            return SQL;
        }

        /// <summary>
        /// Reads the values of one fixed custom attribute, recorded on movement details of one
        /// fixed operation, for orders linked to the given sale items. It parses each value into
        /// Valor and returns the table, with dPeso_Total set to the sum of Valor over all rows.
        /// </summary>
        public static DataTable Pegar_Peso(List<string> listSeli_Pkey, out decimal dPeso_Total) {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            StringBuilder SQL = new StringBuilder();

            SQL.AppendLine("SELECT");
            SQL.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
            SQL.AppendLine("    prod_desc,");
            SQL.AppendLine("    pror_docu_numb,");
            SQL.AppendLine("    oper_desc,");
            SQL.AppendLine("    cttr_name,");
            SQL.AppendLine("    catv_value_string,");
            // Placeholder column, filled row by row in the loop below. The numeric literal gives
            // it a numeric type, so a decimal can be stored in it.
            SQL.AppendLine("    0.00 AS Valor");
            SQL.AppendLine("FROM Custom_Attributes_Values");
            SQL.AppendLine("INNER JOIN Custom_Attributes ON catv_cttr_fkey = cttr_pkey");
            SQL.AppendLine("INNER JOIN Production_Order_Moviment_Detail ON catv_prmd_fkey = prmd_pkey");
            SQL.AppendLine("INNER JOIN Production_Order_Moviment ON prmd_prom_fkey = prom_pkey");
            SQL.AppendLine("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey");
            SQL.AppendLine("INNER JOIN Operations_and_Activities ON prmd_oper_fkey = oper_pkey");
            SQL.AppendLine("INNER JOIN Production_Order_Dependency ON podp_pror_fkey = pror_pkey");
            SQL.AppendLine("INNER JOIN Sell_Order ON podp_selo_fkey = selo_pkey");
            SQL.AppendLine("INNER JOIN Product ON pror_prod_fkey = prod_pkey");
            SQL.AppendLine("WHERE");
            SQL.AppendLine("    podp_seli_fkey IN (");
            // Builds a comma-separated list of quoted, escaped keys. Example: ["a", "b"] becomes
            // 'a','b'.
            for (int i = 0; i < listSeli_Pkey.Count; i++) {
                if (i > 0) {
                    SQL.Append(",");
                }
                SQL.Append("'" + Escapar(listSeli_Pkey[i]) + "'");
            }
            SQL.AppendLine(")");
            SQL.AppendLine("    AND prmd_oper_fkey = '32910FC5-834F-4F5A-A31F-218E748F4B89'");
            SQL.AppendLine("    AND catv_cttr_fkey = 'CF58B745-887A-43DA-8FDC-0C1F34BE9DFF'");
            // ISNUMERIC drops obviously non-numeric text on the server. The pt-BR parse below
            // still decides the value that is actually used.
            SQL.AppendLine("    AND ISNUMERIC(catv_value_string) = 1");

            dPeso_Total = 0.00M;

            DataSet ds = objConexao.Carregar_DataSet(SQL.ToString());
            
            foreach (DataRow Dr in ds.Tables[0].Rows) {
                decimal dPeso = 0.00M;
                // pt-BR reads the comma as the decimal separator and the dot as a group separator.
                // So "1.234,5" becomes 1234.5, and "12.5" becomes 125. When parsing fails, dPeso
                // is 0 and the row still adds 0 to the total.
                decimal.TryParse(Dr["catv_value_string"].ToString(), NumberStyles.Number, new CultureInfo("pt-Br"), out dPeso);
                Dr["Valor"] = dPeso;

                dPeso_Total += dPeso;
            }

            // The returned DataTable is disconnected from the database, so it stays usable after
            // the connection is closed.
            objConexao.Fechar();

            return ds.Tables[0];
        }

        /// <summary>
        /// A null value becomes an empty string, and each single quote is doubled so the value
        /// stays inside one single-quoted SQL literal. Example: a'b becomes 'a''b' in the query.
        /// </summary>
        private static string Escapar(string sValor) {
            return (sValor ?? "").Replace("'", "''");
        }
    }
}
