using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public class uscCad_Fornecedor_Dicionario : UserControl
    {
        private clsFornecedor myFornecedor;

        public clsFornecedor Fornecedor
        {
            set
            {
                myFornecedor = value;
            }
        }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();

        public uscCad_Fornecedor_Dicionario()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Fornecedor(objConexao);

            this.Controls.Add(myExtensao);

            objConexao.Fechar();
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(myFornecedor.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myFornecedor.Extensao_Cadastral);
        }

        public void Validar(clsRestricoes objRestricoes)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uscCad_Fornecedor_Dicionario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscCad_Fornecedor_Dicionario";
            this.Size = new System.Drawing.Size(716, 488);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
