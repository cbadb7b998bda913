namespace BriveVan._Componentes {
	partial class uscFiltro_Lista_Servico_Persistencia_Simples {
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
			this.evranoPesistencia_Simples_Servico = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
			this.evranoBuscaSimples_Servico = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
			this.SuspendLayout();
			// 
			// evranoPesistencia_Simples_Servico
			// 
			this.evranoPesistencia_Simples_Servico.CALTARIX_Auto_Tab = true;
			this.evranoPesistencia_Simples_Servico.CALTARIX_Chave_Primaria = "";
			this.evranoPesistencia_Simples_Servico.CALTARIX_Codigo = "";
			this.evranoPesistencia_Simples_Servico.CALTARIX_Codigo_MaxLength = 6;
			this.evranoPesistencia_Simples_Servico.CALTARIX_Codigo_Size = 7;
			this.evranoPesistencia_Simples_Servico.CALTARIX_Completar_Zeros = true;
			this.evranoPesistencia_Simples_Servico.CALTARIX_Descricao = "";
			this.evranoPesistencia_Simples_Servico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.evranoPesistencia_Simples_Servico.Location = new System.Drawing.Point(0, 0);
			this.evranoPesistencia_Simples_Servico.Name = "evranoPesistencia_Simples_Servico";
			this.evranoPesistencia_Simples_Servico.CALTARIX_ReadOnly = false;
			this.evranoPesistencia_Simples_Servico.Size = new System.Drawing.Size(558, 20);
			this.evranoPesistencia_Simples_Servico.TabIndex = 0;
			// 
			// evranoBuscaSimples_Servico
			// 
			this.evranoBuscaSimples_Servico.CALTARIX_Campo_Chave = "lisv_pkey";
			this.evranoBuscaSimples_Servico.CALTARIX_Campo_Filtrado = "lisv_descricao";
			this.evranoBuscaSimples_Servico.CALTARIX_Campo_Ordenacao = "lisv_descricao";
			this.evranoBuscaSimples_Servico.CALTARIX_Complemento_WHERE = "cust_status = \'2\'";
			this.evranoBuscaSimples_Servico.CALTARIX_Tabela = "Lista_Servicos";
			this.evranoBuscaSimples_Servico.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
			this.evranoBuscaSimples_Servico.CALTARIX_Titulo_Cadastro = "Lista de Serviços";
			// 
			// uscFiltro_Lista_Servico_Persistencia_Simples
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.evranoPesistencia_Simples_Servico);
			this.Name = "uscFiltro_Lista_Servico_Persistencia_Simples";
			this.Size = new System.Drawing.Size(558, 20);
			this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Servico;
		private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Servico;

	}
}
