/*
 * Fills Crystal Reports print events for production orders and sales budgets by querying the
 * database and passing the results to the report as formulas. The production-order routine acts
 * only when the report is Production_Order.rpt. It creates its own connection to count the order
 * items and read a check-list answer, then closes it. The budget routine picks a report by the
 * current branch's country, fills in blank technical descriptions on the budget items, and adds a
 * fiscal class summary built by Get_Class_Fiscal_Resume. Every key placed in the SQL text first
 * goes through Escapar_Sql.
 */
using System;
using System.Linq;
using System.Text;

namespace BriveVan._Especifico.AZ.Manutencao_OP
{
    public class UtilAZ
    {
        public static void Ajustar_Impressao_OP_AZ(ref BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sPror_Pkey)
        {
            // Both sides are upper-cased, so the name matches regardless of case; for any other
            // report the event is left unchanged.
            if (evt.RPT.ToUpper() == "Production_Order.rpt".ToUpper())
            {
                //Total de itens do pedido
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("SELECT COUNT(seli_pkey) AS Total");
                sbSql.AppendLine("FROM Sell_Order_Iten");
                // The subquery finds the sell orders that have at least one item linked to this
                // production order, and the outer query counts all items of those orders. For
                // example, an order with 5 items of which 2 are linked gives 5.
                sbSql.AppendLine("WHERE seli_selo_fkey IN (");
                sbSql.AppendLine("    SELECT seli_selo_fkey");
                sbSql.AppendLine("    FROM Sell_Order_Iten INNER JOIN Production_Order_Dependency ON seli_pkey = podp_seli_fkey");
                sbSql.AppendLine("    WHERE podp_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "'");
                sbSql.AppendLine(")");

                CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The scalar is converted to int and formatted with N0, so group separators follow
                // the current culture (1234 becomes "1,234" in en-US).
                string sTotalItens = Convert.ToInt32(c.Pegar_Campo(sbSql.ToString(), null)).ToString("N0");
                evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_total_itens_pedido", sTotalItens);

                //Pintura especial
                sbSql = new StringBuilder();
                sbSql.AppendLine("SELECT");
                sbSql.AppendLine("	CASE");
                // A stored '1' maps to SIM and '0' to NÃO, while null or empty maps to PENDENTE;
                // any other stored value is passed through unchanged.
                sbSql.AppendLine("		WHEN ISNULL(socl_valor, '') = '1' THEN 'SIM'");
                sbSql.AppendLine("		WHEN ISNULL(socl_valor, '') = '0' THEN 'NÃO'");
                sbSql.AppendLine("		WHEN ISNULL(socl_valor, '') = '' THEN 'PENDENTE'");
                sbSql.AppendLine("		ELSE socl_valor");
                sbSql.AppendLine("	END  AS Valor");
                sbSql.AppendLine("FROM Production_Order_Dependency");
                sbSql.AppendLine("INNER JOIN Sell_Order_Check_List ON socl_selo_fkey = podp_selo_fkey");
                sbSql.AppendLine("WHERE");
                sbSql.AppendLine("	podp_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "'");
                sbSql.AppendLine("	AND socl_chkl_fkey = 15");

                System.Data.DataSet ds = c.Carregar_DataSet(sbSql.ToString());
                // Only the first row is used when several match; with no row the formula gets NÃO
                // INFORMADO.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The value is wrapped in single quotes so the report formula receives a
                    // string literal.
                    evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_pintura_especial", "'" + ds.Tables[0].Rows[0]["Valor"].ToString() + "'");
                }
                else
                {
                    evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_pintura_especial", "'NÃO INFORMADO'");
                }

                c.Fechar();
            }
        }

        public static void Ajustar_Impressao_Orcamento_AZ(ref BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSebu_Pkey, CALTARIX.ConexaoSqlClient objConexao)
        {
            // For countries other than these four, the RPT chosen by the caller stays in place.
            if (Util.Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "PERU")
            {
                evt.RPT = "Seller_Sell_Order_Budget_Peru.rpt";
            }
            else if (Util.Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "CHILE")
            {
                evt.RPT = "Seller_Sell_Order_Budget_Chile.rpt";
            }
            else if (Util.Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "MEXICO")
            {
                evt.RPT = "Seller_Sell_Order_Budget_Mexico.rpt";
            }
            else if (Util.Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "COLOMBIA")
            {
                evt.RPT = "Seller_Sell_Order_Budget_Colombia.rpt";
            }

            StringBuilder sbSql = new StringBuilder();

            sbSql.AppendLine("UPDATE Sell_Order_Budget_Iten");
            sbSql.AppendLine("SET");
            // This writes to the database during printing. Only items whose technical description
            // is null or blank after trimming get the product description. The CAST lets the trim
            // and LEN functions work on the column.
            sbSql.AppendLine("    sebi_prod_desc_tecn = sebi_prod_desc");
            sbSql.AppendLine("WHERE");
            sbSql.AppendLine("    sebi_sebu_fkey = '" + Escapar_Sql(sSebu_Pkey) + "'");
            sbSql.AppendLine("    AND LEN(RTRIM(LTRIM(ISNULL(CAST(Sell_Order_Budget_Iten.sebi_prod_desc_tecn AS VARCHAR(8000)),'')))) = 0");
            objConexao.Executar_Sql(sbSql.ToString());

            string sFiscalClass = Get_Class_Fiscal_Resume(objConexao, sSebu_Pkey);

            evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_class_fiscal", "'" + sFiscalClass + "'");
        }

        public static string Get_Class_Fiscal_Resume(CALTARIX.ConexaoSqlClient objConexao, string sSebu_Pkey)
        {
            System.Text.StringBuilder consulta = new System.Text.StringBuilder();
            consulta.AppendLine("SELECT prod_fisc_clas, ");
            // STRING_AGG with WITHIN GROUP lists each fiscal class's item order numbers in
            // ascending order.
            consulta.AppendLine("       STRING_AGG(CAST(sebi_orde AS VARCHAR(20)), ',') ");
            consulta.AppendLine("           WITHIN GROUP (ORDER BY sebi_orde) AS itens, ");
            consulta.AppendLine("       COUNT(*) AS qtd_itens ");
            consulta.AppendLine("FROM Sell_Order_Budget_Iten ");
            consulta.AppendLine("INNER JOIN Product ON sebi_prod_fkey = prod_pkey ");
            consulta.AppendLine("WHERE sebi_sebu_fkey = '" + Escapar_Sql(sSebu_Pkey) + "' ");
            consulta.AppendLine("GROUP BY prod_fisc_clas ");
            consulta.AppendLine("ORDER BY prod_fisc_clas");
            string sql = consulta.ToString();

            System.Data.DataTable dt = objConexao.Carregar_DataSet(sql).Tables[0];

            // A budget with no items gives an empty string, so the report shows an empty quoted
            // formula.
            if (dt.Rows.Count == 0)
                return string.Empty;

            // With a single fiscal class only the class code is returned, without item numbers.
            if (dt.Rows.Count == 1)
                return dt.Rows[0]["prod_fisc_clas"].ToString().Trim();

            StringBuilder retorno = new StringBuilder();

            foreach (System.Data.DataRow row in dt.Rows)
            {
                string classeWef = row["prod_fisc_clas"].ToString().Trim();
                string itens = row["itens"].ToString();
                // Singular or plural label by item count. Rows ("8471","1,3",2) and ("9403","2",1)
                // produce "8471 Itens 1,3 - 9403 Item 2".
                string label = Convert.ToInt32(row["qtd_itens"]) == 1 ? "Item" : "Itens";

                if (retorno.Length > 0)
                    retorno.Append(" - ");

                retorno.Append(classeWef)
                       .Append(" ")
                       .Append(label)
                       .Append(" ")
                       .Append(itens);
            }

            return retorno.ToString().Trim();
        }

        private static string Escapar_Sql(string sValor)
        {
            // A null is returned as is; concatenating it into the SQL yields an empty literal.
            if (sValor == null)
                return sValor;

            // Doubling single quotes keeps the value inside the surrounding SQL string literal.
            return sValor.Replace("'", "''");
        }
    }
}
