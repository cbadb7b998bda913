/*
 * Edits one email template. Carregar reads the record whose ID is already set and fills the name,
 * subject, notes, HTML body and the three availability checkboxes. Salvar is hooked to the form's
 * save action in the constructor. It checks the required fields, asks for confirmation, then
 * writes every field back under the same ID.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Templates_Email
{
    public partial class frmTemplate_Email_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Carregar reads this ID and Salvar writes under it, so callers set it before calling
        /// Carregar.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmTemplate_Email_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Hooks Salvar to the form's save button through the extension that configures it.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar));
            this.CALTARIX_Ajustar_Icone(Icones_16.Template_1);
            ControlBox = true;
        }

        public void Carregar()
        {
            // Paired with Descansar at the end of the method, after the connection is closed.
            Util.Trabalho.Iniciar();
            ConexaoSqlClient _Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var ObjTemplateId = new clsEmail_Template(Util.Sessao.Sessao_Atual, _Conexao);
            ObjTemplateId.ID = ID;
            // If loading fails, the fields keep their designer defaults, and the connection is
            // still closed below.
            if (ObjTemplateId.Carregar())
            {
                this.textEdit_ID.Text = ID;

                this.textEdit_Nome.Text = ObjTemplateId.Nome;
                this.textEdit_Assunto.Text = ObjTemplateId.Assunto;
                this.memoEdit_Observacoes.Text = ObjTemplateId.Observacoes;
                this.caltarixEditor_RTF_HTML.CALTARIX_HTML = ObjTemplateId.Corpo_HTML;
                this.checkEdit_Disponivel_Financeiro.Checked = ObjTemplateId.Uso_Financeiro;
                this.checkEdit_Disponivel_NFe.Checked = ObjTemplateId.Uso_NFe;
                this.checkEdit_Disponivel_PC.Checked = ObjTemplateId.Uso_Pedido_Compra;
            }
            _Conexao.Fechar();

            Util.Trabalho.Descansar();
        }

        private void Salvar()
        {
            #region Verificar Preenchimento Campos Obrigatorios
            // Name, subject and body are required. The notes and the three flags may stay empty or
            // unchecked.
            if (textEdit_Nome.Text.IsNullOrWhiteSpace() || textEdit_Assunto.Text.IsNullOrWhiteSpace() || caltarixEditor_RTF_HTML.CALTARIX_HTML.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("O Nome, Assunto e Corpo são de preenchiento obrigatório.");
                return;
            }

            // Answering No returns with nothing saved and the form still open.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No)
                return;
            #endregion

            try
            {
                // Built from the connection string, unlike Carregar, which passes an open
                // ConexaoSqlClient.
                var _Email_Template = new clsEmail_Template(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                _Email_Template.ID = ID;
                _Email_Template.Nome = textEdit_Nome.Text.Trim();
                _Email_Template.Assunto = textEdit_Assunto.Text.Trim();
                _Email_Template.Observacoes = memoEdit_Observacoes.Text.Trim();
                _Email_Template.Corpo_HTML = caltarixEditor_RTF_HTML.CALTARIX_HTML;
                _Email_Template.Uso_Financeiro = checkEdit_Disponivel_Financeiro.Checked;
                _Email_Template.Uso_NFe = checkEdit_Disponivel_NFe.Checked;
                _Email_Template.Uso_Pedido_Compra = checkEdit_Disponivel_PC.Checked;
                _Email_Template.Salvar();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the error is handed to Processar_Erro, and the return leaves the form
                // open.
                Util.Erros.Processar_Erro(ex);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
