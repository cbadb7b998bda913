/*
 * Fills route steps of a production order with the products they still need, and separately sums
 * weights taken from custom attributes. Atribuir_Produto_Rota reads the qualifying steps. For each
 * step it clears that step's items, asks Atribuir_Produto_Rota_Pegar_SQL for the products whose
 * quantity is not yet covered by existing step items, and inserts a subset of them at the pending
 * quantity. The pending balance subtracts items already inserted for earlier steps, so the step
 * order set by the first query decides which step gets a product that several steps accept.
 * Pegar_Peso loads numeric attribute values for sales order lines and returns them with a parsed
 * weight per row and their total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Holds only static members and no fields, so calls share nothing but the database they run
    /// against.
    /// </summary>
    public class Util_AZ
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'B becomes O''B. A null value is returned as null.
        /// </summary>
        private static String Escapar_Sql(String sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the product list of each qualifying route step. When sProm_Pkey is filled it
        /// takes precedence over sPror_Pkey, both for the steps chosen and for the balance used;
        /// otherwise only the order's steps with no programming are chosen.
        /// </summary>
        public static void Atribuir_Produto_Rota(String sPror_Pkey, String sProm_Pkey, CALTARIX.ConexaoSqlClient objConexao)
        {
            StringBuilder oSql = new StringBuilder();

            // Each step row carries its key, its operation, the auto-picking flag and the order
            // type; the order type gates the first branch of the loop below.
            oSql.AppendLine("SELECT flcr_oper_fkey, flcr_pkey, oper_auto_picking, pror_poty_fkey");
            oSql.AppendLine("FROM Process_Flow_Report");
            oSql.AppendLine("INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey");
            oSql.AppendLine("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey");

            // With a movement key, only that movement's steps are read. Without one, only steps of
            // the order that belong to no movement are read, matching the two balances built by
            // Atribuir_Produto_Rota_Pegar_SQL.
            if (!String.IsNullOrWhiteSpace(sProm_Pkey))
                oSql.AppendLine("WHERE flcr_prom_fkey = '" + Escapar_Sql(sProm_Pkey) + "'");
            else
                oSql.AppendLine("WHERE flcr_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "' AND flcr_prom_fkey IS NULL");

            // Only steps whose operation is one of the three listed keys, or whose operation has
            // auto picking set, come back. Operations tested in the loop but absent from this list
            // can reach it only through auto picking.
            oSql.AppendLine("    AND (");
            oSql.AppendLine("        flcr_oper_fkey IN (");
            oSql.AppendLine("            '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421',");
            oSql.AppendLine("            '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27',");
            oSql.AppendLine("            '56034C47-91DA-4F94-81CA-6E19B9DFBBC7'");
            oSql.AppendLine("        ) ");
            oSql.AppendLine("        OR oper_auto_picking = 1");
            oSql.AppendLine("    ) ");
            // Auto-picking steps sort first, then the three listed operations in the order
            // written. Each step's pending balance is read after the earlier steps have inserted
            // their items, so earlier steps take the balance first.
            oSql.AppendLine("ORDER BY");
            oSql.AppendLine("    CASE");
            oSql.AppendLine("        WHEN oper_auto_picking = 1 THEN 0");
            oSql.AppendLine("        WHEN flcr_oper_fkey = '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421' THEN 1");
            oSql.AppendLine("        WHEN flcr_oper_fkey = '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27' THEN 2");
            oSql.AppendLine("        WHEN flcr_oper_fkey = '56034C47-91DA-4F94-81CA-6E19B9DFBBC7' THEN 3");
            oSql.AppendLine("    END");

            // Only the first table of the result is read; every query here is a single SELECT.
            DataSet dsRotas = objConexao.Carregar_DataSet(oSql.ToString());

            foreach (DataRow drRotas in dsRotas.Tables[0].Rows)
            {
                string sFlcr_Pkey = drRotas["flcr_pkey"].ToString();
                // The key is upper-cased so it compares equal to the upper-case literals in the
                // branches below whatever case the database returns.
                string sOper_Pkey = drRotas["flcr_oper_fkey"].ToString().ToUpper();
                string sPoty_Pkey = drRotas["pror_poty_fkey"].ToString().ToUpper();

                // This branch also requires the order to have a type. A step with one of these
                // three operations on an order with no type matches none of the later branches, so
                // its items are left untouched.
                if (!sPoty_Pkey.IsNullOrWhiteSpace() && (sOper_Pkey == "FA83B277-A320-4509-AD8E-04E4365021DC" || sOper_Pkey == "C47568BC-4843-4A9F-9AEA-B2AE8298E4DE" || sOper_Pkey == "AAD14C60-20BC-43ED-ACBE-40E304E535A4"))
                {
                    // This step's own items are removed before the balance is read, so they don't
                    // count against it. For example, with 10 requested, 4 on another step and 3
                    // previously on this one, the delete leaves a pending of 10 - 4 = 6, and 6 is
                    // inserted.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + Escapar_Sql(sFlcr_Pkey) + "'");

                    // The query is rebuilt inside the loop and not before it, since items inserted
                    // for earlier steps change its result.
                    oSql = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

                    // Every product with a pending balance is inserted here, unfiltered.
                    foreach (DataRow drItens in dsItens.Tables[0].Rows)
                    {
                        CALTARIX.SQLEdit oInsert = new CALTARIX.SQLEdit();

                        oInsert.AddNew("Process_Flow_Report_Item", CALTARIX.SQLEdit.eType.Sql_Server);
                        oInsert.Fd("flcri_flcr_fkey", (object)sFlcr_Pkey);
                        oInsert.Fd("flcri_prod_fkey", drItens["Prod_Pkey"]);
                        // Only rows with Qtde_Pendente above zero come back from the balance
                        // query, so each inserted quantity is positive.
                        oInsert.Fd("flcri_qtde", Convert.ToDecimal(drItens["Qtde_Pendente"]), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        oInsert.CreateSQL();

                        objConexao.Executar_Sql(oInsert.SQL);
                    }
                }
                else if (sOper_Pkey == "FC6C0711-CAB8-4053-AFC4-007A00AD5375" || sOper_Pkey == "9936A1EF-9B9C-49CC-BFB5-6E40BD930F53" || sOper_Pkey == "92DCBD95-CC41-4AC0-9549-864D4A1A7EEA" || sOper_Pkey == "DC3D4AF2-D507-462E-A937-BB525C16C91C" || sOper_Pkey == "2A3151FC-8242-49D2-B579-CA5D26AD586F" || sOper_Pkey == "C5021668-8D48-499A-B39D-E0B21853E822")
                {
                    // Same clear-then-read sequence as above, with the same reason.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + Escapar_Sql(sFlcr_Pkey) + "'");

                    oSql = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

                    foreach (DataRow drItens in dsItens.Tables[0].Rows)
                    {
                        // The bar code is trimmed in the balance query, so padded codes still
                        // match these two values exactly.
                        if (drItens["prod_bar__code"].ToString() == "AZ-390" || drItens["prod_bar__code"].ToString() == "AZ-389")
                        {
                            CALTARIX.SQLEdit oInsert = new CALTARIX.SQLEdit();

                            oInsert.AddNew("Process_Flow_Report_Item", CALTARIX.SQLEdit.eType.Sql_Server);
                            oInsert.Fd("flcri_flcr_fkey", (object)sFlcr_Pkey);
                            oInsert.Fd("flcri_prod_fkey", drItens["Prod_Pkey"]);
                            oInsert.Fd("flcri_qtde", Convert.ToDecimal(drItens["Qtde_Pendente"]), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                            oInsert.CreateSQL();

                            objConexao.Executar_Sql(oInsert.SQL);
                        }
                    }
                }
                else if (sOper_Pkey == "98FB1F8D-EB89-4D7F-ADB1-F207E91A0421")
                {
                    // Same clear-then-read sequence, so this step sees the balance left after all
                    // earlier steps.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + Escapar_Sql(sFlcr_Pkey) + "'");

                    oSql = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

                    foreach (DataRow drItens in dsItens.Tables[0].Rows)
                    {
                        // Column lookup in a DataRow falls back to a case-insensitive match, so
                        // Prod_Desc reads the prod_desc column. The description is upper-cased and
                        // must start with the word plus a space, optionally after a leading
                        // asterisk; for example, "Corpo A" matches but "Corpos A" does not.
                        if (drItens["Prod_Desc"].ToString().ToUpper().StartsWith("CORPO ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*CORPO "))
                        {
                            CALTARIX.SQLEdit oInsert = new CALTARIX.SQLEdit();

                            oInsert.AddNew("Process_Flow_Report_Item", CALTARIX.SQLEdit.eType.Sql_Server);
                            oInsert.Fd("flcri_flcr_fkey", (object)sFlcr_Pkey);
                            oInsert.Fd("flcri_prod_fkey", drItens["Prod_Pkey"]);
                            oInsert.Fd("flcri_qtde", Convert.ToDecimal(drItens["Qtde_Pendente"]), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                            oInsert.CreateSQL();

                            objConexao.Executar_Sql(oInsert.SQL);
                        }
                    }
                }
                else if (sOper_Pkey == "61A2D06D-1D0E-455F-B2DE-AD179E8D0D27")
                {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + Escapar_Sql(sFlcr_Pkey) + "'");

                    oSql = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

                    foreach (DataRow drItens in dsItens.Tables[0].Rows)
                    {
                        // Upper-casing keeps accents, so the accented and unaccented spellings of
                        // each word are listed separately. Each word must be followed by a space,
                        // with an optional leading asterisk.
                        if (drItens["Prod_Desc"].ToString().ToUpper().StartsWith("REDUTOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*REDUTOR ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("ATUADOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*ATUADOR ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("ALAVANCA ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*ALAVANCA ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("MONITOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*MONITOR ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("SILENCIADOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*SILENCIADOR ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("FILTRO ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*FILTRO ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("SISTEMA QUANTUM ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*SISTEMA QUANTUM ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENÓIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENÓIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENOIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENOIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENÓIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENÓIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENOIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENOIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENÓIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENÓIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENOIDE ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENOIDE ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("SENSOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*SENSOR ") ||
                            drItens["Prod_Desc"].ToString().ToUpper().StartsWith("POSICIONADOR ") || drItens["Prod_Desc"].ToString().ToUpper().StartsWith("*POSICIONADOR "))
                        {
                            CALTARIX.SQLEdit oInsert = new CALTARIX.SQLEdit();

                            oInsert.AddNew("Process_Flow_Report_Item", CALTARIX.SQLEdit.eType.Sql_Server);
                            oInsert.Fd("flcri_flcr_fkey", (object)sFlcr_Pkey);
                            oInsert.Fd("flcri_prod_fkey", drItens["Prod_Pkey"]);
                            oInsert.Fd("flcri_qtde", Convert.ToDecimal(drItens["Qtde_Pendente"]), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                            oInsert.CreateSQL();

                            objConexao.Executar_Sql(oInsert.SQL);
                        }
                    }
                }
                else if (sOper_Pkey == "56034C47-91DA-4F94-81CA-6E19B9DFBBC7")
                {
                    // This step sorts last among the listed operations, so it receives whatever
                    // balance the earlier steps left.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + Escapar_Sql(sFlcr_Pkey) + "'");

                    oSql = Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

                    // Every remaining product goes to this step, unfiltered.
                    foreach (DataRow drItens in dsItens.Tables[0].Rows)
                    {
                        CALTARIX.SQLEdit oInsert = new CALTARIX.SQLEdit();

                        oInsert.AddNew("Process_Flow_Report_Item", CALTARIX.SQLEdit.eType.Sql_Server);
                        oInsert.Fd("flcri_flcr_fkey", (object)sFlcr_Pkey);
                        oInsert.Fd("flcri_prod_fkey", drItens["Prod_Pkey"]);
                        oInsert.Fd("flcri_qtde", Convert.ToDecimal(drItens["Qtde_Pendente"]), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        oInsert.CreateSQL();

                        objConexao.Executar_Sql(oInsert.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the pending-balance query shared by every branch of Atribuir_Produto_Rota. The
        /// movement key chooses the source, and only rows with a positive pending quantity are
        /// returned.
        /// </summary>
        public static StringBuilder Atribuir_Produto_Rota_Pegar_SQL(String sPror_Pkey, String sProm_Pkey)
        {
            StringBuilder oSql = new StringBuilder();

            //Quando tem Production Order Moviment, pega o saldo que ainda não passou, ou seja, a quantidade pendente para a operação:
            if (!String.IsNullOrWhiteSpace(sProm_Pkey))
            {
                // Pending equals the movement's allocated balance minus every item quantity
                // already recorded on steps of the same movement for the same product. ISNULL
                // turns an empty sum into 0, so a product with no items is pending in full.
                oSql.AppendLine("SELECT");
                oSql.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                oSql.AppendLine("    prod_desc,");
                oSql.AppendLine("    prod_unit,");
                oSql.AppendLine("    prhy_saldo_alocado,");
                // For example, with 8 allocated and 5 already on steps, Qtde_Pendente is 3.
                oSql.AppendLine("    prhy_saldo_alocado - (");
                oSql.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                oSql.AppendLine("        FROM Process_Flow_Report_Item ");
                oSql.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                oSql.AppendLine("        WHERE flcr_prom_fkey = prhy_prom_fkey ");
                oSql.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                oSql.AppendLine("    ) AS Qtde_Pendente,");
                oSql.AppendLine("    prhy_prod_fkey AS prod_pkey ");
                oSql.AppendLine("FROM Production_Order_Moviment_History ");
                oSql.AppendLine("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                oSql.AppendLine("WHERE");
                oSql.AppendLine("    prhy_prom_fkey = '" + Escapar_Sql(sProm_Pkey) + "'");
                oSql.AppendLine("    AND (");
                // The subtraction is repeated here because a SELECT alias such as Qtde_Pendente
                // can't be referenced in the WHERE clause. Rows with 0 or less, for example 8
                // allocated and 8 recorded, are dropped.
                oSql.AppendLine("        prhy_saldo_alocado - (");
                oSql.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                oSql.AppendLine("            FROM Process_Flow_Report_Item ");
                oSql.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                oSql.AppendLine("            WHERE flcr_prom_fkey = prhy_prom_fkey ");
                oSql.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                oSql.AppendLine("        )");
                oSql.AppendLine("    ) > 0");
            }
            else //Pega o saldo total
            {
                // Without a movement, the requested quantity of the order's items is compared only
                // with items on steps of the same order that belong to no movement.
                oSql.AppendLine("SELECT");
                oSql.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                oSql.AppendLine("    prod_desc,");
                oSql.AppendLine("    prod_unit,");
                oSql.AppendLine("    poit_qty_requisitado,");
                oSql.AppendLine("    poit_qty_requisitado - (");
                oSql.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                oSql.AppendLine("        FROM Process_Flow_Report_Item ");
                oSql.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                oSql.AppendLine("        WHERE ");
                // This excludes movement steps, so quantities recorded under a movement don't
                // reduce the order-level balance.
                oSql.AppendLine("            flcr_prom_fkey IS NULL ");
                oSql.AppendLine("            AND flcr_pror_fkey = poit_pror_fkey");
                oSql.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                oSql.AppendLine("    ) AS Qtde_Pendente,");
                oSql.AppendLine("    poit_prod_fkey AS prod_pkey ");
                oSql.AppendLine("FROM Production_Order_Moviment_Itens ");
                oSql.AppendLine("INNER JOIN Product ON poit_prod_fkey = prod_pkey ");
                oSql.AppendLine("WHERE");
                oSql.AppendLine("    poit_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "'");
                oSql.AppendLine("    AND (");
                // Same repeated subtraction as in the movement branch; for example, 10 requested
                // minus 10 recorded drops the row.
                oSql.AppendLine("        poit_qty_requisitado - (");
                oSql.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                oSql.AppendLine("            FROM Process_Flow_Report_Item ");
                oSql.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                oSql.AppendLine("            WHERE");
                oSql.AppendLine("                flcr_prom_fkey IS NULL ");
                oSql.AppendLine("                AND flcr_pror_fkey = poit_pror_fkey");
                oSql.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                oSql.AppendLine("        )");
                oSql.AppendLine("    ) > 0");
            }

            return oSql;
        }

        /// <summary>
        /// Returns the attribute rows for the given sales order lines, with Valor holding each
        /// parsed weight, and reports their sum through dPeso_Total. It opens its own connection
        /// from the logon connection string and closes it before returning.
        /// </summary>
        public static DataTable Pegar_Peso(List<String> listSeli_Pkey, out decimal dPeso_Total)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            StringBuilder oSql = new StringBuilder();

            oSql.AppendLine("SELECT");
            oSql.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
            oSql.AppendLine("    prod_desc,");
            oSql.AppendLine("    pror_docu_numb,");
            oSql.AppendLine("    oper_desc,");
            oSql.AppendLine("    cttr_name,");
            oSql.AppendLine("    catv_value_string,");
            // Valor starts as a placeholder of 0.00 so the returned table already has a decimal
            // column, which the loop below overwrites row by row.
            oSql.AppendLine("    0.00 AS Valor");
            oSql.AppendLine("FROM Custom_Attributes_Values");
            oSql.AppendLine("INNER JOIN Custom_Attributes ON catv_cttr_fkey = cttr_pkey");
            oSql.AppendLine("INNER JOIN Production_Order_Moviment_Detail ON catv_prmd_fkey = prmd_pkey");
            oSql.AppendLine("INNER JOIN Production_Order_Moviment ON prmd_prom_fkey = prom_pkey");
            oSql.AppendLine("INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey");
            oSql.AppendLine("INNER JOIN Operations_and_Activities ON prmd_oper_fkey = oper_pkey");
            // The dependency join ties each production order to the sales order line keys that the
            // filter below matches. An order linked to several requested lines yields one row per
            // link.
            oSql.AppendLine("INNER JOIN Production_Order_Dependency ON podp_pror_fkey = pror_pkey");
            oSql.AppendLine("INNER JOIN Sell_Order ON podp_selo_fkey = selo_pkey");
            oSql.AppendLine("INNER JOIN Product ON pror_prod_fkey = prod_pkey");
            oSql.AppendLine("WHERE");
            oSql.AppendLine("    podp_seli_fkey IN (");

            // Each key is escaped, quoted and comma-separated; for example, keys A and B give
            // 'A','B'.
            for (int i = 0; i < listSeli_Pkey.Count; i++)
            {
                if (i > 0) oSql.Append(",");
                oSql.Append("'" + Escapar_Sql(listSeli_Pkey[i]) + "'");
            }

            oSql.AppendLine(")");
            // Only one operation and one attribute are read, identified by fixed keys.
            oSql.AppendLine("    AND prmd_oper_fkey = '32910FC5-834F-4F5A-A31F-218E748F4B89'");
            oSql.AppendLine("    AND catv_cttr_fkey = 'CF58B745-887A-43DA-8FDC-0C1F34BE9DFF'");
            // ISNUMERIC keeps out values SQL Server can't read as numbers. Values it accepts but
            // the parse below rejects still add 0.
            oSql.AppendLine("    AND ISNUMERIC(catv_value_string) = 1");

            // The out parameter is set before the query runs, so it always holds a value when the
            // method returns normally.
            dPeso_Total = 0;

            DataSet dsItens = objConexao.Carregar_DataSet(oSql.ToString());

            foreach(DataRow dr in dsItens.Tables[0].Rows)
            {
                decimal dPeso;
                dPeso = 0;

                // With NumberStyles.AllowDecimalPoint digits and the pt-Br decimal separator parse.
                // "125" gives 125 and "12,5" gives 12.5, while "-3" or " 7" fail, and a failed
                // TryParse leaves dPeso at 0, so such rows add nothing to the total.
                decimal.TryParse(dr["catv_value_string"].ToString(), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("pt-Br"), out dPeso);

                // The parsed weight is written back into the row, so callers can read the per-row
                // value alongside the total.
                dr["Valor"] = dPeso;

                dPeso_Total = dPeso_Total + dPeso;
            }

            objConexao.Fechar();
            // The table keeps the edits made in the loop, since it is the same table that was
            // filled.
            return dsItens.Tables[0];
        }
    }
}
