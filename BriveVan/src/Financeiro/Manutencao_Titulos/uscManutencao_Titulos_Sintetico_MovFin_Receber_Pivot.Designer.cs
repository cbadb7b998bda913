namespace BriveVan.Financeiro.Manutencao_Titulos {
    partial class uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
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

        private Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
    }
}
