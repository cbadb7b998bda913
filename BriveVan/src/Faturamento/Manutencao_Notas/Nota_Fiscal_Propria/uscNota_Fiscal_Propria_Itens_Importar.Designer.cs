namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Itens_Importar
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Origem = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Tipo_Movimento = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButton_Toda_Quantidade = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Zerar_IPI = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CFOP_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Importar = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Toda_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Zerar_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Origem.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Movimento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Origem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Toda_Quantidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Zerar_IPI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Origem);
            layoutControl1.Controls.Add(comboBoxEdit_Tipo_Movimento);
            layoutControl1.Controls.Add(simpleButton_Toda_Quantidade);
            layoutControl1.Controls.Add(simpleButton_Zerar_IPI);
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(960, 420);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Origem
            // 
            textEdit_Origem.Location = new System.Drawing.Point(2, 2);
            textEdit_Origem.Name = "textEdit_Origem";
            textEdit_Origem.Properties.ReadOnly = true;
            textEdit_Origem.Size = new System.Drawing.Size(956, 20);
            textEdit_Origem.StyleController = layoutControl1;
            textEdit_Origem.TabIndex = 4;
            textEdit_Origem.TabStop = false;
            // 
            // comboBoxEdit_Tipo_Movimento
            // 
            comboBoxEdit_Tipo_Movimento.Location = new System.Drawing.Point(2, 26);
            comboBoxEdit_Tipo_Movimento.Name = "comboBoxEdit_Tipo_Movimento";
            comboBoxEdit_Tipo_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tipo_Movimento.Size = new System.Drawing.Size(636, 22);
            comboBoxEdit_Tipo_Movimento.StyleController = layoutControl1;
            comboBoxEdit_Tipo_Movimento.TabIndex = 5;
            // 
            // simpleButton_Toda_Quantidade
            // 
            simpleButton_Toda_Quantidade.Location = new System.Drawing.Point(642, 26);
            simpleButton_Toda_Quantidade.Name = "simpleButton_Toda_Quantidade";
            simpleButton_Toda_Quantidade.Size = new System.Drawing.Size(176, 22);
            simpleButton_Toda_Quantidade.StyleController = layoutControl1;
            simpleButton_Toda_Quantidade.TabIndex = 6;
            simpleButton_Toda_Quantidade.Text = "Toda a Qtde Pendente";
            // 
            // simpleButton_Zerar_IPI
            // 
            simpleButton_Zerar_IPI.Location = new System.Drawing.Point(822, 26);
            simpleButton_Zerar_IPI.Name = "simpleButton_Zerar_IPI";
            simpleButton_Zerar_IPI.Size = new System.Drawing.Size(136, 22);
            simpleButton_Zerar_IPI.StyleController = layoutControl1;
            simpleButton_Zerar_IPI.TabIndex = 7;
            simpleButton_Zerar_IPI.Text = "Zerar IPI";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(2, 52);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(956, 366);
            gridControl_Itens.TabIndex = 8;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Codigo, gridColumn_Produto, gridColumn_Unidade, gridColumn_CFOP_Origem, gridColumn_ICMS, gridColumn_IPI, gridColumn_Unitario, gridColumn_Qtde_Original, gridColumn_Qtde_Pendente, gridColumn_Qtde_Importar, gridColumn_Total, gridColumn_Origem_Pkey, gridColumn_Produto_Pkey });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "GridCol_Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 0;
            gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            gridColumn_Produto.Caption = "Produto";
            gridColumn_Produto.FieldName = "GridCol_Produto";
            gridColumn_Produto.Name = "gridColumn_Produto";
            gridColumn_Produto.Visible = true;
            gridColumn_Produto.VisibleIndex = 1;
            gridColumn_Produto.Width = 260;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "GridCol_Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 2;
            gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_CFOP_Origem
            // 
            gridColumn_CFOP_Origem.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CFOP_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CFOP_Origem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CFOP_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CFOP_Origem.Caption = "CFOP Origem";
            gridColumn_CFOP_Origem.FieldName = "GridCol_CFOP_Origem";
            gridColumn_CFOP_Origem.Name = "gridColumn_CFOP_Origem";
            gridColumn_CFOP_Origem.Visible = true;
            gridColumn_CFOP_Origem.VisibleIndex = 3;
            gridColumn_CFOP_Origem.Width = 70;
            // 
            // gridColumn_ICMS
            // 
            gridColumn_ICMS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS.Caption = "% ICMS";
            gridColumn_ICMS.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS.FieldName = "GridCol_ICMS";
            gridColumn_ICMS.Name = "gridColumn_ICMS";
            gridColumn_ICMS.Visible = true;
            gridColumn_ICMS.VisibleIndex = 4;
            gridColumn_ICMS.Width = 60;
            // 
            // gridColumn_IPI
            // 
            gridColumn_IPI.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_IPI.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI.Caption = "% IPI";
            gridColumn_IPI.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_IPI.FieldName = "GridCol_IPI";
            gridColumn_IPI.Name = "gridColumn_IPI";
            gridColumn_IPI.Visible = true;
            gridColumn_IPI.VisibleIndex = 5;
            gridColumn_IPI.Width = 60;
            // 
            // gridColumn_Unitario
            // 
            gridColumn_Unitario.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario.Caption = "Unitário";
            gridColumn_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Unitario.FieldName = "GridCol_Unitario";
            gridColumn_Unitario.Name = "gridColumn_Unitario";
            gridColumn_Unitario.Visible = true;
            gridColumn_Unitario.VisibleIndex = 6;
            gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Qtde_Original
            // 
            gridColumn_Qtde_Original.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Original.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Original.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Original.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Original.Caption = "Qtde Original";
            gridColumn_Qtde_Original.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Qtde_Original.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Original.FieldName = "GridCol_Qtde_Original";
            gridColumn_Qtde_Original.Name = "gridColumn_Qtde_Original";
            gridColumn_Qtde_Original.Visible = true;
            gridColumn_Qtde_Original.VisibleIndex = 7;
            gridColumn_Qtde_Original.Width = 80;
            // 
            // gridColumn_Qtde_Pendente
            // 
            gridColumn_Qtde_Pendente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Pendente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Pendente.FieldName = "GridCol_Qtde_Pendente";
            gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            gridColumn_Qtde_Pendente.Visible = true;
            gridColumn_Qtde_Pendente.VisibleIndex = 8;
            gridColumn_Qtde_Pendente.Width = 80;
            // 
            // gridColumn_Qtde_Importar
            // 
            gridColumn_Qtde_Importar.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Importar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Importar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Importar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Importar.Caption = "Qtde a Importar";
            gridColumn_Qtde_Importar.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Qtde_Importar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Importar.FieldName = "GridCol_Qtde_Importar";
            gridColumn_Qtde_Importar.Name = "gridColumn_Qtde_Importar";
            gridColumn_Qtde_Importar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Importar", "{0:#,##0.00######}") });
            gridColumn_Qtde_Importar.Visible = true;
            gridColumn_Qtde_Importar.VisibleIndex = 9;
            gridColumn_Qtde_Importar.Width = 90;
            // 
            // gridColumn_Total
            // 
            gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.Caption = "Total";
            gridColumn_Total.DisplayFormat.FormatString = "N2";
            gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total.FieldName = "GridCol_Total";
            gridColumn_Total.Name = "gridColumn_Total";
            gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}") });
            gridColumn_Total.Visible = true;
            gridColumn_Total.VisibleIndex = 10;
            gridColumn_Total.Width = 90;
            // 
            // gridColumn_Origem_Pkey
            // 
            gridColumn_Origem_Pkey.Caption = "Item de Origem (chave)";
            gridColumn_Origem_Pkey.FieldName = "GridCol_Origem_Pkey";
            gridColumn_Origem_Pkey.Name = "gridColumn_Origem_Pkey";
            gridColumn_Origem_Pkey.Width = 90;
            // 
            // gridColumn_Produto_Pkey
            // 
            gridColumn_Produto_Pkey.Caption = "Produto (chave)";
            gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            gridColumn_Produto_Pkey.Width = 90;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Origem, layoutControlItem_Tipo_Movimento, layoutControlItem_Toda_Quantidade, layoutControlItem_Zerar_IPI, layoutControlItem_Itens });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(960, 420);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Origem
            // 
            layoutControlItem_Origem.Control = textEdit_Origem;
            layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            layoutControlItem_Origem.Size = new System.Drawing.Size(960, 24);
            layoutControlItem_Origem.Text = "Nota de origem:";
            layoutControlItem_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            layoutControlItem_Tipo_Movimento.Control = comboBoxEdit_Tipo_Movimento;
            layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(640, 26);
            layoutControlItem_Tipo_Movimento.Text = "Tipo de movimento:";
            layoutControlItem_Tipo_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Toda_Quantidade
            // 
            layoutControlItem_Toda_Quantidade.Control = simpleButton_Toda_Quantidade;
            layoutControlItem_Toda_Quantidade.Location = new System.Drawing.Point(640, 24);
            layoutControlItem_Toda_Quantidade.Name = "layoutControlItem_Toda_Quantidade";
            layoutControlItem_Toda_Quantidade.Size = new System.Drawing.Size(180, 26);
            layoutControlItem_Toda_Quantidade.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Toda_Quantidade.TextVisible = false;
            // 
            // layoutControlItem_Zerar_IPI
            // 
            layoutControlItem_Zerar_IPI.Control = simpleButton_Zerar_IPI;
            layoutControlItem_Zerar_IPI.Location = new System.Drawing.Point(820, 24);
            layoutControlItem_Zerar_IPI.Name = "layoutControlItem_Zerar_IPI";
            layoutControlItem_Zerar_IPI.Size = new System.Drawing.Size(140, 26);
            layoutControlItem_Zerar_IPI.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Zerar_IPI.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new System.Drawing.Point(0, 50);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new System.Drawing.Size(960, 370);
            layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Itens.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Itens_Importar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Itens_Importar";
            Size = new System.Drawing.Size(960, 420);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Origem.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Movimento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Origem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Toda_Quantidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Zerar_IPI).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Itens).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Origem;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Movimento;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Toda_Quantidade;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Zerar_IPI;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CFOP_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Original;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Importar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toda_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Zerar_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    }
}
