/*
 * Rebuilds the product items attached to routing steps of a production order or of one of its
 * movements. Atribuir_Produto_Rota selects the relevant Process_Flow_Report steps. For each one it
 * deletes the step's Process_Flow_Report_Item rows, asks Atribuir_Produto_Rota_Pegar_SQL for
 * products whose quantity is not yet covered by any step, and inserts a row with the full pending
 * quantity for each product the step's operation accepts. Steps run in a fixed order, and each
 * insert lowers the pending quantity later steps see, so earlier steps claim quantity first.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Negocios._Especifico.AZ.CTe;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Text;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Holds only static members and keeps no state between calls.
    /// </summary>
    public class Util_AZ
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal, e.g. A'B becomes
        /// A''B. A null stays null, and concatenating null into the query yields '' in the SQL
        /// text.
        /// </summary>
        private static string _Escapar_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// A non-blank sProm_Pkey takes precedence and selects steps by flcr_prom_fkey. Otherwise
        /// steps of the production order sPror_Pkey that have no movement are selected.
        /// </summary>
        public static void Atribuir_Produto_Rota(string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT flcr_oper_fkey, flcr_pkey, oper_auto_picking, pror_poty_fkey");
            sb.AppendLine("FROM Process_Flow_Report");
            sb.AppendLine("INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey");
            sb.AppendLine("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey");

            if (!sProm_Pkey.IsNullOrWhiteSpace())
                sb.AppendLine("WHERE flcr_prom_fkey = '" + _Escapar_Sql(sProm_Pkey) + "'");
            else
                sb.AppendLine("WHERE flcr_pror_fkey = '" + _Escapar_Sql(sPror_Pkey) + "' AND flcr_prom_fkey IS NULL");

            // Only steps whose operation is one of the three listed IDs or has oper_auto_picking =
            // 1 are returned; every other step keeps its items untouched.
            sb.AppendLine("    AND (");
            sb.AppendLine("        flcr_oper_fkey IN (");
            sb.AppendLine("            '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421',");
            sb.AppendLine("            '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27',");
            sb.AppendLine("            '56034C47-91DA-4F94-81CA-6E19B9DFBBC7'");
            sb.AppendLine("        ) ");

            sb.AppendLine("        OR oper_auto_picking = 1");
            sb.AppendLine("    ) ");

            // Auto-picking steps sort first, then the three listed operations in the order
            // written. The order matters because each step's inserts reduce the pending quantity
            // the next step sees; rows of equal rank have no defined order.
            sb.AppendLine("ORDER BY");
            sb.AppendLine("    CASE");
            sb.AppendLine("        WHEN oper_auto_picking = 1 THEN 0");
            sb.AppendLine("        WHEN flcr_oper_fkey = '98FB1F8D-EB89-4D7F-ADB1-F207E91A0421' THEN 1");
            sb.AppendLine("        WHEN flcr_oper_fkey = '61A2D06D-1D0E-455F-B2DE-AD179E8D0D27' THEN 2");
            sb.AppendLine("        WHEN flcr_oper_fkey = '56034C47-91DA-4F94-81CA-6E19B9DFBBC7' THEN 3");
            sb.AppendLine("    END");

            System.Data.DataSet dsRota = objConexao.Carregar_DataSet(sb.ToString());

            foreach (System.Data.DataRow dr in dsRota.Tables[0].Rows)
            {
                string sFlcr_Pkey = dr["flcr_pkey"].ToString();
                // Upper-casing lets the ID comparisons below match the upper-case literals
                // whatever case the value comes back in. A NULL pror_poty_fkey becomes an empty
                // string, which IsNullOrWhiteSpace treats as blank.
                string sOper_Fkey = dr["flcr_oper_fkey"].ToString().ToUpper();
                string sPoty_Fkey = dr["pror_poty_fkey"].ToString().ToUpper();

                // These three IDs and the six in the next branch are absent from the query's IN
                // list, so such steps arrive only through oper_auto_picking = 1. This branch also
                // needs a non-blank pror_poty_fkey; without one, such a step matches no branch and
                // is left as is. When it applies, it takes every pending product.
                if (!sPoty_Fkey.IsNullOrWhiteSpace() &&
                    (sOper_Fkey == "FA83B277-A320-4509-AD8E-04E4365021DC" || sOper_Fkey == "C47568BC-4843-4A9F-9AEA-B2AE8298E4DE" || sOper_Fkey == "AAD14C60-20BC-43ED-ACBE-40E304E535A4"))
                {
                    // Deleting this step's own items first keeps them out of the sum the pending
                    // query subtracts. With 10 required, 6 on this step and 4 on another, nothing
                    // would be pending without the delete; after it, 6 is inserted again.
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + _Escapar_Sql(sFlcr_Pkey) + "'");

                    // The pending query is run again for each step so it reflects the inserts made
                    // by earlier steps in this loop.
                    sb = Util_AZ.Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);

                    System.Data.DataSet dsConsulta = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (DataRow drItem in dsConsulta.Tables[0].Rows)
                    {
                        SQLEdit objSQLEdit = new SQLEdit();
                        // Each pending product becomes one item row holding the step key, the
                        // product and its whole pending quantity.
                        objSQLEdit.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Inserir);
                        objSQLEdit.Fd("flcri_flcr_fkey", sFlcr_Pkey, SQLEdit.eSQLEdit_DataType.Caractere);
                        objSQLEdit.Fd("flcri_prod_fkey", drItem["Prod_Pkey"]);
                        objSQLEdit.Fd("flcri_qtde", Convert.ToDouble(drItem["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numérico_Double);
                        objSQLEdit.CreateSQL();

                        objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }
                else if (sOper_Fkey == "FC6C0711-CAB8-4053-AFC4-007A00AD5375" || sOper_Fkey == "9936A1EF-9B9C-49CC-BFB5-6E40BD930F53" ||
                    sOper_Fkey == "92DCBD95-CC41-4AC0-9549-864D4A1A7EEA" || sOper_Fkey == "DC3D4AF2-D507-462E-A937-BB525C16C91C" ||
                    sOper_Fkey == "2A3151FC-8242-49D2-B579-CA5D26AD586F" || sOper_Fkey == "C5021668-8D48-499A-B39D-E0B21853E822")
                {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + _Escapar_Sql(sFlcr_Pkey) + "'");

                    sb = Util_AZ.Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);
                    System.Data.DataSet dsConsulta = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (DataRow drItem in dsConsulta.Tables[0].Rows)
                    {
                        // For this group of six operations, only products whose trimmed bar code
                        // is exactly AZ-390 or AZ-389 are taken; the comparison is case-sensitive.
                        if (drItem["prod_bar__code"].ToString() == "AZ-390" || drItem["prod_bar__code"].ToString() == "AZ-389")
                        {
                            SQLEdit objSQLEdit = new SQLEdit();
                            objSQLEdit.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Inserir);
                            objSQLEdit.Fd("flcri_flcr_fkey", sFlcr_Pkey, SQLEdit.eSQLEdit_DataType.Caractere);
                            objSQLEdit.Fd("flcri_prod_fkey", drItem["Prod_Pkey"]);
                            objSQLEdit.Fd("flcri_qtde", Convert.ToDouble(drItem["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numérico_Double);
                            objSQLEdit.CreateSQL();

                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }
                    }
                }
                else if (sOper_Fkey == "98FB1F8D-EB89-4D7F-ADB1-F207E91A0421")
                {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + _Escapar_Sql(sFlcr_Pkey) + "'");

                    sb = Util_AZ.Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);
                    System.Data.DataSet dsConsulta = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (DataRow drItem in dsConsulta.Tables[0].Rows)
                    {
                        // Matching runs on the upper-cased description, so "Corpo X" and "*corpo
                        // X" both match. The trailing space in the prefix keeps a longer word such
                        // as "CORPOS" from matching.
                        if (drItem["Prod_Desc"].ToString().ToUpper().StartsWith("CORPO ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*CORPO "))
                        {
                            SQLEdit objSQLEdit = new SQLEdit();
                            objSQLEdit.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Inserir);
                            objSQLEdit.Fd("flcri_flcr_fkey", sFlcr_Pkey, SQLEdit.eSQLEdit_DataType.Caractere);
                            objSQLEdit.Fd("flcri_prod_fkey", drItem["Prod_Pkey"]);
                            objSQLEdit.Fd("flcri_qtde", Convert.ToDouble(drItem["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numérico_Double);
                            objSQLEdit.CreateSQL();

                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }
                    }
                }
                else if (sOper_Fkey == "61A2D06D-1D0E-455F-B2DE-AD179E8D0D27")
                {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + _Escapar_Sql(sFlcr_Pkey) + "'");

                    sb = Util_AZ.Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);
                    System.Data.DataSet dsConsulta = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (DataRow drItem in dsConsulta.Tables[0].Rows)
                    {
                        // Accepts descriptions starting with any of these words, with or without a
                        // leading "*". Accented and unaccented spellings are listed separately,
                        // because the match treats them as different text.
                        if (drItem["Prod_Desc"].ToString().ToUpper().StartsWith("REDUTOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*REDUTOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("ATUADOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*ATUADOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("ALAVANCA ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*ALAVANCA ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("MONITOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*MONITOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("SILENCIADOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*SILENCIADOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("FILTRO ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*FILTRO ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("SISTEMA QUANTUM ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*SISTEMA QUANTUM ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("VÁLVULA SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*VÁLVULA SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENÓIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("VALVULA SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*VALVULA SOLENOIDE ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("SENSOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*SENSOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("POSICIONADOR ") ||
                            drItem["Prod_Desc"].ToString().ToUpper().StartsWith("*POSICIONADOR "))
                        {
                            SQLEdit objSQLEdit = new SQLEdit();
                            objSQLEdit.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Inserir);
                            objSQLEdit.Fd("flcri_flcr_fkey", sFlcr_Pkey, SQLEdit.eSQLEdit_DataType.Caractere);
                            objSQLEdit.Fd("flcri_prod_fkey", drItem["Prod_Pkey"]);
                            objSQLEdit.Fd("flcri_qtde", Convert.ToDouble(drItem["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numérico_Double);
                            objSQLEdit.CreateSQL();

                            objConexao.Executar_Sql(objSQLEdit.SQL);
                        }
                    }
                }
                else if (sOper_Fkey == "56034C47-91DA-4F94-81CA-6E19B9DFBBC7")
                {
                    objConexao.Executar_Sql("DELETE FROM Process_Flow_Report_Item WHERE flcri_flcr_fkey = '" + _Escapar_Sql(sFlcr_Pkey) + "'");

                    sb = Util_AZ.Atribuir_Produto_Rota_Pegar_SQL(sPror_Pkey, sProm_Pkey);
                    System.Data.DataSet dsConsulta = objConexao.Carregar_DataSet(sb.ToString());

                    // The last listed operation takes every pending product with no filter. Unlike
                    // the first branch, it places no condition on pror_poty_fkey.
                    foreach (DataRow drItem in dsConsulta.Tables[0].Rows)
                    {
                        SQLEdit objSQLEdit = new SQLEdit();
                        objSQLEdit.AddNew("Process_Flow_Report_Item", SQLEdit.eType.Inserir);
                        objSQLEdit.Fd("flcri_flcr_fkey", sFlcr_Pkey, SQLEdit.eSQLEdit_DataType.Caractere);
                        objSQLEdit.Fd("flcri_prod_fkey", drItem["Prod_Pkey"]);
                        objSQLEdit.Fd("flcri_qtde", Convert.ToDouble(drItem["Qtde_Pendente"]), SQLEdit.eSQLEdit_DataType.Numérico_Double);
                        objSQLEdit.CreateSQL();

                        objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the SELECT for products still pending, with columns prod_bar__code (trimmed),
        /// prod_desc, prod_unit, the source quantity, Qtde_Pendente and prod_pkey. The caller reads
        /// Prod_Pkey and Prod_Desc; DataRow column lookup ignores case, so those names match.
        /// </summary>
        public static StringBuilder Atribuir_Produto_Rota_Pegar_SQL(string sPror_Pkey, string sProm_Pkey)
        {
            StringBuilder sb = new StringBuilder();

            // With a movement key, the base is prhy_saldo_alocado from that movement's history
            // rows, minus every item already recorded on any step of the same movement.
            if (!sProm_Pkey.IsNullOrWhiteSpace())
            {
                sb.AppendLine("SELECT");
                sb.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                sb.AppendLine("    prod_desc,");
                sb.AppendLine("    prod_unit,");
                sb.AppendLine("    prhy_saldo_alocado,");
                // Qtde_Pendente is allocated minus recorded; allocated 10 with 3 and 2 already on
                // steps gives 5. ISNULL lets a product with no items count its full amount.
                sb.AppendLine("    prhy_saldo_alocado - (");
                sb.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                sb.AppendLine("        FROM Process_Flow_Report_Item ");
                sb.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                sb.AppendLine("        WHERE flcr_prom_fkey = prhy_prom_fkey ");
                sb.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                sb.AppendLine("    ) AS Qtde_Pendente,");
                sb.AppendLine("    prhy_prod_fkey AS prod_pkey ");
                sb.AppendLine("FROM Production_Order_Moviment_History ");
                sb.AppendLine("INNER JOIN Product ON prhy_prod_fkey = prod_pkey ");
                sb.AppendLine("WHERE");
                sb.AppendLine("    prhy_prom_fkey = '" + _Escapar_Sql(sProm_Pkey) + "'");
                sb.AppendLine("    AND (");
                // The subtraction is repeated here because a SELECT alias cannot be used in WHERE.
                // Only rows with pending above 0 come back, so fully or over-covered products are
                // skipped.
                sb.AppendLine("        prhy_saldo_alocado - (");
                sb.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                sb.AppendLine("            FROM Process_Flow_Report_Item ");
                sb.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                sb.AppendLine("            WHERE flcr_prom_fkey = prhy_prom_fkey ");
                sb.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                sb.AppendLine("        )");
                sb.AppendLine("    ) > 0");
            }
            else
            {
                // Without a movement key, the base is poit_qty_requisitado from the order's items.
                // Only items on that order's steps with no movement are subtracted, which matches
                // how Atribuir_Produto_Rota selects steps in this case.
                sb.AppendLine("SELECT");
                sb.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                sb.AppendLine("    prod_desc,");
                sb.AppendLine("    prod_unit,");
                sb.AppendLine("    poit_qty_requisitado,");
                sb.AppendLine("    poit_qty_requisitado - (");
                sb.AppendLine("        SELECT ISNULL(SUM(flcri_qtde), 0)");
                sb.AppendLine("        FROM Process_Flow_Report_Item ");
                sb.AppendLine("        INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                sb.AppendLine("        WHERE ");
                sb.AppendLine("            flcr_prom_fkey IS NULL ");
                sb.AppendLine("            AND flcr_pror_fkey = poit_pror_fkey");
                sb.AppendLine("            AND flcri_prod_fkey = prod_pkey");
                sb.AppendLine("    ) AS Qtde_Pendente,");
                sb.AppendLine("    poit_prod_fkey AS prod_pkey ");
                sb.AppendLine("FROM Production_Order_Moviment_Itens ");
                sb.AppendLine("INNER JOIN Product ON poit_prod_fkey = prod_pkey ");
                sb.AppendLine("WHERE");
                sb.AppendLine("    poit_pror_fkey = '" + _Escapar_Sql(sPror_Pkey) + "'");
                sb.AppendLine("    AND (");
                sb.AppendLine("        poit_qty_requisitado - (");
                sb.AppendLine("            SELECT ISNULL(SUM(flcri_qtde), 0) ");
                sb.AppendLine("            FROM Process_Flow_Report_Item ");
                sb.AppendLine("            INNER JOIN Process_Flow_Report ON flcri_flcr_fkey = flcr_pkey ");
                sb.AppendLine("            WHERE");
                sb.AppendLine("                flcr_prom_fkey IS NULL ");
                sb.AppendLine("                AND flcr_pror_fkey = poit_pror_fkey");
                sb.AppendLine("                AND flcri_prod_fkey = prod_pkey");
                sb.AppendLine("        )");
                sb.AppendLine("    ) > 0");
            }

            return sb;
        }
    }
}
