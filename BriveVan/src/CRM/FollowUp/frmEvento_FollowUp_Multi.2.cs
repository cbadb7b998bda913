/*
 * Builds one CRM follow-up event for each entity in a list of clients, suppliers, purchase or
 * sales orders, quotes, production orders or service orders. A single embedded uscEvento_FollowUp
 * serves as the template editor. Each constructor stores one list and runs Inicializar, which
 * loads the editor, starts a new blank event and locks its relationship block. When Salvar runs,
 * the template is validated and confirmed, then copied field by field into new events inside one
 * database transaction, each linked to one list item and given the editor's participants and
 * reminder. Success closes the form with DialogResult.OK, and any exception rolls back the whole
 * batch.
 */
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.CRM.FollowUp
{
    /// <summary>
    /// Lançamento múltiplo de eventos CRM & Follow-Up para diversas entidades.
    /// Mantém a mesma interface do uscEvento_FollowUp (Descrição, Lembrete, etc.)
    /// e cria um evento para cada entidade associada com as mesmas configurações.
    /// </summary>
    public class frmEvento_FollowUp_Multi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Template editor created in Inicializar_Componentes. Salvar reads its Evento,
        /// Participantes, Exibir_no_Mural and Lembrete_Minutos for every event it writes.
        /// </summary>
        private uscEvento_FollowUp myUscEvento_FollowUp;
        /// <summary>
        /// Only the list passed to the chosen constructor is set and the rest stay null. Salvar
        /// picks the first non-null one in declaration order, from clients through service orders.
        /// </summary>
        private System.Collections.Generic.List<BriveVan.Objetos.clsCliente> myClientes;
        private System.Collections.Generic.List<BriveVan.Objetos.clsFornecedor> myFornecedores;
        private System.Collections.Generic.List<BriveVan.Objetos.clsPedido_Compra> myPedidos_Compra;
        private System.Collections.Generic.List<BriveVan.Objetos.clsPedido_Venda> myPedidos_Venda;
        private System.Collections.Generic.List<BriveVan.Objetos.clsOrcamento> myOrcamentos;
        private System.Collections.Generic.List<BriveVan.Objetos.clsOrdem_Producao> myOrdens_Producao;
        private System.Collections.Generic.List<BriveVan.Objetos.clsOrdem_Servico> myOrdens_Servico;
        
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Evento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Participantes sugeridos a aplicar em todos os eventos.
        /// </summary>
        public System.Collections.Generic.List<BriveVan.Objetos.clsEvento_FollowUp.EventoParticipantes> Participantes_Sugeridos
        {
            get { return this.myParticipantes_Sugeridos; }
            // A non-null value is forwarded straight to the editor, replacing the participant list
            // that Salvar copies to each event. Assigning null clears only the stored field and
            // leaves the editor untouched.
            set
            {
                this.myParticipantes_Sugeridos = value;
                if (value != null && this.myUscEvento_FollowUp != null)
                    this.myUscEvento_FollowUp.Participantes = value;
            }
        }

        private System.Collections.Generic.List<BriveVan.Objetos.clsEvento_FollowUp.EventoParticipantes> myParticipantes_Sugeridos;

        private System.ComponentModel.IContainer components = null;

        #region Construtores

        /// <summary>
        /// Every constructor runs Inicializar before storing its list, so the editor already exists
        /// and holds a new event when the list is assigned.
        /// </summary>
        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsCliente> listClientes)
        {
            this.Inicializar();
            this.myClientes = listClientes;
        }

        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsFornecedor> listFornecedores)
        {
            this.Inicializar();
            this.myFornecedores = listFornecedores;
        }

        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsPedido_Compra> listPedidos_Compra)
        {
            this.Inicializar();
            this.myPedidos_Compra = listPedidos_Compra;
        }

        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsPedido_Venda> listPedidos_Venda)
        {
            this.Inicializar();
            this.myPedidos_Venda = listPedidos_Venda;
        }

        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsOrcamento> listOrcamentos)
        {
            this.Inicializar();
            this.myOrcamentos = listOrcamentos;
        }

        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsOrdem_Producao> listOrdens_Producao)
        {
            this.Inicializar();
            this.myOrdens_Producao = listOrdens_Producao;
        }

        /// <summary>
        /// Only this constructor also fills the editor's responsible with the logged user's
        /// employee, which needs myUscEvento_FollowUp to exist already.
        /// </summary>
        public frmEvento_FollowUp_Multi(System.Collections.Generic.List<BriveVan.Objetos.clsOrdem_Servico> listOrdens_Servico)
        {
            this.Inicializar();
            this.myOrdens_Servico = listOrdens_Servico;
            
            // Preenche o responsável com o funcionário associado ao usuário logado
            this.myUscEvento_FollowUp.Preencher_Responsavel_Logado();
        }

        #endregion

        #region Métodos Privados

        private void Inicializar()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// The control must be added and loaded with Carregar before Novo starts the blank event.
        /// The relationship lock comes last so it applies to that new event.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Passes a delegate that runs Salvar, making it the form's save action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.eTP_Conf_1,
                delegate { this.Salvar(); }, false);

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22);

            this.myUscEvento_FollowUp = new uscEvento_FollowUp();
            this.myUscEvento_FollowUp.Dock = DockStyle.Fill;
            this.xtraUserControl_Evento.Controls.Add(this.myUscEvento_FollowUp);
            this.myUscEvento_FollowUp.Carregar();

            // Aplica participantes sugeridos antes de Novo()
            if (this.Participantes_Sugeridos != null)
                this.myUscEvento_FollowUp.Participantes = this.Participantes_Sugeridos;

            this.myUscEvento_FollowUp.Novo();

            // Desabilita o bloco de relacionamento no lançamento múltiplo
            this.myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(true);
        }

        private void Salvar()
        {
            // Runs the editor's own save step first, and Evento is read only afterwards for
            // validation and copying.
            this.myUscEvento_FollowUp.Salvar();

            // Validation fails only when both subject and notes are blank; either one filled is
            // enough to continue.
            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myUscEvento_FollowUp.Evento.Assunto) &&
                CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myUscEvento_FollowUp.Evento.Anotacoes))
            {
                CALTARIX.Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmEvento_FollowUp__PreenchimentoIncorreto, this);
            }
            else
            {
                if (CALTARIX.Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00071) == DialogResult.No)
                    return;

                // qtd is the size of the single stored list. With all lists null, Salvar returns
                // after the confirmation without writing. An empty list writes no events but still
                // commits and closes the form with OK.
                int qtd = 0;
                if (this.myClientes != null) qtd = this.myClientes.Count;
                else if (this.myFornecedores != null) qtd = this.myFornecedores.Count;
                else if (this.myPedidos_Compra != null) qtd = this.myPedidos_Compra.Count;
                else if (this.myPedidos_Venda != null) qtd = this.myPedidos_Venda.Count;
                else if (this.myOrcamentos != null) qtd = this.myOrcamentos.Count;
                else if (this.myOrdens_Producao != null) qtd = this.myOrdens_Producao.Count;
                else if (this.myOrdens_Servico != null) qtd = this.myOrdens_Servico.Count;
                else return;

                // The work indicator started here is stopped on both the success and the exception
                // paths.
                this.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient xConexao = null;

                try
                {
                    // One connection and transaction is shared by every event, participant lookup
                    // and reminder, so a failure on any item undoes the whole batch.
                    xConexao = new ConexaoSqlClient(CALTARIX.Util.Logon.String_Conexao);
                    xConexao.Transacao_Begin();

                    for (int i = 0; i < qtd; i++)
                    {
                        // Each event is built on xConexao so its saves join the open transaction.
                        var xEvento_FollowUp = new BriveVan.Objetos.clsEvento_FollowUp(CALTARIX.Util.Sessao.Sessao_Atual, xConexao);

                        xEvento_FollowUp.Data_Hora_Inicio = this.myUscEvento_FollowUp.Evento.Data_Hora_Inicio;
                        xEvento_FollowUp.Data_Hora_Termino = this.myUscEvento_FollowUp.Evento.Data_Hora_Termino;
                        xEvento_FollowUp.Anotacoes = this.myUscEvento_FollowUp.Evento.Anotacoes;
                        xEvento_FollowUp.Anotacao_HTML = this.myUscEvento_FollowUp.Evento.Anotacao_HTML;
                        xEvento_FollowUp.Arquivo_Morto = this.myUscEvento_FollowUp.Evento.Arquivo_Morto;
                        xEvento_FollowUp.Assunto = this.myUscEvento_FollowUp.Evento.Assunto;
                        xEvento_FollowUp.Categoria = this.myUscEvento_FollowUp.Evento.Categoria;
                        xEvento_FollowUp.Evento_Conluido = this.myUscEvento_FollowUp.Evento.Evento_Conluido;
                        xEvento_FollowUp.Evento_Gera_Ocupacao = this.myUscEvento_FollowUp.Evento.Evento_Gera_Ocupacao;
                        xEvento_FollowUp.Evento_Particular = this.myUscEvento_FollowUp.Evento.Evento_Particular;
                        xEvento_FollowUp.Evento_Pessoal = this.myUscEvento_FollowUp.Evento.Evento_Pessoal;
                        xEvento_FollowUp.Local = this.myUscEvento_FollowUp.Evento.Local;
                        xEvento_FollowUp.Prioridade = this.myUscEvento_FollowUp.Evento.Prioridade;
                        // The owner is the logged user rather than the template's value; every
                        // other field is copied from the editor's event.
                        xEvento_FollowUp.Proprietario = CALTARIX.Util.Logon.Usuario_Logado;
                        xEvento_FollowUp.Responsavel = this.myUscEvento_FollowUp.Evento.Responsavel;
                        xEvento_FollowUp.Valor = this.myUscEvento_FollowUp.Evento.Valor;

                        // Uses the same precedence as the qtd chain, so index i always addresses
                        // the list that set qtd. For example, three clients give i = 0, 1, 2, with
                        // each event linked only to myClientes[i].
                        if (this.myClientes != null) xEvento_FollowUp.Cliente = this.myClientes[i];
                        else if (this.myFornecedores != null) xEvento_FollowUp.Fornecedor = this.myFornecedores[i];
                        else if (this.myPedidos_Compra != null) xEvento_FollowUp.Pedido_Compra = this.myPedidos_Compra[i];
                        else if (this.myPedidos_Venda != null) xEvento_FollowUp.Pedido_Venda = this.myPedidos_Venda[i];
                        else if (this.myOrcamentos != null) xEvento_FollowUp.Orcamento = this.myOrcamentos[i];
                        else if (this.myOrdens_Producao != null) xEvento_FollowUp.Ordem_Producao = this.myOrdens_Producao[i];
                        else if (this.myOrdens_Servico != null) xEvento_FollowUp.Ordem_Servico = this.myOrdens_Servico[i];

                        // The event is saved before participants and reminders are added, so those
                        // calls work on an event already written within the transaction.
                        xEvento_FollowUp.Salvar();

                        // Adiciona os mesmos participantes selecionados na interface a cada evento criado
                        foreach (BriveVan.Objetos.clsEvento_FollowUp.EventoParticipantes eP in this.myUscEvento_FollowUp.Participantes)
                        {
                            // Each participant is reloaded by Funcionario_ID on the shared
                            // connection. An employee whose Carregar returns false is skipped
                            // without raising an error.
                            var xFunc = new BriveVan.Objetos.clsFuncionario(CALTARIX.Util.Sessao.Sessao_Atual, xConexao);
                            xFunc.ID = eP.Funcionario_ID;
                            if (xFunc.Carregar())
                                xEvento_FollowUp.Adicionar_Participante(xFunc);
                        }

                        // Cria lembretes configurados na interface
                        if (this.myUscEvento_FollowUp.Exibir_no_Mural)
                        {
                            // The wall-display option takes precedence: it adds one reminder at
                            // the start time with offset 0 and flag true, and Lembrete_Minutos is
                            // ignored.
                            xEvento_FollowUp.Adicionar_Lembrete(xEvento_FollowUp.Data_Hora_Inicio, 0, true);
                        }
                        else if (this.myUscEvento_FollowUp.Lembrete_Minutos != System.Int32.MinValue)
                        {
                            // Int32.MinValue marks that no reminder was chosen. Otherwise, for
                            // example, Lembrete_Minutos = 15 adds a reminder at Data_Hora_Inicio
                            // with 15 and flag false.
                            xEvento_FollowUp.Adicionar_Lembrete(xEvento_FollowUp.Data_Hora_Inicio, this.myUscEvento_FollowUp.Lembrete_Minutos, false);
                        }
                        else
                        {
                            // With neither option chosen, any reminders on the event are cleared.
                            xEvento_FollowUp.Limpar_Lembretes();
                        }
                    }

                    xConexao.Transacao_Commit(false);
                    xConexao.Fechar();

                    this.CALTARIX_Trabalho_Descansar();
                    // OK is set only after the commit, so a caller seeing it can rely on every
                    // event having been written.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (System.Exception ex)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    // xConexao is still null if the connection constructor threw, and Em_Transacao
                    // avoids a rollback when Begin never ran. The form stays open after the error
                    // is processed.
                    if (xConexao != null && xConexao.Em_Transacao) xConexao.Transacao_Rollback();
                    CALTARIX.Util.Erros.Processar_Erro(ex, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer components only when disposing is true, then the base form.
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
        /// A LayoutControl fills the form and hosts xtraUserControl_Evento, the empty panel into
        /// which Inicializar_Componentes docks the editor.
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
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(881, 468);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Evento
            // 
            this.xtraUserControl_Evento.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Evento.Name = "xtraUserControl_Evento";
            this.xtraUserControl_Evento.Size = new System.Drawing.Size(877, 464);
            this.xtraUserControl_Evento.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(881, 468);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Evento;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(881, 468);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmEvento_FollowUp_Multi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 468);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmEvento_FollowUp_Multi";
            this.Text = "Lançamento Múltiplo - Eventos CRM & Follow-Up";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
