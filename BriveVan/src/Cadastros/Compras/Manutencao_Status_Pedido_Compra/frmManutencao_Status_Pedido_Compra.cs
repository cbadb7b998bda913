/*
 * Builds a ribbon form whose body is a navigation menu holding one group with one item, backed by
 * a single user control. Choosing that item has the control add its contents to the main ribbon
 * page and then load. The selection handler is attached before Inicializar_Componentes runs, so
 * the item selected there can already reach it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Compras.Manutencao_Status_Pedido_Compra
{
    public class frmManutencao_Status_Pedido_Compra : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra;

        /// <summary>
        /// One instance is created with the form and reused: the same object is added to the menu,
        /// selected, and later matched in the handler.
        /// </summary>
        private uscManutencao_Status_Pedido_Compra_Sintetico myManutencao_Status_Pedido_Compra_Sintetico = new uscManutencao_Status_Pedido_Compra_Sintetico();

        public frmManutencao_Status_Pedido_Compra()
        {
            InitializeComponent();
            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate.
            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_BeginUpdate();

            // Grupo Geral
            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Adicionar_Item("Sintético", myManutencao_Status_Pedido_Compra_Sintetico, true);

            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Selecionar_Item(myManutencao_Status_Pedido_Compra_Sintetico);

            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored. Criar_Ribbon gets the ribbon page before Carregar
            // runs.
            if (e.Controle is uscManutencao_Status_Pedido_Compra_Sintetico)
            {
                ((uscManutencao_Status_Pedido_Compra_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Status_Pedido_Compra_Sintetico)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check guards it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ribbon is 158 high, the menu 290, and the status bar 24. Together these fill the
        /// 472-pixel client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbon_Principal.ExpandCollapseItem, this.ribbon_Principal.SearchEditItem });
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Principal });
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
            // caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra
            // 
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.Name = "caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra";
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra.TabIndex = 7;
            // 
            // frmManutencao_Status_Pedido_Compra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Manutencao_Status_Pedido_Compra);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Status_Pedido_Compra";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Status de Pedido de Compra";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
