using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Backup
{
    partial class frmBackup_Destino_Remoto
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Tipo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Host = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Host = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Porta = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Porta = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Porta_Dica = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Usuario = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Senha = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Senha_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Pasta = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Pasta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Tls = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tls = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Impressao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Impressao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Bucket = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Bucket = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Regiao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Regiao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Passivo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Aceitar_Certificado = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Porta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bucket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Regiao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Passivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aceitar_Certificado.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Tipo
            // 
            this.labelControl_Tipo.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Tipo.Name = "labelControl_Tipo";
            this.labelControl_Tipo.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Tipo.TabIndex = 0;
            this.labelControl_Tipo.Text = "Tipo:";
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(140, 12);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEdit_Tipo.TabIndex = 1;
            // 
            // labelControl_Host
            // 
            this.labelControl_Host.Location = new System.Drawing.Point(12, 41);
            this.labelControl_Host.Name = "labelControl_Host";
            this.labelControl_Host.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Host.TabIndex = 2;
            this.labelControl_Host.Text = "Servidor:";
            // 
            // textEdit_Host
            // 
            this.textEdit_Host.Location = new System.Drawing.Point(140, 38);
            this.textEdit_Host.Name = "textEdit_Host";
            this.textEdit_Host.Size = new System.Drawing.Size(310, 20);
            this.textEdit_Host.TabIndex = 3;
            // 
            // labelControl_Porta
            // 
            this.labelControl_Porta.Location = new System.Drawing.Point(12, 67);
            this.labelControl_Porta.Name = "labelControl_Porta";
            this.labelControl_Porta.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Porta.TabIndex = 4;
            this.labelControl_Porta.Text = "Porta:";
            // 
            // spinEdit_Porta
            // 
            this.spinEdit_Porta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Porta.Location = new System.Drawing.Point(140, 64);
            this.spinEdit_Porta.Name = "spinEdit_Porta";
            this.spinEdit_Porta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Porta.Properties.IsFloatValue = false;
            this.spinEdit_Porta.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEdit_Porta.Size = new System.Drawing.Size(80, 20);
            this.spinEdit_Porta.TabIndex = 5;
            // 
            // labelControl_Porta_Dica
            // 
            this.labelControl_Porta_Dica.Location = new System.Drawing.Point(228, 67);
            this.labelControl_Porta_Dica.Name = "labelControl_Porta_Dica";
            this.labelControl_Porta_Dica.Size = new System.Drawing.Size(220, 13);
            this.labelControl_Porta_Dica.TabIndex = 6;
            this.labelControl_Porta_Dica.Text = "0 = padrão (21; 990 no TLS implícito)";
            // 
            // labelControl_Usuario
            // 
            this.labelControl_Usuario.Location = new System.Drawing.Point(12, 93);
            this.labelControl_Usuario.Name = "labelControl_Usuario";
            this.labelControl_Usuario.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Usuario.TabIndex = 7;
            this.labelControl_Usuario.Text = "Usuário:";
            // 
            // textEdit_Usuario
            // 
            this.textEdit_Usuario.Location = new System.Drawing.Point(140, 90);
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Usuario.TabIndex = 8;
            // 
            // labelControl_Senha
            // 
            this.labelControl_Senha.Location = new System.Drawing.Point(12, 119);
            this.labelControl_Senha.Name = "labelControl_Senha";
            this.labelControl_Senha.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Senha.TabIndex = 9;
            this.labelControl_Senha.Text = "Senha:";
            // 
            // textEdit_Senha
            // 
            this.textEdit_Senha.Location = new System.Drawing.Point(140, 116);
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.PasswordChar = '*';
            this.textEdit_Senha.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Senha.TabIndex = 10;
            // 
            // labelControl_Senha_Situacao
            // 
            this.labelControl_Senha_Situacao.Location = new System.Drawing.Point(348, 119);
            this.labelControl_Senha_Situacao.Name = "labelControl_Senha_Situacao";
            this.labelControl_Senha_Situacao.Size = new System.Drawing.Size(110, 13);
            this.labelControl_Senha_Situacao.TabIndex = 11;
            this.labelControl_Senha_Situacao.Text = "sem senha";
            // 
            // labelControl_Pasta
            // 
            this.labelControl_Pasta.Location = new System.Drawing.Point(12, 145);
            this.labelControl_Pasta.Name = "labelControl_Pasta";
            this.labelControl_Pasta.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Pasta.TabIndex = 12;
            this.labelControl_Pasta.Text = "Pasta remota:";
            // 
            // textEdit_Pasta
            // 
            this.textEdit_Pasta.Location = new System.Drawing.Point(140, 142);
            this.textEdit_Pasta.Name = "textEdit_Pasta";
            this.textEdit_Pasta.Properties.NullValuePrompt = "em branco = pasta inicial do usuário";
            this.textEdit_Pasta.Size = new System.Drawing.Size(310, 20);
            this.textEdit_Pasta.TabIndex = 13;
            // 
            // labelControl_Tls
            // 
            this.labelControl_Tls.Location = new System.Drawing.Point(12, 171);
            this.labelControl_Tls.Name = "labelControl_Tls";
            this.labelControl_Tls.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Tls.TabIndex = 14;
            this.labelControl_Tls.Text = "Criptografia (TLS):";
            // 
            // comboBoxEdit_Tls
            // 
            this.comboBoxEdit_Tls.Location = new System.Drawing.Point(140, 168);
            this.comboBoxEdit_Tls.Name = "comboBoxEdit_Tls";
            this.comboBoxEdit_Tls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tls.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tls.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEdit_Tls.TabIndex = 15;
            // 
            // labelControl_Impressao
            // 
            this.labelControl_Impressao.Location = new System.Drawing.Point(12, 171);
            this.labelControl_Impressao.Name = "labelControl_Impressao";
            this.labelControl_Impressao.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Impressao.TabIndex = 16;
            this.labelControl_Impressao.Text = "Impressão digital:";
            // 
            // textEdit_Impressao
            // 
            this.textEdit_Impressao.Location = new System.Drawing.Point(140, 168);
            this.textEdit_Impressao.Name = "textEdit_Impressao";
            this.textEdit_Impressao.Properties.NullValuePrompt = "SHA256 da chave do servidor (o /TEST mostra)";
            this.textEdit_Impressao.Size = new System.Drawing.Size(310, 20);
            this.textEdit_Impressao.TabIndex = 17;
            // 
            // labelControl_Bucket
            // 
            this.labelControl_Bucket.Location = new System.Drawing.Point(12, 171);
            this.labelControl_Bucket.Name = "labelControl_Bucket";
            this.labelControl_Bucket.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Bucket.TabIndex = 18;
            this.labelControl_Bucket.Text = "Bucket:";
            // 
            // textEdit_Bucket
            // 
            this.textEdit_Bucket.Location = new System.Drawing.Point(140, 168);
            this.textEdit_Bucket.Name = "textEdit_Bucket";
            this.textEdit_Bucket.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Bucket.TabIndex = 19;
            // 
            // labelControl_Regiao
            // 
            this.labelControl_Regiao.Location = new System.Drawing.Point(12, 197);
            this.labelControl_Regiao.Name = "labelControl_Regiao";
            this.labelControl_Regiao.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Regiao.TabIndex = 20;
            this.labelControl_Regiao.Text = "Região:";
            // 
            // textEdit_Regiao
            // 
            this.textEdit_Regiao.Location = new System.Drawing.Point(140, 194);
            this.textEdit_Regiao.Name = "textEdit_Regiao";
            this.textEdit_Regiao.Properties.NullValuePrompt = "us-east-1, us-west-004...";
            this.textEdit_Regiao.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Regiao.TabIndex = 21;
            // 
            // checkEdit_Passivo
            // 
            this.checkEdit_Passivo.Location = new System.Drawing.Point(138, 196);
            this.checkEdit_Passivo.Name = "checkEdit_Passivo";
            this.checkEdit_Passivo.Properties.Caption = "Modo passivo (recomendado)";
            this.checkEdit_Passivo.Size = new System.Drawing.Size(320, 20);
            this.checkEdit_Passivo.TabIndex = 22;
            // 
            // checkEdit_Aceitar_Certificado
            // 
            this.checkEdit_Aceitar_Certificado.Location = new System.Drawing.Point(138, 220);
            this.checkEdit_Aceitar_Certificado.Name = "checkEdit_Aceitar_Certificado";
            this.checkEdit_Aceitar_Certificado.Properties.Caption = "Aceitar certificado não confiável (autoassinado)";
            this.checkEdit_Aceitar_Certificado.Size = new System.Drawing.Size(320, 20);
            this.checkEdit_Aceitar_Certificado.TabIndex = 23;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(264, 256);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(90, 30);
            this.simpleButton_OK.TabIndex = 24;
            this.simpleButton_OK.Text = "OK";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(360, 256);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(90, 30);
            this.simpleButton_Cancelar.TabIndex = 25;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmBackup_Destino_Remoto
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new System.Drawing.Size(464, 298);
            this.Controls.Add(this.labelControl_Tipo);
            this.Controls.Add(this.comboBoxEdit_Tipo);
            this.Controls.Add(this.labelControl_Host);
            this.Controls.Add(this.textEdit_Host);
            this.Controls.Add(this.labelControl_Porta);
            this.Controls.Add(this.spinEdit_Porta);
            this.Controls.Add(this.labelControl_Porta_Dica);
            this.Controls.Add(this.labelControl_Usuario);
            this.Controls.Add(this.textEdit_Usuario);
            this.Controls.Add(this.labelControl_Senha);
            this.Controls.Add(this.textEdit_Senha);
            this.Controls.Add(this.labelControl_Senha_Situacao);
            this.Controls.Add(this.labelControl_Pasta);
            this.Controls.Add(this.textEdit_Pasta);
            this.Controls.Add(this.labelControl_Tls);
            this.Controls.Add(this.comboBoxEdit_Tls);
            this.Controls.Add(this.labelControl_Impressao);
            this.Controls.Add(this.textEdit_Impressao);
            this.Controls.Add(this.labelControl_Bucket);
            this.Controls.Add(this.textEdit_Bucket);
            this.Controls.Add(this.labelControl_Regiao);
            this.Controls.Add(this.textEdit_Regiao);
            this.Controls.Add(this.checkEdit_Passivo);
            this.Controls.Add(this.checkEdit_Aceitar_Certificado);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackup_Destino_Remoto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Destino remoto do backup";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Porta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bucket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Regiao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Passivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aceitar_Certificado.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Tipo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        private DevExpress.XtraEditors.LabelControl labelControl_Host;
        private DevExpress.XtraEditors.TextEdit textEdit_Host;
        private DevExpress.XtraEditors.LabelControl labelControl_Porta;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Porta;
        private DevExpress.XtraEditors.LabelControl labelControl_Porta_Dica;
        private DevExpress.XtraEditors.LabelControl labelControl_Usuario;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario;
        private DevExpress.XtraEditors.LabelControl labelControl_Senha;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private DevExpress.XtraEditors.LabelControl labelControl_Senha_Situacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Pasta;
        private DevExpress.XtraEditors.TextEdit textEdit_Pasta;
        private DevExpress.XtraEditors.LabelControl labelControl_Tls;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tls;
        private DevExpress.XtraEditors.LabelControl labelControl_Impressao;
        private DevExpress.XtraEditors.TextEdit textEdit_Impressao;
        private DevExpress.XtraEditors.LabelControl labelControl_Bucket;
        private DevExpress.XtraEditors.TextEdit textEdit_Bucket;
        private DevExpress.XtraEditors.LabelControl labelControl_Regiao;
        private DevExpress.XtraEditors.TextEdit textEdit_Regiao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Passivo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aceitar_Certificado;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
    }
}
