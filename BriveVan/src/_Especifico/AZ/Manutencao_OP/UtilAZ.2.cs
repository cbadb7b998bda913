/*
 * Adjusts Crystal Reports printing for production orders and sales budgets by querying the
 * database and passing the results into report formulas. The production order path opens its own
 * connection, counts the items of the linked sales orders, reads one checklist answer, and closes
 * the connection. The budget path picks a report file by the branch's country. Before setting the
 * fiscal class formula, it updates the budget items in the database using the caller's connection,
 * which it leaves open. Every key is spliced into SQL text after passing through Escapar_Sql.
 */
using CALTARIX;
using CALTARIX.WSCorreios;
using BriveVan._Model;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.NF._Model;
using BriveVan.Util;
using BriveVan.VendasEntrada;
using BriveVan.VendasServico;
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Manutencao_OP
{
    /// <summary>
    /// Stateless helpers; every member is static and works only on the arguments and connection
    /// passed in.
    /// </summary>
    public class UtilAZ
    {
        /// <summary>
        /// Quantidade de peças do pedido
        /// </summary>
        public static void Ajustar_Impressao_OP_AZ(ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sPror_Pkey)
        {
            // Compares upper-cased names, so the report name matches in any letter case; any other
            // report leaves evt untouched.
            if (evt.RPT.ToUpper() == "Production_Order.rpt".ToUpper())
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT COUNT(seli_pkey) AS Total");
                sb.AppendLine("FROM Sell_Order_Iten");
                // The subquery finds every sales order with an item tied to this production order,
                // and the outer count covers all items of those orders, not just the linked ones.
                sb.AppendLine("WHERE seli_selo_fkey IN (");
                sb.AppendLine("    SELECT seli_selo_fkey");
                sb.AppendLine("    FROM Sell_Order_Iten INNER JOIN Production_Order_Dependency ON seli_pkey = podp_seli_fkey");
                sb.AppendLine("    WHERE podp_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "'");
                sb.AppendLine(")");

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                // "N0" uses the current culture, so 1234 becomes "1,234" under en-US; the value
                // goes in unquoted, unlike the text formulas below.
                string total_pecas_pedido = Convert.ToInt32(objConexao.Pegar_Campo(sb.ToString())).ToString("N0");

                evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_total_itens_pedido", total_pecas_pedido);

                /// Pintura especial
                sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("	CASE");
                // A stored '1' shows as SIM, '0' as NÃO, NULL or empty as PENDENTE, and any other
                // value as it is.
                sb.AppendLine("		WHEN ISNULL(socl_valor, '') = '1' THEN 'SIM'");
                sb.AppendLine("		WHEN ISNULL(socl_valor, '') = '0' THEN 'NÃO'");
                sb.AppendLine("		WHEN ISNULL(socl_valor, '') = '' THEN 'PENDENTE'");
                sb.AppendLine("		ELSE socl_valor");
                sb.AppendLine("	END  AS Valor");                                
                sb.AppendLine("FROM Production_Order_Dependency");
                sb.AppendLine("INNER JOIN Sell_Order_Check_List ON socl_selo_fkey = podp_selo_fkey");
                sb.AppendLine("WHERE");
                sb.AppendLine("	podp_pror_fkey = '" + Escapar_Sql(sPror_Pkey) + "'");
                sb.AppendLine("	AND socl_chkl_fkey = 15");

                DataSet ds_result = objConexao.Carregar_DataSet(sb.ToString());

                // Only the first row is used if the order links several checklist rows; with no
                // row at all, the formula still gets a fallback text.
                if (ds_result.Tables[0].Rows.Count > 0)
                {
                    evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_pintura_especial","'" + ds_result.Tables[0].Rows[0]["Valor"].ToString() + "'");
                }
                else
                {
                    evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_pintura_especial", "'NÃO INFORMADO'");
                }

                objConexao.Fechar();
            }
        }

        /// <summary>
        /// The report swap must happen before printing reads evt.RPT; countries outside the four
        /// listed keep the incoming report.
        /// </summary>
        public static void Ajustar_Impressao_Orcamento_AZ(ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSebu_Pkey, CALTARIX.ConexaoSqlClient objConexao)
        {
            /// Ajusta o relatório de orçamento que será visualizado
            if (Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "PERU")
                evt.RPT = "Seller_Sell_Order_Budget_Peru.rpt";
            else if (Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "CHILE")
                evt.RPT = "Seller_Sell_Order_Budget_Chile.rpt";
            else if (Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "MEXICO")
                evt.RPT = "Seller_Sell_Order_Budget_Mexico.rpt";
            else if (Logon.Filial_Atual.Endereco.Pais_Nome.ToUpper() == "COLOMBIA")
                evt.RPT = "Seller_Sell_Order_Budget_Colombia.rpt";

            /// Preenche a descrição técnica no campo descrição, se não foi informado 
            StringBuilder sb = new StringBuilder();
            // Writes to the database as a side effect of printing, so the report then reads the
            // filled technical descriptions.
            sb.AppendLine("UPDATE Sell_Order_Budget_Iten");
            sb.AppendLine("SET");
            sb.AppendLine("    sebi_prod_desc_tecn = sebi_prod_desc");
            sb.AppendLine("WHERE");
            sb.AppendLine("    sebi_sebu_fkey = '" + Escapar_Sql(sSebu_Pkey) + "'");
            // The CAST lets LEN/TRIM work on the column whatever its text type; NULL or all-space
            // values count as blank and get the plain description copied.
            sb.AppendLine("    AND LEN(RTRIM(LTRIM(ISNULL(CAST(Sell_Order_Budget_Iten.sebi_prod_desc_tecn AS VARCHAR(8000)),'')))) = 0");

            objConexao.Executar_Sql(sb.ToString());

            string sClassFiscResume = Get_Class_Fiscal_Resume(objConexao, sSebu_Pkey);

            // Wrapped in single quotes so Crystal treats the summary as a string literal.
            evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_class_fiscal", "'" + sClassFiscResume + "'");
        }

        /// <summary>
        /// Groups the budget's items by product fiscal class. For example, items 1 and 2 in class A
        /// and item 3 in class B give "A Itens 1,2 - B Item 3". A single class returns just its
        /// code without item numbers, and no items return an empty string.
        /// </summary>
        public static string Get_Class_Fiscal_Resume(CALTARIX.ConexaoSqlClient objConexao, string sSebu_Pkey)
        {
            // Monta o SQL em uma única query
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendLine("SELECT prod_fisc_clas, ");
            // STRING_AGG with WITHIN GROUP lists item order numbers ascending within each class.
            sqlBuilder.AppendLine("       STRING_AGG(CAST(sebi_orde AS VARCHAR(20)), ',') ");
            sqlBuilder.AppendLine("           WITHIN GROUP (ORDER BY sebi_orde) AS itens, ");
            sqlBuilder.AppendLine("       COUNT(*) AS qtd_itens ");
            sqlBuilder.AppendLine("FROM Sell_Order_Budget_Iten ");
            sqlBuilder.AppendLine("INNER JOIN Product ON sebi_prod_fkey = prod_pkey ");
            sqlBuilder.AppendLine("WHERE sebi_sebu_fkey = '" + Escapar_Sql(sSebu_Pkey) + "' ");
            sqlBuilder.AppendLine("GROUP BY prod_fisc_clas ");
            sqlBuilder.AppendLine("ORDER BY prod_fisc_clas");

            string sql = sqlBuilder.ToString();

            // Executa o SQL e popula o DataSet
            DataSet ds = objConexao.Carregar_DataSet(sql);

            // Acessa a tabela dentro do DataSet
            DataTable dt = ds.Tables[0];

            // Se não há resultados, retorna vazio
            if (dt.Rows.Count == 0)
                return string.Empty;

            // Se há apenas um código fiscal, retorna o código diretamente
            if (dt.Rows.Count == 1)
                return dt.Rows[0]["prod_fisc_clas"].ToString().Trim();

            // Monta a string resumo
            StringBuilder resultado = new StringBuilder();

            foreach (DataRow row in dt.Rows)
            {
                string codigoFiscal = row["prod_fisc_clas"].ToString().Trim();
                string itens = row["itens"].ToString();
                // The per-group count only chooses between singular "Item" and plural "Itens".
                int qtdItens = Convert.ToInt32(row["qtd_itens"]);

                // Monta a descrição do grupo
                string descricaoGrupo = qtdItens == 1 ? "Item" : "Itens";

                // Adiciona separador (exceto no primeiro registro)
                if (resultado.Length > 0)
                    resultado.Append(" - ");

                // Monta o texto: código + descrição + itens
                resultado.Append(codigoFiscal)
                         .Append(" ")
                         .Append(descricaoGrupo)
                         .Append(" ")
                         .Append(itens);
            }

            return resultado.ToString().Trim();
        }

        private static string Escapar_Sql(string sValor)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal. Null stays
            // null, and the callers' concatenation then turns it into ''.
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
