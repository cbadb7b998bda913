using DevExpress.XtraEditors;

using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraLayout;

using System;

using System.Windows.Forms;



namespace BriveVan.Financeiro.DDA
{
    public partial class frmBoletos_DDA_Vincular: XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Boleto;
        private DevExpress.XtraEditors.LabelControl labelControl_Boleto;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Todos_Fornecedores;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Boleto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Todos_Fornecedores;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mesmo_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Barras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_No_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Outro_Boleto;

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
            this.layoutControl_Boleto = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Boleto = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Todos_Fornecedores = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Boleto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Todos_Fornecedores = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulo_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mesmo_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Barras = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_No_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Outro_Boleto = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Boleto)).BeginInit();
            this.layoutControl_Boleto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Todos_Fornecedores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Todos_Fornecedores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Boleto
            // 
            this.layoutControl_Boleto.Controls.Add(this.labelControl_Boleto);
            this.layoutControl_Boleto.Controls.Add(this.checkEdit_Todos_Fornecedores);
            this.layoutControl_Boleto.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Boleto.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Boleto.Name = "layoutControl_Boleto";
            this.layoutControl_Boleto.Root = this.Root;
            this.layoutControl_Boleto.Size = new System.Drawing.Size(1000, 92);
            this.layoutControl_Boleto.TabIndex = 0;
            this.layoutControl_Boleto.Text = "layoutControl_Boleto";
            // 
            // labelControl_Boleto
            // 
            this.labelControl_Boleto.Appearance.Options.UseTextOptions = true;
            this.labelControl_Boleto.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Boleto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Boleto.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Boleto.Name = "labelControl_Boleto";
            this.labelControl_Boleto.Size = new System.Drawing.Size(976, 44);
            this.labelControl_Boleto.StyleController = this.layoutControl_Boleto;
            this.labelControl_Boleto.TabIndex = 0;
            // 
            // checkEdit_Todos_Fornecedores
            // 
            this.checkEdit_Todos_Fornecedores.Location = new System.Drawing.Point(12, 60);
            this.checkEdit_Todos_Fornecedores.Name = "checkEdit_Todos_Fornecedores";
            this.checkEdit_Todos_Fornecedores.Properties.Caption = "Mostrar títulos de todos os fornecedores (o título pode estar lançado em outro fornecedor)";
            this.checkEdit_Todos_Fornecedores.Size = new System.Drawing.Size(976, 20);
            this.checkEdit_Todos_Fornecedores.StyleController = this.layoutControl_Boleto;
            this.checkEdit_Todos_Fornecedores.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Boleto,
            this.layoutControlItem_Todos_Fornecedores});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1000, 92);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Boleto
            // 
            this.layoutControlItem_Boleto.Control = this.labelControl_Boleto;
            this.layoutControlItem_Boleto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Boleto.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem_Boleto.MinSize = new System.Drawing.Size(100, 48);
            this.layoutControlItem_Boleto.Name = "layoutControlItem_Boleto";
            this.layoutControlItem_Boleto.Size = new System.Drawing.Size(980, 48);
            this.layoutControlItem_Boleto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Boleto.TextVisible = false;
            // 
            // layoutControlItem_Todos_Fornecedores
            // 
            this.layoutControlItem_Todos_Fornecedores.Control = this.checkEdit_Todos_Fornecedores;
            this.layoutControlItem_Todos_Fornecedores.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Todos_Fornecedores.Name = "layoutControlItem_Todos_Fornecedores";
            this.layoutControlItem_Todos_Fornecedores.Size = new System.Drawing.Size(980, 24);
            this.layoutControlItem_Todos_Fornecedores.TextVisible = false;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 92);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(1000, 408);
            this.gridControl_Titulos.TabIndex = 1;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulo_ID,
            this.gridColumn_Titulo_Pkey,
            this.gridColumn_Documento,
            this.gridColumn_Filial,
            this.gridColumn_Fornecedor,
            this.gridColumn_Fornecedor_Documento,
            this.gridColumn_Saldo,
            this.gridColumn_Vencimento,
            this.gridColumn_Diferenca_Valor,
            this.gridColumn_Diferenca_Dias,
            this.gridColumn_Mesmo_Fornecedor,
            this.gridColumn_Codigo_Barras,
            this.gridColumn_No_Banco,
            this.gridColumn_Outro_Boleto});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Titulo_ID
            // 
            this.gridColumn_Titulo_ID.Caption = "ID do Título";
            this.gridColumn_Titulo_ID.FieldName = "GridCol_Titulo_ID";
            this.gridColumn_Titulo_ID.Name = "gridColumn_Titulo_ID";
            // 
            // gridColumn_Titulo_Pkey
            // 
            this.gridColumn_Titulo_Pkey.Caption = "Chave do Título";
            this.gridColumn_Titulo_Pkey.FieldName = "GridCol_Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.Name = "gridColumn_Titulo_Pkey";
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Título";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 0;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 1;
            this.gridColumn_Filial.Width = 45;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "GridCol_Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 2;
            this.gridColumn_Fornecedor.Width = 230;
            // 
            // gridColumn_Fornecedor_Documento
            // 
            this.gridColumn_Fornecedor_Documento.Caption = "CNPJ/CPF do Fornecedor";
            this.gridColumn_Fornecedor_Documento.FieldName = "GridCol_Fornecedor_Documento";
            this.gridColumn_Fornecedor_Documento.Name = "gridColumn_Fornecedor_Documento";
            this.gridColumn_Fornecedor_Documento.Visible = true;
            this.gridColumn_Fornecedor_Documento.VisibleIndex = 3;
            this.gridColumn_Fornecedor_Documento.Width = 120;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "C2";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 4;
            this.gridColumn_Saldo.Width = 100;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "d";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 5;
            this.gridColumn_Vencimento.Width = 85;
            // 
            // gridColumn_Diferenca_Valor
            // 
            this.gridColumn_Diferenca_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Valor.Caption = "Saldo Menos Boleto";
            this.gridColumn_Diferenca_Valor.DisplayFormat.FormatString = "C2";
            this.gridColumn_Diferenca_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Valor.FieldName = "GridCol_Diferenca_Valor";
            this.gridColumn_Diferenca_Valor.Name = "gridColumn_Diferenca_Valor";
            this.gridColumn_Diferenca_Valor.Visible = true;
            this.gridColumn_Diferenca_Valor.VisibleIndex = 6;
            this.gridColumn_Diferenca_Valor.Width = 100;
            // 
            // gridColumn_Diferenca_Dias
            // 
            this.gridColumn_Diferenca_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Dias.Caption = "Dias do Boleto";
            this.gridColumn_Diferenca_Dias.FieldName = "GridCol_Diferenca_Dias";
            this.gridColumn_Diferenca_Dias.Name = "gridColumn_Diferenca_Dias";
            this.gridColumn_Diferenca_Dias.Visible = true;
            this.gridColumn_Diferenca_Dias.VisibleIndex = 7;
            this.gridColumn_Diferenca_Dias.Width = 70;
            // 
            // gridColumn_Mesmo_Fornecedor
            // 
            this.gridColumn_Mesmo_Fornecedor.Caption = "Emitente é o Fornecedor";
            this.gridColumn_Mesmo_Fornecedor.FieldName = "GridCol_Mesmo_Fornecedor";
            this.gridColumn_Mesmo_Fornecedor.Name = "gridColumn_Mesmo_Fornecedor";
            this.gridColumn_Mesmo_Fornecedor.Visible = true;
            this.gridColumn_Mesmo_Fornecedor.VisibleIndex = 8;
            this.gridColumn_Mesmo_Fornecedor.Width = 85;
            // 
            // gridColumn_Codigo_Barras
            // 
            this.gridColumn_Codigo_Barras.Caption = "Código de Barras no Título";
            this.gridColumn_Codigo_Barras.FieldName = "GridCol_Codigo_Barras";
            this.gridColumn_Codigo_Barras.Name = "gridColumn_Codigo_Barras";
            this.gridColumn_Codigo_Barras.Visible = true;
            this.gridColumn_Codigo_Barras.VisibleIndex = 9;
            this.gridColumn_Codigo_Barras.Width = 290;
            // 
            // gridColumn_No_Banco
            // 
            this.gridColumn_No_Banco.Caption = "Enviado ao Banco";
            this.gridColumn_No_Banco.FieldName = "GridCol_No_Banco";
            this.gridColumn_No_Banco.Name = "gridColumn_No_Banco";
            this.gridColumn_No_Banco.Visible = true;
            this.gridColumn_No_Banco.VisibleIndex = 10;
            this.gridColumn_No_Banco.Width = 70;
            // 
            // gridColumn_Outro_Boleto
            // 
            this.gridColumn_Outro_Boleto.Caption = "Tem Outro Boleto";
            this.gridColumn_Outro_Boleto.FieldName = "GridCol_Outro_Boleto";
            this.gridColumn_Outro_Boleto.Name = "gridColumn_Outro_Boleto";
            this.gridColumn_Outro_Boleto.Visible = true;
            this.gridColumn_Outro_Boleto.VisibleIndex = 11;
            this.gridColumn_Outro_Boleto.Width = 70;
            // 
            // frmBoletos_DDA_Vincular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.gridControl_Titulos);
            this.Controls.Add(this.layoutControl_Boleto);
            this.Name = "frmBoletos_DDA_Vincular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vincular Boleto ao Título";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Boleto)).EndInit();
            this.layoutControl_Boleto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Todos_Fornecedores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Todos_Fornecedores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
