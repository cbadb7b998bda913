/*
 * A Windows Forms user control that fills its parent with one registration-extension component,
 * which is prepared for projects from a database connection opened only during construction.
 * Callers assign the project, then call Carregar to show its extension data, Salvar to write edits
 * back into it, and Limpar to reset the fields.
 */
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Objetos;
using BriveVan.Consultas;
using BriveVan.Componentes;
using BriveVan._Util.Seguranca;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class uscProjeto_Dicionario : UserControl
    {
        #region " Propriedade(s) "

        private clsProjeto myProjeto;
        /// <summary>
        /// Write-only; it must be set before Carregar or Salvar, which dereference it.
        /// </summary>
        public clsProjeto Projeto { set => myProjeto = value; }
        public Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        #endregion

        #region " Método(s) "

        private Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral myExtensao = new Componentes.CALTARIXExtensaoCadastral.CALTARIXExtensaoCadastral();

        private System.ComponentModel.IContainer components = null;

        public uscProjeto_Dicionario()
        {
            this.InitializeComponent();

            this.Inicializar_Componentes();
        }

        #region " Componente(s) "
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            // Built from the logged-on user's connection string.
            ConexaoSqlClient xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            myExtensao.Inicializar_Extensao_Projeto(xConexao);

            this.Controls.Add(myExtensao);

            // The connection serves only the setup call and closes after the component is added.
            xConexao.Fechar();
        }
        #endregion

        #region " Funcionalidade(s) "

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            // Salvar writes back into this same Extensao_Cadastral object.
            myExtensao.CALTARIX_Carregar(this.myProjeto.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(this.myProjeto.Extensao_Cadastral);
        }

        public void Validar(clsRestricoes objRestricoes)
        {

        }
        #endregion

        #endregion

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
