namespace BriveVan.Faturamento.Caixa.Movimentos
{
    partial class uscMovimentos_Caixa_Conta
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Extrato_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Resumo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Resumo_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resumo_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Extrato);
            this.layoutControl1.Controls.Add(this.gridControl_Resumo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 520);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Location = new System.Drawing.Point(4, 22);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.Size = new System.Drawing.Size(892, 275);
            this.gridControl_Extrato.TabIndex = 1;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Extrato_Data,
            this.gridColumn_Extrato_Conta,
            this.gridColumn_Extrato_Documento,
            this.gridColumn_Extrato_Historico,
            this.gridColumn_Extrato_Credito,
            this.gridColumn_Extrato_Debito,
            this.gridColumn_Extrato_Saldo});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            this.gridView_Extrato.OptionsView.ColumnAutoWidth = false;
            this.gridView_Extrato.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Extrato_Data
            // 
            this.gridColumn_Extrato_Data.Caption = "Data";
            this.gridColumn_Extrato_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Extrato_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Extrato_Data.FieldName = "GridCol_Data";
            this.gridColumn_Extrato_Data.Name = "gridColumn_Extrato_Data";
            this.gridColumn_Extrato_Data.Visible = true;
            this.gridColumn_Extrato_Data.VisibleIndex = 0;
            this.gridColumn_Extrato_Data.Width = 110;
            // 
            // gridColumn_Extrato_Conta
            // 
            this.gridColumn_Extrato_Conta.Caption = "Conta";
            this.gridColumn_Extrato_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Extrato_Conta.Name = "gridColumn_Extrato_Conta";
            this.gridColumn_Extrato_Conta.Visible = true;
            this.gridColumn_Extrato_Conta.VisibleIndex = 1;
            this.gridColumn_Extrato_Conta.Width = 90;
            // 
            // gridColumn_Extrato_Documento
            // 
            this.gridColumn_Extrato_Documento.Caption = "Documento";
            this.gridColumn_Extrato_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Extrato_Documento.Name = "gridColumn_Extrato_Documento";
            this.gridColumn_Extrato_Documento.Visible = true;
            this.gridColumn_Extrato_Documento.VisibleIndex = 2;
            this.gridColumn_Extrato_Documento.Width = 110;
            // 
            // gridColumn_Extrato_Historico
            // 
            this.gridColumn_Extrato_Historico.Caption = "Histórico";
            this.gridColumn_Extrato_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Extrato_Historico.Name = "gridColumn_Extrato_Historico";
            this.gridColumn_Extrato_Historico.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Historico", "{0} Registros encontrados")});
            this.gridColumn_Extrato_Historico.Visible = true;
            this.gridColumn_Extrato_Historico.VisibleIndex = 3;
            this.gridColumn_Extrato_Historico.Width = 320;
            // 
            // gridColumn_Extrato_Credito
            // 
            this.gridColumn_Extrato_Credito.Caption = "Crédito";
            this.gridColumn_Extrato_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Extrato_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Extrato_Credito.FieldName = "GridCol_Credito";
            this.gridColumn_Extrato_Credito.Name = "gridColumn_Extrato_Credito";
            this.gridColumn_Extrato_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Credito", "{0:N2}")});
            this.gridColumn_Extrato_Credito.Visible = true;
            this.gridColumn_Extrato_Credito.VisibleIndex = 4;
            this.gridColumn_Extrato_Credito.Width = 100;
            // 
            // gridColumn_Extrato_Debito
            // 
            this.gridColumn_Extrato_Debito.Caption = "Débito";
            this.gridColumn_Extrato_Debito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Extrato_Debito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Extrato_Debito.FieldName = "GridCol_Debito";
            this.gridColumn_Extrato_Debito.Name = "gridColumn_Extrato_Debito";
            this.gridColumn_Extrato_Debito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Debito", "{0:N2}")});
            this.gridColumn_Extrato_Debito.Visible = true;
            this.gridColumn_Extrato_Debito.VisibleIndex = 5;
            this.gridColumn_Extrato_Debito.Width = 100;
            // 
            // gridColumn_Extrato_Saldo
            // 
            this.gridColumn_Extrato_Saldo.Caption = "Saldo";
            this.gridColumn_Extrato_Saldo.DisplayFormat.FormatString = "N2";
            this.gridColumn_Extrato_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Extrato_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Extrato_Saldo.Name = "gridColumn_Extrato_Saldo";
            this.gridColumn_Extrato_Saldo.Visible = true;
            this.gridColumn_Extrato_Saldo.VisibleIndex = 6;
            this.gridColumn_Extrato_Saldo.Width = 100;
            // 
            // gridControl_Resumo
            // 
            this.gridControl_Resumo.Location = new System.Drawing.Point(4, 329);
            this.gridControl_Resumo.MainView = this.gridView_Resumo;
            this.gridControl_Resumo.Name = "gridControl_Resumo";
            this.gridControl_Resumo.Size = new System.Drawing.Size(892, 187);
            this.gridControl_Resumo.TabIndex = 2;
            this.gridControl_Resumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resumo});
            // 
            // gridView_Resumo
            // 
            this.gridView_Resumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Resumo_Tipo,
            this.gridColumn_Resumo_Valor});
            this.gridView_Resumo.GridControl = this.gridControl_Resumo;
            this.gridView_Resumo.Name = "gridView_Resumo";
            this.gridView_Resumo.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Resumo_Tipo
            // 
            this.gridColumn_Resumo_Tipo.Caption = "Forma de Pagamento";
            this.gridColumn_Resumo_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Resumo_Tipo.Name = "gridColumn_Resumo_Tipo";
            this.gridColumn_Resumo_Tipo.Visible = true;
            this.gridColumn_Resumo_Tipo.VisibleIndex = 0;
            this.gridColumn_Resumo_Tipo.Width = 400;
            // 
            // gridColumn_Resumo_Valor
            // 
            this.gridColumn_Resumo_Valor.Caption = "Valor";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resumo_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Resumo_Valor.Name = "gridColumn_Resumo_Valor";
            this.gridColumn_Resumo_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Resumo_Valor.Visible = true;
            this.gridColumn_Resumo_Valor.VisibleIndex = 1;
            this.gridColumn_Resumo_Valor.Width = 150;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Extrato,
            this.splitterItem1,
            this.layoutControlItem_Resumo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Extrato
            // 
            this.layoutControlItem_Extrato.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Extrato.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Extrato.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem_Extrato.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem_Extrato.Control = this.gridControl_Extrato;
            this.layoutControlItem_Extrato.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Extrato.Name = "layoutControlItem_Extrato";
            this.layoutControlItem_Extrato.Size = new System.Drawing.Size(896, 297);
            this.layoutControlItem_Extrato.Text = "Extrato da conta caixa";
            this.layoutControlItem_Extrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Extrato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Extrato.TextSize = new System.Drawing.Size(127, 13);
            this.layoutControlItem_Extrato.TextToControlDistance = 5;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 297);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(896, 10);
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Resumo.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Resumo.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem_Resumo.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem_Resumo.Control = this.gridControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 307);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(896, 209);
            this.layoutControlItem_Resumo.Text = "Resumo por forma de pagamento";
            this.layoutControlItem_Resumo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Resumo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Resumo.TextSize = new System.Drawing.Size(190, 13);
            this.layoutControlItem_Resumo.TextToControlDistance = 5;
            // 
            // uscMovimentos_Caixa_Conta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscMovimentos_Caixa_Conta";
            this.Size = new System.Drawing.Size(900, 520);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Saldo;
        private DevExpress.XtraGrid.GridControl gridControl_Resumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resumo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Extrato;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
    }
}
