/*
 * A date-picker dialog whose chosen date is turned into license bytes by the CALTARIX admin
 * helper. The constructor seeds the editor with the current time and passes Salvar and Fechar to
 * the shared UI guideline helper, and those two set DialogResult to OK or Cancel. Callers read
 * Data or Licenca after the dialog returns.
 */
using BriveVan._Especifico.FenbeVo.Gerador;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_EVRANO
{
	public partial class frmCALTARIX_Licenca_Atualizar : XtraForm
	{
		public DateTime Data
		{
			// Keeps the time of day from the DateTime.Now seed unless the user changes it.
			get => this.dateEdit_Licenca.DateTime;
		}

		public byte[] Licenca
		{
			get
			{
				// Each read opens and closes its own connection, so reading Licenca twice runs the
				// hash query twice.
				CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				byte[] result = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Hash_Licenca(myConexao, this.dateEdit_Licenca.DateTime);
				myConexao.Fechar();
				return result;
			}
		}


		public frmCALTARIX_Licenca_Atualizar()
		{
			InitializeComponent();

			this.Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			this.dateEdit_Licenca.DateTime = DateTime.Now;

			#region *** Ajustar UI - Tela Síncrona ***

			Util.Guidelines.Ajustar_UI_Tela_Alreraa(
				this,
				Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
				Util.Guidelines.eTipo_Acao_Confirmacao.Salvar,
				Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
				this.Salvar,
				this.Fechar);

			#endregion
		}

		private void Fechar()
		{
			// Setting DialogResult closes a form shown with ShowDialog.
			this.DialogResult = DialogResult.Cancel;
		}

		private void Salvar()
		{
			this.DialogResult = DialogResult.OK;
		}

	}
}
