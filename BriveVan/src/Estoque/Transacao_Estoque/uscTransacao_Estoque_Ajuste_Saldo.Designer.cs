namespace BriveVan.Estoque.Transacao_Estoque
{
    partial class uscTransacao_Estoque_Ajuste_Saldo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTransacao_Estoque_Ajuste_Saldo));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Zero = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Limpar = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Lote = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.toggleSwitch_Custo_Medio = new DevExpress.XtraEditors.ToggleSwitch();
            this.textEdit_Custo = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover_Pendentes = new DevExpress.XtraEditors.SimpleButton();
            this.uscTransacao_Info = new uscTransacao_Info();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.checkButton_Ajustar_Fisico = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Subtrair = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Somar = new DevExpress.XtraEditors.CheckButton();
            this.xtraUserControl_Saldos = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Minimo = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Limpar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Custo_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Minimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Zero);
            this.layoutControl1.Controls.Add(this.checkEdit_Limpar);
            this.layoutControl1.Controls.Add(this.dateEdit_Data);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Lote);
            this.layoutControl1.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.toggleSwitch_Custo_Medio);
            this.layoutControl1.Controls.Add(this.textEdit_Custo);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.checkButton_Ajustar_Fisico);
            this.layoutControl1.Controls.Add(this.checkButton_Subtrair);
            this.layoutControl1.Controls.Add(this.checkButton_Somar);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Saldos);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl1.Controls.Add(this.textEdit_Localizacao);
            this.layoutControl1.Controls.Add(this.textEdit_Minimo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(343, 1456, 650, 511);
            this.layoutControl1.Root = this.Root;
            // 
            // checkEdit_Zero
            // 
            resources.ApplyResources(this.checkEdit_Zero, "checkEdit_Zero");
            this.checkEdit_Zero.Name = "checkEdit_Zero";
            this.checkEdit_Zero.Properties.Caption = resources.GetString("checkEdit_Zero.Properties.Caption");
            this.checkEdit_Zero.StyleController = this.layoutControl1;
            // 
            // checkEdit_Limpar
            // 
            resources.ApplyResources(this.checkEdit_Limpar, "checkEdit_Limpar");
            this.checkEdit_Limpar.Name = "checkEdit_Limpar";
            this.checkEdit_Limpar.Properties.Caption = resources.GetString("checkEdit_Limpar.Properties.Caption");
            this.checkEdit_Limpar.StyleController = this.layoutControl1;
            // 
            // dateEdit_Data
            // 
            resources.ApplyResources(this.dateEdit_Data, "dateEdit_Data");
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit_Data.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Data.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Data.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Data.Properties.Buttons1"))))});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Data.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_Data.Properties.NullText = resources.GetString("dateEdit_Data.Properties.NullText");
            this.dateEdit_Data.StyleController = this.layoutControl1;
            // 
            // textEdit_Quantidade
            // 
            resources.ApplyResources(this.textEdit_Quantidade, "textEdit_Quantidade");
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            // 
            // xtraUserControl_Lote
            // 
            resources.ApplyResources(this.xtraUserControl_Lote, "xtraUserControl_Lote");
            this.xtraUserControl_Lote.Name = "xtraUserControl_Lote";
            // 
            // textEdit_Observacoes
            // 
            resources.ApplyResources(this.textEdit_Observacoes, "textEdit_Observacoes");
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.StyleController = this.layoutControl1;
            // 
            // textEdit_Documento
            // 
            resources.ApplyResources(this.textEdit_Documento, "textEdit_Documento");
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.StyleController = this.layoutControl1;
            // 
            // toggleSwitch_Custo_Medio
            // 
            resources.ApplyResources(this.toggleSwitch_Custo_Medio, "toggleSwitch_Custo_Medio");
            this.toggleSwitch_Custo_Medio.Name = "toggleSwitch_Custo_Medio";
            this.toggleSwitch_Custo_Medio.Properties.OffText = resources.GetString("toggleSwitch_Custo_Medio.Properties.OffText");
            this.toggleSwitch_Custo_Medio.Properties.OnText = resources.GetString("toggleSwitch_Custo_Medio.Properties.OnText");
            this.toggleSwitch_Custo_Medio.StyleController = this.layoutControl1;
            // 
            // textEdit_Custo
            // 
            resources.ApplyResources(this.textEdit_Custo, "textEdit_Custo");
            this.textEdit_Custo.Name = "textEdit_Custo";
            this.textEdit_Custo.Properties.ReadOnly = true;
            this.textEdit_Custo.StyleController = this.layoutControl1;
            // 
            // gridControl_Itens
            // 
            resources.ApplyResources(this.gridControl_Itens, "gridControl_Itens");
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn14,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowPreview = true;
            this.gridView_Itens.PreviewFieldName = "GridCol_Erro";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "GridCol_Tipo";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "GridCol_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "GridCol_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "GridCol_UN";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.DisplayFormat.FormatString = "{0:G29}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "GridCol_Quantidade";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "GridCol_Custo";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "GridCol_Data";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "GridCol_Almoxarifado_Origem";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "GridCol_Documento";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "GridCol_Lote";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn13.FieldName = "GridCol_Validade";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "GridCol_Observacoes";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "GridCol_ID";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "GridCol_Kardex_Origem_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover_Pendentes);
            this.panelControl1.Controls.Add(this.uscTransacao_Info);
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_Remover_Pendentes
            // 
            this.simpleButton_Remover_Pendentes.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Remover_Pendentes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.simpleButton_Remover_Pendentes, "simpleButton_Remover_Pendentes");
            this.simpleButton_Remover_Pendentes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Pendentes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover_Pendentes.ImageOptions.SvgImage")));
            this.simpleButton_Remover_Pendentes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover_Pendentes.Name = "simpleButton_Remover_Pendentes";
            // 
            // uscTransacao_Info
            // 
            resources.ApplyResources(this.uscTransacao_Info, "uscTransacao_Info");
            this.uscTransacao_Info.Name = "uscTransacao_Info";
            // 
            // simpleButton_Remover
            // 
            resources.ApplyResources(this.simpleButton_Remover, "simpleButton_Remover");
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            // 
            // simpleButton_Adicionar
            // 
            resources.ApplyResources(this.simpleButton_Adicionar, "simpleButton_Adicionar");
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            // 
            // checkButton_Ajustar_Fisico
            // 
            this.checkButton_Ajustar_Fisico.GroupIndex = 0;
            this.checkButton_Ajustar_Fisico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Ajustar_Fisico.ImageOptions.SvgImage")));
            this.checkButton_Ajustar_Fisico.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.checkButton_Ajustar_Fisico, "checkButton_Ajustar_Fisico");
            this.checkButton_Ajustar_Fisico.Name = "checkButton_Ajustar_Fisico";
            this.checkButton_Ajustar_Fisico.StyleController = this.layoutControl1;
            this.checkButton_Ajustar_Fisico.TabStop = false;
            // 
            // checkButton_Subtrair
            // 
            this.checkButton_Subtrair.GroupIndex = 0;
            this.checkButton_Subtrair.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Subtrair.ImageOptions.SvgImage")));
            this.checkButton_Subtrair.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.checkButton_Subtrair, "checkButton_Subtrair");
            this.checkButton_Subtrair.Name = "checkButton_Subtrair";
            this.checkButton_Subtrair.StyleController = this.layoutControl1;
            this.checkButton_Subtrair.TabStop = false;
            // 
            // checkButton_Somar
            // 
            this.checkButton_Somar.Checked = true;
            this.checkButton_Somar.GroupIndex = 0;
            this.checkButton_Somar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Somar.ImageOptions.SvgImage")));
            this.checkButton_Somar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.checkButton_Somar, "checkButton_Somar");
            this.checkButton_Somar.Name = "checkButton_Somar";
            this.checkButton_Somar.StyleController = this.layoutControl1;
            // 
            // xtraUserControl_Saldos
            // 
            resources.ApplyResources(this.xtraUserControl_Saldos, "xtraUserControl_Saldos");
            this.xtraUserControl_Saldos.Name = "xtraUserControl_Saldos";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.caltarixFiltro_Almoxarifado_searchLookUpEdit, "caltarixFiltro_Almoxarifado_searchLookUpEdit");
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.simpleButton_Detalhes, "simpleButton_Detalhes");
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.StyleController = this.layoutControl1;
            // 
            // textEdit_Localizacao
            // 
            resources.ApplyResources(this.textEdit_Localizacao, "textEdit_Localizacao");
            this.textEdit_Localizacao.Name = "textEdit_Localizacao";
            this.textEdit_Localizacao.Properties.ReadOnly = true;
            this.textEdit_Localizacao.StyleController = this.layoutControl1;
            // 
            // textEdit_Minimo
            // 
            resources.ApplyResources(this.textEdit_Minimo, "textEdit_Minimo");
            this.textEdit_Minimo.Name = "textEdit_Minimo";
            this.textEdit_Minimo.Properties.ReadOnly = true;
            this.textEdit_Minimo.StyleController = this.layoutControl1;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.caltarixFiltro_Produto_Persistencia_Single, "caltarixFiltro_Produto_Persistencia_Single");
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem11,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem12,
            this.layoutControlItem16,
            this.layoutControlItem19,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.layoutControlItem20});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1019, 551);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.panelControl1;
            this.layoutControlItem10.Location = new System.Drawing.Point(921, 186);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(98, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(98, 5);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(98, 365);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItem5.AppearanceItemCaption.Font")));
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(226, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(226, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(226, 47);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(160, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_Saldos;
            this.layoutControlItem6.Location = new System.Drawing.Point(226, 42);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 47);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(5, 47);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(793, 47);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkButton_Subtrair;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(165, 32);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkButton_Ajustar_Fisico;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(165, 33);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkButton_Somar;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(165, 32);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(165, 32);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItem1.AppearanceItemCaption.Font")));
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(708, 42);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_Detalhes;
            this.layoutControlItem4.Location = new System.Drawing.Point(708, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(87, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(87, 1);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(87, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Minimo;
            this.layoutControlItem2.Location = new System.Drawing.Point(795, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Localizacao;
            this.layoutControlItem3.Location = new System.Drawing.Point(877, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.gridControl_Itens;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 186);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(921, 365);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(948, 89);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(71, 97);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Custo;
            this.layoutControlItem14.Location = new System.Drawing.Point(589, 89);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(101, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(101, 42);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(101, 45);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Documento;
            this.layoutControlItem17.Location = new System.Drawing.Point(165, 144);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem17, "layoutControlItem17");
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Observacoes;
            this.layoutControlItem18.Location = new System.Drawing.Point(335, 144);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(365, 42);
            resources.ApplyResources(this.layoutControlItem18, "layoutControlItem18");
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(147, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.xtraUserControl_Lote;
            this.layoutControlItem12.Location = new System.Drawing.Point(165, 89);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(320, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(320, 45);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(320, 45);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.toggleSwitch_Custo_Medio;
            this.layoutControlItem16.Location = new System.Drawing.Point(690, 89);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(144, 0);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(144, 40);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(144, 45);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(122, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_Quantidade;
            this.layoutControlItem19.Location = new System.Drawing.Point(485, 89);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(104, 45);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem19, "layoutControlItem19");
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.dateEdit_Data;
            this.layoutControlItem13.Location = new System.Drawing.Point(834, 89);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(114, 42);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(114, 42);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(114, 45);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEdit_Limpar;
            this.layoutControlItem15.Location = new System.Drawing.Point(700, 158);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(248, 28);
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(165, 134);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(170, 10);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(335, 134);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(365, 10);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEdit_Zero;
            this.layoutControlItem20.Location = new System.Drawing.Point(700, 134);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem20.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscTransacao_Estoque_Ajuste_Saldo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTransacao_Estoque_Ajuste_Saldo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Limpar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Custo_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Minimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Minimo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Saldos;
        private DevExpress.XtraEditors.CheckButton checkButton_Somar;
        private DevExpress.XtraEditors.CheckButton checkButton_Ajustar_Fisico;
        private DevExpress.XtraEditors.CheckButton checkButton_Subtrair;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Custo_Medio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Lote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private uscTransacao_Info uscTransacao_Info;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Pendentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Zero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    }
}
