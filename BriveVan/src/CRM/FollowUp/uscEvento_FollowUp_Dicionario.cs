/*
 * Hosts an extension-field editor for a follow-up event and fills the whole control with it. The
 * editor is set up for follow-up events through a short-lived connection when the control is
 * built. The event must then be given through Evento_FollowUp before Carregar or Salvar, which
 * read from or write to its Extensao_Cadastral.
 */
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXExtensaoCadastral;

namespace BriveVan.CRM.FollowUp
{
    public partial class uscEvento_FollowUp_Dicionario : System.Windows.Forms.UserControl
    {
        #region Propriedades

        private clsEvento_FollowUp myEvento_FollowUp;

        /// <summary>
        /// Write-only: the event can be set from outside but not read back.
        /// </summary>
        public clsEvento_FollowUp Evento_FollowUp { set => myEvento_FollowUp = value; }
        #endregion

        #region Variaveís
        private BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new CALTARIXExtensaoCadastral();
        #endregion
        public uscEvento_FollowUp_Dicionario()
        {
            InitializeComponent();

            Inicializar_Componentes();

        }

        #region Componentes

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            // The connection is used only to set up the editor and is closed once the editor has
            // been added.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Evento_FollowUp(conexao);
            this.Controls.Add(myExtensao);
            conexao.Fechar();
        }
        #endregion

        #region Funções Públicas

        /// <summary>
        /// Limpa os dados da tela.
        /// </summary>
        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carregar os dados.
        /// </summary>
        public void Carregar()
        {
            // Dereferences the stored event, so Evento_FollowUp must be set before this call and
            // before Salvar.
            myExtensao.CALTARIX_Carregar(myEvento_FollowUp.Extensao_Cadastral);
        }

        /// <summary>
        /// Salvar os dados.
        /// </summary>
        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myEvento_FollowUp.Extensao_Cadastral);
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {

        }
        #endregion
    }
 }
