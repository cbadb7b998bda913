namespace BriveVan.Componentes.CALTARIXErro {
	partial class uscErro {
		private System.ComponentModel.IContainer components = null;


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.memoEdit_Erro = new DevExpress.XtraEditors.MemoEdit();
			this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// memoEdit_Erro
			// 
			this.memoEdit_Erro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoEdit_Erro.EditValue = "";
			this.memoEdit_Erro.Location = new System.Drawing.Point(0, 46);
			this.memoEdit_Erro.Name = "memoEdit_Erro";
			this.memoEdit_Erro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.memoEdit_Erro.Properties.Appearance.Options.UseFont = true;
			this.memoEdit_Erro.Properties.ReadOnly = true;
			this.memoEdit_Erro.Size = new System.Drawing.Size(777, 472);
			this.memoEdit_Erro.TabIndex = 6;
			// 
			// caltarixPainelMensagem
			// 
			this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
			this.caltarixPainelMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.caltarixPainelMensagem.CALTARIX_Mensagem = "Ocorreu uma falha durante execução. Envie os dados abaixo ao administrador do sis" +
    "tema:";
			this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
			this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.caltarixPainelMensagem.Dock = System.Windows.Forms.DockStyle.Top;
			this.caltarixPainelMensagem.Location = new System.Drawing.Point(0, 0);
			this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
			this.caltarixPainelMensagem.Size = new System.Drawing.Size(777, 46);
			this.caltarixPainelMensagem.TabIndex = 7;
			// 
			// uscErro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.memoEdit_Erro);
			this.Controls.Add(this.caltarixPainelMensagem);
			this.Name = "uscErro";
			this.Size = new System.Drawing.Size(777, 518);
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		private DevExpress.XtraEditors.MemoEdit memoEdit_Erro;
		private CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;

		#endregion
	}
}
