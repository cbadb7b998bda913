namespace BriveVan.Producao.Ficha_Tecnica
{
    partial class uscFicha_Tecnica_Estrutura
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Estrutura));
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule1 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.treeListColumn_Produto_Ativo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList_Ficha = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Importar_De_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Arvore = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Atualizar_Custo_Estrutura = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exibir_Log_Custo_Reposicao = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.evranoOpcoesGridView_Opcoes = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.layoutControl_Ficha = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Itens = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Msg_Inativo = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Ficha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Ficha)).BeginInit();
            this.layoutControl_Ficha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Msg_Inativo)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumn_Produto_Ativo
            // 
            resources.ApplyResources(this.treeListColumn_Produto_Ativo, "treeListColumn_Produto_Ativo");
            this.treeListColumn_Produto_Ativo.FieldName = "Produto_Ativo";
            this.treeListColumn_Produto_Ativo.Name = "treeListColumn_Produto_Ativo";
            // 
            // treeList_Ficha
            // 
            this.treeList_Ficha.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn1,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn_Produto_Ativo});
            this.treeList_Ficha.Cursor = System.Windows.Forms.Cursors.Default;
            treeListFormatRule1.ApplyToRow = true;
            treeListFormatRule1.Column = this.treeListColumn_Produto_Ativo;
            treeListFormatRule1.ColumnApplyTo = this.treeListColumn_Produto_Ativo;
            treeListFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            formatConditionRuleExpression1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            formatConditionRuleExpression1.Appearance.Options.UseFont = true;
            formatConditionRuleExpression1.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression1.Expression = "[Produto_Ativo] = 0";
            treeListFormatRule1.Rule = formatConditionRuleExpression1;
            this.treeList_Ficha.FormatRules.Add(treeListFormatRule1);
            resources.ApplyResources(this.treeList_Ficha, "treeList_Ficha");
            this.treeList_Ficha.Name = "treeList_Ficha";
            this.treeList_Ficha.OptionsView.AutoWidth = false;
            this.treeList_Ficha.OptionsView.ShowCaption = true;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Descrição";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Código";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "UN";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "Quantidade";
            this.treeListColumn4.Format.FormatString = "{0:N6}";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "Total Requerido";
            this.treeListColumn5.Format.FormatString = "{0:N6}";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "prmi_pkey";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "prmo_pkey";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "prmi_offline_prmo_fkey";
            this.treeListColumn8.Name = "treeListColumn8";
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "prmi_prod_fkey";
            this.treeListColumn9.Name = "treeListColumn9";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ribbonControl_Itens);
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Opcoes);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            resources.ApplyResources(this.ribbonControl_Itens, "ribbonControl_Itens");
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Importar_De_Produto,
            this.barButtonItem2,
            this.barButtonItem_Atualizar_Arvore,
            this.barSubItem_Avancado,
            this.barButtonItem_Atualizar_Custo_Estrutura,
            this.barButtonItem_Exibir_Log_Custo_Reposicao});
            this.ribbonControl_Itens.MaxItemId = 51;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            resources.ApplyResources(this.barEditItem_Conexao, "barEditItem_Conexao");
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Importar_De_Produto
            // 
            resources.ApplyResources(this.barButtonItem_Importar_De_Produto, "barButtonItem_Importar_De_Produto");
            this.barButtonItem_Importar_De_Produto.Id = 35;
            this.barButtonItem_Importar_De_Produto.Name = "barButtonItem_Importar_De_Produto";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem_Atualizar_Arvore
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar_Arvore, "barButtonItem_Atualizar_Arvore");
            this.barButtonItem_Atualizar_Arvore.Id = 45;
            this.barButtonItem_Atualizar_Arvore.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar_Arvore.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar_Arvore.Name = "barButtonItem_Atualizar_Arvore";
            // 
            // barSubItem_Avancado
            // 
            resources.ApplyResources(this.barSubItem_Avancado, "barSubItem_Avancado");
            this.barSubItem_Avancado.Id = 46;
            this.barSubItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Avancado.ImageOptions.SvgImage")));
            this.barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Atualizar_Custo_Estrutura),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exibir_Log_Custo_Reposicao, true)});
            this.barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Atualizar_Custo_Estrutura
            // 
            resources.ApplyResources(this.barButtonItem_Atualizar_Custo_Estrutura, "barButtonItem_Atualizar_Custo_Estrutura");
            this.barButtonItem_Atualizar_Custo_Estrutura.Id = 48;
            this.barButtonItem_Atualizar_Custo_Estrutura.Name = "barButtonItem_Atualizar_Custo_Estrutura";
            // 
            // barButtonItem_Exibir_Log_Custo_Reposicao
            // 
            resources.ApplyResources(this.barButtonItem_Exibir_Log_Custo_Reposicao, "barButtonItem_Exibir_Log_Custo_Reposicao");
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Id = 50;
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Name = "barButtonItem_Exibir_Log_Custo_Reposicao";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar_Arvore);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem_Avancado);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // evranoOpcoesGridView_Opcoes
            // 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.evranoOpcoesGridView_Opcoes, "evranoOpcoesGridView_Opcoes");
            this.evranoOpcoesGridView_Opcoes.Name = "evranoOpcoesGridView_Opcoes";
            // 
            // layoutControl_Ficha
            // 
            this.layoutControl_Ficha.Controls.Add(this.xtraUserControl_Itens);
            this.layoutControl_Ficha.Controls.Add(this.panelControl1);
            this.layoutControl_Ficha.Controls.Add(this.treeList_Ficha);
            resources.ApplyResources(this.layoutControl_Ficha, "layoutControl_Ficha");
            this.layoutControl_Ficha.Name = "layoutControl_Ficha";
            this.layoutControl_Ficha.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(611, 241, 738, 525);
            this.layoutControl_Ficha.Root = this.Root;
            // 
            // xtraUserControl_Itens
            // 
            resources.ApplyResources(this.xtraUserControl_Itens, "xtraUserControl_Itens");
            this.xtraUserControl_Itens.Name = "xtraUserControl_Itens";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.splitterItem1,
            this.layoutControlItem2,
            this.simpleLabelItem_Msg_Inativo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1078, 663);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Ficha;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1078, 272);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 39);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1078, 39);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 335);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(1078, 10);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Itens;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 345);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(1078, 318);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleLabelItem_Msg_Inativo
            // 
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Font")));
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Msg_Inativo.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Msg_Inativo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Msg_Inativo.ImageOptions.SvgImage")));
            this.simpleLabelItem_Msg_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleLabelItem_Msg_Inativo.Location = new System.Drawing.Point(0, 311);
            this.simpleLabelItem_Msg_Inativo.MaxSize = new System.Drawing.Size(0, 24);
            this.simpleLabelItem_Msg_Inativo.MinSize = new System.Drawing.Size(195, 24);
            this.simpleLabelItem_Msg_Inativo.Name = "simpleLabelItem_Msg_Inativo";
            this.simpleLabelItem_Msg_Inativo.Size = new System.Drawing.Size(1078, 24);
            this.simpleLabelItem_Msg_Inativo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Msg_Inativo, "simpleLabelItem_Msg_Inativo");
            this.simpleLabelItem_Msg_Inativo.TextSize = new System.Drawing.Size(61, 20);
            // 
            // uscFicha_Tecnica_Estrutura
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Ficha);
            this.Name = "uscFicha_Tecnica_Estrutura";
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Ficha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Ficha)).EndInit();
            this.layoutControl_Ficha.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Msg_Inativo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList_Ficha;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Opcoes;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Ficha;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_De_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Arvore;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Custo_Estrutura;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exibir_Log_Custo_Reposicao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Produto_Ativo;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Msg_Inativo;
    }
}
