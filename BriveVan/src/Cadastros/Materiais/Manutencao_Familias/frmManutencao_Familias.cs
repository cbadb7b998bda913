/*
 * Hosts the family tree list inside a navigation panel on a ribbon form. The constructor builds
 * the designer controls, subscribes to the panel's selection event, then adds the "Sintético" item
 * and selects it. The selection handler then lets the tree list put its commands on the main
 * ribbon page and load its data. The panel's menu and title and the ribbon status bar are hidden.
 */
using System.Windows.Forms;

namespace BriveVan.Cadastros.Materiais.Manutencao_Familias {
    public class frmManutencao_Familias : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// This single instance is the one added to the panel and selected, so the handler acts on
        /// it.
        /// </summary>
        private uscManutencao_Familias_TreeList myManutencao_Familias_TreeList = new uscManutencao_Familias_TreeList();

        public frmManutencao_Familias() {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so the
            // CALTARIX_Selecionar_Item call there can raise it and build the ribbon and load the
            // tree on first display.
            uscMenu_Navegacao_Familias.CALTARIX_Selecionar += UscMenu_Navegacao_XXXXX_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            uscMenu_Navegacao_Familias.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Familias.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Familias.CALTARIX_Adicionar_Item("Sintético", myManutencao_Familias_TreeList, true);
            uscMenu_Navegacao_Familias.CALTARIX_EndUpdate();
            // Selection happens after CALTARIX_EndUpdate so the item is already added to the panel
            // when it is selected.
            uscMenu_Navegacao_Familias.CALTARIX_Selecionar_Item(myManutencao_Familias_TreeList);
            uscMenu_Navegacao_Familias.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Familias.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e) {
            // Controls of any other type are ignored; for the tree list, both calls run on every
            // selection event, not just the first.
            if (e.Controle is uscManutencao_Familias_TreeList) {
                ((uscManutencao_Familias_TreeList)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Familias_TreeList)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer container if one exists; base.Dispose then releases the form
            // and its child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //VISUAL
        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Familias = new BriveVan._Componentes.uscMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            ((DevExpress.XtraBars.BarItem)this.ribbon_Principal.ExpandCollapseItem).Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {this.ribbon_Principal.ExpandCollapseItem, this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(904, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(904, 24);
            this.uscMenu_Navegacao_Familias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Familias.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao_Familias.Name = "uscMenu_Navegacao_Familias";
            this.uscMenu_Navegacao_Familias.Size = new System.Drawing.Size(904, 409);
            this.uscMenu_Navegacao_Familias.TabIndex = 4;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(904, 591);
            base.Controls.Add(this.uscMenu_Navegacao_Familias);
            base.Controls.Add(this.ribbonStatusBar);
            base.Controls.Add(this.ribbon_Principal);
            base.Name = "frmManutencao_Familias";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Famílias";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //Visual
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        /// <summary>
        /// This is the page that Criar_Ribbon fills with the tree list's commands.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private _Componentes.uscMenu_Navegacao uscMenu_Navegacao_Familias;
    }
}
