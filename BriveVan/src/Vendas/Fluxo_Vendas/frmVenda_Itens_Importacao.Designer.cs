namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class frmVenda_Itens_Importacao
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Layout = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Main = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl1.Controls.Add(this.gridControl_Previa);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1226, 376, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1180, 612);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new System.Drawing.Point(54, 12);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Size = new System.Drawing.Size(469, 20);
            this.comboBoxEdit_Layout.StyleController = this.layoutControl1;
            this.comboBoxEdit_Layout.TabIndex = 4;
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new System.Drawing.Point(12, 36);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1156, 311);
            this.xtraUserControl_Main.TabIndex = 5;
            // 
            // gridControl_Previa
            // 
            this.gridControl_Previa.Location = new System.Drawing.Point(12, 379);
            this.gridControl_Previa.MainView = this.gridView_Previa;
            this.gridControl_Previa.Name = "gridControl_Previa";
            this.gridControl_Previa.Size = new System.Drawing.Size(1156, 204);
            this.gridControl_Previa.TabIndex = 6;
            this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Previa});
            // 
            // gridView_Previa
            // 
            this.gridView_Previa.GridControl = this.gridControl_Previa;
            this.gridView_Previa.Name = "gridView_Previa";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 587);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 7;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Layout,
            this.emptySpaceItem_Layout,
            this.layoutControlItem_Main,
            this.layoutControlItem_Previa,
            this.layoutControlItem_Resumo,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1180, 612);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Layout
            // 
            this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
            this.layoutControlItem_Layout.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            this.layoutControlItem_Layout.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Layout.Text = "Layout:";
            this.layoutControlItem_Layout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Layout.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_Layout.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Layout
            // 
            this.emptySpaceItem_Layout.Location = new System.Drawing.Point(515, 0);
            this.emptySpaceItem_Layout.Name = "emptySpaceItem_Layout";
            this.emptySpaceItem_Layout.Size = new System.Drawing.Size(645, 24);
            // 
            // layoutControlItem_Main
            // 
            this.layoutControlItem_Main.Control = this.xtraUserControl_Main;
            this.layoutControlItem_Main.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Main.Name = "layoutControlItem_Main";
            this.layoutControlItem_Main.Size = new System.Drawing.Size(1160, 315);
            this.layoutControlItem_Main.TextVisible = false;
            // 
            // layoutControlItem_Previa
            // 
            this.layoutControlItem_Previa.Control = this.gridControl_Previa;
            this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 349);
            this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            this.layoutControlItem_Previa.Size = new System.Drawing.Size(1160, 226);
            this.layoutControlItem_Previa.Text = "Prévia (o que vai entrar no documento):";
            this.layoutControlItem_Previa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Previa.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Previa.TextSize = new System.Drawing.Size(193, 13);
            this.layoutControlItem_Previa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 575);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 339);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(1160, 10);
            // 
            // frmVenda_Itens_Importacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 612);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmVenda_Itens_Importacao";
            this.Text = "Importar Itens de Planilha";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraGrid.GridControl gridControl_Previa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Main;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
