namespace BriveVan.Estoque
{
    partial class frmMontagem_Adicionar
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
            this.evranoTextEditNumero_Montagem_Qtde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.uscFiltro_Produto_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // evranoTextEditNumero_Montagem_Qtde
            // 
            this.evranoTextEditNumero_Montagem_Qtde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_Montagem_Qtde.Location = new System.Drawing.Point(96, 37);
            this.evranoTextEditNumero_Montagem_Qtde.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Montagem_Qtde.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Montagem_Qtde.Name = "evranoTextEditNumero_Montagem_Qtde";
            this.evranoTextEditNumero_Montagem_Qtde.ReadOnly = false;
            this.evranoTextEditNumero_Montagem_Qtde.Size = new System.Drawing.Size(162, 20);
            this.evranoTextEditNumero_Montagem_Qtde.TabIndex = 10;
            this.evranoTextEditNumero_Montagem_Qtde.Valor = 0M;
            // 
            // uscFiltro_Produto_Persistencia_Simples1
            // 
            this.uscFiltro_Produto_Persistencia_Simples1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Produto_Persistencia_Simples1.Location = new System.Drawing.Point(96, 12);
            this.uscFiltro_Produto_Persistencia_Simples1.Name = "uscFiltro_Produto_Persistencia_Simples1";
            this.uscFiltro_Produto_Persistencia_Simples1.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples1.Size = new System.Drawing.Size(751, 20);
            this.uscFiltro_Produto_Persistencia_Simples1.TabIndex = 9;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Location = new System.Drawing.Point(12, 40);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Quantidade:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Produto:";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(752, 83);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(95, 30);
            this.simpleButton_Fechar.TabIndex = 12;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(651, 83);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(95, 30);
            this.simpleButton_Salvar.TabIndex = 11;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(835, 11);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // frmMontagem_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 125);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.evranoTextEditNumero_Montagem_Qtde);
            this.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMontagem_Adicionar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adicionar Produto";
            this.Load += new System.EventHandler(this.frmMontagem_Desmontagem_Adiconar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Montagem_Qtde;
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
