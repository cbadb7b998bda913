/*
 * Hosts a single supplier price maintenance control in a ribbon window through a navigation menu.
 * The constructor builds the controls, hooks the menu's selection event and then fills the menu.
 * The handler is therefore in place before the only item is selected. When the handler runs, it
 * attaches the control's ribbon commands to the main page and loads its data. The menu, its title
 * and the status bar are hidden, leaving the control as the visible content.
 */
using BriveVan._Componentes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL
{
    public class frmManutencao_Preco_Fornecedor : RibbonForm
    {
        #region Componentes da Classe
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Importaca_Pedido;
        #endregion

        #region Variaveis da Classe
        /// <summary>
        /// The one content control, created with the form and registered as the menu's only item.
        /// </summary>
        uscManutencao_Preco_Fornecedor myManutencao_Importacao_Lista_Preco = new uscManutencao_Preco_Fornecedor();
        #endregion

        #region Construtores
        public frmManutencao_Preco_Fornecedor()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes selects the item, so that selection can
            // reach the handler.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar += new System.EventHandler<BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs>(this.uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar);

            Inicializar_Componentes();
        }
        #endregion

        #region Métodos Oficiais da Classe
        private void Inicializar_Componentes()
        {

            // BeginUpdate and EndUpdate bracket the group and item additions so the menu is built
            // in one pass.
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções", null);

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", myManutencao_Importacao_Lista_Preco, true, "", null, null);

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(myManutencao_Importacao_Lista_Preco);

            // Hidden only after the item is selected, so the selected control remains the sole
            // content.
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;

        }
        #endregion


        /// <summary>
        /// Reacts only to the price control. It adds that control's ribbon items to the main page
        /// before loading its data.
        /// </summary>
        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Preco_Fornecedor)
            {
                ((uscManutencao_Preco_Fornecedor)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Preco_Fornecedor)e.Controle).Carregar();
            }
        }

        #region Componentes Visuais
        private IContainer components = null;
        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Importaca_Pedido = new uscMenu_Navegacao();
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
            // uscMenu_Navegacao_Importaca_Pedido
            // 
            this.uscMenu_Navegacao_Importaca_Pedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Importaca_Pedido.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao_Importaca_Pedido.Name = "uscMenu_Navegacao_Importaca_Pedido";
            this.uscMenu_Navegacao_Importaca_Pedido.Size = new System.Drawing.Size(860, 290);
            this.uscMenu_Navegacao_Importaca_Pedido.TabIndex = 4;
            // 
            // frmManutencao_Importacao_Lista_Preco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.uscMenu_Navegacao_Importaca_Pedido);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Importacao_Lista_Preco";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Importação de Lista de Preço";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
