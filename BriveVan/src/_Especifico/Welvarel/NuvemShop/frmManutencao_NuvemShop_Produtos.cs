/*
 * Shows one NuvemShop product maintenance control in a ribbon form through the navigation menu.
 * Wiring and menu setup wait for the form's Load event; selecting the control makes it build its
 * ribbon buttons on the main page and load its data.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Welvarel.NuvemShop
{
    public partial class frmManutencao_NuvemShop_Produtos : RibbonForm
    {
        /// <summary>
        /// Created with the form, and the same reference is both added and selected in
        /// Inicializar_Componentes.
        /// </summary>
        uscManutencao_NuvemShop_Produtos myManutencao_NuvemShop_Produtos = new uscManutencao_NuvemShop_Produtos();

        public frmManutencao_NuvemShop_Produtos()
        {
            InitializeComponent();
            
		}

		private void frmManutencao_NuvemShop_Produtos_Load(object sender, EventArgs e)
		{
			// Attached in Load rather than the constructor, but still before
			// Inicializar_Componentes selects the item, so the selection reaches this handler.
			uscMenu_Navegacao.CALTARIX_Selecionar += UscMenu_Navegacao_CALTARIX_Selecionar;

			Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored. Criar_Ribbon runs before Carregar.
            if (e.Controle is uscManutencao_NuvemShop_Produtos)
            {
                ((uscManutencao_NuvemShop_Produtos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_NuvemShop_Produtos)e.Controle).Carregar();
            }
        }

        private void Inicializar_Componentes()
        {
            this.uscMenu_Navegacao.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
            this.uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_NuvemShop_Produtos);
            this.uscMenu_Navegacao.CALTARIX_EndUpdate();
            this.uscMenu_Navegacao.CALTARIX_Selecionar_Item(this.myManutencao_NuvemShop_Produtos);

            // Menu and title are hidden only after the item is added and selected.
            this.uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
    }
}
