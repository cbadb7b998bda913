/*
 * Hosts the operator maintenance view in a ribbon form. On Load the navigation menu is filled with
 * a single item wrapping one uscManutencao_Operacores instance, and that item is selected. The
 * menu, title and status bar are then hidden. The selection handler builds the view's buttons on
 * the Principal ribbon page and loads its data.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriveVan._Componentes;

namespace BriveVan.Cadastros.Producao.Manutencao_Operadores
{
    public partial class frmManutencao_Operadores : RibbonForm
    {
        /// <summary>
        /// One instance is both registered and selected in Inicializar_Componentes, so the menu
        /// receives the same control both times.
        /// </summary>
        private uscManutencao_Operacores myUscManutencao_Operacores = new uscManutencao_Operacores();

        public frmManutencao_Operadores()
        {
            InitializeComponent();
        }

        private void frmManutencao_Operadores_Load(object sender, System.EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes, so the selection made there
            // by CALTARIX_Selecionar_Item can reach it.
            uscMenu_Navegacao_Operadores.CALTARIX_Selecionar += new System.EventHandler<uscMenu_Navegacao_SelecionarEventArgs>(UscMenu_Navegacao_Operadores_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Operadores.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Operadores.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Operadores.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Operacores, true);
            uscMenu_Navegacao_Operadores.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Operadores.CALTARIX_Selecionar_Item(myUscManutencao_Operacores);
            // These are hidden only after the selection, which leaves just the selected view
            // filling the form below the ribbon.
            uscMenu_Navegacao_Operadores.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Operadores.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Operadores_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Selections carrying any other control type are ignored.
            if (e.Controle is uscManutencao_Operacores)
            {
                ((uscManutencao_Operacores)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Operacores)e.Controle).Carregar();
            }
        }
    }
}
