namespace BriveVan.Financeiro.Manutencao_Titulos
{
    partial class uscManutencao_Titulos_Sintetico_Pagar_Pivot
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Pedido_Compra_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
    }
}
