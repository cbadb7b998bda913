/*
 * Locks the application after a period with no keyboard or mouse input, and also when Windows
 * locks, disconnects, logs off, suspends or resumes. A message filter records the time of the last
 * activity. A one-second timer turns that time into a countdown of remaining seconds and calls
 * Bloquear when it reaches zero, and Bloquear then shows frmBloqueio modally. Bloquear does
 * nothing until Iniciar has run. Operacao hands out tokens that hold any lock back until every
 * token is disposed.
 */
namespace ValroZa.Sessao
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using Microsoft.Win32;

    internal static class clsBloqueio_Sessao
    {

		#region "[ Constantes ]"

		public const int cntSegundos_Inatividade = 120;

		/// <summary>
		/// Used instead of cntSegundos_Inatividade when Iniciar gets bMaquina_Segura = true; that
		/// mode also stops a plain Windows session lock from locking the app.
		/// </summary>
		public const int cntSegundos_Maquina_Segura = 1800;

		#endregion

		#region "[ Atributos ]"

		private static Form myPrincipal;

		private static int mySegundos;

		private static DateTime myUltima_Atividade;

		private static Timer myTimer;

		private static clsFiltro_Atividade myFiltro;

		/// <summary>
		/// Count of open Operacao tokens; while it is above zero the countdown is held full and
		/// Bloquear only records a pending lock.
		/// </summary>
		private static int myOperacoes;

		private static bool myBloqueio_Pendente;

		private static bool myAtivo;

		#endregion

		#region "[ Propriedades ]"

		public static bool Bloqueado { get; private set; }

		public static bool Maquina_Segura { get; private set; }

		#endregion

		#region "[ Eventos ]"

		public static event EventHandler<int> CALTARIX_Contagem;

		#endregion

		#region "[ Métodos ]"

		/// <summary>
		/// Se bMaquina_Segura = true, usa os 30 min.
		/// </summary>
		public static void Iniciar(Form objPrincipal, bool bMaquina_Segura = false)
        {
			// These assignments run before the myAtivo guard, so calling Iniciar again only
			// changes the timeout, owner form and activity stamp; it does not register the filter,
			// timer or events a second time.
			myPrincipal = objPrincipal;
			Maquina_Segura = bMaquina_Segura;
			mySegundos = bMaquina_Segura ? cntSegundos_Maquina_Segura : cntSegundos_Inatividade;
			myUltima_Atividade = DateTime.Now;

			if (myAtivo) { return; }

			myFiltro = new clsFiltro_Atividade();
			Application.AddMessageFilter(myFiltro);

			// A WinForms timer, so Verificar runs on the UI thread and can open the lock dialog
			// directly.
			myTimer = new Timer() { Interval = 1000 };

			myTimer.Tick += (s, e) =>
			{
				Verificar();
			};

			myTimer.Enabled = true;

			SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;

			SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

			Application.ApplicationExit += (s, e) =>
			{
				Parar();
			};

			myAtivo = true;
		}

		public static void Parar()
		{
			if (!myAtivo) { return; }

			SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;

			SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;

			Application.RemoveMessageFilter(myFiltro);

			myTimer.Enabled = false;

			myTimer.Dispose();

			myAtivo = false;
		}

		public static void Registrar_Atividade()
		{
			myUltima_Atividade = DateTime.Now;
		}

		/// <summary>
		/// Enquanto houver uma operação longa em andamento, a contagem fica parada
		/// e o bloqueio é adiado. Chamar o Dispose do retorno libera.
		/// </summary>
		public static IDisposable Operacao()
		{
			myOperacoes++;

			return new clsOperacao();
        }

		public static void Bloquear()
		{
			if (!myAtivo || Bloqueado) { return; }

			if (myOperacoes > 0)
			{
				myBloqueio_Pendente = true;

				return;
			}

			myBloqueio_Pendente = false;

			// Set before the modal dialog so timer ticks and the input filter are ignored while
			// the lock form is up; ShowDialog blocks until that form closes.
			Bloqueado = true;

			try
			{
				using (frmBloqueio objForm = new frmBloqueio())
				{
					objForm.Cobrir(Application.OpenForms.Cast<Form>().Where(x => x.Visible && x != objForm).ToList());

					objForm.ShowDialog(Pegar_Janela_Topo());
				}
			}
			finally
			{
				Bloqueado = false;

				// Restarting the stamp from now gives a full countdown after unlocking instead of
				// locking again on the next tick.
				myUltima_Atividade = DateTime.Now;
			}
		}

		private static void Verificar()
		{
			if (Bloqueado) { return; }

			if (myOperacoes > 0)
			{
				myUltima_Atividade = DateTime.Now;

				CALTARIX_Contagem?.Invoke(null, mySegundos);

				return;
			}

			// With 120 s, last activity 125.6 s ago truncates to 125 and leaves -5, so the event
			// reports 0 and the lock starts; 30.9 s ago leaves 90.
			int iRestante = mySegundos - (int)(DateTime.Now - myUltima_Atividade).TotalSeconds;

			CALTARIX_Contagem?.Invoke(null, Math.Max(0, iRestante));

			if (iRestante <= 0) { Bloquear(); }
		}

		private static Form Pegar_Janela_Topo()
		{
			// The owner is the last visible modal form, so the lock dialog sits above an open
			// dialog; with none, the main form is used.
			return Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal) ?? myPrincipal;
		}

		/// <summary>
		/// O evento pode chegar fora do STA do WinForms. Por isso a janela é mostrada na thread da UI.
		/// </summary>
		private static void Bloquear_Na_Tela()
		{
			if (myPrincipal == null || myPrincipal.IsDisposed) { return; }

			// BeginInvoke queues Bloquear on the main form's thread and returns at once; a null or
			// disposed main form drops the request.
			myPrincipal.BeginInvoke(new Action(Bloquear));
		}

		private static void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
		{
			switch (e.Reason)
			{
				case SessionSwitchReason.SessionLock:
					// With Maquina_Segura a plain Windows lock does not lock the app, while the
					// disconnect and logoff cases below lock in either mode.
					if (!Maquina_Segura) Bloquear_Na_Tela();
					break;

				case SessionSwitchReason.ConsoleDisconnect:
				case SessionSwitchReason.RemoteDisconnect:
				case SessionSwitchReason.SessionLogoff:
					Bloquear_Na_Tela();
					break;

				default:
					break;
			}
		}

		private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			if (e.Mode == PowerModes.Suspend || e.Mode == PowerModes.Resume) { Bloquear_Na_Tela(); }
		}

		#endregion

		#region "[ Classe Operacao ]"

		private class clsOperacao : IDisposable
		{
			private bool myEncerrada;

			public void Dispose()
			{
				// Later Dispose calls are ignored, so one token lowers the counter only once.
				if (myEncerrada) { return; }

				myEncerrada = true;

				clsBloqueio_Sessao.myOperacoes = Math.Max(0, clsBloqueio_Sessao.myOperacoes - 1);

				clsBloqueio_Sessao.myUltima_Atividade = DateTime.Now;

				// A lock that Bloquear deferred is raised once the last operation ends, routed
				// through the UI-thread queue.
				if (clsBloqueio_Sessao.myOperacoes == 0 && clsBloqueio_Sessao.myBloqueio_Pendente)
				{
					clsBloqueio_Sessao.Bloquear_Na_Tela();
				}
			}
		}

		#endregion

		#region "[ Classe Filtro_Atividade ]"

		/// <summary>
		/// Capta mouse e teclado de qualquer janela do app,
		/// sem precisar tocar em nenhum form existente.
		/// </summary>
		private class clsFiltro_Atividade : IMessageFilter
		{

			#region "[ Constantes ]"

			private const int WM_KEYDOWN = 0x0100;

			private const int WM_SYSKEYDOWN = 0x0104;

			private const int WM_LBUTTONDOWN = 0x0201;

			private const int WM_RBUTTONDOWN = 0x0204;

			private const int WM_MBUTTONDOWN = 0x0207;

			private const int WM_MOUSEWHEEL = 0x020A;

			private const int WM_MOUSEHWHEEL = 0x020E;

			private const int WM_NCLBUTTONDOWN = 0x00A1;

			#endregion

			#region "[ Métodos ]"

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
						// Input while the lock form is up does not count; the stamp is reset by
						// Bloquear's finally block instead.
						if (!Bloqueado) { myUltima_Atividade = DateTime.Now; }
						break;
				}

				// Returning false lets every message reach its window, so the filter only observes
				// input.
				return false;
			}

			#endregion

		}

		#endregion

	}

}
