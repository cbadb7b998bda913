namespace BriveVan.Financeiro.Baixa
{
    partial class uscBaixa_Avancada_Conta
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
            this.labelControl_Conta = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Mais = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Extra = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Conta
            // 
            this.labelControl_Conta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Conta.Location = new System.Drawing.Point(3, 5);
            this.labelControl_Conta.Name = "labelControl_Conta";
            this.labelControl_Conta.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Conta.TabIndex = 0;
            this.labelControl_Conta.Text = "Bco: 000 | CC: CONTA";
            // 
            // simpleButton_Mais
            // 
            this.simpleButton_Mais.Location = new System.Drawing.Point(306, 1);
            this.simpleButton_Mais.Name = "simpleButton_Mais";
            this.simpleButton_Mais.Size = new System.Drawing.Size(30, 22);
            this.simpleButton_Mais.TabIndex = 1;
            this.simpleButton_Mais.TabStop = false;
            this.simpleButton_Mais.Text = "+";
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(339, 2);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(136, 20);
            this.textEdit_Valor.TabIndex = 2;
            // 
            // simpleButton_Extra
            // 
            this.simpleButton_Extra.Enabled = false;
            this.simpleButton_Extra.Location = new System.Drawing.Point(478, 1);
            this.simpleButton_Extra.Name = "simpleButton_Extra";
            this.simpleButton_Extra.Size = new System.Drawing.Size(90, 22);
            this.simpleButton_Extra.TabIndex = 3;
            this.simpleButton_Extra.TabStop = false;
            this.simpleButton_Extra.Text = "Cheques (0)";
            // 
            // uscBaixa_Avancada_Conta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Extra);
            this.Controls.Add(this.textEdit_Valor);
            this.Controls.Add(this.simpleButton_Mais);
            this.Controls.Add(this.labelControl_Conta);
            this.Name = "uscBaixa_Avancada_Conta";
            this.Size = new System.Drawing.Size(572, 24);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl_Conta;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mais;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Extra;
    }
}
