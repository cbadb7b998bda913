/*
 * Header control that fills its parent and rewrites the bottom info line with the system title and
 * build number, ahead of the F2 and F12 key hints.
 */
using BriveVan.Global;

namespace BriveVan.Producao.Painel_OS_Interna
{
    public partial class uscPainel_Topo : System.Windows.Forms.UserControl
    {
        public uscPainel_Topo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl_Info.Text = GlobalUtil.Titulo_Sistema + " - " + GlobalUtil.Compilacao + " | F2 - Configurações | F12 - Sair";
        }
    }
}
