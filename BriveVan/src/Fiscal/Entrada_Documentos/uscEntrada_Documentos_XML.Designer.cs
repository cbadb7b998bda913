namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class uscEntrada_Documentos_XML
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
            panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Produto = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Tipo_Movimento = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Orientacao = new DevExpress.XtraEditors.LabelControl();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_nItem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unidade_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fator = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Associacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Topo).BeginInit();
            panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            base.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            panelControl_Topo.Controls.Add(labelControl_Orientacao);
            panelControl_Topo.Controls.Add(simpleButton_Tipo_Movimento);
            panelControl_Topo.Controls.Add(simpleButton_Produto);
            panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            panelControl_Topo.Name = "panelControl_Topo";
            panelControl_Topo.Size = new System.Drawing.Size(1000, 36);
            panelControl_Topo.TabIndex = 0;
            // 
            // simpleButton_Produto
            // 
            simpleButton_Produto.Dock = System.Windows.Forms.DockStyle.Left;
            simpleButton_Produto.Location = new System.Drawing.Point(2, 2);
            simpleButton_Produto.Name = "simpleButton_Produto";
            simpleButton_Produto.Size = new System.Drawing.Size(120, 32);
            simpleButton_Produto.TabIndex = 0;
            simpleButton_Produto.Text = "Escolher &Produto";
            // 
            // simpleButton_Tipo_Movimento
            // 
            simpleButton_Tipo_Movimento.Dock = System.Windows.Forms.DockStyle.Left;
            simpleButton_Tipo_Movimento.Location = new System.Drawing.Point(122, 2);
            simpleButton_Tipo_Movimento.Name = "simpleButton_Tipo_Movimento";
            simpleButton_Tipo_Movimento.Size = new System.Drawing.Size(130, 32);
            simpleButton_Tipo_Movimento.TabIndex = 1;
            simpleButton_Tipo_Movimento.Text = "&Tipo de Movimento";
            // 
            // labelControl_Orientacao
            // 
            labelControl_Orientacao.Appearance.Options.UseTextOptions = true;
            labelControl_Orientacao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl_Orientacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl_Orientacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_Orientacao.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl_Orientacao.Location = new System.Drawing.Point(252, 2);
            labelControl_Orientacao.Name = "labelControl_Orientacao";
            labelControl_Orientacao.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            labelControl_Orientacao.Size = new System.Drawing.Size(744, 32);
            labelControl_Orientacao.TabIndex = 2;
            labelControl_Orientacao.Text = "Complete os itens em vermelho: duplo clique escolhe o produto, e o tipo de movimento vale para os marcados.";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Itens.Location = new System.Drawing.Point(0, 36);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(1000, 424);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_nItem, gridColumn_Codigo_Emitente, gridColumn_Descricao_Emitente, gridColumn_Unidade_Emitente, gridColumn_Quantidade_Emitente, gridColumn_Total, gridColumn_Produto_Codigo, gridColumn_Produto_Descricao, gridColumn_Produto_Unidade, gridColumn_Fator, gridColumn_Quantidade, gridColumn_Tipo_Movimento, gridColumn_Associacao });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_nItem
            // 
            gridColumn_nItem.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_nItem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_nItem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_nItem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_nItem.Caption = "Item";
            gridColumn_nItem.FieldName = "nItem";
            gridColumn_nItem.Name = "gridColumn_nItem";
            gridColumn_nItem.Visible = true;
            gridColumn_nItem.VisibleIndex = 0;
            gridColumn_nItem.Width = 40;
            // 
            // gridColumn_Codigo_Emitente
            // 
            gridColumn_Codigo_Emitente.Caption = "Código no XML";
            gridColumn_Codigo_Emitente.FieldName = "Codigo_Emitente";
            gridColumn_Codigo_Emitente.Name = "gridColumn_Codigo_Emitente";
            gridColumn_Codigo_Emitente.Visible = true;
            gridColumn_Codigo_Emitente.VisibleIndex = 1;
            gridColumn_Codigo_Emitente.Width = 100;
            // 
            // gridColumn_Descricao_Emitente
            // 
            gridColumn_Descricao_Emitente.Caption = "Descrição no XML";
            gridColumn_Descricao_Emitente.FieldName = "Descricao_Emitente";
            gridColumn_Descricao_Emitente.Name = "gridColumn_Descricao_Emitente";
            gridColumn_Descricao_Emitente.Visible = true;
            gridColumn_Descricao_Emitente.VisibleIndex = 2;
            gridColumn_Descricao_Emitente.Width = 200;
            // 
            // gridColumn_Unidade_Emitente
            // 
            gridColumn_Unidade_Emitente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade_Emitente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade_Emitente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade_Emitente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade_Emitente.Caption = "Un. XML";
            gridColumn_Unidade_Emitente.FieldName = "Unidade_Emitente";
            gridColumn_Unidade_Emitente.Name = "gridColumn_Unidade_Emitente";
            gridColumn_Unidade_Emitente.Visible = true;
            gridColumn_Unidade_Emitente.VisibleIndex = 3;
            gridColumn_Unidade_Emitente.Width = 50;
            // 
            // gridColumn_Quantidade_Emitente
            // 
            gridColumn_Quantidade_Emitente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade_Emitente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Emitente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade_Emitente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Emitente.Caption = "Qtde. XML";
            gridColumn_Quantidade_Emitente.DisplayFormat.FormatString = "n4";
            gridColumn_Quantidade_Emitente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade_Emitente.FieldName = "Quantidade_Emitente";
            gridColumn_Quantidade_Emitente.Name = "gridColumn_Quantidade_Emitente";
            gridColumn_Quantidade_Emitente.Visible = true;
            gridColumn_Quantidade_Emitente.VisibleIndex = 4;
            gridColumn_Quantidade_Emitente.Width = 75;
            // 
            // gridColumn_Total
            // 
            gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.Caption = "Total";
            gridColumn_Total.DisplayFormat.FormatString = "n2";
            gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total.FieldName = "Total";
            gridColumn_Total.Name = "gridColumn_Total";
            gridColumn_Total.Visible = true;
            gridColumn_Total.VisibleIndex = 5;
            gridColumn_Total.Width = 85;
            // 
            // gridColumn_Produto_Codigo
            // 
            gridColumn_Produto_Codigo.Caption = "Produto";
            gridColumn_Produto_Codigo.FieldName = "Produto_Codigo";
            gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            gridColumn_Produto_Codigo.Visible = true;
            gridColumn_Produto_Codigo.VisibleIndex = 6;
            gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Produto_Descricao
            // 
            gridColumn_Produto_Descricao.Caption = "Descrição do Produto";
            gridColumn_Produto_Descricao.FieldName = "Produto_Descricao";
            gridColumn_Produto_Descricao.Name = "gridColumn_Produto_Descricao";
            gridColumn_Produto_Descricao.Visible = true;
            gridColumn_Produto_Descricao.VisibleIndex = 7;
            gridColumn_Produto_Descricao.Width = 200;
            // 
            // gridColumn_Produto_Unidade
            // 
            gridColumn_Produto_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Produto_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Produto_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Produto_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Produto_Unidade.Caption = "Un.";
            gridColumn_Produto_Unidade.FieldName = "Produto_Unidade";
            gridColumn_Produto_Unidade.Name = "gridColumn_Produto_Unidade";
            gridColumn_Produto_Unidade.Visible = true;
            gridColumn_Produto_Unidade.VisibleIndex = 8;
            gridColumn_Produto_Unidade.Width = 40;
            // 
            // gridColumn_Fator
            // 
            gridColumn_Fator.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Fator.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Fator.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Fator.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Fator.Caption = "Fator";
            gridColumn_Fator.DisplayFormat.FormatString = "#,##0.######";
            gridColumn_Fator.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Fator.FieldName = "Fator";
            gridColumn_Fator.Name = "gridColumn_Fator";
            gridColumn_Fator.Visible = true;
            gridColumn_Fator.VisibleIndex = 9;
            gridColumn_Fator.Width = 60;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Quantidade";
            gridColumn_Quantidade.DisplayFormat.FormatString = "n4";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 10;
            gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Tipo_Movimento
            // 
            gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento_Nome";
            gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            gridColumn_Tipo_Movimento.Visible = true;
            gridColumn_Tipo_Movimento.VisibleIndex = 11;
            gridColumn_Tipo_Movimento.Width = 160;
            // 
            // gridColumn_Associacao
            // 
            gridColumn_Associacao.Caption = "Associação";
            gridColumn_Associacao.FieldName = "Associacao";
            gridColumn_Associacao.Name = "gridColumn_Associacao";
            gridColumn_Associacao.Visible = true;
            gridColumn_Associacao.VisibleIndex = 12;
            gridColumn_Associacao.Width = 140;
            // 
            // uscEntrada_Documentos_XML
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(gridControl_Itens);
            base.Controls.Add(panelControl_Topo);
            Name = "uscEntrada_Documentos_XML";
            base.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)panelControl_Topo).EndInit();
            panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Produto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Tipo_Movimento;
        private DevExpress.XtraEditors.LabelControl labelControl_Orientacao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_nItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fator;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Associacao;
    }
}
