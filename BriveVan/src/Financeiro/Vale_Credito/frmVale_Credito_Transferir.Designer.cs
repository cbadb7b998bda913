namespace BriveVan.Financeiro.Vale_Credito {
  partial class frmVale_Credito_Transferir {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      this.labelControl_Vale = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Cliente_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
      this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Vale = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Cliente_Destino = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Motivo = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Destino)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).BeginInit();
      this.layoutControl_Principal.SuspendLayout();
      this.SuspendLayout();
      // 
      // layoutControl_Principal
      // 
      this.layoutControl_Principal.Controls.Add(this.labelControl_Vale);
      this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cliente_Destino);
      this.layoutControl_Principal.Controls.Add(this.memoEdit_Motivo);
      this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Principal.Name = "layoutControl_Principal";
      this.layoutControl_Principal.Root = this.Root;
      this.layoutControl_Principal.Size = new System.Drawing.Size(560, 230);
      this.layoutControl_Principal.TabIndex = 0;
      this.layoutControl_Principal.Text = "layoutControl_Principal";
      // 
      // labelControl_Vale
      // 
      this.labelControl_Vale.Location = new System.Drawing.Point(2, 4);
      this.labelControl_Vale.Name = "labelControl_Vale";
      this.labelControl_Vale.Size = new System.Drawing.Size(556, 34);
      this.labelControl_Vale.StyleController = this.layoutControl_Principal;
      this.labelControl_Vale.TabIndex = 1;
      this.labelControl_Vale.Text = "Vale";
      // 
      // caltarixFiltro_Cliente_Destino
      // 
      this.caltarixFiltro_Cliente_Destino.Location = new System.Drawing.Point(2, 59);
      this.caltarixFiltro_Cliente_Destino.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Cliente_Destino.Name = "caltarixFiltro_Cliente_Destino";
      this.caltarixFiltro_Cliente_Destino.Size = new System.Drawing.Size(556, 20);
      this.caltarixFiltro_Cliente_Destino.TabIndex = 2;
      // 
      // memoEdit_Motivo
      // 
      this.memoEdit_Motivo.Location = new System.Drawing.Point(2, 104);
      this.memoEdit_Motivo.Name = "memoEdit_Motivo";
      this.memoEdit_Motivo.Size = new System.Drawing.Size(556, 124);
      this.memoEdit_Motivo.StyleController = this.layoutControl_Principal;
      this.memoEdit_Motivo.TabIndex = 3;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
      this.layoutControlItem_Vale,
      this.layoutControlItem_Cliente_Destino,
      this.layoutControlItem_Motivo});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(560, 230);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Vale
      // 
      this.layoutControlItem_Vale.Control = this.labelControl_Vale;
      this.layoutControlItem_Vale.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Vale.MaxSize = new System.Drawing.Size(0, 40);
      this.layoutControlItem_Vale.MinSize = new System.Drawing.Size(50, 40);
      this.layoutControlItem_Vale.Name = "layoutControlItem_Vale";
      this.layoutControlItem_Vale.Size = new System.Drawing.Size(560, 40);
      this.layoutControlItem_Vale.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Vale.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Vale.TextVisible = false;
      // 
      // layoutControlItem_Cliente_Destino
      // 
      this.layoutControlItem_Cliente_Destino.Control = this.caltarixFiltro_Cliente_Destino;
      this.layoutControlItem_Cliente_Destino.Location = new System.Drawing.Point(0, 40);
      this.layoutControlItem_Cliente_Destino.MaxSize = new System.Drawing.Size(0, 45);
      this.layoutControlItem_Cliente_Destino.MinSize = new System.Drawing.Size(50, 45);
      this.layoutControlItem_Cliente_Destino.Name = "layoutControlItem_Cliente_Destino";
      this.layoutControlItem_Cliente_Destino.Size = new System.Drawing.Size(560, 45);
      this.layoutControlItem_Cliente_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Cliente_Destino.Text = "Cliente que recebe o crédito";
      this.layoutControlItem_Cliente_Destino.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem_Cliente_Destino.TextSize = new System.Drawing.Size(150, 13);
      // 
      // layoutControlItem_Motivo
      // 
      this.layoutControlItem_Motivo.Control = this.memoEdit_Motivo;
      this.layoutControlItem_Motivo.Location = new System.Drawing.Point(0, 85);
      this.layoutControlItem_Motivo.Name = "layoutControlItem_Motivo";
      this.layoutControlItem_Motivo.Size = new System.Drawing.Size(560, 145);
      this.layoutControlItem_Motivo.Text = "Motivo da transferência";
      this.layoutControlItem_Motivo.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem_Motivo.TextSize = new System.Drawing.Size(150, 13);
      // 
      // frmVale_Credito_Transferir
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(560, 230);
      this.Controls.Add(this.layoutControl_Principal);
      this.Name = "frmVale_Credito_Transferir";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Transferir Vale Crédito";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Destino)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).EndInit();
      this.layoutControl_Principal.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraEditors.LabelControl labelControl_Vale;
    private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Destino;
    private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vale;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente_Destino;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motivo;
  }
}
