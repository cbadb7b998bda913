namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Fabricante_Persistencia_Simples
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
            this.evranoPesistencia_Simples_Fabricante = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Fabricante = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Fabricante
            // 
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Codigo_MaxLength = 4;
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Fabricante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Fabricante.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Fabricante.Name = "evranoPesistencia_Simples_Fabricante";
            this.evranoPesistencia_Simples_Fabricante.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Fabricante.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Fabricante.TabIndex = 0;
            // 
            // evranoBuscaSimples_Fabricante
            // 
            this.evranoBuscaSimples_Fabricante.CALTARIX_Campo_Chave = "fact_pkey";
            this.evranoBuscaSimples_Fabricante.CALTARIX_Campo_Filtrado = "fact_desc";
            this.evranoBuscaSimples_Fabricante.CALTARIX_Campo_Ordenacao = "fact_desc";
            this.evranoBuscaSimples_Fabricante.CALTARIX_Complemento_WHERE = "";
            this.evranoBuscaSimples_Fabricante.CALTARIX_Tabela = "factory";
            this.evranoBuscaSimples_Fabricante.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Fabricante.CALTARIX_Titulo_Cadastro = "Fabricantes (Marca)";
            // 
            // uscFiltro_Fabricante_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Fabricante);
            this.Name = "uscFiltro_Fabricante_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fabricante_Persistencia_Simples_Load);
            this.ResumeLayout(false);
        }

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Fabricante;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Fabricante;
    }
}
