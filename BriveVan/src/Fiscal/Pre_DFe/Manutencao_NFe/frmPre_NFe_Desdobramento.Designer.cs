namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    partial class frmPre_NFe_Desdobramento
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Origem = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Comandos = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Sugestao = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Sugerido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vICMSST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vIPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vPIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vCOFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_vIBSCBS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Totais = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comandos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Totais = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).BeginInit();
            this.panelControl_Comandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comandos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).BeginInit();
            this.SuspendLayout();

            // layoutControl_Principal
            this.layoutControl_Principal.Controls.Add(this.labelControl_Origem);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Comandos);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Totais);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1180, 480);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";

            // labelControl_Origem
            this.labelControl_Origem.AllowHtmlString = true;
            this.labelControl_Origem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Origem.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Origem.Name = "labelControl_Origem";
            this.labelControl_Origem.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Origem.StyleController = this.layoutControl_Principal;
            this.labelControl_Origem.TabIndex = 4;
            this.labelControl_Origem.Text = "Item do XML";

            // panelControl_Comandos
            this.panelControl_Comandos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Sugestao);
            this.panelControl_Comandos.Location = new System.Drawing.Point(12, 29);
            this.panelControl_Comandos.Name = "panelControl_Comandos";
            this.panelControl_Comandos.Size = new System.Drawing.Size(1156, 26);
            this.panelControl_Comandos.TabIndex = 5;

            // simpleButton_Sugestao
            this.simpleButton_Sugestao.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Sugestao.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Sugestao.Name = "simpleButton_Sugestao";
            this.simpleButton_Sugestao.Size = new System.Drawing.Size(130, 26);
            this.simpleButton_Sugestao.TabIndex = 0;
            this.simpleButton_Sugestao.Text = "Refazer sugestão";

            // gridControl_Itens
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 59);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1156, 392);
            this.gridControl_Itens.TabIndex = 6;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});

            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pedido,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Quantidade,
            this.gridColumn_Quantidade_Pendente,
            this.gridColumn_Unitario_Pedido,
            this.gridColumn_Peso,
            this.gridColumn_Valor_Sugerido,
            this.gridColumn_Valor,
            this.gridColumn_Unitario,
            this.gridColumn_Diferenca_Unitario,
            this.gridColumn_vICMS,
            this.gridColumn_vICMSST,
            this.gridColumn_vIPI,
            this.gridColumn_vPIS,
            this.gridColumn_vCOFINS,
            this.gridColumn_vIBSCBS});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;

            // gridColumn_Pedido
            this.gridColumn_Pedido.Caption = "Pedido | Item";
            this.gridColumn_Pedido.FieldName = "GridCol_Pedido";
            this.gridColumn_Pedido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 0;
            this.gridColumn_Pedido.Width = 105;

            // gridColumn_Codigo
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 85;

            // gridColumn_Descricao
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 290;

            // gridColumn_Unidade
            this.gridColumn_Unidade.Caption = "Un.";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 45;

            // gridColumn_Quantidade
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "N4";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:N4}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 90;

            // gridColumn_Quantidade_Pendente
            this.gridColumn_Quantidade_Pendente.Caption = "Pendente no Pedido";
            this.gridColumn_Quantidade_Pendente.DisplayFormat.FormatString = "N4";
            this.gridColumn_Quantidade_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade_Pendente.FieldName = "GridCol_Quantidade_Pendente";
            this.gridColumn_Quantidade_Pendente.Name = "gridColumn_Quantidade_Pendente";
            this.gridColumn_Quantidade_Pendente.Visible = true;
            this.gridColumn_Quantidade_Pendente.VisibleIndex = 5;
            this.gridColumn_Quantidade_Pendente.Width = 90;

            // gridColumn_Unitario_Pedido
            this.gridColumn_Unitario_Pedido.Caption = "Unitário do Pedido";
            this.gridColumn_Unitario_Pedido.DisplayFormat.FormatString = "N6";
            this.gridColumn_Unitario_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario_Pedido.FieldName = "GridCol_Unitario_Pedido";
            this.gridColumn_Unitario_Pedido.Name = "gridColumn_Unitario_Pedido";
            this.gridColumn_Unitario_Pedido.Visible = true;
            this.gridColumn_Unitario_Pedido.VisibleIndex = 6;
            this.gridColumn_Unitario_Pedido.Width = 105;

            // gridColumn_Peso
            this.gridColumn_Peso.Caption = "Peso Líquido";
            this.gridColumn_Peso.DisplayFormat.FormatString = "N3";
            this.gridColumn_Peso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso.FieldName = "GridCol_Peso";
            this.gridColumn_Peso.Name = "gridColumn_Peso";
            this.gridColumn_Peso.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso", "{0:N3}")});
            this.gridColumn_Peso.Visible = true;
            this.gridColumn_Peso.VisibleIndex = 7;
            this.gridColumn_Peso.Width = 95;

            // gridColumn_Valor_Sugerido
            this.gridColumn_Valor_Sugerido.Caption = "Valor Sugerido";
            this.gridColumn_Valor_Sugerido.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Sugerido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Sugerido.FieldName = "GridCol_Valor_Sugerido";
            this.gridColumn_Valor_Sugerido.Name = "gridColumn_Valor_Sugerido";
            this.gridColumn_Valor_Sugerido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Sugerido", "{0:N2}")});
            this.gridColumn_Valor_Sugerido.Visible = true;
            this.gridColumn_Valor_Sugerido.VisibleIndex = 8;
            this.gridColumn_Valor_Sugerido.Width = 100;

            // gridColumn_Valor
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 9;
            this.gridColumn_Valor.Width = 100;

            // gridColumn_Unitario
            this.gridColumn_Unitario.Caption = "Unitário Resultante";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "N6";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "GridCol_Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 10;
            this.gridColumn_Unitario.Width = 105;

            // gridColumn_Diferenca_Unitario
            this.gridColumn_Diferenca_Unitario.Caption = "Diferença no Unitário";
            this.gridColumn_Diferenca_Unitario.DisplayFormat.FormatString = "N6";
            this.gridColumn_Diferenca_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Unitario.FieldName = "GridCol_Diferenca_Unitario";
            this.gridColumn_Diferenca_Unitario.Name = "gridColumn_Diferenca_Unitario";
            this.gridColumn_Diferenca_Unitario.Visible = true;
            this.gridColumn_Diferenca_Unitario.VisibleIndex = 11;
            this.gridColumn_Diferenca_Unitario.Width = 100;

            // gridColumn_vICMS
            this.gridColumn_vICMS.Caption = "ICMS";
            this.gridColumn_vICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_vICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vICMS.FieldName = "GridCol_vICMS";
            this.gridColumn_vICMS.Name = "gridColumn_vICMS";
            this.gridColumn_vICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vICMS", "{0:N2}")});
            this.gridColumn_vICMS.Visible = true;
            this.gridColumn_vICMS.VisibleIndex = 12;
            this.gridColumn_vICMS.Width = 90;

            // gridColumn_vICMSST
            this.gridColumn_vICMSST.Caption = "ICMS ST";
            this.gridColumn_vICMSST.DisplayFormat.FormatString = "N2";
            this.gridColumn_vICMSST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vICMSST.FieldName = "GridCol_vICMSST";
            this.gridColumn_vICMSST.Name = "gridColumn_vICMSST";
            this.gridColumn_vICMSST.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vICMSST", "{0:N2}")});
            this.gridColumn_vICMSST.Visible = true;
            this.gridColumn_vICMSST.VisibleIndex = 13;
            this.gridColumn_vICMSST.Width = 80;

            // gridColumn_vIPI
            this.gridColumn_vIPI.Caption = "IPI";
            this.gridColumn_vIPI.DisplayFormat.FormatString = "N2";
            this.gridColumn_vIPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vIPI.FieldName = "GridCol_vIPI";
            this.gridColumn_vIPI.Name = "gridColumn_vIPI";
            this.gridColumn_vIPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vIPI", "{0:N2}")});
            this.gridColumn_vIPI.Visible = true;
            this.gridColumn_vIPI.VisibleIndex = 14;
            this.gridColumn_vIPI.Width = 80;

            // gridColumn_vPIS
            this.gridColumn_vPIS.Caption = "PIS";
            this.gridColumn_vPIS.DisplayFormat.FormatString = "N2";
            this.gridColumn_vPIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vPIS.FieldName = "GridCol_vPIS";
            this.gridColumn_vPIS.Name = "gridColumn_vPIS";
            this.gridColumn_vPIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vPIS", "{0:N2}")});
            this.gridColumn_vPIS.Visible = true;
            this.gridColumn_vPIS.VisibleIndex = 15;
            this.gridColumn_vPIS.Width = 85;

            // gridColumn_vCOFINS
            this.gridColumn_vCOFINS.Caption = "COFINS";
            this.gridColumn_vCOFINS.DisplayFormat.FormatString = "N2";
            this.gridColumn_vCOFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vCOFINS.FieldName = "GridCol_vCOFINS";
            this.gridColumn_vCOFINS.Name = "gridColumn_vCOFINS";
            this.gridColumn_vCOFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vCOFINS", "{0:N2}")});
            this.gridColumn_vCOFINS.Visible = true;
            this.gridColumn_vCOFINS.VisibleIndex = 16;
            this.gridColumn_vCOFINS.Width = 90;

            // gridColumn_vIBSCBS
            this.gridColumn_vIBSCBS.Caption = "IBS e CBS";
            this.gridColumn_vIBSCBS.DisplayFormat.FormatString = "N2";
            this.gridColumn_vIBSCBS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_vIBSCBS.FieldName = "GridCol_vIBSCBS";
            this.gridColumn_vIBSCBS.Name = "gridColumn_vIBSCBS";
            this.gridColumn_vIBSCBS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_vIBSCBS", "{0:N2}")});
            this.gridColumn_vIBSCBS.Visible = true;
            this.gridColumn_vIBSCBS.VisibleIndex = 17;
            this.gridColumn_vIBSCBS.Width = 85;

            // labelControl_Totais
            this.labelControl_Totais.AllowHtmlString = true;
            this.labelControl_Totais.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Totais.Location = new System.Drawing.Point(12, 455);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Totais.StyleController = this.layoutControl_Principal;
            this.labelControl_Totais.TabIndex = 7;
            this.labelControl_Totais.Text = "Totais";

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Comandos,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Totais});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1180, 480);
            this.Root.TextVisible = false;

            // layoutControlItem_Origem
            this.layoutControlItem_Origem.Control = this.labelControl_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Origem.TextVisible = false;

            // layoutControlItem_Comandos
            this.layoutControlItem_Comandos.Control = this.panelControl_Comandos;
            this.layoutControlItem_Comandos.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Comandos.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Comandos.MinSize = new System.Drawing.Size(104, 30);
            this.layoutControlItem_Comandos.Name = "layoutControlItem_Comandos";
            this.layoutControlItem_Comandos.Size = new System.Drawing.Size(1160, 30);
            this.layoutControlItem_Comandos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Comandos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Comandos.TextVisible = false;

            // layoutControlItem_Itens
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1160, 396);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;

            // layoutControlItem_Totais
            this.layoutControlItem_Totais.Control = this.labelControl_Totais;
            this.layoutControlItem_Totais.Location = new System.Drawing.Point(0, 443);
            this.layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            this.layoutControlItem_Totais.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Totais.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Totais.TextVisible = false;

            // frmPre_NFe_Desdobramento
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 480);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmPre_NFe_Desdobramento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Desdobrar Item pelo Pedido de Compra";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).EndInit();
            this.panelControl_Comandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comandos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Origem;
        private DevExpress.XtraEditors.PanelControl panelControl_Comandos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Sugestao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Sugerido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vICMSST;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vIPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vPIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vCOFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_vIBSCBS;
        private DevExpress.XtraEditors.LabelControl labelControl_Totais;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comandos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Totais;
    }
}
