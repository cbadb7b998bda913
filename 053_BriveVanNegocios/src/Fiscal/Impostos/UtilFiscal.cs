using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Classe de funções utilitárias do módilo fiscal
    /// </summary>
    public static class UtilFiscal
    {
        /// <summary>
        /// Pegar aliquota interestadual de uma origem e destino.
        /// </summary>
        /// <param name="objConexao">Conexão para reutilização dos recursos da mesma</param>
        /// <param name="sUF_Origem">UF de origem</param>
        /// <param name="sUF_Destino">UF de destino</param>
        /// <returns></returns>
        public static Double Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino)
        {
            // Variavel que atenderá o valor de retorno.
            Double dRetorno, dFECP;

            // Pegar a alícota e FECP sem NCM
            Pegar_Aliquota_Interestadual_e_FCP(objConexao, sUF_Origem, sUF_Destino, String.Empty, out dRetorno, out dFECP);

            // Variavel que atenderá o valor de retorno.
            return dRetorno;
        }

        /// <summary>
        /// Same lookup as the overload without NCM, but a rule bound to this NCM is preferred over
        /// the generic rule for the pair of states.
        /// </summary>
        public static Double Pegar_Aliquota_Interestadual(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, String sNCM)
        {
            // Variavel que atenderá o valor de retorno.
            Double dRetorno, dFECP;

            // Pegar a alícota e FECP
            Pegar_Aliquota_Interestadual_e_FCP(objConexao, sUF_Origem, sUF_Destino, sNCM, out dRetorno, out dFECP);

            // Variavel que atenderá o valor de retorno.
            return dRetorno;
        }

        /// <summary>
        /// Método para pegar a aliquota de operações entre estados.
        /// </summary>
        /// <param name="objConexao">Referencia da conexão.</param>
        /// <param name="sUF_Origem">UF de origem.</param>
        /// <param name="sUF_Destino">UF de destino.</param>
        /// <param name="sNCM">NCM para verificar se existe vinculo.</param>
        /// <param name="dAliquota">Aliquota a ser retornada.</param>
        /// <param name="dFECP">Aliquota de fundo estadual a ser retornada.</param>
        public static void Pegar_Aliquota_Interestadual_e_FCP(ConexaoSqlClient objConexao, String sUF_Origem, String sUF_Destino, String sNCM, out Double dAliquota, out Double dFECP)
        {
            // String builder
            StringBuilder oSB = new StringBuilder();

            // Select
            oSB.Append("SELECT alqit_aliquota, alqit_aliquota_fecp ");
            // UF values have single quotes doubled before being placed in the text, so a quote
            // inside a UF cannot end the literal early.
            oSB.Append("FROM Aliquota_Interestadual ");
            oSB.Append("WHERE");
            oSB.Append("    alqit_uf_origem = '" + (sUF_Origem ?? String.Empty).Replace("'", "''") + "'");
            oSB.Append("    AND alqit_uf_destino = '" + (sUF_Destino ?? String.Empty).Replace("'", "''") + "'");
            oSB.Append("    AND (");
            oSB.Append("        alqit_ncm = ''");
            // Only the digits of the NCM are compared on both sides, so "8471.30.12" and
            // "84713012" match the same rule. The NCM gets no quote handling here, and only its
            // digits are placed in the text.
            oSB.Append("        OR dbo.Fc_EVRANO_Pegar_Numeros(alqit_ncm) = '" + sNCM.CALTARIX_Pegar_Numeros() + "'");
            oSB.Append("    )");
            // Sorting by NCM descending puts any NCM-specific row before the generic row with an
            // empty NCM, and only the first row is read.
            oSB.Append("ORDER BY alqit_ncm DESC");

            //Data Set.
            DataSet oRs = objConexao.Carregar_DataSet(oSB.ToString());

            // Validar se encontrou algum registro.
            if (oRs.Tables[0].Rows.Count > 0)
            {
                // Pegar o valor da aliquota.
                dAliquota = Convert.ToDouble(oRs.Tables[0].Rows[0]["alqit_aliquota"]);
                // Both values come from the same row, so the rate and the fund rate always belong
                // to the same rule.
                dFECP = Convert.ToDouble(oRs.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
            }
            else
            {
                // When no rule exists for the pair of states, both rates come back as zero and no
                // error is raised, so callers cannot tell a missing rule from a zero rate.
                dAliquota = 0;
                dFECP = 0;
            }
        }
    }
}
