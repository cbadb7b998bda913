namespace BriveVan.Faturamento.Vale
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscVale_Detalhe_Notas
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl gridControl_Notas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_ID;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.gridControl_Notas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Notas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Notas
            // 
            this.gridControl_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Notas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Notas.MainView = this.gridView_Notas;
            this.gridControl_Notas.Name = "gridControl_Notas";
            this.gridControl_Notas.Size = new System.Drawing.Size(1000, 499);
            this.gridControl_Notas.TabIndex = 1;
            this.gridControl_Notas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Notas});
            // 
            // gridView_Notas
            // 
            this.gridView_Notas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nota,
            this.gridColumn_Serie,
            this.gridColumn_Emissao,
            this.gridColumn_Situacao,
            this.gridColumn_Sequencia,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Quantidade,
            this.gridColumn_Nota_ID});
            this.gridView_Notas.GridControl = this.gridControl_Notas;
            this.gridView_Notas.Name = "gridView_Notas";
            this.gridView_Notas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nota
            // 
            this.gridColumn_Nota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota.Caption = "Nota Fiscal";
            this.gridColumn_Nota.FieldName = "GridCol_Nota";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nota.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Nota", "{0} Registros encontrados")});
            this.gridColumn_Nota.Visible = true;
            this.gridColumn_Nota.VisibleIndex = 0;
            this.gridColumn_Nota.Width = 90;
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Serie.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Serie.Caption = "Série";
            this.gridColumn_Serie.FieldName = "GridCol_Serie";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.OptionsColumn.FixedWidth = true;
            this.gridColumn_Serie.Visible = true;
            this.gridColumn_Serie.VisibleIndex = 1;
            this.gridColumn_Serie.Width = 50;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 110;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 3;
            this.gridColumn_Situacao.Width = 150;
            //
            // gridColumn_Sequencia
            //
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Sequencia.Caption = "Seq.";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 4;
            this.gridColumn_Sequencia.Width = 45;
            //
            // gridColumn_Produto_Codigo
            //
            this.gridColumn_Produto_Codigo.Caption = "Cód. Produto";
            this.gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Visible = true;
            this.gridColumn_Produto_Codigo.VisibleIndex = 5;
            this.gridColumn_Produto_Codigo.Width = 110;
            //
            // gridColumn_Produto
            //
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 6;
            this.gridColumn_Produto.Width = 300;
            //
            // gridColumn_Quantidade
            //
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 7;
            this.gridColumn_Quantidade.Width = 90;
            //
            // gridColumn_Nota_ID
            //
            this.gridColumn_Nota_ID.Caption = "Nota ID";
            this.gridColumn_Nota_ID.FieldName = "GridCol_Nota_ID";
            this.gridColumn_Nota_ID.Name = "gridColumn_Nota_ID";
            this.gridColumn_Nota_ID.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Nota_ID.Width = 70;
            // 
            // uscVale_Detalhe_Notas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Notas);
            this.Name = "uscVale_Detalhe_Notas";
            this.Size = new System.Drawing.Size(1000, 499);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
