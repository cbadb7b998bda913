/*
 * Loads the attachments of one purchase order. It runs a stored procedure with the order ID and
 * takes an attachment ID from each returned row. For each ID it builds an attachment object on a
 * new connection from the global logon string, loads it, then closes and drops that connection.
 * Errors are returned, not thrown, and a failure partway through leaves myAnexos partly filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Global;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Anexos : ClasseBaseConexao
  {
    public Exception Carregar(clsPedido_Compra objPedido_Compra)
    {
      try
      {
        Stored_Procedure sp = new Stored_Procedure("sp_Pedido_Compra_Anexos_Carregar");
        sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido_Compra.ID);
        myConexao.Carregar_Stored_Procedure(sp);

        myAnexos = new List<clsPedido_Compra_Anexo>();

        foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
        {
          clsPedido_Compra_Anexo objCompra_Anexo = new clsPedido_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual,
                                                                              GlobalUtil.Logon.String_Conexao);
          objCompra_Anexo.ID = dr["pdcan_id"].ToString();
          objCompra_Anexo.Carregar();
          // Closes and clears the attachment's own connection so the stored objects hold no open
          // connection. Download_Anexos opens a new repository connection for each attachment.
          objCompra_Anexo.Conexao.Fechar();
          objCompra_Anexo.Conexao = null;
          myAnexos.Add(objCompra_Anexo);
        }

        return null;
      }
      catch (Exception e)
      {
        return e;
      }
    }
  }
}
