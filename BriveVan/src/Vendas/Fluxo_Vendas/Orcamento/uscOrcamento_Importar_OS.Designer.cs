namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    partial class uscOrcamento_Importar_OS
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_OS = new DevExpress.XtraGrid.GridControl();
            this.gridView_OS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Orcamentos_Anteriores = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Importar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_OS = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Importar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.gridControl_OS);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 520);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(556, 22);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 4;
            this.textEdit_Cliente.TabStop = false;
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(567, 25);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(426, 22);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 5;
            // 
            // gridControl_OS
            // 
            this.gridControl_OS.Location = new System.Drawing.Point(2, 56);
            this.gridControl_OS.MainView = this.gridView_OS;
            this.gridControl_OS.Name = "gridControl_OS";
            this.gridControl_OS.Size = new System.Drawing.Size(996, 462);
            this.gridControl_OS.TabIndex = 6;
            this.gridControl_OS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_OS});
            // 
            // gridView_OS
            // 
            this.gridView_OS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero,
            this.gridColumn_Data,
            this.gridColumn_Filial,
            this.gridColumn_Status,
            this.gridColumn_Produto,
            this.gridColumn_Quantidade,
            this.gridColumn_Itens,
            this.gridColumn_Orcamentos_Anteriores});
            this.gridView_OS.GridControl = this.gridControl_OS;
            this.gridView_OS.Name = "gridView_OS";
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "OS";
            this.gridColumn_Numero.FieldName = "Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 90;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 85;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 2;
            this.gridColumn_Filial.Width = 130;
            // 
            // gridColumn_Status
            // 
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "Status";
            this.gridColumn_Status.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Status", "{0} Registros encontrados")});
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 3;
            this.gridColumn_Status.Width = 160;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto do Cabeçalho";
            this.gridColumn_Produto.FieldName = "Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 4;
            this.gridColumn_Produto.Width = 250;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Qtde";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 5;
            this.gridColumn_Quantidade.Width = 60;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.Caption = "Itens com Preço";
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 6;
            this.gridColumn_Itens.Width = 70;
            // 
            // gridColumn_Orcamentos_Anteriores
            // 
            this.gridColumn_Orcamentos_Anteriores.Caption = "Orçamentos Anteriores";
            this.gridColumn_Orcamentos_Anteriores.FieldName = "Orcamentos_Anteriores";
            this.gridColumn_Orcamentos_Anteriores.Name = "gridColumn_Orcamentos_Anteriores";
            this.gridColumn_Orcamentos_Anteriores.Visible = true;
            this.gridColumn_Orcamentos_Anteriores.VisibleIndex = 7;
            this.gridColumn_Orcamentos_Anteriores.Width = 130;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Importar,
            this.layoutControlItem_OS});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Importar
            // 
            this.layoutControlGroup_Importar.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Importar.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Importar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Origem});
            this.layoutControlGroup_Importar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Importar.Name = "layoutControlGroup_Importar";
            this.layoutControlGroup_Importar.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Importar.Size = new System.Drawing.Size(1000, 54);
            this.layoutControlGroup_Importar.Text = "O que Importar";
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.textEdit_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(560, 26);
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Origem
            // 
            this.layoutControlItem_Origem.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(560, 0);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(430, 26);
            this.layoutControlItem_Origem.Text = "Produtos:";
            this.layoutControlItem_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_OS
            // 
            this.layoutControlItem_OS.Control = this.gridControl_OS;
            this.layoutControlItem_OS.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_OS.Name = "layoutControlItem_OS";
            this.layoutControlItem_OS.Size = new System.Drawing.Size(1000, 466);
            this.layoutControlItem_OS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_OS.TextVisible = false;
            // 
            // uscOrcamento_Importar_OS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOrcamento_Importar_OS";
            this.Size = new System.Drawing.Size(1000, 520);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Importar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
        private DevExpress.XtraGrid.GridControl gridControl_OS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_OS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Orcamentos_Anteriores;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Importar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OS;
    }
}
