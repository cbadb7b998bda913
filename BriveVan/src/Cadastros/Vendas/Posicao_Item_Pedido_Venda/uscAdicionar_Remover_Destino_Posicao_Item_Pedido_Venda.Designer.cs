namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    partial class uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda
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
            this.layoutControl_Direitos = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Posicao_Item_Pedido_Venda = new DevExpress.XtraGrid.GridControl();
            this.gridView_Posicao_Item_Pedido_Venda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Direitos)).BeginInit();
            this.layoutControl_Direitos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicao_Item_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicao_Item_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Direitos
            // 
            this.layoutControl_Direitos.Controls.Add(this.panelControl2);
            this.layoutControl_Direitos.Controls.Add(this.gridControl_Posicao_Item_Pedido_Venda);
            this.layoutControl_Direitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Direitos.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Direitos.Name = "layoutControl_Direitos";
            this.layoutControl_Direitos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(468, 317, 650, 400);
            this.layoutControl_Direitos.Root = this.Root;
            this.layoutControl_Direitos.Size = new System.Drawing.Size(454, 529);
            this.layoutControl_Direitos.TabIndex = 0;
            this.layoutControl_Direitos.Text = "layoutControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleButton_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl2.Location = new System.Drawing.Point(371, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(81, 525);
            this.panelControl2.TabIndex = 7;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.Location = new System.Drawing.Point(2, 32);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(77, 30);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(77, 30);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Posicao_Item_Pedido_Venda
            // 
            this.gridControl_Posicao_Item_Pedido_Venda.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Posicao_Item_Pedido_Venda.MainView = this.gridView_Posicao_Item_Pedido_Venda;
            this.gridControl_Posicao_Item_Pedido_Venda.Name = "gridControl_Posicao_Item_Pedido_Venda";
            this.gridControl_Posicao_Item_Pedido_Venda.Size = new System.Drawing.Size(365, 525);
            this.gridControl_Posicao_Item_Pedido_Venda.TabIndex = 4;
            this.gridControl_Posicao_Item_Pedido_Venda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Posicao_Item_Pedido_Venda});
            // 
            // gridView_Posicao_Item_Pedido_Venda
            // 
            this.gridView_Posicao_Item_Pedido_Venda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1});
            this.gridView_Posicao_Item_Pedido_Venda.GridControl = this.gridControl_Posicao_Item_Pedido_Venda;
            this.gridView_Posicao_Item_Pedido_Venda.Name = "gridView_Posicao_Item_Pedido_Venda";
            this.gridView_Posicao_Item_Pedido_Venda.OptionsView.ShowColumnHeaders = false;
            this.gridView_Posicao_Item_Pedido_Venda.OptionsView.ShowViewCaption = true;
            this.gridView_Posicao_Item_Pedido_Venda.ViewCaption = "Posições de Destinos Configuradas";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "ID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome";
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(454, 529);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Posicao_Item_Pedido_Venda;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(369, 529);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl2;
            this.layoutControlItem4.Location = new System.Drawing.Point(369, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(85, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(85, 5);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 529);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Direitos);
            this.Name = "uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda";
            this.Size = new System.Drawing.Size(454, 529);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Direitos)).EndInit();
            this.layoutControl_Direitos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicao_Item_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicao_Item_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Direitos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl_Posicao_Item_Pedido_Venda;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Posicao_Item_Pedido_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
