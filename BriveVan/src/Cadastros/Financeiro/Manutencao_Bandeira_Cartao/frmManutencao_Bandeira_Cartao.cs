/*
 * Shows one summary user control inside a navigation component under a ribbon, with a single
 * ribbon page. The constructor builds the controls, subscribes to the navigation's selection
 * event, then registers and selects the summary control. The selection handler has the chosen
 * control add its ribbon items to the main page and load its data.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Bandeira_Cartao
{
    public class frmManutencao_Bandeira_Cartao : RibbonForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        private uscManutencao_Bandeira_Cartao_Sintetico mySintetico = new uscManutencao_Bandeira_Cartao_Sintetico();

        public frmManutencao_Bandeira_Cartao()
        {
            InitializeComponent();

            // Subscribing before Inicializar_Componentes runs lets the initial
            // CALTARIX_Selecionar_Item call already reach the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate, and the item is
            // selected only after EndUpdate.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.mySintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.mySintetico);

            // With the menu, title and status bar hidden, only the ribbon and the selected control
            // remain visible.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored, and each selection of the summary control
            // builds its ribbon and reloads it again.
            if (e.Controle is uscManutencao_Bandeira_Cartao_Sintetico objBandeira_Sintetico)
            {
                objBandeira_Sintetico.Criar_Ribbon(this.ribbonPage_Principal);
                objBandeira_Sintetico.Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 576);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 418);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Bandeira_Cartao";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Bandeiras de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
