namespace BriveVan._Especifico.LORRADOR
{
    partial class frmPreco_Agente_Limpo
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro();
            this.comboBoxEdit_Servico = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.evranoTextEditNumero_Cap_Inicio = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Cap_Fim = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Preco = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Servico.Properties)).BeginInit();
            this.SuspendLayout();

            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Novo;

            this.comboBoxEdit_Servico.Location = new System.Drawing.Point(105, 38);
            this.comboBoxEdit_Servico.Name = "comboBoxEdit_Servico";
            this.comboBoxEdit_Servico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Servico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Servico.Size = new System.Drawing.Size(306, 20);
            this.comboBoxEdit_Servico.TabIndex = 2;

            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = null;
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Location = new System.Drawing.Point(105, 12);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Name = "uscFiltro_Cliente_Persistencia_Simples_Cliente";
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Size = new System.Drawing.Size(531, 20);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.TabIndex = 3;

            this.evranoTextEditNumero_Cap_Inicio.Location = new System.Drawing.Point(105, 63);
            this.evranoTextEditNumero_Cap_Inicio.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Cap_Inicio.Name = "evranoTextEditNumero_Cap_Inicio";
            this.evranoTextEditNumero_Cap_Inicio.Size = new System.Drawing.Size(94, 20);
            this.evranoTextEditNumero_Cap_Inicio.TabIndex = 4;
            this.evranoTextEditNumero_Cap_Inicio.Valor = 0m;

            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Cliente:";

            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Serviço:";

            this.labelControl3.Location = new System.Drawing.Point(12, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Capacidade Início:";

            this.labelControl6.Location = new System.Drawing.Point(12, 90);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(79, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Capacidade Fim:";

            this.evranoTextEditNumero_Cap_Fim.Location = new System.Drawing.Point(105, 87);
            this.evranoTextEditNumero_Cap_Fim.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Cap_Fim.Name = "evranoTextEditNumero_Cap_Fim";
            this.evranoTextEditNumero_Cap_Fim.Size = new System.Drawing.Size(94, 20);
            this.evranoTextEditNumero_Cap_Fim.TabIndex = 4;
            this.evranoTextEditNumero_Cap_Fim.Valor = 0m;

            this.labelControl7.Location = new System.Drawing.Point(12, 114);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(31, 13);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "Preço:";

            this.evranoTextEditNumero_Preco.Location = new System.Drawing.Point(105, 111);
            this.evranoTextEditNumero_Preco.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Preco.Name = "evranoTextEditNumero_Preco";
            this.evranoTextEditNumero_Preco.Size = new System.Drawing.Size(94, 20);
            this.evranoTextEditNumero_Preco.TabIndex = 4;
            this.evranoTextEditNumero_Preco.Valor = 0m;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 143);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.evranoTextEditNumero_Preco);
            this.Controls.Add(this.evranoTextEditNumero_Cap_Fim);
            this.Controls.Add(this.evranoTextEditNumero_Cap_Inicio);
            this.Controls.Add(this.uscFiltro_Cliente_Persistencia_Simples_Cliente);
            this.Controls.Add(this.comboBoxEdit_Servico);
            this.Name = "frmPreco_Agente_Limpo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preço - Agente Limpo";
            this.Load += new System.EventHandler(this.frmPreco_Agente_Limpo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Servico.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
