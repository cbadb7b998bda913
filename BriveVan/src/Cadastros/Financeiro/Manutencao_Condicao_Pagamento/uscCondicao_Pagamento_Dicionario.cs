/*
 * Wraps a CALTARIXExtensaoCadastral editor for the Extensao_Cadastral of one payment condition. At
 * construction it opens a connection from the logon connection string and lets the extension set
 * itself up for payment conditions. It then adds the extension to fill this control and closes the
 * connection. Callers must assign Condicao_Pagamento before Carregar or Salvar, which read and
 * write that object's Extensao_Cadastral. Limpar clears only the editor.
 */
using BriveVan.Componentes.CALTARIXExtensaoCadastral;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public partial class uscCondicao_Pagamento_Dicionario : UserControl
    {
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            set { this.myCondicao_Pagamento = value; }
        }

        public Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Condicao_Pagamento { get; set; }

        /// <summary>
        /// Set only through the write-only Condicao_Pagamento property. It is null until assigned,
        /// and Carregar and Salvar dereference it.
        /// </summary>
        private clsCondicao_Pagamento myCondicao_Pagamento;

        private CALTARIXExtensaoCadastral myExtensao = new CALTARIXExtensaoCadastral();

        public uscCondicao_Pagamento_Dicionario()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            myExtensao.Dock = DockStyle.Fill;

            // The connection is used only during setup and is closed once the extension has been
            // initialised and added.
            CALTARIX.ConexaoSqlClient myCNX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.myExtensao.Inicializar_Extensao_Condicao_Pagamento(myCNX);

            this.Controls.Add(myExtensao);

            myCNX.Fechar();
        }

        public void Limpar()
        {
            this.myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(myCondicao_Pagamento.Extensao_Cadastral);
        }

        public void Salvar()
        {
            this.myExtensao.CALTARIX_Salvar(myCondicao_Pagamento.Extensao_Cadastral);
        }

        public void Validar(clsRestricoes objRestricoes)
        {
        }
    }
}
