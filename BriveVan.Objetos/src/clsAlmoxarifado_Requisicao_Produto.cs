/*
 * Sends an almoxarifado key and a list of product keys to one of two stored procedures on a
 * connection the caller supplies. Incluir returns the first table the procedure produces, and
 * Remover returns nothing. Both build their call through _Montar_SP, which checks the almoxarifado
 * and packs the product keys into one string. Errors raised while the procedure runs are rethrown
 * through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
  public static class clsAlmoxarifado_Requisicao_Produto
  {
    public static DataTable Incluir(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, IEnumerable<string> listProd_Pkey)
    {
      // _Montar_SP runs before the try block, so a Pkey that is not a GUID raises Guid.Parse's
      // FormatException directly and it is not translated.
      Stored_Procedure objSP = _Montar_SP("sp_clsAlmoxarifado_Requisicao_Produto_Incluir", objAlmoxarifado, listProd_Pkey);
      try
      {
        objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        // Only the first table is returned; any further tables in the DataSet are ignored.
        return objSP.Retorno_DataSet.Tables[0];
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    public static void Remover(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, IEnumerable<string> listProd_Pkey)
    {
      Stored_Procedure objSP = _Montar_SP("sp_clsAlmoxarifado_Requisicao_Produto_Remover", objAlmoxarifado, listProd_Pkey);
      try
      {
        objConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    private static Stored_Procedure _Montar_SP(string sNome, clsAlmoxarifado objAlmoxarifado, IEnumerable<string> listProd_Pkey)
    {
      if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
      // A null list gives an empty string, and blank entries are dropped while the others are
      // trimmed: [" a1 ", "", "b2"] becomes "a1,b2".
      string sPrd_Pkeys = listProd_Pkey == null ? string.Empty : string.Join(",", listProd_Pkey.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
      Stored_Procedure objSP = new Stored_Procedure(sNome);
      objSP.Adicionar_Parametro("@almx_pkey",  SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
      objSP.Adicionar_Parametro("@prod_pkeys", SqlDbType.VarChar, sPrd_Pkeys);
      return objSP;
    }
  }
}
