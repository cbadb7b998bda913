namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Funcionario_Persistencia_Simples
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
            this.components = new System.ComponentModel.Container();
            this.evranoPesistencia_Simples_Funcionario = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Funcionario = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Funcionario
            // 
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Codigo_MaxLength = 7;
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Funcionario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Funcionario.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Funcionario.Name = "evranoPesistencia_Simples_Funcionario";
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Funcionario.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Funcionario.TabIndex = 0;
            // 
            // evranoBuscaSimples_Funcionario
            // 
            this.evranoBuscaSimples_Funcionario.CALTARIX_Campo_Chave = "empl_pkey";
            this.evranoBuscaSimples_Funcionario.CALTARIX_Campo_Filtrado = "empl_desc";
            this.evranoBuscaSimples_Funcionario.CALTARIX_Campo_Ordenacao = "empl_desc";
            this.evranoBuscaSimples_Funcionario.CALTARIX_Complemento_WHERE = "empl_inativo = 0";
            this.evranoBuscaSimples_Funcionario.CALTARIX_Tabela = "Employee";
            this.evranoBuscaSimples_Funcionario.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Todos_Campos;
            this.evranoBuscaSimples_Funcionario.CALTARIX_Titulo_Cadastro = "Funcionários e Colaboradores";
            // 
            // uscFiltro_Funcionario_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Funcionario);
            this.Name = "uscFiltro_Funcionario_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Funcionario;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Funcionario;
    }
}
