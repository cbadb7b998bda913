/*
 * Builds the internal purchase-order email. It runs the configured query as a stored procedure
 * with the order ID and resolves the template against the first row returned. It needs a
 * successful Carregar first, because that call sets myQuery and myTemplate. Errors are returned,
 * not thrown.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Email_Interno : ClasseBaseConexao
  {
    public Exception Gerar_Email(clsPedido_Compra objPedido, out clsEmail objEmail)
    {
      // objEmail is assigned before the try, so callers receive a non-null object even when an
      // error is returned.
      objEmail = new clsEmail(this.mySessao, this.myConexao);
      try
      {
        // Only the first space-separated word is used as the procedure name, e.g. "sp_X @ID" gives
        // "sp_X", and the text after it is ignored.
        string[] lcl_sSPLIT = myQuery.Transact_SQL.Split(' ');
        Stored_Procedure lcl_sCMD = new Stored_Procedure(lcl_sSPLIT[0]);
        lcl_sCMD.Adicionar_Parametro("@ID", SqlDbType.Int, objPedido.ID);
        this.myConexao.Carregar_Stored_Procedure(lcl_sCMD);
        if (lcl_sCMD.Retorno_DataSet.Tables[0].Rows.Count > 0)
        {
          myTemplate.Conexao = myConexao;
          objEmail = myTemplate.Resolver_Template(lcl_sCMD.Retorno_DataSet.Tables[0].Rows[0]);
          return null;
        }
        else
        {
          return new Exception(string.Format(cntErro_Query_Sem_Retorno, objPedido.ID, myQuery.Transact_SQL));
        }
      }
      catch (Exception e)
      {
        return e;
      }
    }
  }
}
