namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class frmVenda_Resumo_Tributos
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControl_Resumo = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Resumo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Resumo
            // 
            this.panelControl_Resumo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Resumo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Resumo.Name = "panelControl_Resumo";
            this.panelControl_Resumo.Size = new System.Drawing.Size(1124, 680);
            this.panelControl_Resumo.TabIndex = 0;
            // 
            // frmVenda_Resumo_Tributos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 680);
            this.Controls.Add(this.panelControl_Resumo);
            this.Name = "frmVenda_Resumo_Tributos";
            this.Text = "Resumo Tributos";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Resumo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Resumo;
    }
}
