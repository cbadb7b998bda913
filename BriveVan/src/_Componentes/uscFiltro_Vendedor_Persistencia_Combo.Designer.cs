namespace BriveVan._Componentes
{
    partial class uscFiltro_Vendedor_Persistencia_Combo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixBuscaSimples_Vendedor = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.evranoPersistencia_Combo_Vendedor = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.SuspendLayout();
            // 
            // caltarixBuscaSimples_Vendedor
            // 
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Chave = "sell_pkey";
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Filtrado = "sell_alia";
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Ordenacao = "sell_alia";
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Complemento_WHERE = "sell_inativo = 0";
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Tabela = "Seller";
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.caltarixBuscaSimples_Vendedor.CALTARIX_Titulo_Cadastro = "Vendedores Ativos";
            // 
            // evranoPersistencia_Combo_Vendedor
            // 
            this.evranoPersistencia_Combo_Vendedor.CALTARIX_Codigo_MaxLength = 0;
            this.evranoPersistencia_Combo_Vendedor.CALTARIX_Codigo_Size = 8;
            this.evranoPersistencia_Combo_Vendedor.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPersistencia_Combo_Vendedor.Location = new System.Drawing.Point(0, 0);
            this.evranoPersistencia_Combo_Vendedor.Name = "evranoPersistencia_Combo_Vendedor";
            this.evranoPersistencia_Combo_Vendedor.Size = new System.Drawing.Size(399, 43);
            this.evranoPersistencia_Combo_Vendedor.TabIndex = 0;
            // 
            // uscFiltro_Vendedor_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPersistencia_Combo_Vendedor);
            this.Name = "uscFiltro_Vendedor_Persistencia_Combo";
            this.Size = new System.Drawing.Size(399, 58);
            this.Load += new System.EventHandler(this.uscFiltro_Equipamento_Persistencia_Combo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples caltarixBuscaSimples_Vendedor;
        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo evranoPersistencia_Combo_Vendedor;
    }
}
