namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    partial class frmRenegociar_Titulos
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Originais;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Originais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.PanelControl panelControl_Parcelas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Originais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Originais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;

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
            this.gridControl_Originais = new DevExpress.XtraGrid.GridControl();
            this.gridView_Originais = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Parcelas = new DevExpress.XtraEditors.PanelControl();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Originais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Originais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Parcelas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Originais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Originais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Originais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Originais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).BeginInit();
            this.SuspendLayout();

            // layoutControl1
            this.layoutControl1.Controls.Add(this.gridControl_Originais);
            this.layoutControl1.Controls.Add(this.panelControl_Cabecalho);
            this.layoutControl1.Controls.Add(this.panelControl_Parcelas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 720);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // gridControl_Originais
            this.gridControl_Originais.Location = new System.Drawing.Point(16, 33);
            this.gridControl_Originais.MainView = this.gridView_Originais;
            this.gridControl_Originais.Name = "gridControl_Originais";
            this.gridControl_Originais.Size = new System.Drawing.Size(948, 116);
            this.gridControl_Originais.TabIndex = 0;
            this.gridControl_Originais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Originais });

            // gridView_Originais
            this.gridView_Originais.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_ID,
                this.gridColumn_Documento,
                this.gridColumn_Descricao,
                this.gridColumn_Vencimento,
                this.gridColumn_Valor_Liquido});
            this.gridView_Originais.GridControl = this.gridControl_Originais;
            this.gridView_Originais.Name = "gridView_Originais";

            // gridColumn_ID
            this.gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ID", "{0}")});
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.VisibleIndex = 0;
            this.gridColumn_ID.Width = 60;

            // gridColumn_Documento
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 110;

            // gridColumn_Descricao
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 400;

            // gridColumn_Vencimento
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.VisibleIndex = 3;
            this.gridColumn_Vencimento.Width = 80;

            // gridColumn_Valor_Liquido
            this.gridColumn_Valor_Liquido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liquido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liquido.Caption = "Valor em Aberto";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liquido.FieldName = "Valor_Liquido";
            this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            this.gridColumn_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Liquido", "{0:C2}")});
            this.gridColumn_Valor_Liquido.Visible = true;
            this.gridColumn_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Liquido.VisibleIndex = 4;
            this.gridColumn_Valor_Liquido.Width = 110;

            // panelControl_Cabecalho
            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(4, 165);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(972, 244);
            this.panelControl_Cabecalho.TabIndex = 1;

            // panelControl_Parcelas
            this.panelControl_Parcelas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Parcelas.Location = new System.Drawing.Point(7, 442);
            this.panelControl_Parcelas.Name = "panelControl_Parcelas";
            this.panelControl_Parcelas.Size = new System.Drawing.Size(966, 271);
            this.panelControl_Parcelas.TabIndex = 2;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup_Originais,
                this.layoutControlItem_Cabecalho,
                this.layoutControlGroup_Parcelas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(980, 720);
            this.Root.TextVisible = false;

            // layoutControlGroup_Originais
            this.layoutControlGroup_Originais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Originais});
            this.layoutControlGroup_Originais.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Originais.Name = "layoutControlGroup_Originais";
            this.layoutControlGroup_Originais.Size = new System.Drawing.Size(976, 161);
            this.layoutControlGroup_Originais.Text = "Títulos renegociados";

            // layoutControlItem_Originais
            this.layoutControlItem_Originais.Control = this.gridControl_Originais;
            this.layoutControlItem_Originais.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Originais.MaxSize = new System.Drawing.Size(0, 120);
            this.layoutControlItem_Originais.MinSize = new System.Drawing.Size(104, 120);
            this.layoutControlItem_Originais.Name = "layoutControlItem_Originais";
            this.layoutControlItem_Originais.Size = new System.Drawing.Size(952, 120);
            this.layoutControlItem_Originais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Originais.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Originais.TextVisible = false;

            // layoutControlItem_Cabecalho
            this.layoutControlItem_Cabecalho.Control = this.panelControl_Cabecalho;
            this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem_Cabecalho.MaxSize = new System.Drawing.Size(0, 248);
            this.layoutControlItem_Cabecalho.MinSize = new System.Drawing.Size(104, 248);
            this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(976, 248);
            this.layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cabecalho.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Cabecalho.TextVisible = false;

            // layoutControlGroup_Parcelas
            this.layoutControlGroup_Parcelas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Parcelas});
            this.layoutControlGroup_Parcelas.Location = new System.Drawing.Point(0, 409);
            this.layoutControlGroup_Parcelas.Name = "layoutControlGroup_Parcelas";
            this.layoutControlGroup_Parcelas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Parcelas.Size = new System.Drawing.Size(976, 307);
            this.layoutControlGroup_Parcelas.Text = "Títulos novos";

            // layoutControlItem_Parcelas
            this.layoutControlItem_Parcelas.Control = this.panelControl_Parcelas;
            this.layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            this.layoutControlItem_Parcelas.Size = new System.Drawing.Size(970, 275);
            this.layoutControlItem_Parcelas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Parcelas.TextVisible = false;

            // frmRenegociar_Titulos
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 720);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmRenegociar_Titulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renegociar Títulos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Originais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Originais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Originais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Originais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
