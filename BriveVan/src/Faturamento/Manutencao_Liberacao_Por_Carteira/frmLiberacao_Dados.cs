/*
 * Loads one clsPedido_Venda_Solicitacao_Liberacao record, lets the user edit it in a
 * uscSolicitacao_Liberacao_Dados control that fills the form, and saves it when Ok is pressed.
 * Carregar opens its own connection, loads the record by ID and hands it to the control. Salvar
 * saves it on a separate new connection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    public class frmLiberacao_Dados : DevExpress.XtraEditors.XtraForm
    {
        private BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao mySolicitacao;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Write-only from outside. Only its ID is read, in Carregar, so it must be set before
        /// Carregar runs.
        /// </summary>
        public BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao Solicitacao
        {
            private get;
            set;
        }
        private uscSolicitacao_Liberacao_Dados myDados = new uscSolicitacao_Liberacao_Dados();
        public frmLiberacao_Dados()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            myDados.Dock = DockStyle.Fill;
            this.Controls.Add(myDados);
        }

        public void Carregar()
        {
            var conexao_Dados_Carregar = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            mySolicitacao = new BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, conexao_Dados_Carregar);
            // Only the ID is copied, so the record is reloaded from the database rather than taken
            // from the caller's object.
            mySolicitacao.ID = this.Solicitacao.ID;
            mySolicitacao.Carregar();

            myDados.Solicitacao_Liberacao = mySolicitacao;
            myDados.Carregar();

            conexao_Dados_Carregar.Fechar();
        }

        private void Salvar()
        {
            #region Salvar
            var conexao_Salvar = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // mySolicitacao is only created in Carregar, so Carregar must run before Ok is
            // pressed.
            myDados.Salvar();
            // The loading connection was closed, so a fresh one is attached before saving.
            mySolicitacao.Conexao = conexao_Salvar;
            mySolicitacao.Salvar();

            conexao_Salvar.Fechar();
            #endregion
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            // 
            // frmLiberacao_Dados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 328);
            this.Name = "frmLiberacao_Dados";
            this.Text = "Dados da Liberação";
            this.ResumeLayout(false);
        }
    }
}
