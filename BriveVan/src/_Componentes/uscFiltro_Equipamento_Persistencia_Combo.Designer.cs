namespace BriveVan._Componentes {
	partial class uscFiltro_Equipamento_Persistencia_Combo {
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
			this.components = new System.ComponentModel.Container();
			this.evranoBuscaSimples_Equipamento = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
			this.evranoPersistencia_Combo_Equipamento = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
			this.SuspendLayout();
			// 
			// evranoBuscaSimples_Equipamento
			// 
			this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Chave = "ouqu_pkey";
			this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Filtrado = "ouqu_desc";
			this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Ordenacao = "ouqu_desc";
			this.evranoBuscaSimples_Equipamento.CALTARIX_Complemento_WHERE = "ouqu_inativo = 0";
			this.evranoBuscaSimples_Equipamento.CALTARIX_Tabela = "Our_Equipments";
			this.evranoBuscaSimples_Equipamento.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.Custom;
			this.evranoBuscaSimples_Equipamento.CALTARIX_Titulo_Cadastro = "Equipamento";
			// 
			// evranoPersistencia_Combo_Equipamento
			// 
			this.evranoPersistencia_Combo_Equipamento.Dock = System.Windows.Forms.DockStyle.Top;
			this.evranoPersistencia_Combo_Equipamento.Location = new System.Drawing.Point(0, 0);
			this.evranoPersistencia_Combo_Equipamento.Name = "evranoPersistencia_Combo_Equipamento";
			this.evranoPersistencia_Combo_Equipamento.Size = new System.Drawing.Size(399, 43);
			this.evranoPersistencia_Combo_Equipamento.TabIndex = 0;
			// 
			// uscFiltro_Equipamento_Persistencia_Combo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.evranoPersistencia_Combo_Equipamento);
			this.Name = "uscFiltro_Equipamento_Persistencia_Combo";
			this.Size = new System.Drawing.Size(399, 58);
			this.Load += new System.EventHandler(this.uscFiltro_Equipamento_Persistencia_Combo_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Equipamento;
		private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo evranoPersistencia_Combo_Equipamento;
	}
}
