namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Fornecedor_Persistencia_Simples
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPesistencia_Simples_Fonecedor = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Fornecedor = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Fonecedor
            // 
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Codigo_MaxLength = 6;
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Fonecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Fonecedor.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Fonecedor.Name = "evranoPesistencia_Simples_Fonecedor";
            this.evranoPesistencia_Simples_Fonecedor.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Fonecedor.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Fonecedor.TabIndex = 0;
            // 
            // evranoBuscaSimples_Fornecedor
            // 
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Campo_Chave = "dist_pkey";
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Campo_Filtrado = "(RTRIM(LTRIM(dist_alia)) + dist_desc)";
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Campo_Ordenacao = "dist_alia";
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Complemento_WHERE = "dist_status = \'2\'";
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Tabela = "Distributor";
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Fornecedor.CALTARIX_Titulo_Cadastro = "Fornecedores";
            // 
            // uscFiltro_Fornecedor_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Fonecedor);
            this.Name = "uscFiltro_Fornecedor_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Fonecedor;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Fornecedor;
    }
}
