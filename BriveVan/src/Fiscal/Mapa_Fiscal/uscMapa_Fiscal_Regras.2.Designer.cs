namespace BriveVan.Fiscal.Mapa_Fiscal
{
    partial class uscMapa_Fiscal_Regras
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Opcoes = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.evranoOpcoesGridView_Mapa = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Mapa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Mapa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn66 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn67 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn73 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn68 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn69 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn70 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn71 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn72 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).BeginInit();
            this.panelControl_GridViewOpcoes.SuspendLayout();
            this.caltarixOpcoesGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Opcoes)).BeginInit();
            this.evranoOpcoesGridView_Mapa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_GridViewOpcoes
            // 
            this.panelControl_GridViewOpcoes.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.panelControl_GridViewOpcoes.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_GridViewOpcoes.Controls.Add(this.evranoOpcoesGridView_Mapa);
            this.panelControl_GridViewOpcoes.Controls.Add(this.labelControl1);
            this.panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            this.panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1028, 36);
            this.panelControl_GridViewOpcoes.TabIndex = 6;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(123, 9);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(491, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 130;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.Controls.Add(this.popupControlContainer_Opcoes);
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(884, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView.TabIndex = 16;
            // 
            // popupControlContainer_Opcoes
            // 
            this.popupControlContainer_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Opcoes.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Opcoes.Name = "popupControlContainer_Opcoes";
            this.popupControlContainer_Opcoes.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Opcoes.TabIndex = 5;
            this.popupControlContainer_Opcoes.Visible = false;
            // 
            // evranoOpcoesGridView_Mapa
            // 
            this.evranoOpcoesGridView_Mapa.Controls.Add(this.popupControlContainer_Layout);
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Mapa.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Mapa.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Mapa.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Mapa.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Mapa.Location = new System.Drawing.Point(1022, 2);
            this.evranoOpcoesGridView_Mapa.Name = "evranoOpcoesGridView_Mapa";
            this.evranoOpcoesGridView_Mapa.Size = new System.Drawing.Size(4, 32);
            this.evranoOpcoesGridView_Mapa.TabIndex = 15;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(7, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(111, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "Tipo de Movimento:";
            // 
            // gridControl_Mapa
            // 
            this.gridControl_Mapa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Mapa.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Mapa.MainView = this.gridView_Mapa;
            this.gridControl_Mapa.Name = "gridControl_Mapa";
            this.gridControl_Mapa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Sel});
            this.gridControl_Mapa.Size = new System.Drawing.Size(1028, 452);
            this.gridControl_Mapa.TabIndex = 7;
            this.gridControl_Mapa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Mapa});
            // 
            // gridView_Mapa
            // 
            this.gridView_Mapa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn30,
            this.gridColumn10,
            this.gridColumn9,
            this.gridColumn12,
            this.gridColumn11,
            this.gridColumn14,
            this.gridColumn13,
            this.gridColumn18,
            this.gridColumn34,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn29,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn17,
            this.gridColumn19,
            this.gridColumn22,
            this.gridColumn20,
            this.gridColumn23,
            this.gridColumn21,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn24,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn66,
            this.gridColumn67,
            this.gridColumn73,
            this.gridColumn68,
            this.gridColumn69,
            this.gridColumn70,
            this.gridColumn71,
            this.gridColumn72});
            this.gridView_Mapa.GridControl = this.gridControl_Mapa;
            this.gridView_Mapa.Name = "gridView_Mapa";
            this.gridView_Mapa.OptionsView.ColumnAutoWidth = false;
            this.gridView_Mapa.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Mapa.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Mapa.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "S";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit_Sel;
            this.gridColumn1.FieldName = "Sel";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 45;
            // 
            // repositoryItemCheckEdit_Sel
            // 
            this.repositoryItemCheckEdit_Sel.AutoHeight = false;
            this.repositoryItemCheckEdit_Sel.Caption = "Check";
            this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "C: Filial";
            this.gridColumn2.FieldName = "Filial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Filial", "{0} Registros...")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 86;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "C: UF";
            this.gridColumn3.FieldName = "UF";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 78;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "C: NCM";
            this.gridColumn4.FieldName = "NCM";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 79;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "C: Origem";
            this.gridColumn5.FieldName = "CST_A";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "C: SN";
            this.gridColumn6.FieldName = "SN";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "C: NC";
            this.gridColumn7.FieldName = "NC";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "C: PF";
            this.gridColumn8.FieldName = "PF";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "C: Diferenciador";
            this.gridColumn30.FieldName = "DIFERENCIADOR";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 8;
            this.gridColumn30.Width = 90;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "mtex_hifs_id";
            this.gridColumn10.FieldName = "mtex_hifs_id";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "mtex_pkey";
            this.gridColumn9.FieldName = "mtex_pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "A: CST Origem";
            this.gridColumn12.FieldName = "hifs_trib_situ_a";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 88;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "A: %Base ICMS";
            this.gridColumn11.FieldName = "hifs_base_icms";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 9;
            this.gridColumn11.Width = 87;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "A: %ICMS";
            this.gridColumn14.FieldName = "hifs_icms";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 12;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "A: CST ICMS";
            this.gridColumn13.FieldName = "hifs_trib_situ_b";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 11;
            this.gridColumn13.Width = 84;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "A: CSOSN";
            this.gridColumn18.FieldName = "hifs_cson_fkey";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 20;
            this.gridColumn18.Width = 100;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "cBenef";
            this.gridColumn34.FieldName = "hifs_cBenef";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.FixedWidth = true;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 21;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "A: ICMS-ST Padrão";
            this.gridColumn15.FieldName = "hifs_icms_st_padrao";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 13;
            this.gridColumn15.Width = 92;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "A: ICMS-ST Diferencial - Padrão";
            this.gridColumn16.FieldName = "hifs_icms_st_diferencial";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 14;
            this.gridColumn16.Width = 81;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "A: ICMS-ST Diferencial - Alt 1";
            this.gridColumn29.FieldName = "hifs_icms_st_diferencial_com_base_ajustada";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 15;
            this.gridColumn29.Width = 122;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "A: ICMS-ST Diferencial - Alt 2";
            this.gridColumn31.FieldName = "hifs_icms_st_diferencial_com_base_ajustada_2";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 16;
            this.gridColumn31.Width = 116;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "A: ICMS-ST Diferencial - Alt 3";
            this.gridColumn32.FieldName = "hifs_icms_st_diferencial_com_base_ajustada_3";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 17;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "A: ICMS-ST Diferencial - Alt 4";
            this.gridColumn33.FieldName = "hifs_icms_st_diferencial_com_base_ajustada_4";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 18;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "A: ICMS-ST Ignorar IVA Ajustado";
            this.gridColumn17.FieldName = "hifs_icms_st_ignorar_iva_ajustado";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 19;
            this.gridColumn17.Width = 108;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "A: %IVA";
            this.gridColumn19.FieldName = "hifs_iva";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 22;
            this.gridColumn19.Width = 81;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "A: %PIS";
            this.gridColumn22.FieldName = "hifs_aliquota_pis";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 25;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "A: CST PIS";
            this.gridColumn20.FieldName = "hifs_cstp_fkey";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 23;
            this.gridColumn20.Width = 83;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "A: %COFINS";
            this.gridColumn23.FieldName = "hifs_aliquota_cofins";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 26;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "A: CST COFINS";
            this.gridColumn21.FieldName = "hifs_cstc_fkey";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 24;
            this.gridColumn21.Width = 108;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "A: CFOP Dentro";
            this.gridColumn25.FieldName = "hifs_cfop_alternativo";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 28;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "A: CFOP Fora";
            this.gridColumn26.FieldName = "hifs_cfop_outs";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 29;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "A: Histórico";
            this.gridColumn24.FieldName = "hifs_desc";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 27;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Nat Oper Dentro";
            this.gridColumn27.FieldName = "hifs_cfop_desc";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 30;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Nat Oper Fora";
            this.gridColumn28.FieldName = "hifs_cfop_outs_desc";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 31;
            // 
            // gridColumn66
            // 
            this.gridColumn66.Caption = "A: %IPI";
            this.gridColumn66.FieldName = "hifs_aliquota_ipi";
            this.gridColumn66.Name = "gridColumn66";
            this.gridColumn66.Visible = true;
            this.gridColumn66.VisibleIndex = 32;
            // 
            // gridColumn67
            // 
            this.gridColumn67.Caption = "A: CST IPI";
            this.gridColumn67.FieldName = "hifs_csti_fkey";
            this.gridColumn67.Name = "gridColumn67";
            this.gridColumn67.Visible = true;
            this.gridColumn67.VisibleIndex = 33;
            this.gridColumn67.Width = 83;
            // 
            // gridColumn73
            // 
            this.gridColumn73.Caption = "A: ICMS-ST DIFAL - Alíquota Especifica";
            this.gridColumn73.FieldName = "hifs_difal_aliq_especifica";
            this.gridColumn73.Name = "gridColumn73";
            this.gridColumn73.Visible = true;
            this.gridColumn73.VisibleIndex = 39;
            this.gridColumn73.Width = 108;
            // 
            // gridColumn68
            // 
            this.gridColumn68.Caption = "A: Fórmula DIFAL";
            this.gridColumn68.FieldName = "Formula_DIFAL";
            this.gridColumn68.Name = "gridColumn68";
            this.gridColumn68.Visible = true;
            this.gridColumn68.VisibleIndex = 34;
            this.gridColumn68.Width = 108;
            // 
            // gridColumn69
            // 
            this.gridColumn69.Caption = "A: Fórmula ICMS-ST";
            this.gridColumn69.FieldName = "Formula_ICMSST";
            this.gridColumn69.Name = "gridColumn69";
            this.gridColumn69.Visible = true;
            this.gridColumn69.VisibleIndex = 35;
            this.gridColumn69.Width = 108;
            // 
            // gridColumn70
            // 
            this.gridColumn70.Caption = "A: Fórmula PIS";
            this.gridColumn70.FieldName = "Formula_PIS";
            this.gridColumn70.Name = "gridColumn70";
            this.gridColumn70.Visible = true;
            this.gridColumn70.VisibleIndex = 36;
            this.gridColumn70.Width = 108;
            // 
            // gridColumn71
            // 
            this.gridColumn71.Caption = "A: Fórmula COFINS";
            this.gridColumn71.FieldName = "Formula_COFINS";
            this.gridColumn71.Name = "gridColumn71";
            this.gridColumn71.Visible = true;
            this.gridColumn71.VisibleIndex = 37;
            this.gridColumn71.Width = 108;
            // 
            // gridColumn72
            // 
            this.gridColumn72.Caption = "A: Fórmula IPI";
            this.gridColumn72.FieldName = "Formula_IPI";
            this.gridColumn72.Name = "gridColumn72";
            this.gridColumn72.Visible = true;
            this.gridColumn72.VisibleIndex = 38;
            this.gridColumn72.Width = 108;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("insertequationcaption", "image://svgimages/richedit/insertequationcaption.svg");
            // 
            // uscMapa_Fiscal_Regras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Mapa);
            this.Controls.Add(this.panelControl_GridViewOpcoes);
            this.Name = "uscMapa_Fiscal_Regras";
            this.Size = new System.Drawing.Size(1028, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).EndInit();
            this.panelControl_GridViewOpcoes.ResumeLayout(false);
            this.panelControl_GridViewOpcoes.PerformLayout();
            this.caltarixOpcoesGridView.ResumeLayout(false);
            this.caltarixOpcoesGridView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Opcoes)).EndInit();
            this.evranoOpcoesGridView_Mapa.ResumeLayout(false);
            this.evranoOpcoesGridView_Mapa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Mapa;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Mapa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Mapa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn66;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn67;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn73;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn68;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn69;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn70;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn71;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn72;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Opcoes;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
    }
}
