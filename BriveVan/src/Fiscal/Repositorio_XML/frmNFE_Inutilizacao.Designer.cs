namespace BriveVan.Fiscal.Repositorio_XML
{
    partial class frmNFE_Inutilizacao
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Inutilizar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Ano = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Fim = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Inicio = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Motivo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Retorno = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.timer_Retorno = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Retorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(603, 4);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Fechar.TabIndex = 1;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Inutilizar
            // 
            this.simpleButton_Inutilizar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Inutilizar.Location = new System.Drawing.Point(491, 4);
            this.simpleButton_Inutilizar.Name = "simpleButton_Inutilizar";
            this.simpleButton_Inutilizar.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Inutilizar.TabIndex = 0;
            this.simpleButton_Inutilizar.Text = "&Inutilizar";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Ano);
            this.groupControl1.Controls.Add(this.evranoTextEditNumero_Fim);
            this.groupControl1.Controls.Add(this.evranoTextEditNumero_Inicio);
            this.groupControl1.Controls.Add(this.textEdit_Serie);
            this.groupControl1.Controls.Add(this.textEdit_Motivo);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.textEdit_CNPJ);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(714, 126);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Dados da Inutilização";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(83, 49);
            this.comboBoxEdit_Serie.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(211, 20);
            this.comboBoxEdit_Serie.TabIndex = 13;
            // 
            // comboBoxEdit_Ano
            // 
            this.comboBoxEdit_Ano.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Ano.Location = new System.Drawing.Point(12, 49);
            this.comboBoxEdit_Ano.Name = "comboBoxEdit_Ano";
            this.comboBoxEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ano.Size = new System.Drawing.Size(66, 20);
            this.comboBoxEdit_Ano.TabIndex = 12;
            // 
            // evranoTextEditNumero_Fim
            // 
            this.evranoTextEditNumero_Fim.Location = new System.Drawing.Point(612, 49);
            this.evranoTextEditNumero_Fim.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Fim.Mascara = "N0";
            this.evranoTextEditNumero_Fim.Name = "evranoTextEditNumero_Fim";
            this.evranoTextEditNumero_Fim.Size = new System.Drawing.Size(93, 20);
            this.evranoTextEditNumero_Fim.TabIndex = 9;
            this.evranoTextEditNumero_Fim.Valor = decimal.Zero;
            // 
            // evranoTextEditNumero_Inicio
            // 
            this.evranoTextEditNumero_Inicio.Location = new System.Drawing.Point(515, 49);
            this.evranoTextEditNumero_Inicio.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Inicio.Mascara = "N0";
            this.evranoTextEditNumero_Inicio.Name = "evranoTextEditNumero_Inicio";
            this.evranoTextEditNumero_Inicio.Size = new System.Drawing.Size(93, 20);
            this.evranoTextEditNumero_Inicio.TabIndex = 7;
            this.evranoTextEditNumero_Inicio.Valor = decimal.Zero;
            // 
            // textEdit_Serie
            // 
            this.textEdit_Serie.Location = new System.Drawing.Point(299, 50);
            this.textEdit_Serie.Name = "textEdit_Serie";
            this.textEdit_Serie.Properties.ReadOnly = true;
            this.textEdit_Serie.Size = new System.Drawing.Size(66, 20);
            this.textEdit_Serie.TabIndex = 3;
            // 
            // textEdit_Motivo
            // 
            this.textEdit_Motivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Motivo.Location = new System.Drawing.Point(12, 94);
            this.textEdit_Motivo.Name = "textEdit_Motivo";
            this.textEdit_Motivo.Size = new System.Drawing.Size(693, 20);
            this.textEdit_Motivo.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Motivo:";
            // 
            // textEdit_CNPJ
            // 
            this.textEdit_CNPJ.Location = new System.Drawing.Point(371, 50);
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.ReadOnly = true;
            this.textEdit_CNPJ.Size = new System.Drawing.Size(139, 20);
            this.textEdit_CNPJ.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(371, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(29, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "CNPJ:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(612, 31);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(41, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Nº Final:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(515, 31);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(46, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Nº Inicial:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Ano:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(83, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(57, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Série Fiscal:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(299, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Série:";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.memoEdit_Retorno);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 126);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(714, 204);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Retorno";
            // 
            // memoEdit_Retorno
            // 
            this.memoEdit_Retorno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Retorno.Location = new System.Drawing.Point(2, 20);
            this.memoEdit_Retorno.Name = "memoEdit_Retorno";
            this.memoEdit_Retorno.Properties.ReadOnly = true;
            this.memoEdit_Retorno.Size = new System.Drawing.Size(710, 182);
            this.memoEdit_Retorno.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Fechar);
            this.panelControl1.Controls.Add(this.simpleButton_Inutilizar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 330);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(714, 40);
            this.panelControl1.TabIndex = 2;
            // 
            // evranoCadastro_Validar
            // 
            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = default(CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro);
            // 
            // timer_Retorno
            // 
            this.timer_Retorno.Interval = 1000;
            // 
            // frmNFE_Inutilizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 370);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmNFE_Inutilizacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inutilização";
            this.Load += new System.EventHandler(this.frmNFE_Inutilizacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Retorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Inutilizar;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Retorno;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Motivo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Fim;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Inicio;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ano;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.Timer timer_Retorno;
    }
}
