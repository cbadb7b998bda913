namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos
{
    partial class frmBuscar_Usuario_Grupo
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
            SuspendLayout();
            // 
            // frmBuscar_Usuario_Grupo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1120, 535);
            Name = "frmBuscar_Usuario_Grupo";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Usuários e Grupos";
            ResumeLayout(false);
        }

        #endregion
    }
}
