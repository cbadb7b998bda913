using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXRepositorioDrive;

namespace BriveVan.Utilitario
{
    /// <summary>
    /// Janela do repositório de documentos de uma pasta (anexos de orçamento, de pedido de venda, de
    /// invoice, ou a pasta pedida pelo comando interno): o CALTARIXRepositorioDrive sobre a pasta
    /// passada a Carregar. Quem abre pode ligar-se aos eventos do drive por CALTARIX_Drive.
    /// </summary>
    public class frmDrive_Documentos : XtraForm
    {
        private readonly CALTARIXRepositorioDrive myDrive;

        public CALTARIXRepositorioDrive CALTARIX_Drive
        {
            get { return myDrive; }
        }

        public frmDrive_Documentos()
        {
            this.Text = "Documentos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(900, 600);

            myDrive = new CALTARIXRepositorioDrive();
            myDrive.Dock = DockStyle.Fill;
            myDrive.CALTARIX_Exibir_Logotipo_CALTARIX = false;
            myDrive.CALTARIX_Exibir_Painel_Logotipo = false;
            myDrive.CALTARIX_Permitir_Navegar_Root = true;
            this.Controls.Add(myDrive);
        }

        /// <summary>
        /// Mostra a pasta completa sCaminho no drive, com a opção de todos os arquivos na grade
        /// simples, como as abas de anexos do orçamento e do pedido.
        /// </summary>
        public void Carregar(string sCaminho)
        {
            BriveVan.Componentes.CALTARIXRepositorioDrive.Util.CaregarPastaParams objParams = new BriveVan.Componentes.CALTARIXRepositorioDrive.Util.CaregarPastaParams();
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
            myDrive.CALTARIX_Carregar_Pasta_Full(sCaminho, objParams);
        }
    }
}
