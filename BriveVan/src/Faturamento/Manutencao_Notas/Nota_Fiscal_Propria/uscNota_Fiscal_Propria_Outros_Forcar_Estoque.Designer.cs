namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
    partial class uscNota_Fiscal_Propria_Outros_Forcar_Estoque {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Almoxarifado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.memoEdit_Aviso = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Direcao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Forcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Com_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Almoxarifado = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Aviso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Almoxarifado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado);
            this.layoutControl1.Controls.Add(this.memoEdit_Aviso);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 380);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // caltarixFiltro_Almoxarifado
            //
            this.caltarixFiltro_Almoxarifado.Location = new System.Drawing.Point(2, 2);
            this.caltarixFiltro_Almoxarifado.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado.Name = "caltarixFiltro_Almoxarifado";
            this.caltarixFiltro_Almoxarifado.Size = new System.Drawing.Size(416, 22);
            this.caltarixFiltro_Almoxarifado.TabIndex = 4;
            //
            // memoEdit_Aviso
            //
            this.memoEdit_Aviso.Location = new System.Drawing.Point(2, 28);
            this.memoEdit_Aviso.Name = "memoEdit_Aviso";
            this.memoEdit_Aviso.Properties.ReadOnly = true;
            this.memoEdit_Aviso.Size = new System.Drawing.Size(896, 56);
            this.memoEdit_Aviso.StyleController = this.layoutControl1;
            this.memoEdit_Aviso.TabIndex = 5;
            this.memoEdit_Aviso.TabStop = false;
            //
            // gridControl_Itens
            //
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 88);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(896, 290);
            this.gridControl_Itens.TabIndex = 6;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Itens});
            //
            // gridView_Itens
            //
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Codigo,
                this.gridColumn_Descricao,
                this.gridColumn_Quantidade,
                this.gridColumn_Direcao,
                this.gridColumn_Tipo_Movimento,
                this.gridColumn_Tipo_Forcado,
                this.gridColumn_Regra_Custo,
                this.gridColumn_Produto_Com_Lote});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            //
            // gridColumn_Codigo
            //
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 100;
            //
            // gridColumn_Descricao
            //
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 220;
            //
            // gridColumn_Quantidade
            //
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 2;
            this.gridColumn_Quantidade.Width = 85;
            //
            // gridColumn_Direcao
            //
            this.gridColumn_Direcao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Direcao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Direcao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Direcao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Direcao.Caption = "Movimento";
            this.gridColumn_Direcao.FieldName = "Direcao";
            this.gridColumn_Direcao.Name = "gridColumn_Direcao";
            this.gridColumn_Direcao.Visible = true;
            this.gridColumn_Direcao.VisibleIndex = 3;
            this.gridColumn_Direcao.Width = 70;
            //
            // gridColumn_Tipo_Movimento
            //
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Visible = true;
            this.gridColumn_Tipo_Movimento.VisibleIndex = 4;
            this.gridColumn_Tipo_Movimento.Width = 160;
            //
            // gridColumn_Tipo_Forcado
            //
            this.gridColumn_Tipo_Forcado.Caption = "Tipo Forçado";
            this.gridColumn_Tipo_Forcado.FieldName = "Tipo_Forcado";
            this.gridColumn_Tipo_Forcado.Name = "gridColumn_Tipo_Forcado";
            this.gridColumn_Tipo_Forcado.Visible = true;
            this.gridColumn_Tipo_Forcado.VisibleIndex = 5;
            this.gridColumn_Tipo_Forcado.Width = 70;
            //
            // gridColumn_Regra_Custo
            //
            this.gridColumn_Regra_Custo.Caption = "Custo";
            this.gridColumn_Regra_Custo.FieldName = "Regra_Custo";
            this.gridColumn_Regra_Custo.Name = "gridColumn_Regra_Custo";
            this.gridColumn_Regra_Custo.Visible = true;
            this.gridColumn_Regra_Custo.VisibleIndex = 6;
            this.gridColumn_Regra_Custo.Width = 200;
            //
            // gridColumn_Produto_Com_Lote
            //
            this.gridColumn_Produto_Com_Lote.Caption = "Tem Lote";
            this.gridColumn_Produto_Com_Lote.FieldName = "Produto_Com_Lote";
            this.gridColumn_Produto_Com_Lote.Name = "gridColumn_Produto_Com_Lote";
            this.gridColumn_Produto_Com_Lote.Visible = true;
            this.gridColumn_Produto_Com_Lote.VisibleIndex = 7;
            this.gridColumn_Produto_Com_Lote.Width = 60;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Almoxarifado,
                this.emptySpaceItem_Almoxarifado,
                this.layoutControlItem_Aviso,
                this.layoutControlItem_Itens});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(900, 380);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Almoxarifado
            //
            this.layoutControlItem_Almoxarifado.Control = this.caltarixFiltro_Almoxarifado;
            this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(420, 26);
            this.layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
            this.layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // emptySpaceItem_Almoxarifado
            //
            this.emptySpaceItem_Almoxarifado.Location = new System.Drawing.Point(420, 0);
            this.emptySpaceItem_Almoxarifado.Name = "emptySpaceItem_Almoxarifado";
            this.emptySpaceItem_Almoxarifado.Size = new System.Drawing.Size(480, 26);
            //
            // layoutControlItem_Aviso
            //
            this.layoutControlItem_Aviso.Control = this.memoEdit_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(900, 60);
            this.layoutControlItem_Aviso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Aviso.TextVisible = false;
            //
            // layoutControlItem_Itens
            //
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 86);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(900, 294);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;
            //
            // uscNota_Fiscal_Propria_Outros_Forcar_Estoque
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Outros_Forcar_Estoque";
            this.Size = new System.Drawing.Size(900, 380);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Aviso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Almoxarifado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Aviso;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Direcao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Forcado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Com_Lote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Almoxarifado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    }
}
