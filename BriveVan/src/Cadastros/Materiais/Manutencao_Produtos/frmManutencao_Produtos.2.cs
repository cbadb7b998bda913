/*
 * Hosts a navigation menu in a ribbon form and swaps between three product screens. The
 * constructor first builds the designer controls. It then attaches the menu's selection handler
 * and fills the menu with two groups and three items, each tied to a screen control created once
 * with the form. When an item is selected, the handler lets that screen build its commands on the
 * single shared ribbon page. The listing and audit screens also load their data at that point.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan._Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
    public class frmManutencao_Produtos : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Produtos;
        private BarButtonGroup barButtonGroup1;
        private PopupMenu popupMenu1;
        private SvgImageCollection svgImageCollection;

        /// <summary>
        /// These three screen instances live as long as the form and are handed to the menu, so the
        /// same objects and their state are reused on every selection.
        /// </summary>
        private uscManutencao_Produtos_Sintetico myManutencao_Produtos_Sintetico = new uscManutencao_Produtos_Sintetico();
        private uscManutencao_Produtos_Auditoria myManutencao_Produtos_Auditoria = new uscManutencao_Produtos_Auditoria();
        private uscManutencao_Produtos_Importacao myManutencao_Produtos_Importacao = new uscManutencao_Produtos_Importacao();

        private IContainer components = null;

        public frmManutencao_Produtos()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes, so it is already in place
            // when that method selects the first item.
            this.uscMenu_Navegacao_Produtos.CALTARIX_Selecionar += UscMenu_Navegacao_Produtos_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.uscMenu_Navegacao_Produtos.CALTARIX_BeginUpdate();
            {
                this.uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Grupo("Listagem", null);
                // The icon keys must match the names added to svgImageCollection in
                // InitializeComponent, which has already run in the constructor.
                this.uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Sintética", myManutencao_Produtos_Sintetico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));

                this.uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Grupo("Ferramentas", null);
                this.uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Auditoria", myManutencao_Produtos_Auditoria, svgImageCollection["itemtypechecked"].CALTARIX_GetImage(16, 16));
                this.uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Importar Produtos", myManutencao_Produtos_Importacao, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(16, 16));
            }
            this.uscMenu_Navegacao_Produtos.CALTARIX_EndUpdate();

            // The listing screen is the initial selection, so the form opens on it.
            this.uscMenu_Navegacao_Produtos.CALTARIX_Selecionar_Item(myManutencao_Produtos_Sintetico);
            this.uscMenu_Navegacao_Produtos.CALTARIX_Exibir_Menu = true;
            this.uscMenu_Navegacao_Produtos.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Produtos_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Each screen builds onto the same ribbonPage_Principal. The import branch only builds
            // its ribbon and never calls Carregar.
            if (e.Controle is uscManutencao_Produtos_Sintetico Tela_Sintetica)
            {
                Tela_Sintetica.Criar_Ribbon(this.ribbonPage_Principal);
                Tela_Sintetica.Carregar();
            }
            else if (e.Controle is uscManutencao_Produtos_Auditoria Tela_Auditoria)
            {
                Tela_Auditoria.Criar_Ribbon(this.ribbonPage_Principal);
                Tela_Auditoria.Carregar();
            }
            else if (e.Controle is uscManutencao_Produtos_Importacao Tela_Importacao)
            {
                Tela_Importacao.Criar_Ribbon(this.ribbonPage_Principal);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The components container owns popupMenu1 and svgImageCollection, which were
                // created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmManutencao_Produtos));
            this.ribbon_Principal = new RibbonControl();
            this.barButtonGroup1 = new BarButtonGroup();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.popupMenu1 = new PopupMenu(this.components);
            this.uscMenu_Navegacao_Produtos = new uscMenu_Navegacao();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((ISupportInitialize)this.ribbon_Principal).BeginInit();
            ((ISupportInitialize)this.popupMenu1).BeginInit();
            ((ISupportInitialize)this.svgImageCollection).BeginInit();
            this.SuspendLayout();
            //
            // ribbon_Principal
            //
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new BarItem[] {
                this.ribbon_Principal.ExpandCollapseItem,
                this.ribbon_Principal.SearchEditItem,
                this.barButtonGroup1});
            resources.ApplyResources(this.ribbon_Principal, "ribbon_Principal");
            this.ribbon_Principal.MaxItemId = 8;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
                this.ribbonPage_Principal});
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            //
            // barButtonGroup1
            //
            resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
            this.barButtonGroup1.Id = 1;
            this.barButtonGroup1.Name = "barButtonGroup1";
            //
            // ribbonPage_Principal
            //
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            //
            // ribbonStatusBar
            //
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            //
            // popupMenu1
            //
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbon_Principal;
            //
            // uscMenu_Navegacao_Produtos
            //
            resources.ApplyResources(this.uscMenu_Navegacao_Produtos, "uscMenu_Navegacao_Produtos");
            this.uscMenu_Navegacao_Produtos.Name = "uscMenu_Navegacao_Produtos";
            //
            // svgImageCollection
            //
            this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            this.svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
            this.svgImageCollection.Add("itemtypechecked", "image://svgimages/dashboards/itemtypechecked.svg");
            //
            // frmManutencao_Produtos
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uscMenu_Navegacao_Produtos);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Produtos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            ((ISupportInitialize)this.ribbon_Principal).EndInit();
            ((ISupportInitialize)this.popupMenu1).EndInit();
            ((ISupportInitialize)this.svgImageCollection).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
