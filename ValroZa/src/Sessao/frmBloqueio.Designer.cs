namespace ValroZa.Sessao
{
    partial class frmBloqueio
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Centro;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private DevExpress.XtraEditors.LabelControl labelControl_Erro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Encerrar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desbloquear;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelControl_Centro = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Erro = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Encerrar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desbloquear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Centro)).BeginInit();
            this.panelControl_Centro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Centro
            // 
            this.panelControl_Centro.Controls.Add(this.labelControl_Titulo);
            this.panelControl_Centro.Controls.Add(this.labelControl_Mensagem);
            this.panelControl_Centro.Controls.Add(this.textEdit_Senha);
            this.panelControl_Centro.Controls.Add(this.labelControl_Erro);
            this.panelControl_Centro.Controls.Add(this.simpleButton_Encerrar);
            this.panelControl_Centro.Controls.Add(this.simpleButton_Desbloquear);
            this.panelControl_Centro.Location = new System.Drawing.Point(170, 135);
            this.panelControl_Centro.Name = "panelControl_Centro";
            this.panelControl_Centro.Size = new System.Drawing.Size(460, 240);
            this.panelControl_Centro.TabIndex = 0;
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelControl_Titulo.Appearance.Options.UseFont = true;
            this.labelControl_Titulo.Location = new System.Drawing.Point(20, 16);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Size = new System.Drawing.Size(180, 23);
            this.labelControl_Titulo.TabIndex = 0;
            this.labelControl_Titulo.Text = "BrinoBex bloqueado";
            // 
            // labelControl_Mensagem
            // 
            this.labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Mensagem.Location = new System.Drawing.Point(20, 52);
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Size = new System.Drawing.Size(420, 52);
            this.labelControl_Mensagem.TabIndex = 1;
            this.labelControl_Mensagem.Text = "Sessão bloqueada.";
            // 
            // textEdit_Senha
            // 
            this.textEdit_Senha.Location = new System.Drawing.Point(20, 130);
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.NullValuePrompt = "Senha";
            this.textEdit_Senha.Properties.UseSystemPasswordChar = true;
            this.textEdit_Senha.Size = new System.Drawing.Size(420, 20);
            this.textEdit_Senha.TabIndex = 2;
            // 
            // labelControl_Erro
            // 
            this.labelControl_Erro.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Erro.Location = new System.Drawing.Point(20, 158);
            this.labelControl_Erro.Name = "labelControl_Erro";
            this.labelControl_Erro.Size = new System.Drawing.Size(420, 26);
            this.labelControl_Erro.TabIndex = 3;
            // 
            // simpleButton_Encerrar
            // 
            this.simpleButton_Encerrar.Location = new System.Drawing.Point(20, 196);
            this.simpleButton_Encerrar.Name = "simpleButton_Encerrar";
            this.simpleButton_Encerrar.Size = new System.Drawing.Size(160, 28);
            this.simpleButton_Encerrar.TabIndex = 5;
            this.simpleButton_Encerrar.Text = "Encerrar o BrinoBex";
            // 
            // simpleButton_Desbloquear
            // 
            this.simpleButton_Desbloquear.Location = new System.Drawing.Point(310, 196);
            this.simpleButton_Desbloquear.Name = "simpleButton_Desbloquear";
            this.simpleButton_Desbloquear.Size = new System.Drawing.Size(130, 28);
            this.simpleButton_Desbloquear.TabIndex = 4;
            this.simpleButton_Desbloquear.Text = "Desbloquear";
            // 
            // frmBloqueio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 510);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl_Centro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBloqueio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BrinoBex bloqueado";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Centro)).EndInit();
            this.panelControl_Centro.ResumeLayout(false);
            this.panelControl_Centro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
