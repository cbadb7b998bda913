/*
 * Looks up the dist_alia of a participant on the most recent sales order in which a customer
 * bought a product, using an inline SQL query on the given connection.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using System;
using System.Data;
using System.Text;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    internal class UtilFenvetor
    {
        public static string Pegar_Profissional(ConexaoSqlClient objConexao, string sCust_Pkey, string sProd_Pkey)
        {
            StringBuilder sbSql = new StringBuilder();

            // The LEFT JOINs keep orders without a participant, and those yield the placeholder
            // text; no matching order yields an empty string. When selo_regi_date values tie or an
            // order has several participants, which row TOP 1 picks is not defined.
            sbSql.AppendLine("SELECT TOP 1 ISNULL(dist_alia, '<SEM PROFISSIONAL INFORMADO>') AS dist_alia");
            sbSql.AppendLine("FROM Sell_Order_Iten");
            sbSql.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey= selo_pkey");
            sbSql.AppendLine("LEFT JOIN Sell_Order_Participantes ON selo_pkey = sepa_selo_fkey");
            sbSql.AppendLine("LEFT JOIN Distributor ON sepa_dist_fkey = dist_pkey");
            sbSql.AppendLine("WHERE");
            // Single quotes are doubled so the value stays inside the literal, and a null key
            // becomes the empty literal ''.
            sbSql.AppendLine("\tselo_cust_fkey = '" + sCust_Pkey?.Replace("'", "''") + "'");
            sbSql.AppendLine("\tAND seli_prod_fkey = '" + sProd_Pkey?.Replace("'", "''") + "'\t");
            sbSql.AppendLine("ORDER BY selo_regi_date DESC");

            DataSet dtsProf = objConexao.Carregar_DataSet(sbSql.ToString());

            if (dtsProf.Tables[0].Rows.Count > 0)
            {
                return dtsProf.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
            }
            else
            {
                return string.Empty;
            }
        }

        public static void Baixar_Titulos_PC_Previstos(int iFiin_ID)
        {
        }

    }
}
