namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class uscManutencao_Faturamento_Notas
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Faturamento_Notas));
            this.gridColumn_Situacao_Sistema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl_Parcelas = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Parcelas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Parcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Parcela_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Tipo_Data = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Caixa = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao_Sistema_Btn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.labelControl_Toast = new DevExpress.XtraEditors.LabelControl();
            this.uscFaturamento_Observacoes = new uscFaturamento_Observacoes();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parcelas)).BeginInit();
            this.groupControl_Parcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Situacao_Sistema
            // 
            this.gridColumn_Situacao_Sistema.Caption = "Situação no Sistema";
            this.gridColumn_Situacao_Sistema.FieldName = "GridCol_Situacao_Sistema";
            this.gridColumn_Situacao_Sistema.Name = "gridColumn_Situacao_Sistema";
            this.gridColumn_Situacao_Sistema.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao_Sistema.Visible = true;
            this.gridColumn_Situacao_Sistema.VisibleIndex = 7;
            this.gridColumn_Situacao_Sistema.Width = 160;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Parcelas);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1111, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1210, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1111, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1210, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl_Parcelas
            // 
            this.groupControl_Parcelas.Controls.Add(this.gridControl_Parcelas);
            this.groupControl_Parcelas.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl_Parcelas.Location = new System.Drawing.Point(533, 0);
            this.groupControl_Parcelas.Name = "groupControl_Parcelas";
            this.groupControl_Parcelas.Size = new System.Drawing.Size(578, 92);
            this.groupControl_Parcelas.TabIndex = 1;
            this.groupControl_Parcelas.Text = "Parcelas do Pedido (duplo clique para alterar)";
            this.groupControl_Parcelas.Visible = false;
            // 
            // gridControl_Parcelas
            // 
            this.gridControl_Parcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Parcelas.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Parcelas.MainView = this.gridView_Parcelas;
            this.gridControl_Parcelas.Name = "gridControl_Parcelas";
            this.gridControl_Parcelas.Size = new System.Drawing.Size(574, 67);
            this.gridControl_Parcelas.TabIndex = 0;
            this.gridControl_Parcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parcelas});
            // 
            // gridView_Parcelas
            // 
            this.gridView_Parcelas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Parcela_Numero,
            this.gridColumn_Parcela_Vencimento,
            this.gridColumn_Parcela_Dias,
            this.gridColumn_Parcela_Valor,
            this.gridColumn_Parcela_Tipo,
            this.gridColumn_Parcela_Aviso});
            this.gridView_Parcelas.GridControl = this.gridControl_Parcelas;
            this.gridView_Parcelas.Name = "gridView_Parcelas";
            // 
            // gridColumn_Parcela_Numero
            // 
            this.gridColumn_Parcela_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Numero.Caption = "Parc";
            this.gridColumn_Parcela_Numero.FieldName = "Numero";
            this.gridColumn_Parcela_Numero.Name = "gridColumn_Parcela_Numero";
            this.gridColumn_Parcela_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parcela_Numero.Visible = true;
            this.gridColumn_Parcela_Numero.VisibleIndex = 0;
            this.gridColumn_Parcela_Numero.Width = 45;
            // 
            // gridColumn_Parcela_Vencimento
            // 
            this.gridColumn_Parcela_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Vencimento.Caption = "Vencimento";
            this.gridColumn_Parcela_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Parcela_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Parcela_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Parcela_Vencimento.Name = "gridColumn_Parcela_Vencimento";
            this.gridColumn_Parcela_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parcela_Vencimento.Visible = true;
            this.gridColumn_Parcela_Vencimento.VisibleIndex = 1;
            // 
            // gridColumn_Parcela_Dias
            // 
            this.gridColumn_Parcela_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela_Dias.Caption = "Dias";
            this.gridColumn_Parcela_Dias.FieldName = "Dias_Ate_Vencimento";
            this.gridColumn_Parcela_Dias.Name = "gridColumn_Parcela_Dias";
            this.gridColumn_Parcela_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parcela_Dias.Visible = true;
            this.gridColumn_Parcela_Dias.VisibleIndex = 2;
            this.gridColumn_Parcela_Dias.Width = 45;
            // 
            // gridColumn_Parcela_Valor
            // 
            this.gridColumn_Parcela_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Parcela_Valor.Caption = "Valor";
            this.gridColumn_Parcela_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Parcela_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Parcela_Valor.FieldName = "Valor";
            this.gridColumn_Parcela_Valor.Name = "gridColumn_Parcela_Valor";
            this.gridColumn_Parcela_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parcela_Valor.Visible = true;
            this.gridColumn_Parcela_Valor.VisibleIndex = 3;
            this.gridColumn_Parcela_Valor.Width = 80;
            // 
            // gridColumn_Parcela_Tipo
            // 
            this.gridColumn_Parcela_Tipo.Caption = "Tipo de Pagamento";
            this.gridColumn_Parcela_Tipo.FieldName = "Tipo_Pagamento";
            this.gridColumn_Parcela_Tipo.Name = "gridColumn_Parcela_Tipo";
            this.gridColumn_Parcela_Tipo.Visible = true;
            this.gridColumn_Parcela_Tipo.VisibleIndex = 4;
            this.gridColumn_Parcela_Tipo.Width = 107;
            // 
            // gridColumn_Parcela_Aviso
            // 
            this.gridColumn_Parcela_Aviso.Caption = "Observação";
            this.gridColumn_Parcela_Aviso.FieldName = "Aviso";
            this.gridColumn_Parcela_Aviso.Name = "gridColumn_Parcela_Aviso";
            this.gridColumn_Parcela_Aviso.Visible = true;
            this.gridColumn_Parcela_Aviso.VisibleIndex = 5;
            this.gridColumn_Parcela_Aviso.Width = 182;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup_Tipo_Data);
            this.groupControl1.Controls.Add(this.caltarixPeriodo);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(400, 76);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Período";
            // 
            // radioGroup_Tipo_Data
            // 
            this.radioGroup_Tipo_Data.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Tipo_Data.EditValue = "EMISSAO";
            this.radioGroup_Tipo_Data.Location = new System.Drawing.Point(2, 23);
            this.radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
            this.radioGroup_Tipo_Data.Properties.Columns = 1;
            this.radioGroup_Tipo_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PROGRAMADO", "Faturamento Programado")});
            this.radioGroup_Tipo_Data.Size = new System.Drawing.Size(166, 51);
            this.radioGroup_Tipo_Data.TabIndex = 12;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(173, 27);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(221, 43);
            this.caltarixPeriodo.TabIndex = 11;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Caixa);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1210, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // labelControl_Caixa
            // 
            this.labelControl_Caixa.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Caixa.Appearance.Options.UseFont = true;
            this.labelControl_Caixa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl_Caixa.Location = new System.Drawing.Point(535, 11);
            this.labelControl_Caixa.Name = "labelControl_Caixa";
            this.labelControl_Caixa.Size = new System.Drawing.Size(18, 13);
            this.labelControl_Caixa.TabIndex = 10;
            this.labelControl_Caixa.Text = "##";
            this.labelControl_Caixa.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(7, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Filial:";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(41, 8);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(478, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 8;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(841, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 162);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1210, 314);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn14,
            this.gridColumn16,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Destinatario_Fantasia,
            this.gridColumn4,
            this.gridColumn17,
            this.gridColumn_Situacao_Sistema,
            this.gridColumn_Situacao_Sistema_Btn,
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn15,
            this.gridColumn19,
            this.gridColumn25,
            this.gridColumn24,
            this.gridColumn18,
            this.gridColumn12,
            this.gridColumn6,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn13,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn_Cor});
            gridFormatRule1.Column = this.gridColumn_Situacao_Sistema;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao_Sistema;
            gridFormatRule1.Name = "Format_Vermelho";
            formatConditionRuleExpression1.Expression = "[GridCol_Situacao_Sistema_Cor] = 'VERMELHO'";
            formatConditionRuleExpression1.PredefinedName = "Red Fill, Red Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Sintetico.FormatRules.Add(gridFormatRule1);
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridView_Sintetico.OptionsView.ShowPreview = true;
            this.gridView_Sintetico.PreviewFieldName = "GridCol_Situacao_NFe";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Tipo de Movimento";
            this.gridColumn7.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Tipo_Movimento", "{0} documentos...")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Série";
            this.gridColumn14.FieldName = "GridCol_Serie";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 70;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "Emissão";
            this.gridColumn16.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn16.FieldName = "GridCol_Emissao";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            this.gridColumn16.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Documento";
            this.gridColumn2.FieldName = "GridCol_Documento";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 85;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Destinatário (Razão Social)";
            this.gridColumn3.FieldName = "GridCol_Destinatario";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 245;
            // 
            // gridColumn_Destinatario_Fantasia
            // 
            this.gridColumn_Destinatario_Fantasia.Caption = "Destinatário (Fantasia)";
            this.gridColumn_Destinatario_Fantasia.FieldName = "GridCol_Destinatario_Fantasia";
            this.gridColumn_Destinatario_Fantasia.Name = "gridColumn_Destinatario_Fantasia";
            this.gridColumn_Destinatario_Fantasia.Width = 200;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UF";
            this.gridColumn4.FieldName = "GridCol_UF";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 40;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "CFOP";
            this.gridColumn17.FieldName = "GridCol_CFOP";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 6;
            // 
            // gridColumn_Situacao_Sistema_Btn
            // 
            this.gridColumn_Situacao_Sistema_Btn.Caption = " ";
            this.gridColumn_Situacao_Sistema_Btn.FieldName = "GridCol_Situacao_Sistema_Btn";
            this.gridColumn_Situacao_Sistema_Btn.Name = "gridColumn_Situacao_Sistema_Btn";
            this.gridColumn_Situacao_Sistema_Btn.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao_Sistema_Btn.Visible = true;
            this.gridColumn_Situacao_Sistema_Btn.VisibleIndex = 8;
            this.gridColumn_Situacao_Sistema_Btn.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Total";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "GridCol_Total";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "selo_valu", "{0:N2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 9;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Vendedor";
            this.gridColumn1.FieldName = "GridCol_Vendedor";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 10;
            this.gridColumn1.Width = 110;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Filial";
            this.gridColumn15.FieldName = "GridCol_Filial";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Modelo";
            this.gridColumn19.FieldName = "GridCol_Modelo";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Observacoes do Destinatário";
            this.gridColumn25.FieldName = "GridCol_Observacoes_Destinatario";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Observacoes do Documento";
            this.gridColumn24.FieldName = "GridCol_Observacoes_Documento";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Observacoes Internas";
            this.gridColumn18.FieldName = "GridCol_Observacoes_Interna";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "ID";
            this.gridColumn12.FieldName = "GridCol_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "GridCol_Tipo";
            this.gridColumn6.FieldName = "GridCol_Tipo";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "GridCol_fiou_nfe_protocolo";
            this.gridColumn8.FieldName = "GridCol_fiou_nfe_protocolo";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "GridCol_fiou_nfe_email";
            this.gridColumn9.FieldName = "GridCol_fiou_nfe_email";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "GridCol_fiou_nfe_danfe";
            this.gridColumn10.FieldName = "GridCol_fiou_nfe_danfe";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "GridCol_fiou_nfe_chave_acesso";
            this.gridColumn11.FieldName = "GridCol_fiou_nfe_chave_acesso";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "GridCol_fiou_nfe_lote_recibo";
            this.gridColumn13.FieldName = "GridCol_fiou_nfe_lote_recibo";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "GridCol_fiou_nfe_canc_protocolo";
            this.gridColumn20.FieldName = "GridCol_fiou_nfe_canc_protocolo";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "GridCol_fiex_nfe_protocolo_denegacao";
            this.gridColumn21.FieldName = "GridCol_fiex_nfe_protocolo_denegacao";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "GridCol_seri_padrao_nfse";
            this.gridColumn22.FieldName = "GridCol_seri_padrao_nfse";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "GridCol_fiou_nfe_ped_canc_date";
            this.gridColumn23.FieldName = "GridCol_fiou_nfe_ped_canc_date";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // gridColumn_Cor
            // 
            this.gridColumn_Cor.Caption = "GridCol_Situacao_Sistema_Cor";
            this.gridColumn_Cor.FieldName = "GridCol_Situacao_Sistema_Cor";
            this.gridColumn_Cor.Name = "gridColumn_Cor";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            this.svgImageCollection.Add("undo", "image://svgimages/dashboards/undo.svg");
            this.svgImageCollection.Add("icons8_nota_fiscal_electrónica_48", "icons8_nota_fiscal_electrónica_48", typeof(BriveVan.Properties.Resources));
            this.svgImageCollection.Add("bo_document", "image://svgimages/business objects/bo_document.svg");
            this.svgImageCollection.Add("printquick", "image://svgimages/outlook inspired/printquick.svg");
            this.svgImageCollection.Add("snapdeletelist", "image://svgimages/snap/snapdeletelist.svg");
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            this.svgImageCollection.Add("security_lock", "image://svgimages/icon builder/security_lock.svg");
            this.svgImageCollection.Add("security_unlock", "image://svgimages/icon builder/security_unlock.svg");
            this.svgImageCollection.Add("suprimento", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.suprimento"))));
            this.svgImageCollection.Add("sangria", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.sangria"))));
            this.svgImageCollection.Add("shopping_new", "image://svgimages/icon builder/shopping_new.svg");
            this.svgImageCollection.Add("electronics_desktopwindows", "image://svgimages/icon builder/electronics_desktopwindows.svg");
            this.svgImageCollection.Add("accounting", "image://svgimages/spreadsheet/accounting.svg");
            // 
            // labelControl_Toast
            // 
            this.labelControl_Toast.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Toast.Appearance.Options.UseBackColor = true;
            this.labelControl_Toast.Appearance.Options.UseTextOptions = true;
            this.labelControl_Toast.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Toast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Toast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Toast.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Toast.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Toast.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Toast.ImageOptions.SvgImage")));
            this.labelControl_Toast.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Toast.Location = new System.Drawing.Point(0, 132);
            this.labelControl_Toast.Name = "labelControl_Toast";
            this.labelControl_Toast.Size = new System.Drawing.Size(1210, 30);
            this.labelControl_Toast.TabIndex = 23;
            this.labelControl_Toast.Text = "##";
            this.labelControl_Toast.Visible = false;
            // 
            // uscFaturamento_Observacoes
            // 
            this.uscFaturamento_Observacoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscFaturamento_Observacoes.Location = new System.Drawing.Point(0, 476);
            this.uscFaturamento_Observacoes.Name = "uscFaturamento_Observacoes";
            this.uscFaturamento_Observacoes.Obs_Destinatario = "";
            this.uscFaturamento_Observacoes.Obs_Documento = "";
            this.uscFaturamento_Observacoes.Obs_Internas = "";
            this.uscFaturamento_Observacoes.Size = new System.Drawing.Size(1210, 80);
            this.uscFaturamento_Observacoes.TabIndex = 25;
            // 
            // uscManutencao_Faturamento_Notas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.uscFaturamento_Observacoes);
            this.Controls.Add(this.labelControl_Toast);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Faturamento_Notas";
            this.Size = new System.Drawing.Size(1210, 556);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parcelas)).EndInit();
            this.groupControl_Parcelas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Data;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Caixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao_Sistema;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao_Sistema_Btn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cor;
        private DevExpress.XtraEditors.LabelControl labelControl_Toast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private uscFaturamento_Observacoes uscFaturamento_Observacoes;
        private DevExpress.XtraEditors.GroupControl groupControl_Parcelas;
        private DevExpress.XtraGrid.GridControl gridControl_Parcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parcelas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela_Aviso;
    }
}
