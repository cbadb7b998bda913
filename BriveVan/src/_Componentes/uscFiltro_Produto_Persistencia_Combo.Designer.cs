namespace BriveVan._Componentes
{
    partial class uscFiltro_Produto_Persistencia_Combo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPersistencia_Combo_Produto = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.evranoBuscaSimples_Produto = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples( this.components );
            this.SuspendLayout();
            // 
            // evranoPersistencia_Combo_Produto
            // 
            this.evranoPersistencia_Combo_Produto.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPersistencia_Combo_Produto.Location = new System.Drawing.Point( 0, 0 );
            this.evranoPersistencia_Combo_Produto.Name = "evranoPersistencia_Combo_Produto";
            this.evranoPersistencia_Combo_Produto.Size = new System.Drawing.Size( 399, 43 );
            this.evranoPersistencia_Combo_Produto.TabIndex = 0;
            // 
            // evranoBuscaSimples_Produto
            // 
            this.evranoBuscaSimples_Produto.CALTARIX_Campo_Chave = "prod_pkey";
            this.evranoBuscaSimples_Produto.CALTARIX_Campo_Filtrado = "prod_desc";
            this.evranoBuscaSimples_Produto.CALTARIX_Campo_Ordenacao = "prod_desc";
            this.evranoBuscaSimples_Produto.CALTARIX_Complemento_WHERE = "prod_type = \'2\'";
            this.evranoBuscaSimples_Produto.CALTARIX_Tabela = "Product";
            this.evranoBuscaSimples_Produto.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Produto.CALTARIX_Titulo_Cadastro = "Produtos";
            // 
            // uscFiltro_Produto_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.evranoPersistencia_Combo_Produto );
            this.Name = "uscFiltro_Produto_Persistencia_Combo";
            this.Size = new System.Drawing.Size( 399, 58 );
            this.Load += new System.EventHandler( this.uscFiltro_Produto_Persistencia_Combo_Load );
            this.ResumeLayout( false );

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo evranoPersistencia_Combo_Produto;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Produto;
    }
}
