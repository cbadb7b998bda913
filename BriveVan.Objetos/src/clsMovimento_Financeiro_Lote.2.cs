namespace BriveVan.Objetos
{
  using CALTARIX;
  using CALTARIX.Exceptions;

  using System;

  /// <summary>
  /// Gerenciamento de lote dos movimentos financeiros.
  /// </summary>
  public static class clsMovimento_Financeiro_Lote
  {
    #region Métodods Públicos

    /// <summary>
    /// Pega o próximo lote. Deve ser chamado dentro da transação de baixa.
    /// </summary>
    /// <param name="objConexao">Conexão na transação.</param>
    /// <returns>Próximo lote</returns>
    public static int Pegar_Proximo(ConexaoSqlClient objConexao)
    {
      // Requires a connection with an open transaction, so the number is taken inside the posting
      // and is undone with it if the posting rolls back.
      Stored_Procedure objStored_Procedure;
      int intResult;

      // EXCEPTIONS
      if (objConexao == null)
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conexao"));
      }
      if (objConexao.Transacao == null)
      {
        throw new InvalidOperationException("clsMovimento_Financeiro_Lote.Pegar_Proximo deve ser chamado dentro da transação da baixa.");
      }

      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Financeiro_Lote_Pegar_Proximo");
      // EXECUTA
      try
      {
        // Runs on the caller's connection so the call joins that transaction.
        objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Query);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
      // Expects the procedure to return at least one row with a Lote column; an empty result
      // throws here.
      intResult = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Lote"]);
      objStored_Procedure.Retorno_DataSet.Dispose();

      // RETORNO
      return intResult;
    }

    #endregion
  }
}
