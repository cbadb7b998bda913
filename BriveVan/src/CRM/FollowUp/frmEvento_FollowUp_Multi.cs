/*
 * Lets the user fill in one CRM follow-up event and saves a copy of it for each record in a list
 * of clients, suppliers, purchase orders, sales orders, quotes, production orders or service
 * orders. Each constructor runs Inicializar to build the layout and host a uscEvento_FollowUp
 * control, then stores its list, so only one list field is set per instance. Salvar validates the
 * edited event and asks for confirmation. It then opens one SQL transaction and, for each record,
 * builds a new clsEvento_FollowUp from the control's event, links the record, saves it and adds
 * participants and a reminder. All of these events are committed together or rolled back together.
 */
namespace BriveVan.CRM.FollowUp
{
    using CALTARIX;
    using CALTARIX.Extensions;
    using CALTARIX.Resources.Idiomas;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Idiomas;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using static BriveVan.Util;
    using static BriveVan.Objetos.clsEvento_FollowUp;

    /// <summary>
    /// Evento CRM & Follow-up Multi
    /// </summary>
    public class frmEvento_FollowUp_Multi : XtraForm
    {
        /// <summary>
        /// Embedded editor whose Evento, Participantes and reminder settings act as the template
        /// for every event that Salvar creates.
        /// </summary>
        private uscEvento_FollowUp myUscEvento_FollowUp;
        /// <summary>
        /// Only the list given to the constructor is non-null. Salvar tests these fields in
        /// declaration order, and the first non-null one decides both the count and which link
        /// property is set.
        /// </summary>
        private List<clsCliente> myClientes;
        private List<clsFornecedor> myFornecedores;
        private List<clsPedido_Compra> myPedidos_Compra;
        private List<clsPedido_Venda> myPedidos_Venda;
        private List<clsOrcamento> myOrcamentos;
        private List<clsOrdem_Producao> myOrdens_Producao;
        private List<clsOrdem_Servico> myOrdens_Servico;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl_Principal;
        private XtraUserControl xtraUserControl_Evento;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Participantes pré-preenchidos
        /// </summary>
        public List<EventoParticipantes> Participantes_Sugeridos
        {
            get { return myParticipantes_Sugeridos; }
            set
            {
                // The control receives the list only when it is non-null, so assigning null leaves
                // the control's current participants in place.
                myParticipantes_Sugeridos = value;
                if (value != null)
                {
                    myUscEvento_FollowUp.Participantes = value;
                }
            }
        }
        private List<EventoParticipantes> myParticipantes_Sugeridos;

        /// <summary>
        /// Multiplos eventos dos clientes
        /// </summary>
        /// <param name="listClientes"></param>
        public frmEvento_FollowUp_Multi(List<clsCliente> listClientes)
        {
            // Inicializar must run before the list is stored. The list is read only later, in
            // Salvar.
            Inicializar();
            myClientes = listClientes;
        }

        /// <summary>
        /// Multiplos eventos dos fornecedores
        /// </summary>
        /// <param name="listFornecedores"></param>
        public frmEvento_FollowUp_Multi(List<clsFornecedor> listFornecedores)
        {
            Inicializar();
            myFornecedores = listFornecedores;
        }

        /// <summary>
        /// Multiplos eventos de pedidos de compra
        /// </summary>
        /// <param name="listPedidos_Compra"></param>
        public frmEvento_FollowUp_Multi(List<clsPedido_Compra> listPedidos_Compra)
        {
            Inicializar();
            myPedidos_Compra = listPedidos_Compra;
        }

        /// <summary>
        /// Multiplos eventos de pedidos de venda
        /// </summary>
        /// <param name="listPedidos_Venda"></param>
        public frmEvento_FollowUp_Multi(List<clsPedido_Venda> listPedidos_Venda)
        {
            Inicializar();
            myPedidos_Venda = listPedidos_Venda;
        }

        /// <summary>
        /// Multiplos eventos de orçamentos
        /// </summary>
        /// <param name="listOrcamentos"></param>
        public frmEvento_FollowUp_Multi(List<clsOrcamento> listOrcamentos)
        {
            Inicializar();
            myOrcamentos = listOrcamentos;
        }

        /// <summary>
        /// Multiplos eventos de ordens produção
        /// </summary>
        /// <param name="listOrdens_Producao"></param>
        public frmEvento_FollowUp_Multi(List<clsOrdem_Producao> listOrdens_Producao)
        {
            Inicializar();
            myOrdens_Producao = listOrdens_Producao;
        }

        /// <summary>
        /// Multiplos eventos de ordens serviço
        /// </summary>
        /// <param name="listOrdens_Servico"></param>
        public frmEvento_FollowUp_Multi(List<clsOrdem_Servico> listOrdens_Servico)
        {
            Inicializar();
            myOrdens_Servico = listOrdens_Servico;

            // Only the service-order constructor pre-fills the responsible person with the
            // logged-in user. The other constructors keep whatever Novo sets.
            myUscEvento_FollowUp.Preencher_Responsavel_Logado();
        }

        private void Inicializar()
        {
            // InitializeComponent must come first because it creates xtraUserControl_Evento, which
            // Inicializar_Componentes then uses as the host for the event control.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Binds the save button to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22);

            myUscEvento_FollowUp = new uscEvento_FollowUp();
            myUscEvento_FollowUp.Dock = DockStyle.Fill;
            xtraUserControl_Evento.Controls.Add(myUscEvento_FollowUp);
            myUscEvento_FollowUp.Carregar();

            // When this runs from a constructor, the backing field is still null, so suggested
            // participants reach the control through the property setter instead.
            if (Participantes_Sugeridos != null)
            {
                myUscEvento_FollowUp.Participantes = Participantes_Sugeridos;
            }

            // Starts a blank event in the control before the relationship fields are blocked.
            myUscEvento_FollowUp.Novo();
            myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(true);
        }

        private void Salvar()
        {
            // The control's Salvar runs before Evento is read here and in the copy loop below.
            myUscEvento_FollowUp.Salvar();
            // The event is refused only when both subject and notes are blank; either one alone is
            // enough. The form stays open.
            if (myUscEvento_FollowUp.Evento.Assunto.IsNullOrWhiteSpace() && myUscEvento_FollowUp.Evento.Anotacoes.IsNullOrWhiteSpace())
            {
                Mensagem.Exibir_Aviso(Mensagens_Telas.frmEvento_FollowUp__PreenchimentoIncorreto, this);
                return;
            }

            // Answering No returns without saving, and the form stays open.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00071) == DialogResult.No)
            {
                return;
            }

            // The count comes from the first non-null list. If every list is null, the method
            // returns silently. An empty list gives count 0: the transaction opens and commits
            // with no events, and the form still closes with OK.
            int count;
            if (myClientes != null)
                count = myClientes.Count;
            else if (myFornecedores != null)
                count = myFornecedores.Count;
            else if (myPedidos_Compra != null)
                count = myPedidos_Compra.Count;
            else if (myPedidos_Venda != null)
                count = myPedidos_Venda.Count;
            else if (myOrcamentos != null)
                count = myOrcamentos.Count;
            else if (myOrdens_Producao != null)
                count = myOrdens_Producao.Count;
            else if (myOrdens_Servico != null)
                count = myOrdens_Servico.Count;
            else
                return;

            // Starts the busy indicator. Both the success path and the catch block end it.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // A single transaction covers every record, so a failure on, say, the third of
                // five records also undoes the two events already saved.
                myConexao.Transacao_Begin();

                for (int i = 0; i < count; i++)
                {
                    // Each event shares the transacted connection, so its saves join the same
                    // transaction.
                    clsEvento_FollowUp myEvento_FollowUp = new clsEvento_FollowUp(Sessao.Sessao_Atual, myConexao);
                    myEvento_FollowUp.Data_Hora_Inicio = myUscEvento_FollowUp.Evento.Data_Hora_Inicio;
                    myEvento_FollowUp.Data_Hora_Termino = myUscEvento_FollowUp.Evento.Data_Hora_Termino;
                    myEvento_FollowUp.Anotacoes = myUscEvento_FollowUp.Evento.Anotacoes;
                    myEvento_FollowUp.Anotacao_HTML = myUscEvento_FollowUp.Evento.Anotacao_HTML;
                    myEvento_FollowUp.Arquivo_Morto = myUscEvento_FollowUp.Evento.Arquivo_Morto;
                    myEvento_FollowUp.Assunto = myUscEvento_FollowUp.Evento.Assunto;
                    myEvento_FollowUp.Categoria = myUscEvento_FollowUp.Evento.Categoria;
                    myEvento_FollowUp.Evento_Conluido = myUscEvento_FollowUp.Evento.Evento_Conluido;
                    myEvento_FollowUp.Evento_Gera_Ocupacao = myUscEvento_FollowUp.Evento.Evento_Gera_Ocupacao;
                    myEvento_FollowUp.Evento_Particular = myUscEvento_FollowUp.Evento.Evento_Particular;
                    myEvento_FollowUp.Evento_Pessoal = myUscEvento_FollowUp.Evento.Evento_Pessoal;
                    myEvento_FollowUp.Local = myUscEvento_FollowUp.Evento.Local;
                    myEvento_FollowUp.Prioridade = myUscEvento_FollowUp.Evento.Prioridade;
                    // The owner is always the logged-in user and is not copied from the template.
                    myEvento_FollowUp.Proprietario = Logon.Usuario_Logado;
                    myEvento_FollowUp.Responsavel = myUscEvento_FollowUp.Evento.Responsavel;
                    myEvento_FollowUp.Valor = myUscEvento_FollowUp.Evento.Valor;

                    // This uses the same precedence as the count chain, so index i always points
                    // into the list that was counted.
                    if (myClientes != null)
                        myEvento_FollowUp.Cliente = myClientes[i];
                    else if (myFornecedores != null)
                        myEvento_FollowUp.Fornecedor = myFornecedores[i];
                    else if (myPedidos_Compra != null)
                        myEvento_FollowUp.Pedido_Compra = myPedidos_Compra[i];
                    else if (myPedidos_Venda != null)
                        myEvento_FollowUp.Pedido_Venda = myPedidos_Venda[i];
                    else if (myOrcamentos != null)
                        myEvento_FollowUp.Orcamento = myOrcamentos[i];
                    else if (myOrdens_Producao != null)
                        myEvento_FollowUp.Ordem_Producao = myOrdens_Producao[i];
                    else if (myOrdens_Servico != null)
                        myEvento_FollowUp.Ordem_Servico = myOrdens_Servico[i];

                    // The event is saved before participants and reminders are added to the same
                    // object.
                    myEvento_FollowUp.Salvar();

                    // Participants are re-read from the control for each record. Each employee is
                    // reloaded by ID through the transacted connection, and IDs whose Carregar
                    // returns false are skipped without notice.
                    foreach (clsEvento_FollowUp.EventoParticipantes item in myUscEvento_FollowUp.Participantes)
                    {
                        clsFuncionario myFuncionario = new clsFuncionario(Sessao.Sessao_Atual, myConexao);
                        myFuncionario.ID = item.Funcionario_ID;

                        if (myFuncionario.Carregar())
                        {
                            myEvento_FollowUp.Adicionar_Participante(myFuncionario);
                        }
                    }

                    // Showing on the wall takes priority and adds a reminder at the start time
                    // with 0 minutes and flag true. Otherwise Lembrete_Minutos is used unless it
                    // is int.MinValue; for example, 15 gives Adicionar_Lembrete(start, 15, false).
                    // With neither set, reminders are cleared.
                    if (myUscEvento_FollowUp.Exibir_no_Mural)
                    {
                        myEvento_FollowUp.Adicionar_Lembrete(myEvento_FollowUp.Data_Hora_Inicio, 0, true);
                    }
                    else if (myUscEvento_FollowUp.Lembrete_Minutos != int.MinValue)
                    {
                        myEvento_FollowUp.Adicionar_Lembrete(myEvento_FollowUp.Data_Hora_Inicio, myUscEvento_FollowUp.Lembrete_Minutos, false);
                    }
                    else
                    {
                        myEvento_FollowUp.Limpar_Lembretes();
                    }
                }

                // The commit happens only after every record has been processed. The form then
                // closes the connection, ends the busy indicator and closes with OK.
                myConexao.Transacao_Commit(false);
                myConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                // Rollback is attempted only if the connection was created and is still inside a
                // transaction.
                if (myConexao != null && myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                // The error is passed to the shared error handler, and the form stays open so the
                // user can retry.
                Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one borderless layout item, sized 881x468 with no caption, holds the
        /// host control that receives the event editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new LayoutControl();
            this.xtraUserControl_Evento = new XtraUserControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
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
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(881, 468);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Evento
            // 
            this.xtraUserControl_Evento.Location = new Point(2, 2);
            this.xtraUserControl_Evento.Name = "xtraUserControl_Evento";
            this.xtraUserControl_Evento.Size = new Size(877, 464);
            this.xtraUserControl_Evento.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(881, 468);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Evento;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(881, 468);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmEvento_FollowUp_Multi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(881, 468);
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
