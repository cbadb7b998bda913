/*
 * A ribbon form that hosts a navigation menu holding one "Sintético" item, which is bound to a
 * single user control instance. The constructor builds the designer controls, attaches the
 * selection handler, registers the item and selects it. The menu, its title and the status bar are
 * then hidden. When that control is selected, the handler builds its ribbon on the main page and
 * loads it.
 */
namespace BriveVan.Cadastros.Vendas.Tipo_No_Estrutura {
    #region frmManutencao_Tipo_No_Estrutura
    public class frmManutencao_Tipo_No_Estrutura : DevExpress.XtraBars.Ribbon.RibbonForm {
        #region Campos
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created by the field initializer, before the constructor body runs, so the instance
        /// already exists when it is registered and selected.
        /// </summary>
        uscManutencao_Tipo_No_Estrutura_Sintetico myManutencao_Tipo_No_Estrutura_Sintetico = new uscManutencao_Tipo_No_Estrutura_Sintetico();
        #endregion

        #region Construtores
        public frmManutencao_Tipo_No_Estrutura() {
            InitializeComponent();

            // Attached before Inicializar_Componentes, so a selection event raised while the item
            // is being selected there reaches the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }
        #endregion

        #region Métodos

        #region Privados
        private void Inicializar_Componentes() {
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Tipo_No_Estrutura_Sintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Tipo_No_Estrutura_Sintetico);

            // After selection, the hidden menu and title leave only the selected control visible.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Other control types are ignored. The ribbon is built on ribbonPage_Principal before
            // Carregar runs.
            if (e.Controle is uscManutencao_Tipo_No_Estrutura_Sintetico) {
                ((BriveVan.Cadastros.Vendas.Tipo_No_Estrutura.uscManutencao_Tipo_No_Estrutura_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((BriveVan.Cadastros.Vendas.Tipo_No_Estrutura.uscManutencao_Tipo_No_Estrutura_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.ribbon_Principal.ExpandCollapseItem});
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
            // frmManutencao_Tipo_No_Estrutura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Tipo_No_Estrutura";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Tipos de Nó da Estrutura Comercial";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
    #endregion
}
