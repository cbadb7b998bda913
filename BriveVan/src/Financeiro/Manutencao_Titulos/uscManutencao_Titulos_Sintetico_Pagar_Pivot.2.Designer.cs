using BriveVan.Componentes.CALTARIXPivotTable;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    partial class uscManutencao_Titulos_Sintetico_Pagar_Pivot
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.caltarixPivotTable = new CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = DockStyle.Fill;
            this.caltarixPivotTable.Location = new Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Titulos_Sintetico_Pagar_Pivot
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new Size(885, 561);
            this.ResumeLayout(false);
        }
    }
}
