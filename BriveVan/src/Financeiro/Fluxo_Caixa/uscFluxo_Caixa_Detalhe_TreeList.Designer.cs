namespace BriveVan.Financeiro.Fluxo_Caixa
{
    partial class uscFluxo_Caixa_Detalhe_TreeList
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
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule1 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule2 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule3 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule4 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue4 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule5 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue5 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule6 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue6 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule7 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue7 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule8 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue8 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule9 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue9 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule10 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue10 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule11 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue11 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule12 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue12 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule13 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue13 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule14 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue14 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule15 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue15 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule16 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue16 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule17 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue17 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule treeListFormatRule18 = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFluxo_Caixa_Detalhe_TreeList));
            this.treeList_Fluxo = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Tipo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_TAG_Chave = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Cores = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Data_Corte = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.labelControl_Vencidos = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Fluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList_Fluxo
            // 
            this.treeList_Fluxo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Tipo,
            this.treeListColumn_TAG_Chave,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn_Descricao});
            this.treeList_Fluxo.Cursor = System.Windows.Forms.Cursors.Default;
            treeListFormatRule1.ApplyToRow = true;
            treeListFormatRule1.Name = "Format_Cor_Ingressos";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(193, 247, 189);
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue1.Expression = "[Tipo] = 90";
            treeListFormatRule1.Rule = formatConditionRuleValue1;
            treeListFormatRule2.ApplyToRow = true;
            treeListFormatRule2.Name = "Format_Cor_Ingressos_Grupo";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(217, 250, 214);
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue2.Expression = "[Tipo] = 100";
            treeListFormatRule2.Rule = formatConditionRuleValue2;
            treeListFormatRule3.ApplyToRow = true;
            treeListFormatRule3.Name = "Format_Cor_Ingressos_Conta";
            formatConditionRuleValue3.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 252, 235);
            formatConditionRuleValue3.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue3.Expression = "[Tipo] = 110";
            treeListFormatRule3.Rule = formatConditionRuleValue3;
            treeListFormatRule4.ApplyToRow = true;
            treeListFormatRule4.Name = "Format_Cor_Desembolsos";
            formatConditionRuleValue4.Appearance.BackColor = System.Drawing.Color.FromArgb(227, 187, 209);
            formatConditionRuleValue4.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue4.Expression = "[Tipo] = 120";
            treeListFormatRule4.Rule = formatConditionRuleValue4;
            treeListFormatRule5.ApplyToRow = true;
            treeListFormatRule5.Name = "Format_Cor_Desembolsos_Grupo";
            formatConditionRuleValue5.Appearance.BackColor = System.Drawing.Color.FromArgb(233, 201, 219);
            formatConditionRuleValue5.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue5.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue5.Expression = "[Tipo] = 130";
            treeListFormatRule5.Rule = formatConditionRuleValue5;
            treeListFormatRule6.ApplyToRow = true;
            treeListFormatRule6.Name = "Format_Cor_Desembolsos_Conta";
            formatConditionRuleValue6.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 219, 231);
            formatConditionRuleValue6.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue6.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue6.Expression = "[Tipo] = 140";
            treeListFormatRule6.Rule = formatConditionRuleValue6;
            treeListFormatRule7.ApplyToRow = true;
            treeListFormatRule7.Name = "Format_Titulos";
            formatConditionRuleValue7.Appearance.BackColor = System.Drawing.Color.Silver;
            formatConditionRuleValue7.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue7.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue7.Expression = "[Tipo] = 80";
            treeListFormatRule7.Rule = formatConditionRuleValue7;
            treeListFormatRule8.ApplyToRow = true;
            treeListFormatRule8.Name = "Format_Caixa_Inicial";
            formatConditionRuleValue8.Appearance.BackColor = System.Drawing.Color.FromArgb(179, 223, 253);
            formatConditionRuleValue8.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue8.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue8.Expression = "[Tipo] = 10";
            treeListFormatRule8.Rule = formatConditionRuleValue8;
            treeListFormatRule9.ApplyToRow = true;
            treeListFormatRule9.Name = "Format_Caixa_Inicial_Conta";
            formatConditionRuleValue9.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 236, 254);
            formatConditionRuleValue9.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue9.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue9.Expression = "[Tipo] = 20";
            treeListFormatRule9.Rule = formatConditionRuleValue9;
            treeListFormatRule10.ApplyToRow = true;
            treeListFormatRule10.Name = "Format_Caixa_Inicial_Conta_Previsto";
            formatConditionRuleValue10.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 236, 254);
            formatConditionRuleValue10.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue10.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue10.Expression = "[Tipo] = 25";
            treeListFormatRule10.Rule = formatConditionRuleValue10;
            treeListFormatRule11.ApplyToRow = true;
            treeListFormatRule11.Name = "Format_Caixa_Final";
            formatConditionRuleValue11.Appearance.BackColor = System.Drawing.Color.FromArgb(179, 223, 253);
            formatConditionRuleValue11.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue11.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue11.Expression = "[Tipo] = 150";
            treeListFormatRule11.Rule = formatConditionRuleValue11;
            treeListFormatRule12.ApplyToRow = true;
            treeListFormatRule12.Name = "Format_Caixa_Final_Conta";
            formatConditionRuleValue12.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 236, 254);
            formatConditionRuleValue12.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue12.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue12.Expression = "[Tipo] = 160";
            treeListFormatRule12.Rule = formatConditionRuleValue12;
            treeListFormatRule13.ApplyToRow = true;
            treeListFormatRule13.Name = "Format_Caixa_Final_Conta_Previsto";
            formatConditionRuleValue13.Appearance.BackColor = System.Drawing.Color.FromArgb(209, 236, 254);
            formatConditionRuleValue13.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue13.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue13.Expression = "[Tipo] = 165";
            treeListFormatRule13.Rule = formatConditionRuleValue13;
            treeListFormatRule14.ApplyToRow = true;
            treeListFormatRule14.Name = "Format_Cor_Previsto_PV";
            formatConditionRuleValue14.Appearance.BackColor = System.Drawing.Color.FromArgb(217, 250, 214);
            formatConditionRuleValue14.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue14.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue14.Expression = "[Tipo] = 95";
            treeListFormatRule14.Rule = formatConditionRuleValue14;
            treeListFormatRule15.ApplyToRow = true;
            treeListFormatRule15.Name = "Format_Cor_Previsto_PV_Cliente";
            formatConditionRuleValue15.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 252, 235);
            formatConditionRuleValue15.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue15.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue15.Expression = "[Tipo] = 96";
            treeListFormatRule15.Rule = formatConditionRuleValue15;
            treeListFormatRule16.ApplyToRow = true;
            treeListFormatRule16.Name = "Format_Cor_Previsto_PC";
            formatConditionRuleValue16.Appearance.BackColor = System.Drawing.Color.FromArgb(233, 201, 219);
            formatConditionRuleValue16.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue16.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue16.Expression = "[Tipo] = 125";
            treeListFormatRule16.Rule = formatConditionRuleValue16;
            treeListFormatRule17.ApplyToRow = true;
            treeListFormatRule17.Name = "Format_Cor_Previsto_PC_Fornecedor";
            formatConditionRuleValue17.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 219, 231);
            formatConditionRuleValue17.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue17.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue17.Expression = "[Tipo] = 126";
            treeListFormatRule17.Rule = formatConditionRuleValue17;
            treeListFormatRule18.ApplyToRow = true;
            treeListFormatRule18.Name = "Format_Cor_Duplicatas_Descontadas";
            formatConditionRuleExpression1.Expression = "[Tipo] = 400";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            treeListFormatRule18.Rule = formatConditionRuleExpression1;
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule1);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule2);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule3);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule4);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule5);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule6);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule7);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule8);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule9);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule10);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule11);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule12);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule13);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule14);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule15);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule16);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule17);
            this.treeList_Fluxo.FormatRules.Add(treeListFormatRule18);
            this.treeList_Fluxo.Location = new System.Drawing.Point(2, 124);
            this.treeList_Fluxo.Name = "treeList_Fluxo";
            this.treeList_Fluxo.Size = new System.Drawing.Size(1054, 408);
            this.treeList_Fluxo.TabIndex = 6;
            // 
            // treeListColumn_Tipo
            // 
            this.treeListColumn_Tipo.Caption = "Tipo";
            this.treeListColumn_Tipo.FieldName = "Tipo";
            this.treeListColumn_Tipo.Name = "treeListColumn_Tipo";
            this.treeListColumn_Tipo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_TAG_Chave
            // 
            this.treeListColumn_TAG_Chave.Caption = "TAG_Chave";
            this.treeListColumn_TAG_Chave.FieldName = "TAG_Chave";
            this.treeListColumn_TAG_Chave.Name = "treeListColumn_TAG_Chave";
            this.treeListColumn_TAG_Chave.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.Caption = "Recorrência";
            this.treeListColumn1.FieldName = "Recorrencia";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.FixedWidth = true;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.Caption = "Variação";
            this.treeListColumn2.FieldName = "Variacao";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.FixedWidth = true;
            // 
            // treeListColumn_Descricao
            // 
            this.treeListColumn_Descricao.Caption = "Descrição";
            this.treeListColumn_Descricao.FieldName = "Descricao";
            this.treeListColumn_Descricao.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
            this.treeListColumn_Descricao.OptionsColumn.AllowSort = false;
            this.treeListColumn_Descricao.OptionsColumn.FixedWidth = true;
            this.treeListColumn_Descricao.Visible = true;
            this.treeListColumn_Descricao.VisibleIndex = 0;
            this.treeListColumn_Descricao.Width = 367;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Vencidos);
            this.layoutControl_Principal.Controls.Add(this.treeList_Fluxo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(412, 306, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1058, 534);
            this.layoutControl_Principal.TabIndex = 7;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Fechar});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Produto.MaxItemId = 3;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(1054, 109);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 2;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.checkEdit_Cores);
            this.panelControl1.Controls.Add(this.labelControl_Data_Corte);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl1.Location = new System.Drawing.Point(0, 88);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1056, 34);
            this.panelControl1.TabIndex = 7;
            // 
            // checkEdit_Cores
            // 
            this.checkEdit_Cores.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkEdit_Cores.Location = new System.Drawing.Point(544, 0);
            this.checkEdit_Cores.MenuManager = this.ribbonControl_Produto;
            this.checkEdit_Cores.Name = "checkEdit_Cores";
            this.checkEdit_Cores.Properties.AutoWidth = true;
            this.checkEdit_Cores.Properties.Caption = "Aplicar esquema de cores";
            this.checkEdit_Cores.Size = new System.Drawing.Size(145, 34);
            this.checkEdit_Cores.TabIndex = 3;
            // 
            // labelControl_Data_Corte
            // 
            this.labelControl_Data_Corte.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Data_Corte.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.labelControl_Data_Corte.Appearance.Options.UseFont = true;
            this.labelControl_Data_Corte.Appearance.Options.UseForeColor = true;
            this.labelControl_Data_Corte.Appearance.Options.UseTextOptions = true;
            this.labelControl_Data_Corte.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Data_Corte.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Data_Corte.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl_Data_Corte.Location = new System.Drawing.Point(217, 0);
            this.labelControl_Data_Corte.Name = "labelControl_Data_Corte";
            this.labelControl_Data_Corte.Size = new System.Drawing.Size(84, 34);
            this.labelControl_Data_Corte.TabIndex = 2;
            this.labelControl_Data_Corte.Text = "dd/MM/yyyy";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelControl1.Size = new System.Drawing.Size(217, 34);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Data de Corte Previsto x Realizado:";
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(689, 0);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // 
            // labelControl_Vencidos
            // 
            this.labelControl_Vencidos.AllowHtmlString = true;
            this.labelControl_Vencidos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Vencidos.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Vencidos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Vencidos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Vencidos.Location = new System.Drawing.Point(0, 122);
            this.labelControl_Vencidos.Name = "labelControl_Vencidos";
            this.labelControl_Vencidos.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelControl_Vencidos.Size = new System.Drawing.Size(1058, 40);
            this.labelControl_Vencidos.TabIndex = 8;
            this.labelControl_Vencidos.Text = "Vencidos";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1058, 534);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Fluxo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1058, 372);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(1058, 34);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl_Produto;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 88);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 88);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1058, 88);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl_Vencidos;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1058, 40);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // uscFluxo_Caixa_Detalhe_TreeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFluxo_Caixa_Detalhe_TreeList";
            this.Size = new System.Drawing.Size(1058, 534);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Fluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeList_Fluxo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Tipo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_TAG_Chave;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl_Data_Corte;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cores;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.LabelControl labelControl_Vencidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
