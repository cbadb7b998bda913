/*
 * Uploads local files as attachments of an email. It opens a connection to the email account's
 * attachment repository and starts a transaction on both that connection and the main one. Each
 * file is stored in a per-account, per-email folder, and an attachment record is inserted through
 * the main connection. The method commits both transactions only if every upload succeeded, and
 * otherwise rolls both back. Email_Conta must already be loaded by Carregar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Email_Interno : ClasseBaseConexao
  {
    public Exception Upload_Anexo(clsEmail objEmail, List<string> listArquivos_Origem)
    {
      ConexaoSqlClient connSegura = null;
      try
      {
        // A failure to get the repository connection returns before any transaction starts.
        connSegura = Repositorio.Pegar_Conexao_Por_ID(myConexao, this.Email_Conta.Repositorio_Anexos.ID);
      }
      catch (Exception e)
      {
        return e;
      }

      try
      {
        connSegura.Transacao_Begin();
        this.myConexao.Transacao_Begin();

        Exception excErro = null;
        foreach (string arquivoOrigem in listArquivos_Origem)
        {
          // The folder is the repository unit, used as-is, plus ANEXOS\EMAIL\<account ID>\<email
          // ID>\, e.g. unit "R:\", account 3 and email 42 give "R:\ANEXOS\EMAIL\3\42\".
          string pastaRepositorio = Email_Conta.Repositorio_Anexos.Unidade_Completa +
                                    @"ANEXOS\EMAIL\" + Email_Conta.ID + @"\" +
                                    objEmail.ID + @"\";

          excErro = Repositorio.Upload_Arquivo(connSegura,
                                               arquivoOrigem,
                                               pastaRepositorio);

          // The attachment record is written only after its file upload succeeded, inside the main
          // transaction.
          if (excErro == null)
          {
            clsEmail_Anexo objAnexo = new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            objAnexo.Email = objEmail;
            objAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(arquivoOrigem);
            objAnexo.Arquivo_Extensao = Path.GetExtension(arquivoOrigem);
            objAnexo.Arquivo_Caminho = pastaRepositorio;
            objAnexo.Inserir();
          }
          else
          {
            break;
          }
        }

        // An empty file list leaves excErro null, so both transactions commit with nothing
        // written.
        if (excErro == null)
        {
          connSegura.Transacao_Commit(false);
          this.myConexao.Transacao_Commit(false);
        }
        else
        {
          connSegura.Transacao_Rollback();
          this.myConexao.Transacao_Rollback();
        }

        return excErro;
      }
      catch (Exception e)
      {
        // Each rollback is tried on its own, so a failure in the first does not stop the second,
        // and the original exception is returned.
        try
        {
          connSegura.Transacao_Rollback();
        }
        catch
        {
          // Do nothing...
        }

        try
        {
          myConexao.Transacao_Rollback();
        }
        catch
        {
          // Do nothing...
        }

        return e;
      }
    }
  }
}
