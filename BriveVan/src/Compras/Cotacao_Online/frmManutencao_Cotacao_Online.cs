/*
 * Ribbon form that switches among three user controls through a navigation menu: a summary view,
 * an analytic view of responses and a view of types by supplier. All three share one ribbon page.
 * Each time the menu selects one of them, the handler makes that control build its ribbon items on
 * the shared page and then load its data. The handler is subscribed before the menu is filled, so
 * the initial selection of the summary control already fires it.
 */
using CALTARIX.Winforms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmManutencao_Cotacao_Online : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        /// <summary>
        /// The three controls are created with the form, and each instance serves both as its menu
        /// item's content and as the object the selection handler type-tests.
        /// </summary>
        private BriveVan.Compras.Cotacao_Online.uscManutencao_Cotacao_Online_Sintetico myUscManutencao_Cotacoes_Sintetico = new uscManutencao_Cotacao_Online_Sintetico();
        private BriveVan.Compras.Cotacao_Online.uscManutencao_Cotacao_Online_Reposta_Analitico myUscManutencao_Cotacao_Online_Reposta_Analitico = new uscManutencao_Cotacao_Online_Reposta_Analitico();
        private BriveVan.Compras.Cotacao_Online.uscManutencao_Cotacao_Online_Tipo myUscManutencao_Cotacao_Online_Tipo = new uscManutencao_Cotacao_Online_Tipo();
        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Cotacao_Online()
        {
            InitializeComponent();

            // Must come before Inicializar_Componentes; otherwise the initial
            // CALTARIX_Selecionar_Item call would fire no handler, and the summary view would open
            // without its ribbon or data.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {


            // BeginUpdate and EndUpdate bracket the group and the three items, which are added
            // under "Opções" in the order they appear in the menu.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Cotacoes_Sintetico);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Retornos - Analítico", myUscManutencao_Cotacao_Online_Reposta_Analitico);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tipos x Fornecedores", myUscManutencao_Cotacao_Online_Tipo);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the summary item raises CALTARIX_Selecionar, which builds its ribbon and
            // loads its data on opening.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_Cotacoes_Sintetico);
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            // The status bar is hidden because none of the hosted controls uses it.
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The handler picks the action by the control's runtime type, and a control of any
            // other type does nothing. Carregar runs on every selection, so returning to a view
            // reloads its data.
            if (e.Controle is uscManutencao_Cotacao_Online_Sintetico)
            {
                ((uscManutencao_Cotacao_Online_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Cotacao_Online_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Cotacao_Online_Reposta_Analitico)
            {
                ((uscManutencao_Cotacao_Online_Reposta_Analitico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Cotacao_Online_Reposta_Analitico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Cotacao_Online_Tipo)
            {
                ((uscManutencao_Cotacao_Online_Tipo)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Cotacao_Online_Tipo)e.Controle).Carregar();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.ribbon_Principal.Size = new System.Drawing.Size(980, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 564);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(980, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(980, 406);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Cotacao_Online
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 588);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Cotacao_Online";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Cotações Online";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

     
    }
}
