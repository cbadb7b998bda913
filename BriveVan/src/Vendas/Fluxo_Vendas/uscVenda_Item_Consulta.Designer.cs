namespace BriveVan.Vendas.Fluxo_Vendas {
    partial class uscVenda_Item_Consulta {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Consulta;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Consulta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resultado;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Consulta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Consulta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resultado = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Consulta);
            this.layoutControl1.Controls.Add(this.gridControl_Consulta);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(320, 270);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Consulta
            // 
            this.comboBoxEdit_Consulta.Location = new System.Drawing.Point(2, 2);
            this.comboBoxEdit_Consulta.Name = "comboBoxEdit_Consulta";
            this.comboBoxEdit_Consulta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Consulta.Size = new System.Drawing.Size(316, 22);
            this.comboBoxEdit_Consulta.StyleController = this.layoutControl1;
            this.comboBoxEdit_Consulta.TabIndex = 4;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Location = new System.Drawing.Point(2, 28);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(316, 240);
            this.gridControl_Consulta.TabIndex = 5;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Consulta,
            this.layoutControlItem_Resultado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(320, 270);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Consulta
            // 
            this.layoutControlItem_Consulta.Control = this.comboBoxEdit_Consulta;
            this.layoutControlItem_Consulta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Consulta.Name = "layoutControlItem_Consulta";
            this.layoutControlItem_Consulta.Size = new System.Drawing.Size(320, 26);
            this.layoutControlItem_Consulta.Text = "Consulta:";
            // 
            // layoutControlItem_Resultado
            // 
            this.layoutControlItem_Resultado.Control = this.gridControl_Consulta;
            this.layoutControlItem_Resultado.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Resultado.Name = "layoutControlItem_Resultado";
            this.layoutControlItem_Resultado.Size = new System.Drawing.Size(320, 244);
            this.layoutControlItem_Resultado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Resultado.TextVisible = false;
            // 
            // uscVenda_Item_Consulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Item_Consulta";
            this.Size = new System.Drawing.Size(320, 270);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
