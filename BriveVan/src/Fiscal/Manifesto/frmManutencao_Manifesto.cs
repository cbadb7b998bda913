/*
 * A ribbon form that hosts a navigation menu with a single synthetic manifest view. The
 * constructor builds the designer controls and attaches the menu's selection handler. It then
 * registers one group and one item, selects that item, and hides the menu, title and status bar.
 * When the view is selected, the handler lets it add its commands to the main ribbon page and load
 * its data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan.Fiscal.Manifesto {
    public class frmManutencao_Manifesto : RibbonForm {
        /// <summary>
        /// The same instance is registered as the menu item and passed to the initial selection, so
        /// the selection handler receives this object.
        /// </summary>
        private uscManutencao_Manifesto_Sintetico myManutencao_Manifesto_Sintetico = new uscManutencao_Manifesto_Sintetico();
        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Manifesto;

        #endregion
        #region Constructor

        /// <summary>
        /// Required for Windows Form Designer support
        /// </summary>
        public frmManutencao_Manifesto() {
            // Required for Windows Form Designer support
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so the initial
            // CALTARIX_Selecionar_Item call in that method reaches it and the view builds its
            // ribbon commands and loads its data on open; moving this line after that call would
            // leave the view empty until it is selected again.
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Selecionar += new System.EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_Manifesto_CALTARIX_Selecionar);
            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes() {
            // The begin and end calls bracket the group and item additions so the menu is updated
            // as one batch.
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Adicionar_Grupo("Opções");
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Adicionar_Item("Sintético", myManutencao_Manifesto_Sintetico);
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_EndUpdate();
            // Selection happens only after CALTARIX_EndUpdate, once the group and item are
            // registered.
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Selecionar_Item(myManutencao_Manifesto_Sintetico);
            // These flags are set after the item is selected, so the chosen view is already active
            // when the menu and title are hidden.
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_Manifesto.CALTARIX_Exibir_Titulo = false;
            // The bar stays assigned as the form's status bar in the designer code and is only
            // hidden here.
            this.ribbonStatusBar.Visible = false;
        }
        #endregion
        #region Events

        /// <summary>
        /// The handler runs on every selection, so both calls repeat each time the item is
        /// selected; controls of any other type are ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_Manifesto_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            if (e.Controle is uscManutencao_Manifesto_Sintetico) {
                ((uscManutencao_Manifesto_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Manifesto_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Owned components are released only on an explicit dispose, while the base cleanup
            // runs in both cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Manifesto = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao_Manifesto
            // 
            this.caltarixMenu_Navegacao_Manifesto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Manifesto.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Manifesto.Name = "caltarixMenu_Navegacao_Manifesto";
            this.caltarixMenu_Navegacao_Manifesto.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Manifesto.TabIndex = 7;
            // 
            // frmManutencao_Manifesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Manifesto);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Manifesto";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Manifestação do Destinatário";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
