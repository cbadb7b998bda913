/*
 * Copies each loaded attachment of the purchase order from its file repository into a local folder
 * and collects the local paths of the files that arrived. It walks myAnexos, which Carregar must
 * fill first. Each attachment opens its own repository connection, chosen by the attachment's
 * path, and closes it in finally. The first failure, returned or thrown, stops the loop and is
 * returned, and files already copied stay in the list.
 */
using System;
using System.Collections.Generic;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Anexos : ClasseBaseConexao
  {
    public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
    {
      listArquivos_Baixados = new List<string>();
      Exception excReturn = null;

      // Adds a missing trailing backslash so that plain concatenation gives valid paths, e.g.
      // "C:\Temp" becomes "C:\Temp\", and with "nota" and ".pdf" that gives "C:\Temp\nota.pdf".
      if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
      {
        sCaminho_Local_Destino += @"\";
      }

      foreach (clsPedido_Compra_Anexo attx in myAnexos)
      {
        ConexaoSqlClient connCOnexao = null;
        try
        {
          connCOnexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, attx.Caminho);

          excReturn = Repositorio.Download_Arquivo(connCOnexao,
                                                              attx.Caminho,
                                                              attx.Arquivo + attx.Extensao,
                                                              sCaminho_Local_Destino);

          if (excReturn == null)
          {
            listArquivos_Baixados.Add(sCaminho_Local_Destino + attx.Arquivo + attx.Extensao);
          }
          else
          {
            // Stops at the first failed download and keeps that error as the result.
            break;
          }
        }
        catch (Exception e)
        {
          excReturn = e;
          break;
        }
        finally
        {
          try
          {
            connCOnexao.Fechar();
          }
          catch
          {
            // Do noting...
          }
        }
      }
      
      return excReturn;
    }
  }
}
