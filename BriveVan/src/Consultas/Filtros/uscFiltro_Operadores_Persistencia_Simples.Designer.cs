namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Operadores_Persistencia_Simples
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPesistencia_Simples_Operador = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Operador = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Operador
            // 
            this.evranoPesistencia_Simples_Operador.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Operador.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Operador.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Operador.CALTARIX_Codigo_MaxLength = 7;
            this.evranoPesistencia_Simples_Operador.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Operador.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Operador.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Operador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Operador.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Operador.Name = "evranoPesistencia_Simples_Operador";
            this.evranoPesistencia_Simples_Operador.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Operador.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Operador.TabIndex = 0;
            // 
            // evranoBuscaSimples_Operador
            // 
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Chave = "tcpr_pkey";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Filtrado = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Ordenacao = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Complemento_WHERE = "tcpr_inativo = 0";
            this.evranoBuscaSimples_Operador.CALTARIX_Tabela = "Techinical_Production";
            this.evranoBuscaSimples_Operador.CALTARIX_Tipo_BestFit = default(CALTARIX.Winforms.Util.eTipo_BestFit);
            this.evranoBuscaSimples_Operador.CALTARIX_Titulo_Cadastro = "Operadores de Produção";
            // 
            // uscFiltro_Operadores_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Operador);
            this.Name = "uscFiltro_Operadores_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);
        }

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Operador;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Operador;
    }
}
