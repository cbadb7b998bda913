/*
 * Declares the component fields of the main ribbon form mdiPrincipal, which derives from
 * DevExpress RibbonForm; the class is partial, so these fields join its other parts as one type
 * and are shared by all of them. None has an initializer, so each field holds null until something
 * assigns it. Access levels are mixed: most fields are private, a run of fields and a few
 * scattered ones are internal, three are protected internal, and svgImageCollection_TreeList is
 * public. Internal fields can be read or replaced by any type in the assembly, not only by this
 * form.
 */
namespace BriveVan

{
    using System.Windows.Forms;





    using BriveVan.Global.Funcoes;

    using BriveVan.Global;

    using CALTARIXLib.Erros;

    using DevExpress.XtraBars;

    using DevExpress.XtraEditors;

    using DevExpress.XtraTreeList;

    using CALTARIXLib.Global;

    using System.Threading;


    using BriveVan.Global.BasesDeDados;

    using CALTARIX.BasesDeDados.Std;
    using CALTARIXLib.Entidades.Sessao;

    using CAT;

    using CALTARIX.Logs;
    using DevExpress.XtraSplashScreen;
    using CALTARIX.REST;
    using CALTARIX.REST.Std;
    using CALTARIX.REST.Std.v2;
    using RestSharp;
    using System.ComponentModel;
    using System.Net.Http;
    using CALTARIXLib.Global.Configuracoes;
    using CALTARIXLib.Entidades.Usuario;
    using BriveVan.Entidades.Global;
    using CALTARIXLib.Componentes;
    using DevExpress.XtraTab;
    using DevExpress.XtraPdfViewer;
    using CALTARIXLib.Objetos;
    using CALTARIXLib.Properties;
    using DevExpress.Docs.Model.Command;
    using CALTARIX.Configuracoes;
    using Newtonsoft.Json.Linq;
    using WooCommerceNET.WooCommerce.v3;
    using CALTARIX.Aplicacao;
    using BriveVan.Negocios;

    /// <summary>
    /// mdiPrincipal
    /// </summary>
    public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm

    {

        #region Componentes

     

        /// <summary>
        /// Private fields like this one can be reached by any member of mdiPrincipal in any of its
        /// partial parts, so renaming one means updating every part that uses it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Favoritos_Gerenciar;

        private DevExpress.XtraBars.BarHeaderItem barHeaderItem_Favoritos;

        private DevExpress.XtraBars.BarButtonItem iAbout;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Inicio;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Configuracoes;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Sair;

        private DevExpress.XtraBars.Ribbon.RibbonPage helpRibbonPage;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpRibbonPageGroup;

        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

            

        /// <summary>
        /// Two image store types appear here: DevExpress ImageCollection and WinForms ImageList.
        /// They are separate classes, so a control that expects one cannot be handed the other.
        /// </summary>
        private DevExpress.Utils.ImageCollection ribbonImageCollection;

        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;

        private System.Windows.Forms.ImageList navbarImageList;

        private System.Windows.Forms.ImageList navbarImageListLarge;

        private DevExpress.Utils.ToolTipController toolTipController1;

        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;

        /// <summary>
        /// BarMdiChildrenListItem builds its submenu from the MDI child forms open in its host
        /// form, so it lists nothing unless this form acts as an MDI container.
        /// </summary>
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem_Filhos;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_Funcao;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_Namespace;

        private DevExpress.XtraEditors.PanelControl panelControl_Menu_Opcoes;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Expandir;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Recolher;

        /// <summary>
        /// XtraTabbedMdiManager shows each MDI child of the form it manages as a tab, so a child
        /// form appears here only after its MdiParent points at that form.
        /// </summary>
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager_TabManager;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Painel_Controle;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Sair;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Usuarios_Grupos;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar_Senha;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Visualizar_PDF;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Utilitarios;

        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BI;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_BI_Dashboards;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Menu_Atualizar;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar_Filial;

        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread. Its handler may touch
        /// controls directly, but the interface stays blocked until the handler returns.
        /// </summary>
        private System.Windows.Forms.Timer timerSessao;

        /// <summary>
        /// This timer is internal rather than private, so any type in the assembly can start, stop
        /// or change its Interval, not only this form.
        /// </summary>
        internal System.Windows.Forms.Timer timerDiagnostico_Pool;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_BI_Pivot;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Menu;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Menu;

        /// <summary>
        /// These three fields are protected internal, so both forms derived from mdiPrincipal and
        /// other types in the assembly can reach them. A BarEditItem draws with the repository item
        /// set as its Edit, so the progress bar item shows only once it is assigned there.
        /// </summary>
        protected internal DevExpress.XtraBars.BarEditItem barEditItem_Trabalho_Progresso;

        protected internal DevExpress.XtraBars.BarStaticItem barStaticItem_Trabalho_Titulo;

        protected internal DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Trabalho_Progresso;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_CRM;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Projetos;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Email;

        private DevExpress.XtraEditors.CheckButton checkButton_Menu_Buscar;

        /// <summary>
        /// From here through ribbonPrincipal the fields are internal. Callers elsewhere in the
        /// assembly that run off the UI thread must go through Invoke or BeginInvoke, because
        /// WinForms controls belong to the thread that created them.
        /// </summary>
        internal DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager_Principal;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Filial;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Usuario;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem_Diagnostico_Pool;
        internal DevExpress.XtraBars.Ribbon.RadialMenu radialMenu_Opcoes;
        internal DevExpress.XtraTreeList.TreeList treeList_Menu;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel_Menu;


        /// <summary>
        /// A DockPanel shows its content through a ControlContainer, so a user control appears in
        /// the panel only when it is added to that container's Controls.
        /// </summary>
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel_Lembretes;

        private DevExpress.XtraBars.Docking.ControlContainer controlContainer_Lembretes;

        internal BriveVan.CRM.Lembretes.uscCRM_Lembretes_Painel uscCRM_Lembretes_Painel;
        internal DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread and raises ProgressChanged and
        /// RunWorkerCompleted on the context that started it. Calling RunWorkerAsync while IsBusy
        /// is still true throws InvalidOperationException, so each worker allows one run at a time.
        /// </summary>
        internal System.ComponentModel.BackgroundWorker backgroundWorker_Sessao;
        internal System.ComponentModel.BackgroundWorker backgroundWorker_Menu;
        internal DevExpress.XtraWaitForm.ProgressPanel progressPanel_Menu;
        /// <summary>
        /// The ribbon control is internal, so other types in the assembly can add, hide or
        /// rearrange its pages and items at run time.
        /// </summary>
        internal DevExpress.XtraBars.Ribbon.RibbonControl ribbonPrincipal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contatos_Ramais;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Portal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ajuda;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acesso_Remoto;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Menu_ID;
        private Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bom_DIa;
        private DevExpress.XtraBars.BarSubItem barSubItem_Menu_Completo;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Liberacao_Bloqueios;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        /// <summary>
        /// This is the only public field, so code in any assembly that holds a reference to this
        /// form can read it or swap the SVG collection.
        /// </summary>
        public DevExpress.Utils.SvgImageCollection svgImageCollection_TreeList;
        private DevExpress.XtraBars.BarSubItem barSubItem_Cadastros;
        private DevExpress.XtraBars.BarSubItem barSubItem_Vendas;
        private DevExpress.XtraBars.BarSubItem barSubItem_Compras;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Acesso;
        private DevExpress.XtraBars.BarSubItem barSubItem_Manufatura;
        private DevExpress.XtraBars.BarSubItem barSubItem_Financeiro;
        private DevExpress.XtraBars.BarSubItem barSubItem_Favoritos;
        private DevExpress.XtraBars.BarSubItem barSubItem_Faturamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Clientes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Produtos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Faturamento_Impressao;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Terceiros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Fornecedores;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Transportadoras;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Funcionarios;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastros_Vendedores;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Pedido;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Requisicoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compras_Cotacoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vendas_Fluxo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vendas_Liberacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Kardex;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Inventario_Real;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estoque_Inventario_Apuracao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Faturamento_Manutencao;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem2;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Servico_Manutencao;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem5;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem4;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Producao_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Producao_Ficha;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Fluxo;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem7;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem8;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Lock;
        /// <summary>
        /// barButtonItem_Servidor is internal while barButtonItem_Servidor2 below is private. Only
        /// the first can be reached from outside this class.
        /// </summary>
        internal DevExpress.XtraBars.BarButtonItem barButtonItem_Servidor;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Logoff;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Servidor2;
        /// <summary>
        /// Skin gallery and palette items switch the DevExpress skin at run time. The choice
        /// affects every DevExpress control that follows the default look and feel, not only this
        /// form.
        /// </summary>
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBarItem4;
        private DevExpress.XtraBars.SkinPaletteRibbonGalleryBarItem skinPaletteRibbonGalleryBarItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Tema;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem4;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem3;
        /// <summary>
        /// An AutoHideContainer holds dock panels that are collapsed against the form's left edge
        /// instead of taking layout space.
        /// </summary>
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        /// <summary>
        /// The unqualified SimpleButton resolves through the DevExpress.XtraEditors using directive
        /// to the same type as the fully qualified buttons above.
        /// </summary>
        private SimpleButton simpleButton_Menu_Fechar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Financeiro_Extrato;
        #endregion
    }
}
