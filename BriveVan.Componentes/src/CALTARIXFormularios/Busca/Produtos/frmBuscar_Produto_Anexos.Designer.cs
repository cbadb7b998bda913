namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    partial class frmBuscar_Produto_Anexos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;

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

        #region Código gerado pelo Designer de Windows Forms

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixRepositorioAnexos = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
            this.SuspendLayout();
            // 
            // caltarixRepositorioAnexos
            // 
            this.caltarixRepositorioAnexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixRepositorioAnexos.Location = new System.Drawing.Point(0, 0);
            this.caltarixRepositorioAnexos.Name = "caltarixRepositorioAnexos";
            this.caltarixRepositorioAnexos.Size = new System.Drawing.Size(900, 528);
            this.caltarixRepositorioAnexos.TabIndex = 0;
            // 
            // frmBuscar_Produto_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Controls.Add(this.caltarixRepositorioAnexos);
            this.Name = "frmBuscar_Produto_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anexos do produto";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
