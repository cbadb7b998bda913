/*
 * A ribbon window whose body is a navigation menu with a single group and one "Produtos" entry,
 * backed by a product maintenance control. Choosing that entry makes the control add its commands
 * to the main ribbon page and load its data. The window selects the entry itself at construction,
 * so the product screen is ready as soon as the window opens.
 */
using BriveVan.Componentes;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.Brivovo
{
    public class frmManutencao_Commerce : RibbonForm
    {
        #region -- Controles --
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region -- Atributos --
        /// <summary>
        /// Created with the window and registered as the control behind the "Produtos" menu entry.
        /// </summary>
        private uscManutencao_Produto_Sintetico myManutencao_Produtos = new uscManutencao_Produto_Sintetico();
        private uscManutencao_Pedido_Sintetico myManutencao_Pedidos = new uscManutencao_Pedido_Sintetico();
        #endregion

        #region -- Construtores --
        public frmManutencao_Commerce()
        {
            // Must run first, since it creates the menu and ribbon page that the lines below use.
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes so that the initial
            // CALTARIX_Selecionar_Item call below reaches it and builds the ribbon and loads the
            // product screen.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Group and item are added between BeginUpdate and EndUpdate so the menu is rebuilt
            // once.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Produtos", myManutencao_Produtos, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Produtos);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = true;
            // The ribbon status bar is hidden for this window.
            ribbonStatusBar.Visible = false;

        }
        #endregion

        #region -- Eventos do controle caltarixMenu_Navegacao_XXXXX  --
        /// <summary>
        /// Only the product control is handled here. It adds its commands to the main ribbon page
        /// before loading its data, and any other selected control is ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Produto_Sintetico)
            {
                ((uscManutencao_Produto_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Produto_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion

        #region -- Outros --
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ribbon at the top, status bar at the bottom and the navigation menu
        /// filling the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_XXXXX = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // ribbon_Principal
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
            // ribbonPage_Principal
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // caltarixMenu_Navegacao_XXXXX
            this.caltarixMenu_Navegacao_XXXXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_XXXXX.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_XXXXX.Name = "caltarixMenu_Navegacao_XXXXX";
            this.caltarixMenu_Navegacao_XXXXX.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_XXXXX.TabIndex = 7;
            // frmManutencao_Commerce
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
        #endregion

        #region -- Listrner Events --
        #endregion

    }
}
