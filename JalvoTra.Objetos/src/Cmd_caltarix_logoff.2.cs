/*
 * Ends the current user's session. With nobody logged on it only prints an error. Otherwise it
 * asks GlobalUtil.Sessao to end the session over a new connection and clears Usuario_Logado, which
 * returns the terminal to anonymous mode.
 */
using BriveVan.Global;
using System;

namespace JalvoTra.Objetos {
    public class Cmd_caltarix_logoff : Cmd_Base {

        public void Processar_Comando() {
            if (GlobalUtil.Logon.Usuario_Logado == null) {
                Util.Exibir_Erro(Idiomas.Idioma.UsuarioNaoLogado);
                return;
            }

            EVRANO.ConexaoSqlClient cn = null;
            try {
                cn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                GlobalUtil.Sessao.Encerrar_Sessao(cn);
                GlobalUtil.Logon.Usuario_Logado = null;

                // The connection is released through Fechar_e_Rollback on success as well as in
                // the error path.
                cn.Fechar_e_Rollback();

                Util.Exibir_Texto(ConsoleColor.Green, "Logoff bem sucedido. Sessão remota encerrada e terminal de volta ao modo anônimo");
                Console.WriteLine();
            }
            catch (Exception ex) {
                try { cn.Fechar_e_Rollback(); }
                catch { }
                Util.Exibir_Erro(ex);
            }
        }
    }
}
