/*
 * Builds a ribbon window whose body is a navigation menu that fills the space between the ribbon
 * and the status bar. The constructor lays out the controls, wires the menu's selection event,
 * then fills the menu and selects the products control, so the handler already runs during
 * construction. On each selection of that control, it adds its ribbon items to the shared page
 * ribbonPage_Principal and then loads its data. The status bar is created and linked to the ribbon
 * but is hidden once setup ends.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB;
using CALTARIX.IO;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System.Collections.Generic;
using WooCommerceNET.WooCommerce.v3;

using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace BriveVan._Especifico.Brivovo
{ 
    /// <summary>
    /// Ribbon form that hosts the commerce maintenance controls in a navigation menu. The selected
    /// control adds its own ribbon items to the shared page ribbonPage_Principal.
    /// </summary>
    public class frmManutencao_Commerce : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;

        /// <summary>
        /// One instance lives as long as the form; the same reference is registered as the menu
        /// item and later passed to CALTARIX_Selecionar_Item.
        /// </summary>
        uscManutencao_Produto_Sintetico myManutencao_Produtos = new uscManutencao_Produto_Sintetico();
        uscManutencao_Pedido_Sintetico myManutencao_Pedidos = new uscManutencao_Pedido_Sintetico();

        public frmManutencao_Commerce()
        {
            this.InitializeComponent();

            // The handler is attached before Inicializar_Componentes selects the products item, so
            // a selection event raised by that call already reaches it.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            // Groups and items are added between BeginUpdate and EndUpdate. The item is selected
            // only after EndUpdate, once the menu is complete.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções");
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Produtos", myManutencao_Produtos, CALTARIX.Resources.Icones_16.PivotTable);
            
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Produtos);

            // Menu and title display are switched on only after the selection has been made.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = true;

            // Only visibility changes here; the ribbon and the form still hold this status bar as
            // their StatusBar.
            this.ribbonStatusBar.Visible = false;

        }

        /// <summary>
        /// Only the products control is handled. Selecting any other control builds no ribbon and
        /// loads nothing.
        /// </summary>
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Produto_Sintetico)
            {
                // The is-check above guarantees this cast succeeds.
                uscManutencao_Produto_Sintetico controle = (uscManutencao_Produto_Sintetico)e.Controle;

                // This runs on every selection, so choosing the item again repeats Criar_Ribbon
                // and Carregar.
                controle.Criar_Ribbon(this.ribbonPage_Principal);
                controle.Carregar();
            }
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then lets the base form release the rest.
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
        /// Designer layout whose heights add up to the client height: the ribbon is 158 at the top,
        /// the menu is docked Fill from 158 with 290, and the status bar sits at 448 with 24, so
        /// 158 + 290 + 24 = 472.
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
            // frmManutencao_Commerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_XXXXX);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Commerce";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção Sales Journey Commerce";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
