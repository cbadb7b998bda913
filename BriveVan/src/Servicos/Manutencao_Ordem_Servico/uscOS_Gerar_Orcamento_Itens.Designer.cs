namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    partial class uscOS_Gerar_Orcamento_Itens
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Prazo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();

            this.gridColumn_OS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Prazo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();

            // gridControl_Itens
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(900, 220);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });

            // gridView_Itens / Columns
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_OS,
                this.gridColumn_Codigo,
                this.gridColumn_Descricao,
                this.gridColumn_Unidade,
                this.gridColumn_Quantidade,
                this.gridColumn_Unitario,
                this.gridColumn_Prazo,
                this.gridColumn_Total});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowFooter = true;

            // gridColumn_OS
            this.gridColumn_OS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_OS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_OS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_OS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_OS.Caption = "OS";
            this.gridColumn_OS.FieldName = "OS_Numero";
            this.gridColumn_OS.Name = "gridColumn_OS";
            this.gridColumn_OS.Visible = true;
            this.gridColumn_OS.VisibleIndex = 0;
            this.gridColumn_OS.Width = 90;

            // gridColumn_Codigo
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Produto_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 120;

            // gridColumn_Descricao
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Produto_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 300;

            // gridColumn_Unidade
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "Un.";
            this.gridColumn_Unidade.FieldName = "Produto_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 45;

            // gridColumn_Quantidade
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 80;

            // gridColumn_Unitario
            this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 5;
            this.gridColumn_Unitario.Width = 95;

            // gridColumn_Prazo
            this.gridColumn_Prazo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Prazo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Prazo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Prazo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Prazo.Caption = "Prazo de Entrega (dias)";
            this.gridColumn_Prazo.FieldName = "Prazo_Entrega_Dias";
            this.gridColumn_Prazo.Name = "gridColumn_Prazo";
            this.gridColumn_Prazo.Visible = true;
            this.gridColumn_Prazo.VisibleIndex = 6;
            this.gridColumn_Prazo.Width = 80;

            // gridColumn_Total
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "n2";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:n2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 7;
            this.gridColumn_Total.Width = 100;

            // Control
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Name = "uscOS_Gerar_Orcamento_Itens";
            this.Size = new System.Drawing.Size(900, 220);

            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
