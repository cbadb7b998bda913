/*
 * Wraps a cadastral extension editor for a client record and fills the parent container with it.
 * On construction the editor is set up for clients using a SQL connection built from the logon
 * connection string, and that connection is closed as soon as setup finishes. Carregar, Salvar and
 * Limpar forward to the editor, reading from or writing to the Extensao_Cadastral of the client
 * supplied through Cliente.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Resources;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{   
    public class uscCad_Cliente_Dicionario : UserControl
    {

        clsCliente myCliente;
        /// <summary>
        /// Rercebe o objeto cliente
        /// </summary>
        public clsCliente Cliente 
        {
            // The property is write-only, and Carregar and Salvar dereference the stored client,
            // so it must be set before either is called or they throw a NullReferenceException.
            set { myCliente = value; }
        }

        /// <summary>
        /// Recebe o CALTARIX_CadastroCRUD da primeira página
        /// </summary>
        public BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();

        private System.ComponentModel.IContainer components = null;
        
        public uscCad_Cliente_Dicionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            myExtensao.Inicializar_Extensao_Cliente(myConexao);

            this.Controls.Add(myExtensao);

            // The connection is used only during setup; Carregar and Salvar never pass it to the
            // editor.
            myConexao.Fechar();            
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(myCliente.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myCliente.Extensao_Cadastral);
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscCad_Fornecedor_Dicionario";
            this.Size = new System.Drawing.Size(716, 488);
            this.ResumeLayout(false);
        }
    }
}
