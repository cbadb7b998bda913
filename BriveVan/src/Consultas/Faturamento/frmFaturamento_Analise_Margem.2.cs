/*
 * Hosts four margin analysis views in a navigation menu, under the groups "Listagem" and
 * "Resumos", and offers one ribbon button that opens a processing dialog. Nothing is subscribed in
 * the constructor. The Load handler attaches the menu's selection event and the button's click,
 * then fills the ribbon images and the menu. When a view is selected, the form checks its concrete
 * type, has it build its ribbon page on ribbonPage_Principal, and then has it load its data. The
 * four view instances are created with the form and passed to the menu once.
 */
using BriveVan._Componentes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Faturamento
{
    public class frmFaturamento_Analise_Margem : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Atributos e Propriedades
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Preparar_Repositorio;

        /// <summary>
        /// View instances are built when the form is constructed, before InitializeComponent runs,
        /// and stay unattached until Inicializar_Componentes gives them to the menu.
        /// </summary>
        private uscAnalise_Margem_Por_Nota myUscAnalise_Margem_Por_Nota = new uscAnalise_Margem_Por_Nota();
        private uscAnalise_Margem_Por_Nota_Item myUscAnalise_Margem_Por_Nota_Item = new uscAnalise_Margem_Por_Nota_Item();

        private uscAnalise_Margem_Por_Cliente myUscAnalise_Margem_Por_Cliente = new uscAnalise_Margem_Por_Cliente();
        private uscAnalise_Margem_Por_Fabricante myUscAnalise_Margem_Por_Fabricante = new uscAnalise_Margem_Por_Fabricante();

        private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Opcoes;
        #endregion
        #region Construtor
        public frmFaturamento_Analise_Margem()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Eventos
        /// <summary>
        /// InitializeComponent wires this handler to Load. The handlers are attached before the
        /// menu is filled, so both are in place by the time items exist.
        /// </summary>
        private void frmFaturamento_Analise_Rentabilidade_Load(object sender, EventArgs e)
        {
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Selecionar += this.UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar;
            this.barButtonItem_Preparar_Repositorio.ItemClick += this.barButtonItem_Preparar_Repositorio_ItemClick;
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Each view type gets the same two calls in the same order. Criar_RibbonPage runs first so
        /// the view's page is attached to ribbonPage_Principal before Carregar loads its data. A
        /// selected control of any other type is ignored.
        /// </summary>
        private void UscMenu_Navegacao_Opcoes_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscAnalise_Margem_Por_Nota)
            {
                ((uscAnalise_Margem_Por_Nota)e.Controle).Criar_RibbonPage(this.ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Nota)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Nota_Item)
            {
                ((uscAnalise_Margem_Por_Nota_Item)e.Controle).Criar_RibbonPage(this.ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Nota_Item)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Cliente)
            {
                ((uscAnalise_Margem_Por_Cliente)e.Controle).Criar_RibbonPage(this.ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Cliente)e.Controle).Carregar();
            }
            else if (e.Controle is uscAnalise_Margem_Por_Fabricante)
            {
                ((uscAnalise_Margem_Por_Fabricante)e.Controle).Criar_RibbonPage(this.ribbonPage_Principal);
                ((uscAnalise_Margem_Por_Fabricante)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Creates a new processing dialog on every click, so no state carries over between runs.
        /// </summary>
        private void barButtonItem_Preparar_Repositorio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmFaturamento_Analise_Margem_Processar myFrmProcessar =
                new frmFaturamento_Analise_Margem_Processar();
            // Both bounds start at the current date and time, so the dialog opens with a range
            // that starts and ends now.
            myFrmProcessar.Data_Inicial = DateTime.Now;
            myFrmProcessar.Data_Final = DateTime.Now;

            // The dialog is modal, so this form stays blocked until it closes. Its result is not
            // read here.
            myFrmProcessar.ShowDialog();
        }
        #endregion
        #region Métodos
        private void Inicializar_Componentes()
        {
            // The small and large image collections must be in place before the ImageIndex values
            // below point into them.
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Index 10 is used for both sizes, so each collection must have an entry at that
            // position.
            this.barButtonItem_Preparar_Repositorio.ImageIndex = 10;
            this.barButtonItem_Preparar_Repositorio.LargeImageIndex = 10;

            // All groups and items are added between BeginUpdate and EndUpdate. A new view should
            // go inside this bracket, after the group call it belongs with.
            this.uscMenu_Navegacao_Opcoes.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Grupo("Listagem");

            // To add a view, it needs a field like those above, an item here, and a matching type
            // branch in the selection handler.
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Nota Fiscal", this.myUscAnalise_Margem_Por_Nota, true);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Item de Nota", this.myUscAnalise_Margem_Por_Nota_Item, true);

            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Grupo("Resumos");

            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Cliente", this.myUscAnalise_Margem_Por_Cliente, true);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_Adicionar_Item("Por Fabricante", this.myUscAnalise_Margem_Por_Fabricante, true);
            this.uscMenu_Navegacao_Opcoes.CALTARIX_EndUpdate();

            // InitializeComponent assigns this bar as the form's StatusBar, but it is hidden once
            // the form loads.
            this.ribbonStatusBar.Visible = false;

        }
        #endregion
        #region Componentes
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer.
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
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Preparar_Repositorio = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager_Principal = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.uscMenu_Navegacao_Opcoes = new BriveVan._Componentes.uscMenu_Navegacao();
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
        #endregion
    }
}
