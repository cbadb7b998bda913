using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Processamento dos produtos que podem ser requisitados em um almoxarifado.
    /// </summary>
    public static class clsAlmoxarifado_Requisicao_Produto
    {
        /// <summary>
        /// Inclui os produtos informados na requisição do almoxarifado.
        /// </summary>
        /// <param name="objConexao">Conexão para execução do procedimento.</param>
        /// <param name="objAlmoxarifado">Instância do almoxarifado a ser utilizado.</param>
        /// <param name="listProd_Pkey">Chaves dos produtos.</param>
        public static DataTable Incluir(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, IEnumerable<String> listProd_Pkey)
        {
            // The product list is sent as one comma-separated string, so the procedure is expected
            // to split it itself; the result table comes from its first result set.
            Stored_Procedure objSP = _Montar_SP("sp_clsAlmoxarifado_Requisicao_Produto_Incluir", objAlmoxarifado, listProd_Pkey);

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                return objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Remove os produtos informados da requisição do almoxarifado.
        /// </summary>
        /// <param name="objConexao">Conexão para execução do procedimento.</param>
        /// <param name="objAlmoxarifado">Instância do almoxarifado a ser utilizado.</param>
        /// <param name="listProd_Pkey">Chaves dos produtos.</param>
        public static void Remover(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, IEnumerable<String> listProd_Pkey)
        {
            // Uses the same parameter building as Incluir; no rows are returned.
            Stored_Procedure objSP = _Montar_SP("sp_clsAlmoxarifado_Requisicao_Produto_Remover", objAlmoxarifado, listProd_Pkey);

            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        private static Stored_Procedure _Montar_SP(String sNome, clsAlmoxarifado objAlmoxarifado, IEnumerable<String> listProd_Pkey)
        {
            // The stock room is validated before the list is joined, so a missing stock room fails
            // even when the product list is empty.
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));

            // A null list and a list holding only blank entries both become an empty string, which
            // is still sent to the procedure. Entries are trimmed, and blank ones are dropped so
            // no empty item lands between commas; for example, " a ", "", "b" becomes "a,b".
            // Duplicates are not removed.
            String sProd_Pkeys = listProd_Pkey == null
                ? String.Empty
                : String.Join(",", listProd_Pkey.Where(p => !String.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));

            Stored_Procedure objSP = new Stored_Procedure(sNome);

            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            // VarChar with no explicit size carries the whole joined string; keys are not checked
            // as Guids on this side.
            objSP.Adicionar_Parametro("@prod_pkeys", SqlDbType.VarChar, sProd_Pkeys);

            return objSP;
        }
    }
}
