/*
 * Returns the set of warehouse keys visible to a sales branch. A warehouse with no branch link
 * rows is visible to every branch, and a linked warehouse is visible only to the branches it
 * lists. The filter runs as parameterized SQL through sp_executesql. Keys come back uppercased,
 * are trimmed, and go into a case-insensitive set, so lookups ignore case. Errors are returned,
 * not thrown, and a connection is opened and closed here only when none is passed.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Regra de visibilidade de almoxarifado por filial da venda.
    /// </summary>
    public static class Venda_Almoxarifados
    {
        /// <summary>
        /// Carrega chaves válidas para a filial informada.
        /// </summary>
        /// <param name="sFilial_ID"></param>
        /// <param name="chaves"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Da_Filial(string sFilial_ID, out HashSet<string> chaves, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bConexaoPropria = false;

            // Created before the try, so callers always get a set, which is empty or partly filled
            // when the query fails.
            chaves = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bConexaoPropria = true;
                }

                // Null becomes an empty string; then only unlinked warehouses match, unless some
                // link row has an empty site.
                string sFilial = (sFilial_ID ?? string.Empty).Trim();
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_executesql");
                objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, "SELECT UPPER(CAST(a.almx_pkey AS VARCHAR(40))) AS almx_pkey FROM Almoxarifados a WHERE NOT EXISTS (SELECT 1 FROM Almoxarifados_Filial f WHERE f.almst_almx_fkey = a.almx_pkey) OR EXISTS (SELECT 1 FROM Almoxarifados_Filial f WHERE f.almst_almx_fkey = a.almx_pkey AND f.almst_site = @filial)", false);
                // The branch is declared in @params and bound as a parameter instead of being
                // written into the statement text.
                objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@filial VARCHAR(MAX)", false);
                objSP.Adicionar_Parametro("@filial", SqlDbType.VarChar, sFilial, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (DataRow r in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    chaves.Add(r["almx_pkey"].ToString().Trim());
                }

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bConexaoPropria && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
