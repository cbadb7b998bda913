namespace BriveVan.Componentes.Filtros
{
    partial class CALTARIXFiltro_Transportadora_searchLookUpEdit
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

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // CALTARIXFiltro_Veiculo_ComboBoxEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Margin = new System.Windows.Forms.Padding(2);
            Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            Size = new System.Drawing.Size(361, 75);
            ResumeLayout(false);
        }
    }
}
