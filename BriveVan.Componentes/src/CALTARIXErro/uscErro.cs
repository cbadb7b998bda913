/*
 * Shows an exception's full text in a read-only memo beneath a message panel, and hands that text
 * back through CALTARIX_Erro. Both public loaders pass ex.ToString() to the private overload.
 */
using System.Diagnostics.CodeAnalysis;

namespace BriveVan.Componentes.CALTARIXErro {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CALTARIX.Extensions;

	/// <summary>UserControl para exibir o erro e uma mensagem amistosa para o usuário.</summary>
	[ToolboxItem(false)]
	public partial class uscErro: UserControl
	{
		#region Construtores

		public uscErro()
		{
			InitializeComponent();

			Inicializar_Componentes();
		}


		#endregion

		#region Métodos

		private void Inicializar_Componentes()
		{
			this.Dock = DockStyle.Fill;
		}
		
		public void CALTARIX_Carregar(string sMensagemInformativa, Exception ex)
		{
			// ex must not be null, since calling ToString on it would throw.
			CALTARIX_Carregar(sMensagemInformativa, ex.ToString());
		}

		public void CALTARIX_Carregar(Exception ex)
		{
			CALTARIX_Carregar(string.Empty, ex.ToString());
		}

		private void CALTARIX_Carregar(string sMensagemInformativa, string sErro)
		{
			// A null, empty or whitespace-only message keeps the panel's designer-set default
			// text.
			if (!sMensagemInformativa.IsNullOrWhiteSpace())
				caltarixPainelMensagem.CALTARIX_Mensagem = sMensagemInformativa;

			memoEdit_Erro.Text = sErro;
		}

		#endregion

		#region Props

		/// <summary>Retorna o erro para a Aplicação.</summary>
		public string CALTARIX_Erro
		{
			get { return memoEdit_Erro.Text; }
		}

		#endregion
	}
}
