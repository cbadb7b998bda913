namespace BriveVan.Vendas.Fluxo_Vendas {
    partial class frmVenda_Desconto_Lote
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Itens;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explicacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Itens = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explicacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Valor = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Explicacao);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1180, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AllowHtmlString = true;
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Explicacao.StyleController = this.layoutControl1;
            this.labelControl_Explicacao.TabIndex = 4;
            this.labelControl_Explicacao.Text = "Explicação";
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = 0;
            this.radioGroup_Tipo.Location = new System.Drawing.Point(12, 29);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Desconto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Acréscimo")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(216, 24);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 0;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(265, 29);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 1;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 57);
            this.gridControl_Itens.MainView = this.bandedGridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1156, 474);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Itens});
            // 
            // bandedGridView_Itens
            // 
            this.bandedGridView_Itens.GridControl = this.gridControl_Itens;
            this.bandedGridView_Itens.Name = "bandedGridView_Itens";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 535);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 5;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explicacao,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Valor,
            this.emptySpaceItem_Valor,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Resumo});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1180, 560);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explicacao
            // 
            this.layoutControlItem_Explicacao.Control = this.labelControl_Explicacao;
            this.layoutControlItem_Explicacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Explicacao.Name = "layoutControlItem_Explicacao";
            this.layoutControlItem_Explicacao.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Explicacao.TextVisible = false;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Tipo.MaxSize = new System.Drawing.Size(220, 28);
            this.layoutControlItem_Tipo.MinSize = new System.Drawing.Size(220, 28);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(220, 28);
            this.layoutControlItem_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo.TextVisible = false;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(220, 17);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(228, 28);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(228, 28);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(228, 28);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Valor
            // 
            this.emptySpaceItem_Valor.Location = new System.Drawing.Point(448, 17);
            this.emptySpaceItem_Valor.Name = "emptySpaceItem_Valor";
            this.emptySpaceItem_Valor.Size = new System.Drawing.Size(712, 28);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1160, 478);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 523);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // frmVenda_Desconto_Lote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 560);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmVenda_Desconto_Lote";
            this.Text = "Desconto em Lote";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
