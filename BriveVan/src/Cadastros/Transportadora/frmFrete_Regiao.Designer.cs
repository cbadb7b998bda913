namespace BriveVan.Cadastros.Transportadora
{
    partial class frmFrete_Regiao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.evranoCadastro_Validacao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Valor_Minimo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Percetual = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples = new BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples();
            this.uscFiltro_Transportadora_Persistencia_Simples = new BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples();
            this.uscFiltro_Cidade = new BriveVan.Consultas.Filtros.uscFiltro_Cidade();
            this.uscFiltro_UF = new BriveVan.Consultas.Filtros.uscFiltro_UF();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // evranoCadastro_Validacao
            // 
            this.evranoCadastro_Validacao.Chave = "";
            this.evranoCadastro_Validacao.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            this.evranoCadastro_Validacao.Form_Posicao_Zero = true;
            this.evranoCadastro_Validacao.Permitir_Alterar_Codigo = false;
            this.evranoCadastro_Validacao.RibbonControl_Controlado = null;
            this.evranoCadastro_Validacao.Tamanho_Codigo = 0;
            this.evranoCadastro_Validacao.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
            this.evranoCadastro_Validacao.TextEdit_Codigo = null;
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(369, 266);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Salvar.TabIndex = 8;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(489, 266);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Fechar.TabIndex = 9;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.evranoTextEditNumero_Valor_Minimo);
            this.groupControl2.Controls.Add(this.evranoTextEditNumero_Percetual);
            this.groupControl2.Controls.Add(this.textEdit_Nome);
            this.groupControl2.Controls.Add(this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples);
            this.groupControl2.Controls.Add(this.uscFiltro_Transportadora_Persistencia_Simples);
            this.groupControl2.Controls.Add(this.uscFiltro_Cidade);
            this.groupControl2.Controls.Add(this.uscFiltro_UF);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Location = new System.Drawing.Point(12, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(591, 240);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Tabela de Frete Por Região";
            // 
            // evranoTextEditNumero_Valor_Minimo
            // 
            this.evranoTextEditNumero_Valor_Minimo.Location = new System.Drawing.Point(165, 153);
            this.evranoTextEditNumero_Valor_Minimo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Valor_Minimo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Valor_Minimo.Name = "evranoTextEditNumero_Valor_Minimo";
            this.evranoTextEditNumero_Valor_Minimo.ReadOnly = false;
            this.evranoTextEditNumero_Valor_Minimo.Size = new System.Drawing.Size(91, 20);
            this.evranoTextEditNumero_Valor_Minimo.TabIndex = 5;
            this.evranoTextEditNumero_Valor_Minimo.Tag = "#V#";
            this.evranoTextEditNumero_Valor_Minimo.Valor = 0M;
            // 
            // evranoTextEditNumero_Percetual
            // 
            this.evranoTextEditNumero_Percetual.Location = new System.Drawing.Point(165, 129);
            this.evranoTextEditNumero_Percetual.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Percetual.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Percetual.Name = "evranoTextEditNumero_Percetual";
            this.evranoTextEditNumero_Percetual.ReadOnly = false;
            this.evranoTextEditNumero_Percetual.Size = new System.Drawing.Size(91, 20);
            this.evranoTextEditNumero_Percetual.TabIndex = 4;
            this.evranoTextEditNumero_Percetual.Tag = "#V#";
            this.evranoTextEditNumero_Percetual.Valor = 0M;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(165, 51);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(406, 20);
            this.textEdit_Nome.TabIndex = 1;
            this.textEdit_Nome.Tag = "#V#";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(18, 207);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(141, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Transportadora Redespacho:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 181);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(79, 13);
            this.labelControl6.TabIndex = 14;
            this.labelControl6.Text = "Transportadora:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 155);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 15;
            this.labelControl4.Text = "Valor Mínimo:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 129);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "Percentual:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 77);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(37, 13);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Estado:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(37, 13);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "Cidade:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Nome:";
            // 
            // uscFiltro_Transportadora_Redespacho_Persistencia_Simples
            // 
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Location = new System.Drawing.Point(165, 204);
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Name = "uscFiltro_Transportadora_Redespacho_Persistencia_Simples";
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Size = new System.Drawing.Size(406, 20);
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples.TabIndex = 7;
            this.uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Transportadora = null;
            // 
            // uscFiltro_Transportadora_Persistencia_Simples
            // 
            this.uscFiltro_Transportadora_Persistencia_Simples.Location = new System.Drawing.Point(165, 178);
            this.uscFiltro_Transportadora_Persistencia_Simples.Name = "uscFiltro_Transportadora_Persistencia_Simples";
            this.uscFiltro_Transportadora_Persistencia_Simples.Size = new System.Drawing.Size(406, 20);
            this.uscFiltro_Transportadora_Persistencia_Simples.TabIndex = 6;
            this.uscFiltro_Transportadora_Persistencia_Simples.Tag = "#V#";
            this.uscFiltro_Transportadora_Persistencia_Simples.Transportadora = null;
            // 
            // uscFiltro_Cidade
            // 
            this.uscFiltro_Cidade.Cidade = null;
            this.uscFiltro_Cidade.Location = new System.Drawing.Point(165, 103);
            this.uscFiltro_Cidade.Name = "uscFiltro_Cidade";
            this.uscFiltro_Cidade.Permitir_Opcao_Todos = true;
            this.uscFiltro_Cidade.Size = new System.Drawing.Size(406, 20);
            this.uscFiltro_Cidade.TabIndex = 3;
            // 
            // uscFiltro_UF
            // 
            this.uscFiltro_UF.Location = new System.Drawing.Point(165, 77);
            this.uscFiltro_UF.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_UF.Name = "uscFiltro_UF";
            this.uscFiltro_UF.Permitir_Opcao_Todos = true;
            this.uscFiltro_UF.Size = new System.Drawing.Size(406, 20);
            this.uscFiltro_UF.TabIndex = 2;
            this.uscFiltro_UF.Tag = "#V#";
            this.uscFiltro_UF.UF = null;
            // 
            // frmFrete_Regiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 312);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Name = "frmFrete_Regiao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transportadora - Frete por Região";
            this.Load += new System.EventHandler(this.frmFrete_Regiao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BriveVan.Consultas.Filtros.uscFiltro_UF uscFiltro_UF;
        private BriveVan.Consultas.Filtros.uscFiltro_Cidade uscFiltro_Cidade;
        private BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Redespacho_Persistencia_Simples;
        private BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Persistencia_Simples;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Valor_Minimo;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Percetual;
    }
}
