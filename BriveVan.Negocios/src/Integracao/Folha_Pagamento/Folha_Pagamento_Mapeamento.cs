/*
 * Runs one procedure that fills in, from earlier classifications of the same payee, the lines
 * still without one, and reports through iPreenchidas how many it filled. It follows the import's
 * pattern: an optional caller connection, a transaction begun and committed here, rollback on
 * failure, and the exception returned instead of thrown.
 */
using CALTARIX;
using System;
using System.Data;

namespace BriveVan.Negocios.Integracao.Folha_Pagamento
{
    public static class Folha_Pagamento_Mapeamento
    {
        //Aplica ao que ainda não tem classificação o que o escritório já usou para
        //favorecido igual.
        public static Exception Sugerir_Historico(out int iPreenchidas, ConexaoSqlClient objConexao = null)
        {
            iPreenchidas = 0;

            bool bConexao_Local = false;
            bool bTransacao_Aberta = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bConexao_Local = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Sugerir_Historico");
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The count comes from the Preenchidas column of the first row; iPreenchidas stays
                // 0 when the call fails.
                iPreenchidas = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Preenchidas"]);
                objSP.Retorno_DataSet.Dispose();

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Aberta)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                return ex;
            }
            finally
            {
                // Only a connection created here is closed; the caller's stays open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Local)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
