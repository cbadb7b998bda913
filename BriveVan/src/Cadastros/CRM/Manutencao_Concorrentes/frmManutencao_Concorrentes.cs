/*
 * Hosts the competitor maintenance screen: a ribbon form containing a navigation control with one
 * group and one item, the "Sintético" user control. The selection handler is subscribed before
 * Inicializar_Componentes runs, so any selection raised while the item is registered and selected
 * reaches it. When that control is selected, it receives the form's main ribbon page to build its
 * ribbon, and then loads its data. The navigation menu, the title and the status bar are hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using System.Windows;
using BriveVan._Componentes;
using DevExpress.XtraPrinting;

namespace BriveVan.Cadastros.CRM.Manutencao_Concorrentes
{
    public class frmManutencao_Concorrentes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Concorrentes;

        /// <summary>
        /// Created with the form. The same instance is registered as the menu item, selected, and
        /// later matched in the selection handler.
        /// </summary>
        private uscManutencao_Concorrentes_Sintetico myManutencao_Concorrentes_Sintetico = new uscManutencao_Concorrentes_Sintetico();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Concorrentes()
        {
            InitializeComponent();
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Selecionar += UscMenu_Navegacao_Concorrentes_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate, and only then is the
            // item selected.
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Adicionar_Grupo("Opções");
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Adicionar_Item("Sintético", myManutencao_Concorrentes_Sintetico, true);
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_EndUpdate();

            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Selecionar_Item(myManutencao_Concorrentes_Sintetico);

            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao_Concorrentes.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Concorrentes_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored. For this control, Criar_Ribbon runs before
            // Carregar.
            if (e.Controle is uscManutencao_Concorrentes_Sintetico)
            {
                ((uscManutencao_Concorrentes_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Concorrentes_Sintetico)e.Controle).Carregar();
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
            this.uscMenu_Navegacao_Concorrentes = new BriveVan._Componentes.uscMenu_Navegacao();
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
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 441);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 31);
            // 
            // uscMenu_Navegacao_Concorrentes
            // 
            this.uscMenu_Navegacao_Concorrentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Concorrentes.Location = new System.Drawing.Point(0, 143);
            this.uscMenu_Navegacao_Concorrentes.Name = "uscMenu_Navegacao_Concorrentes";
            this.uscMenu_Navegacao_Concorrentes.Size = new System.Drawing.Size(860, 298);
            this.uscMenu_Navegacao_Concorrentes.TabIndex = 4;
            // 
            // frmManutencao_Concorrentes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.uscMenu_Navegacao_Concorrentes);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Concorrentes";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Concorrentes";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
