/*
 * Reads and saves a supplier's Pix data through two stored procedures on a connection passed in by
 * the caller, who keeps control of opening and closing it. Carregar returns the first result table
 * for a supplier key, and Salvar writes the type, the key and the user ID, sending no values for
 * an unset type.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public static class clsFornecedor_Pix
    {
        public static DataTable Carregar(ConexaoSqlClient objConexao, string sFornecedor_ID)
        {
            //carrega
            Stored_Procedure cmd = new Stored_Procedure("sp_clsFornecedor_Pix_Carregar");
            cmd.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sFornecedor_ID);
            try
            {
                objConexao.Carregar_Stored_Procedure(cmd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Returns the first table of the result set to the caller, who keeps it; the DataSet
            // is not disposed here.
            return cmd.Retorno_DataSet.Tables[0];
        }

        public static void Salvar(ConexaoSqlClient objConexao, string sFornecedor_ID, int iTipo, string sChave, string sUsuario_ID)
        {
            //salva
            Stored_Procedure cmd = new Stored_Procedure("sp_clsFornecedor_Pix_Salvar");
            cmd.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sFornecedor_ID);
            // A type of zero or less is treated as unset and written as NULL; for example, iTipo =
            // 0 sends DBNull.
            if (iTipo > 0)
                cmd.Adicionar_Parametro("@fopx_tipo", SqlDbType.TinyInt, iTipo);
            else
                cmd.Adicionar_Parametro("@fopx_tipo", SqlDbType.TinyInt, System.DBNull.Value);
            // A null key is sent as an empty string, not as NULL.
            cmd.Adicionar_Parametro("@fopx_chave", SqlDbType.VarChar, sChave ?? string.Empty);
            cmd.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sUsuario_ID);
            try
            {
                objConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
