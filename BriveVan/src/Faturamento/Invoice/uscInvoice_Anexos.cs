using System;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Faturamento.Invoice
{
	/// <summary>
	/// Controle de anexos de Invoice.
	/// Exibe a pasta de anexos da invoice no repositório, ou uma mensagem
	/// informativa quando a invoice não foi salva ou o serviço não está configurado.
	/// </summary>
	public partial class uscInvoice_Anexos : DevExpress.XtraEditors.XtraUserControl
	{
		public uscInvoice_Anexos()
		{
			InitializeComponent();
			// Starts in message mode, so the drive stays hidden until Carregar finds a folder.
			Mostrar_Mensagem("Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.");
		}

		private void Mostrar_Mensagem(string sMensagem)
		{
			caltarixPainelMensagem.CALTARIX_Mensagem = sMensagem;
			// Both items are toggled together so only one panel shows.
			layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		#region carregar
		/// <summary>
		/// Carrega a pasta de anexos da invoice no repositório.
		/// </summary>
		public System.Exception Carregar(int iInvoi_ID, CALTARIX.ConexaoSqlClient objConexao = null)
		{
		    // An id of zero or less means an unsaved invoice, and no repository lookup is made.
		    if (iInvoi_ID <= 0)
		    {
		        Mostrar_Mensagem("Salve a invoice para anexar arquivos.");
		        return null;
		    }

		    string sPastaTemporaria;
		    System.Exception exRetorno = BriveVan.Negocios.Faturamento.Invoice.Pasta_Anexos(iInvoi_ID, out sPastaTemporaria, objConexao);
		    // Lookup errors go back to the caller without changing which panel is shown.
		    if (exRetorno != null)
		    {
		        return exRetorno;
		    }

		    // A null or blank folder means no service is configured. It is shown as a message, not
		    // returned as an error.
		    if (sPastaTemporaria.IsNullOrWhiteSpace())
		    {
		        Mostrar_Mensagem("O serviço de anexos de invoice não está configurado no seu banco de dados.");
		        return null;
		    }

		    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

		    var objCaregarPastaParams = new BriveVan.Componentes.CALTARIXRepositorioDrive.Util.CaregarPastaParams();
		    objCaregarPastaParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
		    objCaregarPastaParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
		    caltarixRepositorioDrive.CALTARIX_Carregar_Pasta_Full(sPastaTemporaria, objCaregarPastaParams);

		    return null;
		}
		#endregion
	}
}
