namespace BriveVan._Componentes
{
    partial class uscFiltro_Fornecedor_Persistencia_Combo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.CALTARIXPersistencia_Combo_Fornecedor = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Combo_Fornecedor
            // 
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Codigo_MaxLength = 6;
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Codigo_Size = 8;
            this.CALTARIXPersistencia_Combo_Fornecedor.Dock = System.Windows.Forms.DockStyle.Top;
            this.CALTARIXPersistencia_Combo_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Combo_Fornecedor.Name = "CALTARIXPersistencia_Combo_Cliente";
            this.CALTARIXPersistencia_Combo_Fornecedor.Size = new System.Drawing.Size(399, 43);
            this.CALTARIXPersistencia_Combo_Fornecedor.TabIndex = 0;
            // 
            // uscFiltro_Fornecedor_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Combo_Fornecedor);
            this.Name = "uscFiltro_Cliente_Persistencia_Combo";
            this.Size = new System.Drawing.Size(399, 58);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Combo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo CALTARIXPersistencia_Combo_Fornecedor;
    }
}
