namespace BriveVan.Servicos.Manutencao_Contratos
{
    partial class uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas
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
            this.gridControl_Notas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Notas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Empresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Notas
            // 
            this.gridControl_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Notas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Notas.MainView = this.gridView_Notas;
            this.gridControl_Notas.Name = "gridControl_Notas";
            this.gridControl_Notas.Size = new System.Drawing.Size(1020, 374);
            this.gridControl_Notas.TabIndex = 0;
            this.gridControl_Notas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Notas});
            // 
            // gridView_Notas
            // 
            this.gridView_Notas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo,
            this.gridColumn_Emissao,
            this.gridColumn_Numero,
            this.gridColumn_Serie,
            this.gridColumn_Grupo,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Cliente,
            this.gridColumn_Filial,
            this.gridColumn_Filial_CNPJ,
            this.gridColumn_Filial_Cidade,
            this.gridColumn_Filial_UF,
            this.gridColumn_Empresa,
            this.gridColumn_Qtde,
            this.gridColumn_Valor_Unitario,
            this.gridColumn_Valor_Total,
            this.gridColumn_Mascara_Codigo,
            this.gridColumn_Mascara_Descricao});
            this.gridView_Notas.GridControl = this.gridControl_Notas;
            this.gridView_Notas.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde", this.gridColumn_Qtde, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Total", this.gridColumn_Valor_Total, "{0:N2}")});
            this.gridView_Notas.Name = "gridView_Notas";
            this.gridView_Notas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.GroupIndex = 0;
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 0;
            this.gridColumn_Tipo.Width = 170;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero", "{0} linhas")});
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 2;
            this.gridColumn_Numero.Width = 90;
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.Caption = "Série";
            this.gridColumn_Serie.FieldName = "GridCol_Serie";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.OptionsColumn.FixedWidth = true;
            this.gridColumn_Serie.Visible = true;
            this.gridColumn_Serie.VisibleIndex = 3;
            this.gridColumn_Serie.Width = 45;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "GridCol_Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 4;
            this.gridColumn_Grupo.Width = 130;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 5;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 6;
            this.gridColumn_Descricao.Width = 260;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 7;
            this.gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 8;
            this.gridColumn_Cliente.Width = 240;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 9;
            this.gridColumn_Filial.Width = 140;
            // 
            // gridColumn_Filial_CNPJ
            // 
            this.gridColumn_Filial_CNPJ.Caption = "CNPJ da Filial";
            this.gridColumn_Filial_CNPJ.FieldName = "GridCol_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.Name = "gridColumn_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_CNPJ.Width = 120;
            // 
            // gridColumn_Filial_Cidade
            // 
            this.gridColumn_Filial_Cidade.Caption = "Cidade da Filial";
            this.gridColumn_Filial_Cidade.FieldName = "GridCol_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Name = "gridColumn_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Width = 120;
            // 
            // gridColumn_Filial_UF
            // 
            this.gridColumn_Filial_UF.Caption = "UF da Filial";
            this.gridColumn_Filial_UF.FieldName = "GridCol_Filial_UF";
            this.gridColumn_Filial_UF.Name = "gridColumn_Filial_UF";
            this.gridColumn_Filial_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_UF.Width = 45;
            // 
            // gridColumn_Empresa
            // 
            this.gridColumn_Empresa.Caption = "Empresa";
            this.gridColumn_Empresa.FieldName = "GridCol_Empresa";
            this.gridColumn_Empresa.Name = "gridColumn_Empresa";
            this.gridColumn_Empresa.Width = 120;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Quantidade";
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "GridCol_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 10;
            this.gridColumn_Qtde.Width = 95;
            // 
            // gridColumn_Valor_Unitario
            // 
            this.gridColumn_Valor_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Unitario.Caption = "Valor Unitário";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatString = "{0:#,##0.00####}";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Unitario.FieldName = "GridCol_Valor_Unitario";
            this.gridColumn_Valor_Unitario.Name = "gridColumn_Valor_Unitario";
            this.gridColumn_Valor_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Unitario.Visible = true;
            this.gridColumn_Valor_Unitario.VisibleIndex = 11;
            this.gridColumn_Valor_Unitario.Width = 95;
            // 
            // gridColumn_Valor_Total
            // 
            this.gridColumn_Valor_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Total.Caption = "Valor Total";
            this.gridColumn_Valor_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Total.FieldName = "GridCol_Valor_Total";
            this.gridColumn_Valor_Total.Name = "gridColumn_Valor_Total";
            this.gridColumn_Valor_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Total.Visible = true;
            this.gridColumn_Valor_Total.VisibleIndex = 12;
            this.gridColumn_Valor_Total.Width = 105;
            // 
            // gridColumn_Mascara_Codigo
            // 
            this.gridColumn_Mascara_Codigo.Caption = "Código do Cliente";
            this.gridColumn_Mascara_Codigo.FieldName = "GridCol_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.Name = "gridColumn_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Mascara_Codigo.Width = 120;
            // 
            // gridColumn_Mascara_Descricao
            // 
            this.gridColumn_Mascara_Descricao.Caption = "Descrição do Cliente";
            this.gridColumn_Mascara_Descricao.FieldName = "GridCol_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Name = "gridColumn_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Width = 300;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1020, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(651, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Notas);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas";
            this.Size = new System.Drawing.Size(1020, 374);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
