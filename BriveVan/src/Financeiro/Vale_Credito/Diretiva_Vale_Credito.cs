/*
 * Decides whether a directive code, such as the three constants for issuing, cancelling or
 * transferring a credit voucher, is allowed: a database check runs first, and a restriction
 * validation runs only when the database refuses.
 */
using System.Data;

using CALTARIX;

using BriveVan._Util;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Vale_Credito {
  internal static class Diretiva_Vale_Credito {
    public const string cntEmitir = "DRTV_FIN_VALE_CREDITO_EMITIR";
    public const string cntCancelar = "DRTV_FIN_VALE_CREDITO_CANCELAR";
    public const string cntTransferir = "DRTV_FIN_VALE_CREDITO_TRANSFERIR";

    public static bool Permitir(string sDiretiva, string sChamador) {
      CALTARIX.ConexaoSqlClient myConexao = null;
      bool myDBPermite;
      try {
        myConexao = new(Util.Logon.String_Conexao);
        myDBPermite = Util.Seguranca.Possui_Acesso(myConexao, sDiretiva);
      } finally {
        // Only an open connection is closed, so the finally block does not fail when the
        // constructor threw and myConexao is still null.
        if ((myConexao is not null) && (myConexao.Estado_Conexao == ConnectionState.Open))
          myConexao.Fechar();
      }
      // A false database answer falls through to clsRestricoes, and its Validar result becomes the
      // answer.
      if (myDBPermite)
        return true;
      clsRestricoes myRestricao = new();
      myRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sDiretiva);
      return myRestricao.Validar(string.Empty, string.Empty, sChamador, "", null);
    }
  }
}
