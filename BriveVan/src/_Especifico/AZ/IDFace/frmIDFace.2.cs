/*
 * Hosts a sidebar with a monitor panel and a users panel, and drives them from one access-control
 * device service. The constructor reads host, port and login from stored parameters, and `OnLoad`
 * starts an async loop. That loop logs in, loads users, polls access logs every 3 seconds, shows
 * each event with the user's photo on the monitor, and rebuilds the service after failures.
 * `_service` and `_isConnected` are shared state, pushed into both panels whenever they change.
 * Closing the form cancels the loop and disposes the service.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.IDFace
{
	public partial class frmIDFace : RibbonForm
	{
		/// <summary>
		/// Replaced with a new instance on every reconnection pass, so panels must be handed the
		/// current one each time.
		/// </summary>
		private clsIDFace_Service _service;
		private uscIDFace_Monitor myMonitor = new uscIDFace_Monitor();
		private uscIDFace_Usuarios myUsuarios = new uscIDFace_Usuarios();
		private CancellationTokenSource _cts;
		private bool _isConnected;
		private clsIDFace_Settings _settings = new clsIDFace_Settings();

		public frmIDFace()
		{
			InitializeComponent();

			CALTARIX.ConexaoSqlClient conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// The port falls back to the default of the field-initialized settings when the stored
			// value is not a number, e.g. "abc" keeps that default.
			_settings = new clsIDFace_Settings
			{
				Host     = BriveVan.Objetos.clsParametro.Pegar(conexaoSqlClient, "ERP_CONTROLID_HOST", "").Valor,
				Port     = int.TryParse(BriveVan.Objetos.clsParametro.Pegar(conexaoSqlClient, "ERP_CONTROLID_PORT", "").Valor, out int iPorta) ? iPorta : _settings.Port,
				Username = BriveVan.Objetos.clsParametro.Pegar(conexaoSqlClient, "ERP_CONTROLID_USER", "").Valor,
				Password = BriveVan.Objetos.clsParametro.Pegar(conexaoSqlClient, "ERP_CONTROLID_PASS", "").Valor,
			};

			myMonitor.OnAbrirPorta += Monitor_OnAbrirPorta;
			caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

			Inicializar_Componentes();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The task is not awaited, so `OnLoad` returns while the loop keeps running.
			Iniciar_Monitoramento_Async();
		}

		// ──────────────────────────────────────────────
		// Inicialização dos componentes DevExpress
		// ──────────────────────────────────────────────

		private void Inicializar_Componentes()
		{
			// Sidebar de navegação
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("iDFace", null, true);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Monitor", myMonitor, true);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Usuários", myUsuarios, true);
			caltarixMenu_Navegacao.CALTARIX_EndUpdate();
			caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myMonitor);
			caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
			caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

			// Status bar inicial
			ribbonStatusBar.Visible = true;
			Atualizar_Status_Conexao(StatusConexao.Desconectado, "Inicializando…");
		}

		/// <summary>
		/// On each selection the chosen panel receives the current service and connection flag,
		/// rebuilds its buttons on the shared ribbon page, and reloads its data.
		/// </summary>
		private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
		{
			if (e.Controle is uscIDFace_Monitor monitor)
			{
				monitor.Service = _service;
				monitor.IsConnected = _isConnected;
				monitor.Criar_Ribbon(ribbonPage_Principal);
				monitor.Carregar();
			}
			else if (e.Controle is uscIDFace_Usuarios usuarios)
			{
				usuarios.Service = _service;
				usuarios.IsConnected = _isConnected;
				usuarios.Criar_Ribbon(ribbonPage_Principal);
				usuarios.Carregar();
			}
		}

		// ──────────────────────────────────────────────
		// Ciclo de vida do monitoramento
		// ──────────────────────────────────────────────

		private const int PollIntervalMs  = 3000;
		private const int UserRefreshMs   = 300000; // recarrega usuários a cada 5 min

		private async Task Iniciar_Monitoramento_Async()
		{
			// Cancels any earlier loop before creating a new token, so only one loop polls at a
			// time.
			_cts?.Cancel();
			_cts?.Dispose();
			_cts = new CancellationTokenSource();

			await Loop_Monitoramento_Async(_cts.Token);
		}

		private async Task Loop_Monitoramento_Async(CancellationToken ct)
		{
			// Each outer pass builds a fresh service and logs in; a failed login or an unexpected
			// error waits 5 seconds and retries.
			while (!ct.IsCancellationRequested)
			{
				try
				{
					Atualizar_Status_Conexao(StatusConexao.Conectando);

					_service?.Dispose();
					_service = new clsIDFace_Service(_settings);

					Invoke(new Action(() =>
					{
						myMonitor.Service = _service;
						myUsuarios.Service = _service;
					}));

					if (!await _service.LoginAsync(ct))
					{
						Atualizar_Status_Conexao(StatusConexao.Erro, "Falha no login — verifique appsettings_idface.json");
						await Task.Delay(5000, ct);
						continue;
					}

					// The handler is attached to each new service, so the counter follows the
					// current instance.
					_service.PollCountChanged += count =>
						Invoke(new Action(() =>
							barStaticItem_PollCounter.Caption = $"poll #{count}"));

					Atualizar_Status_Conexao(StatusConexao.Conectando, "Carregando usuários…");
					await _service.LoadUsersAsync(ct);

					Atualizar_Status_Conexao(StatusConexao.Conectado);

					int userRefreshCounter = 0;

					// Loop de polling de eventos
					while (!ct.IsCancellationRequested && _service.IsLoggedIn)
					{
						try
						{
							var events = await _service.PollAccessLogsAsync(ct);

							foreach (var ev in events)
								await Processar_Evento_Async(ev, ct);

							// Elapsed time is estimated by adding the interval per pass, not
							// counting poll time; 300000 / 3000 means users reload on every 100th
							// pass.
							userRefreshCounter += PollIntervalMs;
							if (userRefreshCounter >= UserRefreshMs)
							{
								userRefreshCounter = 0;
								await _service.LoadUsersAsync(ct);
							}
						}
						catch (OperationCanceledException) when (ct.IsCancellationRequested)
						{
							return;
						}
						catch
						{
							// Other polling errors are swallowed and polling retries after the
							// delay, unless the session is lost, in which case the outer loop
							// reconnects.
							if (!_service.IsLoggedIn) break;
						}

						await Task.Delay(PollIntervalMs, ct);
					}
				}
				catch (OperationCanceledException)
				{
					// Any cancellation ends the outer loop; the return inside polling skips the
					// final status update.
					break;
				}
				catch
				{
					Atualizar_Status_Conexao(StatusConexao.Erro);
					if (!ct.IsCancellationRequested)
						await Task.Delay(5000, ct);
				}
			}

			Atualizar_Status_Conexao(StatusConexao.Desconectado);
		}

		private async Task Processar_Evento_Async(clsIDFace_AccessEvent ev, CancellationToken ct)
		{
			byte[] photo = null;

			// The photo is only fetched for positive user ids; a failed fetch leaves it null and
			// the event is still shown.
			if (ev.UserId > 0 && _service != null)
			{
				try
				{
					photo = await _service.GetUserPictureAsync(ev.UserId, ct);
				}
				catch { /* ignora falha de foto */ }
			}

			Invoke(new Action(() =>
			{
				myMonitor.Exibir_Evento(ev, photo);
			}));
		}

		// ──────────────────────────────────────────────
		// Status de conexão via Ribbon StatusBar
		// ──────────────────────────────────────────────

		private void Atualizar_Status_Conexao(StatusConexao status, string msg = null)
		{
			// Callable from any thread; it re-invokes itself on the UI thread before touching
			// controls.
			if (InvokeRequired)
			{
				Invoke(new Action(() => Atualizar_Status_Conexao(status, msg)));
				return;
			}

			// Only `Conectado` counts as connected, and both panels refresh their ribbon buttons
			// from the new flag.
			_isConnected = status == StatusConexao.Conectado;
			myMonitor.IsConnected = _isConnected;
			myUsuarios.IsConnected = _isConnected;
			myMonitor.Gerenciar_Ribbon();
			myUsuarios.Gerenciar_Ribbon();

			switch (status)
			{
				case StatusConexao.Conectando:
					barStaticItem_StatusDot.Appearance.ForeColor = System.Drawing.Color.Orange;
					// A passed message replaces the default text only for `Conectando` and `Erro`;
					// the other states ignore it.
					barStaticItem_StatusText.Caption = msg ?? $"Conectando a {_settings.Host}…";
					break;

				case StatusConexao.Conectado:
					barStaticItem_StatusDot.Appearance.ForeColor = System.Drawing.Color.LimeGreen;
					barStaticItem_StatusText.Caption = $"Conectado   ·   {_settings.Host}";
					break;

				case StatusConexao.Erro:
					barStaticItem_StatusDot.Appearance.ForeColor = System.Drawing.Color.OrangeRed;
					barStaticItem_StatusText.Caption = msg ?? "Erro de conexão — reconectando em 5 s…";
					break;

				case StatusConexao.Desconectado:
					barStaticItem_StatusDot.Appearance.ForeColor = System.Drawing.Color.DimGray;
					barStaticItem_StatusText.Caption = "Desconectado";
					break;
			}
		}

		// ──────────────────────────────────────────────
		// Handlers de botões — controllerAction
		// ──────────────────────────────────────────────

		private async void Monitor_OnAbrirPorta(object sender, EventArgs e)
		{
			// Ignored when there is no service or no connection.
			if (_service == null || !_isConnected) return;

			// The button stays disabled during the request and is re-enabled only if still
			// connected afterwards.
			myMonitor.Definir_Botao_Porta_Habilitado(false);
			var ok = await _service.OpenDoorAsync();
			myMonitor.Definir_Botao_Porta_Habilitado(_isConnected);

			if (!ok)
				XtraMessageBox.Show("Não foi possível enviar o comando para abrir a porta.",
					"Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		// ──────────────────────────────────────────────
		// Fechar formulário
		// ──────────────────────────────────────────────

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Cancelling the token ends the monitoring loop; the service is disposed after it.
			_cts?.Cancel();
			_cts?.Dispose();
			_service?.Dispose();
			base.OnFormClosing(e);
		}
	}
}
