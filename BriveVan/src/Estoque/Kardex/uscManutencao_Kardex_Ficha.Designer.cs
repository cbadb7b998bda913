namespace BriveVan.Estoque.Kardex
{
    partial class uscManutencao_Kardex_Ficha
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Kardex_Ficha));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_AZ_Consolidado = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Ficha = new DevExpress.XtraEditors.XtraUserControl();
            this.simpleButton_Alterar_Localizacao = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_AtualizarGrid = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.xtraUserControl_Empenhos = new DevExpress.XtraEditors.XtraUserControl();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Tab = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Listagem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Empenhos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_AZ_Consolidado = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_DataHora = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Empenhado = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Disponivel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Fisico = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem11 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Em_Producao = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem13 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Encomendado = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem15 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Quarentena = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Listagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Empenhos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_AZ_Consolidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_DataHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Empenhado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Disponivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Fisico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Em_Producao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Encomendado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Quarentena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_AZ_Consolidado);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Ficha);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Alterar_Localizacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Localizacao);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_AtualizarGrid);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixPeriodo);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Empenhos);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(149, 1445, 650, 639);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // xtraUserControl_AZ_Consolidado
            // 
            resources.ApplyResources(this.xtraUserControl_AZ_Consolidado, "xtraUserControl_AZ_Consolidado");
            this.xtraUserControl_AZ_Consolidado.Name = "xtraUserControl_AZ_Consolidado";
            // 
            // xtraUserControl_Ficha
            // 
            resources.ApplyResources(this.xtraUserControl_Ficha, "xtraUserControl_Ficha");
            this.xtraUserControl_Ficha.Name = "xtraUserControl_Ficha";
            // 
            // simpleButton_Alterar_Localizacao
            // 
            resources.ApplyResources(this.simpleButton_Alterar_Localizacao, "simpleButton_Alterar_Localizacao");
            this.simpleButton_Alterar_Localizacao.Name = "simpleButton_Alterar_Localizacao";
            this.simpleButton_Alterar_Localizacao.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Localizacao
            // 
            resources.ApplyResources(this.textEdit_Localizacao, "textEdit_Localizacao");
            this.textEdit_Localizacao.Name = "textEdit_Localizacao";
            this.textEdit_Localizacao.Properties.ReadOnly = true;
            this.textEdit_Localizacao.StyleController = this.layoutControl_Principal;
            // 
            // simpleButton_AtualizarGrid
            // 
            this.simpleButton_AtualizarGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_AtualizarGrid.Appearance.Font")));
            this.simpleButton_AtualizarGrid.Appearance.Options.UseFont = true;
            this.simpleButton_AtualizarGrid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton_AtualizarGrid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_AtualizarGrid.ImageOptions.SvgImage")));
            resources.ApplyResources(this.simpleButton_AtualizarGrid, "simpleButton_AtualizarGrid");
            this.simpleButton_AtualizarGrid.Name = "simpleButton_AtualizarGrid";
            this.simpleButton_AtualizarGrid.StyleController = this.layoutControl_Principal;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.caltarixFiltro_Almoxarifado_searchLookUpEdit, "caltarixFiltro_Almoxarifado_searchLookUpEdit");
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            resources.ApplyResources(this.caltarixPeriodo, "caltarixPeriodo");
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            // 
            // xtraUserControl_Empenhos
            // 
            resources.ApplyResources(this.xtraUserControl_Empenhos, "xtraUserControl_Empenhos");
            this.xtraUserControl_Empenhos.Name = "xtraUserControl_Empenhos";
            // 
            // simpleButton_Detalhes
            // 
            resources.ApplyResources(this.simpleButton_Detalhes, "simpleButton_Detalhes");
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.StyleController = this.layoutControl_Principal;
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
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.tabbedControlGroup_Tab,
            this.emptySpaceItem2,
            this.layoutControlGroup4,
            this.emptySpaceItem4,
            this.layoutControlItem7,
            this.emptySpaceItem5,
            this.layoutControlGroup3,
            this.simpleLabelItem4,
            this.simpleLabelItem_DataHora,
            this.simpleLabelItem3,
            this.simpleLabelItem_Saldo_Empenhado,
            this.simpleLabelItem1,
            this.simpleLabelItem7,
            this.simpleLabelItem_Saldo_Disponivel,
            this.simpleLabelItem2,
            this.simpleLabelItem9,
            this.simpleLabelItem_Saldo_Fisico,
            this.simpleLabelItem11,
            this.simpleLabelItem_Saldo_Em_Producao,
            this.simpleLabelItem13,
            this.simpleLabelItem_Saldo_Encomendado,
            this.simpleLabelItem15,
            this.simpleLabelItem_Saldo_Quarentena,
            this.emptySpaceItem1,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1106, 618);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceGroup.Font")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1106, 53);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(998, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_Detalhes;
            this.layoutControlItem1.Location = new System.Drawing.Point(998, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // tabbedControlGroup_Tab
            // 
            this.tabbedControlGroup_Tab.Location = new System.Drawing.Point(0, 170);
            this.tabbedControlGroup_Tab.Name = "tabbedControlGroup_Tab";
            this.tabbedControlGroup_Tab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Tab.SelectedTabPage = this.layoutControlGroup_Listagem;
            this.tabbedControlGroup_Tab.Size = new System.Drawing.Size(1106, 448);
            this.tabbedControlGroup_Tab.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Listagem,
            this.layoutControlGroup_Empenhos,
            this.layoutControlGroup_AZ_Consolidado});
            // 
            // layoutControlGroup_Listagem
            // 
            this.layoutControlGroup_Listagem.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Listagem.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Listagem.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Listagem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Listagem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Listagem.Name = "layoutControlGroup_Listagem";
            this.layoutControlGroup_Listagem.Size = new System.Drawing.Size(1100, 412);
            resources.ApplyResources(this.layoutControlGroup_Listagem, "layoutControlGroup_Listagem");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Ficha;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1100, 412);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Empenhos
            // 
            this.layoutControlGroup_Empenhos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Empenhos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Empenhos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Empenhos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup_Empenhos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Empenhos.Name = "layoutControlGroup_Empenhos";
            this.layoutControlGroup_Empenhos.Size = new System.Drawing.Size(1100, 412);
            resources.ApplyResources(this.layoutControlGroup_Empenhos, "layoutControlGroup_Empenhos");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Empenhos;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1100, 412);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_AZ_Consolidado
            // 
            this.layoutControlGroup_AZ_Consolidado.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup_AZ_Consolidado.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_AZ_Consolidado.Name = "layoutControlGroup_AZ_Consolidado";
            this.layoutControlGroup_AZ_Consolidado.Size = new System.Drawing.Size(1100, 412);
            resources.ApplyResources(this.layoutControlGroup_AZ_Consolidado, "layoutControlGroup_AZ_Consolidado");
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.xtraUserControl_AZ_Consolidado;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1100, 412);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(1029, 130);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(77, 40);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 53);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(447, 77);
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(441, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(441, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(441, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Localizacao;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(118, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_Alterar_Localizacao;
            this.layoutControlItem9.Location = new System.Drawing.Point(367, 24);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(74, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(688, 53);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 77);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 77);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(321, 77);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButton_AtualizarGrid;
            this.layoutControlItem7.Location = new System.Drawing.Point(1009, 53);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(97, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(97, 1);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(97, 77);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(607, 130);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(11, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(11, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(11, 40);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(447, 53);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(241, 77);
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixPeriodo;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(235, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(235, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(235, 50);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleLabelItem4
            // 
            this.simpleLabelItem4.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem4.AppearanceItemCaption.Font")));
            this.simpleLabelItem4.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem4.Location = new System.Drawing.Point(0, 130);
            this.simpleLabelItem4.MaxSize = new System.Drawing.Size(164, 17);
            this.simpleLabelItem4.MinSize = new System.Drawing.Size(164, 17);
            this.simpleLabelItem4.Name = "simpleLabelItem4";
            this.simpleLabelItem4.Size = new System.Drawing.Size(164, 17);
            this.simpleLabelItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem4, "simpleLabelItem4");
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_DataHora
            // 
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_DataHora.AppearanceItemCaption.Font")));
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_DataHora.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_DataHora.Location = new System.Drawing.Point(0, 147);
            this.simpleLabelItem_DataHora.Name = "simpleLabelItem_DataHora";
            this.simpleLabelItem_DataHora.Size = new System.Drawing.Size(164, 23);
            resources.ApplyResources(this.simpleLabelItem_DataHora, "simpleLabelItem_DataHora");
            this.simpleLabelItem_DataHora.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem3.AppearanceItemCaption.Font")));
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem3.Location = new System.Drawing.Point(164, 130);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(137, 17);
            resources.ApplyResources(this.simpleLabelItem3, "simpleLabelItem3");
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Empenhado
            // 
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.BorderColor = System.Drawing.Color.Black;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseBorderColor = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Empenhado.Location = new System.Drawing.Point(164, 147);
            this.simpleLabelItem_Saldo_Empenhado.MaxSize = new System.Drawing.Size(137, 0);
            this.simpleLabelItem_Saldo_Empenhado.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Empenhado.Name = "simpleLabelItem_Saldo_Empenhado";
            this.simpleLabelItem_Saldo_Empenhado.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Empenhado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Empenhado, "simpleLabelItem_Saldo_Empenhado");
            this.simpleLabelItem_Saldo_Empenhado.TextSize = new System.Drawing.Size(133, 19);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem1.AppearanceItemCaption.Font")));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(301, 150);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem1, "simpleLabelItem1");
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(11, 16);
            // 
            // simpleLabelItem7
            // 
            this.simpleLabelItem7.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem7.AppearanceItemCaption.Font")));
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem7.Location = new System.Drawing.Point(316, 130);
            this.simpleLabelItem7.MinSize = new System.Drawing.Size(137, 17);
            this.simpleLabelItem7.Name = "simpleLabelItem7";
            this.simpleLabelItem7.Size = new System.Drawing.Size(137, 17);
            this.simpleLabelItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem7, "simpleLabelItem7");
            this.simpleLabelItem7.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Disponivel
            // 
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Disponivel.Location = new System.Drawing.Point(316, 147);
            this.simpleLabelItem_Saldo_Disponivel.MaxSize = new System.Drawing.Size(137, 0);
            this.simpleLabelItem_Saldo_Disponivel.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Disponivel.Name = "simpleLabelItem_Saldo_Disponivel";
            this.simpleLabelItem_Saldo_Disponivel.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Disponivel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Disponivel, "simpleLabelItem_Saldo_Disponivel");
            this.simpleLabelItem_Saldo_Disponivel.TextSize = new System.Drawing.Size(133, 19);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem2.AppearanceItemCaption.Font")));
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem2.Location = new System.Drawing.Point(453, 150);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem2, "simpleLabelItem2");
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(11, 16);
            // 
            // simpleLabelItem9
            // 
            this.simpleLabelItem9.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem9.AppearanceItemCaption.Font")));
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem9.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem9.Location = new System.Drawing.Point(470, 130);
            this.simpleLabelItem9.Name = "simpleLabelItem9";
            this.simpleLabelItem9.Size = new System.Drawing.Size(137, 17);
            resources.ApplyResources(this.simpleLabelItem9, "simpleLabelItem9");
            this.simpleLabelItem9.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Fisico
            // 
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Fisico.Location = new System.Drawing.Point(470, 147);
            this.simpleLabelItem_Saldo_Fisico.MaxSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Fisico.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Fisico.Name = "simpleLabelItem_Saldo_Fisico";
            this.simpleLabelItem_Saldo_Fisico.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Fisico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Fisico, "simpleLabelItem_Saldo_Fisico");
            this.simpleLabelItem_Saldo_Fisico.TextSize = new System.Drawing.Size(133, 19);
            // 
            // simpleLabelItem11
            // 
            this.simpleLabelItem11.Location = new System.Drawing.Point(618, 130);
            this.simpleLabelItem11.Name = "simpleLabelItem11";
            this.simpleLabelItem11.Size = new System.Drawing.Size(137, 17);
            resources.ApplyResources(this.simpleLabelItem11, "simpleLabelItem11");
            this.simpleLabelItem11.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Em_Producao
            // 
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Em_Producao.Location = new System.Drawing.Point(618, 147);
            this.simpleLabelItem_Saldo_Em_Producao.MaxSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Em_Producao.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Em_Producao.Name = "simpleLabelItem_Saldo_Em_Producao";
            this.simpleLabelItem_Saldo_Em_Producao.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Em_Producao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Em_Producao, "simpleLabelItem_Saldo_Em_Producao");
            this.simpleLabelItem_Saldo_Em_Producao.TextSize = new System.Drawing.Size(133, 19);
            // 
            // simpleLabelItem13
            // 
            this.simpleLabelItem13.Location = new System.Drawing.Point(755, 130);
            this.simpleLabelItem13.Name = "simpleLabelItem13";
            this.simpleLabelItem13.Size = new System.Drawing.Size(137, 17);
            resources.ApplyResources(this.simpleLabelItem13, "simpleLabelItem13");
            this.simpleLabelItem13.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Encomendado
            // 
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Encomendado.Location = new System.Drawing.Point(755, 147);
            this.simpleLabelItem_Saldo_Encomendado.MaxSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Encomendado.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Encomendado.Name = "simpleLabelItem_Saldo_Encomendado";
            this.simpleLabelItem_Saldo_Encomendado.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Encomendado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Encomendado, "simpleLabelItem_Saldo_Encomendado");
            this.simpleLabelItem_Saldo_Encomendado.TextSize = new System.Drawing.Size(133, 19);
            // 
            // simpleLabelItem15
            // 
            this.simpleLabelItem15.Location = new System.Drawing.Point(892, 130);
            this.simpleLabelItem15.Name = "simpleLabelItem15";
            this.simpleLabelItem15.Size = new System.Drawing.Size(137, 17);
            resources.ApplyResources(this.simpleLabelItem15, "simpleLabelItem15");
            this.simpleLabelItem15.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Quarentena
            // 
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Quarentena.Location = new System.Drawing.Point(892, 147);
            this.simpleLabelItem_Saldo_Quarentena.MaxSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Quarentena.MinSize = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Quarentena.Name = "simpleLabelItem_Saldo_Quarentena";
            this.simpleLabelItem_Saldo_Quarentena.Size = new System.Drawing.Size(137, 23);
            this.simpleLabelItem_Saldo_Quarentena.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Quarentena, "simpleLabelItem_Saldo_Quarentena");
            this.simpleLabelItem_Saldo_Quarentena.TextSize = new System.Drawing.Size(133, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(453, 130);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(17, 20);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(301, 130);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(15, 20);
            // 
            // uscManutencao_Kardex_Ficha
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscManutencao_Kardex_Ficha";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Listagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Empenhos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_AZ_Consolidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_DataHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Empenhado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Disponivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Fisico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Em_Producao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Encomendado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Quarentena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Tab;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Listagem;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Empenhos;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Empenhos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AtualizarGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar_Localizacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_DataHora;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Empenhado;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Disponivel;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Fisico;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem11;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Em_Producao;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem13;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Encomendado;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem15;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Quarentena;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Ficha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_AZ_Consolidado;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_AZ_Consolidado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
