/*
 * Shows one supply-replenishment view in a ribbon window, hosted by a navigation menu. The
 * constructor builds the designer controls, subscribes to the menu's selection event, registers a
 * single group and view, and then selects that view. The selection raises the handler, which adds
 * the view's commands to the main ribbon page and loads its data. The menu, its title and the
 * status bar are then hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan._Especifico.FENVETOR.Necessidade_Reposicao_Suprimentos
{
    public class frmManutencao_Necessidade_Reposicao_Suprimentos : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// The view is built when the field is initialized, before the constructor body runs, so it
        /// already exists when Inicializar_Componentes registers it. The same instance is passed to
        /// both Adicionar_Item and Selecionar_Item.
        /// </summary>
        private uscNecessidade_Reposicao_Suprimentos myManutencao_XXXXX_Sintetico = new uscNecessidade_Reposicao_Suprimentos();
        
        private IContainer components = null;

        public frmManutencao_Necessidade_Reposicao_Suprimentos()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so that selecting the item there already
            // raises this handler and builds the ribbon and data.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // BeginUpdate/EndUpdate wrap the group and item additions, and selection happens only
            // after EndUpdate.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            // The menu and its title are hidden because only one view exists, so the window shows
            // just that view and the ribbon.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;

        }

        /// <summary>
        /// Each selection adds the view's commands to ribbonPage_Principal and reloads its data;
        /// controls of any other type are ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // A null Controle fails this type test too, so the handler does nothing for it.
            if (e.Controle is uscNecessidade_Reposicao_Suprimentos)
            {
                ((uscNecessidade_Reposicao_Suprimentos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscNecessidade_Reposicao_Suprimentos)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (components != null))
        {
        components.Dispose();
        }
        base.Dispose(disposing);
        } 

        /// <summary>
        /// The client height of 472 splits into a 158-pixel ribbon at the top, a 24-pixel status
        /// bar at the bottom, and a 290-pixel area between them that the Fill-docked menu takes.
        /// </summary>
        private void InitializeComponent() {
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
            // frmManutencao_Necessidade_Reposicao_Suprimentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Necessidade_Reposicao_Suprimentos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Necessidade de Reposição Suprimentos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
