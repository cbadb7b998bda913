namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor));
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Painel = new DevExpress.XtraTab.XtraTabPage();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Servidor = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_Servidor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barCheckItem_Painel = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Restaurar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mover_Bases = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Restaurar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_DbObject = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Abas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DBObjects = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Servidor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DBObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(171, 2);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Painel;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(770, 543);
            this.xtraTabControl_Main.TabIndex = 0;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Painel});
            // 
            // xtraTabPage_Painel
            // 
            this.xtraTabPage_Painel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Painel.ImageOptions.SvgImage")));
            this.xtraTabPage_Painel.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Painel.Name = "xtraTabPage_Painel";
            this.xtraTabPage_Painel.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabPage_Painel.Size = new System.Drawing.Size(768, 511);
            this.xtraTabPage_Painel.Text = "Painel";
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Abrir,
            this.barEditItem_Servidor,
            this.barCheckItem_Painel,
            this.barButtonItem_Restaurar,
            this.barButtonItem_Mover_Bases});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 22;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Servidor,
            this.repositoryItemSpinEdit1});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(943, 57);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Nova Consulta";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "Abrir";
            this.barButtonItem_Abrir.Id = 15;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barEditItem_Servidor
            // 
            this.barEditItem_Servidor.Caption = "Servidor:";
            this.barEditItem_Servidor.Edit = this.repositoryItemComboBox_Servidor;
            this.barEditItem_Servidor.EditWidth = 150;
            this.barEditItem_Servidor.Id = 16;
            this.barEditItem_Servidor.Name = "barEditItem_Servidor";
            // 
            // repositoryItemComboBox_Servidor
            // 
            this.repositoryItemComboBox_Servidor.AutoHeight = false;
            this.repositoryItemComboBox_Servidor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Servidor.Name = "repositoryItemComboBox_Servidor";
            // 
            // barCheckItem_Painel
            // 
            this.barCheckItem_Painel.Caption = "Painel de Campos";
            this.barCheckItem_Painel.Id = 19;
            this.barCheckItem_Painel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Painel.ImageOptions.SvgImage")));
            this.barCheckItem_Painel.Name = "barCheckItem_Painel";
            // 
            // barButtonItem_Restaurar
            // 
            this.barButtonItem_Restaurar.Caption = "Restaurar Bases";
            this.barButtonItem_Restaurar.Id = 20;
            this.barButtonItem_Restaurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Restaurar.ImageOptions.SvgImage")));
            this.barButtonItem_Restaurar.Name = "barButtonItem_Restaurar";
            // 
            // barButtonItem_Mover_Bases
            // 
            this.barButtonItem_Mover_Bases.Caption = "Mover Bases";
            this.barButtonItem_Mover_Bases.Id = 21;
            this.barButtonItem_Mover_Bases.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover_Bases.ImageOptions.SvgImage")));
            this.barButtonItem_Mover_Bases.Name = "barButtonItem_Mover_Bases";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup3,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup_Restaurar});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barCheckItem_Painel);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup4";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barEditItem_Servidor);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup_Restaurar
            // 
            this.ribbonPageGroup_Restaurar.ItemLinks.Add(this.barButtonItem_Restaurar);
            this.ribbonPageGroup_Restaurar.ItemLinks.Add(this.barButtonItem_Mover_Bases);
            this.ribbonPageGroup_Restaurar.Name = "ribbonPageGroup_Restaurar";
            this.ribbonPageGroup_Restaurar.Text = "Restaurar";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // xtraOpenFileDialog
            // 
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraUserControl_DbObject);
            this.layoutControl1.Controls.Add(this.xtraTabControl_Main);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(611, 392, 789, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(943, 547);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraUserControl_DbObject
            // 
            this.xtraUserControl_DbObject.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_DbObject.Name = "xtraUserControl_DbObject";
            this.xtraUserControl_DbObject.Size = new System.Drawing.Size(155, 543);
            this.xtraUserControl_DbObject.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Abas,
            this.layoutControlItem_DBObjects,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(943, 547);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Abas
            // 
            this.layoutControlItem_Abas.Control = this.xtraTabControl_Main;
            this.layoutControlItem_Abas.Location = new System.Drawing.Point(169, 0);
            this.layoutControlItem_Abas.Name = "layoutControlItem_Abas";
            this.layoutControlItem_Abas.Size = new System.Drawing.Size(774, 547);
            this.layoutControlItem_Abas.TextVisible = false;
            // 
            // layoutControlItem_DBObjects
            // 
            this.layoutControlItem_DBObjects.Control = this.xtraUserControl_DbObject;
            this.layoutControlItem_DBObjects.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_DBObjects.Name = "layoutControlItem_DBObjects";
            this.layoutControlItem_DBObjects.Size = new System.Drawing.Size(159, 547);
            this.layoutControlItem_DBObjects.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(159, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 547);
            // 
            // uscSQL_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscSQL_Editor";
            this.Size = new System.Drawing.Size(943, 604);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Servidor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DBObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Painel;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraBars.BarEditItem barEditItem_Servidor;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Servidor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_DbObject;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DBObjects;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Painel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Restaurar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Mover_Bases;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Restaurar;
    }
}
