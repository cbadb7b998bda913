/*
 * Shows a ribbon form that hosts one item-mapping page inside a navigation panel. The constructor
 * builds the designer controls, subscribes to the panel's selection event, then registers one
 * group and one item and selects that item. The selection handler adds the page's commands to the
 * main ribbon page and loads its data. The menu, title and status bar are then hidden so the page
 * appears alone.
 */
using System.Windows.Forms;
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;

using BriveVan._Especifico.Nornevo.Drummer;

namespace BriveVan._Especifico.Nornevo.Mapa_Produtos
{
    public class frmMapa_Vendas : RibbonForm
    {
        /// <summary>
        /// Created by the field initializer before the constructor runs; this same instance is
        /// registered and then selected, so the selection event carries it.
        /// </summary>
        private uscMapa_Vendas_Itens myUscMapa_Vendas_Itens = new uscMapa_Vendas_Itens();

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private System.ComponentModel.IContainer components = null;

        public frmMapa_Vendas()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes so the automatic selection
            // there reaches it and builds the ribbon commands and loads the data.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Mapeamento de Itens", myUscMapa_Vendas_Itens, true, "", null, null);
            // Selection comes after EndUpdate, once the group and item have been added.
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Selecting the page here raises CALTARIX_Selecionar, which adds the page's commands
            // to ribbonPage_Principal and loads its data before the form is shown.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscMapa_Vendas_Itens);

            // With the menu and title hidden, the single page fills the panel.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the item-mapping page is handled; any other selected control gets no ribbon
            // commands and loads nothing.
            if (e.Controle is uscMapa_Vendas_Itens)
            {
                ((uscMapa_Vendas_Itens)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscMapa_Vendas_Itens)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the ribbon takes the top 158 pixels and the status bar the bottom 24, leaving
        /// the fill-docked navigation panel 472 - 158 - 24 = 290 pixels in height.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmMapa_Vendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmMapa_Vendas";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Mapa de Vendas";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
