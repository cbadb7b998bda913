/*
 * Opens the repository drive control filling the window, with the logo hidden and units loaded on
 * demand, expanded and with a simple-grid all-files option.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Objetos;

using static BriveVan.Util;


using DevExpress.Office.Utils;


using DevExpress.XtraGrid.Columns;
using DevExpress.Pdf;

using static BriveVan.Componentes.CALTARIXRepositorioDrive.Util;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Utilitario.Repositorio.Explorer
{
	public partial class frmDrive_Explorer : XtraForm
	{
		public frmDrive_Explorer()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// These flags apply only to this window; the untyped all-files option is switched off.
			CaregarUnidadeParams eCaregarUnidadeParams = new CaregarUnidadeParams();
			eCaregarUnidadeParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
			eCaregarUnidadeParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
			eCaregarUnidadeParams.CALTARIX_Expandir_Unidade = true;

			this.caltarixRepositorioDrive.CALTARIX_Exibir_Logotipo_CALTARIX = false;
			this.caltarixRepositorioDrive.CALTARIX_Carregar_Unidade_OnDemand(eCaregarUnidadeParams);
		}
	}
}
