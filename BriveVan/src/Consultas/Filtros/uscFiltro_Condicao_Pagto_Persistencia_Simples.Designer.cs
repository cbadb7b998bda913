namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Condicao_Pagto_Persistencia_Simples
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
            this.evranoPesistencia_Simples_Condicao_Pagto = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Condicao_Pagto = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Condicao_Pagto
            // 
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Codigo_MaxLength = 4;
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Condicao_Pagto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Condicao_Pagto.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Condicao_Pagto.Name = "evranoPesistencia_Simples_Condicao_Pagto";
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Condicao_Pagto.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Condicao_Pagto.TabIndex = 0;
            // 
            // evranoBuscaSimples_Condicao_Pagto
            // 
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Campo_Chave = "tall_pkey";
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Campo_Filtrado = "tall_desc";
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Campo_Ordenacao = "tall_desc";
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Complemento_WHERE = "";
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Tabela = "Installmenting";
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Tipo_BestFit = default(CALTARIX.Winforms.Util.eTipo_BestFit);
            this.evranoBuscaSimples_Condicao_Pagto.CALTARIX_Titulo_Cadastro = "Condições de Pagamento";
            // 
            // uscFiltro_Condicao_Pagto_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Condicao_Pagto);
            this.Name = "uscFiltro_Condicao_Pagto_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);
        }

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Condicao_Pagto;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Condicao_Pagto;
    }
}
