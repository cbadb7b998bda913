/*
 * Shows two summary controls, titled Produtos and Pedidos, inside a navigation menu under a
 * ribbon, and lets whichever control is selected fill the single ribbon page with its own
 * commands. The constructor builds the designer controls, hooks the menu's selection event and
 * only then fills and selects the menu, so the handler already runs during construction. Both
 * controls share ribbonPage_Principal, so the control selected last decides what that page shows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan._Especifico.PrisaVel
{
    public class frmManutencao_WooCommerce : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;

        /// <summary>
        /// Created with the form, before the constructor body runs, so these same instances can be
        /// added to the menu and later picked out by reference when selecting.
        /// </summary>
        private uscManutencao_Woo_Produto_Sintetico myManutencao_Woo_Produtos = new uscManutencao_Woo_Produto_Sintetico();
        private uscManutencao_Woo_Pedido_Sintetico myManutencao_Woo_Pedidos = new uscManutencao_Woo_Pedido_Sintetico();

        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;
        
        private IContainer components = null;

        public frmManutencao_WooCommerce()
        {
            InitializeComponent();

            // Subscribing before Inicializar_Componentes means the selections made there already
            // fire the handler and build the ribbon.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Group and items are added between begin and end update, and the selections are made
            // only after EndUpdate, once both items are in the menu.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Produtos", myManutencao_Woo_Produtos, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Pedidos", myManutencao_Woo_Pedidos, CALTARIX.Resources.Icones_16.PivotTable);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            // Selecting Pedidos and then Produtos raises the handler for each, so both controls
            // load and Produtos stays selected.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Woo_Pedidos);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Woo_Produtos);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = true;

            // The status bar stays attached to the ribbon but is hidden, so only the menu area is
            // shown.
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Each selection rebuilds the ribbon on the shared page from that control and reloads
            // its data, so every switch queries again.
            if (e.Controle is uscManutencao_Woo_Pedido_Sintetico)
            {
                ((uscManutencao_Woo_Pedido_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Woo_Pedido_Sintetico)e.Controle).Carregar();
            }

            // A second independent check rather than an else: a control of neither type is
            // ignored, and the ribbon keeps whatever the previous selection built.
            if (e.Controle is uscManutencao_Woo_Produto_Sintetico)
            {
                ((uscManutencao_Woo_Produto_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Woo_Produto_Sintetico)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the ribbon, status bar and menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu is added to Controls before the status bar and the ribbon, so under WinForms
        /// docking it is docked last and its Fill takes only the space left between them.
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
