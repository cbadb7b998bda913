namespace BriveVan.Componentes.CALTARIXErro {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CALTARIX.Exceptions;

	/// <summary><para>Component - caltarixErro</para></summary>
	public partial class caltarixErro: Component
	{
		#region Construtor

		public caltarixErro()
		{
			InitializeComponent();
		}

		public caltarixErro(IContainer container)
		{
			container.Add(this);

			InitializeComponent();
		}


		#endregion

		#region Métodos

		/// <summary>Mostra o erro e uma mensagem amigável. O erro pode ser exibido em modo Dialog ou embarcado no próprio "Parent", quando informado.</summary>
		public void CALTARIX_Processar_Erro(string sMensagemInformativa, Exception ex, Control Parent = null)
		{
			_CALTARIX_Processar_Erro(sMensagemInformativa, ex, Parent);
		}

		/// <summary>Mostra o erro e uma mensagem amigável. O erro pode ser exibido em modo Dialog ou embarcado no próprio "Parent", quando informado.</summary>
		public void CALTARIX_Processar_Erro(Exception ex, Control Parent = null)
		{
			_CALTARIX_Processar_Erro(string.Empty, ex, Parent);
		}

		/// <summary>Mostra o erro e uma mensagem amigável. O erro pode ser exibido em modo Dialog ou embarcado no próprio "Parent", quando informado.</summary>
		public void CALTARIX_Processar_Erro(string sMensagemInformativa, string sErro, Control Parent = null)
		{
			// A never-thrown Exception has no stack trace, so the details show only its type and
			// text, e.g. "System.Exception: Timeout".
			_CALTARIX_Processar_Erro(sMensagemInformativa, new Exception(sErro), Parent);
		}

		/// <summary>Mostra o erro e uma mensagem amigável. O erro pode ser exibido em modo Dialog ou embarcado no próprio "Parent", quando informado.</summary>
		public void CALTARIX_Processar_Erro(string sErro, Control Parent = null)
		{
			_CALTARIX_Processar_Erro(string.Empty, new Exception(sErro), Parent);
		}

		private void _CALTARIX_Processar_Erro(string sMensagemInformativa, Exception ex, Control Parent)
		{
			// The wait cursor is dropped only while work is flagged as running, so the user gets a
			// normal pointer to read the error.
			if (Global.GlobalUtil.Trabalho.Trabalhando)
				{ Application.UseWaitCursor = false; Cursor.Current = Cursors.Arrow; }

			// Informational exceptions get a plain warning with no details panel.
			if (ex is MensagemInformativa_Exception)
				Global.GlobalUtil.Mensagem.Exibir_Aviso(ex.Message);
			else
			{
				uscErro usc = new uscErro();
				usc.CALTARIX_Carregar(sMensagemInformativa, ex);

				if (Parent != null)
				{
					usc.Dock = DockStyle.Fill;

					// Everything already in Parent is removed, so the error takes over the whole
					// area.
					Parent.Controls.Clear();
					Parent.Controls.Add(usc);
				}
				else
				{
					frmErro frm = new frmErro();
					frm.CALTARIX_Erro = usc;
					// The dialog is modal, so the cursor restore below runs only after the user
					// closes it.
					frm.ShowDialog();
				}
			}

			if (Global.GlobalUtil.Trabalho.Trabalhando)
				{ Application.UseWaitCursor = true; Cursor.Current = Cursors.WaitCursor; }
		}

		#endregion
	}
}
