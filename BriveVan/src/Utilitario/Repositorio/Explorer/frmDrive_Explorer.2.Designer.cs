namespace BriveVan.Utilitario.Repositorio.Explorer
{
    partial class frmDrive_Explorer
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixRepositorioDrive = new BriveVan.Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive();
            this.SuspendLayout();
            // 
            // caltarixRepositorioDrive
            // 
            this.caltarixRepositorioDrive.CALTARIX_Exibir_Painel_Logotipo = true;
            this.caltarixRepositorioDrive.CALTARIX_Permitir_Navegar_Root = false;
            this.caltarixRepositorioDrive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixRepositorioDrive.Location = new System.Drawing.Point(0, 0);
            this.caltarixRepositorioDrive.Name = "caltarixRepositorioDrive";
            this.caltarixRepositorioDrive.Size = new System.Drawing.Size(950, 537);
            this.caltarixRepositorioDrive.TabIndex = 1;
            // 
            // frmDrive_Explorercs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 537);
            this.Controls.Add(this.caltarixRepositorioDrive);
            this.Name = "frmDrive_Explorercs";
            this.Text = "CALTARIX Drive";
            this.ResumeLayout(false);
        }

        #endregion

        private BriveVan.Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive caltarixRepositorioDrive;

    }
}
