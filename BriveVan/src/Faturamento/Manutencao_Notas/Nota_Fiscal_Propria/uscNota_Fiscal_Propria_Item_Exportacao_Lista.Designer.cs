namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Item_Exportacao_Lista
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraGrid.GridControl gridControl_Exportacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Exportacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Drawback;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Chave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alterar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exportacao;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Código gerado pelo Designer de Componentes"

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Item_Exportacao_Lista));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Exportacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Exportacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Drawback = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Chave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Alterar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Exportacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl1.Controls.Add(this.simpleButton_Alterar);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover);
            this.layoutControl1.Controls.Add(this.gridControl_Exportacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 300);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Adicionar.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar.TabIndex = 4;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage")));
            this.simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alterar.Location = new System.Drawing.Point(122, 2);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Alterar.StyleController = this.layoutControl1;
            this.simpleButton_Alterar.TabIndex = 5;
            this.simpleButton_Alterar.Text = "Alterar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover.Location = new System.Drawing.Point(242, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Remover.StyleController = this.layoutControl1;
            this.simpleButton_Remover.TabIndex = 6;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // gridControl_Exportacao
            // 
            this.gridControl_Exportacao.Location = new System.Drawing.Point(2, 28);
            this.gridControl_Exportacao.MainView = this.gridView_Exportacao;
            this.gridControl_Exportacao.Name = "gridControl_Exportacao";
            this.gridControl_Exportacao.Size = new System.Drawing.Size(756, 270);
            this.gridControl_Exportacao.TabIndex = 7;
            this.gridControl_Exportacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Exportacao});
            // 
            // gridView_Exportacao
            // 
            this.gridView_Exportacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Drawback,
            this.gridColumn_Registro,
            this.gridColumn_Chave,
            this.gridColumn_Quantidade,
            this.gridColumn_ID});
            this.gridView_Exportacao.GridControl = this.gridControl_Exportacao;
            this.gridView_Exportacao.Name = "gridView_Exportacao";
            this.gridView_Exportacao.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Drawback
            // 
            this.gridColumn_Drawback.Caption = "Nº do Drawback";
            this.gridColumn_Drawback.FieldName = "GridCol_Drawback";
            this.gridColumn_Drawback.Name = "gridColumn_Drawback";
            this.gridColumn_Drawback.Visible = true;
            this.gridColumn_Drawback.VisibleIndex = 0;
            this.gridColumn_Drawback.Width = 120;
            // 
            // gridColumn_Registro
            // 
            this.gridColumn_Registro.Caption = "Nº do Registro de Exportação";
            this.gridColumn_Registro.FieldName = "GridCol_Registro";
            this.gridColumn_Registro.Name = "gridColumn_Registro";
            this.gridColumn_Registro.Visible = true;
            this.gridColumn_Registro.VisibleIndex = 1;
            this.gridColumn_Registro.Width = 160;
            // 
            // gridColumn_Chave
            // 
            this.gridColumn_Chave.Caption = "Chave da NF-e Recebida";
            this.gridColumn_Chave.FieldName = "GridCol_Chave";
            this.gridColumn_Chave.Name = "gridColumn_Chave";
            this.gridColumn_Chave.Visible = true;
            this.gridColumn_Chave.VisibleIndex = 2;
            this.gridColumn_Chave.Width = 300;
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
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 3;
            this.gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 60;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Alterar,
            this.layoutControlItem_Remover,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Exportacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(760, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Adicionar
            // 
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Alterar
            // 
            this.layoutControlItem_Alterar.Control = this.simpleButton_Alterar;
            this.layoutControlItem_Alterar.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem_Alterar.Name = "layoutControlItem_Alterar";
            this.layoutControlItem_Alterar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Alterar.TextVisible = false;
            // 
            // layoutControlItem_Remover
            // 
            this.layoutControlItem_Remover.Control = this.simpleButton_Remover;
            this.layoutControlItem_Remover.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            this.layoutControlItem_Remover.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Remover.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(360, 0);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(400, 26);
            // 
            // layoutControlItem_Exportacao
            // 
            this.layoutControlItem_Exportacao.Control = this.gridControl_Exportacao;
            this.layoutControlItem_Exportacao.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Exportacao.Name = "layoutControlItem_Exportacao";
            this.layoutControlItem_Exportacao.Size = new System.Drawing.Size(760, 274);
            this.layoutControlItem_Exportacao.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Item_Exportacao_Lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Item_Exportacao_Lista";
            this.Size = new System.Drawing.Size(760, 300);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportacao)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
