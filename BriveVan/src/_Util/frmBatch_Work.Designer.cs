namespace BriveVan._Util
{
    partial class frmBatch_Work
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatch_Work));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_OK = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_OK = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Warning = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Warning = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Erro = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Conclusao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Icone_Concluido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Icone_Working = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Titulo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Progresso = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone_Concluido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone_Working)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Conclusao
            // 
            this.gridColumn_Conclusao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conclusao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conclusao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conclusao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conclusao.Caption = "Conclusão";
            this.gridColumn_Conclusao.FieldName = "GridCol_Situacao";
            this.gridColumn_Conclusao.Name = "gridColumn_Conclusao";
            this.gridColumn_Conclusao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conclusao.Visible = true;
            this.gridColumn_Conclusao.VisibleIndex = 0;
            this.gridColumn_Conclusao.Width = 80;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.svgImageBox2);
            this.layoutControl1.Controls.Add(this.svgImageBox1);
            this.layoutControl1.Controls.Add(this.progressBarControl);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(412, 505, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(925, 440);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Location = new System.Drawing.Point(60, 6);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(48, 42);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox2.SvgImage")));
            this.svgImageBox2.TabIndex = 8;
            this.svgImageBox2.Text = "svgImageBox2";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(6, 6);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(50, 42);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 7;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(6, 416);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(913, 18);
            this.progressBarControl.StyleController = this.layoutControl1;
            this.progressBarControl.TabIndex = 6;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(6, 52);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl_Itens.Size = new System.Drawing.Size(913, 343);
            this.gridControl_Itens.TabIndex = 4;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Conclusao,
            this.gridColumn3,
            this.gridColumn1});
            gridFormatRule_OK.Column = this.gridColumn_Conclusao;
            gridFormatRule_OK.ColumnApplyTo = this.gridColumn_Conclusao;
            gridFormatRule_OK.Name = "Format_OK";
            formatConditionRuleExpression_OK.Expression = "[GridCol_Situacao_Enum] = '0'";
            formatConditionRuleExpression_OK.PredefinedName = "Green Fill, Green Text";
            gridFormatRule_OK.Rule = formatConditionRuleExpression_OK;
            gridFormatRule_Warning.Column = this.gridColumn_Conclusao;
            gridFormatRule_Warning.ColumnApplyTo = this.gridColumn_Conclusao;
            gridFormatRule_Warning.Name = "Format_Warning";
            formatConditionRuleExpression_Warning.Expression = "[GridCol_Situacao_Enum] = 1";
            formatConditionRuleExpression_Warning.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Warning.Rule = formatConditionRuleExpression_Warning;
            gridFormatRule_Erro.Column = this.gridColumn_Conclusao;
            gridFormatRule_Erro.ColumnApplyTo = this.gridColumn_Conclusao;
            gridFormatRule_Erro.Name = "Format_Erro";
            formatConditionRuleExpression_Erro.Expression = "[GridCol_Situacao_Enum] = 2";
            formatConditionRuleExpression_Erro.PredefinedName = "Red Fill, Red Text";
            gridFormatRule_Erro.Rule = formatConditionRuleExpression_Erro;
            this.gridView_Itens.FormatRules.Add(gridFormatRule_OK);
            this.gridView_Itens.FormatRules.Add(gridFormatRule_Warning);
            this.gridView_Itens.FormatRules.Add(gridFormatRule_Erro);
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn3.FieldName = "GridCol_Descricao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 746;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "GridCol_Situacao_Enum";
            this.gridColumn1.FieldName = "GridCol_Situacao_Enum";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Progresso,
            this.layoutControlItem_Icone_Concluido,
            this.layoutControlItem_Icone_Working,
            this.simpleLabelItem_Titulo,
            this.simpleLabelItem_Progresso,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(925, 440);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(917, 347);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.progressBarControl;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 410);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(917, 22);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // layoutControlItem_Icone_Concluido
            // 
            this.layoutControlItem_Icone_Concluido.Control = this.svgImageBox1;
            this.layoutControlItem_Icone_Concluido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Icone_Concluido.MaxSize = new System.Drawing.Size(54, 46);
            this.layoutControlItem_Icone_Concluido.MinSize = new System.Drawing.Size(54, 46);
            this.layoutControlItem_Icone_Concluido.Name = "layoutControlItem_Icone_Concluido";
            this.layoutControlItem_Icone_Concluido.Size = new System.Drawing.Size(54, 46);
            this.layoutControlItem_Icone_Concluido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Icone_Concluido.TextVisible = false;
            // 
            // layoutControlItem_Icone_Working
            // 
            this.layoutControlItem_Icone_Working.Control = this.svgImageBox2;
            this.layoutControlItem_Icone_Working.Location = new System.Drawing.Point(54, 0);
            this.layoutControlItem_Icone_Working.MaxSize = new System.Drawing.Size(52, 46);
            this.layoutControlItem_Icone_Working.MinSize = new System.Drawing.Size(52, 46);
            this.layoutControlItem_Icone_Working.Name = "layoutControlItem_Icone_Working";
            this.layoutControlItem_Icone_Working.Size = new System.Drawing.Size(52, 46);
            this.layoutControlItem_Icone_Working.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Icone_Working.TextVisible = false;
            // 
            // simpleLabelItem_Titulo
            // 
            this.simpleLabelItem_Titulo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem_Titulo.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Titulo.Location = new System.Drawing.Point(116, 0);
            this.simpleLabelItem_Titulo.Name = "simpleLabelItem_Titulo";
            this.simpleLabelItem_Titulo.Size = new System.Drawing.Size(801, 46);
            this.simpleLabelItem_Titulo.Text = "Excluindo ordens de produção, aguarde...";
            this.simpleLabelItem_Titulo.TextSize = new System.Drawing.Size(335, 19);
            // 
            // simpleLabelItem_Progresso
            // 
            this.simpleLabelItem_Progresso.Location = new System.Drawing.Point(0, 393);
            this.simpleLabelItem_Progresso.Name = "simpleLabelItem_Progresso";
            this.simpleLabelItem_Progresso.Size = new System.Drawing.Size(917, 17);
            this.simpleLabelItem_Progresso.Text = "Processando transação {0} de {1}...";
            this.simpleLabelItem_Progresso.TextSize = new System.Drawing.Size(335, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(106, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 46);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // frmBatch_Work
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 440);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBatch_Work";
            this.Text = "Processamento em Lote";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone_Concluido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone_Working)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Icone_Concluido;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Icone_Working;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Titulo;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Progresso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conclusao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
