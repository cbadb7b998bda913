/*
 * Hosts two user-control views, a per-file view and an analytic view, inside a navigation menu,
 * with both views reading one shared filter control. Filter events and menu selections both come
 * through this form: the view on screen is refreshed at once, and the other view is marked stale
 * so its grid reloads the next time it is selected. No grid is refreshed until Load has loaded and
 * cleared the filter and set the loaded flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan.Financeiro.CNAB
{
    public class frmArquivos_Cobranca : RibbonForm
    {
        /// <summary>
        /// These two flags record whether each view's grid matches the current filter. Refreshing
        /// one view sets its own flag and clears the other's.
        /// </summary>
        private bool myPor_Arquivo_Atualizado;
        private bool myAnalitico_Atualizado;
        /// <summary>
        /// Stays false until Load finishes, so filter events and any selection raised during
        /// construction never refresh a grid.
        /// </summary>
        private bool myForm_Carregado;

        private System.ComponentModel.IContainer components;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// This single filter instance is passed to both views through CALTARIX_Componente_Filtro.
        /// </summary>
        private readonly uscArquivos_Cobranca_Filtro myFiltro = new uscArquivos_Cobranca_Filtro();
        private readonly uscArquivos_Cobranca_Por_Arquivo myPor_Arquivo = new uscArquivos_Cobranca_Por_Arquivo();
        private readonly uscArquivos_Cobranca_Analitico myAnalitico = new uscArquivos_Cobranca_Analitico();

        /// <summary>
        /// Activates the first open MDI child of this type instead of opening a second one. If
        /// FormularioMDI is null, the new form gets a null MdiParent.
        /// </summary>
        public static void Abrir()
        {
            if (Util.FormularioMDI != null)
            {
                foreach (var myForm in Util.FormularioMDI.MdiChildren)
                {
                    if (myForm is frmArquivos_Cobranca)
                    {
                        myForm.Activate();
                        return;
                    }
                }
            }

            frmArquivos_Cobranca myNovo_Form = new frmArquivos_Cobranca
            {
                MdiParent = Util.FormularioMDI
            };

            myNovo_Form.Show();
        }

        public frmArquivos_Cobranca()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes, so any selection event raised by its
            // default-item call is handled, with no grid refresh yet.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            myFiltro.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Visao_Selecionada();
            myFiltro.CALTARIX_Filtro_Alterado += (s, e) => Atualizar_Visao_Selecionada();

            Inicializar_Componentes();

            Load += frmArquivos_Cobranca_Load;
        }

        /// <summary>
        /// A failure in myFiltro.Carregar is shown in a flyout, but loading goes on: the filters
        /// are still cleared and the selected view refreshed.
        /// </summary>
        private void frmArquivos_Cobranca_Load(object sender, EventArgs e)
        {
            try
            {
                myFiltro.Carregar();
            }
            catch (Exception myErro)
            {
                Util.Erros.Processar_Erro_Flyout(myErro, this);
            }

            myFiltro.Limpar_Filtros();

            myForm_Carregado = true;
            Atualizar_Visao_Selecionada();
        }

        private void Inicializar_Componentes()
        {
            myPor_Arquivo.CALTARIX_Componente_Filtro = myFiltro;
            myAnalitico.CALTARIX_Componente_Filtro = myFiltro;

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Arquivos", null, true);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(
                "Por Arquivo",
                myPor_Arquivo,
                true,
                "",
                null,
                null);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(
                "Analítico",
                myAnalitico,
                true,
                "",
                null,
                null);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myPor_Arquivo);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Every switch rebuilds the view's ribbon on the shared page and reloads it. The grid is
        /// refreshed only when the view is stale. Example: the filter changes while Analítico is
        /// shown, so Analítico refreshes and Por Arquivo is flagged stale. Switching to Por Arquivo
        /// then refreshes it once, and later switches do not.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscArquivos_Cobranca_Por_Arquivo)
            {
                myPor_Arquivo.Criar_Ribbon(ribbonPage_Principal);
                myPor_Arquivo.Carregar();
                myPor_Arquivo.Carregar_Filtro();

                if (myForm_Carregado && !myPor_Arquivo_Atualizado)
                {
                    myPor_Arquivo_Atualizado = true;
                    myPor_Arquivo.Atualizar_Grid();
                }
            }
            else if (e.Controle is uscArquivos_Cobranca_Analitico)
            {
                myAnalitico.Criar_Ribbon(ribbonPage_Principal);
                myAnalitico.Carregar();
                myAnalitico.Carregar_Filtro();

                if (myForm_Carregado && !myAnalitico_Atualizado)
                {
                    myAnalitico_Atualizado = true;
                    myAnalitico.Atualizar_Grid();
                }
            }
        }

        /// <summary>
        /// Any selection other than the analytic view, including none, falls through to refreshing
        /// the per-file view.
        /// </summary>
        private void Atualizar_Visao_Selecionada()
        {
            if (!myForm_Carregado)
            {
                return;
            }

            if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscArquivos_Cobranca_Analitico)
            {
                myAnalitico_Atualizado = true;
                myPor_Arquivo_Atualizado = false;

                myAnalitico.Atualizar_Grid();
            }
            else
            {
                myPor_Arquivo_Atualizado = true;
                myAnalitico_Atualizado = false;

                myPor_Arquivo.Atualizar_Grid();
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

        /// <summary>
        /// Ribbon is 158 high at the top and the status bar 24 at the bottom, so the menu fills the
        /// 578 between them (158 + 578 + 24 = 760).
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new RibbonControl();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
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
            this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new Size(1180, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 736);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new Size(1180, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new Size(1180, 578);
            this.caltarixMenu_Navegacao.TabIndex = 1;
            // 
            // frmArquivos_Cobranca
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1180, 760);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmArquivos_Cobranca";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Arquivos de Cobrança";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
