namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Produto_Persistencia_Simples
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
            this.evranoPesistencia_Simples_Produto = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.panelControl_Unidade = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Unidade = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Unidade)).BeginInit();
            this.panelControl_Unidade.SuspendLayout();
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Produto
            // 
            this.evranoPesistencia_Simples_Produto.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Produto.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Produto.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Produto.CALTARIX_Codigo_MaxLength = 60;
            this.evranoPesistencia_Simples_Produto.CALTARIX_Codigo_Size = 16;
            this.evranoPesistencia_Simples_Produto.CALTARIX_Completar_Zeros = false;
            this.evranoPesistencia_Simples_Produto.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Produto.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Produto.Name = "evranoPesistencia_Simples_Produto";
            this.evranoPesistencia_Simples_Produto.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Produto.Size = new System.Drawing.Size(486, 20);
            this.evranoPesistencia_Simples_Produto.TabIndex = 0;
            // 
            // panelControl_Unidade
            // 
            this.panelControl_Unidade.Controls.Add(this.labelControl_Unidade);
            this.panelControl_Unidade.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Unidade.Location = new System.Drawing.Point(486, 0);
            this.panelControl_Unidade.Name = "panelControl_Unidade";
            this.panelControl_Unidade.Size = new System.Drawing.Size(72, 20);
            this.panelControl_Unidade.TabIndex = 1;
            // 
            // labelControl_Unidade
            // 
            this.labelControl_Unidade.Appearance.Options.UseTextOptions = true;
            this.labelControl_Unidade.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Unidade.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Unidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Unidade.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Unidade.Name = "labelControl_Unidade";
            this.labelControl_Unidade.Size = new System.Drawing.Size(68, 16);
            this.labelControl_Unidade.TabIndex = 0;
            // 
            // uscFiltro_Produto_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Produto);
            this.Controls.Add(this.panelControl_Unidade);
            this.Name = "uscFiltro_Produto_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Unidade)).EndInit();
            this.panelControl_Unidade.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Produto;
        private DevExpress.XtraEditors.PanelControl panelControl_Unidade;
        private DevExpress.XtraEditors.LabelControl labelControl_Unidade;
    }
}
