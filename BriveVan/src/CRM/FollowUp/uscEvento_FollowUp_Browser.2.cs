/*
 * Lists the follow-up events linked to one business record in a grid and shows the selected event
 * in an embedded uscEvento_FollowUp editor. Each Carregar overload remembers its record and builds
 * a stored procedure, which _Carregar runs and binds to the grid. When the focused row changes,
 * Carregar_Evento loads that event, checks whether the user may see a personal event, and switches
 * between the empty message, the access-denied label and the editor. Ribbon buttons create an
 * event in a dialog, save or archive through the editor, delete and rerun the last query, or queue
 * an email built from a template. Inicializar_Componentes has to run first, because it creates the
 * editor that every load, save and delete uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.IO;
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Library;
using CALTARIX.WSUTIL;
using DevExpress.XtraBars.Alerter;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Winforms.Extensoes;
using CALTARIX.Winforms.File;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Idiomas;

namespace BriveVan.CRM.FollowUp
{
    public partial class uscEvento_FollowUp_Browser : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the procedure last passed to _Carregar, so a delete can rerun the same query with
        /// _Carregar(null). It stays null until a Carregar overload runs.
        /// </summary>
        private CALTARIX.Stored_Procedure mySP;
        /// <summary>
        /// Created in Inicializar_Componentes and docked inside xtraUserControl_Evento. Saving,
        /// archiving and deleting all act on its Evento, so it must exist before any ribbon click.
        /// </summary>
        private uscEvento_FollowUp myUscEvento_FollowUp = null;

        /// <summary>
        /// These fields hold the document the browser was loaded for. Each Carregar overload sets
        /// its own field only while that field is null, so a later call with another record of the
        /// same type keeps the first one. Novo links a new event to the first non-null field in its
        /// chain.
        /// </summary>
        private clsCliente myCliente = null;
        private clsFornecedor myFornecedor = null;
        private clsPedido_Venda myPedido_Venda = null;
        private clsPedido_Compra myPedido_Compra = null;
        private clsOrdem_Servico myOrdem_Servico = null;
        private clsNota_Fiscal_Propria myNota_Propria = null;
        private clsProjeto myProjeto = null;
        private clsOrdem_Producao myOrdem_Producao = null;
        private clsOrcamento myOrcamento = null;
        private clsTitulo_Pagar myTitulo_Pagar = null;
        private clsTitulo_Receber myTitulo_Receber = null;

        #region "Propriedades"        

        /// <summary>
        /// When not null, Novo passes this list to the new-event form.
        /// </summary>
        public List<clsEvento_FollowUp.EventoParticipantes> Participantes_Sugeridos { get; set; }

        /// <summary>
        /// Reads true only when Novo e Fechar is hidden. Setting it shows or hides Novo e Fechar
        /// and Fechar together, and leaves Novo untouched.
        /// </summary>
        public bool CALTARIX_Esconder_Botao_Novo_e_Fechar
        {
            get
            {
                return barButtonItem_Novo_Fechar.Visibility == DevExpress.XtraBars.BarItemVisibility.Never;
            }
            set
            {
                if (value == true)
                {
                    barButtonItem_Novo_Fechar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItem_Fechar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else
                {
                    barButtonItem_Novo_Fechar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem_Fechar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Raised by the Fechar button, and by Novo e Fechar after its dialog returns OK. The
        /// null-conditional invoke means nothing happens when no handler is attached.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Fechar;

        #endregion

        #region "Construtor"

        public uscEvento_FollowUp_Browser()
        {
            ///Parte chata mas necessária para inicializar os componentes no DEV Express
            InitializeComponent();

            // Must come after InitializeComponent, because it styles the designer grid and creates
            // the editor that the handlers below use.
            this.Inicializar_Componentes();

            #region "Eventos"

            // Every change of focused row reloads the editor. A negative handle (no row) shows the
            // empty-state message instead.
            this.gridView_Evento.FocusedRowChanged += (s, e) =>
            {
                this.Carregar_Evento(e.FocusedRowHandle);
            };

            // Both buttons open the same dialog. The flag decides whether an OK result raises
            // CALTARIX_Fechar or reloads the grid.
            this.barButtonItem_Novo.ItemClick += (s, e) => this.Novo(false);
            this.barButtonItem_Novo_Fechar.ItemClick += (s, e) => this.Novo(true);

            this.barButtonItem_Salvar.ItemClick += this.BarButtonItem_Salvar_ItemClick;

            this.barButtonItem_Excluir.ItemClick += this.BarButtonItem_Excluir_ItemClick;

            this.barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                this.CALTARIX_Fechar?.Invoke(this, new EventArgs());
            };

            this.barButtonItem_Enviar_Link_Interacao.ItemClick += this.BarButtonItem_Enviar_Link_Interacao_ItemClick;
            #endregion           
        }

        #endregion

        #region "Eventos dos Botões do Ribbon"

        /// <summary>
        /// Deletes the event currently in the editor after a yes/no confirmation, then reruns the
        /// last grid query so the removed row disappears.
        /// </summary>
        private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            // The finally block only closes the connection, so the busy indicator is turned off
            // separately in both the success path and the error path.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Evento receives the new connection before Excluir. Unlike the save path, this
                // method does not reset it to null afterwards.
                this.myUscEvento_FollowUp.Evento.Conexao = objConexao;
                this.myUscEvento_FollowUp.Evento.Excluir();
               
                // A null argument reruns mySP with its tables cleared, so a Carregar overload must
                // have run before any delete.
                this._Carregar(null);

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it exists and is still open, which covers a
                // failure inside its constructor.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds an email from a template and an account named by two parameters, then queues it
        /// by saving it. The message shown afterwards says a server-side service does the actual
        /// sending.
        /// </summary>
        private void BarButtonItem_Enviar_Link_Interacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.CALTARIX_Trabalho_Iniciar();
               
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both parameters default to empty. If either one is blank or whitespace, the user
                // gets a warning and no email is created.
                string iConta = clsParametro.Pegar(objConexao, "ERP_CRM_EMAIL_INT_ONLINE_CONTA", "").Valor;
                string iTemplate = clsParametro.Pegar(objConexao, "ERP_CRM_EMAIL_INT_ONLINE_TEMPLATE", "").Valor;

                if (iConta.IsNullOrWhiteSpace() || iTemplate.IsNullOrWhiteSpace())
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Aviso("Para utilizar este recurso e necessário parametrizar template, conta e serviço CALTARIX SENDMAIL.");
                    return;
                }

                clsEmail_Template objTemplate = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                objTemplate.ID = iTemplate;
                objTemplate.Carregar();

                clsEmail_Conta objConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                objConta.ID = iConta;
                objConta.Carregar();

                // The body placeholders are replaced with the project ID, the logged-in user ID,
                // the session ID and the database name; the subject only gets the project ID. This
                // path expects myProjeto to have been set by Carregar(clsProjeto); any exception
                // goes to Processar_Erro.
                string iBody = objTemplate.Corpo_HTML;
                iBody = iBody.Replace("@id_projeto", this.myProjeto.ID);
                iBody = iBody.Replace("@id_usuario", Util.Logon.Usuario_Logado.ID);
                iBody = iBody.Replace("@id_sessao", Util.Sessao.Sessao_Atual.ID);
                iBody = iBody.Replace("@db", Util.Logon.SQL_Banco_Dados);

                string iSubject = objTemplate.Assunto;
                iSubject = iSubject.Replace("@id_projeto", this.myProjeto.ID);

                string iDestino = string.Empty;

                // The recipient is fixed per company customization. Only one customization ID has
                // a recipient; any other turns off the busy indicator and returns silently,
                // without creating an email.
                if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA")
                {
                    iDestino = "diretoria@cliente.example";
                }

                else
                {
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }

                clsEmail objEmail = new clsEmail(Util.Sessao.Sessao_Atual, objConexao);
                objEmail.Assunto = iSubject;
                objEmail.Corpo = iBody;

                // The sender is the account's From address and the email goes into the account's
                // outbox. The date comes from the database server, not the local clock; CC and BCC
                // are left empty.
                objEmail.Origem = objConta.From;
                objEmail.Caixa = objConta.Pegar_Caixa_Saida();

                objEmail.Data = objConexao.Pegar_Data_Servidor();
                objEmail.Destino = iDestino;
                objEmail.Destino_CC = string.Empty;
                objEmail.Destino_CCO = string.Empty;

                objEmail.Salvar();

                this.CALTARIX_Trabalho_Descansar();

                Util.Mensagem.Exibir_Informacao("Email gerado com sucesso. Para que sua transmissào seja efetivada, é necessário que o serviço CALTARIX SENDMAIL esteja em execução no servidor.");                
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Opens frmEvento_FollowUp for a new event. It links the event to the first non-null
        /// record field, in the order of the chain below, and locks that relation on the form.
        /// Example: if both myProjeto and myCliente are set, the event links only to the project.
        /// With no record loaded, the form opens unlinked and unlocked.
        /// </summary>
        private void Novo(bool bFechar)
        {
            frmEvento_FollowUp frm = new frmEvento_FollowUp();

            
            if (this.myPedido_Compra != null)
            {
                frm.Evento_FollowUp.Pedido_Compra = this.myPedido_Compra;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myOrdem_Producao != null)
            {
                frm.Evento_FollowUp.Ordem_Producao = this.myOrdem_Producao;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myPedido_Venda != null)
            {
                frm.Evento_FollowUp.Pedido_Venda = this.myPedido_Venda;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myOrcamento != null)
            {
                frm.Evento_FollowUp.Orcamento = this.myOrcamento;
                frm.Bloquear_Relacionamento();
            }
                else if (this.myOrdem_Servico != null)
            {
                frm.Evento_FollowUp.Ordem_Servico = this.myOrdem_Servico;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myNota_Propria != null)
            {
                frm.Evento_FollowUp.Nota_Fiscal_Propria = this.myNota_Propria;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myProjeto != null)
            {
                frm.Evento_FollowUp.Projeto = this.myProjeto;
                frm.Bloquear_Relacionamento();
            }else if(this.myTitulo_Pagar != null)
            {
                frm.Evento_FollowUp.Titulo_Pagar = this.myTitulo_Pagar;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myTitulo_Receber != null)
            {
                frm.Evento_FollowUp.Titulo_Receber = this.myTitulo_Receber;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myCliente != null)
            {
                frm.Evento_FollowUp.Cliente = this.myCliente;
                frm.Bloquear_Relacionamento();
            }
            else if (this.myFornecedor != null)
            {
                frm.Evento_FollowUp.Fornecedor = this.myFornecedor;
                frm.Bloquear_Relacionamento();
            }

            if(this.Participantes_Sugeridos != null)
                frm.Participantes_Sugeridos = this.Participantes_Sugeridos;

            // The form's Novo runs before ShowDialog. Only an OK result raises the close event or
            // reloads the grid; a cancel leaves the grid as it was.
            frm.Novo();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // With bFechar set, the grid is not refreshed and only CALTARIX_Fechar is raised.
                // Otherwise the matching Carregar overload reruns its query. Because each overload
                // assigns its field only when null, the reload leaves the stored records
                // unchanged.
                if (bFechar)
                    this.CALTARIX_Fechar?.Invoke(this, new EventArgs());
                else
                {
                    // The reload checks the records in a different order than the relation chain
                    // above.
                    if (this.myPedido_Compra != null)
                        this.Carregar(this.myPedido_Compra);
                    else if (this.myPedido_Venda != null)
                        this.Carregar(this.myPedido_Venda);
                    else if (this.myOrcamento != null)
                        this.Carregar(this.myOrcamento);
                    else if (this.myOrdem_Producao != null)
                        this.Carregar(this.myOrdem_Producao);
                    else if (this.myOrdem_Servico != null)
                        this.Carregar(this.myOrdem_Servico);
                    else if (this.myNota_Propria != null)
                        this.Carregar(this.myNota_Propria);
                    else if (this.myProjeto != null)
                        this.Carregar(this.myProjeto);
                    else if (this.myTitulo_Pagar != null)
                        this.Carregar(this.myTitulo_Pagar);
                    else if (this.myTitulo_Receber != null)
                        this.Carregar(this.myTitulo_Receber);
                    else if (this.myCliente != null)
                        this.Carregar(this.myCliente);
                    else if (this.myFornecedor != null)
                        this.Carregar(this.myFornecedor);
                }

            }
            
        }

        /// <summary>
        /// Public, so a host can trigger a save. In archive-only mode it hands off to Arquivar.
        /// Otherwise it collects the editor's data, then writes the event, its reminders and its
        /// participants in one transaction.
        /// </summary>
        public void BarButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.myUscEvento_FollowUp.CALTARIX_Somente_Arquivar)
            {
                this.Arquivar();
            }
            else
            {
                ConexaoSqlClient objConexao = null;
                bool bTransacao = false;
                bool bCarregar = false;
                try
                {
                    this.myUscEvento_FollowUp.CALTARIX_Trabalho_Iniciar();

                    // The editor's Salvar runs before any connection is opened. An exception here
                    // reaches the catch with no transaction to roll back.
                    this.myUscEvento_FollowUp.Salvar();

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objConexao.Transacao_Begin();
                    // bTransacao is true only between Begin and Commit, so the catch rolls back
                    // only a transaction that is actually open.
                    bTransacao = true;

                    this.myUscEvento_FollowUp.Evento.Conexao = objConexao;
                    this.myUscEvento_FollowUp.Evento.Salvar();

                    // Reminder rules: Exibir_no_Mural adds a reminder at the start time with 0
                    // minutes and flag true. Otherwise a Lembrete_Minutos of Int32.MinValue means
                    // no reminder and clears any existing ones. Example: Lembrete_Minutos 15 adds
                    // a reminder with 15 and flag false.
                    if (this.myUscEvento_FollowUp.Exibir_no_Mural == true)
                    {
                        this.myUscEvento_FollowUp.Evento.Adicionar_Lembrete(this.myUscEvento_FollowUp.Evento.Data_Hora_Inicio, 0, true);
                    }
                    else if (this.myUscEvento_FollowUp.Lembrete_Minutos != Int32.MinValue)
                    {
                        this.myUscEvento_FollowUp.Evento.Adicionar_Lembrete(this.myUscEvento_FollowUp.Evento.Data_Hora_Inicio, this.myUscEvento_FollowUp.Lembrete_Minutos, false);
                    }
                    else
                    {
                        this.myUscEvento_FollowUp.Evento.Limpar_Lembretes();
                    }

                    // Participants are replaced, not merged: all are removed, then each listed
                    // Funcionario_ID is loaded and added only if Carregar returns true. An ID that
                    // no longer loads is dropped without a message.
                    this.myUscEvento_FollowUp.Evento.Excluir_Participantes();
                    foreach (clsEvento_FollowUp.EventoParticipantes objParticipante in this.myUscEvento_FollowUp.Participantes)
                    {
                        clsFuncionario objFunc = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                        objFunc.ID = objParticipante.Funcionario_ID;

                        if (objFunc.Carregar())
                            this.myUscEvento_FollowUp.Evento.Adicionar_Participante(objFunc);
                    }

                    // Commit happens only after the event, reminders and participants have all
                    // been written. An exception before this point rolls back all three.
                    objConexao.Transacao_Commit(false);
                    bTransacao = false;

                    bCarregar = true;
                }
                catch (Exception ex)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bTransacao == true)
                        objConexao.Transacao_Rollback();

                    this.myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();

                    // Evento's connection is cleared after every attempt, whether it succeeded or
                    // failed.
                    this.myUscEvento_FollowUp.Evento.Conexao = null;

                    this.myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
                }

                // The reload sits outside the try, so an error here is not handled by this
                // method's catch. It refreshes the editor from the database for the same focused
                // row.
                if (bCarregar == true)
                    this.Carregar_Evento(this.gridView_Evento.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Used in archive-only mode. It requires the editor's archive mark and then a
        /// confirmation. Archiving goes through a new clsEvento_FollowUp that carries only the
        /// Pkey, so other edits in the editor are not passed along.
        /// </summary>
        private void Arquivar()
        {
            if (this.myUscEvento_FollowUp.Arquivo_Marcado == false)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscEvento_FollowUp__Somente_Arquivar);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.uscEvento_FollowUp__Confirmar_Arquivar) ==  DialogResult.No)
                return;

            ConexaoSqlClient objConexao = null;
            bool bCarregar = false;
            try
            {
                this.myUscEvento_FollowUp.CALTARIX_Trabalho_Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                objEvento.Pkey = this.myUscEvento_FollowUp.Evento.Pkey;
                objEvento.Arquivar();

                bCarregar = true;
            }
            catch (Exception ex)
            {
                this.myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                this.myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
            }

            if (bCarregar == true)
                this.Carregar_Evento(this.gridView_Evento.FocusedRowHandle);
        }

        /// <summary>
        /// Shows the event for a grid row. Salvar and Excluir are disabled first, and are
        /// re-enabled only when an event loads and the user may see it. Exactly one of three panels
        /// is shown: the empty message, the access-denied label, or the editor.
        /// </summary>
        private void Carregar_Evento(int iFocusedRowHandle)
        {
            this.xtraUserControl_Evento.CALTARIX_Trabalho_Iniciar();

            this.barButtonItem_Salvar.Enabled = false;
            this.barButtonItem_Excluir.Enabled = false;

            if (iFocusedRowHandle >= 0)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsEvento_FollowUp objFollow = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                // The row's crmf_pkey cell is read and converted with ToString to form the key.
                objFollow.Pkey = (this.gridView_Evento.GetRowCellValue(iFocusedRowHandle, "crmf_pkey")).ToString();

                if(objFollow.Carregar())
                {
                    bool bExibir = true;
                    // A personal event owned by someone else is shown only if the logged-in user's
                    // employee ID is among its participants. Ownership is compared by user ID;
                    // participation is compared by employee ID. Example: owner A with participants
                    // B and C; user C sees the event, user D gets the access-denied label.
                    // Non-personal events keep bExibir true.
                    if(objFollow.Evento_Pessoal && objFollow.Proprietario.ID != Util.Logon.Usuario_Logado.ID)
                    {
                        //verificar se o usuario esta dentro dos participantes                        
                        bool bEncontrou = false;
                        foreach(clsEvento_FollowUp.EventoParticipantes objPart in objFollow.Participantes)
                        {
                            if (objPart.Funcionario_ID == Util.Logon.Usuario_Logado.Funcionario.ID)
                            {
                                bEncontrou = true;
                                break;
                            }
                        }

                        bExibir = bEncontrou;
                    }

                    if (bExibir)
                    {

                        this.myUscEvento_FollowUp.Evento = objFollow;
                        this.myUscEvento_FollowUp.Carregar();

                        this.myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);
                        // Salvar is enabled when the event is editable or archive-only, so the
                        // archive path stays reachable. Excluir is enabled only when the event is
                        // editable. The ribbon is shown again because the empty state hides it.
                        this.barButtonItem_Salvar.Enabled = myUscEvento_FollowUp.CALTARIX_Editavel || myUscEvento_FollowUp.CALTARIX_Somente_Arquivar;
                        this.barButtonItem_Excluir.Enabled = myUscEvento_FollowUp.CALTARIX_Editavel;
                        this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.layoutControlItem_Acesso_Negado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.layoutControlItem_Evento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                        this.ribbonControl_Opcoes.Visible = true;
                    }
                    else
                    {
                        // On access denied, the ribbon keeps its current visibility. The editor
                        // stays hidden and still holds whatever event it last loaded.
                        this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.layoutControlItem_Acesso_Negado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        this.layoutControlItem_Evento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.barButtonItem_Salvar.Enabled = false;
                        this.barButtonItem_Excluir.Enabled = false;
                    }
                }
                else
                {
                    // When Carregar returns false, the control behaves as for an empty grid: it
                    // shows the message and hides the whole ribbon, including Novo.
                    this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlItem_Acesso_Negado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem_Evento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.ribbonControl_Opcoes.Visible = false;
                }
            }
            else
            {
                this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItem_Acesso_Negado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Evento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.ribbonControl_Opcoes.Visible = false;
            }

            this.xtraUserControl_Evento.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region "Métodos dos LayoutControls"

        /// <summary>
        /// Applies read-only, zebra-striped styling to the grid and sets the empty-state text. It
        /// creates the editor docked into its host, then starts in the empty state with the ribbon
        /// visible and Salvar disabled.
        /// </summary>
        public void Inicializar_Componentes()
        {

            Componentes.Extensoes.ExtGridView.GridView_Atributos atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Evento, atributos);

            this.caltarixPainelMensagem.CALTARIX_Ajustar_Icone(Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem.eTipo_Icone.Avisos);
                this.caltarixPainelMensagem.CALTARIX_Mensagem = "Este documento não possui eventos atrelados a ele.";
            this.myUscEvento_FollowUp = new BriveVan.CRM.FollowUp.uscEvento_FollowUp();
            myUscEvento_FollowUp.Dock = DockStyle.Fill;
            this.xtraUserControl_Evento.Controls.Add(this.myUscEvento_FollowUp);
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Evento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.ribbonControl_Opcoes.Visible = true;
            this.barButtonItem_Salvar.Enabled = false;

            // Novo and Salvar get 16 and 32 pixel images from the shared icon resources. These are
            // set in code after the designer has assigned its SVG images.
            this.barButtonItem_Novo.ImageOptions.Image = CALTARIX.Resources.Icones_16.Novo;
            this.barButtonItem_Novo.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Novo;
            this.barButtonItem_Salvar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Salvar;
            this.barButtonItem_Salvar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Salvar;

        }

        /// <summary>
        /// Every overload follows the same pattern: remember the record if its field is empty,
        /// build the matching procedure with the record's key as its only parameter, and bind the
        /// result. The key types differ: customer and supplier pass ID as Char, some types pass
        /// Pkey parsed as a Guid, others pass Pkey as Char, and project passes ID as Int.
        /// </summary>
        public void Carregar(clsCliente objCliente)
        {
            if(this.myCliente == null)
                this.myCliente = objCliente;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Cliente");
            objSP.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsFornecedor objFornecedor)
        {
            if (this.myFornecedor == null)
                this.myFornecedor = objFornecedor;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Fornecedor");
            objSP.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsPedido_Venda objPedido_Venda)
        {
            if (this.myPedido_Venda == null)
                this.myPedido_Venda = objPedido_Venda;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_PV");
            // Guid.Parse throws FormatException when Pkey is not a GUID. Nothing here catches it,
            // so the exception reaches the caller before any query runs.
            objSP.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda.Pkey), false);
            this._Carregar(objSP);
        }

        public void Carregar(clsPedido_Compra objPedido_Compra)
        {
            if (this.myPedido_Compra == null)
                this.myPedido_Compra = objPedido_Compra;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_PC");
            objSP.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, objPedido_Compra.Pkey, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            if (this.myOrdem_Servico == null)
                this.myOrdem_Servico = objOrdem_Servico;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_OS");
            objSP.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico.Pkey), false);
            this._Carregar(objSP);
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Propria)
        {
            if (this.myNota_Propria == null)
                this.myNota_Propria = objNota_Propria;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_NF");
            objSP.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, objNota_Propria.Pkey, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsProjeto objProjeto)
        {
            if (this.myProjeto == null)
                this.myProjeto = objProjeto;

            // Only the project view shows the creation-time column, placed at index 2 after the
            // start date and the owner. No code here hides it again.
            this.gridColumn_Criado_Em.Visible = true;
            this.gridColumn_Criado_Em.VisibleIndex = 2;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Projeto");
            objSP.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, objProjeto.ID, false);
            this._Carregar(objSP);

        }

        public void Carregar(clsOrdem_Producao objOP)
        {
            if (this.myOrdem_Producao == null)
                this.myOrdem_Producao = objOP;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_OP");
            objSP.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.Char, objOP.Pkey, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsOrcamento objOrcamento)
        {
            if (this.myOrcamento == null)
                this.myOrcamento = objOrcamento;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_ORC");
            objSP.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);
            this._Carregar(objSP);
        }

        public void Carregar(clsTitulo_Pagar objTitulo_Pagar)
        {
            if (this.myTitulo_Pagar == null)
                this.myTitulo_Pagar = objTitulo_Pagar;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Titulo_Pagar");
            objSP.Adicionar_Parametro("@crmf_topa_fkey", SqlDbType.Char, objTitulo_Pagar.Pkey, false);
            this._Carregar(objSP);
        }

        public void Carregar(clsTitulo_Receber objTitulo_Receber)
        {
            if (this.myTitulo_Receber == null)
                this.myTitulo_Receber = objTitulo_Receber;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Titulo_Receber");
            objSP.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, objTitulo_Receber.Pkey, false);
            this._Carregar(objSP);
        }



        /// <summary>
        /// Runs the procedure on a new connection and binds its first result table to the grid.
        /// Tables[0] must exist; a procedure that returns no result set throws at that line.
        /// </summary>
        private void _Carregar(CALTARIX.Stored_Procedure objSP)
        {
            // The latest procedure passed is kept; a null argument clears its tables and runs it
            // again, as on the reload after a delete.
            if (objSP != null)
                this.mySP = objSP;
            else
                this.mySP.Retorno_DataSet.Tables.Clear();

            ConexaoSqlClient objDbacess = new ConexaoSqlClient(Util.Logon.String_Conexao);
            objDbacess.Carregar_Stored_Procedure(mySP);

            gridControl_Evento.DataSource = mySP.Retorno_DataSet.Tables[0];
            gridControl_Evento.RefreshDataSource();

            // The connection is closed after binding. The table stays in mySP.Retorno_DataSet and
            // remains the grid's data source.
            objDbacess.Fechar();
        }

        #endregion
    }
}
