using System;
using DevExpress.XtraBars.Docking;
using BriveVan.Chat;
using BriveVan.Negocios.Chat;

namespace BriveVan
{
    /// <summary>
    /// The chat panel of the main window: when the window is shown the chat context gets the logged user, the session
    /// and its transport (the database); Ctrl+Shift+C opens the panel; closing the window clears the context.
    /// </summary>
    public static class mdiPrincipal_Chat
    {
        private static mdiPrincipal myMDI;

        internal static void Iniciar(mdiPrincipal mdiPrincipal)
        {
            myMDI = mdiPrincipal;

            Chat_Contexto.Transporte = new Chat_Transporte_Banco(Util.Logon.String_Conexao);
            Chat_Contexto.Sessao_ID = Convert.ToInt32(Util.Sessao.Sessao_Atual.ID);
            Chat_Contexto.Usuario_ID = Util.Logon.Usuario_Logado.ID;

            mdiPrincipal.uscChat_Painel.CALTARIX_Fechar_Solicitado += Painel_Fechar_Solicitado;
        }

        /// <summary>
        /// True when the shortcut was taken: the chat is active and its panel is shown.
        /// </summary>
        internal static bool Abrir_Pelo_Atalho()
        {
            if (myMDI == null || !Chat_Contexto.Ativo)
                return false;

            myMDI.dockPanel_Chat.Show();
            return true;
        }

        internal static void Encerrar()
        {
            if (myMDI != null)
                myMDI.uscChat_Painel.CALTARIX_Fechar_Solicitado -= Painel_Fechar_Solicitado;

            myMDI = null;
            Chat_Contexto.Limpar();
        }

        private static void Painel_Fechar_Solicitado(object sender, EventArgs e)
        {
            myMDI?.dockPanel_Chat.HideImmediately();
        }
    }
}
