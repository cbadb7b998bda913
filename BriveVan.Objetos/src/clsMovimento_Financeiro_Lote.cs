/*
 * Hands out the next batch number for financial movements from a stored procedure, and does so
 * only inside a transaction already open on the given connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;

namespace BriveVan.Objetos
{
    public static class clsMovimento_Financeiro_Lote
    {
        public static int Pegar_Proximo(ConexaoSqlClient objConexao)
        {
            if (objConexao == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conexao"));
            // A null connection, or one without a transaction, throws before the procedure runs.
            if (objConexao.Transacao == null)
                throw new InvalidOperationException("clsMovimento_Financeiro_Lote.Pegar_Proximo deve ser chamado dentro da transação da baixa.");

            Stored_Procedure oSP = new Stored_Procedure("sp_clsMovimento_Financeiro_Lote_Pegar_Proximo");
            try
            {
                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // The number is the Lote column from the first row of the first table.
            int iRetorno = Convert.ToInt32(oSP.Retorno_DataSet.Tables[0].Rows[0]["Lote"]);
            oSP.Retorno_DataSet.Dispose();
            return iRetorno;
        }
    }
}
