namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class uscEntrada_Documentos_Custo_Preco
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
            this.labelControl_Orientacao = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_C = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Novo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Variacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Orientacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orientacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Orientacao);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1080, 400);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Orientacao
            // 
            this.labelControl_Orientacao.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Orientacao.Name = "labelControl_Orientacao";
            this.labelControl_Orientacao.Size = new System.Drawing.Size(1076, 13);
            this.labelControl_Orientacao.StyleController = this.layoutControl1;
            this.labelControl_Orientacao.TabIndex = 0;
            this.labelControl_Orientacao.Text = "Marque C para atualizar o custo de reposição e P para recalcular os preços das listas.";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 19);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1076, 379);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_C,
            this.gridColumn_P,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Quantidade,
            this.gridColumn_Saldo,
            this.gridColumn_Custo_Atual,
            this.gridColumn_Custo_Novo,
            this.gridColumn_Variacao,
            this.gridColumn_Diferenca_Percentual});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_C
            // 
            this.gridColumn_C.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_C.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_C.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_C.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_C.Caption = "C";
            this.gridColumn_C.FieldName = "Atualizar_Custo";
            this.gridColumn_C.Name = "gridColumn_C";
            this.gridColumn_C.ToolTip = "Atualizar o custo de reposição";
            this.gridColumn_C.Visible = true;
            this.gridColumn_C.VisibleIndex = 0;
            this.gridColumn_C.Width = 30;
            // 
            // gridColumn_P
            // 
            this.gridColumn_P.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_P.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_P.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_P.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_P.Caption = "P";
            this.gridColumn_P.FieldName = "Atualizar_Preco";
            this.gridColumn_P.Name = "gridColumn_P";
            this.gridColumn_P.ToolTip = "Recalcular os preços das listas pelo custo novo";
            this.gridColumn_P.Visible = true;
            this.gridColumn_P.VisibleIndex = 1;
            this.gridColumn_P.Width = 30;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 2;
            this.gridColumn_Codigo.Width = 90;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Produto";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 3;
            this.gridColumn_Descricao.Width = 200;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "n4";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 75;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "n4";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 5;
            this.gridColumn_Saldo.Width = 75;
            // 
            // gridColumn_Custo_Atual
            // 
            this.gridColumn_Custo_Atual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Atual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Atual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Atual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Atual.Caption = "Custo atual";
            this.gridColumn_Custo_Atual.DisplayFormat.FormatString = "n4";
            this.gridColumn_Custo_Atual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Atual.FieldName = "Custo_Atual";
            this.gridColumn_Custo_Atual.Name = "gridColumn_Custo_Atual";
            this.gridColumn_Custo_Atual.Visible = true;
            this.gridColumn_Custo_Atual.VisibleIndex = 6;
            this.gridColumn_Custo_Atual.Width = 85;
            // 
            // gridColumn_Custo_Novo
            // 
            this.gridColumn_Custo_Novo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo.Caption = "Custo novo";
            this.gridColumn_Custo_Novo.DisplayFormat.FormatString = "n4";
            this.gridColumn_Custo_Novo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Novo.FieldName = "Custo_Novo";
            this.gridColumn_Custo_Novo.Name = "gridColumn_Custo_Novo";
            this.gridColumn_Custo_Novo.Visible = true;
            this.gridColumn_Custo_Novo.VisibleIndex = 7;
            this.gridColumn_Custo_Novo.Width = 85;
            // 
            // gridColumn_Variacao
            // 
            this.gridColumn_Variacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Variacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Variacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Variacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Variacao.Caption = "Custo";
            this.gridColumn_Variacao.FieldName = "Variacao";
            this.gridColumn_Variacao.Name = "gridColumn_Variacao";
            this.gridColumn_Variacao.Visible = true;
            this.gridColumn_Variacao.VisibleIndex = 8;
            this.gridColumn_Variacao.Width = 50;
            // 
            // gridColumn_Diferenca_Percentual
            // 
            this.gridColumn_Diferenca_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Percentual.Caption = "% Dif.";
            this.gridColumn_Diferenca_Percentual.DisplayFormat.FormatString = "n2";
            this.gridColumn_Diferenca_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Percentual.FieldName = "Diferenca_Percentual";
            this.gridColumn_Diferenca_Percentual.Name = "gridColumn_Diferenca_Percentual";
            this.gridColumn_Diferenca_Percentual.Visible = true;
            this.gridColumn_Diferenca_Percentual.VisibleIndex = 9;
            this.gridColumn_Diferenca_Percentual.Width = 60;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Orientacao,
            this.layoutControlItem_Itens});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1080, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Orientacao
            // 
            this.layoutControlItem_Orientacao.Control = this.labelControl_Orientacao;
            this.layoutControlItem_Orientacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Orientacao.MaxSize = new System.Drawing.Size(0, 17);
            this.layoutControlItem_Orientacao.MinSize = new System.Drawing.Size(50, 17);
            this.layoutControlItem_Orientacao.Name = "layoutControlItem_Orientacao";
            this.layoutControlItem_Orientacao.Size = new System.Drawing.Size(1080, 17);
            this.layoutControlItem_Orientacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Orientacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Orientacao.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1080, 383);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // uscEntrada_Documentos_Custo_Preco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEntrada_Documentos_Custo_Preco";
            this.Size = new System.Drawing.Size(1080, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orientacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Orientacao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_C;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_P;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Novo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Variacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Percentual;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Orientacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    }
}
