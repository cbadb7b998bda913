namespace BriveVan.Faturamento.Manutencao_Faturamento {
    partial class uscCaixa_Recebimento_Vale {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.caltarixFiltro_Vale_Credito = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Vale = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Vale = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Vale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vale_Credito);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 55);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Vale_Credito
            // 
            this.caltarixFiltro_Vale_Credito.Location = new System.Drawing.Point(97, 28);
            this.caltarixFiltro_Vale_Credito.Name = "caltarixFiltro_Vale_Credito";
            this.caltarixFiltro_Vale_Credito.Size = new System.Drawing.Size(658, 20);
            this.caltarixFiltro_Vale_Credito.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Vale});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(760, 55);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Vale
            // 
            this.layoutControlGroup_Vale.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Vale});
            this.layoutControlGroup_Vale.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Vale.Name = "layoutControlGroup_Vale";
            this.layoutControlGroup_Vale.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Vale.Size = new System.Drawing.Size(760, 55);
            this.layoutControlGroup_Vale.Text = "Vale crédito";
            // 
            // layoutControlItem_Vale
            // 
            this.layoutControlItem_Vale.Control = this.caltarixFiltro_Vale_Credito;
            this.layoutControlItem_Vale.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Vale.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vale.MinSize = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Vale.Name = "layoutControlItem_Vale";
            this.layoutControlItem_Vale.Size = new System.Drawing.Size(754, 24);
            this.layoutControlItem_Vale.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vale.Text = "Número do vale:";
            this.layoutControlItem_Vale.TextSize = new System.Drawing.Size(80, 13);
            // 
            // uscCaixa_Recebimento_Vale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscCaixa_Recebimento_Vale";
            this.Size = new System.Drawing.Size(760, 55);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Vale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single caltarixFiltro_Vale_Credito;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Vale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vale;
    }
}
