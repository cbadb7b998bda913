namespace BriveVan.Compras.Manutencao_Pedido_Compra.Modelos
{
    partial class uscManutencao_Pedido_Compra_Modelos
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativos;
        private DevExpress.XtraGrid.GridControl gridControl_Modelos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Modelos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Politica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pede_Competencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Inativos = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_Modelos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Modelos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Politica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pede_Competencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)this.panelControl_Topo).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Inativos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Modelos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Modelos).BeginInit();
            this.SuspendLayout();

            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.checkEdit_Inativos);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(1000, 32);
            this.panelControl_Topo.TabIndex = 0;

            this.checkEdit_Inativos.Location = new System.Drawing.Point(6, 6);
            this.checkEdit_Inativos.Name = "checkEdit_Inativos";
            this.checkEdit_Inativos.Properties.Caption = "Exibir inativos";
            this.checkEdit_Inativos.Size = new System.Drawing.Size(160, 20);
            this.checkEdit_Inativos.TabIndex = 0;

            this.gridControl_Modelos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Modelos.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Modelos.MainView = this.gridView_Modelos;
            this.gridControl_Modelos.Name = "gridControl_Modelos";
            this.gridControl_Modelos.Size = new System.Drawing.Size(1000, 468);
            this.gridControl_Modelos.TabIndex = 1;
            this.gridControl_Modelos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Modelos});

            this.gridView_Modelos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Filial,
            this.gridColumn_Nome,
            this.gridColumn_Fornecedor,
            this.gridColumn_Politica,
            this.gridColumn_Pede_Competencia,
            this.gridColumn_Itens,
            this.gridColumn_Pedidos,
            this.gridColumn_Ultimo_Pedido,
            this.gridColumn_Inativo,
            this.gridColumn_Descricao});
            this.gridView_Modelos.GridControl = this.gridControl_Modelos;
            this.gridView_Modelos.Name = "gridView_Modelos";
            this.gridView_Modelos.OptionsView.ShowFooter = true;

            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 0;
            this.gridColumn_Filial.Width = 50;

            this.gridColumn_Nome.Caption = "Modelo";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Nome", "{0}")});
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 220;

            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "GridCol_Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 2;
            this.gridColumn_Fornecedor.Width = 220;

            this.gridColumn_Politica.Caption = "Entrada";
            this.gridColumn_Politica.FieldName = "GridCol_Politica";
            this.gridColumn_Politica.Name = "gridColumn_Politica";
            this.gridColumn_Politica.Visible = true;
            this.gridColumn_Politica.VisibleIndex = 3;
            this.gridColumn_Politica.Width = 150;

            this.gridColumn_Pede_Competencia.Caption = "Competência";
            this.gridColumn_Pede_Competencia.FieldName = "GridCol_Pede_Competencia";
            this.gridColumn_Pede_Competencia.Name = "gridColumn_Pede_Competencia";
            this.gridColumn_Pede_Competencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pede_Competencia.Visible = true;
            this.gridColumn_Pede_Competencia.VisibleIndex = 4;
            this.gridColumn_Pede_Competencia.Width = 80;

            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "GridCol_Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 5;
            this.gridColumn_Itens.Width = 60;

            this.gridColumn_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedidos.Caption = "Pedidos Gerados";
            this.gridColumn_Pedidos.FieldName = "GridCol_Pedidos";
            this.gridColumn_Pedidos.Name = "gridColumn_Pedidos";
            this.gridColumn_Pedidos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedidos.Visible = true;
            this.gridColumn_Pedidos.VisibleIndex = 6;
            this.gridColumn_Pedidos.Width = 80;

            this.gridColumn_Ultimo_Pedido.Caption = "Último Pedido";
            this.gridColumn_Ultimo_Pedido.DisplayFormat.FormatString = "d";
            this.gridColumn_Ultimo_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Pedido.FieldName = "GridCol_Ultimo_Pedido";
            this.gridColumn_Ultimo_Pedido.Name = "gridColumn_Ultimo_Pedido";
            this.gridColumn_Ultimo_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Pedido.Visible = true;
            this.gridColumn_Ultimo_Pedido.VisibleIndex = 7;
            this.gridColumn_Ultimo_Pedido.Width = 90;

            this.gridColumn_Inativo.Caption = "Inativo";
            this.gridColumn_Inativo.FieldName = "GridCol_Inativo";
            this.gridColumn_Inativo.Name = "gridColumn_Inativo";
            this.gridColumn_Inativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Inativo.Visible = true;
            this.gridColumn_Inativo.VisibleIndex = 8;
            this.gridColumn_Inativo.Width = 60;

            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 9;
            this.gridColumn_Descricao.Width = 260;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Modelos);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscManutencao_Pedido_Compra_Modelos";
            this.Size = new System.Drawing.Size(1000, 500);
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Topo).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Inativos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Modelos).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Modelos).EndInit();
            this.ResumeLayout(false);
        }
    }
}
