/*
 * Shows a price-list import maintenance control inside a ribbon form through a navigation menu
 * that holds only that control. The constructor lays out the designer controls and attaches the
 * menu's selection handler. It then registers the control under one "Sintético" item and selects
 * it. When a selection for that control type arrives, the handler builds the control's ribbon on
 * the main page and then loads it.
 */
using BriveVan._Componentes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ
{
    public partial class frmManutencao_Importacao_Lista_Preco : RibbonForm
    {
        private uscManutencao_Importacao_Lista_Preco myManutencao_Importacao_Lista_Preco = new uscManutencao_Importacao_Lista_Preco();
        public frmManutencao_Importacao_Lista_Preco()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes selects the item, so a
            // selection event raised during that call is handled.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar += new System.EventHandler<BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs>(this.uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar);

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            //Menu Navegação
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", myManutencao_Importacao_Lista_Preco, true, "", (Image)null, (DevExpress.XtraBars.Navigation.AccordionControlElement)null);
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(myManutencao_Importacao_Lista_Preco);
            // The menu, the title and the status bar are hidden, leaving only the control's
            // content and its ribbon on the form.
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;

 
            this.ribbonStatusBar.Visible = false;
        }
        #region Navegação
        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Selections of any other control type are ignored.
            if (e.Controle is uscManutencao_Importacao_Lista_Preco)
            {
                ((uscManutencao_Importacao_Lista_Preco)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Importacao_Lista_Preco)e.Controle).Carregar();
            }
        }
        #endregion


    }
}
