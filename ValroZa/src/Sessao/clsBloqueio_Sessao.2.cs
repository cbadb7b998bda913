/*
 * Locks the client application after a period with no user input, or when Windows reports a lock,
 * logoff, disconnect, suspend or resume. Iniciar hooks a message filter that stamps the
 * last-activity time on key and mouse presses. It also starts a one-second timer whose Verificar
 * call counts down from that time and calls Bloquear at zero. System events reach Bloquear through
 * Bloquear_Na_Tela, which queues the call on the main form's thread. Open Operacao scopes count as
 * activity, and a lock requested while any are open is deferred until the last one is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValroZa.Sessao
{
    internal static class clsBloqueio_Sessao //Bloqueio automático do aplicativo cliente.
    {
        /// <summary>
        /// Idle window in seconds for ordinary stations; Iniciar picks cntSegundos_Maquina_Segura
        /// instead when the station is flagged secure.
        /// </summary>
        public const int cntSegundos_Inatividade = 120;
        public const int cntSegundos_Maquina_Segura = 1800;

        private static Form myPrincipal;
        private static int mySegundos;
        private static DateTime myUltima_Atividade;
        private static Timer myTimer;
        private static clsFiltro_Atividade myFiltro;
        /// <summary>
        /// Number of Operacao scopes not yet disposed; while above zero the countdown is held at
        /// full and Bloquear only marks myBloqueio_Pendente.
        /// </summary>
        private static int myOperacoes;
        private static bool myBloqueio_Pendente;
        private static bool myAtivo;

        /// <summary>
        /// Raised on each timer tick with the seconds left, clamped at zero; while operations are
        /// open it reports the full window.
        /// </summary>
        public static event EventHandler<int> CALTARIX_Contagem;
        public static bool Maquina_Segura { get; private set; }
        public static bool Bloqueado { get; private set; }

        public static void Iniciar(Form objPrincipal, bool bMaquina_Segura = false) //Inicia a contagem.
        {
            myPrincipal = objPrincipal;
            Maquina_Segura = bMaquina_Segura;
            mySegundos = bMaquina_Segura ? cntSegundos_Maquina_Segura : cntSegundos_Inatividade;
            myUltima_Atividade = DateTime.Now;
            // A repeated call still updates the timeout and resets the clock, but returns here so
            // the filter, timer and event handlers are attached only once.
            if (myAtivo) return;

            myFiltro = new clsFiltro_Atividade();
            Application.AddMessageFilter(myFiltro);

            myTimer = new Timer { Interval = 1000 };
            myTimer.Tick += delegate (object s, EventArgs e) { Verificar(); };
            myTimer.Enabled = true;

            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            Application.ApplicationExit += delegate (object s, EventArgs e) { Parar(); };
            myAtivo = true;
        }

        public static void Parar() //Interrompe o monitoramento da atividade.
        {
            if (!myAtivo) return;

            SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            Application.RemoveMessageFilter(myFiltro);

            // myTimer is disposed but kept referenced; a later Iniciar creates a fresh one because
            // myAtivo is false again.
            myTimer.Enabled = false;
            myTimer.Dispose();
            myAtivo = false;
        }

        public static void Registrar_Atividade() //Registrar atividade externa, como processos pesados.
        {
            myUltima_Atividade = DateTime.Now;
        }

        /// <summary>
        /// The caller must dispose the returned object, or myOperacoes never drops and the idle
        /// lock never fires.
        /// </summary>
        public static IDisposable Operacao() //Enquanto o objeto não se libera, tem atividade.
        {
            myOperacoes++;
            return new clsOperacao();
        }

        public static void Bloquear() //Bloqueia a interface.
        {
            if (!myAtivo || Bloqueado) return;
            if (myOperacoes > 0) { myBloqueio_Pendente = true; return; }

            myBloqueio_Pendente = false;
            // Set before the dialog opens so ticks and input arriving while ShowDialog pumps
            // messages are ignored by Verificar and the filter.
            Bloqueado = true;
            try
            {
                using (frmBloqueio objForm = new frmBloqueio())
                {
                    // Covers every visible form except the lock form itself.
                    objForm.Cobrir(Application.OpenForms.Cast<Form>().Where(x => x.Visible && !ReferenceEquals(x, objForm)).ToList());
                    objForm.ShowDialog(Pegar_Janela_Topo());
                }
            }
            finally
            {
                Bloqueado = false;
                // Restarting the clock after unlock gives a full window; without it the elapsed
                // time would already exceed mySegundos and the next tick would lock again.
                myUltima_Atividade = DateTime.Now;
            }
        }

        private static void Verificar() //Aciona o estado conforme ocorre.
        {
            if (Bloqueado) return;

            if (myOperacoes > 0) //Há alguma operação em curso, isso equivale à atividade.
            {
                myUltima_Atividade = DateTime.Now;
                CALTARIX_Contagem?.Invoke(null, mySegundos);
                return;
            }

            // Truncates to whole seconds: 100.6 s since the last input with mySegundos 120 gives
            // 100 elapsed and 20 remaining, and at 120 elapsed the remaining 0 triggers Bloquear.
            int iDecorridos = (int)(DateTime.Now - myUltima_Atividade).TotalSeconds;
            int iRestantes = mySegundos - iDecorridos;
            CALTARIX_Contagem?.Invoke(null, Math.Max(0, iRestantes));
            if (iRestantes <= 0) Bloquear();
        }

        private static Form Pegar_Janela_Topo() //Última janela modal visível, vira a mãe da janela bloqueada.
        {
            // Takes the last visible modal form in OpenForms order, falling back to the main form
            // when none is modal.
            Form objForm = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
            return objForm ?? myPrincipal;
        }

        private static void Bloquear_Na_Tela() //Bloqueio vindo de evento de sistema, garantindo a thread principal.
        {
            if (myPrincipal == null || myPrincipal.IsDisposed) return;
            // SystemEvents handlers may run off the UI thread, so Bloquear is queued on the main
            // form's thread instead of called directly.
            myPrincipal.BeginInvoke(new Action(Bloquear));
        }

        private static void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e) //Troca de sessão (Win+L).
        {
            switch (e.Reason)
            {
                case SessionSwitchReason.SessionLock: //Estações seguras já estão travadas, podem ficar destravadas.
                    if (!Maquina_Segura) Bloquear_Na_Tela();
                    break;
                case SessionSwitchReason.ConsoleDisconnect: //Trocou de usuário, trava mesmo nas estações seguras.
                case SessionSwitchReason.RemoteDisconnect:
                case SessionSwitchReason.SessionLogoff:
                    Bloquear_Na_Tela();
                    break;
            }
        }

        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e) //Suspend e retorno.
        {
            // Both entering suspend and returning from it request a lock.
            if (e.Mode == PowerModes.Suspend || e.Mode == PowerModes.Resume) Bloquear_Na_Tela();
        }

        private class clsOperacao : IDisposable //Quando for descartado decrementa o contador de operações.
        {
            private bool myEncerrada;

            public void Dispose()
            {
                if (myEncerrada) return;
                myEncerrada = true;

                // Clamped so the count cannot go below zero; myEncerrada already makes a second
                // Dispose a no-op.
                myOperacoes = Math.Max(0, myOperacoes - 1);
                myUltima_Atividade = DateTime.Now;
                // A lock deferred while operations ran fires once the last one ends.
                if (myOperacoes == 0 && myBloqueio_Pendente) Bloquear_Na_Tela();
            }
        }

        private class clsFiltro_Atividade : IMessageFilter //Captura a atividade sem interferir.
        {
            private const int WM_KEYDOWN = 0x0100;
            private const int WM_SYSKEYDOWN = 0x0104;
            private const int WM_LBUTTONDOWN = 0x0201;
            private const int WM_RBUTTONDOWN = 0x0204;
            private const int WM_MBUTTONDOWN = 0x0207;
            private const int WM_MOUSEWHEEL = 0x020A;
            private const int WM_MOUSEHWHEEL = 0x020E;
            private const int WM_NCLBUTTONDOWN = 0x00A1;

            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_KEYDOWN:
                    case WM_SYSKEYDOWN:
                    case WM_LBUTTONDOWN:
                    case WM_RBUTTONDOWN:
                    case WM_MBUTTONDOWN:
                    case WM_MOUSEWHEEL:
                    case WM_MOUSEHWHEEL:
                    case WM_NCLBUTTONDOWN:
                        // Input while locked does not refresh the clock; returning false lets
                        // every message continue to its window.
                        if (!clsBloqueio_Sessao.Bloqueado) clsBloqueio_Sessao.myUltima_Atividade = DateTime.Now;
                        break;
                }
                return false;
            }
        }
    }
}
