namespace BriveVan._Componentes
{
    partial class uscFiltro_Operadores_Persistencia_Combo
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
            this.evranoBuscaSimples_Operador = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.evranoPersistencia_Combo_Operador = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.SuspendLayout();
            // 
            // evranoBuscaSimples_Operador
            // 
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Chave = "tcpr_pkey";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Filtrado = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Ordenacao = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Complemento_WHERE = "tcpr_inativo = 0";
            this.evranoBuscaSimples_Operador.CALTARIX_Tabela = "Techinical_Production";
            this.evranoBuscaSimples_Operador.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.Nenhum;
            this.evranoBuscaSimples_Operador.CALTARIX_Titulo_Cadastro = "Operador";
            // 
            // evranoPersistencia_Combo_Operador
            // 
            this.evranoPersistencia_Combo_Operador.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPersistencia_Combo_Operador.Location = new System.Drawing.Point(0, 0);
            this.evranoPersistencia_Combo_Operador.Name = "evranoPersistencia_Combo_Operador";
            this.evranoPersistencia_Combo_Operador.Size = new System.Drawing.Size(399, 43);
            this.evranoPersistencia_Combo_Operador.TabIndex = 0;
            // 
            // uscFiltro_Operadores_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPersistencia_Combo_Operador);
            this.Name = "uscFiltro_Operadores_Persistencia_Combo";
            this.Size = new System.Drawing.Size(399, 58);
            this.Load += new System.EventHandler(this.uscFiltro_Operador_Persistencia_Combo_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
