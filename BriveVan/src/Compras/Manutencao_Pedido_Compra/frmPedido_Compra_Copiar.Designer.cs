namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    partial class frmPedido_Compra_Copiar
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Windows Form

        private void InitializeComponent()
        {
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(867, 406);
            this.xtraUserControl_Main.TabIndex = 0;
            // 
            // frmPedido_Compra_Copiar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 406);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmPedido_Compra_Copiar";
            this.Text = "Copiar dados de preenchimento de outro pedido de compra";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
