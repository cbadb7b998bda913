/*
 * Looks up the interstate ICMS rate and its FECP rate for an origin and destination state pair,
 * optionally specific to an NCM. Both Pegar_Aliquota_Interestadual overloads call
 * Pegar_Aliquota_Interestadual_e_FCP and keep only the rate, dropping the FECP value.
 */
using System;
using System.Linq;
using System.Text;

using CALTARIX;
using BriveVan.Global;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public static class UtilFiscal
    {
        public static Decimal Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino)
        {
            decimal dAliquota, dFECP;
            // Passes an empty NCM instead of a product code.
            Pegar_Aliquota_Interestadual_e_FCP(objConexao, sUF_Origem, sUF_Destino, string.Empty, out dAliquota, out dFECP);
            return dAliquota;
        }

        public static Decimal Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, String sNCM)
        {
            decimal dAliquota, dFECP;
            Pegar_Aliquota_Interestadual_e_FCP(objConexao, sUF_Origem, sUF_Destino, sNCM, out dAliquota, out dFECP);
            return dAliquota;
        }

        public static void Pegar_Aliquota_Interestadual_e_FCP(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, string sNCM, out decimal dAliquota, out decimal dFECP)
        {
            StringBuilder sSQL = new StringBuilder();

            sSQL.Append("SELECT alqit_aliquota, alqit_aliquota_fecp ");
            sSQL.Append("FROM Aliquota_Interestadual ");
            sSQL.Append("WHERE");
            // Single quotes in the state codes are doubled so they stay inside the SQL literal; a
            // null state becomes an empty string.
            sSQL.Append("    alqit_uf_origem = '" + (sUF_Origem ?? string.Empty).Replace("'", "''") + "'");
            sSQL.Append("    AND alqit_uf_destino = '" + (sUF_Destino ?? string.Empty).Replace("'", "''") + "'");
            sSQL.Append("    AND (");
            sSQL.Append("        alqit_ncm = ''");
            sSQL.Append("        OR dbo.Fc_EVRANO_Pegar_Numeros(alqit_ncm) = '" + sNCM.CALTARIX_Pegar_Numeros() + "'");
            sSQL.Append("    )");
            // Descending order on alqit_ncm puts rows with a non-empty NCM before the generic row
            // whose alqit_ncm is empty, so a product-specific rate wins over the default; only the
            // first row is read.
            sSQL.Append("ORDER BY alqit_ncm DESC");

            var dsRetorno = objConexao.Carregar_DataSet(sSQL.ToString());
            if (dsRetorno.Tables[0].Rows.Count > 0)
            {
                dAliquota = Convert.ToDecimal(dsRetorno.Tables[0].Rows[0]["alqit_aliquota"]);
                dFECP = Convert.ToDecimal(dsRetorno.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
            }
            else
            {
                // No matching row gives 0 for both rates, not an error.
                dAliquota = 0;
                dFECP = 0;
            }
        }
    }
}
