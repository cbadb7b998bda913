/*
 * Opens a ribbon form whose only content is one uscManutencao_Pre_NFe panel, hosted in a
 * CALTARIXMenu_Navegacao with its menu and title hidden. The constructor lays out the controls,
 * subscribes to the menu's selection event, then registers and selects the panel. When that event
 * reports the panel, the handler builds the panel's commands on the form's ribbon page and calls
 * Carregar. The panel instance is created with the form and is the object that is registered,
 * selected and later matched by type in the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.IO.Compression;
using DevExpress.XtraPdfViewer;
using System.Xml.Serialization;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class frmManutencao_Pre_NFe : RibbonForm
    {
        #region " Variáveis Locais "

        /// <summary>
        /// Componente do sistema que exibe uma coleção de todos os comandos em uma página de fitas.
        /// </summary>
        private RibbonControl ribbon_Principal;
        /// <summary>
        /// Componente do sistema que exibe os grupos do comando .
        /// </summary>
        private RibbonPage ribbonPage_Principal;
        /// <summary>
        /// Componente do sistema que exibe a barra de status.
        /// </summary>
        private RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Componente do sistema que exibe o menu lateral.
        /// </summary>
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        #region " Componentes do sistema "

        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor body passes
        /// it to the navigation menu; the same instance is both the registered item and the one
        /// selected.
        /// </summary>
        private uscManutencao_Pre_NFe myManutencao_Pre_NFe = new uscManutencao_Pre_NFe();
        
        #endregion

        private IContainer components = null;

        #endregion

        #region " Construtores "
        public frmManutencao_Pre_NFe()
        {
            InitializeComponent();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            this.Inicializar_Componentes();
        }
        #endregion

        #region " Inicializalizar Componentes "
        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Validação Fiscal", this.myManutencao_Pre_NFe, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Selection comes after CALTARIX_EndUpdate, once the group and item added above are in
            // place.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myManutencao_Pre_NFe);
            // With the side menu and title hidden and the status bar off, the single panel is all
            // the user sees below the ribbon.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        #endregion

        #region " Eventos "

        #region " Barra de Controle "

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control, or a null one, fails the type test and is ignored; for the panel,
            // Criar_Ribbon gets ribbonPage_Principal before Carregar runs, so the page receives
            // the panel's commands within the same selection.
            if (e.Controle is uscManutencao_Pre_NFe)
            {
                ((uscManutencao_Pre_NFe)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Pre_NFe)e.Controle).Carregar();
            }
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Heights tile the 596-pixel client area: ribbon from 0 to 158, navigation menu from 158
        /// to 572 (158 + 414) and status bar from 572 to 596 (572 + 24).
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new RibbonControl();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
            ((ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new Size(1036, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 572);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new Size(1036, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new Size(1036, 414);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Pre_NFe
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1036, 596);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Pre_NFe";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Pré-Entrada - Nota Fiscal Eletrônica (NFe)";
            ((ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
