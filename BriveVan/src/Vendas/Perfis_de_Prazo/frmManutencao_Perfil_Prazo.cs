/*
 * Shows a ribbon form whose body is a navigation menu holding a single entry, the summary
 * deadline-profile control kept in a field. The constructor builds the designer controls, hooks
 * the menu's selection event, then fills the menu and selects that entry. Selecting it runs the
 * handler, which gives the control the form's ribbon page and then calls its Carregar. The menu,
 * its title and the status bar are then hidden.
 */
using BriveVan.Componentes;

namespace BriveVan.Vendas.Perfis_de_Prazo
{
    public class frmManutencao_Perfil_Prazo : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One instance is created with the form and is both the menu item's payload and the object
        /// the handler receives.
        /// </summary>
        private uscManutencao_Perfil_Prazo_Sintetico myUscManutencao_Perfil_Prazo_Sintetico = new uscManutencao_Perfil_Prazo_Sintetico();

        public frmManutencao_Perfil_Prazo()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so selecting the
            // summary view there raises CALTARIX_Selecionar and builds its ribbon and loads its data on
            // open; swapping these lines would leave the view empty.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Additions sit between CALTARIX_BeginUpdate and CALTARIX_EndUpdate so the menu is
            // updated once, not per item.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Perfil_Prazo_Sintetico, true, "");
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Selection happens after CALTARIX_EndUpdate so the item exists in the menu when it is
            // chosen.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_Perfil_Prazo_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu  = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo= false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored by this handler.
            if (e.Controle is uscManutencao_Perfil_Prazo_Sintetico)
            {
                ((uscManutencao_Perfil_Prazo_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Perfil_Prazo_Sintetico)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this check skips it and only base disposal
            // runs.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Heights fill the 472-pixel client area: 158 for the ribbon, 290 for the menu and 24 for
        /// the status bar. The Fill-docked menu is added first, so WinForms lays it out last and it
        /// takes only the space left between the ribbon and the status bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal       = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal   = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar        = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao      = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)this.ribbon_Principal).BeginInit();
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
            // frmManutencao_Perfil_Prazo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Perfil_Prazo";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Perfis de Prazo";
            ((System.ComponentModel.ISupportInitialize)this.ribbon_Principal).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
