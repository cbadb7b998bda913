/*
 * Runs the iDFace access-control screen. The constructor reads host, port and credentials from
 * system parameters, puts a Monitor view and a Users view into the navigation menu, and wires the
 * door-opening event. OnLoad then starts a background loop that creates a service, logs in once,
 * loads users and polls access logs every 3 seconds. Each polled event gets the user's picture and
 * is shown on the Monitor view. Connection state lives in _isConnected and is pushed to both views
 * and the status bar by Atualizar_Status_Conexao, which moves itself onto the UI thread; closing
 * the form cancels the loop and disposes the service.
 */
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.IDFace {
    public partial class frmIDFace : RibbonForm {
        // ── uscis ─────────────────────────────────────────────────────────────────
        readonly uscIDFace_Monitor myMonitor = new uscIDFace_Monitor();
        readonly uscIDFace_Usuarios myUsuarios = new uscIDFace_Usuarios();

        // ── Configuração (carregada de P_ParametroSistema) ─────────────────────
        readonly clsIDFace_Settings _settings = new clsIDFace_Settings();

        // ── Serviço / estado ──────────────────────────────────────────────────────
        private clsIDFace_Service _service;
        /// <summary>
        /// Stops the monitoring loop. It is replaced each time monitoring starts and is cancelled
        /// and disposed when the form closes.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// True only while the last reported status is Conectado. It is written only inside
        /// Atualizar_Status_Conexao, and door opening is refused while it is false.
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// Besides the pause between polls, this is added to the refresh counter on every cycle
        /// that completes, so users reload every 300000 / 3000 = 100 such cycles.
        /// </summary>
        private const int PollIntervalMs = 3_000;
        private const int UserRefreshMs = 300_000;

        public frmIDFace() {
            InitializeComponent();

			// ── Lê parâmetros do sistema ───────────────────────────────────────
			CALTARIX.ConexaoSqlClient _cnProc = null;
			try {
				_cnProc = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
				// The initializer reads _settings.Port from the field's first instance before the
				// field is replaced, so a non-numeric port parameter such as "abc" keeps that
				// default.
				_settings = new clsIDFace_Settings {
					Host = clsParametro.Pegar(_cnProc, "ERP_CONTROLID_HOST", "").Valor,
					Port = int.TryParse(clsParametro.Pegar(_cnProc, "ERP_CONTROLID_PORT", "").Valor, out int _porta) ? _porta : _settings.Port,
					Username = clsParametro.Pegar(_cnProc, "ERP_CONTROLID_USER", "").Valor,
					Password = clsParametro.Pegar(_cnProc, "ERP_CONTROLID_PASS", "").Valor
				};
			} finally {
				// Runs even when reading a parameter throws. The connection is closed only if it
				// was opened.
				if (_cnProc != null && _cnProc.Estado_Conexao == System.Data.ConnectionState.Open)
					_cnProc.Fechar();
			}

			// Lets the Monitor view ask the form to open the door through the current service.
			myMonitor.OnAbrirPorta += Monitor_OnAbrirPorta;

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new System.EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            // Must follow InitializeComponent, because it fills the menu and sets the status bar
            // that the designer creates.
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Started without awaiting so that loading finishes at once; the loop then runs until
            // the token is cancelled.
            _ = Iniciar_Monitoramento_Async();
        }

        private void Inicializar_Componentes() {
			this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("iDFace", null, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Monitor", myMonitor, true);
			this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Usuários", myUsuarios, true);
			this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
			// Makes the Monitor view the initial view. At this point _service is still null,
			// because the loop has not yet created one.
			this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myMonitor);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
			this.ribbonStatusBar.Visible = true;
            // Shows the startup caption until the loop reports Conectando.
            Atualizar_Status_Conexao(StatusConexao.Desconectado, "Inicializando…");
        }

        // ══════════════════════════════════════════════════════════════════════════
        // Eventos de navegação
        // ══════════════════════════════════════════════════════════════════════════
        void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
			// Each selection hands the chosen view the current service and connection flag, then
			// rebuilds its ribbon on the shared page and loads its data.
			if (e.Controle is uscIDFace_Monitor _monitor) {
                _monitor.Service = _service;
                _monitor.IsConnected = _isConnected;
                _monitor.Criar_Ribbon(this.ribbonPage_Principal);
                _monitor.Carregar();
            } else if (e.Controle is uscIDFace_Usuarios _usuarios) {
                _usuarios.Service = _service;
                _usuarios.IsConnected = _isConnected;
                _usuarios.Criar_Ribbon(this.ribbonPage_Principal);
                _usuarios.Carregar();
            }
        }

        // ══════════════════════════════════════════════════════════════════════════
        // Loop de monitoramento — roda em background durante toda a vida do form
        // ══════════════════════════════════════════════════════════════════════════
        async Task Iniciar_Monitoramento_Async() {
            // Cancels any previous loop first, so only one loop polls with the current token.
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();
            await Loop_Monitoramento_Async(_cts.Token);
        }

        async Task Loop_Monitoramento_Async(CancellationToken ct) {
            // Outer loop: each pass disposes the old service, builds a new one and logs in again,
            // so a lost session or an error leads to a full reconnect.
            while (!ct.IsCancellationRequested) {
                try {
                    Atualizar_Status_Conexao(StatusConexao.Conectando);

                    // Cria serviço com as configurações carregadas de P_ParametroSistema
                    _service?.Dispose();
                    _service = new clsIDFace_Service(_settings);

                    // Vincula o serviço aos usc's na thread principal
                    Invoke(new Action(() => {
                        myMonitor.Service = _service;
                        myUsuarios.Service = _service;
                    }));

                    // ── Login único — guarda sessão em memória ────────────
                    bool loginOk = await _service.LoginAsync(ct);
                    // A failed login waits 5 s and retries with a fresh service.
                    if (!loginOk) {
                        Atualizar_Status_Conexao(StatusConexao.Erro, "Falha no login — verifique appsettings_idface.json");
                        await Task.Delay(5_000, ct);
                        continue;
                    }

                    // Atualiza o status bar poll a cada ciclo
                    _service.PollCountChanged += count =>
                        this.Invoke(new Action(() =>
                            barStaticItem_PollCounter.Caption = $"poll #{count}"));

                    Atualizar_Status_Conexao(StatusConexao.Conectando, "Carregando usuários…");
                    await _service.LoadUsersAsync(ct);

                    Atualizar_Status_Conexao(StatusConexao.Conectado);

                    // Milliseconds counted since the last user reload.
                    int userRefreshCounter = 0;

                    // ── Loop: sem re-login, só poll ───────────────────────
                    while (!ct.IsCancellationRequested && _service.IsLoggedIn) {
                        try {
                            var events = await _service.PollAccessLogsAsync(ct);

                            // Events are handled one at a time, each waiting for its picture
                            // fetch, so the Monitor shows them in poll order.
                            foreach (var ev in events)
                                await Processar_Evento_Async(ev, ct);

                            userRefreshCounter += PollIntervalMs;
                            if (userRefreshCounter >= UserRefreshMs) {
                                userRefreshCounter = 0;
                                await _service.LoadUsersAsync(ct);
                            }
                        } catch (OperationCanceledException) when (ct.IsCancellationRequested) {
                            return;
                        } catch {
                            // Other poll errors are ignored while the session is still valid, and
                            // the delay below still runs before the next try.
                            if (!_service.IsLoggedIn) break;
                            // Erro pontual de poll — continua tentando
                        }

                        await Task.Delay(PollIntervalMs, ct);
                    }
                } catch (OperationCanceledException) {
                    break;
                } catch {
                    // Any other failure, such as user loading throwing, shows the error status and
                    // waits 5 s before reconnecting.
                    Atualizar_Status_Conexao(StatusConexao.Erro);
                    if (!ct.IsCancellationRequested)
                        await Task.Delay(5_000, ct);
                }
            }

            Atualizar_Status_Conexao(StatusConexao.Desconectado);
        }

        // ── Processa um evento: busca foto e envia ao Monitor ─────────────────────
        async Task Processar_Evento_Async(clsIDFace_AccessEvent ev, CancellationToken ct) {
            // The photo stays null when the user id is not positive, there is no service, or the
            // fetch throws; the event is still shown without it.
            byte[] photo = null;
            if (ev.UserId > 0 && _service != null) {
                try { photo = await _service.GetUserPictureAsync(ev.UserId, ct); }
                catch { }
            }

            // Invoke blocks until the Monitor has shown the event, so the next event waits for the
            // UI.
            Invoke(new Action(() => myMonitor.Exibir_Evento(ev, photo)));
        }

        // ── Status bar ────────────────────────────────────────────────────────────
        void Atualizar_Status_Conexao(StatusConexao status, string msg = null) {
            // Callers from the background loop come back through Invoke, so all view and
            // status-bar changes happen on the UI thread.
            if (InvokeRequired) {
                Invoke(new Action(() => Atualizar_Status_Conexao(status, msg)));
                return;
            }

            // Any status other than Conectado counts as disconnected, and both views refresh their
            // ribbons to match.
            _isConnected = status == StatusConexao.Conectado;
            myMonitor.IsConnected = _isConnected;
            myUsuarios.IsConnected = _isConnected;
            myMonitor.Gerenciar_Ribbon();
            myUsuarios.Gerenciar_Ribbon();

            switch (status) {
                case StatusConexao.Conectando:
                    barStaticItem_StatusDot.Appearance.ForeColor = System.Drawing.Color.Orange;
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

        async void Monitor_OnAbrirPorta(object sender, EventArgs e) {
            // Ignored unless a service exists and the last status was Conectado.
            if (_service == null || _isConnected != true)
                return;

			// Botão some via Gerenciar_Ribbon; desabilitar evita double-click durante o async
			myMonitor.Definir_Botao_Porta_Habilitado(false);
			bool emitido = await _service.OpenDoorAsync();
			// Re-enabled from the flag read after the await, because the connection may have
			// dropped while the command was being sent.
			myMonitor.Definir_Botao_Porta_Habilitado(_isConnected);

			if (!emitido)
				XtraMessageBox.Show(
					"Não foi possível enviar o comando para abrir a porta.",
					"Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning
				);
        }

        // ── Ciclo de vida ─────────────────────────────────────────────────────────
        protected override void OnFormClosing(FormClosingEventArgs e) {
            // Cancels the loop before the service is disposed, so the loop stops on the token
            // rather than calling a disposed service.
            _cts?.Cancel();
            _cts?.Dispose();
            _service?.Dispose();
            base.OnFormClosing(e);
        }
    }
}
