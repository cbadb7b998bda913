namespace BriveVan._Especifico.Pribedex.Formacao_Preco
{
    partial class frmFormacao_Preco_Pribedex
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Preco_Base = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Preco_Final = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Preco_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Base);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Frete);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Final);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(400, 106);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Preco_Base
            // 
            this.textEdit_Preco_Base.Location = new System.Drawing.Point(190, 6);
            this.textEdit_Preco_Base.Name = "textEdit_Preco_Base";
            this.textEdit_Preco_Base.Properties.ReadOnly = true;
            this.textEdit_Preco_Base.Size = new System.Drawing.Size(204, 20);
            this.textEdit_Preco_Base.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Base.TabIndex = 10;
            this.textEdit_Preco_Base.TabStop = false;
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(190, 30);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Size = new System.Drawing.Size(204, 20);
            this.textEdit_Frete.StyleController = this.layoutControl_Principal;
            this.textEdit_Frete.TabIndex = 0;
            // 
            // textEdit_Preco_Final
            // 
            this.textEdit_Preco_Final.Location = new System.Drawing.Point(190, 54);
            this.textEdit_Preco_Final.Name = "textEdit_Preco_Final";
            this.textEdit_Preco_Final.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Preco_Final.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Preco_Final.Properties.ReadOnly = true;
            this.textEdit_Preco_Final.Size = new System.Drawing.Size(204, 20);
            this.textEdit_Preco_Final.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Final.TabIndex = 11;
            this.textEdit_Preco_Final.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Preco_Base,
            this.layoutControlItem_Frete,
            this.layoutControlItem_Preco_Final,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(400, 106);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Preco_Base
            // 
            this.layoutControlItem_Preco_Base.Control = this.textEdit_Preco_Base;
            this.layoutControlItem_Preco_Base.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Preco_Base.Name = "layoutControlItem_Preco_Base";
            this.layoutControlItem_Preco_Base.Size = new System.Drawing.Size(396, 24);
            this.layoutControlItem_Preco_Base.Text = "Preço Base / Lista:";
            this.layoutControlItem_Preco_Base.TextSize = new System.Drawing.Size(182, 13);
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.textEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(396, 24);
            this.layoutControlItem_Frete.Text = "Adicional de Frete Embutido:";
            this.layoutControlItem_Frete.TextSize = new System.Drawing.Size(182, 13);
            // 
            // layoutControlItem_Preco_Final
            // 
            this.layoutControlItem_Preco_Final.Control = this.textEdit_Preco_Final;
            this.layoutControlItem_Preco_Final.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Preco_Final.Name = "layoutControlItem_Preco_Final";
            this.layoutControlItem_Preco_Final.Size = new System.Drawing.Size(396, 24);
            this.layoutControlItem_Preco_Final.Text = "Preço de Lista Final:";
            this.layoutControlItem_Preco_Final.TextSize = new System.Drawing.Size(182, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(396, 30);
            // 
            // frmFormacao_Preco_Pribedex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 106);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFormacao_Preco_Pribedex";
            this.Text = "Formação de Preço de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Base;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Final;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Base;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Final;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
    }
}
