/*
 * A Windows Forms user control that fills its parent with one extension-registration component
 * tied to a service order. The constructor builds the layout, then initializes the component
 * against a new SQL connection that is closed once setup ends. An order must be given through Novo
 * or the setter before Carregar or Salvar, which pass the order header's Extensao_Cadastral to the
 * component.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public class uscOrdem_Servico_Dicionario : UserControl
    {
        private BriveVan.Negocios.Servicos.Ordem_Servico.Ordem_Servico myOrdem_Servico;

        public BriveVan.Negocios.Servicos.Ordem_Servico.Ordem_Servico Ordem_Servico
        {
            set { myOrdem_Servico = value; }
        }

        private BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao =
            new BriveVan.Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();

        private System.ComponentModel.IContainer components = null;

        public uscOrdem_Servico_Dicionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;
            // The connection serves only this setup step and is closed right after the component
            // is added.
            CALTARIX.ConexaoSqlClient oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Ordem_Servico(oConexao);
            this.Controls.Add(myExtensao);
            oConexao.Fechar();
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Novo(BriveVan.Negocios.Servicos.Ordem_Servico.Ordem_Servico ordem_servico)
        {
            myOrdem_Servico = ordem_servico;
        }

        /// <summary>
        /// Returns null on success; any exception is rethrown, never returned. It fails if no order
        /// was set beforehand.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                myExtensao.CALTARIX_Carregar(myOrdem_Servico.Cabecalho.Ordem_Servico.Extensao_Cadastral);
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as Carregar, but the component writes its fields into the order header's
        /// extension data.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myExtensao.CALTARIX_Salvar(myOrdem_Servico.Cabecalho.Ordem_Servico.Extensao_Cadastral);
                return null;
            }
            catch
            {
                throw;
            }
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "uscCad_Fornecedor_Dicionario";
            this.Size = new System.Drawing.Size(716, 488);
            this.ResumeLayout(false);
        }
    }
}
