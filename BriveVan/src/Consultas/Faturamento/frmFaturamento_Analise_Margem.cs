/*
 * Builds a ribbon window whose navigation menu lists four margin analyses in two groups, each item
 * bound to one of four controls created once in fields. On Load, the form subscribes to the menu's
 * selection event and the button's click, then sets the image collections and fills the menu
 * between a begin/end update pair. When an item is selected, the handler picks the control by its
 * runtime type and calls Criar_RibbonPage with the main ribbon page, then Carregar. The "Preparar
 * Repositório" button opens a modal processing dialog with both dates set to the current moment.
 */
#region << Instruções using >>
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;
#endregion

namespace BriveVan.Consultas.Faturamento
{
    #region << Classe: frmFaturamento_Analise_Margem >>
    /// <summary>
    /// Ribbon window that hosts a navigation menu of margin listings and summaries, plus a button
    /// that opens the data preparation dialog.
    /// </summary>
    public class frmFaturamento_Analise_Margem : RibbonForm
    {
        #region << Atributos >>
        /// <summary>
        /// Container that owns designer components; the dock manager is constructed with it, so
        /// disposing this container in Dispose also disposes the dock manager.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private DockManager dockManager_Principal;
        private BarButtonItem barButtonItem_Preparar_Repositorio;
        /// <summary>
        /// Docked with Fill, so it takes all client space left between the ribbon and the status
        /// bar.
        /// </summary>
        private CALTARIXMenu_Navegacao uscMenu_Navegacao_Opcoes;

        //Controles de usuário
        uscAnalise_Margem_Por_Nota myUscAnalise_Margem_Por_Nota = new uscAnalise_Margem_Por_Nota();
        /// <summary>
        /// Created when the form is constructed, before InitializeComponent, and kept for the
        /// form's lifetime.
        /// </summary>
        uscAnalise_Margem_Por_Nota_Item myUscAnalise_Margem_Por_Nota_Item = new uscAnalise_Margem_Por_Nota_Item();
        /// <summary>
        /// Like the other three controls, a single instance that is passed to the menu in
        /// Inicializar_Componentes and handed back through the selection event.
        /// </summary>
        uscAnalise_Margem_Por_Cliente myUscAnalise_Margem_Por_Cliente = new uscAnalise_Margem_Por_Cliente();
        uscAnalise_Margem_Por_Fabricante myUscAnalise_Margem_Por_Fabricante = new uscAnalise_Margem_Por_Fabricante();
        #endregion

        #region << Construtor (es) >>
        /// <summary>
        /// Field initializers for the four controls run before this body, so they already exist
        /// when InitializeComponent runs.
        /// </summary>
        public frmFaturamento_Analise_Margem()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region << Métodos Privados (Events) >>
        /// <summary>
        /// Wired to Load at the end of InitializeComponent, so every designer control exists when
        /// these subscriptions are made.
        /// </summary>
        private void frmFaturamento_Analise_Rentabilidade_Load(object sender, EventArgs e)
        {
            // Subscribed before Inicializar_Componentes fills the menu, so any selection the menu
            // raises while it is being built still reaches the handler.
            uscMenu_Navegacao_Opcoes.CALTARIX_Selecionar_Apos_Renderizar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar);

            // The click handler is attached here rather than in the designer, so the button does
            // nothing until the form has loaded.
            this.barButtonItem_Preparar_Repositorio.ItemClick += new ItemClickEventHandler(barButtonItem_Preparar_Repositorio_ItemClick);

            // Runs last, after both subscriptions are in place.
            this.Inicializar_Componentes();
        }
        /// <summary>
        /// e.Controle is the object given to CALTARIX_Adicionar_Item for the chosen item; each
        /// branch casts only after its is-check has matched.
        /// </summary>
        private void UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The four controls are single instances held in fields, so each selection calls
            // Criar_RibbonPage and Carregar again on the same object. A control of any other type
            // is ignored.
            if (e.Controle is uscAnalise_Margem_Por_Nota)
            {
                ((uscAnalise_Margem_Por_Nota)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Nota)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Nota_Item)
            {
                ((uscAnalise_Margem_Por_Nota_Item)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Nota_Item)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Cliente)
            {
                ((uscAnalise_Margem_Por_Cliente)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Cliente)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Fabricante)
            {
                ((uscAnalise_Margem_Por_Fabricante)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Fabricante)e.Controle).Carregar();
            }
        }
        private void barButtonItem_Preparar_Repositorio_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new dialog is built on each click, so dates or state from an earlier click do not
            // carry over.
            frmFaturamento_Analise_Margem_Processar myfrmFaturamento_Analise_Margem_Processar = new frmFaturamento_Analise_Margem_Processar();
            // Both ends are today, including the current time of day, so the dialog opens on a
            // one-day range.
            myfrmFaturamento_Analise_Margem_Processar.Data_Inicial = DateTime.Now;
            myfrmFaturamento_Analise_Margem_Processar.Data_Final = DateTime.Now;

            // Modal, so the form waits until the dialog is closed.
            myfrmFaturamento_Analise_Margem_Processar.ShowDialog();
        }
        /// <summary>
        /// Called only from the Load handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The collections must be assigned before the image indexes below are set, because the
            // indexes refer to them.
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Both properties use index 10, but each refers to its own collection: ImageIndex to
            // Images and LargeImageIndex to LargeImages, so the two collections must both have an
            // entry at that position.
            barButtonItem_Preparar_Repositorio.ImageIndex = 10;
            barButtonItem_Preparar_Repositorio.LargeImageIndex = 10;

            // Items take no group argument, so each item is added right after the group it should
            // appear under.
            this.uscMenu_Navegacao_Opcoes.CALTARIX_BeginUpdate();
            // "Listagem" receives the note and note-item controls; the two items after "Resumos"
            // go to that group instead.
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Grupo("Listagem");
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Nota Fiscal", myUscAnalise_Margem_Por_Nota);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Item de Nota", myUscAnalise_Margem_Por_Nota_Item);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Grupo("Resumos");
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Cliente", myUscAnalise_Margem_Por_Cliente);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Fabricante", myUscAnalise_Margem_Por_Fabricante);
            // Closes the batch opened by CALTARIX_BeginUpdate; the two calls must stay paired
            // around every add.
            this.uscMenu_Navegacao_Opcoes.CALTARIX_EndUpdate();

            // The designer keeps the status bar attached to the ribbon, but it is hidden at run
            // time.
            this.ribbonStatusBar.Visible = false;
        }
        #endregion

        #region << Método e Eventos de Controle de Produção >>
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, so the contained components are
            // released then and not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called in both cases so the form's own resources are always released.
            base.Dispose(disposing);
        }
        #endregion

        #region << Windows Form Designer generated code >>
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Preparar_Repositorio = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.uscMenu_Navegacao_Opcoes = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Preparar_Repositorio});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 4;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1158, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Preparar_Repositorio
            // 
            this.barButtonItem_Preparar_Repositorio.Caption = "Preparar Repositório";
            this.barButtonItem_Preparar_Repositorio.Id = 1;
            this.barButtonItem_Preparar_Repositorio.Name = "barButtonItem_Preparar_Repositorio";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Preparar_Repositorio);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Pré-Processamento";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 700);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1158, 31);
            // 
            // dockManager_Principal
            // 
            this.dockManager_Principal.Form = this;
            this.dockManager_Principal.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // uscMenu_Navegacao_Opcoes
            // 
            this.uscMenu_Navegacao_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Opcoes.Location = new System.Drawing.Point(0, 143);
            this.uscMenu_Navegacao_Opcoes.Name = "uscMenu_Navegacao_Opcoes";
            this.uscMenu_Navegacao_Opcoes.Size = new System.Drawing.Size(1158, 557);
            this.uscMenu_Navegacao_Opcoes.TabIndex = 9;
            // 
            // frmFaturamento_Analise_Margem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1158, 731);
            this.Controls.Add(this.uscMenu_Navegacao_Opcoes);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmFaturamento_Analise_Margem";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Análise da Margem de Faturamento";
            this.Load += new System.EventHandler(this.frmFaturamento_Analise_Rentabilidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
