namespace BriveVan._Especifico.AZ.Consulta_Estoque {
    partial class frmConsulta_Estoque {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent() {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl = new DevExpress.XtraEditors.XtraUserControl();
            this.uscFiltro_Produto_Persistencia_Simples = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1121, 622);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl
            // 
            this.xtraUserControl.Location = new System.Drawing.Point(7, 31);
            this.xtraUserControl.Name = "xtraUserControl";
            this.xtraUserControl.Size = new System.Drawing.Size(1107, 584);
            this.xtraUserControl.TabIndex = 5;
            // 
            // uscFiltro_Produto_Persistencia_Simples
            // 
            this.uscFiltro_Produto_Persistencia_Simples.Complemento_WHERE = "";
            this.uscFiltro_Produto_Persistencia_Simples.CALTARIX_Permitir_Inativos = false;
            this.uscFiltro_Produto_Persistencia_Simples.Location = new System.Drawing.Point(61, 7);
            this.uscFiltro_Produto_Persistencia_Simples.Name = "uscFiltro_Produto_Persistencia_Simples";
            this.uscFiltro_Produto_Persistencia_Simples.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples.Size = new System.Drawing.Size(1053, 20);
            this.uscFiltro_Produto_Persistencia_Simples.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Produto,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1121, 622);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.uscFiltro_Produto_Persistencia_Simples;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Produto.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(1111, 24);
            this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1111, 588);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmConsulta_Estoque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 622);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmConsulta_Estoque";
            this.Text = "Posição Consolidada de Saldo em Estoque";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl;
        private Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
