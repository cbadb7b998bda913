namespace BriveVan.Componentes.Filtros
{
    partial class CALTARIXFiltro_Lista_Preco_comboBoxEdit
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            this.comboBoxEdit_Preco = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Preco
            // 
            this.comboBoxEdit_Preco.Location = new System.Drawing.Point(27, 28);
            this.comboBoxEdit_Preco.Name = "comboBoxEdit_Preco";
            this.comboBoxEdit_Preco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Preco.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Preco.TabIndex = 0;
            // 
            // CALTARIXFiltro_Lista_Preco_comboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Preco);
            this.Name = "CALTARIXFiltro_Lista_Preco_comboBoxEdit";
            this.Size = new System.Drawing.Size(332, 116);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Preco;
    }
}
