/*
 * Hosts the bill-of-materials screens as panels in a side navigation menu inside a ribbon form.
 * The constructor builds the designer controls, attaches the menu's selection handler, then fills
 * the menu and selects the structure panel. Each time a panel is selected, the handler builds that
 * panel's ribbon and reloads it. The summary and detailed panels raise a detail request with a
 * product key; the form loads that product on its own connection, hands it to the structure panel
 * and switches the menu to it.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Producao.Ficha_Tecnica.Importar_Estrutura;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Drawing;

namespace BriveVan.Producao.Ficha_Tecnica {
    public class frmManutencao_Fichas_Tecnicas : RibbonForm {
        #region --------- | DECLARAÇÕES |  ---------
        private IContainer components;
        /// <summary>
        /// Each panel is created once with the form and reused on every menu selection, so panel
        /// state persists while the form is open.
        /// </summary>
        private uscFicha_Tecnica myFicha_Tecnica = new uscFicha_Tecnica();
        private uscManutencao_Fichas_Tecnicas_Sintetico myFichas_Tecnicas_Sintetico = new uscManutencao_Fichas_Tecnicas_Sintetico();
        private uscManutencao_Fichas_Tecnicas_Analitico myFichas_Tecnicas_Analitico = new uscManutencao_Fichas_Tecnicas_Analitico();
        private uscFicha_Tecnica_Recursividade myFicha_Tecnica_Recursividade = new uscFicha_Tecnica_Recursividade();
        private uscImportador_Estrutura_Excel myImportador_Estrutura_Excel = new uscImportador_Estrutura_Excel();
        #endregion
        #region --------- | CONTROLES |  ---------
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao uscMenu_Navegacao_Ficha;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        #endregion

        #region --------- | CONSTRUTORES |  ---------
        public frmManutencao_Fichas_Tecnicas() {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes runs, since that method
            // selects the structure panel.
            uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_Ficha_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }
        #endregion

        #region --------- | EVENTOS |  ---------
        /// <summary>
        /// Dispatches by the selected control's type. The structure panel builds its ribbon without
        /// a page argument, while the other three receive ribbonPage_Principal. The Excel importer
        /// matches no branch, so selecting it triggers neither Criar_Ribbon nor Carregar here.
        /// Carregar runs on every selection, not only the first.
        /// </summary>
        private void UscMenu_Navegacao_Ficha_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            if (e.Controle is uscFicha_Tecnica) {
                ((uscFicha_Tecnica)e.Controle).Criar_Ribbon();
                ((uscFicha_Tecnica)e.Controle).Carregar();
            } else if (e.Controle is uscManutencao_Fichas_Tecnicas_Sintetico) {
                ((uscManutencao_Fichas_Tecnicas_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Fichas_Tecnicas_Sintetico)e.Controle).Carregar();
            } else if (e.Controle is uscManutencao_Fichas_Tecnicas_Analitico) {
                ((uscManutencao_Fichas_Tecnicas_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Fichas_Tecnicas_Analitico)e.Controle).Carregar();
            } else if (e.Controle is uscFicha_Tecnica_Recursividade) {
                ((uscFicha_Tecnica_Recursividade)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscFicha_Tecnica_Recursividade)e.Controle).Carregar();
            }
        }
        #endregion

        #region --------- | MÉTODOS |  ---------
        private void Inicializar_Componentes() {
            // Menu groups and items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate,
            // so the menu is filled as one batch.
            uscMenu_Navegacao_Ficha.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP01);
            // The image keys must match the names registered in svgImageCollection inside
            // InitializeComponent.
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP01_01, myFicha_Tecnica, svgImageCollection["Estrutura"].CALTARIX_GetImage(20, 20));

            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02);
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_01, myFichas_Tecnicas_Sintetico, svgImageCollection["Sintetico"].CALTARIX_GetImage(20, 20));
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_02, myFichas_Tecnicas_Analitico, svgImageCollection["Analitico"].CALTARIX_GetImage(20, 20));
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_03, myFicha_Tecnica_Recursividade, svgImageCollection["Recursividade"].CALTARIX_GetImage(20, 20));

            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP03);
            uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP03_01, myImportador_Estrutura_Excel, svgImageCollection["Excel"].CALTARIX_GetImage(20, 20));
            uscMenu_Navegacao_Ficha.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Titulo = true;
            uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(myFicha_Tecnica);

            // The status bar is wired to the ribbon by the designer but hidden here.
            ribbonStatusBar.Visible = false;

            // Both list panels share one handler, so a detail request from either opens the
            // structure panel the same way.
            myFichas_Tecnicas_Sintetico.CALTARIX_Detalhar_Estrutura += MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura;
            myFichas_Tecnicas_Analitico.CALTARIX_Detalhar_Estrutura += MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura;
        }

        /// <summary>
        /// Blank or whitespace IDs are ignored. Otherwise a new connection is created just for this
        /// load. The product is shown and the menu switched only when Carregar_Para_Persistencia
        /// returns true; if it returns false, the screen stays on the current panel.
        /// </summary>
        private void MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura(object sender, DetEstrutura_EvtArgs e) {
            if (e.ID.IsNullOrWhiteSpace())
                return;

            ConexaoSqlClient Conexao = null;

            try {
                Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, Conexao);
                objProduto.Pkey = e.ID;

                if (objProduto.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.ID)) {
                    myFicha_Tecnica.Carregar_Ficha_Tecnica(objProduto);
                    uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(myFicha_Tecnica);
                }
            } finally {
                // Closed only if it was created and is still open, so an exception thrown while
                // building the connection or loading still reaches this check without failing on
                // null.
                if (Conexao != null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    Conexao.Fechar();
                }
            }
        }

        override protected void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts and sizes come from the form's resources, and the five SVG images
        /// are registered under the keys used by Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Fichas_Tecnicas));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Ficha = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbon.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbon.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbon.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbon.ExpandCollapseItem.SearchTags = resources.GetString("ribbon.ExpandCollapseItem.SearchTags");
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem});
            this.ribbon.MaxItemId = 2;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // uscMenu_Navegacao_Ficha
            // 
            resources.ApplyResources(this.uscMenu_Navegacao_Ficha, "uscMenu_Navegacao_Ficha");
            this.uscMenu_Navegacao_Ficha.Name = "uscMenu_Navegacao_Ficha";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("Estrutura", "image://svgimages/dashboards/inserttreeview.svg");
            this.svgImageCollection.Add("Analitico", "image://svgimages/diagramicons/format/format2.svg");
            this.svgImageCollection.Add("Sintetico", "image://svgimages/diagramicons/format/format4.svg");
            this.svgImageCollection.Add("Excel", "image://svgimages/export/exporttoxlsx.svg");
            this.svgImageCollection.Add("Recursividade", "image://svgimages/dashboards/enablesearch.svg");
            // 
            // frmManutencao_Fichas_Tecnicas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uscMenu_Navegacao_Ficha);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmManutencao_Fichas_Tecnicas";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    /// <summary>
    /// Carries the product key from a list panel. ID defaults to empty, which the form's handler
    /// treats as nothing to open.
    /// </summary>
    public class DetEstrutura_EvtArgs : EventArgs {
        public string ID { get; set; } = string.Empty;
    }
}
