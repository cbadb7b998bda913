/*
 * Hosts a navigation menu with two maintenance screens, for products and for orders, under one
 * group on a ribbon form. The constructor builds the designer controls, subscribes to the menu's
 * selection event and then fills the menu. The subscription has to come first because selecting
 * items at startup raises that event. On each selection the handler gives the chosen screen the
 * shared ribbon page and then has it load.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    public class frmManutencao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmManutencao()
        {
            InitializeComponent();

            // Must run before Inicializar_Componentes, or the two startup selections would reach
            // no handler and neither screen would build its ribbon or load.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        /// <summary>
        /// These same instances are registered as menu items and selected by reference, so
        /// replacing them after Inicializar_Componentes would break selection.
        /// </summary>
        private uscManutencao_Produto_Sintetico myManutencao_Produtos = new uscManutencao_Produto_Sintetico();
        private uscManutencao_Pedido_Sintetico myManutencao_Pedidos = new uscManutencao_Pedido_Sintetico();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Início Componentes
        /// </summary>

        // O usuário pode criar componentes na forma: Grupo -> Item

        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;

        private void Inicializar_Componentes()
        {
            // Items added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate only take effect in the menu
            // after CALTARIX_EndUpdate, so selection must come after it.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();



            // Todo grupo precisa ter pelo menos um item
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);

            // An item is identified by the control instance, not by its caption, and both items
            // use the same icon.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Produtos", this.myManutencao_Produtos, CALTARIX.Resources.Icones_16.PivotTable);
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Pedidos", this.myManutencao_Pedidos, CALTARIX.Resources.Icones_16.PivotTable);

            // Atualize o menu com as informações cadastradas
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            // Ao final, configure como vai ficar no início

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(this.myManutencao_Pedidos);
            // Selecting orders first and products last leaves products as the screen the window
            // opens on; each selection raises CALTARIX_Selecionar, so both screens run Criar_Ribbon and
            // Carregar at startup.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(this.myManutencao_Produtos);



            // Menu and title visibility are set after the startup selections.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = true;
            this.ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Termino Componentes
        /// </summary>

        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The two checks are independent, so a control of any other type is ignored.
            if (e.Controle is uscManutencao_Pedido_Sintetico)
            {
                ((uscManutencao_Pedido_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Pedido_Sintetico)e.Controle).Carregar();
            }

            if (e.Controle is uscManutencao_Produto_Sintetico)
            {
                ((uscManutencao_Produto_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Produto_Sintetico)e.Controle).Carregar();

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the two screen fields are left to the
            // form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The client height of 472 minus the ribbon's 158 and the status bar's 24 leaves the 290
        /// given to the fill-docked menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_XXXXX = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao_XXXXX
            // 
            this.caltarixMenu_Navegacao_XXXXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_XXXXX.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_XXXXX.Name = "caltarixMenu_Navegacao_XXXXX";
            this.caltarixMenu_Navegacao_XXXXX.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_XXXXX.TabIndex = 7;
            // 
            // frmManutencao_WooCommerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_XXXXX);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_WooCommerce";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção Woo Commerce";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
