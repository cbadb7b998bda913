/*
 * Edits one release request: the caller sets Solicitacao and calls Carregar, which reloads the
 * request by ID into a private copy shown by the embedded control; Salvar writes the control's
 * edits back, saves that copy and closes with OK.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using BriveVan.Objetos;
using BriveVan.Negocios;
using BriveVan.Componentes.Extensoes; 

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    public partial class frmLiberacao_Dados : XtraForm
    {
        /// <summary>
        /// Only its ID is read; it must be set before Carregar, or that call fails on null.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Solicitacao { private get; set; } = null;

        clsPedido_Venda_Solicitacao_Liberacao mySolicitacao;

        uscSolicitacao_Liberacao_Dados myDados = new uscSolicitacao_Liberacao_Dados();


        public frmLiberacao_Dados()
        {
            InitializeComponent();
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Nenhuma, this.Salvar, false);

            myDados.Dock = DockStyle.Fill;
            this.Controls.Add(myDados);
        }

        public void Carregar()
        {
            var myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            mySolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, myConexao);
            // The copy is a new object loaded by ID, so edits never touch the caller's instance.
            mySolicitacao.ID = this.Solicitacao.ID;
            mySolicitacao.Carregar();

            myDados.Solicitacao_Liberacao = this.mySolicitacao;
            myDados.Carregar();

            myConexao.Fechar();
        }

        private void Salvar()
        {
            var myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Runs first so the control's values reach mySolicitacao before it is saved.
            myDados.Salvar();

            // A new connection is needed because the one used in Carregar was already closed.
            mySolicitacao.Conexao = myConexao;
            mySolicitacao.Salvar();

            myConexao.Fechar();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
