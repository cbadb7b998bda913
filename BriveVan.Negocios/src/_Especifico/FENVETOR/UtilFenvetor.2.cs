/*
 * Static helpers for FENVETOR: one looks up the participant alias on a customer's latest order for
 * a product, and one rewrites a code with an SV prefix.
 */
namespace BriveVan.Negocios._Especifico.FENVETOR
{
    using CALTARIX;
    using System;
    using System.Data;
    using System.Text;

    public class UtilFenvetor
    {
        /// <summary>
        /// Returns dist_alia from the newest order of this customer, by selo_regi_date, that
        /// contains the product. An order with no participant yields the placeholder text through
        /// ISNULL, and no matching order yields an empty string.
        /// </summary>
        public static string Pegar_Profissional(ConexaoSqlClient objConexao, string sCust_Pkey, string sProd_Pkey)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("SELECT TOP 1 ISNULL(dist_alia, '<SEM PROFISSIONAL INFORMADO>') AS dist_alia");
            builder.AppendLine("FROM Sell_Order_Iten");
            builder.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey= selo_pkey");
            builder.AppendLine("LEFT JOIN Sell_Order_Participantes ON selo_pkey = sepa_selo_fkey");
            builder.AppendLine("LEFT JOIN Distributor ON sepa_dist_fkey = dist_pkey");
            builder.AppendLine("WHERE");
            builder.AppendLine("	selo_cust_fkey = '" + Escapar_Sql(sCust_Pkey) + "'");
            builder.AppendLine("	AND seli_prod_fkey = '" + Escapar_Sql(sProd_Pkey) + "'	");
            builder.AppendLine("ORDER BY selo_regi_date DESC");
            DataSet set = objConexao.Carregar_DataSet(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                return set.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
            }
            return string.Empty;

        }

        /// <summary>
        /// Keeps everything from the first hyphen on and prefixes SV; for example, AB-12-3 becomes
        /// SV-12-3. A code without a hyphen is returned unchanged.
        /// </summary>
        public static string Pegar_Codigo_SV_Royaltie(string sCodigo_Original)
        {
            string ret = sCodigo_Original.Contains("-") ? "SV" + sCodigo_Original.Substring(sCodigo_Original.IndexOf("-")) : sCodigo_Original;
            return ret;
        }

        public static void Baixar_Titulos_PC_Previstos(int iFiin_ID)
        {
        }

        /// <summary>
        /// Doubles single quotes so each key stays inside its quoted SQL literal.
        /// </summary>
        private static string Escapar_Sql(string valor)
        {
            return valor?.Replace("'", "''");
        }
    }
}
