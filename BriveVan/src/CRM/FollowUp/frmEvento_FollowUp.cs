/*
 * Hosts a follow-up event editor control in a dialog that starts a new event, loads an existing
 * one by key, and then saves or archives it. Novo and Carregar prepare the control, and Carregar
 * enables the confirm button only when the control reports the event editable or archive-only. The
 * confirm button runs Salvar. Salvar either archives the event or copies the control's event onto
 * a fresh connection-bound object, saves it, and then adds participants and a reminder. Each
 * database step opens its own connection and closes it in a finally block. A successful save or
 * archive ends the dialog with DialogResult.OK.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.CRM.FollowUp
{
    public class frmEvento_FollowUp : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in Inicializar_Componentes during construction, and every public member reads or
        /// writes through it.
        /// </summary>
        private uscEvento_FollowUp myUscEvento_FollowUp;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Evento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Read only by Novo, so it must be set before Novo is called; when it is null, the
        /// control's participant list is left untouched.
        /// </summary>
        public List<clsEvento_FollowUp.EventoParticipantes> Participantes_Sugeridos { get; set; }
        /// <summary>
        /// Returns the control's event, not the separate object that _Salvar builds and saves.
        /// </summary>
        public clsEvento_FollowUp Evento_FollowUp { get { return myUscEvento_FollowUp.Evento; } }

        #region " Construtores "

        public frmEvento_FollowUp()
        {
            // InitializeComponent must run first because Inicializar_Componentes adds the editor
            // to xtraUserControl_Evento, which is created there.
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region "Eventos do Form"

        private void Inicializar_Componentes()
        {
            // Binds the confirm button to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22);

            myUscEvento_FollowUp = new uscEvento_FollowUp() { Dock = DockStyle.Fill };
            xtraUserControl_Evento.Controls.Add(myUscEvento_FollowUp);
        }

        #endregion

        #region " Metodos Acessíveis "

        public void Novo()
        {
            // The control is loaded first, then given the suggested participants, and only then
            // told to start a new event.
            myUscEvento_FollowUp.Carregar();
            // Insere os participantes sugeridos caso seja informado
            if (Participantes_Sugeridos != null)
            {
                myUscEvento_FollowUp.Participantes = Participantes_Sugeridos;
            }
            myUscEvento_FollowUp.Novo();
        }

        /// <summary>
        /// Only evento.Pkey is used; the event is read again from the database, so other values on
        /// the argument are ignored.
        /// </summary>
        public void Carregar(clsEvento_FollowUp evento)
        {
            clsEvento_FollowUp objEvento = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao) { Pkey = evento.Pkey };
                objEvento.Carregar();

                myUscEvento_FollowUp.Evento = objEvento;
                myUscEvento_FollowUp.Carregar();
                myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);

                // When the event is neither editable nor archive-only, the confirm button is
                // disabled and Salvar cannot be reached from it.
                this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = myUscEvento_FollowUp.CALTARIX_Editavel || myUscEvento_FollowUp.CALTARIX_Somente_Arquivar;
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro objErros = new Componentes.CALTARIXErro.caltarixErro();
                // The error is handled here and the form stays open with whatever the control
                // already held.
                objErros.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                // Clears the loaded event's connection after it is closed, so the event kept by
                // the control holds no connection reference.
                if (objEvento != null)
                    objEvento.Conexao = null;
            }
        }

        public void Bloquear_Relacionamento()
        {
            myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);
        }

        #endregion

        #region "Métodos Privados"

        void Salvar()
        {
            // In archive-only mode no other field is saved; Arquivar does all the work.
            if (myUscEvento_FollowUp.CALTARIX_Somente_Arquivar)
            {
                Arquivar();
                return;
            }

            // The check below reads Assunto and Anotacoes from the control's event right after
            // this call.
            myUscEvento_FollowUp.Salvar();

            // The event is rejected only when subject and notes are both empty or whitespace;
            // either one alone is enough to continue, and a rejection leaves the form open.
            if (myUscEvento_FollowUp.Evento.Assunto.IsNullOrWhiteSpace() && myUscEvento_FollowUp.Evento.Anotacoes.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.frmEvento_FollowUp__PreenchimentoIncorreto, this);
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                _Salvar(objConexao);
            }
            catch (Exception ex)
            {
                // Returning here skips the OK result, so the dialog stays open after an error; the
                // finally block still closes the connection.
                Util.Erros.Processar_Erro_Flyout(ex, this);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds a new event bound to the given connection and copies every field from the
        /// control's event. Because Pkey is copied, an existing event keeps its key, while a new
        /// one still has a blank key.
        /// </summary>
        void _Salvar(CALTARIX.ConexaoSqlClient objConexao)
        {
            clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao) { Pkey = myUscEvento_FollowUp.Evento.Pkey };
            objEvento.ID = myUscEvento_FollowUp.Evento.ID;
            objEvento.Data_Hora_Inicio = myUscEvento_FollowUp.Evento.Data_Hora_Inicio;
            objEvento.Data_Hora_Termino = myUscEvento_FollowUp.Evento.Data_Hora_Termino;
            objEvento.Anotacoes = myUscEvento_FollowUp.Evento.Anotacoes;
            objEvento.Anotacao_HTML = myUscEvento_FollowUp.Evento.Anotacao_HTML;
            objEvento.Arquivo_Morto = myUscEvento_FollowUp.Evento.Arquivo_Morto;
            objEvento.Assunto = myUscEvento_FollowUp.Evento.Assunto;
            objEvento.Categoria = myUscEvento_FollowUp.Evento.Categoria;
            objEvento.Evento_Conluido = myUscEvento_FollowUp.Evento.Evento_Conluido;
            objEvento.Evento_Gera_Ocupacao = myUscEvento_FollowUp.Evento.Evento_Gera_Ocupacao;
            objEvento.Evento_Particular = myUscEvento_FollowUp.Evento.Evento_Particular;
            objEvento.Evento_Pessoal = myUscEvento_FollowUp.Evento.Evento_Pessoal;
            objEvento.Local = myUscEvento_FollowUp.Evento.Local;
            objEvento.Prioridade = myUscEvento_FollowUp.Evento.Prioridade;

            // The logged user becomes owner when the key is blank or no owner is set. For example,
            // a new event with an empty Pkey gets Util.Logon.Usuario_Logado even if the control
            // named another owner.
            if (myUscEvento_FollowUp.Evento.Pkey.IsNullOrWhiteSpace() || myUscEvento_FollowUp.Evento.Proprietario == null)
                objEvento.Proprietario = Util.Logon.Usuario_Logado;
            else
                objEvento.Proprietario = myUscEvento_FollowUp.Evento.Proprietario;

            objEvento.Responsavel = myUscEvento_FollowUp.Evento.Responsavel;
            objEvento.Valor = myUscEvento_FollowUp.Evento.Valor;
            objEvento.Cliente = myUscEvento_FollowUp.Evento.Cliente;
            objEvento.Fornecedor = myUscEvento_FollowUp.Evento.Fornecedor;
            objEvento.Pedido_Compra = myUscEvento_FollowUp.Evento.Pedido_Compra;
            objEvento.Pedido_Venda = myUscEvento_FollowUp.Evento.Pedido_Venda;
            objEvento.Orcamento = myUscEvento_FollowUp.Evento.Orcamento;
            objEvento.Ordem_Producao = myUscEvento_FollowUp.Evento.Ordem_Producao;
            objEvento.Ordem_Servico = myUscEvento_FollowUp.Evento.Ordem_Servico;
            objEvento.Nota_Fiscal_Propria = myUscEvento_FollowUp.Evento.Nota_Fiscal_Propria;
            objEvento.Projeto = myUscEvento_FollowUp.Evento.Projeto;
            objEvento.Titulo_Pagar = myUscEvento_FollowUp.Evento.Titulo_Pagar;
            objEvento.Titulo_Receber = myUscEvento_FollowUp.Evento.Titulo_Receber;
            objEvento.Extensao_Cadastral = myUscEvento_FollowUp.Evento.Extensao_Cadastral;

            // Participants and reminders are added below on this same object after it is saved.
            objEvento.Salvar();

            #region " Salva os participantes do evento "

            // Each participant is reloaded by Funcionario_ID; one whose Carregar returns false is
            // skipped with no message.
            foreach (clsEvento_FollowUp.EventoParticipantes item in myUscEvento_FollowUp.Participantes)
            {
                clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                objFuncionario.ID = item.Funcionario_ID;
                if (objFuncionario.Carregar())
                    objEvento.Adicionar_Participante(objFuncionario);
            }

            #endregion

            #region " Salva os lembretes "

            // Showing the event on the board takes priority and adds a reminder at the start time
            // with 0 minutes and the flag true. Otherwise, int.MinValue in Lembrete_Minutos means
            // no reminder and clears them. For example, with the board off and 15 minutes, the
            // call is Adicionar_Lembrete(start, 15, false).
            if (myUscEvento_FollowUp.Exibir_no_Mural)
            {
                objEvento.Adicionar_Lembrete(objEvento.Data_Hora_Inicio, 0, true);
            }
            else if (myUscEvento_FollowUp.Lembrete_Minutos != int.MinValue)
            {
                objEvento.Adicionar_Lembrete(objEvento.Data_Hora_Inicio, myUscEvento_FollowUp.Lembrete_Minutos, false);
            }
            else
                objEvento.Limpar_Lembretes();

            #endregion
        }

        /// <summary>
        /// Requires the control's archive mark and a Yes answer; either refusal leaves the form
        /// open and touches nothing. Only the event key is sent to Arquivar.
        /// </summary>
        private void Arquivar()
        {
            if (!myUscEvento_FollowUp.Arquivo_Marcado)
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.uscEvento_FollowUp__Somente_Arquivar, this);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Mensagens_Telas.uscEvento_FollowUp__Confirmar_Arquivar, this) == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao) { Pkey = myUscEvento_FollowUp.Evento.Pkey };
                objEvento.Arquivar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro_Flyout(ex, this);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region " Designer "

        /// <summary>
        /// Releases designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one item with zero padding that fills the form and holds the container
        /// receiving the editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Evento = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Evento);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1028, 579);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Evento
            // 
            this.xtraUserControl_Evento.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Evento.Name = "xtraUserControl_Evento";
            this.xtraUserControl_Evento.Size = new System.Drawing.Size(1024, 575);
            this.xtraUserControl_Evento.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1028, 579);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Evento;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1028, 579);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmEvento_FollowUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 579);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmEvento_FollowUp";
            this.Text = "Evento - CRM e Follow-UP";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
