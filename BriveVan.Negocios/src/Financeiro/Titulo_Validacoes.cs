using CALTARIX;
using System;

namespace BriveVan.Negocios.Financeiro
{
    public static class Titulo_Validacoes
    {
        public static Exception Validar_Datas(DateTime dEmissao, DateTime dVencimento)
        {
            // A missing date (MinValue) is not an error here; the caller decides whether a date is
            // required.
            if (dEmissao == DateTime.MinValue || dVencimento == DateTime.MinValue)
                return null;

            // Only the day counts, so emission and due date on the same day with different times
            // still pass.
            if (dEmissao.Date > dVencimento.Date)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A emissão ({0:dd/MM/yyyy}) é posterior ao vencimento ({1:dd/MM/yyyy}). Ajuste uma das datas para a emissão ficar no mesmo dia ou antes do vencimento.", dEmissao, dVencimento));

            return null;
        }

        //Verifica antes se o par (Pkey + datas) existe igual no banco:
        //Se for, o título já passou pela validação à época e isso basta.
        //Se não for (uma data mudou, ou título novo que recebeu Pkey), vale a regra.
        public static Exception Validar_Datas(ConexaoSqlClient objConexao, string sTabela, string sPrefixo, string sPkey, DateTime dEmissao, DateTime dVencimento)
        {
            if (!string.IsNullOrWhiteSpace(sPkey))
            {
                // The Pkey goes inside the SQL text with single quotes doubled.
                var datasBanco = objConexao.Carregar_DataSet
                (
                    $"SELECT {sPrefixo}_prin_date AS Emissao, {sPrefixo}_due__date AS Vencimento FROM {sTabela} WHERE {sPrefixo}_pkey = '{sPkey.Replace("'", "''")}'"
                );

                if (datasBanco.Tables[0].Rows.Count > 0)
                {
                    var linha = datasBanco.Tables[0].Rows[0];
                    bool bEmissao = (linha["Emissao"] != DBNull.Value && Convert.ToDateTime(linha["Emissao"]).Date == dEmissao.Date);
                    bool bVencimento = (linha["Vencimento"] != DBNull.Value && Convert.ToDateTime(linha["Vencimento"]).Date == dVencimento.Date);
                    // Both stored dates must match by day; if either differs, or either column is
                    // null, the full rule is applied again.
                    if (bEmissao && bVencimento) return null;
                }
            }

            // No Pkey, no row, or a changed date all fall through to the plain date rule.
            return Validar_Datas(dEmissao, dVencimento);
        }
    }
}
