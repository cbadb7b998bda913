namespace BriveVan.Cadastros.Produto
{
    partial class frmCad_Produto_Mascara_Fornecedor
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single uscFiltro_Fornecedor_Persistencia_Simples_Forn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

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
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            uscFiltro_Fornecedor_Persistencia_Simples_Forn = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecedor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Descricao);
            layoutControl1.Controls.Add(textEdit_Codigo);
            layoutControl1.Controls.Add(uscFiltro_Fornecedor_Persistencia_Simples_Forn);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(684, 90);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Location = new System.Drawing.Point(116, 53);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Size = new System.Drawing.Size(563, 20);
            textEdit_Descricao.StyleController = layoutControl1;
            textEdit_Descricao.TabIndex = 2;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(116, 29);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Size = new System.Drawing.Size(202, 20);
            textEdit_Codigo.StyleController = layoutControl1;
            textEdit_Codigo.TabIndex = 1;
            // 
            // uscFiltro_Fornecedor_Persistencia_Simples_Forn
            // 
            uscFiltro_Fornecedor_Persistencia_Simples_Forn.CALTARIX_Fornecedor = null;
            uscFiltro_Fornecedor_Persistencia_Simples_Forn.Location = new System.Drawing.Point(116, 5);
            uscFiltro_Fornecedor_Persistencia_Simples_Forn.Name = "uscFiltro_Fornecedor_Persistencia_Simples_Forn";
            uscFiltro_Fornecedor_Persistencia_Simples_Forn.Size = new System.Drawing.Size(563, 20);
            uscFiltro_Fornecedor_Persistencia_Simples_Forn.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Fornecedor, layoutControlItem3, layoutControlItem4, emptySpaceItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            Root.Size = new System.Drawing.Size(684, 90);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            layoutControlItem_Fornecedor.Control = uscFiltro_Fornecedor_Persistencia_Simples_Forn;
            layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Fornecedor.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Fornecedor.MinSize = new System.Drawing.Size(215, 24);
            layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            layoutControlItem_Fornecedor.Size = new System.Drawing.Size(678, 24);
            layoutControlItem_Fornecedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Fornecedor.Text = "Fornecedor:";
            layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Codigo;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(317, 24);
            layoutControlItem3.Text = "Máscara de Código:";
            layoutControlItem3.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Descricao;
            layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(678, 36);
            layoutControlItem4.Text = "Máscara de Descrição:";
            layoutControlItem4.TextSize = new System.Drawing.Size(108, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(317, 24);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(361, 24);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmCad_Produto_Mascara_Fornecedor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(684, 90);
            Controls.Add(layoutControl1);
            Name = "frmCad_Produto_Mascara_Fornecedor";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Fornecedor - Máscara de Código e Descrição";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecedor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
