/*
 * Hosts an administration tab control whose pages are filled lazily. The Load handler runs its
 * setup once: it shows the secure-machines page only for users with that access. On a non-secure
 * machine with an emergency request ID, it also hides the other three pages and passes the ID to
 * the secure-machines control. Later, the versions, hosts and uploads pages refresh only when
 * selected, and Possui_Acesso lets callers check access beforehand.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using CALTARIX;

using BriveVan.Objetos ;
using BriveVan.Negocios ;


namespace ValroZa.Administracao
{
    public partial class uscAdministracao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set on the first Load so that setup runs once even if Load fires again.
        /// </summary>
        private bool myCarregado = false;

        public uscAdministracao()
        {
            InitializeComponent();

            this.Load += (s, e) =>
                         {
                             if (myCarregado)
                                 return;

                             myCarregado = true;

                             xtraTabPage_Maquinas_Seguras.PageVisible = Util.Logon.Acesso_Maquinas_Seguras;

                             if (!Util.Logon.Maquina_Segura && Util.Logon.Pedido_Emergencia_ID != null)
                             {
                                 xtraTabPage_Versoes    .PageVisible = false;
                                 xtraTabPage_Hosts      .PageVisible = false;
                                 xtraTabPage_Uploads    .PageVisible = false;

                                 uscAdministracao_Maquinas_Seguras1.Definir_Emergencia(Util.Logon.Pedido_Emergencia_ID.Value);
                             }

                             if (Util.Logon.Acesso_Maquinas_Seguras) uscAdministracao_Maquinas_Seguras1.Atualizar();
                             // Only the selected page is loaded here. The designer selects the
                             // secure-machines page, so the other pages normally wait for
                             // SelectedPageChanged.
                             if (xtraTabControl_Administracao.SelectedTabPage == xtraTabPage_Versoes) uscUpdater_Versoes1.Carregar();
                             if (xtraTabControl_Administracao.SelectedTabPage == xtraTabPage_Hosts  ) uscAdministracao_Hosts1.Atualizar();
                             if (xtraTabControl_Administracao.SelectedTabPage == xtraTabPage_Uploads) uscAdministracao_Uploads1.Atualizar();

        
                         };
    
            #region Eventos
            uscUpdater_Versoes1.Habilitar_Gerencia();

            xtraTabControl_Administracao.SelectedPageChanged += (s, e) =>
            {
                if (e.Page == xtraTabPage_Versoes) uscUpdater_Versoes1.Carregar();
                if (e.Page == xtraTabPage_Hosts) uscAdministracao_Hosts1.Atualizar();
                if (e.Page == xtraTabPage_Uploads) uscAdministracao_Uploads1.Atualizar();
            } ;
            #endregion

        }

        /// <summary>
        /// Requires the secure-machines permission plus either a secure machine or an emergency
        /// request ID. For example, a non-secure machine without a request ID returns false even
        /// with the permission.
        /// </summary>
        internal static bool Possui_Acesso()
        {
            if (Util.Logon.Maquina_Segura || Util.Logon.Pedido_Emergencia_ID != null)
                return Util.Logon.Acesso_Maquinas_Seguras;
            return false;
        }
    }
}
