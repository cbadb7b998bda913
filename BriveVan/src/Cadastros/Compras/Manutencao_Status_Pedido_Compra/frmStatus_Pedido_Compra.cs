/*
 * Edits one status record in a modal dialog. The caller sets ID, can call Carregar to fill the
 * code and description boxes from a clsStatus_Pedido_Compra loaded over a fresh connection, and
 * then shows the form. Salvar validates the description, asks for confirmation, writes ID and Nome
 * back through the same class and closes with DialogResult.OK.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Compras.Manutencao_Status_Pedido_Compra
{
    public partial class frmStatus_Pedido_Compra : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of the record being edited; outside code can only write it, and it stays
        /// string.Empty when no caller sets it, as the grid's Novo path does.
        /// </summary>
        public string ID
        {
            private get;
            set;
        } = string.Empty;

        public frmStatus_Pedido_Compra()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Hooks Salvar to the form's save button and registers the description box with the
            // validator.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Returns early, without opening a connection, if validation fails or the user answers No;
        /// only a completed save sets DialogResult.OK, which the grid checks before reloading.
        /// </summary>
        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.ID) == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient Conexao = null;

            try
            {
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsStatus_Pedido_Compra objWP = new clsStatus_Pedido_Compra(Util.Sessao.Sessao_Atual, Conexao);
                objWP.ID = this.ID;                
                objWP.Nome = textEdit_Descricao.Text;
                objWP.Salvar();


                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Conexao?.Fechar();
            }
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            clsStatus_Pedido_Compra objWP = new clsStatus_Pedido_Compra(Util.Sessao.Sessao_Atual, Conexao);
            objWP.ID = this.ID;            
            if (objWP.Carregar())
            {


                textEdit_Codigo.Text = objWP.ID;
                textEdit_Descricao.Text = objWP.Nome;
            }

            Conexao.Fechar();
        }
    }
}
