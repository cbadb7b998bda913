/*
 * Looks up the interstate ICMS rate and its FECP rate for an origin/destination pair in
 * Aliquota_Interestadual, preferring a row tied to the given NCM over the generic row. The shorter
 * overloads delegate here and drop the FECP value.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Impostos
{
	public static class UtilFiscal
	{
		public static Decimal Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino)
		{
			// Passes an empty NCM, so only the generic rows and rows whose NCM has no digits can
			// match.
			return Pegar_Aliquota_Interestadual(objConexao, sUF_Origem, sUF_Destino, String.Empty);
		}

		public static Decimal Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, String sNCM)
		{
			Decimal aliquotaInterestadual;
			Decimal valorFCP;

			Pegar_Aliquota_Interestadual_e_FCP(objConexao, sUF_Origem, sUF_Destino, sNCM, out aliquotaInterestadual, out valorFCP);

			return aliquotaInterestadual;
		}

		public static void Pegar_Aliquota_Interestadual_e_FCP(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, String sNCM, out Decimal dAliquota, out Decimal dFECP)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append("SELECT alqit_aliquota, alqit_aliquota_fecp ");
			sql.Append("FROM Aliquota_Interestadual ");
			sql.Append("WHERE");
			sql.Append("    alqit_uf_origem = '" + (sUF_Origem ?? String.Empty).Replace("'", "''") + "'");
			sql.Append("    AND alqit_uf_destino = '" + (sUF_Destino ?? String.Empty).Replace("'", "''") + "'");
			sql.Append("    AND (");
			sql.Append("        alqit_ncm = ''");
			// Both sides are reduced to digits, so dots in the stored or given NCM do not prevent
			// a match.
			sql.Append("        OR dbo.Fc_EVRANO_Pegar_Numeros(alqit_ncm) = '" + sNCM.CALTARIX_Pegar_Numeros() + "'");
			sql.Append("    )");
			// Descending order puts any NCM-specific row before the generic '' row, and only row 0
			// is read. For example, with rows '' and '8471.30.12', the second supplies the rates.
			sql.Append("ORDER BY alqit_ncm DESC");

			DataSet ds = objConexao.Carregar_DataSet(sql.ToString());

			if (ds.Tables[0].Rows.Count > 0)
			{
				dAliquota = Convert.ToDecimal(ds.Tables[0].Rows[0]["alqit_aliquota"]);
				dFECP = Convert.ToDecimal(ds.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
			}
			else
			{
				// When no row matches, both outputs are 0, the same as a stored zero rate.
				dAliquota = 0;
				dFECP = 0;
			}
		}
	}
}
