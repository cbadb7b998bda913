namespace BriveVan._Componentes {
	partial class uscFiltro_Linha_Produto_ComboBoxEdit {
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


		#region Windows Form Designer generated code

		/// <summary> 
		/// Método necessário para o suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent() {
			this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEdit_Linha_Produto = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linha_Produto.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton_Procurar
			// 
			this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
			this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
			this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
			this.simpleButton_Procurar.Name = "simpleButton_Procurar";
			this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
			this.simpleButton_Procurar.TabIndex = 1;
			this.simpleButton_Procurar.Text = "Procurar";
			this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
			this.simpleButton_Procurar.Visible = false;
			// 
			// comboBoxEdit_Linha_Produto
			// 
			this.comboBoxEdit_Linha_Produto.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBoxEdit_Linha_Produto.Location = new System.Drawing.Point(0, 0);
			this.comboBoxEdit_Linha_Produto.Name = "comboBoxEdit_Linha_Produto";
			this.comboBoxEdit_Linha_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Linha_Produto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Linha_Produto.Size = new System.Drawing.Size(279, 20);
			this.comboBoxEdit_Linha_Produto.TabIndex = 3;
			// 
			// uscFiltro_Linha_Produto_ComboBoxEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxEdit_Linha_Produto);
			this.Controls.Add(this.simpleButton_Procurar);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "uscFiltro_Linha_Produto_ComboBoxEdit";
			this.Size = new System.Drawing.Size(351, 75);
			this.Load += new System.EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linha_Produto.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Linha_Produto;

	}
}
