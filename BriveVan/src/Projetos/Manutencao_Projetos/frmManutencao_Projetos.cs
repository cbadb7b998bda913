/*
 * Hosts one project maintenance control beneath a ribbon, reached through a navigation menu with a
 * single item. The constructor builds the controls, hooks the menu's selection event, then
 * registers and selects the item. That selection lets the control add its commands to the ribbon
 * page and load its data. The menu list, its title and the status bar are then hidden, leaving
 * only the ribbon and the selected control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class frmManutencao_Projetos : RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;

        /// <summary>
        /// Created with the field, before the constructor runs, so this same instance is both the
        /// menu item's content and the key passed to CALTARIX_Selecionar_Item.
        /// </summary>
        uscManutencao_Projetos_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Projetos_Sintetico();

        private System.ComponentModel.IContainer components = null;
            
        public frmManutencao_Projetos()
        {
            InitializeComponent();

            // Hooked before Inicializar_Componentes; otherwise the initial selection would raise
            // the event with no handler attached and the ribbon page would stay empty.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true, "", null, null);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            // Selecting the item raises CALTARIX_Selecionar, which fills ribbonPage_Principal and
            // calls Carregar, so the page is populated before the form is shown.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the sintético control is handled; Criar_Ribbon runs before Carregar so the page
            // has the control's commands before its data is loaded.
            if (e.Controle is uscManutencao_Projetos_Sintetico)
            {
                ((uscManutencao_Projetos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Projetos_Sintetico)e.Controle).Carregar(); 
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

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
            // frmManutencao_XXXXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_XXXXX);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_XXXXX";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Projetos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
