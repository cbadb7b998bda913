/*
 * Builds the sales order status maintenance window: a ribbon form whose navigation menu holds a
 * single item, the Sintético control. The constructor creates the designer controls, subscribes to
 * the menu's selection event, then fills the menu and selects that item. When the selection event
 * carries that control, the form passes it the main ribbon page through Criar_Ribbon and then
 * calls Carregar. The menu, its title and the status bar are then hidden, so the control is shown
 * without navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Status_Pedido_Venda
{
    public class frmManutencao_Status_Pedido_Venda : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // [ Variáveis ]................................................................................................................

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// Created with the form. The same instance is added to the menu, selected, and recognised
        /// by type in CaltarixMenu_Navegacao.
        /// </summary>
        private uscManutencao_Status_Pedido_Venda_Sintetico myManutencao_Status_Pedido_Venda_Sintetico = new uscManutencao_Status_Pedido_Venda_Sintetico();

        // [ Construtor ]...............................................................................................................

        public frmManutencao_Status_Pedido_Venda()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so that a selection event raised while the
            // item is selected there reaches CaltarixMenu_Navegacao.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao);

            Inicializar_Componentes();
        }

        // [ Métodos ]..................................................................................................................

        // [ Métodos Private ]..........................................................................................................

        private void Inicializar_Componentes()
        {
            // The group and its item are added between CALTARIX_BeginUpdate and
            // CALTARIX_EndUpdate, and selection comes only after the update is closed.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Status_Pedido_Venda_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the item here raises the CALTARIX_Selecionar handler wired in the
            // constructor, which prepares and loads the control.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Status_Pedido_Venda_Sintetico);

            // There is only one item, so the menu and its title are turned off once it has been
            // selected.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            // The designer assigns this bar as the form's StatusBar, but it is hidden here at
            // runtime.
            ribbonStatusBar.Visible = false;
        }

        // [ Delegates ]................................................................................................................

        void CaltarixMenu_Navegacao(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control type carried by the event is ignored. For a match, Criar_Ribbon
            // receives ribbonPage_Principal before Carregar is called.
            if (e.Controle is uscManutencao_Status_Pedido_Venda_Sintetico)
            {
                ((uscManutencao_Status_Pedido_Venda_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Status_Pedido_Venda_Sintetico)e.Controle).Carregar();
            }
        }

        // [ Designer ].................................................................................................................

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill-docked menu is added to Controls before the ribbon and status bar, so it takes
        /// only the space those two leave.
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
            // frmManutencao_Status_Pedido_Venda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Status_Pedido_Venda";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Status de Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
