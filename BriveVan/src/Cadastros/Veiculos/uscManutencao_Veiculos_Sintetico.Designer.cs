namespace BriveVan.Cadastros.Veiculos
{
    public partial class uscManutencao_Veiculos_Sintetico : global::System.Windows.Forms.UserControl
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new global::DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new global::BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new global::DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Placa = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UF = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colaborador = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Centro_Custo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_KM = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Ultimo_KM = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inativo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Marca = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modelo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posse = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new global::DevExpress.XtraGrid.Columns.GridColumn();

            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new global::System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new global::System.Drawing.Size(1000, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new global::System.Drawing.Point(631, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new global::System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new global::System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new global::System.Drawing.Size(1000, 334);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Tipo,
            this.gridColumn_Marca,
            this.gridColumn_Modelo,
            this.gridColumn_Placa,
            this.gridColumn_UF,
            this.gridColumn_Posse,
            this.gridColumn_Colaborador,
            this.gridColumn_Centro_Custo,
            this.gridColumn_Ultimo_KM,
            this.gridColumn_Unidade,
            this.gridColumn_Data_Ultimo_KM,
            this.gridColumn_Inativo});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 260;
            // 
            // gridColumn_Placa
            // 
            this.gridColumn_Placa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Placa.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Placa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Placa.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Placa.Caption = "Placa";
            this.gridColumn_Placa.FieldName = "GridCol_Placa";
            this.gridColumn_Placa.Name = "gridColumn_Placa";
            this.gridColumn_Placa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Placa.Visible = true;
            this.gridColumn_Placa.VisibleIndex = 5;
            this.gridColumn_Placa.Width = 80;
            // 
            // gridColumn_UF
            // 
            this.gridColumn_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.Caption = "UF";
            this.gridColumn_UF.FieldName = "GridCol_UF";
            this.gridColumn_UF.Name = "gridColumn_UF";
            this.gridColumn_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_UF.Visible = true;
            this.gridColumn_UF.VisibleIndex = 6;
            this.gridColumn_UF.Width = 40;
            // 
            // gridColumn_Colaborador
            // 
            this.gridColumn_Colaborador.Caption = "Em uso por";
            this.gridColumn_Colaborador.FieldName = "GridCol_Colaborador";
            this.gridColumn_Colaborador.Name = "gridColumn_Colaborador";
            this.gridColumn_Colaborador.Visible = true;
            this.gridColumn_Colaborador.VisibleIndex = 8;
            this.gridColumn_Colaborador.Width = 180;
            // 
            // gridColumn_Centro_Custo
            // 
            this.gridColumn_Centro_Custo.Caption = "Centro de Custo";
            this.gridColumn_Centro_Custo.FieldName = "GridCol_Centro_Custo";
            this.gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            this.gridColumn_Centro_Custo.Visible = true;
            this.gridColumn_Centro_Custo.VisibleIndex = 9;
            this.gridColumn_Centro_Custo.Width = 180;
            // 
            // gridColumn_Ultimo_KM
            // 
            this.gridColumn_Ultimo_KM.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_KM.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_KM.Caption = "Última leitura";
            this.gridColumn_Ultimo_KM.DisplayFormat.FormatString = "n0";
            this.gridColumn_Ultimo_KM.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ultimo_KM.FieldName = "GridCol_Ultimo_KM";
            this.gridColumn_Ultimo_KM.Name = "gridColumn_Ultimo_KM";
            this.gridColumn_Ultimo_KM.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_KM.Visible = true;
            this.gridColumn_Ultimo_KM.VisibleIndex = 10;
            this.gridColumn_Ultimo_KM.Width = 80;
            // 
            // gridColumn_Data_Ultimo_KM
            // 
            this.gridColumn_Data_Ultimo_KM.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Ultimo_KM.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Ultimo_KM.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Ultimo_KM.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Ultimo_KM.Caption = "Data da última leitura";
            this.gridColumn_Data_Ultimo_KM.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Ultimo_KM.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Ultimo_KM.FieldName = "GridCol_Data_Ultimo_KM";
            this.gridColumn_Data_Ultimo_KM.Name = "gridColumn_Data_Ultimo_KM";
            this.gridColumn_Data_Ultimo_KM.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Ultimo_KM.Visible = true;
            this.gridColumn_Data_Ultimo_KM.VisibleIndex = 12;
            this.gridColumn_Data_Ultimo_KM.Width = 90;
            // 
            // gridColumn_Inativo
            // 
            this.gridColumn_Inativo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Inativo.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inativo.Caption = "Inativo";
            this.gridColumn_Inativo.FieldName = "GridCol_Inativo";
            this.gridColumn_Inativo.Name = "gridColumn_Inativo";
            this.gridColumn_Inativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Inativo.Visible = true;
            this.gridColumn_Inativo.VisibleIndex = 13;
            this.gridColumn_Inativo.Width = 60;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 2;
            this.gridColumn_Tipo.Width = 110;
            // 
            // gridColumn_Marca
            // 
            this.gridColumn_Marca.Caption = "Marca";
            this.gridColumn_Marca.FieldName = "GridCol_Marca";
            this.gridColumn_Marca.Name = "gridColumn_Marca";
            this.gridColumn_Marca.Visible = true;
            this.gridColumn_Marca.VisibleIndex = 3;
            this.gridColumn_Marca.Width = 110;
            // 
            // gridColumn_Modelo
            // 
            this.gridColumn_Modelo.Caption = "Modelo";
            this.gridColumn_Modelo.FieldName = "GridCol_Modelo";
            this.gridColumn_Modelo.Name = "gridColumn_Modelo";
            this.gridColumn_Modelo.Visible = true;
            this.gridColumn_Modelo.VisibleIndex = 4;
            this.gridColumn_Modelo.Width = 110;
            // 
            // gridColumn_Posse
            // 
            this.gridColumn_Posse.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Posse.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Posse.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Posse.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Posse.Caption = "Posse";
            this.gridColumn_Posse.FieldName = "GridCol_Posse";
            this.gridColumn_Posse.Name = "gridColumn_Posse";
            this.gridColumn_Posse.OptionsColumn.FixedWidth = true;
            this.gridColumn_Posse.Visible = true;
            this.gridColumn_Posse.VisibleIndex = 7;
            this.gridColumn_Posse.Width = 70;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "Unid.";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 11;
            this.gridColumn_Unidade.Width = 45;
            // 
            // uscManutencao_Veiculos_Sintetico
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Veiculos_Sintetico";
            this.Size = new global::System.Drawing.Size(1000, 370);

            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }

        private global::DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private global::BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private global::DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Placa;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_UF;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colaborador;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Centro_Custo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_KM;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Ultimo_KM;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Marca;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modelo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posse;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
    }
}
