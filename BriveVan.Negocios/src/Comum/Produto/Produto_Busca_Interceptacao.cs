/*
 * Asks a configurable stored procedure for an extra WHERE clause used in product searches and
 * returns that clause through an out string. The procedure name comes from a system parameter.
 * When that parameter is empty, or the procedure returns no SQL_WHERE column, the clause stays
 * empty.
 */
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.Comum.Produto
{
    public static class Produto_Busca_Interceptacao
    {
        /// <summary>
        /// Session and site parameters are passed only when the configured procedure has this name,
        /// compared case-insensitively. Any other procedure is called with no parameters.
        /// </summary>
        public const string cntSP_Padrao = "SP_INTERCEPTACAO_FLUXO_F3_PRODUTO";

        // Devolve o WHERE extra que a procedure de interceptação (ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO)
        // retorna em SQL_WHERE. Vazio quando não há interceptação ou a procedure não devolve filtro.
        public static Exception Pegar_WHERE(string sFilial_ID, out string sWHERE, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            sWHERE = string.Empty;

            bool bAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                string sSP = clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO", string.Empty).Valor.ToString().Trim();
                if (string.IsNullOrWhiteSpace(sSP))
                {
                    return null;
                }

                // A blank branch argument falls back to the current logged-on branch when there is
                // one; otherwise an empty site code is sent.
                string sSite = (sFilial_ID ?? string.Empty).Trim();
                if (sSite == string.Empty && GlobalUtil.Logon.Filial_Atual != null)
                {
                    sSite = (GlobalUtil.Logon.Filial_Atual.ID ?? string.Empty).Trim();
                }

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(sSP);

                if (sSP.Equals(cntSP_Padrao, StringComparison.OrdinalIgnoreCase))
                {
                    // int.Parse throws when the session ID is not numeric; the catch returns that
                    // exception and sWHERE stays empty.
                    sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, int.Parse(GlobalUtil.Sessao.Sessao_Atual.ID), false);
                    sp.Adicionar_Parametro("@site_code", System.Data.SqlDbType.VarChar, sSite, false);
                }

                objConexao.Carregar_Stored_Procedure(sp);

                if (sp.Retorno_DataSet != null && sp.Retorno_DataSet.Tables.Count > 0 &&
                    sp.Retorno_DataSet.Tables[0].Rows.Count > 0 && sp.Retorno_DataSet.Tables[0].Columns.Contains("SQL_WHERE"))
                {
                    // Only the first row of the first table is used; any further rows are ignored.
                    sWHERE = sp.Retorno_DataSet.Tables[0].Rows[0]["SQL_WHERE"].ToString().Trim();
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // A connection supplied by the caller is never closed here.
                if (bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
