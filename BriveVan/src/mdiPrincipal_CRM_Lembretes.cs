using System;
using DevExpress.XtraBars.Docking;

namespace BriveVan
{
    /// <summary>
    /// The reminders panel of the main window: started when the window is shown (the logged user's employee and the
    /// connection), closed with it. The panel's own close button hides its dock panel.
    /// </summary>
    public static class mdiPrincipal_CRM_Lembretes
    {
        private static mdiPrincipal myMDI;

        internal static void Iniciar(mdiPrincipal mdiPrincipal)
        {
            myMDI = mdiPrincipal;

            if (Util.Logon.Usuario_Logado?.Funcionario == null)
                return;

            mdiPrincipal.uscCRM_Lembretes_Painel.Configurar(Util.Logon.Usuario_Logado.Funcionario.ID, Util.Logon.String_Conexao);
            mdiPrincipal.uscCRM_Lembretes_Painel.CALTARIX_Fechar_Solicitado += Painel_Fechar_Solicitado;
            _ = mdiPrincipal.uscCRM_Lembretes_Painel.Carregar(null);
        }

        internal static void Encerrar()
        {
            if (myMDI != null)
                myMDI.uscCRM_Lembretes_Painel.CALTARIX_Fechar_Solicitado -= Painel_Fechar_Solicitado;

            myMDI = null;
        }

        private static void Painel_Fechar_Solicitado(object sender, EventArgs e)
        {
            myMDI?.dockPanel_Lembretes.HideImmediately();
        }
    }
}
