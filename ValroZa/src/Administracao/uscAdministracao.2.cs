/*
 * Hosts a tab control with a machines page and a versions page, and sets them up from the logon
 * state on the first load. That first load may hide either page, may put the machines control into
 * emergency mode, and refreshes it when access allows. The version list loads only while its page
 * is selected.
 */
using DevExpress.XtraEditors;

namespace ValroZa.Administracao
{
    public partial class uscAdministracao : XtraUserControl
    {
        /// <summary>
        /// Makes the Load handler's setup run only on its first call.
        /// </summary>
        private bool myCarregado = false;
        public uscAdministracao()
        {
            InitializeComponent();

            this.Load += (s, e) =>
            {
                if (myCarregado == true)
                    return;
                myCarregado = true;

                xtraTabPage_Maquinas_Seguras.PageVisible = Util.Logon.Acesso_Maquinas_Seguras;

                // Without a secure machine but with an emergency request ID, the versions page is
                // hidden and the ID is passed on; the cast cannot fail because null was ruled out.
                if (!Util.Logon.Maquina_Segura && Util.Logon.Pedido_Emergencia_ID != null)
                {
                    xtraTabPage_Versoes.PageVisible = false;
                    uscAdministracao_Maquinas_Seguras1.Definir_Emergencia((int)Util.Logon.Pedido_Emergencia_ID);
                }

                if (Util.Logon.Acesso_Maquinas_Seguras)
                    uscAdministracao_Maquinas_Seguras1.Atualizar();
                // Covers a versions page already selected at load, for which SelectedPageChanged
                // would not fire.
                if (xtraTabControl_Administracao.SelectedTabPage == xtraTabPage_Versoes)
                    uscUpdater_Versoes1.Carregar();
            };

            uscUpdater_Versoes1.Habilitar_Gerencia();

            xtraTabControl_Administracao.SelectedPageChanged += (s, e) =>
            {
                if (e.Page == xtraTabPage_Versoes)
                    uscUpdater_Versoes1.Carregar();
            };
        }

        /// <summary>
        /// Requires machines access plus either a secure machine or a pending emergency request ID.
        /// </summary>
        internal static bool Possui_Acesso() =>
            (Util.Logon.Maquina_Segura || Util.Logon.Pedido_Emergencia_ID != null) &&
            Util.Logon.Acesso_Maquinas_Seguras;
    }
}
