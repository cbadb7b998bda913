/*
 * Hosts the carrier maintenance screen: a ribbon form whose navigation menu holds a single
 * synthetic-view control. The constructor wires up the menu's selection event, then builds the
 * menu and selects that control. That selection runs the handler once during construction, and the
 * handler has the control add its ribbon items to the main page and load its data. The menu list,
 * title and status bar are then hidden, leaving only the selected view under the ribbon.
 */
using BriveVan.Cadastros.Transportadora;
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Transportadora
{
    /// <summary>
    /// Classe de formulário de manutenção de transportadoras.
    /// </summary>
    public class frmManutencao_Transportadoras : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// A single instance is created with the form, and the same object is added to the menu and
        /// then selected, so the handler receives this instance.
        /// </summary>
        uscManutencao_Transportadoras_Sintetico myManutencao_Transportadora_Sintetico = new uscManutencao_Transportadoras_Sintetico();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Transportadoras()
        {
            InitializeComponent();
            // This must be subscribed before Inicializar_Componentes runs, because that method's
            // selection is what fires the handler; in the reverse order the ribbon items and
            // carrier list would never be loaded.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        
        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Transportadora_Sintetico, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the only item raises CALTARIX_Selecionar, which is what first loads the
            // carrier list.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Transportadora_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {                        
            // Controls of any other type passed in the event are ignored.
            if (e.Controle is uscManutencao_Transportadoras_Sintetico)
            {
                (e.Controle as uscManutencao_Transportadoras_Sintetico).Criar_Ribbon(ribbonPage_Principal);
                (e.Controle as uscManutencao_Transportadoras_Sintetico).Carregar();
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
            // frmManutencao_Transportadoras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Transportadoras";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Transportadoras";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
