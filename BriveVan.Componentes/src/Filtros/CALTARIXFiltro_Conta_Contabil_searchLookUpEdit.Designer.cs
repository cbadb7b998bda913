namespace BriveVan.Componentes.Filtros
{
  partial class CALTARIXFiltro_Conta_Contabil_searchLookUpEdit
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
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
      this.Size = new System.Drawing.Size(361, 75);
      this.ResumeLayout(false);
    }
  }
}
