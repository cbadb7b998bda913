/*
 * Hosts an extension-fields editor inside a user control that fills its parent, and binds it to a
 * price list. The constructor opens a connection, initializes the editor for price lists, adds it
 * and closes the connection. A caller assigns Lista_Preco, then Carregar fills the editor from
 * that list's Extensao_Cadastral and Salvar writes it back.
 */
using System.Windows.Forms;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    public class uscLista_Preco_Dicionario : UserControl
    {
        /// <summary>
        /// Only set through Lista_Preco, which has no getter.
        /// </summary>
        private BriveVan.Objetos.clsLista_Preco myLista_Preco;

        public BriveVan.Objetos.clsLista_Preco Lista_Preco
        {
            set
            {
                myLista_Preco = value;
            }
        }

        private BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();
        private System.ComponentModel.IContainer components = null;

        public uscLista_Preco_Dicionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            // This connection is used only while the editor initializes and is closed once the
            // editor is added.
            var locConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Lista_Preco(locConexao);
            this.Controls.Add(myExtensao);
            locConexao.Fechar();
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            // Lista_Preco must be assigned first, since myLista_Preco is dereferenced without a
            // null check.
            myExtensao.CALTARIX_Carregar(myLista_Preco.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myLista_Preco.Extensao_Cadastral);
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
            SuspendLayout();
            // 
            // uscLista_Preco_Dicionario
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "uscCad_Fornecedor_Dicionario";
            Size = new System.Drawing.Size(716, 488);
            ResumeLayout(false);
        }
    }
}
