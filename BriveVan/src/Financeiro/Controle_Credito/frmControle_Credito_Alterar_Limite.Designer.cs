namespace BriveVan.Financeiro.Controle_Credito
{
	partial class frmControle_Credito_Alterar_Limite : global::DevExpress.XtraEditors.XtraForm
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

		private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
		private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
		private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
		private DevExpress.XtraEditors.LabelControl labelControl_Atual;
		private DevExpress.XtraEditors.TextEdit textEdit_Atual;
		private DevExpress.XtraEditors.LabelControl labelControl_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor;
		private DevExpress.XtraEditors.LabelControl labelControl_Faixa;
		private DevExpress.XtraEditors.LabelControl labelControl_Observacao;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
			this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Atual = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Atual = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Valor = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_Faixa = new DevExpress.XtraEditors.LabelControl();
			this.labelControl_Observacao = new DevExpress.XtraEditors.LabelControl();
			this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Atual.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl_Informativo
			// 
			this.labelControl_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl_Informativo.Location = new System.Drawing.Point(12, 12);
			this.labelControl_Informativo.Name = "labelControl_Informativo";
			this.labelControl_Informativo.Padding = new System.Windows.Forms.Padding(6);
			this.labelControl_Informativo.Size = new System.Drawing.Size(456, 52);
			this.labelControl_Informativo.TabIndex = 0;
			this.labelControl_Informativo.Text = "O novo limite passa a valer na hora, e o anterior continua no histórico. Zero tira" +
	" o controle de crédito. De 0,01 a 1,00 bloqueia a venda a prazo.";
			// 
			// labelControl_Cliente
			// 
			this.labelControl_Cliente.Location = new System.Drawing.Point(12, 78);
			this.labelControl_Cliente.Name = "labelControl_Cliente";
			this.labelControl_Cliente.Size = new System.Drawing.Size(37, 13);
			this.labelControl_Cliente.TabIndex = 1;
			this.labelControl_Cliente.Text = "Cliente:";
			// 
			// textEdit_Cliente
			// 
			this.textEdit_Cliente.Location = new System.Drawing.Point(110, 75);
			this.textEdit_Cliente.Name = "textEdit_Cliente";
			this.textEdit_Cliente.Properties.ReadOnly = true;
			this.textEdit_Cliente.Size = new System.Drawing.Size(358, 20);
			this.textEdit_Cliente.TabIndex = 2;
			this.textEdit_Cliente.TabStop = false;
			// 
			// labelControl_Atual
			// 
			this.labelControl_Atual.Location = new System.Drawing.Point(12, 104);
			this.labelControl_Atual.Name = "labelControl_Atual";
			this.labelControl_Atual.Size = new System.Drawing.Size(62, 13);
			this.labelControl_Atual.TabIndex = 3;
			this.labelControl_Atual.Text = "Limite atual:";
			// 
			// textEdit_Atual
			// 
			this.textEdit_Atual.Location = new System.Drawing.Point(110, 101);
			this.textEdit_Atual.Name = "textEdit_Atual";
			this.textEdit_Atual.Properties.ReadOnly = true;
			this.textEdit_Atual.Size = new System.Drawing.Size(358, 20);
			this.textEdit_Atual.TabIndex = 4;
			this.textEdit_Atual.TabStop = false;
			// 
			// labelControl_Valor
			// 
			this.labelControl_Valor.Location = new System.Drawing.Point(12, 130);
			this.labelControl_Valor.Name = "labelControl_Valor";
			this.labelControl_Valor.Size = new System.Drawing.Size(60, 13);
			this.labelControl_Valor.TabIndex = 5;
			this.labelControl_Valor.Text = "Novo limite:";
			// 
			// textEdit_Valor
			// 
			this.textEdit_Valor.Location = new System.Drawing.Point(110, 127);
			this.textEdit_Valor.Name = "textEdit_Valor";
			this.textEdit_Valor.Size = new System.Drawing.Size(140, 20);
			this.textEdit_Valor.TabIndex = 6;
			// 
			// labelControl_Faixa
			// 
			this.labelControl_Faixa.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl_Faixa.Location = new System.Drawing.Point(110, 151);
			this.labelControl_Faixa.Name = "labelControl_Faixa";
			this.labelControl_Faixa.Size = new System.Drawing.Size(358, 13);
			this.labelControl_Faixa.TabIndex = 7;
			// 
			// labelControl_Observacao
			// 
			this.labelControl_Observacao.Location = new System.Drawing.Point(12, 182);
			this.labelControl_Observacao.Name = "labelControl_Observacao";
			this.labelControl_Observacao.Size = new System.Drawing.Size(62, 13);
			this.labelControl_Observacao.TabIndex = 8;
			this.labelControl_Observacao.Text = "Observação:";
			// 
			// memoEdit_Observacao
			// 
			this.memoEdit_Observacao.Location = new System.Drawing.Point(110, 179);
			this.memoEdit_Observacao.Name = "memoEdit_Observacao";
			this.memoEdit_Observacao.Properties.MaxLength = 255;
			this.memoEdit_Observacao.Size = new System.Drawing.Size(358, 70);
			this.memoEdit_Observacao.TabIndex = 9;
			// 
			// frmControle_Credito_Alterar_Limite
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 262);
			this.Controls.Add(this.memoEdit_Observacao);
			this.Controls.Add(this.labelControl_Observacao);
			this.Controls.Add(this.labelControl_Faixa);
			this.Controls.Add(this.textEdit_Valor);
			this.Controls.Add(this.labelControl_Valor);
			this.Controls.Add(this.textEdit_Atual);
			this.Controls.Add(this.labelControl_Atual);
			this.Controls.Add(this.textEdit_Cliente);
			this.Controls.Add(this.labelControl_Cliente);
			this.Controls.Add(this.labelControl_Informativo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmControle_Credito_Alterar_Limite";
			this.Text = "Alterar Limite de Crédito";
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Atual.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
