namespace ValroZa.Release
{
    partial class frmRelease_Opcoes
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
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Gerar = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Enviar = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Iniciar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enviar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(536, 39);
            this.labelControl_Explicacao.TabIndex = 0;
            this.labelControl_Explicacao.Text = "As duas solutions são compiladas em Release do zero, o que leva vários minutos e " +
    "sobrescreve o bin\\Release e as DLLs do _Libs das duas. Feche o build do Visual S" +
    "tudio antes, para ele não disputar os mesmos arquivos.";
            // 
            // checkEdit_Gerar
            // 
            this.checkEdit_Gerar.Location = new System.Drawing.Point(12, 66);
            this.checkEdit_Gerar.Name = "checkEdit_Gerar";
            this.checkEdit_Gerar.Properties.Caption = "Gerar os pacotes";
            this.checkEdit_Gerar.Size = new System.Drawing.Size(536, 20);
            this.checkEdit_Gerar.TabIndex = 1;
            this.checkEdit_Gerar.ToolTip = "Depois de compilar e conferir sem erro, gera os três zips e o arquivo de conferên" +
    "cia na pasta dos pacotes e registra o release";
            // 
            // checkEdit_Enviar
            // 
            this.checkEdit_Enviar.Location = new System.Drawing.Point(12, 94);
            this.checkEdit_Enviar.Name = "checkEdit_Enviar";
            this.checkEdit_Enviar.Properties.Caption = "Enviar os pacotes ao FTP de release, depois de gerados";
            this.checkEdit_Enviar.Size = new System.Drawing.Size(536, 20);
            this.checkEdit_Enviar.TabIndex = 2;
            this.checkEdit_Enviar.ToolTip = "Os três zips sobem para o host e a pasta escolhidos nos Parâmetros da Máquina. O" +
    " arquivo de conferência fica só nesta máquina";
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Iniciar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 130);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(560, 40);
            this.panelControl_Botoes.TabIndex = 3;
            // 
            // simpleButton_Iniciar
            // 
            this.simpleButton_Iniciar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Iniciar.Location = new System.Drawing.Point(362, 8);
            this.simpleButton_Iniciar.Name = "simpleButton_Iniciar";
            this.simpleButton_Iniciar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Iniciar.TabIndex = 0;
            this.simpleButton_Iniciar.Text = "Iniciar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(458, 8);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmRelease_Opcoes
            // 
            this.AcceptButton = this.simpleButton_Iniciar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new System.Drawing.Size(560, 170);
            this.Controls.Add(this.labelControl_Explicacao);
            this.Controls.Add(this.checkEdit_Gerar);
            this.Controls.Add(this.checkEdit_Enviar);
            this.Controls.Add(this.panelControl_Botoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRelease_Opcoes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compilar e Conferir o Release";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enviar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerar;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Enviar;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Iniciar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
    }
}
