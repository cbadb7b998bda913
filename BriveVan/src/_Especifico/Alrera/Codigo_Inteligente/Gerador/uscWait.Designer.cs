namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    partial class uscWait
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

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.SuspendLayout();
			// 
			// progressPanel1
			// 
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Caption = "Aguarde";
			this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.progressPanel1.Description = "Carregando Lista de Valores...";
			this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressPanel1.Location = new System.Drawing.Point(0, 0);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(786, 469);
			this.progressPanel1.TabIndex = 0;
			this.progressPanel1.Text = "progressPanel1";
			// 
			// uscWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressPanel1);
			this.Name = "uscWait";
			this.Size = new System.Drawing.Size(786, 469);
			this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
