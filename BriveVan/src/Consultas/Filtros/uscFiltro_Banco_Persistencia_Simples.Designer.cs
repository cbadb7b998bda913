namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Banco_Persistencia_Simples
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
            this.evranoPesistencia_Simples_Banco = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Banco = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Banco
            // 
            this.evranoPesistencia_Simples_Banco.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Banco.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Banco.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Banco.CALTARIX_Codigo_MaxLength = 3;
            this.evranoPesistencia_Simples_Banco.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Banco.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Banco.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Banco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Banco.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Banco.Name = "evranoPesistencia_Simples_Banco";
            this.evranoPesistencia_Simples_Banco.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Banco.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Banco.TabIndex = 0;
            // 
            // evranoBuscaSimples_Banco
            // 
            this.evranoBuscaSimples_Banco.CALTARIX_Campo_Chave = "bank_pkey";
            this.evranoBuscaSimples_Banco.CALTARIX_Campo_Filtrado = "bank_desc";
            this.evranoBuscaSimples_Banco.CALTARIX_Campo_Ordenacao = "bank_desc";
            this.evranoBuscaSimples_Banco.CALTARIX_Complemento_WHERE = "";
            this.evranoBuscaSimples_Banco.CALTARIX_Tabela = "Bank";
            this.evranoBuscaSimples_Banco.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Todos_Campos;
            this.evranoBuscaSimples_Banco.CALTARIX_Titulo_Cadastro = "Instituições Bancárias";
            // 
            // uscFiltro_Banco_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Banco);
            this.Name = "uscFiltro_Banco_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Banco;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Banco;
    }
}
