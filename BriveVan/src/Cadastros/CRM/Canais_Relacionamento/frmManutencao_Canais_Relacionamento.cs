/*
 * Hosts the relationship-channel summary control inside a ribbon form through a navigation menu
 * that holds a single item. The constructor builds the designer controls and subscribes to the
 * menu's selection event, then fills and selects the menu. The handler gives the control the
 * form's main ribbon page to add its buttons to, and then loads it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;

namespace BriveVan.Cadastros.CRM.Canais_Relacionamento
{
    public class frmManutencao_Canais_Relacionamento : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// Created together with the form, so the same instance is registered as the menu item,
        /// selected, and handed back to the handler through e.Controle.
        /// </summary>
        private uscManutencao_Canais_Relacionamento_Sintetico myManutencao_Canais_Relacionamento_Sintetico = new uscManutencao_Canais_Relacionamento_Sintetico();
        private IContainer components = null;

        public frmManutencao_Canais_Relacionamento()
        {
            this.InitializeComponent();

            // The subscription has to come before Inicializar_Componentes, because that method
            // selects the item. Without the handler attached, the control would get no ribbon
            // groups and would not be loaded.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Canais_Relacionamento_Sintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the item raises CALTARIX_Selecionar, which runs Criar_Ribbon before Carregar.
            // Selecting it again would add a second set of ribbon groups.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Canais_Relacionamento_Sintetico);
            // The menu and title are hidden only after the item has been selected; with a single
            // item there is nothing left to choose.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control type passes through without ribbon setup or loading.
            if (e.Controle is uscManutencao_Canais_Relacionamento_Sintetico)
            {
                ((uscManutencao_Canais_Relacionamento_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Canais_Relacionamento_Sintetico)e.Controle).Carregar();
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
            this.ribbon_Principal.ExpandCollapseItem});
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
            // frmManutencao_Canais_Relacionamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Canais_Relacionamento";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Canais de Relacionamento";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
