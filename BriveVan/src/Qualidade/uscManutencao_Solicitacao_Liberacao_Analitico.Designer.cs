namespace BriveVan.Qualidade {
    partial class uscManutencao_Solicitacao_Liberacao_Analitico {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Analitico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_solbp_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_selo_docu_numb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cust_alia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_data_solicitacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_data_limite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_prioridade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_seli_orde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_prod_desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_prod_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbi_qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_seli_prod_alia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Entrega_Fabrica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_invoi_numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cust_stat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbi_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_invoi_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_solbp_selo_fkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Liberacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1239, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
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
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(1039, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Analitico
            // 
            this.gridControl_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Analitico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Analitico.MainView = this.gridView_Analitico;
            this.gridControl_Analitico.Name = "gridControl_Analitico";
            this.gridControl_Analitico.Size = new System.Drawing.Size(1239, 333);
            this.gridControl_Analitico.TabIndex = 6;
            this.gridControl_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Analitico});
            // 
            // gridView_Analitico
            // 
            this.gridView_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_solbp_id,
            this.gridColumn_selo_docu_numb,
            this.gridColumn_cust_alia,
            this.gridColumn_Situacao,
            this.gridColumn_solbp_data_solicitacao,
            this.gridColumn_solbp_data_limite,
            this.gridColumn_solbp_prioridade,
            this.gridColumn_seli_orde,
            this.gridColumn_Codigo,
            this.gridColumn_prod_desc,
            this.gridColumn_prod_unit,
            this.gridColumn_solbi_qtde,
            this.gridColumn_Valor,
            this.gridColumn_seli_prod_alia,
            this.gridColumn_Data_Entrega_Fabrica,
            this.gridColumn_Vendedor,
            this.gridColumn_invoi_numero,
            this.gridColumn_cust_stat,
            this.gridColumn_solbi_id,
            this.gridColumn_solbp_situacao,
            this.gridColumn_solbp_invoi_id,
            this.gridColumn_solbp_selo_fkey,
            this.gridColumn_Qtde_Liberacoes});
            this.gridView_Analitico.GridControl = this.gridControl_Analitico;
            this.gridView_Analitico.Name = "gridView_Analitico";
            // 
            // gridColumn_solbp_id
            // 
            this.gridColumn_solbp_id.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_solbp_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_id.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_solbp_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_id.Caption = "Solicitação";
            this.gridColumn_solbp_id.FieldName = "solbp_id";
            this.gridColumn_solbp_id.Name = "gridColumn_solbp_id";
            this.gridColumn_solbp_id.Visible = true;
            this.gridColumn_solbp_id.VisibleIndex = 0;
            this.gridColumn_solbp_id.Width = 70;
            // 
            // gridColumn_selo_docu_numb
            // 
            this.gridColumn_selo_docu_numb.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_selo_docu_numb.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_selo_docu_numb.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_selo_docu_numb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_selo_docu_numb.Caption = "Pedido";
            this.gridColumn_selo_docu_numb.FieldName = "selo_docu_numb";
            this.gridColumn_selo_docu_numb.Name = "gridColumn_selo_docu_numb";
            this.gridColumn_selo_docu_numb.Visible = true;
            this.gridColumn_selo_docu_numb.VisibleIndex = 1;
            this.gridColumn_selo_docu_numb.Width = 85;
            // 
            // gridColumn_cust_alia
            // 
            this.gridColumn_cust_alia.Caption = "Cliente";
            this.gridColumn_cust_alia.FieldName = "cust_alia";
            this.gridColumn_cust_alia.Name = "gridColumn_cust_alia";
            this.gridColumn_cust_alia.Visible = true;
            this.gridColumn_cust_alia.VisibleIndex = 2;
            this.gridColumn_cust_alia.Width = 180;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 3;
            this.gridColumn_Situacao.Width = 93;
            // 
            // gridColumn_solbp_data_solicitacao
            // 
            this.gridColumn_solbp_data_solicitacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_solbp_data_solicitacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_data_solicitacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_solbp_data_solicitacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_data_solicitacao.Caption = "Solicitado Em";
            this.gridColumn_solbp_data_solicitacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_solbp_data_solicitacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_solbp_data_solicitacao.FieldName = "solbp_data_solicitacao";
            this.gridColumn_solbp_data_solicitacao.Name = "gridColumn_solbp_data_solicitacao";
            this.gridColumn_solbp_data_solicitacao.Visible = true;
            this.gridColumn_solbp_data_solicitacao.VisibleIndex = 4;
            this.gridColumn_solbp_data_solicitacao.Width = 100;
            // 
            // gridColumn_solbp_data_limite
            // 
            this.gridColumn_solbp_data_limite.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_solbp_data_limite.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_data_limite.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_solbp_data_limite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_data_limite.Caption = "Data Limite";
            this.gridColumn_solbp_data_limite.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_solbp_data_limite.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_solbp_data_limite.FieldName = "solbp_data_limite";
            this.gridColumn_solbp_data_limite.Name = "gridColumn_solbp_data_limite";
            this.gridColumn_solbp_data_limite.Visible = true;
            this.gridColumn_solbp_data_limite.VisibleIndex = 5;
            this.gridColumn_solbp_data_limite.Width = 85;
            // 
            // gridColumn_solbp_prioridade
            // 
            this.gridColumn_solbp_prioridade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_solbp_prioridade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_prioridade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_solbp_prioridade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_solbp_prioridade.Caption = "Prioridade";
            this.gridColumn_solbp_prioridade.FieldName = "solbp_prioridade";
            this.gridColumn_solbp_prioridade.Name = "gridColumn_solbp_prioridade";
            this.gridColumn_solbp_prioridade.Width = 70;
            // 
            // gridColumn_seli_orde
            // 
            this.gridColumn_seli_orde.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_seli_orde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_seli_orde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_seli_orde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_seli_orde.Caption = "Item";
            this.gridColumn_seli_orde.FieldName = "seli_orde";
            this.gridColumn_seli_orde.Name = "gridColumn_seli_orde";
            this.gridColumn_seli_orde.Visible = true;
            this.gridColumn_seli_orde.VisibleIndex = 6;
            this.gridColumn_seli_orde.Width = 42;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 7;
            this.gridColumn_Codigo.Width = 100;
            // 
            // gridColumn_prod_desc
            // 
            this.gridColumn_prod_desc.Caption = "Descrição";
            this.gridColumn_prod_desc.FieldName = "prod_desc";
            this.gridColumn_prod_desc.Name = "gridColumn_prod_desc";
            this.gridColumn_prod_desc.Visible = true;
            this.gridColumn_prod_desc.VisibleIndex = 8;
            this.gridColumn_prod_desc.Width = 250;
            // 
            // gridColumn_prod_unit
            // 
            this.gridColumn_prod_unit.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_prod_unit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_prod_unit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_prod_unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_prod_unit.Caption = "UN";
            this.gridColumn_prod_unit.FieldName = "prod_unit";
            this.gridColumn_prod_unit.Name = "gridColumn_prod_unit";
            this.gridColumn_prod_unit.Visible = true;
            this.gridColumn_prod_unit.VisibleIndex = 9;
            this.gridColumn_prod_unit.Width = 35;
            // 
            // gridColumn_solbi_qtde
            // 
            this.gridColumn_solbi_qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_solbi_qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_solbi_qtde.Caption = "Quantidade";
            this.gridColumn_solbi_qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_solbi_qtde.FieldName = "solbi_qtde";
            this.gridColumn_solbi_qtde.Name = "gridColumn_solbi_qtde";
            this.gridColumn_solbi_qtde.Visible = true;
            this.gridColumn_solbi_qtde.VisibleIndex = 10;
            this.gridColumn_solbi_qtde.Width = 80;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 11;
            this.gridColumn_Valor.Width = 110;
            // 
            // gridColumn_seli_prod_alia
            // 
            this.gridColumn_seli_prod_alia.Caption = "Apelido";
            this.gridColumn_seli_prod_alia.FieldName = "seli_prod_alia";
            this.gridColumn_seli_prod_alia.Name = "gridColumn_seli_prod_alia";
            this.gridColumn_seli_prod_alia.Visible = true;
            this.gridColumn_seli_prod_alia.VisibleIndex = 12;
            this.gridColumn_seli_prod_alia.Width = 200;
            // 
            // gridColumn_Data_Entrega_Fabrica
            // 
            this.gridColumn_Data_Entrega_Fabrica.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega_Fabrica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega_Fabrica.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega_Fabrica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega_Fabrica.Caption = "Entrega Fábrica";
            this.gridColumn_Data_Entrega_Fabrica.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Entrega_Fabrica.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Entrega_Fabrica.FieldName = "Data_Entrega_Fabrica";
            this.gridColumn_Data_Entrega_Fabrica.Name = "gridColumn_Data_Entrega_Fabrica";
            this.gridColumn_Data_Entrega_Fabrica.Visible = true;
            this.gridColumn_Data_Entrega_Fabrica.VisibleIndex = 13;
            this.gridColumn_Data_Entrega_Fabrica.Width = 90;
            // 
            // gridColumn_Vendedor
            // 
            this.gridColumn_Vendedor.Caption = "Vendedor";
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.Width = 120;
            // 
            // gridColumn_invoi_numero
            // 
            this.gridColumn_invoi_numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_invoi_numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_invoi_numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_invoi_numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_invoi_numero.Caption = "Invoice";
            this.gridColumn_invoi_numero.FieldName = "invoi_numero";
            this.gridColumn_invoi_numero.Name = "gridColumn_invoi_numero";
            this.gridColumn_invoi_numero.Width = 70;
            // 
            // gridColumn_cust_stat
            // 
            this.gridColumn_cust_stat.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_cust_stat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_cust_stat.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_cust_stat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_cust_stat.Caption = "UF";
            this.gridColumn_cust_stat.FieldName = "cust_stat";
            this.gridColumn_cust_stat.Name = "gridColumn_cust_stat";
            this.gridColumn_cust_stat.Width = 45;
            // 
            // gridColumn_solbi_id
            // 
            this.gridColumn_solbi_id.Caption = "solbi_id";
            this.gridColumn_solbi_id.FieldName = "solbi_id";
            this.gridColumn_solbi_id.Name = "gridColumn_solbi_id";
            this.gridColumn_solbi_id.Width = 60;
            // 
            // gridColumn_solbp_situacao
            // 
            this.gridColumn_solbp_situacao.Caption = "solbp_situacao";
            this.gridColumn_solbp_situacao.FieldName = "solbp_situacao";
            this.gridColumn_solbp_situacao.Name = "gridColumn_solbp_situacao";
            this.gridColumn_solbp_situacao.Width = 60;
            // 
            // gridColumn_solbp_invoi_id
            // 
            this.gridColumn_solbp_invoi_id.Caption = "solbp_invoi_id";
            this.gridColumn_solbp_invoi_id.FieldName = "solbp_invoi_id";
            this.gridColumn_solbp_invoi_id.Name = "gridColumn_solbp_invoi_id";
            this.gridColumn_solbp_invoi_id.Width = 60;
            // 
            // gridColumn_solbp_selo_fkey
            // 
            this.gridColumn_solbp_selo_fkey.Caption = "solbp_selo_fkey";
            this.gridColumn_solbp_selo_fkey.FieldName = "solbp_selo_fkey";
            this.gridColumn_solbp_selo_fkey.Name = "gridColumn_solbp_selo_fkey";
            this.gridColumn_solbp_selo_fkey.Width = 60;
            // 
            // gridColumn_Qtde_Liberacoes
            // 
            this.gridColumn_Qtde_Liberacoes.Caption = "Qtde_Liberacoes";
            this.gridColumn_Qtde_Liberacoes.FieldName = "Qtde_Liberacoes";
            this.gridColumn_Qtde_Liberacoes.Name = "gridColumn_Qtde_Liberacoes";
            this.gridColumn_Qtde_Liberacoes.Width = 60;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1239, 96);
            this.xtraUserControl_Filtros.TabIndex = 1;
            // 
            // uscManutencao_Solicitacao_Liberacao_Analitico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Analitico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Solicitacao_Liberacao_Analitico";
            this.Size = new System.Drawing.Size(1239, 465);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Analitico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Analitico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_selo_docu_numb;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_cust_alia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_data_solicitacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_data_limite;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_prioridade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_seli_orde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_prod_desc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_prod_unit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbi_qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_seli_prod_alia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrega_Fabrica;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_invoi_numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_cust_stat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbi_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_invoi_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_solbp_selo_fkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Liberacoes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
    }
}
