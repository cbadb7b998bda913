/*
 * Shows price lists in a read-only grid beneath a Todas/Ativas/Inativas radio group and a grid
 * options bar. The constructor runs InitializeComponent, which builds and docks every control and
 * subscribes the Load handler. Load then calls Inicializar_Componentes, which attaches the image
 * collections, adds a close button to the first ribbon page, binds the options bar to the grid
 * view and picks which of its buttons show. The grid, radio group and options bar all sit in
 * Panel1 of the split container.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas
{
    /// <summary>
    /// Screen that lists price lists in a read-only grid, with a Todas/Ativas/Inativas radio group
    /// above it and an options bar limited to columns, export and print.
    /// </summary>
    public class frmManutencao_Lista_Preco : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Lista;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lista;
        private DevExpress.XtraEditors.PanelControl panelControl_Lista;
        /// <summary>
        /// The Todas item carries a null value while Ativas and Inativas use their own text as
        /// value, so the group's EditValue is null for Todas and the item text otherwise.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Lista;
        private System.ComponentModel.IContainer components = null;
        #region Construtor
        /// <summary>
        /// Only builds the controls; the runtime setup waits for Load, which InitializeComponent
        /// wires up.
        /// </summary>
        public frmManutencao_Lista_Preco()
        {
            InitializeComponent();
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Load, not the constructor, does the setup, so it runs after the designer has built every
        /// control.
        /// </summary>
        private void frmManutencao_Lista_Preco_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }
        #endregion
        #region Métodos
        private void Inicializar_Componentes()
        {
            // Image collections are assigned at Load rather than in the designer, so ribbon items
            // created afterwards can use them by index.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Criar_Botao_Fechar is given Pages[0], which is ribbonPage_Principal, the only page
            // added to the ribbon; adding a page ahead of it would move the close button.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += (sender, e) =>
            {
                Close();
            };

            // The designer leaves the controlled view null, so the options bar is bound to the
            // grid here on Load; the button flags below only take effect against this bound view.
            evranoOpcoesGridView_Lista.CALTARIX_GridView_Controlado = gridView_Lista;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Recolher = false;
        }
        #endregion

        #region Designer code
        /// <summary>
        /// components is disposed only when disposing is true and it is non-null; base.Dispose runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout is paired with an EndInit or ResumeLayout at the end,
        /// so the properties set in between are applied together and layout runs once, in
        /// PerformLayout. In Panel1 the Fill-docked grid is added before the Top-docked panel,
        /// since WinForms docks in reverse order of addition and the grid then takes only the space
        /// left below the panel.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            gridControl_Lista = new DevExpress.XtraGrid.GridControl();
            gridView_Lista = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelControl_Lista = new DevExpress.XtraEditors.PanelControl();
            radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            evranoOpcoesGridView_Lista = new BriveVan.Componentes.CALTARIXOpcoesGridView();

            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Lista).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Lista).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Lista).BeginInit();
            panelControl_Lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).BeginInit();

            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(807, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 421);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(807, 24);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 158);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Lista);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_Lista);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(807, 263);
            this.splitContainerControl1.SplitterPosition = 360;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl_Lista
            // 
            this.gridControl_Lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Lista.Location = new System.Drawing.Point(0, 62);
            this.gridControl_Lista.MainView = this.gridView_Lista;
            this.gridControl_Lista.MenuManager = this.ribbon_Principal;
            this.gridControl_Lista.Name = "gridControl_Lista";
            this.gridControl_Lista.Size = new System.Drawing.Size(360, 201);
            this.gridControl_Lista.TabIndex = 0;
            this.gridControl_Lista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lista});
            // 
            // gridView_Lista
            // 
            this.gridView_Lista.GridControl = this.gridControl_Lista;
            this.gridView_Lista.Name = "gridView_Lista";
            this.gridView_Lista.OptionsBehavior.Editable = false;
            this.gridView_Lista.OptionsView.ColumnAutoWidth = false;
            this.gridView_Lista.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Lista.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Lista.OptionsView.ShowFooter = true;
            this.gridView_Lista.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl_Lista
            // 
            this.panelControl_Lista.Controls.Add(this.radioGroup1);
            this.panelControl_Lista.Controls.Add(this.evranoOpcoesGridView_Lista);
            this.panelControl_Lista.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Lista.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Lista.Name = "panelControl_Lista";
            this.panelControl_Lista.Size = new System.Drawing.Size(360, 62);
            this.panelControl_Lista.TabIndex = 0;
            //
            // radioGroup1
            //
            this.radioGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup1.Location = new System.Drawing.Point(2, 34);
            this.radioGroup1.MenuManager = this.ribbon_Principal;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Ativas", "Ativas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Inativas", "Inativas")});
            this.radioGroup1.Size = new System.Drawing.Size(356, 26);
            this.radioGroup1.TabIndex = 0;
            // 
            // evranoOpcoesGridView_Lista
            // 
            this.evranoOpcoesGridView_Lista.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Lista.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Lista.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Lista.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoOpcoesGridView_Lista.Location = new System.Drawing.Point(2, 2);
            this.evranoOpcoesGridView_Lista.Name = "evranoOpcoesGridView_Lista";
            this.evranoOpcoesGridView_Lista.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Lista.TabIndex = 1;
            // 
            // frmManutencao_Lista_Preco
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(807, 445);
            Controls.Add(this.splitContainerControl1);
            Controls.Add(this.ribbonStatusBar);
            Controls.Add(this.ribbon_Principal);
            Name = "frmManutencao_Lista_Preco";
            Ribbon = this.ribbon_Principal;
            StatusBar = this.ribbonStatusBar;
            Text = "Mautençao de Listas de Preço";
            Load += frmManutencao_Lista_Preco_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Lista).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Lista).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Lista).EndInit();
            panelControl_Lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
