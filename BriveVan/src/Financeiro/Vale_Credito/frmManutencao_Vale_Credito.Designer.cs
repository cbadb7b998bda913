using System.ComponentModel;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Financeiro.Vale_Credito {
    public class frmManutencao_Vale_Credito : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmManutencao_Vale_Credito() {
            InitializeComponent();

            uscMenu_Navegacao_Vale_Credito.CALTARIX_Selecionar += UscMenu_Navegacao_Vale_Credito_CALTARIX_Selecionar;
      
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Vale_Credito.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Vale_Credito.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Vale_Credito.CALTARIX_Adicionar_Item("Sintético", myManutencao_Vale_Credito_Sintetico, true, "");
            uscMenu_Navegacao_Vale_Credito.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Vale_Credito.CALTARIX_Selecionar_Item(myManutencao_Vale_Credito_Sintetico);

            uscMenu_Navegacao_Vale_Credito.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Vale_Credito.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }
        private void UscMenu_Navegacao_Vale_Credito_CALTARIX_Selecionar(object sender,BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if(e.Controle is uscManutencao_Vale_Credito_Sintetico){
                ((uscManutencao_Vale_Credito_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Vale_Credito_Sintetico)e.Controle).Carregar();
            }
        }

        private uscManutencao_Vale_Credito_Sintetico myManutencao_Vale_Credito_Sintetico = new uscManutencao_Vale_Credito_Sintetico();


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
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
        this.uscMenu_Navegacao_Vale_Credito = new BriveVan._Componentes.uscMenu_Navegacao();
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
        this.ribbon_Principal.Size = new System.Drawing.Size(860, 143);
        this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
        // 
        // ribbonPage_Principal
        // 
        this.ribbonPage_Principal.Name = "ribbonPage_Principal";
        this.ribbonPage_Principal.Text = "Principal";
        // 
        // ribbonStatusBar
        // 
        this.ribbonStatusBar.Location = new System.Drawing.Point(0, 441);
        this.ribbonStatusBar.Name = "ribbonStatusBar";
        this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
        this.ribbonStatusBar.Size = new System.Drawing.Size(860, 31);
        // 
        // uscMenu_Navegacao_Vale_Credito
        // 
        this.uscMenu_Navegacao_Vale_Credito.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uscMenu_Navegacao_Vale_Credito.Location = new System.Drawing.Point(0, 143);
        this.uscMenu_Navegacao_Vale_Credito.Name = "uscMenu_Navegacao_Vale_Credito";
        this.uscMenu_Navegacao_Vale_Credito.Size = new System.Drawing.Size(860, 298);
        this.uscMenu_Navegacao_Vale_Credito.TabIndex = 4;
        // 
        // frmManutencao_Vale_Credito
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(860, 472);
        this.Controls.Add(this.uscMenu_Navegacao_Vale_Credito);
        this.Controls.Add(this.ribbonStatusBar);
        this.Controls.Add(this.ribbon_Principal);
        this.Name = "frmManutencao_Vale_Credito";
        this.Ribbon = this.ribbon_Principal;
        this.StatusBar = this.ribbonStatusBar;
        this.Text = "Manutenção de Vales Crédito";
        ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #endregion

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Vale_Credito;
    }
}
