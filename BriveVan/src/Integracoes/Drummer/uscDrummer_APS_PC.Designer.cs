namespace BriveVan.Integracoes.Drummer
{
    partial class uscDrummer_APS_PC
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDrummer_APS_PC));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Data_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Drummer = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_PC = new DevExpress.XtraGrid.GridControl();
            this.gridView_PC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Necessidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.searchLookUpEdit_Salvo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Lista = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.xtraTabPage_Pedidos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Gerados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Gerados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar_PC = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            this.xtraTabPage_Drummer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Salvo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Lista.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.xtraTabPage_Pedidos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Gerados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn_Data_Entrega
            // 
            this.gridColumn_Data_Entrega.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.Caption = "Entrega";
            this.gridColumn_Data_Entrega.FieldName = "drtoc_data_entrega";
            this.gridColumn_Data_Entrega.Name = "gridColumn_Data_Entrega";
            this.gridColumn_Data_Entrega.Visible = true;
            this.gridColumn_Data_Entrega.VisibleIndex = 7;
            this.gridColumn_Data_Entrega.Width = 95;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("saveas", "image://svgimages/save/saveas.svg");
            this.svgImageCollection.Add("calcdefault", "image://svgimages/snap/calcdefault.svg");
            this.svgImageCollection.Add("bo_lead", "image://svgimages/business objects/bo_lead.svg");
            this.svgImageCollection.Add("delete", "image://svgimages/scheduling/delete.svg");
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Drummer;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(1052, 543);
            this.xtraTabControl_Main.TabIndex = 8;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Drummer,
            this.xtraTabPage_Pedidos});
            // 
            // xtraTabPage_Drummer
            // 
            this.xtraTabPage_Drummer.Controls.Add(this.gridControl_PC);
            this.xtraTabPage_Drummer.Controls.Add(this.panelControl_Opcoes_Grid);
            this.xtraTabPage_Drummer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Drummer.ImageOptions.SvgImage")));
            this.xtraTabPage_Drummer.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Drummer.Name = "xtraTabPage_Drummer";
            this.xtraTabPage_Drummer.Size = new System.Drawing.Size(1050, 507);
            this.xtraTabPage_Drummer.Text = "Retorno Drummer";
            // 
            // gridControl_PC
            // 
            this.gridControl_PC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_PC.Location = new System.Drawing.Point(0, 36);
            this.gridControl_PC.MainView = this.gridView_PC;
            this.gridControl_PC.Name = "gridControl_PC";
            this.gridControl_PC.Size = new System.Drawing.Size(1050, 471);
            this.gridControl_PC.TabIndex = 8;
            this.gridControl_PC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_PC});
            // 
            // gridView_PC
            // 
            this.gridView_PC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Data_Necessidade,
            this.gridColumn_Data_Entrega,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn8,
            this.gridColumn27});
            gridFormatRule1.Column = this.gridColumn_Data_Entrega;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Data_Entrega;
            gridFormatRule1.Name = "Format_Data_Vermelho";
            formatConditionRuleExpression1.Expression = "[drtoc_data_entrega] > [drtoc_data_necessidade]";
            formatConditionRuleExpression1.PredefinedName = "Red Bold Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_PC.FormatRules.Add(gridFormatRule1);
            this.gridView_PC.GridControl = this.gridControl_PC;
            this.gridView_PC.Name = "gridView_PC";
            this.gridView_PC.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Ambiente";
            this.gridColumn2.FieldName = "drtoc_ambiente";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data Registro";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "drtoc_data_registro";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 95;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "drtoc_codigo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Produto";
            this.gridColumn4.FieldName = "prod_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 200;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UN";
            this.gridColumn5.FieldName = "prod_unit";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 55;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Quantidade";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "drtoc_quantidade";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn_Data_Necessidade
            // 
            this.gridColumn_Data_Necessidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Necessidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Necessidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Necessidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Necessidade.Caption = "Data Necessidade";
            this.gridColumn_Data_Necessidade.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Necessidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Necessidade.FieldName = "drtoc_data_necessidade";
            this.gridColumn_Data_Necessidade.Name = "gridColumn_Data_Necessidade";
            this.gridColumn_Data_Necessidade.Visible = true;
            this.gridColumn_Data_Necessidade.VisibleIndex = 6;
            this.gridColumn_Data_Necessidade.Width = 95;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fornecedor";
            this.gridColumn7.FieldName = "dist_alia";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 200;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Cliente Atendido";
            this.gridColumn9.FieldName = "cust_alia";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 200;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "PV Atendido";
            this.gridColumn11.FieldName = "drtoc_numero_pedido";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.Width = 110;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "PC CALTARIX";
            this.gridColumn10.FieldName = "drtop_numero_pc_caltarix";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 11;
            this.gridColumn10.Width = 110;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "Entrega Original";
            this.gridColumn13.FieldName = "drtoc_data_entrega_original";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Quantidade Original";
            this.gridColumn14.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "drtoc_quantidade_original";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.Width = 90;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Preço";
            this.gridColumn15.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "drtoc_preco";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 14;
            this.gridColumn15.Width = 90;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "IPI";
            this.gridColumn16.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "drtoc_ipi";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            this.gridColumn16.Width = 60;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "ICMS";
            this.gridColumn17.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "drtoc_icms";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 16;
            this.gridColumn17.Width = 60;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "Data Ultimo Preço";
            this.gridColumn20.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn20.FieldName = "drtoc_ultimo_preco_data";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 17;
            this.gridColumn20.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ID";
            this.gridColumn8.FieldName = "drtoc_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Obs Livres Diversas";
            this.gridColumn27.FieldName = "prod_memo";
            this.gridColumn27.MinWidth = 300;
            this.gridColumn27.Name = "gridColumn27";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.searchLookUpEdit_Salvo);
            this.panelControl_Opcoes_Grid.Controls.Add(this.radioGroup_Lista);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 7;
            // 
            // searchLookUpEdit_Salvo
            // 
            this.searchLookUpEdit_Salvo.Location = new System.Drawing.Point(295, 8);
            this.searchLookUpEdit_Salvo.Name = "searchLookUpEdit_Salvo";
            this.searchLookUpEdit_Salvo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Salvo.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Salvo.Size = new System.Drawing.Size(348, 20);
            this.searchLookUpEdit_Salvo.TabIndex = 3;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn18,
            this.gridColumn19});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Descrição";
            this.gridColumn12.FieldName = "drocs_descricao";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Data";
            this.gridColumn18.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn18.FieldName = "drocs_data";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 1;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Usuário";
            this.gridColumn19.FieldName = "cuse_alia";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 2;
            // 
            // radioGroup_Lista
            // 
            this.radioGroup_Lista.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Lista.EditValue = "ATUAL";
            this.radioGroup_Lista.Location = new System.Drawing.Point(121, 2);
            this.radioGroup_Lista.Name = "radioGroup_Lista";
            this.radioGroup_Lista.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Lista.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATUAL", "Lista Atual"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SALVA", "Lista Salva")});
            this.radioGroup_Lista.Size = new System.Drawing.Size(168, 32);
            this.radioGroup_Lista.TabIndex = 2;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(119, 32);
            this.simpleButton_Atualizar.TabIndex = 1;
            this.simpleButton_Atualizar.Text = "Atualizar Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer1);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(1044, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(4, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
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
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // xtraTabPage_Pedidos
            // 
            this.xtraTabPage_Pedidos.Controls.Add(this.gridControl_Gerados);
            this.xtraTabPage_Pedidos.Controls.Add(this.panelControl1);
            this.xtraTabPage_Pedidos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pedidos.ImageOptions.SvgImage")));
            this.xtraTabPage_Pedidos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            this.xtraTabPage_Pedidos.Size = new System.Drawing.Size(1050, 507);
            this.xtraTabPage_Pedidos.Text = "Pedidos Gerados";
            // 
            // gridControl_Gerados
            // 
            this.gridControl_Gerados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Gerados.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Gerados.MainView = this.gridView_Gerados;
            this.gridControl_Gerados.Name = "gridControl_Gerados";
            this.gridControl_Gerados.Size = new System.Drawing.Size(1050, 471);
            this.gridControl_Gerados.TabIndex = 9;
            this.gridControl_Gerados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Gerados});
            // 
            // gridView_Gerados
            // 
            this.gridView_Gerados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn26,
            this.gridColumn24,
            this.gridColumn25});
            gridFormatRule2.Name = "Format_Data_Vermelho";
            formatConditionRuleExpression2.Expression = "[drtoc_data_entrega] > [drtoc_data_necessidade]";
            formatConditionRuleExpression2.PredefinedName = "Red Bold Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Gerados.FormatRules.Add(gridFormatRule2);
            this.gridView_Gerados.GridControl = this.gridControl_Gerados;
            this.gridView_Gerados.Name = "gridView_Gerados";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Pedido";
            this.gridColumn21.FieldName = "buyo_docu_numb";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn21.Width = 95;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Sufixo";
            this.gridColumn22.FieldName = "buyo_sufixo";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn22.Width = 65;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Referente A";
            this.gridColumn23.FieldName = "buyo_jo31";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 120;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Fornecedor";
            this.gridColumn26.FieldName = "dist_alia";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 3;
            this.gridColumn26.Width = 255;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Observações";
            this.gridColumn24.FieldName = "buyo_memo";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 4;
            this.gridColumn24.Width = 490;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "ID";
            this.gridColumn25.FieldName = "buyo_id";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar_PC);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1050, 36);
            this.panelControl1.TabIndex = 8;
            // 
            // simpleButton_Atualizar_PC
            // 
            this.simpleButton_Atualizar_PC.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar_PC.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_PC.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_PC.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_PC.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Atualizar_PC.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Atualizar_PC.Name = "simpleButton_Atualizar_PC";
            this.simpleButton_Atualizar_PC.Size = new System.Drawing.Size(119, 32);
            this.simpleButton_Atualizar_PC.TabIndex = 1;
            this.simpleButton_Atualizar_PC.Text = "Atualizar Grid";
            // 
            // uscDrummer_APS_PC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Main);
            this.Name = "uscDrummer_APS_PC";
            this.Size = new System.Drawing.Size(1052, 543);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            this.xtraTabPage_Drummer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Salvo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Lista.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.xtraTabPage_Pedidos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Gerados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Drummer;
        private DevExpress.XtraGrid.GridControl gridControl_PC;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_PC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Necessidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Salvo;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Lista;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedidos;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_PC;
        private DevExpress.XtraGrid.GridControl gridControl_Gerados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Gerados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
    }
}
