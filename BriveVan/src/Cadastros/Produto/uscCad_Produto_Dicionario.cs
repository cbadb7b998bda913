/*
 * Hosts one product-configured extension-registration component that fills this control. Limpar,
 * Carregar and Salvar forward to that component, and the last two hand it the Extensao_Cadastral
 * of the product assigned through the write-only Produto property. Produto must be set before
 * Carregar or Salvar, since both read it without a null check.
 */
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    public class uscCad_Produto_Dicionario : System.Windows.Forms.UserControl
    {
        private clsProduto myProduto;
        private System.ComponentModel.IContainer components;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        public clsProduto Produto
        {
            set { myProduto = value; }
        }

        BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();

        public uscCad_Produto_Dicionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            myExtensao.Dock = System.Windows.Forms.DockStyle.Fill;
            // The connection exists only to set up the extension and is closed right after setup
            // returns.
            ConexaoSqlClient xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Produto(xConexao);
            // Adding the extension as a child control means base.Dispose also disposes it.
            this.Controls.Add(myExtensao);
            xConexao.Fechar();
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(myProduto.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myProduto.Extensao_Cadastral);
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Produto_Dicionario));
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.SuspendLayout();
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Produto_Dicionario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscCad_Produto_Dicionario";
            this.ResumeLayout(false);
        }
    }
}
