/*
 * Ribbon window hosting a single price-list import control inside a navigation menu. The
 * constructor subscribes to the menu's selection event before Inicializar_Componentes runs, so a
 * selection raised while the default item is picked already reaches the handler. The handler
 * builds the control's ribbon page and loads its data. The menu, title and status bar are hidden,
 * leaving only the control and its ribbon.
 */
using CALTARIX.Winforms;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Bebedouro
{
    public partial class frmManutencao_Importacao_Lista_Preco : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One instance is created with the form. It is the item added to the menu and the one
        /// selected by default.
        /// </summary>
        uscManutencao_Importacao_Lista_Preco myManutencao_Importacao_Lista_Preco = new uscManutencao_Importacao_Lista_Preco();
        public frmManutencao_Importacao_Lista_Preco()
        {
            InitializeComponent();
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar += new System.EventHandler<_Componentes.uscMenu_Navegacao_SelecionarEventArgs>(uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();
            {
                this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções");
                this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Importacao_Lista_Preco, true);
                
            }
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();
            //Seleciona o Nó Padrão;
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(this.myManutencao_Importacao_Lista_Preco);

            //seta propriedades de exibição
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the import control is handled. Its ribbon is created on ribbonPage_Principal
            // before Carregar loads data, and both calls repeat on every selection of that item.
            if (e.Controle is uscManutencao_Importacao_Lista_Preco)
            {
                ((uscManutencao_Importacao_Lista_Preco)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Importacao_Lista_Preco)e.Controle).Carregar();
            }
        }

    }
}
