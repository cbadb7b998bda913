/*
 * Configures the drive explorer form once its designer components exist. The repository drive
 * control has its logo turned off and then loads its unit on demand, using parameters built just
 * before the call.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CALTARIX;

using static BriveVan.Componentes.CALTARIXRepositorioDrive.Util;

using Util = BriveVan.Utilitario.Util;

namespace BriveVan.Utilitario.Repositorio.Explorer
{
    public partial class frmDrive_Explorer : XtraForm
    {
        /// <summary>
        /// Components must exist before Inicializar_Componentes configures the drive control.
        /// </summary>
        public frmDrive_Explorer()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The parameters ask for the all-files option in the simple grid but not in the typed
            // view, and for the unit to be expanded.
            CaregarUnidadeParams oCaregarUnidadeParams = new CaregarUnidadeParams();
            oCaregarUnidadeParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
            oCaregarUnidadeParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
            oCaregarUnidadeParams.CALTARIX_Expandir_Unidade = true;

            // Set before loading so the unit loads without the logo.
            caltarixRepositorioDrive.CALTARIX_Exibir_Logotipo_CALTARIX = false;
            caltarixRepositorioDrive.CALTARIX_Carregar_Unidade_OnDemand(oCaregarUnidadeParams);
        }
    }
}
