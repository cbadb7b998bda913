namespace BriveVan.Utilitario.Repositorio.Explorer
{
	partial class frmDrive_Explorer
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be
	    /// disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (this.components != null))
	        {
	            this.components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	    #region Windows Form Designer generated code

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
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
