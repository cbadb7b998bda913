/*
 * Defines the contract maintenance window, a ribbon form whose client area is filled by a
 * navigation menu control. When the form loads, it subscribes to the menu's selection event and
 * then builds the menu inside a CALTARIX_BeginUpdate/CALTARIX_EndUpdate block. The menu gets one
 * group, "Opções", holding one item, "Contratos", whose content is the listing control created
 * with the form. That item is then selected and the status bar is hidden.
 */
#region "Imports "
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraPrinting;
using BriveVan._Componentes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using CALTARIX.Exceptions;
#endregion

namespace BriveVan._Especifico.CALTARIX_EVRANO.Manutencao_Contratos {
    public class frmCALTARIX_Contratos : DevExpress.XtraBars.Ribbon.RibbonForm {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Opcoes;
        private IContainer components = null;

        /// <summary>
        /// Created with the form so the same instance serves as the menu item's content and as the
        /// key passed to CALTARIX_Selecionar_Item.
        /// </summary>
        uscCALTARIX_Contratos_Listagem myCALTARIX_Contratos_Listagem = new uscCALTARIX_Contratos_Listagem();
        #region "Main "
        public frmCALTARIX_Contratos() {
            InitializeComponent();
        }
        #endregion

        #region "frmCALTARIX_Painel_Tarefas_Load "
        private void frmCALTARIX_Painel_Tarefas_Load(object sender, EventArgs e) {
            #region "Metodos da Usc "
            // The handler is attached before Inicializar_Componentes runs, so it is already in
            // place when that method selects the listing item.
            uscMenu_Navegacao_Opcoes.CALTARIX_Selecionar += UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar;
            #endregion

            Inicializar_Componentes();
        }
        #endregion

        #region "Inicializar_Componentes "
        private void Inicializar_Componentes() {
            #region "Menu - Opcoes "
            uscMenu_Navegacao_Opcoes.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Contratos", myCALTARIX_Contratos_Listagem, true, "", null, null);

            uscMenu_Navegacao_Opcoes.CALTARIX_EndUpdate();
            // Selecting after CALTARIX_EndUpdate, once the group and item exist, shows the listing
            // panel on load; selecting inside the update block could target an item not yet built.
            uscMenu_Navegacao_Opcoes.CALTARIX_Selecionar_Item(myCALTARIX_Contratos_Listagem);
            #endregion

            // The designer sizes and links the status bar to the ribbon, but it is hidden at
            // runtime so the fill-docked menu can take its height.
            ribbonStatusBar.Visible = false;
        }
        #endregion

        #region "UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar "
        /// <summary>
        /// The menu passes the content control of the chosen item in e.Controle, and the handler
        /// checks it by type against the listing control.
        /// </summary>
        private void UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e) {
            //Opções
            if (e.Controle is uscCALTARIX_Contratos_Listagem) { }
        }
        #endregion

        #region "Dispose "
        /// <summary>
        /// The designer container is released only on an explicit dispose, and the base form then
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "InitializeComponent "
        /// <summary>
        /// The menu is added first, so the ribbon and status bar added after it dock at the edges
        /// before the fill-docked menu takes the space between them.
        /// </summary>
        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Opcoes = new uscMenu_Navegacao();
            ((ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new Size(752, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 418);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new Size(752, 31);
            // 
            // uscMenu_Navegacao_Opcoes
            // 
            this.uscMenu_Navegacao_Opcoes.Dock = DockStyle.Fill;
            this.uscMenu_Navegacao_Opcoes.Location = new Point(0, 143);
            this.uscMenu_Navegacao_Opcoes.Name = "uscMenu_Navegacao_Opcoes";
            this.uscMenu_Navegacao_Opcoes.Size = new Size(752, 275);
            this.uscMenu_Navegacao_Opcoes.TabIndex = 5;
            // 
            // frmCALTARIX_Contratos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 449);
            this.Controls.Add(this.uscMenu_Navegacao_Opcoes);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmCALTARIX_Contratos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Contratos";
            this.Load += new EventHandler(this.frmCALTARIX_Painel_Tarefas_Load);
            ((ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
