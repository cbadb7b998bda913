/*
 * Shows the card administrators maintenance screen: a ribbon form that hosts a navigation menu
 * containing one group with one view, the synthetic user control. The constructor builds the
 * designer controls, subscribes to the menu's selection event, then registers and selects the view
 * and hides the menu, title and status bar. When the view is selected, the handler has it build
 * its ribbon groups on the form's single page and then load its data.
 */
namespace BriveVan.Cadastros.Financeiro.Manutencao_Administradora_Cartao
{
    using BriveVan.Componentes;
    using DevExpress.XtraBars.Ribbon;
    using System;
    using System.ComponentModel;

    public class frmManutencao_Administradora_Cartao : RibbonForm
    {
        private IContainer components = null;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Created at field initialization, before the constructor runs, so the same instance is
        /// registered and then selected in Inicializar_Componentes.
        /// </summary>
        private uscManutencao_Administradora_Cartao_Sintetico mySintetico = new uscManutencao_Administradora_Cartao_Sintetico();
        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        public frmManutencao_Administradora_Cartao()
        {
            InitializeComponent();
            // This is subscribed before Inicializar_Componentes, which selects the item. If
            // selecting raises CALTARIX_Selecionar, the handler is already attached and the view gets
            // its ribbon and data.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Group and item additions are batched between BeginUpdate and EndUpdate, and the item
            // is selected only after the batch is closed.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            // Menu and title are hidden after the selection; with only one item there is nothing
            // else to navigate to.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the synthetic view is handled and other controls are ignored. Its ribbon goes
            // onto ribbonPage_Principal before its data loads.
            if (e.Controle is uscManutencao_Administradora_Cartao_Sintetico)
            {
                ((uscManutencao_Administradora_Cartao_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Administradora_Cartao_Sintetico)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and this branch
            // is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 576);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 418);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Administradora_Cartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Administradora_Cartao";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Administradoras de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
