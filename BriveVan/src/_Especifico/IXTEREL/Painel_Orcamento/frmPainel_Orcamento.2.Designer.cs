using BriveVan.Componentes;
using CALTARIX.WSUTIL;
using CALTARIX;
using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    partial class frmPainel_Orcamento
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        uscPainel_Orcamento_Sintetico myPainel_Orcamento_Sintetico = new uscPainel_Orcamento_Sintetico();
        uscPainel_Orcamento_Analitico myPainel_Orcamento_Analitico = new uscPainel_Orcamento_Analitico();
        uscPainel_Orcamento_Cotacoes myPainel_Orcamento_Cotacoes = new uscPainel_Orcamento_Cotacoes();

        public frmPainel_Orcamento()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            myPainel_Orcamento_Sintetico.CALTARIX_Selecionou_Orcamento += (s, e) => {
                var f = new frmPainel_Orcamento_Detalhe();
                f.MdiParent = (Form)Util.FormularioMDI;
                f.Sebu_Pkey = e.Sebu_Pkey;
                f.Carregar();
                f.Show();
            };
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
           
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico",myPainel_Orcamento_Analitico, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cotações de Compra", myPainel_Orcamento_Cotacoes, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myPainel_Orcamento_Analitico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            this.ribbonStatusBar.Visible = false;


        }

        
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscPainel_Orcamento_Sintetico)
            {
                ((uscPainel_Orcamento_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscPainel_Orcamento_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscPainel_Orcamento_Analitico)
            {
                ((uscPainel_Orcamento_Analitico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscPainel_Orcamento_Analitico)e.Controle).Carregar();
            }
            else if (e.Controle is uscPainel_Orcamento_Cotacoes)
            {
                ((uscPainel_Orcamento_Cotacoes)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscPainel_Orcamento_Cotacoes)e.Controle).Carregar();
            }

        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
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
            // frmPainel_Orcamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmPainel_Orcamento";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Painel de Orçamento";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
