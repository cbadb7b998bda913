/*
 * Ends the current logon. When no user is logged on it stops with an error. Otherwise it closes
 * the remote session over an admin connection, clears the logged-on user and reports success in
 * green.
 */
using System;

namespace JalvoTra.Objetos
{
    public class Cmd_caltarix_logoff : Cmd_Base
    {
        #region "Subrotinas"
        public void Processar_Comando()
        {
            if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado == null)
            {
                Util.Exibir_Erro(Idiomas.Idioma.UsuarioNaoLogado);
                return;
            }

            CALTARIX.ConexaoSqlClient cnt = null;
            try
            {
                cnt = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                BriveVan.Global.GlobalUtil.Sessao.Encerrar_Sessao(cnt);
                BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
                // The connection is released only after the session is closed and the user is
                // cleared.
                cnt.Fechar_e_Rollback();
                Util.Exibir_Texto(ConsoleColor.Green, "Logoff bem sucedido. Sessão remota encerrada e terminal de volta ao modo anônimo");
                Console.WriteLine();
            }
            catch (Exception ex)
            {
                // A failure while releasing the connection is ignored, so the error shown is
                // always the original exception.
                try
                {
                    cnt.Fechar_e_Rollback();
                }
                catch
                {
                }

                Util.Exibir_Erro(ex);
            }
        }
        #endregion
    }
}
