/*
 * Starts on the login panel, and when the login panel raises its logon event, copies the granted
 * permissions into Logon, enables or hides the side-menu items, shows the user label and lock
 * button, starts the session lock and switches to Home. Each menu item or Home shortcut creates
 * its panel once, keeps it in a field, and passes it to Carregar_Painel, which swaps it into the
 * single content container. Open paths call CALTARIX_Trabalho_Iniciar before building a panel, and
 * Carregar_Painel calls CALTARIX_Trabalho_Descansar after it is shown. The cached storage panel is
 * dropped whenever clsHost_Storage raises Alterados, and the session is closed when the
 * application exits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using Util;

using BriveVan.Componentes.Extensoes;

using BriveVan.Global;

using ValroZa.Administracao;
using ValroZa.Atalhos;
using ValroZa.Colaborador;
using ValroZa.Email;
using ValroZa.FTP;
using ValroZa.Home;
using ValroZa.Licencas;
using ValroZa.Login;
using ValroZa.Menus;
using ValroZa.Ocorrencias;
using ValroZa.Sessao;
using ValroZa.Alreraismo;
using ValroZa.UploadBackup;
using ValroZa.Release;
using ValroZa.Updater;
using ValroZa.Windows;

namespace ValroZa
{
	public partial class frmPrincipal : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
	{
		#region Variáveis
		/// <summary>
		/// These panels stay null until first opened; the open handlers create each one with ??=
		/// and then reuse it, so a panel keeps its state between visits.
		/// </summary>
		private BriveVan.Componentes.SQL_Editor.uscSQL_Editor mySQL_Editor;
		private uscUpdater myUpdater;
		private uscUpload_Backup myUpload_Backup;
		private uscEmail myEmail;
		private uscAlreraismo myAlreraismo;
		private uscNavegador myOcorrencias;
		private uscLicencas myLicencas;
		private uscFTP myFTP;
		private uscUpdater_Pacotes myUpdater_Pacotes;
		private uscMenus myMenus;
		private uscRelease myRelease;
		private uscExplorer myWindowsExplorer;
		private uscAtalhos myAtalhos;
		private uscColaborador myColaborador;
		private uscAdministracao myAdministracao;

		/// <summary>
		/// Base caption of the lock button; the countdown handler appends the remaining count to
		/// it, for example 120 gives "Bloquear Sessão (120)".
		/// </summary>
		private string cntSessao = "Bloquear Sessão";
		/// <summary>
		/// Home and Login are created up front because the constructor subscribes to their events,
		/// and Inicializar_Componentes shows Login right away.
		/// </summary>
		private uscHome myHome = new uscHome();
		private uscLogin myLogin = new uscLogin();
		#endregion

		#region Construtores
		public frmPrincipal()
		{
			// Has to run first, since every handler below references controls created by the
			// designer.
			InitializeComponent();

			// Encerra a sessão ao sair da aplicação...
			Application.ApplicationExit += (s, e) =>
			{
				// Any failure while ending the session is swallowed so that it does not raise an
				// exception during application exit.
				try
				{
					CALTARIX.ConexaoSqlClient conexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
					GlobalUtil.Sessao.Encerrar_Sessao(conexao);
					conexao.Fechar_e_Rollback();
				}
				catch { }
			};

			// Evento para a interface da contagem do ciclo restante...
			clsBloqueio_Sessao.CALTARIX_Contagem += (s, iRestante) =>
			{
				// N0 shows the count with no decimals and with the culture's group separator, for
				// example 1500 as "1,500" in an English culture.
				barButtonItem_Bloquear.Caption = $"{cntSessao} ({iRestante:N0})";
			};
			// Evento para o bloqueio da sessão...
			barButtonItem_Bloquear.ItemClick += (s, e) =>
			{
				clsBloqueio_Sessao.Bloquear();
			};

			// Runs once per successful login and is the only place where the menu, user label and
			// lock button become visible.
			myLogin.CALTARIX_Logon += (s, e) =>
			{
				#region Permissões
				Logon.Acesso_Atalhos = e.Acesso_Atalhos;
				Logon.Acesso_Dicionario = e.Acesso_Dicionario;
				Logon.Acesso_FTP = e.Acesso_FTP;
				Logon.Acesso_TSQL = e.Acesso_TSQL;
				Logon.Acesso_Teste_Email = e.Acesso_Teste_Email;
				Logon.Acesso_Explorer = e.Acesso_Explorer;
				Logon.Acesso_Ocorrencias = e.Acesso_Ocorrencias;
				Logon.Acesso_Updater = e.Acesso_Updater;
				Logon.Acesso_Updater_Pacotes = e.Acesso_Updater_Pacotes;
				Logon.Acesso_Menus = e.Acesso_Menus;
				Logon.Acesso_Release = e.Acesso_Release;
				Logon.Acesso_Licencas = e.Acesso_Licencas;
				Logon.Acesso_Maquinas_Seguras = e.Acesso_Maquinas_Seguras;
				Logon.Acesso_Colaborador = e.Acesso_Colaborador;
				Logon.Acesso_Alreraismo = e.Acesso_Alreraismo;
				Logon.Acesso_Alreraismo_Configurar = e.Acesso_Alreraismo_Configurar;
				Logon.Acesso_Versoes_Liberado = e.Acesso_Versoes_Liberado;
				Logon.Maquina_Segura = e.Maquina_Segura;
				// A pending emergency request is looked up only when the machine is not secure but
				// the user holds secure-machine access; for example, Maquina_Segura false with
				// Acesso_Maquinas_Seguras true calls Pedido_Proprio_Pendente, and any other
				// combination gives null.
				Logon.Pedido_Emergencia_ID = !e.Maquina_Segura && e.Acesso_Maquinas_Seguras
					? clsMaquina_Segura.Pedido_Proprio_Pendente()
					: null;

				// The Time group and the administration item are shown on a secure machine, or
				// elsewhere only while an emergency request ID was found.
				bool boAdminVisivel = e.Maquina_Segura
					|| Logon.Pedido_Emergencia_ID != null;
				#endregion Permissões
				#region Accordion
				accordionControlElement_Atalhos.Enabled = Logon.Acesso_Atalhos;
				accordionControlElement_Dicionario.Enabled = Logon.Acesso_Dicionario;
				accordionControlElement_Email.Enabled = Logon.Acesso_Teste_Email;
				accordionControlElement_Storage.Enabled = Logon.Acesso_FTP;
				accordionControlElement_Upload_Backup.Enabled = Logon.Acesso_FTP;
				accordionControlElement_TSQL.Enabled = Logon.Acesso_TSQL;
				accordionControlElement_Explorer.Enabled = Logon.Acesso_Explorer;
				accordionControlElement_Task.Enabled = Logon.Acesso_Ocorrencias;
				accordionControlElement_Licencas.Enabled = Logon.Acesso_Licencas;
				accordionControlElement_Updater.Enabled = Logon.Acesso_Updater;
				// These three items take their state from the panel's own Possui_Acesso check
				// instead of a single Logon flag.
				accordionControlElement_Alreraismo.Enabled = uscAlreraismo.Possui_Acesso();
				accordionControlElement_Updater_Pacotes.Enabled = Logon.Acesso_Updater_Pacotes;
				accordionControlElement_Menus_ATMOS.Enabled = Logon.Acesso_Menus;
				accordionControlElement_Release.Enabled = Logon.Acesso_Release;
				accordionControlElement_Colaborador.Enabled = uscColaborador.Possui_Acesso();
				accordionControlElement_Administracao.Enabled = uscAdministracao.Possui_Acesso();
				accordionControlElement_Terminal.Enabled = true;
				// The Clients and Publication groups appear only on a secure machine; Publication
				// starts expanded only if at least one of its three items can be used.
				accordionControlElement_Group_Clientes.Visible = e.Maquina_Segura;
				accordionControlElement_Group_Publicacao.Visible = e.Maquina_Segura;
				accordionControlElement_Group_Publicacao.Expanded = Logon.Acesso_Updater_Pacotes
					|| Logon.Acesso_Menus
					|| Logon.Acesso_Release;

				// estes itens são deprecados...
				accordionControlElement_Atalhos.Visible = false;
				accordionControlElement_Dicionario.Visible = false;

				// Área de trabalho do Helpdesk precisa estar visível
				// ao técnico para solicitar os pedidos de emergência...
				accordionControlElement_Administracao.Visible = boAdminVisivel;

				// Minha Área só aparece em máquinas seguras...
				accordionControlElement_Colaborador.Visible = e.Maquina_Segura;

				// Você sempre precisa da área de trabalho do Helpdesk
				// enquanto ele estiver visível para solicitar emergências...
				accordionControlElement_Group_Time.Visible = boAdminVisivel;
				#endregion Accordion
				#region Home
				// Called after Logon is filled, so Home can read the permissions just copied.
				myHome.Ajustar_Acesso();
				#endregion Home
				#region FormPrincipal
				// Produces text such as "[42] Name - máquina segura", with the suffix only on a
				// secure machine.
				barStaticItem_Usuario.Caption = $"[{GlobalUtil.Sessao.Sessao_Atual.ID}] {GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome}" + (e.Maquina_Segura ? " - máquina segura" : String.Empty);
				barStaticItem_Usuario.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				accordionControl_Menu.Visible = true;
				barButtonItem_Bloquear.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				#endregion FormPrincipal
				#region Bloqueio
				// The lock cycle starts only after login and receives the secure-machine flag.
				clsBloqueio_Sessao.Iniciar(this, e.Maquina_Segura);
				#endregion Bloqueio

				// Home is loaded last, replacing the login panel in the container.
				Carregar_Painel("Home", myHome);
			};
			// Maps Home shortcuts to the same open methods the menu uses; any value not listed is
			// ignored.
			myHome.CALTARIX_Abrir_Atalho += (s, atalho) =>
			{
				switch (atalho)
				{
					case uscHome.eAtalho.Updater:
					{
						Abrir_Updater();
						break;
					}
					case uscHome.eAtalho.Ocorrencias:
					{
						Abrir_Ocorrencias();
						break;
					}
					case uscHome.eAtalho.TSQL:
					{
						Abrir_TSQL();
						break;
					}
					case uscHome.eAtalho.Storage:
					{
						Abrir_Storage();
						break;
					}
					case uscHome.eAtalho.Upload_Backup:
					{
						Abrir_Upload_Backup();
						break;
					}
					case uscHome.eAtalho.Minha_Area:
					{
						Abrir_Minha_Area();
						break;
					}
				}
			};
			accordionControlElement_Home.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();
				Carregar_Painel(accordionControlElement_Home.Text, myHome);
			};

			#region Atendimento
			accordionControlElement_TSQL.Click += (s, e) =>
			{
				Abrir_TSQL();
			};
			accordionControlElement_Updater.Click += (s, e) =>
			{
				Abrir_Updater();
			};
			accordionControlElement_Upload_Backup.Click += (s, e) =>
			{
				Abrir_Upload_Backup();
			};
			accordionControlElement_Alreraismo.Click += (s, e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				// Creates the panel only on the first click; later clicks reuse the same instance.
				myAlreraismo ??= new uscAlreraismo();

				Carregar_Painel(accordionControlElement_Alreraismo.Text, myAlreraismo);
			};
			accordionControlElement_Email.Click += (s, e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myEmail ??= new uscEmail();

				Carregar_Painel(accordionControlElement_Email.Text, myEmail);
			};
			#endregion Atendimento
			#region Clientes
			accordionControlElement_Task.Click += (object s, EventArgs e) =>
			{
				Abrir_Ocorrencias();
			};
			accordionControlElement_Licencas.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myLicencas ??= new uscLicencas();

				Carregar_Painel(accordionControlElement_Licencas.Text, myLicencas);
			};
			accordionControlElement_Storage.Click += (object s, EventArgs e) =>
			{
				Abrir_Storage();
			};
			#region Eventos de Casa: Storage
			// When the storage hosts change, the cached FTP panel is discarded so the next open
			// builds a new one.
			clsHost_Storage.Alterados += (s, e) =>
			{
				Descartar_Storage();
			};
			#endregion Eventos de Casa: Storage
			#endregion Clientes
			#region Publicação
			accordionControlElement_Updater_Pacotes.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myUpdater_Pacotes ??= new uscUpdater_Pacotes();

				Carregar_Painel(accordionControlElement_Updater_Pacotes.Text, myUpdater_Pacotes);
			};
			accordionControlElement_Menus_ATMOS.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myMenus ??= new uscMenus();

				Carregar_Painel(accordionControlElement_Menus_ATMOS.Text, myMenus);
			};
			accordionControlElement_Release.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myRelease ??= new uscRelease();

				Carregar_Painel(accordionControlElement_Release.Text, myRelease);
			};
			#endregion Publicação
			#region Time
			accordionControlElement_Colaborador.Click += (object s, EventArgs e) =>
			{
				Abrir_Minha_Area();
			};

			accordionControlElement_Administracao.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myAdministracao ??= new uscAdministracao();

				Carregar_Painel(accordionControlElement_Administracao.Text, myAdministracao);
			};
			#endregion Time
			#region Utilitários
			accordionControlElement_Explorer.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myWindowsExplorer ??= new uscExplorer();

				Carregar_Painel(accordionControlElement_Explorer.Text, myWindowsExplorer);
			};
			// Runs JalvoTra directly and loads no panel, so it has to end the work state itself;
			// the error comes back as a return value and is handed to Processar_Erro rather than
			// thrown.
			accordionControlElement_Terminal.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

					Exception? ex = UtilTools.Run_JalvoTra();

				this.CALTARIX_Trabalho_Descansar();

				if (ex != null)
				{
						GlobalUtil.Erros.Processar_Erro(ex);
				}
			};

				accordionControlElement_Atalhos.Click += (object s, EventArgs e) =>
			{
				this.CALTARIX_Trabalho_Iniciar();

				myAtalhos ??= new uscAtalhos();

				Carregar_Painel(accordionControlElement_Atalhos.Text, myAtalhos);
			};
			#endregion Utilitários

			// Called after every handler is attached; it hides the logged-in controls and shows
			// the login panel.
			Inicializar_Componentes();
		}
		#endregion Construtores
		#region Métodos
		#region Inicializar
		private void Inicializar_Componentes()
		{
			IconOptions.SvgImage = CALTARIX.Resources.Icones_SVG.SYS_Default;

			accordionControlElement_Terminal.ImageOptions.SvgImage = CALTARIX.Resources.Icones_SVG.Terminal_2;
			accordionControlElement_Terminal.ImageOptions.SvgImageSize = new Size(16, 16);

			// The lock button, menu and user label stay hidden until the logon handler shows them.
			barButtonItem_Bloquear.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

			accordionControl_Menu.Visible = false;
			barStaticItem_Usuario.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

			// Replaces the title set by the designer.
			this.Text = "CALTARIX Sistemas";
			// The build label shows the system title and the build, for example "Title - Build".
			barStaticItem_Build.Caption = $"{GlobalUtil.Titulo_Sistema} - {GlobalUtil.Compilacao}";

			Carregar_Painel("Login", myLogin);
		}
		#endregion Inicializar

		#region MenuAtendimento
		private void Abrir_Storage()
		{
			this.CALTARIX_Trabalho_Iniciar();

			myFTP ??= new uscFTP();

			Carregar_Painel(accordionControlElement_Storage.Text, myFTP);
		}
		/// <summary>
		/// Disposes the FTP panel only when it is not currently in the container; if it is on
		/// screen it is left there. The field is cleared either way, so Abrir_Storage creates a
		/// fresh panel next time.
		/// </summary>
		private void Descartar_Storage()
		{
			if (myFTP == null)
				return;

			if (!fluentDesignFormContainer_Principal.Controls.Contains(myFTP))
			{
				myFTP.Dispose();
			}
			myFTP = null;
		}
		#endregion MenuAtendimento

		#region MenuTime
		private void Abrir_Minha_Area()
		{
			this.CALTARIX_Trabalho_Iniciar();

			myColaborador ??= new uscColaborador();

			Carregar_Painel(accordionControlElement_Colaborador.Text, myColaborador);
		}
		private void Abrir_Upload_Backup()
		{
			// On a secure machine this shows a warning and returns before
			// CALTARIX_Trabalho_Iniciar, so there is no work state to end.
			if (Logon.Maquina_Segura)
			{
				string t = $"O Upload de Backup é para o servidor de produção do cliente, " +
					"e esta é a sua máquina segura." +
					"\n\n" +
					$"Abra o BrinoBex no servidor SQL do cliente e use o Upload de Backup lá.";
				Mensagem.Exibir_Aviso(t, this);
				return;
			}

			this.CALTARIX_Trabalho_Iniciar();

			myUpload_Backup ??= new uscUpload_Backup();

			Carregar_Painel(accordionControlElement_Upload_Backup.Text, myUpload_Backup);
		}
		private void Abrir_Ocorrencias()
		{
			this.CALTARIX_Trabalho_Iniciar();

			myOcorrencias ??= new uscNavegador();

			Carregar_Painel(accordionControlElement_Task.Text, myOcorrencias);
		}
		private void Abrir_TSQL()
		{
			this.CALTARIX_Trabalho_Iniciar();

			// The update event is subscribed only when the editor is created; subscribing on every
			// open would add the handler again each time.
			if (mySQL_Editor == null)
			{
				mySQL_Editor = new BriveVan.Componentes.SQL_Editor.uscSQL_Editor();
				mySQL_Editor.CALTARIX_Atualizar_Bases += MySQL_Editor_CALTARIX_Atualizar_Bases;
			}
			Carregar_Painel(accordionControlElement_TSQL.Text, mySQL_Editor);
		}
		private void Abrir_Updater()
		{
			this.CALTARIX_Trabalho_Iniciar();

			myUpdater ??= new uscUpdater();

			// The updater panel is titled "RalviVo" instead of using the menu item's text.
			Carregar_Painel("RalviVo", myUpdater);
		}
		#endregion MenuTime

		#region Event: Filhos
		private void MySQL_Editor_CALTARIX_Atualizar_Bases(object? sender, BriveVan.Componentes.SQL_Editor.SQLRestore_Atualizar_EventArgs e)
		{
			// Repeats the updater permission check here because the request comes from the SQL
			// editor, not from the menu item.
			if (!Logon.Acesso_Updater)
			{
				Mensagem.Exibir_Aviso("Atualizar bases pede acesso ao RalviVo.\n\nPeça a diretiva DRTV_CPDADMIN_TOOLS_ACESSO_UPDATER a um administrador.", this);
				return;
			}

			this.CALTARIX_Trabalho_Iniciar();

			frmUpdater_Fila frmUpdater;
			// The finally block ends the work state even if the queue form's constructor throws;
			// the dialog is then shown modally and disposed by the using block.
			try
			{
				frmUpdater = new frmUpdater_Fila(e.Bases, true);
			}
			finally
			{
				this.CALTARIX_Trabalho_Descansar();
			}
			using (frmUpdater)
			{
				frmUpdater.ShowDialog(this);
			}
		}
		#endregion Event: Filhos

		/// <summary>
		/// Open handlers call CALTARIX_Trabalho_Iniciar before building a panel; this method ends
		/// that state with CALTARIX_Trabalho_Descansar once the new panel is in place.
		/// </summary>
		private void Carregar_Painel(string nome, Control control)
		{
			groupControl_Principal.Text = nome;
			
			control.Dock = DockStyle.Fill;
			// Clear removes the previous panel without disposing it, so the cached instance in its
			// field can be shown again later.
			fluentDesignFormContainer_Principal.Controls.Clear();
			fluentDesignFormContainer_Principal.Controls.Add(control);

			this.CALTARIX_Trabalho_Descansar();
		}
		#endregion Métodos
	}
}
