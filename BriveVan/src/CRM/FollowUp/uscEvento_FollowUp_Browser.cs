/*
 * Shows the follow-up events linked to one business record and lets the user edit them. A Carregar
 * overload stores the record, runs a stored procedure for it, and binds the first result table to
 * the event grid. Focusing a row runs Carregar_Evento, which reads the event on a new connection,
 * checks access to private events, and hands the event to one embedded uscEvento_FollowUp editor.
 * The ribbon buttons create events through a dialog, save inside a transaction, archive, delete
 * and queue an email link, and each change then reloads the grid or the focused event. mySP, the
 * stored records and the editor are shared across these paths, so a Carregar overload must run
 * before any delete or list refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.CRM.FollowUp
{
	/// <summary>
	/// The host calls one Carregar overload to fill the list and handles CALTARIX_Fechar to close
	/// the panel. The records it stores then drive both new-event binding and list reloads.
	/// </summary>
	public class uscEvento_FollowUp_Browser : XtraUserControl
	{
		/// <summary>
		/// Holds the procedure, with its parameters, that was last passed to _Carregar. Passing
		/// null to _Carregar reruns it, so a reload after a delete queries the same record again.
		/// </summary>
		private Stored_Procedure mySP;

		/// <summary>
		/// The single editor hosted in xtraUserControl_Evento. Carregar_Evento replaces its Evento
		/// on each focus change, and Save, Archive and Delete all act on whatever event it holds at
		/// that moment.
		/// </summary>
		private uscEvento_FollowUp myUscEvento_FollowUp;

		/// <summary>
		/// This field and the record fields below it are set by their Carregar overloads and are
		/// never cleared here. Novo and the reload after its dialog test them for null to decide
		/// which record a new event belongs to.
		/// </summary>
		private clsCliente myCliente;

		private clsFornecedor myFornecedor;

		private clsPedido_Venda myPedido_Venda;

		private clsPedido_Compra myPedido_Compra;

		private clsOrdem_Servico myOrdem_Servico;

		private clsNota_Fiscal_Propria myNota_Propria;

		private clsProjeto myProjeto;

		private clsOrdem_Producao myOrdem_Producao;

		private clsOrcamento myOrcamento;

		private clsTitulo_Pagar myTitulo_Pagar;

		private clsTitulo_Receber myTitulo_Receber;

		/// <summary>
		/// The designer container that Dispose releases.
		/// </summary>
		private IContainer components;

		private LayoutControl layoutControl_Principal;

		private LayoutControlGroup Root;

		/// <summary>
		/// Host panel for the editor, shown through layoutControlItem_Evento only while a permitted
		/// event is loaded. Its busy indicator wraps each Carregar_Evento call.
		/// </summary>
		private XtraUserControl xtraUserControl_Evento;

		/// <summary>
		/// Lists the rows returned by mySP. The crmf_pkey value of the focused row chooses the
		/// event that gets loaded.
		/// </summary>
		private GridControl gridControl_Evento;

		private GridView gridView_Evento;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem_Evento;

		private SplitterItem splitterItem1;

		private GridColumn gridColumn1;

		private GridColumn gridColumn2;

		/// <summary>
		/// Hidden by the designer. Only Carregar(clsProjeto) shows it.
		/// </summary>
		private GridColumn gridColumn_Criado_Em;

		/// <summary>
		/// Message panel shown when no event row is focused or the event cannot be loaded.
		/// Inicializar_Componentes sets its text.
		/// </summary>
		private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;

		private LayoutControlItem layoutControlItem_Mensagem;

		/// <summary>
		/// Hidden whenever no event is shown. It becomes visible again when a permitted event
		/// loads.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Opcoes;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

		private BarButtonItem barButtonItem_Novo;

		private BarButtonItem barButtonItem_Salvar;

		private BarButtonItem barButtonItem_Fechar;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

		private BarButtonItem barButtonItem_Novo_Fechar;

		/// <summary>
		/// Holds the private-event notice, shown through layoutControlItem_Acesso_Negado when
		/// Carregar_Evento denies access.
		/// </summary>
		private LabelControl labelControl1;

		private LayoutControlItem layoutControlItem_Acesso_Negado;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;

		private BarSubItem barSubItem1;

		/// <summary>
		/// The only item inside the share submenu. It queues an email built from a template.
		/// </summary>
		private BarButtonItem barButtonItem_Enviar_Link_Interacao;

		private BarButtonItem barButtonItem_Excluir;

		/// <summary>
		/// Passed to the new-event form only. A null value leaves the form's own participant list
		/// untouched.
		/// </summary>
		public List<clsEvento_FollowUp.EventoParticipantes> Participantes_Sugeridos { get; set; }

		/// <summary>
		/// The getter reports only the "new and close" button, while the setter hides or shows both
		/// it and Close.
		/// </summary>
		public bool CALTARIX_Esconder_Botao_Novo_e_Fechar
		{
			get
			{
				return barButtonItem_Novo_Fechar.Visibility == BarItemVisibility.Never;
			}
			set
			{
				if (value)
				{
					barButtonItem_Novo_Fechar.Visibility = BarItemVisibility.Never;
					barButtonItem_Fechar.Visibility = BarItemVisibility.Never;
				}
				else
				{
					barButtonItem_Novo_Fechar.Visibility = BarItemVisibility.Always;
					barButtonItem_Fechar.Visibility = BarItemVisibility.Always;
				}
			}
		}

		/// <summary>
		/// Raised by the Close button, and by "new and close" after its dialog returns OK. With no
		/// subscriber, nothing happens.
		/// </summary>
		public event EventHandler<EventArgs> CALTARIX_Fechar;

		public uscEvento_FollowUp_Browser()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because it configures the designer-created
			// grid, panel and ribbon.
			Inicializar_Componentes();
			// Every focus change reloads the event from the database.
			gridView_Evento.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e)
			{
				Carregar_Evento(e.FocusedRowHandle);
			};
			// Both "new" buttons share Novo. The flag decides whether a successful dialog ends
			// with a list reload or a close request.
			barButtonItem_Novo.ItemClick += delegate
			{
				Novo(bFechar: false);
			};
			barButtonItem_Novo_Fechar.ItemClick += delegate
			{
				Novo(bFechar: true);
			};
			barButtonItem_Salvar.ItemClick += BarButtonItem_Salvar_ItemClick;
			barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;
			barButtonItem_Fechar.ItemClick += delegate
			{
				this.CALTARIX_Fechar?.Invoke(this, new EventArgs());
			};
			barButtonItem_Enviar_Link_Interacao.ItemClick += BarButtonItem_Enviar_Link_Interacao_ItemClick;
		}

		/// <summary>
		/// Deletes the event currently held by the editor, on a connection that the finally block
		/// closes.
		/// </summary>
		private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Deletion asks for confirmation first, then reruns the stored list procedure to drop
			// the removed row.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
			{
				return;
			}
			// Starts the busy state. Descansar ends it in both the success branch and the error
			// branch.
			Util.Trabalho.Iniciar();
			ConexaoSqlClient conexaoSqlClient = null;
			try
			{
				conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
				myUscEvento_FollowUp.Evento.Conexao = conexaoSqlClient;
				// Delete is enabled only for editable events, as set in Carregar_Evento.
				myUscEvento_FollowUp.Evento.Excluir();
				_Carregar(null);
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					conexaoSqlClient.Fechar();
				}
			}
		}

		/// <summary>
		/// Builds an email from a stored template and account and saves it for later sending. The
		/// connection is closed in the finally block whatever happens.
		/// </summary>
		private void BarButtonItem_Enviar_Link_Interacao_ItemClick(object sender, ItemClickEventArgs e)
		{
			ConexaoSqlClient conexaoSqlClient = null;
			try
			{
				this.CALTARIX_Trabalho_Iniciar();
				conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
				// Both values come from system parameters. They name the email account and the
				// template to use.
				string contaId = clsParametro.Pegar(conexaoSqlClient, "ERP_CRM_EMAIL_INT_ONLINE_CONTA").Valor;
				string templateId = clsParametro.Pegar(conexaoSqlClient, "ERP_CRM_EMAIL_INT_ONLINE_TEMPLATE").Valor;
				// Both parameters must be set, or the user is warned and nothing is queued.
				if (contaId.IsNullOrWhiteSpace() || templateId.IsNullOrWhiteSpace())
				{
					this.CALTARIX_Trabalho_Descansar();
					Util.Mensagem.Exibir_Aviso("Para utilizar este recurso e necessário parametrizar template, conta e serviço CALTARIX SENDMAIL.");
					return;
				}
				clsEmail_Template template = new clsEmail_Template(Util.Sessao.Sessao_Atual, conexaoSqlClient)
				{
					ID = templateId
				};
				// Template and account are loaded on the same connection that the email is later
				// saved on.
				template.Carregar();
				clsEmail_Conta emailConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, conexaoSqlClient);
				emailConta.ID = contaId;
				emailConta.Carregar();
				// Only the body receives the user, session and database placeholders, while the
				// subject receives only the project ID. For example, a subject "Projeto
				// @id_projeto" for project 57 becomes "Projeto 57".
				string text = template.Corpo_HTML;
				// The link identifies the project, so this only works when the panel was loaded
				// through Carregar(clsProjeto). The placeholders are replaced by plain text
				// substitution.
				text = text.Replace("@id_projeto", myProjeto.ID);
				text = text.Replace("@id_usuario", Util.Logon.Usuario_Logado.ID);
				text = text.Replace("@id_sessao", Util.Sessao.Sessao_Atual.ID);
				text = text.Replace("@db", Util.Logon.SQL_Banco_Dados);
				string assunto = template.Assunto;
				assunto = assunto.Replace("@id_projeto", myProjeto.ID);
				string destino;
				// A recipient exists for only one customization. Other installations return here
				// without creating an email.
				if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA")
				{
					destino = "diretoria@empresa.example";
				}
				else
				{
					this.CALTARIX_Trabalho_Descansar();
					return;
				}
				// Saving only queues the email. Sending depends on the separate mail service named
				// in the message below.
				new clsEmail(Util.Sessao.Sessao_Atual, conexaoSqlClient)
				{
					Assunto = assunto,
					Corpo = text,
					Origem = emailConta.From,
					Caixa = emailConta.Pegar_Caixa_Saida(),
					Data = conexaoSqlClient.Pegar_Data_Servidor(),
					Destino = destino,
					Destino_CC = string.Empty,
					Destino_CCO = string.Empty
				}.Salvar();
				this.CALTARIX_Trabalho_Descansar();
				Util.Mensagem.Exibir_Informacao("Email gerado com sucesso. Para que sua transmissào seja efetivada, é necessário que o serviço CALTARIX SENDMAIL esteja em execução no servidor.");
			}
			catch (Exception ex)
			{
				this.CALTARIX_Trabalho_Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					conexaoSqlClient.Fechar();
				}
			}
		}

		/// <summary>
		/// Opens a modal form for a new event bound to the first stored record. After an OK it
		/// either closes the panel or reloads the list.
		/// </summary>
		private void Novo(bool bFechar)
		{
			// When several records are set, only the first non-null one in this order is bound to
			// the new event and its relationship locked.
			frmEvento_FollowUp frmEvento_FollowUp = new frmEvento_FollowUp();
			if (myPedido_Compra != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Pedido_Compra = myPedido_Compra;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myOrdem_Producao != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Ordem_Producao = myOrdem_Producao;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myPedido_Venda != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Pedido_Venda = myPedido_Venda;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myOrcamento != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Orcamento = myOrcamento;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myOrdem_Servico != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Ordem_Servico = myOrdem_Servico;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myNota_Propria != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Nota_Fiscal_Propria = myNota_Propria;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myProjeto != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Projeto = myProjeto;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myTitulo_Pagar != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Titulo_Pagar = myTitulo_Pagar;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myTitulo_Receber != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Titulo_Receber = myTitulo_Receber;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myCliente != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Cliente = myCliente;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			else if (myFornecedor != null)
			{
				frmEvento_FollowUp.Evento_FollowUp.Fornecedor = myFornecedor;
				frmEvento_FollowUp.Bloquear_Relacionamento();
			}
			// The suggested participants reach the new-event form only when a list has been
			// assigned.
			if (Participantes_Sugeridos != null)
			{
				frmEvento_FollowUp.Participantes_Sugeridos = Participantes_Sugeridos;
			}
			// Novo on the form is called only after the relationship and participants are set, and
			// before the dialog opens.
			frmEvento_FollowUp.Novo();
			// After an OK, "new and close" raises CALTARIX_Fechar instead of reloading the list.
			if (frmEvento_FollowUp.ShowDialog() == DialogResult.OK)
			{
				if (bFechar)
				{
					this.CALTARIX_Fechar?.Invoke(this, new EventArgs());
				}
				else if (myPedido_Compra != null)
				{
					Carregar(myPedido_Compra);
				}
				else if (myPedido_Venda != null)
				{
					Carregar(myPedido_Venda);
				}
				else if (myOrcamento != null)
				{
					Carregar(myOrcamento);
				}
				else if (myOrdem_Producao != null)
				{
					Carregar(myOrdem_Producao);
				}
				else if (myOrdem_Servico != null)
				{
					Carregar(myOrdem_Servico);
				}
				else if (myNota_Propria != null)
				{
					Carregar(myNota_Propria);
				}
				else if (myProjeto != null)
				{
					Carregar(myProjeto);
				}
				else if (myTitulo_Pagar != null)
				{
					Carregar(myTitulo_Pagar);
				}
				else if (myTitulo_Receber != null)
				{
					Carregar(myTitulo_Receber);
				}
				else if (myCliente != null)
				{
					Carregar(myCliente);
				}
				else if (myFornecedor != null)
				{
					Carregar(myFornecedor);
				}
			}
		}

		/// <summary>
		/// Public, so a host can trigger a save without the button. The editor validates first,
		/// then the event, reminders and participants are written in one transaction.
		/// </summary>
		public void BarButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// In archive-only mode the Save button archives instead, and nothing else is saved.
			if (myUscEvento_FollowUp.CALTARIX_Somente_Arquivar)
			{
				Arquivar();
				return;
			}
			ConexaoSqlClient conexaoSqlClient = null;
			// transacaoAberta is cleared right after the commit, so the catch never rolls back a
			// committed transaction. salvo decides whether the event is reloaded afterwards.
			bool transacaoAberta = false;
			bool salvo = false;
			try
			{
				myUscEvento_FollowUp.CALTARIX_Trabalho_Iniciar();
				// This runs before any connection is opened, so a failure here needs no rollback.
				myUscEvento_FollowUp.Salvar();
				conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
				conexaoSqlClient.Transacao_Begin();
				transacaoAberta = true;
				myUscEvento_FollowUp.Evento.Conexao = conexaoSqlClient;
				myUscEvento_FollowUp.Evento.Salvar();
				// Showing the event on the board takes priority over a minute reminder.
				// int.MinValue means no reminder was chosen, and then any existing reminders are
				// removed.
				if (myUscEvento_FollowUp.Exibir_no_Mural)
				{
					myUscEvento_FollowUp.Evento.Adicionar_Lembrete(myUscEvento_FollowUp.Evento.Data_Hora_Inicio, 0, true);
				}
				else if (myUscEvento_FollowUp.Lembrete_Minutos != int.MinValue)
				{
					// A chosen value such as 15 is passed together with the event start time, and
					// the flag false marks it as a normal reminder.
					myUscEvento_FollowUp.Evento.Adicionar_Lembrete(myUscEvento_FollowUp.Evento.Data_Hora_Inicio, myUscEvento_FollowUp.Lembrete_Minutos, false);
				}
				else
				{
					myUscEvento_FollowUp.Evento.Limpar_Lembretes();
				}
				// Participants are replaced, not merged. Any employee ID that fails to load is
				// skipped without an error.
				myUscEvento_FollowUp.Evento.Excluir_Participantes();
				// Each participant is loaded on the transaction's connection, so the loads share
				// the transaction with the writes.
				foreach (clsEvento_FollowUp.EventoParticipantes participante in myUscEvento_FollowUp.Participantes)
				{
					clsFuncionario funcionario = new clsFuncionario(Util.Sessao.Sessao_Atual, conexaoSqlClient);
					funcionario.ID = participante.Funcionario_ID;
					if (funcionario.Carregar())
					{
						myUscEvento_FollowUp.Evento.Adicionar_Participante(funcionario);
					}
				}
				// The commit happens only after every participant step has run. Any exception
				// before this point leads to the rollback below.
				conexaoSqlClient.Transacao_Commit();
				transacaoAberta = false;
				salvo = true;
			}
			catch (Exception e2)
			{
				// Rollback only while the transaction is begun and not yet committed.
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open && transacaoAberta)
				{
					conexaoSqlClient.Transacao_Rollback();
				}
				myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
				Util.Erros.Processar_Erro(e2);
			}
			finally
			{
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					conexaoSqlClient.Fechar();
				}
				// Detaching the connection keeps the event from holding a closed connection for
				// later use.
				myUscEvento_FollowUp.Evento.Conexao = null;
				myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
			}
			// The reload runs after the finally block and only on success, so the panel shows what
			// the database now holds.
			if (salvo)
			{
				Carregar_Evento(gridView_Evento.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Archives the event by key alone, after checking the archive box and asking the user for
		/// confirmation. On success it reloads the focused event.
		/// </summary>
		private void Arquivar()
		{
			// Archive-only mode requires the archive box to be ticked first.
			if (!myUscEvento_FollowUp.Arquivo_Marcado)
			{
				Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Somente_Arquivar);
				return;
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Confirmar_Arquivar) == DialogResult.No)
			{
				return;
			}
			ConexaoSqlClient conexaoSqlClient = null;
			bool arquivado = false;
			try
			{
				myUscEvento_FollowUp.CALTARIX_Trabalho_Iniciar();
				conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
				// Archiving goes through a fresh object that carries only the key, so unsaved
				// edits in the panel are not written.
				new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, conexaoSqlClient)
				{
					Pkey = myUscEvento_FollowUp.Evento.Pkey
				}.Arquivar();
				// This flag is set only after Arquivar returns without error, so a failed archive
				// leaves the panel as it was.
				arquivado = true;
			}
			catch (Exception e)
			{
				myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
				Util.Erros.Processar_Erro(e);
			}
			finally
			{
				if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					conexaoSqlClient.Fechar();
				}
				myUscEvento_FollowUp.CALTARIX_Trabalho_Descansar();
			}
			if (arquivado)
			{
				Carregar_Evento(gridView_Evento.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Shows one of three states for a row handle: the editor with the event, the access-denied
		/// notice, or the empty-list message. It also sets which buttons are enabled.
		/// </summary>
		private void Carregar_Evento(int iFocusedRowHandle)
		{
			xtraUserControl_Evento.CALTARIX_Trabalho_Iniciar();
			// Both buttons start disabled and are enabled again only when a permitted event loads,
			// so a denied or missing event leaves nothing to save or delete.
			barButtonItem_Salvar.Enabled = false;
			barButtonItem_Excluir.Enabled = false;
			// DevExpress uses negative row handles when no data row is focused, which happens on
			// an empty list or with group rows. That case shows the empty-list message.
			if (iFocusedRowHandle >= 0)
			{
				ConexaoSqlClient conexaoSqlClient = null;
				// There is no catch here, so a load failure propagates to the FocusedRowChanged
				// handler or to the save and archive paths that call this.
				try
				{
					conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
					clsEvento_FollowUp evento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, conexaoSqlClient);
					// Reads the key from the grid row. The result set of mySP must supply this
					// column.
					evento.Pkey = gridView_Evento.GetRowCellValue(iFocusedRowHandle, "crmf_pkey").ToString();
					// If the event cannot be loaded, the panel shows the same message and hidden
					// ribbon as an empty list.
					if (evento.Carregar())
					{
						// For example, a private event owned by user A and viewed by user B is
						// shown only if B's employee ID appears among its participants.
						// Non-private events and the owner's own events skip the check.
						bool permitido = true;
						// A private event is shown only to its owner, matched by user ID, or to a
						// listed participant, matched by the user's employee ID. Everyone else
						// sees the access-denied label instead.
						if (evento.Evento_Pessoal && evento.Proprietario.ID != Util.Logon.Usuario_Logado.ID)
						{
							bool participa = false;
							foreach (clsEvento_FollowUp.EventoParticipantes participante in evento.Participantes)
							{
								if (participante.Funcionario_ID == Util.Logon.Usuario_Logado.Funcionario.ID)
								{
									participa = true;
									break;
								}
							}
							permitido = participa;
						}
						if (permitido)
						{
							// The editor gets the freshly loaded object, so any unsaved edits to
							// the previous event are dropped.
							myUscEvento_FollowUp.Evento = evento;
							myUscEvento_FollowUp.Carregar();
							myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);
							// Save is enabled in archive-only mode as well, because it then calls
							// Arquivar. Delete is enabled only when the event is editable.
							barButtonItem_Salvar.Enabled = (myUscEvento_FollowUp.CALTARIX_Editavel || myUscEvento_FollowUp.CALTARIX_Somente_Arquivar);
							barButtonItem_Excluir.Enabled = myUscEvento_FollowUp.CALTARIX_Editavel;
							layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
							layoutControlItem_Acesso_Negado.Visibility = LayoutVisibility.Never;
							layoutControlItem_Evento.Visibility = LayoutVisibility.Always;
							ribbonControl_Opcoes.Visible = true;
						}
						else
						{
							layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
							layoutControlItem_Acesso_Negado.Visibility = LayoutVisibility.Always;
							layoutControlItem_Evento.Visibility = LayoutVisibility.Never;
							barButtonItem_Salvar.Enabled = false;
							barButtonItem_Excluir.Enabled = false;
						}
					}
					else
					{
						layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
						layoutControlItem_Acesso_Negado.Visibility = LayoutVisibility.Never;
						layoutControlItem_Evento.Visibility = LayoutVisibility.Never;
						ribbonControl_Opcoes.Visible = false;
					}
				}
				finally
				{
					if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
					{
						conexaoSqlClient.Fechar();
					}
				}
			}
			else
			{
				layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
				layoutControlItem_Acesso_Negado.Visibility = LayoutVisibility.Never;
				layoutControlItem_Evento.Visibility = LayoutVisibility.Never;
				ribbonControl_Opcoes.Visible = false;
			}
			// Reached only when no exception occurs. A thrown load leaves the busy state for the
			// caller's error handling.
			xtraUserControl_Evento.CALTARIX_Trabalho_Descansar();
		}

		/// <summary>
		/// Public, and run once by the constructor. Calling it again would add a second editor to
		/// the host panel.
		/// </summary>
		public void Inicializar_Componentes()
		{
			// Makes the grid read-only and turns off the filter row, the search panel, grouping,
			// the footer and selection checkboxes. Headers wrap and rows are striped.
			ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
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
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Evento, atributos);
			caltarixPainelMensagem.CALTARIX_Ajustar_Icone(BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem.eTipo_Icone.Information);
			caltarixPainelMensagem.CALTARIX_Mensagem = "Este documento não possui eventos atrelados a ele.";
			// The event editor is created once and reused for every row focused in the grid.
			myUscEvento_FollowUp = new uscEvento_FollowUp();
			myUscEvento_FollowUp.Dock = DockStyle.Fill;
			xtraUserControl_Evento.Controls.Add(myUscEvento_FollowUp);
			layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
			layoutControlItem_Evento.Visibility = LayoutVisibility.Never;
			ribbonControl_Opcoes.Visible = true;
			// Save stays disabled until an event is loaded.
			barButtonItem_Salvar.Enabled = false;
			// Sets 16 px and 32 px images for New and Save, in addition to the SVG images the
			// designer set.
			barButtonItem_Novo.ImageOptions.Image = CALTARIX.Resources.Icones_16.Novo;
			barButtonItem_Novo.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Novo;
			barButtonItem_Salvar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Salvar;
			barButtonItem_Salvar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Salvar;
		}

		/// <summary>
		/// Each Carregar overload stores its record only if none is stored yet, so a later call
		/// with a different record still leaves the first one driving Novo and the list refresh.
		/// </summary>
		public void Carregar(clsCliente objCliente)
		{
			if (myCliente == null)
			{
				myCliente = objCliente;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Cliente");
			// Customer and supplier pass their ID. Most other documents pass Pkey, and projects
			// pass their ID as an Int.
			stored_Procedure.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, objCliente.ID);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsFornecedor objFornecedor)
		{
			if (myFornecedor == null)
			{
				myFornecedor = objFornecedor;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Fornecedor");
			stored_Procedure.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, objFornecedor.ID);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsPedido_Venda objPedido_Venda)
		{
			if (myPedido_Venda == null)
			{
				myPedido_Venda = objPedido_Venda;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_PV");
			// new Guid throws FormatException if Pkey is not a GUID string. Key types differ by
			// document: Char, UniqueIdentifier, or Int for projects.
			stored_Procedure.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, new Guid(objPedido_Venda.Pkey));
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsPedido_Compra objPedido_Compra)
		{
			if (myPedido_Compra == null)
			{
				myPedido_Compra = objPedido_Compra;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_PC");
			stored_Procedure.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, objPedido_Compra.Pkey);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsOrdem_Servico objOrdem_Servico)
		{
			if (myOrdem_Servico == null)
			{
				myOrdem_Servico = objOrdem_Servico;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_OS");
			stored_Procedure.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, new Guid(objOrdem_Servico.Pkey));
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsNota_Fiscal_Propria objNota_Propria)
		{
			if (myNota_Propria == null)
			{
				myNota_Propria = objNota_Propria;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_NF");
			stored_Procedure.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, objNota_Propria.Pkey);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsProjeto objProjeto)
		{
			if (myProjeto == null)
			{
				myProjeto = objProjeto;
			}
			// The creation date column is shown only for projects, placed third (index 2), and it
			// stays visible afterwards.
			gridColumn_Criado_Em.Visible = true;
			gridColumn_Criado_Em.VisibleIndex = 2;
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Projeto");
			// The project ID is sent as SqlDbType.Int, unlike the Char and GUID keys of the other
			// overloads.
			stored_Procedure.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, objProjeto.ID);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsOrdem_Producao objOP)
		{
			if (myOrdem_Producao == null)
			{
				myOrdem_Producao = objOP;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_OP");
			stored_Procedure.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.Char, objOP.Pkey);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsOrcamento objOrcamento)
		{
			if (myOrcamento == null)
			{
				myOrcamento = objOrcamento;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_ORC");
			stored_Procedure.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, new Guid(objOrcamento.Pkey));
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsTitulo_Pagar objTitulo_Pagar)
		{
			if (myTitulo_Pagar == null)
			{
				myTitulo_Pagar = objTitulo_Pagar;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Titulo_Pagar");
			stored_Procedure.Adicionar_Parametro("@crmf_topa_fkey", SqlDbType.Char, objTitulo_Pagar.Pkey);
			_Carregar(stored_Procedure);
		}

		public void Carregar(clsTitulo_Receber objTitulo_Receber)
		{
			if (myTitulo_Receber == null)
			{
				myTitulo_Receber = objTitulo_Receber;
			}
			Stored_Procedure stored_Procedure = new Stored_Procedure("sp_uscEvento_FollowUp_Browser_Carregar_Titulo_Receber");
			stored_Procedure.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, objTitulo_Receber.Pkey);
			_Carregar(stored_Procedure);
		}

		/// <summary>
		/// The latest procedure passed in is kept. A null argument clears its old result tables
		/// and runs it again, so it works only after one Carregar overload has run. Excluir relies
		/// on that when it passes null. The result set must carry a crmf_pkey column, because
		/// Carregar_Evento reads it.
		/// </summary>
		private void _Carregar(Stored_Procedure objSP)
		{
			if (objSP != null)
			{
				mySP = objSP;
			}
			else
			{
				// Clearing the old tables first makes Tables[0] hold the new result when the same
				// DataSet is filled again.
				mySP.Retorno_DataSet.Tables.Clear();
			}
			// The connection is closed only on success, because this method has no finally block.
			ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
			conexaoSqlClient.Carregar_Stored_Procedure(mySP);
			// The procedure must return at least one result set, or this index throws.
			gridControl_Evento.DataSource = mySP.Retorno_DataSet.Tables[0];
			gridControl_Evento.RefreshDataSource();
			conexaoSqlClient.Fechar();
		}

		/// <summary>
		/// Standard designer disposal of the components container, followed by the base control.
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
		/// Designer layout. The grid sits on the left, 240 px wide, with a splitter beside it. On
		/// the right are the message panel (150 px high), the access-denied label (70 px) and the
		/// editor, which takes the rest. The 57 px ribbon sits above all of these. The grid columns
		/// bind to crmf_data_inicio, cuse_desc and crmf_regi_datetime, so the procedures must
		/// return those names.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BriveVan.CRM.FollowUp.uscEvento_FollowUp_Browser));
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
			this.xtraUserControl_Evento = new DevExpress.XtraEditors.XtraUserControl();
			this.gridControl_Evento = new DevExpress.XtraGrid.GridControl();
			this.gridView_Evento = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Criado_Em = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Evento = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Acesso_Negado = new DevExpress.XtraLayout.LayoutControlItem();
			this.ribbonControl_Opcoes = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Novo_Fechar = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem_Enviar_Link_Interacao = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Evento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Evento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_Negado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Opcoes)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.labelControl1);
			this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem);
			this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Evento);
			this.layoutControl_Principal.Controls.Add(this.gridControl_Evento);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 57);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(587, 337, 650, 400);
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(1081, 553);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseBackColor = true;
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControl1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
			this.labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
			this.labelControl1.Location = new System.Drawing.Point(252, 152);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(827, 66);
			this.labelControl1.StyleController = this.layoutControl_Principal;
			this.labelControl1.TabIndex = 20;
			this.labelControl1.Text = "O evento selecionado está configurado como Pessoal/Privado. Somente o proprietári" +
    "o e os participantes mencionados por ele têm permissão para visualizá-lo.";
			// 
			// caltarixPainelMensagem
			// 
			this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
			this.caltarixPainelMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.caltarixPainelMensagem.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
			this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
			this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.caltarixPainelMensagem.Location = new System.Drawing.Point(252, 2);
			this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
			this.caltarixPainelMensagem.Size = new System.Drawing.Size(827, 146);
			this.caltarixPainelMensagem.TabIndex = 7;
			// 
			// xtraUserControl_Evento
			// 
			this.xtraUserControl_Evento.Location = new System.Drawing.Point(252, 222);
			this.xtraUserControl_Evento.Name = "xtraUserControl_Evento";
			this.xtraUserControl_Evento.Size = new System.Drawing.Size(827, 329);
			this.xtraUserControl_Evento.TabIndex = 5;
			// 
			// gridControl_Evento
			// 
			this.gridControl_Evento.Location = new System.Drawing.Point(2, 2);
			this.gridControl_Evento.MainView = this.gridView_Evento;
			this.gridControl_Evento.Name = "gridControl_Evento";
			this.gridControl_Evento.Size = new System.Drawing.Size(236, 549);
			this.gridControl_Evento.TabIndex = 4;
			this.gridControl_Evento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Evento});
			// 
			// gridView_Evento
			// 
			this.gridView_Evento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn_Criado_Em});
			this.gridView_Evento.GridControl = this.gridControl_Evento;
			this.gridView_Evento.Name = "gridView_Evento";
			this.gridView_Evento.OptionsView.ColumnAutoWidth = false;
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.Caption = "Início";
			this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn1.FieldName = "crmf_data_inicio";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 90;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Proprietário";
			this.gridColumn2.FieldName = "cuse_desc";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 133;
			// 
			// gridColumn_Criado_Em
			// 
			this.gridColumn_Criado_Em.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Criado_Em.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Criado_Em.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Criado_Em.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Criado_Em.Caption = "Criado em";
			this.gridColumn_Criado_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.gridColumn_Criado_Em.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Criado_Em.FieldName = "crmf_regi_datetime";
			this.gridColumn_Criado_Em.Name = "gridColumn_Criado_Em";
			this.gridColumn_Criado_Em.OptionsColumn.FixedWidth = true;
			this.gridColumn_Criado_Em.Width = 105;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Evento,
            this.splitterItem1,
            this.layoutControlItem_Mensagem,
            this.layoutControlItem_Acesso_Negado});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1081, 553);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControl_Evento;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(240, 553);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem_Evento
			// 
			this.layoutControlItem_Evento.Control = this.xtraUserControl_Evento;
			this.layoutControlItem_Evento.Location = new System.Drawing.Point(250, 220);
			this.layoutControlItem_Evento.Name = "layoutControlItem_Evento";
			this.layoutControlItem_Evento.Size = new System.Drawing.Size(831, 333);
			this.layoutControlItem_Evento.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Evento.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.Location = new System.Drawing.Point(240, 0);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(10, 553);
			// 
			// layoutControlItem_Mensagem
			// 
			this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
			this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(250, 0);
			this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
			this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(831, 150);
			this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Mensagem.TextVisible = false;
			// 
			// layoutControlItem_Acesso_Negado
			// 
			this.layoutControlItem_Acesso_Negado.Control = this.labelControl1;
			this.layoutControlItem_Acesso_Negado.Location = new System.Drawing.Point(250, 150);
			this.layoutControlItem_Acesso_Negado.Name = "layoutControlItem_Acesso_Negado";
			this.layoutControlItem_Acesso_Negado.Size = new System.Drawing.Size(831, 70);
			this.layoutControlItem_Acesso_Negado.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Acesso_Negado.TextVisible = false;
			// 
			// ribbonControl_Opcoes
			// 
			this.ribbonControl_Opcoes.AllowMinimizeRibbon = false;
			this.ribbonControl_Opcoes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Opcoes.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Opcoes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Opcoes.ExpandCollapseItem,
            this.ribbonControl_Opcoes.SearchEditItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Salvar,
            this.barButtonItem_Fechar,
            this.barButtonItem_Novo_Fechar,
            this.barSubItem1,
            this.barButtonItem_Enviar_Link_Interacao,
            this.barButtonItem_Excluir});
			this.ribbonControl_Opcoes.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl_Opcoes.MaxItemId = 25;
			this.ribbonControl_Opcoes.Name = "ribbonControl_Opcoes";
			this.ribbonControl_Opcoes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbonControl_Opcoes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Opcoes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Opcoes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Opcoes.ShowQatLocationSelector = false;
			this.ribbonControl_Opcoes.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Opcoes.Size = new System.Drawing.Size(1081, 57);
			this.ribbonControl_Opcoes.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Opcoes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// barButtonItem_Novo
			// 
			this.barButtonItem_Novo.Caption = "Novo";
			this.barButtonItem_Novo.Id = 18;
			this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
			this.barButtonItem_Novo.Name = "barButtonItem_Novo";
			// 
			// barButtonItem_Salvar
			// 
			this.barButtonItem_Salvar.Caption = "Salvar Edição";
			this.barButtonItem_Salvar.Id = 19;
			this.barButtonItem_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage")));
			this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
			// 
			// barButtonItem_Fechar
			// 
			this.barButtonItem_Fechar.Caption = "Fechar";
			this.barButtonItem_Fechar.Id = 20;
			this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
			this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
			// 
			// barButtonItem_Novo_Fechar
			// 
			this.barButtonItem_Novo_Fechar.Caption = "Novo e Fechar";
			this.barButtonItem_Novo_Fechar.Id = 21;
			this.barButtonItem_Novo_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo_Fechar.ImageOptions.SvgImage")));
			this.barButtonItem_Novo_Fechar.Name = "barButtonItem_Novo_Fechar";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Compartilhar";
			this.barSubItem1.Id = 22;
			this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Enviar_Link_Interacao)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barButtonItem_Enviar_Link_Interacao
			// 
			this.barButtonItem_Enviar_Link_Interacao.Caption = "Enviar Link de Interação Online";
			this.barButtonItem_Enviar_Link_Interacao.Id = 23;
			this.barButtonItem_Enviar_Link_Interacao.Name = "barButtonItem_Enviar_Link_Interacao";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1,
            this.ribbonPageGroup3});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Principal";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo_Fechar);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Salvar);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "ribbonPageGroup1";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "ribbonPageGroup1";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem1);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "ribbonPageGroup3";
			// 
			// barButtonItem_Excluir
			// 
			this.barButtonItem_Excluir.Caption = "Excluir";
			this.barButtonItem_Excluir.Id = 24;
			this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
			this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
			// 
			// uscEvento_FollowUp_Browser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Principal);
			this.Controls.Add(this.ribbonControl_Opcoes);
			this.Name = "uscEvento_FollowUp_Browser";
			this.Size = new System.Drawing.Size(1081, 610);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Evento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Evento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_Negado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Opcoes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
